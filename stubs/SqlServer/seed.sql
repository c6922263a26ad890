-- A stand-in for SQL Server used on this machine for runs and tests: the accounting (Netsis) side of a
-- company database, which the program reads and writes but does not create. Run through the stand-in's
-- own T-SQL translator when a database file is first made. All tables start empty.
-- Other developers may append CREATE TABLE statements here.

CREATE TABLE TBLSTHAR(INCKEYNO int IDENTITY(1,1) NOT NULL, SUBE_KODU smallint, STOK_KODU varchar(35),
 FISNO varchar(15), STHAR_GCMIK float, STHAR_GCMIK2 float, CEVRIM float, STHAR_GCKOD char(1),
 STHAR_TARIH datetime, STHAR_NF float, STHAR_BF float, STHAR_IAF float, STHAR_KDV float,
 DEPO_KODU smallint, STHAR_ACIKLAMA varchar(35), STHAR_SATISK float, STHAR_MALFISK float,
 STHAR_FTIRSIP char(1), STHAR_SATISK2 float, STHAR_SATISK3 float, LISTE_FIAT tinyint,
 STHAR_HTUR char(1), STHAR_DOVTIP tinyint, PROMASYON_KODU smallint, STHAR_DOVFIAT float,
 STHAR_ODEGUN smallint, STHAR_BGTIP char(1), STHAR_KOD1 char(1), STHAR_KOD2 char(1),
 STHAR_SIPNUM varchar(15), STHAR_CARIKOD varchar(35), STHAR_SIP_TURU char(1), PLASIYER_KODU varchar(8),
 EKALANNEDEN char(1), EKALAN varchar(50), EKALAN1 varchar(50), IRSALIYE_NO varchar(15),
 IRSALIYE_TARIH datetime, KOSVADEGUNU smallint, STHAR_HCKOD char(1), SIRA smallint,
 OLCUBR tinyint, VADE_TARIHI datetime, C_YEDEK6 char(1), I_YEDEK8 smallint, D_YEDEK10 datetime,
 L_YEDEK9 int, ONAYTIPI char(1), ONAYNUM int, PROJE_KODU varchar(15), FIYATTARIHI datetime,
 YAPKOD varchar(15), MUH_KODU varchar(30), KAYITYAPANKUL varchar(12), KAYITTARIHI datetime,
 CONSTRAINT PK_TBLSTHAR PRIMARY KEY (INCKEYNO))

CREATE TABLE TBLFATUIRS(SUBE_KODU smallint, FTIRSIP char(1), FATIRS_NO varchar(15),
 CARI_KODU varchar(35), TARIH datetime, TIPI tinyint, BRUTTUTAR float, SAT_ISKT float,
 MFAZ_ISKT float, GEN_ISK1T float, GEN_ISK2T float, GEN_ISK3T float, GEN_ISK1O float,
 GEN_ISK2O float, GEN_ISK3O float, KDV float, FAT_ALTM1 float, FAT_ALTM2 float,
 ACIKLAMA varchar(35), KOD1 char(1), KOD2 char(1), ODEMEGUNU smallint, ODEMETARIHI datetime,
 KDV_DAHILMI char(1), FATKALEM_ADEDI smallint, SIPARIS_TEST datetime, TOPLAM_MIK float,
 TOPDEPO smallint, YEDEK22 char(1), CARI_KOD2 varchar(35), YEDEK char(1), UPDATE_KODU char(1),
 KS_KODU varchar(8), C_YEDEK6 char(1), D_YEDEK10 datetime, KAYITTARIHI datetime,
 GELSUBE_KODU smallint, GITSUBE_KODU smallint, ONAYTIPI char(1), ONAYNUM int,
 ISLETME_KODU smallint, GENELTOPLAM float, PROJE_KODU varchar(15), KOSVADEGUNU smallint,
 FIYATTARIHI datetime, EXGUMTARIH datetime, EXFIILITARIH datetime, DOVIZTIP tinyint,
 DOVIZTUT float, PLA_KODU varchar(8), KAYITYAPANKUL varchar(12))

CREATE TABLE TBLSERITRA(SIRA_NO int IDENTITY(1,1) NOT NULL, KAYIT_TIPI char(1), SERI_NO varchar(35),
 STOK_KODU varchar(35), STRA_INC int, TARIH datetime, ACIK1 varchar(35), ACIK2 varchar(35),
 ACIK3 varchar(35), GCKOD char(1), MIKTAR float, MIKTAR2 float, BELGENO varchar(15),
 BELGETIP char(1), HARACIK varchar(35), SUBE_KODU smallint, DEPOKOD smallint, SIPNO varchar(15),
 KARSISERI varchar(35), YEDEK1 varchar(35), YEDEK2 varchar(35), YEDEK3 varchar(35),
 YEDEK4 datetime, YEDEK5 datetime, YEDEK6 float, YEDEK7 int, YEDEK8 varchar(35),
 ONAYTIPI char(1), ONAYNUM int, SON_KULLANMA_TARIHI datetime, URETIM_TARIHI datetime,
 CONSTRAINT PK_TBLSERITRA PRIMARY KEY (SIRA_NO))

CREATE TABLE TBLSTSABIT(SUBE_KODU smallint, ISLETME_KODU smallint, STOK_KODU varchar(35) NOT NULL,
 URETICI_KODU varchar(35), STOK_ADI varchar(50), GRUP_KODU varchar(8), KOD_1 varchar(8),
 KOD_2 varchar(8), KOD_3 varchar(8), KOD_4 varchar(8), KOD_5 varchar(8), SATICI_KODU varchar(35),
 OLCU_BR1 varchar(3), OLCU_BR2 varchar(3), PAY_1 float, PAYDA_1 float, OLCU_BR3 varchar(3),
 PAY2 float, PAYDA2 float, FIAT_BIRIMI tinyint, AZAMI_STOK float, ASGARI_STOK float,
 TEMIN_SURESI smallint, KUL_MIK float, SATIS_FIAT1 float, SATIS_FIAT2 float, SATIS_FIAT3 float,
 SATIS_FIAT4 float, SAT_DOV_TIP tinyint, ALIS_FIAT1 float, ALIS_FIAT2 float, ALIS_FIAT3 float,
 ALIS_FIAT4 float, ALIS_DOV_TIP tinyint, DOV_ALIS_FIAT float, DOV_MAL_FIAT float,
 DOV_SATIS_FIAT float, MUH_DETAYKODU tinyint, BIRIM_AGIRLIK float, NAKLIYET_TUT float,
 KDV_ORANI float, DEPO_KODU smallint, DOV_TUR tinyint, BARKOD1 varchar(35), BARKOD2 varchar(35),
 BARKOD3 varchar(35), KILIT char(1), GIRIS_SERI char(1), CIKIS_SERI char(1), SERI_BAK char(1),
 SERI_MIK char(1), SERI_GIR_OT char(1), SERI_CIK_OT char(1), KULL1S varchar(35),
 KULL2S varchar(35), KULL3S varchar(35), ONAYTIPI char(1), ONAYNUM int,
 KAYITYAPANKUL varchar(12), KAYITTARIHI datetime, DUZELTMETARIHI datetime,
 CONSTRAINT PK_TBLSTSABIT PRIMARY KEY (STOK_KODU))

CREATE TABLE TBLSTSABITEK(STOK_KODU varchar(35) NOT NULL, KULL1S varchar(35), KULL2S varchar(35),
 KULL3S varchar(35), KULL4S varchar(35), KULL5S varchar(35), KULL6S varchar(35),
 KULL7S varchar(35), KULL8S varchar(35), KULL1N float, KULL2N float, KULL3N float,
 INGISIM varchar(50), CONSTRAINT PK_TBLSTSABITEK PRIMARY KEY (STOK_KODU))

CREATE TABLE TBLSTOKBAR(INCKEYNO int IDENTITY(1,1) NOT NULL, STOK_KODU varchar(35), BARKOD varchar(35),
 OLCU_BR tinyint, I_YEDEK1 smallint, ACIKLAMA varchar(35))

CREATE TABLE TBLCASABIT(SUBE_KODU smallint, ISLETME_KODU smallint, CARI_KOD varchar(35) NOT NULL,
 CARI_ISIM varchar(100), CARI_TIP char(1), GRUP_KODU varchar(8), RAPOR_KODU1 varchar(8),
 RAPOR_KODU2 varchar(8), RAPOR_KODU3 varchar(8), CARI_ADRES varchar(100), CARI_IL varchar(15),
 CARI_ILCE varchar(15), ULKE_KODU varchar(4), CARI_TEL varchar(20), FAX varchar(20),
 POSTAKODU varchar(8), VERGI_DAIRESI varchar(15), VERGI_NUMARASI varchar(15), EMAIL varchar(60),
 RISK_SINIRI float, ISKONTO_ORANI float, VADE_GUNU smallint, LISTE_FIATI tinyint,
 ACIK1 varchar(35), ACIK2 varchar(35), ACIK3 varchar(35), DOVIZ_TIPI tinyint,
 PLASIYER_KODU varchar(8), KAYITTARIHI datetime, CONSTRAINT PK_TBLCASABIT PRIMARY KEY (CARI_KOD))

CREATE TABLE TBLCASABITEK(CARI_KOD varchar(35) NOT NULL, KULL1S varchar(35), KULL2S varchar(35),
 KULL3S varchar(35), TCKIMLIKNO varchar(11), CONSTRAINT PK_TBLCASABITEK PRIMARY KEY (CARI_KOD))

CREATE TABLE TBLSTOKDP(SUBE_KODU smallint, DEPO_KODU smallint NOT NULL, DEPO_ISMI varchar(30),
 ACIKLAMA varchar(35), KILIT char(1), CONSTRAINT PK_TBLSTOKDP PRIMARY KEY (DEPO_KODU))

CREATE TABLE TBLSTOKPH(STOK_KODU varchar(35) NOT NULL, DEPO_KODU smallint, TOP_GIRIS_MIK float,
 TOP_CIKIS_MIK float, TOP_GIRIS_TUT float, TOP_CIKIS_TUT float, SON_GIRIS_TARIHI datetime)

CREATE TABLE TBLSIPATRA(INCKEYNO int IDENTITY(1,1) NOT NULL, SUBE_KODU smallint, STOK_KODU varchar(35),
 FISNO varchar(15), STHAR_GCMIK float, STHAR_GCMIK2 float, CEVRIM float, STHAR_GCKOD char(1),
 STHAR_TARIH datetime, STHAR_NF float, STHAR_BF float, STHAR_IAF float, STHAR_KDV float,
 DEPO_KODU smallint, STHAR_ACIKLAMA varchar(35), STHAR_SATISK float, STHAR_SATISK2 float,
 STHAR_FTIRSIP char(1), STHAR_HTUR char(1), STHAR_DOVTIP tinyint, STHAR_DOVFIAT float,
 STHAR_BGTIP char(1), STHAR_CARIKOD varchar(35), STHAR_TESTAR datetime, OLCUBR tinyint,
 VADE_TARIHI datetime, LISTE_FIAT tinyint, SIRA smallint, PROJE_KODU varchar(15),
 ONAYTIPI char(1), ONAYNUM int, TESLIM_MIKTARI float, D_YEDEK10 datetime,
 CONSTRAINT PK_TBLSIPATRA PRIMARY KEY (INCKEYNO))

CREATE TABLE TBLSIPAMAS(SUBE_KODU smallint, FTIRSIP char(1), FATIRS_NO varchar(15),
 CARI_KODU varchar(35), TARIH datetime, TIPI tinyint, BRUTTUTAR float, SAT_ISKT float,
 GEN_ISK1T float, GEN_ISK2T float, GEN_ISK3T float, KDV float, ACIKLAMA varchar(35),
 KDV_DAHILMI char(1), FATKALEM_ADEDI smallint, SIPARIS_TEST datetime, CARI_KOD2 varchar(35),
 KAYITTARIHI datetime, ONAYTIPI char(1), ONAYNUM int, GENELTOPLAM float,
 PROJE_KODU varchar(15), DOVIZTIP tinyint, DOVIZTUT float, KAPATILDI char(1))

CREATE TABLE TBLSAYIM(INCKEYNO int IDENTITY(1,1) NOT NULL, SUBE_KODU smallint, STOK_KODU varchar(35),
 DEPO_KODU smallint, PROMOSYON_KODU tinyint, CEVRIM float, MIKTAR float, ACIKLAMA varchar(35),
 TARIH datetime, CARI_KODU varchar(35), SAYIM_FISNO varchar(15), SAYIM_FIAT float,
 S_YEDEK1 varchar(15), S_YEDEK2 varchar(8), F_YEDEK1 float, F_YEDEK2 float, C_YEDEK1 char(1),
 C_YEDEK2 char(1), B_YEDEK1 tinyint, I_YEDEK1 smallint, L_YEDEK1 int, D_YEDEK1 datetime,
 YAPKOD varchar(15))

CREATE TABLE TBLEVRAK(KAYITNO int IDENTITY(1,1) NOT NULL, KOD varchar(35), TIP smallint,
 ACIKLAMA varchar(100), DOSYAADI varchar(100), BILGI image, KAYITTARIHI datetime)

CREATE TABLE DOVIZ(SIRA tinyint NOT NULL, TARIH datetime NOT NULL, DOV_ALIS float, DOV_SATIS float,
 EFF_ALIS float, EFF_SATIS float)

-- Tables of the other accounting package that frmAktarma.AktarimVeEtiket.cs reads (shipment and address details).
CREATE TABLE SIPARISLER (sip_evrakno_seri nvarchar(20), sip_evrakno_sira int, sip_tarih datetime,
 sip_musteri_kod nvarchar(25), sip_stok_kod nvarchar(25), sip_miktar float, sip_teslimturu nvarchar(4),
 sip_depono int, sip_adresno int)
CREATE TABLE TESLIM_TURLERI (tslt_kod nvarchar(4) NOT NULL PRIMARY KEY, tslt_ismi nvarchar(50))
CREATE TABLE CARI_HESAP_YETKILILERI (mye_cari_kod nvarchar(25), mye_adres_no int, mye_isim nvarchar(50),
 mye_soyisim nvarchar(50), mye_cep_telno nvarchar(20), mye_email_adres nvarchar(127))
CREATE TABLE STOK_HAREKETLERI (sth_evrakno_seri nvarchar(20), sth_evrakno_sira int, sth_tarih datetime,
 sth_stok_kod nvarchar(25), sth_miktar float, sth_adres_no int, sth_cikis_depo_no int, sth_giris_depo_no int)
