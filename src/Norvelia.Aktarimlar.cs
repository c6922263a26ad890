/*
 * Moves rows waiting in the program's ZZZ staging tables into the company database tables: stock
 * movements with their waybill headers and batch numbers, orders, stock counts, stock cards and
 * production receipts. Each pending row (AKTARILDI=0) is handled inside satirAktar, so a failure
 * is written to ZZZ_LOGS and leaves only that row unmarked for a later run, while the others
 * continue. A row is marked transferred as the last step of its action. Company-side writes mostly
 * update first, adding the quantity to a matching row, and insert only when zero rows were
 * affected. All SQL runs through sqlParametreli, which names values @P0, @P1 and so on and opens a
 * fresh connection per call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;

namespace Norvelia
{
    public partial class Norvelia
    {
        #region Ortak yardımcılar

        //Parametreli (@P0, @P1 ...) komut; tablo verilirse sonuç ona okunur. netsis ise şirket veritabanında çalışır. Hata çağırana gider.
        private int sqlParametreli(bool netsis, string sql, DataTable tablo, object[] degerler)
        {
            // Both connection objects are created but only the one chosen by netsis is opened;
            // Kapat is called on both, on the success and the error path.
            DbConnection db = new DbConnection();
            DbConnectionUzak dbUzak = new DbConnectionUzak();
            try
            {
                if (netsis) dbUzak.Baglan(frmGiris.sirketVeritabani); else db.Baglan();
                SqlCommand cmd = new SqlCommand(sql, netsis ? dbUzak.conn : db.conn);
                for (int i = 0; i < degerler.Length; i++)
                {
                    // The array index becomes the parameter name, so value order must match the @P
                    // numbers in the text: {"F1","A"} binds @P0="F1" and @P1="A". A null becomes
                    // DBNull, so SQL receives NULL.
                    cmd.Parameters.AddWithValue("@P" + i, degerler[i] ?? DBNull.Value);
                }
                // With no table the result is the affected row count, which the update-then-insert
                // steps test for 0; with a table it is the number of rows Fill loaded.
                int sayi = tablo == null ? cmd.ExecuteNonQuery() : new SqlDataAdapter(cmd).Fill(tablo);
                db.Kapat();
                dbUzak.Kapat();
                return sayi;
            }
            catch
            {
                db.Kapat();
                dbUzak.Kapat();
                // The rethrow lets satirAktar record the failure and skip marking the row.
                throw;
            }
        }

        //Sorgu sonucu; hata olursa boş tablo
        private DataTable tabloOku(bool netsis, string sql, params object[] degerler)
        {
            DataTable tablo = new DataTable();
            try
            {
                // Errors are swallowed, so a failed read yields an empty table and the transfer
                // loops simply do nothing.
                sqlParametreli(netsis, sql, tablo, degerler);
            }
            catch
            {
            }
            return tablo;
        }

        //Şirket veritabanında komut; etkilenen satır sayısını döner
        private int netsisCalistir(string sql, params object[] degerler)
        {
            return sqlParametreli(true, sql, null, degerler);
        }

        private void netsisEkle(string tablo, string kolonlar, params object[] degerler)
        {
            // The placeholder list is built from the value count: three values give "@P0,@P1,@P2".
            // kolonlar must name the columns in the same order and number as the values.
            netsisCalistir("INSERT INTO " + tablo + " (" + kolonlar + ") VALUES (" + string.Join(",", Enumerable.Range(0, degerler.Length).Select(i => "@P" + i)) + ")", degerler);
        }

        //Şirket veritabanından ilk satırın ilk kolonu; yoksa ""
        private string netsisDeger(string sql, params object[] degerler)
        {
            DataTable tablo = tabloOku(true, sql, degerler);
            // Convert.ToString of DBNull is "", so a NULL value and a missing row both come back
            // as "".
            return tablo.Rows.Count > 0 ? Convert.ToString(tablo.Rows[0][0]) : "";
        }

        private int netsisSayi(string sql, params object[] degerler)
        {
            int sayi;
            // When TryParse fails sayi stays 0, so "", NULL and non-integer text such as "12.5"
            // all count as zero.
            int.TryParse(netsisDeger(sql, degerler), out sayi);
            return sayi;
        }

        //Aracı tablodaki satır aktarıldı olarak işaretlenir
        private void aktarildiYap(string tablo, object ID)
        {
            sqlParametreli(false, "UPDATE " + tablo + " SET AKTARILDI=1 WHERE ID=@P0", null, new[] { ID });
        }

        //Her satır kendi try/catch'i içinde aktarılır: hata loglanır, satır beklemede kalır, diğerleri devam eder
        private void satirAktar(string islem, object ID, Action aktarim)
        {
            try
            {
                aktarim();
                // The staging ID is logged as SIRANUMARASI with "BASARILI"; the log write itself
                // fails silently because Netsislogkaydet catches its own errors.
                Netsislogkaydet("BASARILI", islem, DateTime.Now.ToString(), ID.ToString());
            }
            catch (Exception ex)
            {
                // Each action marks its row last, so a row that throws stays AKTARILDI=0 and is
                // picked up again by the next run.
                Netsislogkaydet(ex.Message, islem, DateTime.Now.ToString(), ID.ToString());
            }
        }

        private object alan(DataRow satir, string kolon)
        {
            // A missing column gives DBNull instead of throwing, so the same code can read header
            // values from a header-table row or from a line row that lacks those columns.
            return satir.Table.Columns.Contains(kolon) ? satir[kolon] : DBNull.Value;
        }

        //Üst kayıt (TBLFATUIRS / TBLSIPAMAS) bir kez eklenir, sonra kalem adedi ve toplamlar güncellenir. Değerler aracı üst tablodan, yoksa satırdan.
        private void ustKaydet(string tablo, bool varmi, string zzzUstTablo, DataRow satir, string FTIRSIP, int kalemAdedi)
        {
            string FISNO = satir["FISNO"].ToString();
            // The newest staging header for this FISNO is used; when none exists, the line row
            // itself is the source and absent columns become NULL.
            DataTable ustTablo = tabloOku(false, "SELECT TOP 1 * FROM " + zzzUstTablo + " WHERE FATIRS_NO=@P0 ORDER BY ID DESC", FISNO);
            DataRow ust = ustTablo.Rows.Count > 0 ? ustTablo.Rows[0] : satir;
            // For an existing header only the line count and the two totals are refreshed; every
            // other header field keeps its first value.
            if (varmi)
            {
                netsisCalistir("UPDATE " + tablo + " SET FATKALEM_ADEDI=@P0,BRUTTUTAR=@P1,GENELTOPLAM=@P2 WHERE FATIRS_NO=@P3 AND FTIRSIP=@P4",
                    kalemAdedi, alan(ust, "BRUTTUTAR"), alan(ust, "GENELTOPLAM"), FISNO, FTIRSIP);
                return;
            }
            // A stored "E" or "1" becomes "E", and anything else, NULL included, becomes "H"; "0"
            // therefore gives "H".
            string kdvDahil = alan(ust, "KDV_DAHIL").ToString();
            // SUBE_KODU always comes from the line row, KAYITTARIHI is the current time, and
            // ACIKLAMA and DOVIZTIP are read from ACIKLAMA1 and DOVTIP.
            netsisEkle(tablo, "SUBE_KODU,FTIRSIP,FATIRS_NO,CARI_KODU,TARIH,TIPI,KDV_DAHILMI,FATKALEM_ADEDI,KAYITTARIHI,CARI_KOD2,BRUTTUTAR,GENELTOPLAM,PROJE_KODU,ACIKLAMA,DOVIZTIP",
                satir["SUBE_KODU"], FTIRSIP, FISNO, alan(ust, "CARI_KODU"), alan(ust, "TARIH"), alan(ust, "TIPI"), (kdvDahil == "E" || kdvDahil == "1") ? "E" : "H", kalemAdedi, DateTime.Now,
                alan(ust, "CARI_KOD2"), alan(ust, "BRUTTUTAR"), alan(ust, "GENELTOPLAM"), alan(ust, "PROJE_KODU"), alan(ust, "ACIKLAMA1"), alan(ust, "DOVTIP"));
        }

        #endregion

        #region DAT

        public void NetsisDATAktar(string satisFiyatiTipi)
        {
            // DISTINCT gives each pending slip once per call, however many pending lines it has.
            foreach (DataRow satir in tabloOku(false, "SELECT DISTINCT FISNO FROM ZZZ_TABLODAT WHERE AKTARILDI=0").Rows)
            {
                NetsisDATAktarFisno(satir["FISNO"].ToString(), satisFiyatiTipi);
            }
        }

        public int NetsisDATKalemMiktari(string FISNO)
        {
            return netsisSayi("SELECT COUNT(*) AS SAYI FROM TBLSTHAR WHERE FISNO=@P0 AND STHAR_FTIRSIP='8'", FISNO);
        }

        /// <summary>
        /// Shared WHERE text for the next two queries, which bind the same four values in the same
        /// order.
        /// </summary>
        const string DATSatirKosulu = " FROM TBLSTHAR WHERE FISNO=@P0 AND STHAR_FTIRSIP=@P1 AND STHAR_HTUR=@P2 AND STOK_KODU=@P3";

        public bool NetsisDATSatirKaydiVarmi(string FISNO, string FTIRSIP, string STHAR_HTUR, string STOK_KODU)
        {
            return netsisSayi("SELECT COUNT(*) AS SAYI" + DATSatirKosulu, FISNO, FTIRSIP, STHAR_HTUR, STOK_KODU) > 0;
        }

        public int NetsisDATSatirNumarasi(string FISNO, string FTIRSIP, string STHAR_HTUR, string STOK_KODU)
        {
            // TOP 1 with ascending INCKEYNO picks the lowest key among matching rows; 0 when none
            // match.
            return netsisSayi("SELECT TOP 1 INCKEYNO" + DATSatirKosulu + " ORDER BY INCKEYNO", FISNO, FTIRSIP, STHAR_HTUR, STOK_KODU);
        }

        public bool NetsisDATKaydiVarmi(string FATIRS_NO, string FTIRSIP)
        {
            return netsisSayi("SELECT COUNT(*) AS SAYI FROM TBLFATUIRS WHERE FATIRS_NO=@P0 AND FTIRSIP=@P1", FATIRS_NO, FTIRSIP) > 0;
        }

        public void NetsisaktarildiDATYap(string ID)
        {
            aktarildiYap("ZZZ_TABLODAT", ID);
        }

        public string stokFiyatiNeField(string STOK_KODU, string fieldName)
        {
            //Kolon adı parametre olamaz: yalnız fiyat kolonları kabul edilir
            if (!Regex.IsMatch(fieldName ?? "", @"^(SATIS|ALIS)_FIAT[1-4]\z"))
            {
                return "0";
            }
            string fiyat = netsisDeger("SELECT " + fieldName + " FROM TBLSTSABIT WHERE STOK_KODU=@P0", STOK_KODU);
            // A missing stock card and a NULL price both give "0".
            return fiyat == "" ? "0" : fiyat;
        }

        //Son giriş hareketinin net fiyatı
        public string stokFiyatiNeSonGirisNet(string STOK_KODU)
        {
            // The newest entry by date wins, and ties on the same date go to the highest INCKEYNO.
            string fiyat = netsisDeger("SELECT TOP 1 STHAR_NF FROM TBLSTHAR WHERE STOK_KODU=@P0 AND STHAR_GCKOD='G' ORDER BY STHAR_TARIH DESC,INCKEYNO DESC", STOK_KODU);
            return fiyat == "" ? "0" : fiyat;
        }

        public string siparisProjeKodu(string CARI_KODU, string ACIKLAMA)
        {
            // ACIKLAMA is matched against the order header's FATIRS_NO, so values bind as ACIKLAMA
            // to @P0 and CARI_KODU to @P1.
            return netsisDeger("SELECT TOP 1 PROJE_KODU FROM TBLSIPAMAS WHERE FATIRS_NO=@P0 AND CARI_KODU=@P1", ACIKLAMA, CARI_KODU);
        }

        #endregion

        #region IRSALIYE

        public void NetsisIRSALIYEAktarFisno(string FISNO, string girisCikisTipi, int STHAR_FTIRSIP)
        {
            // ORDER BY ID keeps lines in entry order, which decides the SIRA each line gets.
            foreach (DataRow satir in tabloOku(false, "SELECT * FROM ZZZ_TABLOIRSALIYE WHERE AKTARILDI=0 AND FISNO=@P0 AND GIRISCIKISTIPI=@P1 ORDER BY ID", FISNO, girisCikisTipi).Rows)
            {
                irsaliyeSatirAktar(satir, girisCikisTipi, STHAR_FTIRSIP);
            }
        }

        //Aktarılmış görünüp Netsis'te satırı olmayanlar da gelebilir: AKTARILDI'ya bakılmaz, satır L_YEDEK9 ile aranır
        public void NetsisIRSALIYEAktarFisnoById(string FISNO, string girisCikisTipi, int STHAR_FTIRSIP, string ZZZ_TABLOIRSALIYE_ID)
        {
            // The type and FTIRSIP come from the caller, not from the row.
            foreach (DataRow satir in tabloOku(false, "SELECT * FROM ZZZ_TABLOIRSALIYE WHERE ID=@P0", ZZZ_TABLOIRSALIYE_ID).Rows)
            {
                irsaliyeSatirAktar(satir, girisCikisTipi, STHAR_FTIRSIP);
            }
        }

        //Aktarılmış ama kontrol edilmemiş satırların eksik parti numaraları yazılır, satır kontrol edildi olur
        public void NetsisIRSALIYEAktarFisnoKontrolEtPartiNolar(string FISNO, string girisCikisTipi, int STHAR_FTIRSIP)
        {
            foreach (DataRow satir in tabloOku(false, "SELECT * FROM ZZZ_TABLOIRSALIYE WHERE AKTARILDI=1 AND KONTROLEDILDI=0 AND FISNO=@P0 AND GIRISCIKISTIPI=@P1 ORDER BY ID", FISNO, girisCikisTipi).Rows)
            {
                // Both writes share one action, so if writing the batch numbers fails the row
                // stays KONTROLEDILDI=0 and is checked again later.
                satirAktar("PARTINO", satir["ID"], () =>
                {
                    partiNolariYaz(satir, girisCikisTipi, STHAR_FTIRSIP, true);
                    NetsisKontrolEdildiIRSALIYEYap(satir["ID"].ToString());
                });
            }
        }

        //Satır TBLSTHAR'a bir kez (L_YEDEK9 = aracı satır ID), üst kayıt TBLFATUIRS'e, parti numaraları TBLSERITRA'ya
        private void irsaliyeSatirAktar(DataRow satir, string girisCikisTipi, int STHAR_FTIRSIP)
        {
            string FISNO = satir["FISNO"].ToString(), STOK_KODU = satir["STOK_KODU"].ToString(), CARI_KODU = satir["CARI_KODU"].ToString(), FTIRSIP = STHAR_FTIRSIP.ToString();
            satirAktar("IRSALIYE", satir["ID"], () =>
            {
                // On insert, SIRA is the current line count plus one (three existing lines give
                // 4), STHAR_ACIKLAMA carries the customer code and STHAR_BGTIP is "I".
                if (!NetsisIRSALIYESatirKaydiVarmi(FISNO, FTIRSIP, "H", STOK_KODU, satir["ID"].ToString()))
                {
                    netsisEkle("TBLSTHAR", "STOK_KODU,FISNO,STHAR_GCMIK,STHAR_GCKOD,STHAR_TARIH,DEPO_KODU,STHAR_ACIKLAMA,STHAR_FTIRSIP,STHAR_HTUR,STHAR_BGTIP,SIRA,STHAR_CARIKOD,OLCUBR,VADE_TARIHI,SUBE_KODU,ONAYTIPI,ONAYNUM,STHAR_NF,STHAR_BF,PROJE_KODU,FIYATTARIHI,LISTE_FIAT,STHAR_DOVTIP,STHAR_SIPNUM,L_YEDEK9",
                        STOK_KODU, FISNO, satir["MIKTAR"], girisCikisTipi, satir["TARIH"], satir["DEPO_KODU"], CARI_KODU, FTIRSIP, "H", "I", NetsisIRSALIYEKalemMiktari(FISNO, CARI_KODU, girisCikisTipi, STHAR_FTIRSIP) + 1,
                        CARI_KODU, 1, satir["TARIH"], satir["SUBE_KODU"], "A", 0, satir["FIYAT"], satir["STHAR_BF"], satir["PROJE_KODU"], satir["TARIH"], 1, satir["DOVTIP"], satir["STHAR_SIPNUM"], satir["ID"]);
                }
                // The line count is read after the insert, so the header's FATKALEM_ADEDI already
                // includes this line.
                ustKaydet("TBLFATUIRS", NetsisIRSALIYEKaydiVarmi(FISNO, FTIRSIP), "ZZZ_TABLOIRSALIYEUST", satir, FTIRSIP, NetsisIRSALIYEKalemMiktari(FISNO, CARI_KODU, girisCikisTipi, STHAR_FTIRSIP));
                // Batch numbers are written after the movement exists, so partiNolariYaz can find
                // its INCKEYNO for STRA_INC.
                partiNolariYaz(satir, girisCikisTipi, STHAR_FTIRSIP, false);
                NetsisaktarildiIRSALIYEYap(satir["ID"].ToString());
            });
        }

        //Satırın bekleyen parti numaraları: yeni parti eklenir, aynı parti varsa gönderilmemiş miktar üstüne eklenir; sonra işaretlenir
        private void partiNolariYaz(DataRow satir, string girisCikisTipi, int STHAR_FTIRSIP, bool kontrol)
        {
            string FISNO = satir["FISNO"].ToString(), STOK_KODU = satir["STOK_KODU"].ToString();
            // STRA_INC ties each batch row to the movement's key; it is 0 when no movement is
            // found.
            int STRA_INC = NetsisIRSALIYESatirKaydiNumarasi(FISNO, STHAR_FTIRSIP.ToString(), "H", STOK_KODU);
            // A normal transfer picks batch rows not yet transferred; the control pass picks rows
            // not yet checked, some of which may already be transferred.
            string bekleyen = kontrol ? "KONTROLEDILDI" : "AKTARILDI";
            foreach (DataRow parti in tabloOku(false, "SELECT * FROM ZZZ_PARTINOLAR WHERE FISNO=@P0 AND STOKKODU=@P1 AND ISNULL(" + bekleyen + ",0)=0 ORDER BY ID", FISNO, STOK_KODU).Rows)
            {
                string PARTINO = parti["PARTINO"].ToString();
                // An already transferred batch adds 0 on update, so the control pass does not
                // double an existing quantity; if no TBLSERITRA row matches, the insert still uses
                // the full MIKTAR. A transferred batch of 5 adds 0 to an existing row, or inserts
                // a new row with 5 when none exists.
                object miktar = parti["AKTARILDI"].ToString() == "1" ? (object)0 : parti["MIKTAR"];
                // An empty PARTINO skips both the update and the insert, but the batch row is
                // still marked below.
                if (PARTINO != "" && netsisCalistir("UPDATE TBLSERITRA SET MIKTAR=MIKTAR+@P0 WHERE BELGENO=@P1 AND STOK_KODU=@P2 AND SERI_NO=@P3 AND GCKOD=@P4", miktar, FISNO, STOK_KODU, PARTINO, girisCikisTipi) == 0)
                {
                    netsisEkle("TBLSERITRA", "KAYIT_TIPI,SERI_NO,STOK_KODU,STRA_INC,TARIH,GCKOD,MIKTAR,BELGENO,BELGETIP,HARACIK,SUBE_KODU,DEPOKOD,ONAYTIPI,ONAYNUM",
                        "A", PARTINO, STOK_KODU, STRA_INC, satir["TARIH"], girisCikisTipi, parti["MIKTAR"], FISNO, "I", satir["CARI_KODU"], satir["SUBE_KODU"], satir["DEPO_KODU"], "A", 0);
                }
                NetsisaktarildiPARTINOYap(parti["ID"].ToString());
                // The control pass also marks the batch as checked, so it is not selected again.
                if (kontrol) NetsisKontrolEdildiPARTINOYap(parti["ID"].ToString());
            }
        }

        #endregion

        #region Sayım, sipariş, stok kartı, üretim

        //ZZZ_TBLSAYIM, TBLSAYIM'ın kolonlarını taşır; aynı fiş, stok ve depoda miktar üstüne eklenir
        public void NetsisSayimAktar()
        {
            string kolonlar = "SUBE_KODU,STOK_KODU,DEPO_KODU,PROMOSYON_KODU,CEVRIM,MIKTAR,ACIKLAMA,TARIH,CARI_KODU,SAYIM_FISNO,SAYIM_FIAT,S_YEDEK1,S_YEDEK2,F_YEDEK1,F_YEDEK2,C_YEDEK1,C_YEDEK2,B_YEDEK1,I_YEDEK1,L_YEDEK1,D_YEDEK1,YAPKOD";
            foreach (DataRow satir in tabloOku(false, "SELECT * FROM ZZZ_TBLSAYIM WHERE AKTARILDI=0 ORDER BY ID").Rows)
            {
                satirAktar("SAYIM", satir["ID"], () =>
                {
                    // Rows are matched on SAYIM_FISNO, STOK_KODU and DEPO_KODU: two staging rows
                    // of 3 and 2 with the same key give one inserted row that ends at 5.
                    if (netsisCalistir("UPDATE TBLSAYIM SET MIKTAR=MIKTAR+@P0 WHERE SAYIM_FISNO=@P1 AND STOK_KODU=@P2 AND DEPO_KODU=@P3", satir["MIKTAR"], satir["SAYIM_FISNO"], satir["STOK_KODU"], satir["DEPO_KODU"]) == 0)
                    {
                        // Values are read by the same names as the columns, so every name in
                        // kolonlar must exist in ZZZ_TBLSAYIM or satir[k] throws and the row is
                        // logged as failed.
                        netsisEkle("TBLSAYIM", kolonlar, kolonlar.Split(',').Select(k => satir[k]).ToArray());
                    }
                    aktarildiYap("ZZZ_TBLSAYIM", satir["ID"]);
                });
            }
        }

        //Sipariş satırları TBLSIPATRA'ya (aynı fişte aynı stok varsa miktar eklenir), üst kayıt TBLSIPAMAS'a
        public void NetsisSIPARISAktar(string girisCikisTipi, int STHAR_FTIRSIP)
        {
            string FTIRSIP = STHAR_FTIRSIP.ToString();
            // Ordering by FISNO then ID keeps each slip's lines together and in entry order.
            foreach (DataRow satir in tabloOku(false, "SELECT * FROM ZZZ_TABLOSIPARIS WHERE AKTARILDI=0 AND GIRISCIKISTIPI=@P0 ORDER BY FISNO,ID", girisCikisTipi).Rows)
            {
                string FISNO = satir["FISNO"].ToString();
                satirAktar("SIPARIS", satir["ID"], () =>
                {
                    if (netsisCalistir("UPDATE TBLSIPATRA SET STHAR_GCMIK=STHAR_GCMIK+@P0 WHERE FISNO=@P1 AND STOK_KODU=@P2 AND STHAR_FTIRSIP=@P3", satir["MIKTAR"], FISNO, satir["STOK_KODU"], FTIRSIP) == 0)
                    {
                        // SIRA is the slip's existing line count plus one.
                        netsisEkle("TBLSIPATRA", "STOK_KODU,FISNO,STHAR_GCMIK,STHAR_GCKOD,STHAR_TARIH,STHAR_NF,STHAR_BF,DEPO_KODU,STHAR_ACIKLAMA,STHAR_FTIRSIP,STHAR_HTUR,SIRA,STHAR_CARIKOD,SUBE_KODU,PROJE_KODU,STHAR_DOVTIP",
                            satir["STOK_KODU"], FISNO, satir["MIKTAR"], girisCikisTipi, satir["TARIH"], satir["FIYAT"], satir["STHAR_BF"], satir["DEPO_KODU"], satir["CARI_KODU"], FTIRSIP, "H",
                            netsisSayi("SELECT COUNT(*) AS SAYI FROM TBLSIPATRA WHERE FISNO=@P0 AND STHAR_FTIRSIP=@P1", FISNO, FTIRSIP) + 1, satir["CARI_KODU"], satir["SUBE_KODU"], satir["PROJE_KODU"], satir["DOVTIP"]);
                    }
                    // Header existence is checked for every line: the first line of a slip inserts
                    // the header, and later lines update its count and totals.
                    ustKaydet("TBLSIPAMAS", netsisSayi("SELECT COUNT(*) AS SAYI FROM TBLSIPAMAS WHERE FATIRS_NO=@P0 AND FTIRSIP=@P1", FISNO, FTIRSIP) > 0, "ZZZ_TABLOSIPARISUST", satir, FTIRSIP,
                        netsisSayi("SELECT COUNT(*) AS SAYI FROM TBLSIPATRA WHERE FISNO=@P0 AND STHAR_FTIRSIP=@P1", FISNO, FTIRSIP));
                    aktarildiYap("ZZZ_TABLOSIPARIS", satir["ID"]);
                    // All staging header rows with this FATIRS_NO are marked after each successful
                    // line.
                    sqlParametreli(false, "UPDATE ZZZ_TABLOSIPARISUST SET AKTARILDI=1 WHERE FATIRS_NO=@P0", null, new object[] { FISNO });
                });
            }
        }

        //Stok kartı yoksa açılır, varsa olduğu gibi bırakılır
        public void TBLSTSABITKaydet()
        {
            foreach (DataRow satir in tabloOku(false, "SELECT * FROM ZZZ_STOK WHERE AKTARILDI=0 ORDER BY ID").Rows)
            {
                satirAktar("STOK", satir["ID"], () =>
                {
                    // An existing stock card is left unchanged, but the staging row is still
                    // marked transferred.
                    if (netsisSayi("SELECT COUNT(*) AS SAYI FROM TBLSTSABIT WHERE STOK_KODU=@P0", satir["STOKKODU"]) == 0)
                    {
                        netsisEkle("TBLSTSABIT", "STOK_KODU,STOK_ADI,OLCU_BR1,OLCU_BR2,OLCU_BR3,PAY_1,PAYDA_1,PAY2,PAYDA2,SATIS_FIAT1,KDV_ORANI,GRUP_KODU,BARKOD1,BARKOD2,BARKOD3",
                            satir["STOKKODU"], satir["STOKADI"], satir["BIRIM"], satir["BIRIM2"], satir["BIRIM3"], satir["PAY_1"], satir["PAYDA_1"], satir["PAY2"], satir["PAYDA2"],
                            satir["FIYAT"], satir["KDVORANI"], satir["KATEGORIKODU"], satir["BARKOD"], satir["BARKOD2"], satir["BARKOD3"]);
                    }
                    aktarildiYap("ZZZ_STOK", satir["ID"]);
                });
            }
        }

        //Üretimden giriş (STHAR_HTUR 'C'); miktar iş emrinin üretilen miktarına eklenir
        public void uretimAktar()
        {
            foreach (DataRow satir in tabloOku(false, "SELECT * FROM ZZZ_TABLOURETIM WHERE AKTARILDI=0 ORDER BY ID").Rows)
            {
                satirAktar("URETIM", satir["ID"], () =>
                {
                    // The match covers a production receipt ('C', 'G') on the same slip, stock and
                    // depot; a new receipt carries ISEMRINO in STHAR_ACIKLAMA.
                    if (netsisCalistir("UPDATE TBLSTHAR SET STHAR_GCMIK=STHAR_GCMIK+@P0 WHERE FISNO=@P1 AND STOK_KODU=@P2 AND DEPO_KODU=@P3 AND STHAR_HTUR='C' AND STHAR_GCKOD='G'", satir["MIKTAR"], satir["FISNO"], satir["STOK_KODU"], satir["DEPO_KODU"]) == 0)
                    {
                        netsisEkle("TBLSTHAR", "STOK_KODU,FISNO,STHAR_GCMIK,STHAR_GCKOD,STHAR_TARIH,DEPO_KODU,STHAR_ACIKLAMA,STHAR_HTUR,SUBE_KODU,OLCUBR,ONAYTIPI,ONAYNUM",
                            satir["STOK_KODU"], satir["FISNO"], satir["MIKTAR"], "G", satir["TARIH"], satir["DEPO_KODU"], satir["ISEMRINO"], "C", satir["SUBE_KODU"], 1, "A", 0);
                    }
                    // ISNULL makes the first production start from 0: NULL plus 10 gives 10.
                    sqlParametreli(false, "UPDATE ZZZ_ISEMIRLERI SET URETILENMIKTAR=ISNULL(URETILENMIKTAR,0)+@P0 WHERE ISEMRINO=@P1", null, new[] { satir["MIKTAR"], satir["ISEMRINO"] });
                    aktarildiYap("ZZZ_TABLOURETIM", satir["ID"]);
                });
            }
        }

        #endregion
    }
}
