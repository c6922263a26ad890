/*
 * Tests the transfer form's timer tick end to end against the database. Each test opens the form
 * through Ortam and seeds intermediate ZZZ_ tables with pending rows, which have AKTARILDI=0. It
 * then calls Tik, which refreshes the counter boxes and runs the tick handler. The asserts check
 * the Netsis tables, the pending/transferred text boxes read by Kutu and the ZZZ_LOGS entries read
 * by Log. The static fields on frmGiris are shared by every test, so Ac resets them. Each test
 * finishes with Ortam.Birak on its form.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Xunit;

namespace Norvelia.Tests
{
    /// <summary>
    /// Aktarım zamanlayıcısının bir tıkı: aracı tablolardaki bekleyen satırlar Netsis tablolarına geçer,
    /// satırlar aktarıldı olur, sayı kutuları ve log güncellenir.
    /// </summary>
    public class AktarimTests
    {
        /// <summary>
        /// Every seeded row is dated the day the test runs, so no assert depends on a fixed
        /// calendar date.
        /// </summary>
        static readonly DateTime Tarih = DateTime.Today;

        static frmAktarma Ac()
        {
            // The three arguments are passed as they stand; the form opened on the next lines is
            // built after this setup.
            Ortam.Kur("SERVER", "0", "0");
            // This is a static flag, and the transfer test sets it to "1" near its end, so it is
            // reset here before each form opens; otherwise a later test would inherit the local
            // depot mode.
            frmGiris.lokalDepoUygulamasiVarmi = "0";
            return Ortam.AktarmaAc();
        }

        // Bekleyen kutularını doldurup zamanlayıcının tıkını çalıştırır.
        static void Tik(frmAktarma f)
        {
            Ortam.Cagir(f, "sayisalOzet");
            // The handler gets a null sender and empty event args, as a timer event with no sender
            // data would supply.
            Ortam.Cagir(f, "timerAktarma_Tick", null, EventArgs.Empty);
        }

        static double Sayi(string sql, params object[] p)
        {
            // Scalar read of the first column of the first row, with the SQL parameters bound
            // positionally as @p0, @p1 and so on.
            object d = Ortam.Deger(sql, p);
            // A missing row (null) and a NULL column (DBNull) both become 0, so "no row yet" and a
            // zero count compare the same way.
            return d == null || d is DBNull ? 0 : Convert.ToDouble(d);
        }

        static string Kutu(frmAktarma f, string ad)
        {
            // Gives "pending/transferred" from the two boxes txt{ad}Aktarilmayan and
            // txt{ad}Aktarilan; for example, "0/2" means nothing waits and two rows have gone. The
            // value of ad must match the control name's casing, as in "SAYIM" versus "Stok".
            return Ortam.Al<TextBox>(f, "txt" + ad + "Aktarilmayan").Text + "/" + Ortam.Al<TextBox>(f, "txt" + ad + "Aktarilan").Text;
        }

        // İşlemin log satırları: HATA değerleri, eklenme sırasıyla
        static List<string> Log(string islem)
        {
            List<string> l = new List<string>();
            using (SqlConnection c = new SqlConnection(frmGiris.connString))
            {
                c.Open();
                // LIKE without wildcards acts as an exact match here, and ORDER BY ID keeps
                // entries in insertion order so index-based asserts such as log[4] work.
                SqlCommand k = new SqlCommand("SELECT HATA FROM ZZZ_LOGS WHERE ISLEM LIKE @p0 ORDER BY ID", c);
                k.Parameters.AddWithValue("@p0", islem);
                // A NULL HATA becomes an empty string through ToString.
                using (SqlDataReader r = k.ExecuteReader()) while (r.Read()) l.Add(r[0].ToString());
            }
            return l;
        }

        /// <summary>
        /// Count rows: two pending lines of slip SAY001 become two TBLSAYIM rows. A later line for
        /// the same slip and stock adds to the existing quantity instead of adding a row.
        /// </summary>
        [Fact]
        public void SayimSatirlariTBLSAYIMaGecerAyniStokMiktaraEklenir()
        {
            frmAktarma f = Ac();
            // Branch 0, depot 1 and slip SAY001 are fixed; only the stock, quantity, date and note
            // vary.
            const string ek = "INSERT INTO ZZZ_TBLSAYIM (SUBE_KODU,STOK_KODU,DEPO_KODU,MIKTAR,TARIH,SAYIM_FISNO,ACIKLAMA,AKTARILDI) VALUES (0,@p0,1,@p1,@p2,'SAY001',@p3,0)";
            Ortam.Calistir(ek, "STK-A", 5, Tarih, "RAF 1");
            Ortam.Calistir(ek, "STK-B", 3, Tarih, "");
            Tik(f);
            Assert.Equal(2, Sayi("SELECT COUNT(*) FROM TBLSAYIM WHERE SAYIM_FISNO='SAY001' AND DEPO_KODU=1"));
            Assert.Equal(5, Sayi("SELECT MIKTAR FROM TBLSAYIM WHERE STOK_KODU='STK-A'"));
            Assert.Equal(3, Sayi("SELECT MIKTAR FROM TBLSAYIM WHERE STOK_KODU='STK-B'"));
            // Every intermediate row must be marked transferred after the tick.
            Assert.Equal(0, Sayi("SELECT COUNT(*) FROM ZZZ_TBLSAYIM WHERE AKTARILDI=0"));
            Assert.Equal("0/2", Kutu(f, "SAYIM"));
            // Each transferred row writes one log entry.
            Assert.Equal(new[] { "BASARILI", "BASARILI" }, Log("SAYIM"));

            // İkinci tık: aktarılmış satırlar yeniden gitmez, aynı fişteki aynı stok miktara eklenir.
            Ortam.Calistir(ek, "STK-A", 2, Tarih, "");
            Tik(f);
            // Still two rows: STK-A's new 2 is added to its existing row, 5 + 2 = 7, rather than
            // inserted.
            Assert.Equal(2, Sayi("SELECT COUNT(*) FROM TBLSAYIM"));
            Assert.Equal(7, Sayi("SELECT MIKTAR FROM TBLSAYIM WHERE STOK_KODU='STK-A'"));
            Assert.Equal(3, Sayi("SELECT MIKTAR FROM TBLSAYIM WHERE STOK_KODU='STK-B'"));
            // All three intermediate rows now count as transferred, and the log grows by exactly
            // one entry, 2 + 1 = 3.
            Assert.Equal("0/3", Kutu(f, "SAYIM"));
            Assert.Equal(3, Log("SAYIM").Count);
            Ortam.Birak(f);
        }

        /// <summary>
        /// Inter-depot transfer: each slip yields an exit line (FTIRSIP 8) and an entry line (9),
        /// plus one TBLFATUIRS header per type. The price comes from the option selected in cmbDat.
        /// </summary>
        [Fact]
        public void DepolarArasiTransferSekizDokuzSatirVeBasliklariSecilenFiyatlaYazar()
        {
            frmAktarma f = Ac();
            // SATIS_FIAT1 is 99 for both stocks, so a price of 99 in the asserts would show the
            // wrong price column was used.
            Ortam.Calistir("INSERT INTO TBLSTSABIT (STOK_KODU,STOK_ADI,SATIS_FIAT1,SATIS_FIAT2) VALUES ('STK-A','A',99,10),('STK-B','B',99,4)");
            const string ek = "INSERT INTO ZZZ_TABLODAT (SUBE_KODU,STOK_KODU,DEPO_KODU,MIKTAR,TARIH,ACIKLAMA,HDEPO_KODU,HSUBE_KODU,FISNO,CARI_KODU,CARI_KODU2,AKTARILDI,SERINO,DOVTIP) " +
                "VALUES (1,@p0,1,@p1,@p2,'',2,2,@p3,'SUBE1','SUBE2',0,@p4,0)";
            Ortam.Calistir(ek, "STK-A", 5, Tarih, "DAT001", "");
            Ortam.Calistir(ek, "STK-B", 2, Tarih, "DAT001", "SR-B");
            Ortam.Calistir(ek, "STK-A", 3, Tarih, "DAT001", "");
            // With SATIS_FIAT2 selected, the expected prices are 10 for STK-A and 4 for STK-B.
            Ortam.Al<ComboBox>(f, "cmbDat").SelectedItem = "SATIS_FIAT2";
            Tik(f);
            const string satir = "SELECT {0} FROM TBLSTHAR WHERE FISNO=@p0 AND STHAR_FTIRSIP=@p1 AND STOK_KODU=@p2 AND STHAR_HTUR='B'";
            // 8: çıkış depo 1'den, 9: giriş depo 2'ye; aynı stok tek satırda toplanır
            Assert.Equal(8, Sayi(string.Format(satir, "STHAR_GCMIK"), "DAT001", "8", "STK-A"));
            Assert.Equal(8, Sayi(string.Format(satir, "STHAR_GCMIK"), "DAT001", "9", "STK-A"));
            Assert.Equal(2, Sayi(string.Format(satir, "STHAR_GCMIK"), "DAT001", "9", "STK-B"));
            // The exit line is 'C' from depot 1 and the entry line is 'G' into depot 2
            // (HDEPO_KODU).
            Assert.Equal("C1", Ortam.Deger(string.Format(satir, "STHAR_GCKOD+CAST(DEPO_KODU AS varchar(5))"), "DAT001", "8", "STK-A"));
            Assert.Equal("G2", Ortam.Deger(string.Format(satir, "STHAR_GCKOD+CAST(DEPO_KODU AS varchar(5))"), "DAT001", "9", "STK-A"));
            Assert.Equal(10, Sayi(string.Format(satir, "STHAR_NF"), "DAT001", "8", "STK-A"));
            Assert.Equal(4, Sayi(string.Format(satir, "STHAR_NF"), "DAT001", "9", "STK-B"));
            Assert.Equal(4, Sayi("SELECT COUNT(*) FROM TBLSTHAR"));
            // Serial SR-B is written twice, once for the exit and once for the entry; rows with an
            // empty SERINO write none.
            Assert.Equal(2, Sayi("SELECT COUNT(*) FROM TBLSERITRA WHERE SERI_NO='SR-B' AND BELGENO='DAT001'"));
            foreach (string tip in new[] { "8", "9" })
            {
                // Item count is the number of distinct stocks (2), not intermediate rows (3).
                Assert.Equal(2, Sayi("SELECT FATKALEM_ADEDI FROM TBLFATUIRS WHERE FATIRS_NO='DAT001' AND FTIRSIP=@p0", tip));
                // The gross total uses every intermediate row at the selected price: 50 + 8 + 30 =
                // 88.
                Assert.Equal(5 * 10 + 2 * 4 + 3 * 10, Sayi("SELECT BRUTTUTAR FROM TBLFATUIRS WHERE FATIRS_NO='DAT001' AND FTIRSIP=@p0", tip));
            }
            Assert.Equal("0/3", Kutu(f, "DAT"));
            Assert.Equal(new[] { "BASARILI", "BASARILI", "BASARILI" }, Log("DAT"));

            // Son net giriş fiyatı: stoğun son giriş hareketi (DAT001'in 9 satırı, 10)
            Ortam.Calistir(ek, "STK-A", 1, Tarih, "DAT002", "");
            Ortam.Al<ComboBox>(f, "cmbDat").SelectedItem = "SON NET GIRIS FIYATI";
            Tik(f);
            // The last net entry price for STK-A is 10, from DAT001's entry line, so DAT002's exit
            // line gets 10.
            Assert.Equal(10, Sayi(string.Format(satir, "STHAR_NF"), "DAT002", "8", "STK-A"));
            // DAT002 adds one exit and one entry line (4 + 2 = 6); DAT001 is left at 8, so nothing
            // is sent twice.
            Assert.Equal(6, Sayi("SELECT COUNT(*) FROM TBLSTHAR"));
            Assert.Equal(8, Sayi(string.Format(satir, "STHAR_GCMIK"), "DAT001", "9", "STK-A"));
            // DAT002 has no serial, so the serial count stays at 2.
            Assert.Equal(2, Sayi("SELECT COUNT(*) FROM TBLSERITRA"));
            Assert.Equal("0/4", Kutu(f, "DAT"));

            // Fiş numarası ve açıklama kesme işareti taşıyabilir; seri girişi alan şube ve depoya yazılır
            Ortam.Calistir(ek, "STK-B", 1, Tarih, "DAT'003", "SR-C");
            Ortam.Calistir(ek, "STK-B", 2, Tarih, "DAT'003", "");
            Ortam.Calistir("UPDATE ZZZ_TABLODAT SET ACIKLAMA='Ankara''ya sevk' WHERE FISNO='DAT''003'");
            Tik(f);
            // STK-B's 1 + 2 = 3 merges on this slip as well.
            Assert.Equal(3, Sayi(string.Format(satir, "STHAR_GCMIK"), "DAT'003", "8", "STK-B"));
            Assert.Equal(3, Sayi(string.Format(satir, "STHAR_GCMIK"), "DAT'003", "9", "STK-B"));
            Assert.Equal("Ankara'ya sevk", Ortam.Deger("SELECT ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO='DAT''003' AND FTIRSIP='8'"));
            const string seri = "SELECT CAST(SUBE_KODU AS varchar(5))+'/'+CAST(DEPOKOD AS varchar(5)) FROM TBLSERITRA WHERE SERI_NO=@p0 AND GCKOD=@p1";
            // The exit serial row uses the sending branch and depot (1/1); the entry row uses
            // HSUBE_KODU/HDEPO_KODU (2/2).
            Assert.Equal("1/1", Ortam.Deger(seri, "SR-C", "C"));
            Assert.Equal("2/2", Ortam.Deger(seri, "SR-C", "G"));

            // Yerel depo uygulamasında da; tarihi boş satır hatasını loglar, bekler, tık sürer
            frmGiris.lokalDepoUygulamasiVarmi = "1";
            Ortam.Calistir(ek, "STK-B", 1, Tarih, "DAT004", "SR-D");
            // A NULL date is expected to fail with a FormatException that is logged; the row stays
            // pending while the other row, DAT004, still goes through in the same tick.
            Ortam.Calistir(ek, "STK-A", 1, DBNull.Value, "DAT005", "");
            Tik(f);
            Assert.Equal("2/2", Ortam.Deger(seri, "SR-D", "G"));
            Assert.Equal(1, Sayi("SELECT COUNT(*) FROM ZZZ_TABLODAT WHERE AKTARILDI=0 AND FISNO='DAT005'"));
            Assert.Contains(Log("DAT"), h => h.Contains("FormatException"));
            Ortam.Birak(f);
        }

        const string IrsUst = "INSERT INTO ZZZ_TABLOIRSALIYEUST (FATIRS_NO,CARI_KODU,TIPI,BRUTTUTAR,GENELTOPLAM,KDV_DAHIL,TARIH,AKTARILDI,DOVTIP) VALUES (@p0,@p1,1,@p2,@p2,'H',@p3,@p4,0)";
        const string IrsSatir = "INSERT INTO ZZZ_TABLOIRSALIYE (SUBE_KODU,STOK_KODU,DEPO_KODU,MIKTAR,TARIH,FIYAT,CARI_KODU,FISNO,AKTARILDI,GIRISCIKISTIPI,TIPI,DOVTIP) " +
            "VALUES (0,@p0,1,@p1,@p2,10,@p3,@p4,@p5,@p6,'1',0); SELECT CAST(SCOPE_IDENTITY() AS int)";
        /// <summary>
        /// Lot row keyed by slip and stock; AKTARILDI is passed as NULL or 1 to mark lots as
        /// pending or already sent.
        /// </summary>
        const string Parti = "INSERT INTO ZZZ_PARTINOLAR (FISNO,STOKKODU,PARTINO,MIKTAR,AKTARILDI) VALUES (@p0,@p1,@p2,@p3,@p4)";

        /// <summary>
        /// Delivery notes: entry ('G') lines go to FTIRSIP 4, exit ('C') lines to FTIRSIP 3, and
        /// the lots of each note go to TBLSERITRA.
        /// </summary>
        [Fact]
        public void AlisVeSatisIrsaliyeleriPartiNumaralariylaAktarilir()
        {
            frmAktarma f = Ac();
            Ortam.Calistir(IrsUst, "IRS001", "C100", 70, Tarih, 0);
            int x = Convert.ToInt32(Ortam.Deger(IrsSatir, "STK-X", 5, Tarih, "C100", "IRS001", 0, "G"));
            int y = Convert.ToInt32(Ortam.Deger(IrsSatir, "STK-Y", 2, Tarih, "C100", "IRS001", 0, "G"));
            Ortam.Calistir(Parti, "IRS001", "STK-X", "P1", 3, DBNull.Value);
            Ortam.Calistir(Parti, "IRS001", "STK-X", "P2", 2, DBNull.Value);
            Ortam.Calistir(Parti, "IRS001", "STK-Y", "P3", 2, DBNull.Value);
            Tik(f);
            // Alış irsaliyesi: FTIRSIP 4, giriş; L_YEDEK9 aracı satırın ID'si
            Assert.Equal(x, Sayi("SELECT L_YEDEK9 FROM TBLSTHAR WHERE FISNO='IRS001' AND STOK_KODU='STK-X' AND STHAR_FTIRSIP='4' AND STHAR_GCKOD='G'"));
            Assert.Equal(y, Sayi("SELECT L_YEDEK9 FROM TBLSTHAR WHERE FISNO='IRS001' AND STOK_KODU='STK-Y' AND STHAR_FTIRSIP='4' AND STHAR_GCKOD='G'"));
            Assert.Equal(2, Sayi("SELECT FATKALEM_ADEDI FROM TBLFATUIRS WHERE FATIRS_NO='IRS001' AND FTIRSIP='4' AND CARI_KODU='C100'"));
            Assert.Equal(3, Sayi("SELECT COUNT(*) FROM TBLSERITRA WHERE BELGENO='IRS001' AND GCKOD='G'"));
            // STK-X has two lots, P1 with 3 and P2 with 2, each written as its own serial row.
            Assert.Equal(2, Sayi("SELECT SUM(MIKTAR) FROM TBLSERITRA WHERE STOK_KODU='STK-X' AND SERI_NO='P2'"));
            // A lot row points at its stock movement through STRA_INC = INCKEYNO.
            Assert.Equal(Sayi("SELECT INCKEYNO FROM TBLSTHAR WHERE STOK_KODU='STK-Y'"), Sayi("SELECT STRA_INC FROM TBLSERITRA WHERE SERI_NO='P3'"));
            // Sent lines and lots get both AKTARILDI and KONTROLEDILDI set to 1.
            Assert.Equal(2, Sayi("SELECT COUNT(*) FROM ZZZ_TABLOIRSALIYE WHERE AKTARILDI=1 AND KONTROLEDILDI=1"));
            Assert.Equal(3, Sayi("SELECT COUNT(*) FROM ZZZ_PARTINOLAR WHERE AKTARILDI=1 AND KONTROLEDILDI=1"));
            Assert.Equal(1, Sayi("SELECT AKTARILDI FROM ZZZ_TABLOIRSALIYEUST WHERE FATIRS_NO='IRS001'"));
            Assert.Equal("0/2", Kutu(f, "ALISIRSALIYESI"));
            Assert.Equal(new[] { "BASARILI", "BASARILI" }, Log("IRSALIYE"));

            // Bir sonraki tıkta bekleyen satış irsaliyesi (FTIRSIP 3, çıkış) ve alış irsaliyesi birlikte
            // gider: alış geçişi satış irsaliyesinin başlığını aktarıldı yapmaz; ilk irsaliye yeniden yazılmaz
            Ortam.Calistir(IrsUst, "IRS002", "C200", 40, Tarih, 0);
            Ortam.Deger(IrsSatir, "STK-Z", 4, Tarih, "C200", "IRS002", 0, "C");
            Ortam.Deger(IrsSatir, "STK-W", 1, Tarih, "C200", "IRS002", 0, "C");
            Ortam.Calistir(Parti, "IRS002", "STK-Z", "P4", 4, DBNull.Value);
            Ortam.Calistir(IrsUst, "IRS003", "C100", 60, Tarih, 0);
            Ortam.Deger(IrsSatir, "STK-V", 6, Tarih, "C100", "IRS003", 0, "G");
            Tik(f);
            Assert.Equal(4, Sayi("SELECT STHAR_GCMIK FROM TBLSTHAR WHERE FISNO='IRS002' AND STOK_KODU='STK-Z' AND STHAR_FTIRSIP='3' AND STHAR_GCKOD='C'"));
            Assert.Equal(2, Sayi("SELECT FATKALEM_ADEDI FROM TBLFATUIRS WHERE FATIRS_NO='IRS002' AND FTIRSIP='3' AND CARI_KODU='C200'"));
            Assert.Equal(4, Sayi("SELECT MIKTAR FROM TBLSERITRA WHERE SERI_NO='P4' AND GCKOD='C' AND BELGENO='IRS002'"));
            Assert.Equal(6, Sayi("SELECT STHAR_GCMIK FROM TBLSTHAR WHERE FISNO='IRS003' AND STHAR_FTIRSIP='4' AND STHAR_GCKOD='G'"));
            Assert.Equal(5, Sayi("SELECT COUNT(*) FROM TBLSTHAR"));
            Assert.Equal(4, Sayi("SELECT COUNT(*) FROM TBLSERITRA"));
            Assert.Equal(3, Sayi("SELECT COUNT(*) FROM TBLFATUIRS"));
            Assert.Equal("0/2", Kutu(f, "SATISIRSALIYESI"));
            Assert.Equal("0/3", Kutu(f, "ALISIRSALIYESI"));
            Assert.Equal(5, Log("IRSALIYE").Count);

            // Netsis satırı reddederse (burada tekil dizin) başlık bekler; engel kalkınca satır sonraki tıkta gider
            Ortam.Calistir("CREATE UNIQUE INDEX IX_FIS_STOK ON TBLSTHAR (FISNO,STOK_KODU)");
            Ortam.Calistir("INSERT INTO TBLSTHAR (FISNO,STOK_KODU) VALUES ('IRS004','STK-T')");
            Ortam.Calistir(IrsUst, "IRS004", "C100", 10, Tarih, 0);
            Ortam.Deger(IrsSatir, "STK-T", 1, Tarih, "C100", "IRS004", 0, "G");
            Tik(f);
            // After the failed insert, the header stays pending.
            Assert.Equal(0, Sayi("SELECT AKTARILDI FROM ZZZ_TABLOIRSALIYEUST WHERE FATIRS_NO='IRS004'"));
            Ortam.Calistir("DELETE FROM TBLSTHAR WHERE FISNO='IRS004'");
            Tik(f);
            // With the blocking row deleted, the still-pending line is sent on the next tick and
            // the header becomes transferred.
            Assert.Equal(1, Sayi("SELECT STHAR_GCMIK FROM TBLSTHAR WHERE FISNO='IRS004' AND STHAR_FTIRSIP='4'"));
            Assert.Equal(1, Sayi("SELECT AKTARILDI FROM ZZZ_TABLOIRSALIYEUST WHERE FATIRS_NO='IRS004'"));
            Ortam.Birak(f);
        }

        /// <summary>
        /// Checking chkAktarilmayanSatirlar re-sends intermediate lines that are marked transferred
        /// but have no matching Netsis line, found through L_YEDEK9.
        /// </summary>
        [Fact]
        public void AktarilmayanSatirlarKutusuNetsisteEksikKalanSatiriYenidenGonderir()
        {
            frmAktarma f = Ac();
            // Satış irsaliyesinin iki satırı da aktarıldı görünüyor, ama Netsis'te yalnız ilki var.
            Ortam.Calistir(IrsUst, "IRS003", "C300", 50, Tarih, 1);
            int x = Convert.ToInt32(Ortam.Deger(IrsSatir, "STK-X", 3, Tarih, "C300", "IRS003", 1, "C"));
            int y = Convert.ToInt32(Ortam.Deger(IrsSatir, "STK-Y", 2, Tarih, "C300", "IRS003", 1, "C"));
            // P5 belongs to the line already in Netsis and is marked sent; P6, with AKTARILDI
            // NULL, belongs to the missing line.
            Ortam.Calistir(Parti, "IRS003", "STK-X", "P5", 3, 1);
            Ortam.Calistir(Parti, "IRS003", "STK-Y", "P6", 2, DBNull.Value);
            // Only line x exists in Netsis, with L_YEDEK9 = x, and its header has 1 item.
            Ortam.Calistir("INSERT INTO TBLSTHAR (STOK_KODU,FISNO,STHAR_GCMIK,STHAR_GCKOD,STHAR_FTIRSIP,STHAR_HTUR,STHAR_CARIKOD,DEPO_KODU,L_YEDEK9) VALUES ('STK-X','IRS003',3,'C','3','H','C300',1,@p0)", x);
            Ortam.Calistir("INSERT INTO TBLFATUIRS (FTIRSIP,FATIRS_NO,CARI_KODU,FATKALEM_ADEDI) VALUES ('3','IRS003','C300',1)");
            CheckBox chk = Ortam.Al<CheckBox>(f, "chkAktarilmayanSatirlar");
            chk.Checked = true;
            // Called before the asserts so the work started by the check change has run.
            Ortam.Bekle(300);
            Assert.Equal(2, Sayi("SELECT STHAR_GCMIK FROM TBLSTHAR WHERE FISNO='IRS003' AND STOK_KODU='STK-Y' AND STHAR_FTIRSIP='3' AND STHAR_GCKOD='C' AND L_YEDEK9=@p0", y));
            Assert.Equal(2, Sayi("SELECT COUNT(*) FROM TBLSTHAR WHERE FISNO='IRS003'"));
            // The header's item count goes from 1 to 2 after the missing line is added.
            Assert.Equal(2, Sayi("SELECT FATKALEM_ADEDI FROM TBLFATUIRS WHERE FATIRS_NO='IRS003' AND FTIRSIP='3'"));
            Assert.Equal(1, Sayi("SELECT COUNT(*) FROM TBLSERITRA WHERE SERI_NO='P6' AND GCKOD='C'"));
            // P5 is not written again because it was already marked sent.
            Assert.Equal(0, Sayi("SELECT COUNT(*) FROM TBLSERITRA WHERE SERI_NO='P5'"));
            Assert.Equal(new[] { "BASARILI" }, Log("IRSALIYE"));
            Assert.Contains(Ortam.Mesajlar, m => m.Contains("Aktarılmayan Satır Aktarımı bitmiştir."));
            // The box is unchecked again when the run ends.
            Assert.False(chk.Checked);

            // Eksik kalmayınca yeniden işaretlemek bir şey eklemez.
            chk.Checked = true;
            Ortam.Bekle(300);
            // No lines or serials are added on the second run.
            Assert.Equal(2, Sayi("SELECT COUNT(*) FROM TBLSTHAR"));
            Assert.Equal(1, Sayi("SELECT COUNT(*) FROM TBLSERITRA"));
            Ortam.Birak(f);
        }

        /// <summary>
        /// Orders: 'C' lines become customer orders (FTIRSIP 6) and 'G' lines supplier orders (7)
        /// in TBLSIPATRA, with headers in TBLSIPAMAS.
        /// </summary>
        [Fact]
        public void MusteriVeSaticiSiparisleriSIPATRAveSIPAMASaGecer()
        {
            frmAktarma f = Ac();
            const string ust = "INSERT INTO ZZZ_TABLOSIPARISUST (FATIRS_NO,CARI_KODU,TIPI,BRUTTUTAR,GENELTOPLAM,KDV_DAHIL,TARIH,AKTARILDI,DOVTIP) VALUES (@p0,@p1,1,@p2,@p2,@p3,@p4,0,0)";
            const string ek = "INSERT INTO ZZZ_TABLOSIPARIS (SUBE_KODU,STOK_KODU,DEPO_KODU,MIKTAR,TARIH,FIYAT,CARI_KODU,FISNO,AKTARILDI,GIRISCIKISTIPI,DOVTIP) VALUES (0,@p0,1,@p1,@p2,@p3,@p4,@p5,0,@p6,0)";
            Ortam.Calistir(ust, "SIP001", "M100", 28, "E", Tarih);
            // An empty KDV_DAHIL is expected to come out as 'H'; SIP001's 'E' is carried over.
            Ortam.Calistir(ust, "SIP002", "T100", 30, "", Tarih);
            Ortam.Calistir(ek, "STK-A", 4, Tarih, 5, "M100", "SIP001", "C");
            Ortam.Calistir(ek, "STK-B", 1, Tarih, 8, "M100", "SIP001", "C");
            Ortam.Calistir(ek, "STK-A", 10, Tarih, 3, "T100", "SIP002", "G");
            Tik(f);
            Assert.Equal(2, Sayi("SELECT COUNT(*) FROM TBLSIPATRA WHERE FISNO='SIP001' AND STHAR_FTIRSIP='6' AND STHAR_GCKOD='C' AND STHAR_CARIKOD='M100'"));
            Assert.Equal(8, Sayi("SELECT STHAR_NF FROM TBLSIPATRA WHERE FISNO='SIP001' AND STOK_KODU='STK-B'"));
            Assert.Equal(10, Sayi("SELECT STHAR_GCMIK FROM TBLSIPATRA WHERE FISNO='SIP002' AND STHAR_FTIRSIP='7' AND STHAR_GCKOD='G'"));
            Assert.Equal("M100 2 E", Ortam.Deger("SELECT CARI_KODU+' '+CAST(FATKALEM_ADEDI AS varchar(5))+' '+KDV_DAHILMI FROM TBLSIPAMAS WHERE FATIRS_NO='SIP001' AND FTIRSIP='6'"));
            Assert.Equal("T100 1 H", Ortam.Deger("SELECT CARI_KODU+' '+CAST(FATKALEM_ADEDI AS varchar(5))+' '+KDV_DAHILMI FROM TBLSIPAMAS WHERE FATIRS_NO='SIP002' AND FTIRSIP='7'"));
            Assert.Equal(0, Sayi("SELECT COUNT(*) FROM ZZZ_TABLOSIPARIS WHERE AKTARILDI=0"));
            Assert.Equal(0, Sayi("SELECT COUNT(*) FROM ZZZ_TABLOSIPARISUST WHERE AKTARILDI=0"));
            // SUBSIPARIS counts SIP001's two 'C' lines; SSIPARIS counts SIP002's single 'G' line.
            Assert.Equal("0/2", Kutu(f, "SUBSIPARIS"));
            Assert.Equal("0/1", Kutu(f, "SSIPARIS"));
            Assert.Equal(new[] { "BASARILI", "BASARILI", "BASARILI" }, Log("SIPARIS"));

            // Aynı siparişe aynı stok yeniden gelir: satır açılmaz, miktar eklenir; başlık tek kalır.
            Ortam.Calistir(ek, "STK-A", 2, Tarih, 5, "M100", "SIP001", "C");
            Tik(f);
            // STK-A on SIP001 becomes 4 + 2 = 6 in its existing row.
            Assert.Equal(6, Sayi("SELECT STHAR_GCMIK FROM TBLSIPATRA WHERE FISNO='SIP001' AND STOK_KODU='STK-A'"));
            Assert.Equal(3, Sayi("SELECT COUNT(*) FROM TBLSIPATRA"));
            Assert.Equal(2, Sayi("SELECT COUNT(*) FROM TBLSIPAMAS"));
            Assert.Equal(2, Sayi("SELECT FATKALEM_ADEDI FROM TBLSIPAMAS WHERE FATIRS_NO='SIP001'"));
            Assert.Equal("0/3", Kutu(f, "SUBSIPARIS"));
            Ortam.Birak(f);
        }

        /// <summary>
        /// Stock cards: new codes are inserted and an existing code keeps its name. A row with a
        /// NULL code fails on every tick and stays pending.
        /// </summary>
        [Fact]
        public void StokKartlariAcilirKodsuzKartHataLoglayipBeklemedeKalir()
        {
            frmAktarma f = Ac();
            // STK-C exists beforehand, so the incoming "YENI AD" must not replace its name.
            Ortam.Calistir("INSERT INTO TBLSTSABIT (STOK_KODU,STOK_ADI) VALUES ('STK-C','ESKI AD')");
            const string ek = "INSERT INTO ZZZ_STOK (STOKKODU,STOKADI,BARKOD,FIYAT,KDVORANI,BIRIM,KATEGORIKODU,AKTARILDI) VALUES (@p0,@p1,@p2,@p3,18,'AD','GRP',0)";
            Ortam.Calistir(ek, "STK-A", "ELMA", "8690000000011", 12.5);
            Ortam.Calistir(ek, "STK-B", "ARMUT", "", 7);
            Ortam.Calistir(ek, "STK-C", "YENI AD", "8690000000035", 3);
            Ortam.Calistir(ek, DBNull.Value, "KODSUZ", "8690000000042", 1);
            Tik(f);
            Assert.Equal("ELMA 8690000000011", Ortam.Deger("SELECT STOK_ADI+' '+BARKOD1 FROM TBLSTSABIT WHERE STOK_KODU='STK-A'"));
            Assert.Equal(12.5, Sayi("SELECT SATIS_FIAT1 FROM TBLSTSABIT WHERE STOK_KODU='STK-A'"));
            Assert.Equal("ARMUT", Ortam.Deger("SELECT STOK_ADI FROM TBLSTSABIT WHERE STOK_KODU='STK-B'"));
            Assert.Equal("ESKI AD", Ortam.Deger("SELECT STOK_ADI FROM TBLSTSABIT WHERE STOK_KODU='STK-C'"));
            // Three cards: STK-A and STK-B are new, and STK-C is the existing one. The code-less
            // row adds none.
            Assert.Equal(3, Sayi("SELECT COUNT(*) FROM TBLSTSABIT"));
            Assert.Equal(0, Sayi("SELECT AKTARILDI FROM ZZZ_STOK WHERE STOKADI='KODSUZ'"));
            // "1/3" means the NULL-code row waits while three rows, including STK-C's, count as
            // transferred.
            Assert.Equal("1/3", Kutu(f, "Stok"));
            List<string> log = Log("STOK");
            Assert.Equal(4, log.Count);
            Assert.Equal(3, log.FindAll(h => h == "BASARILI").Count);
            // The failing row's log text is an error mentioning NULL rather than BASARILI.
            Assert.Contains(log, h => h != "BASARILI" && h.Contains("NULL"));

            // İkinci tık: aktarılanlar yeniden gitmez; hatalı satır yine loglanır ve bekler.
            Tik(f);
            Assert.Equal(3, Sayi("SELECT COUNT(*) FROM TBLSTSABIT"));
            Assert.Equal("1/3", Kutu(f, "Stok"));
            log = Log("STOK");
            // Only the pending NULL-code row is tried again, adding one error entry (4 + 1 = 5).
            Assert.Equal(5, log.Count);
            Assert.NotEqual("BASARILI", log[4]);
            Ortam.Birak(f);
        }

        /// <summary>
        /// Production entries: rows become 'G' stock movements in their own depot, merged per slip
        /// and stock, and each row adds its quantity to its work order's produced amount.
        /// </summary>
        [Fact]
        public void UretimGirisiStokHareketiOlurIsEmrininUretilenMiktariArtar()
        {
            frmAktarma f = Ac();
            Ortam.Calistir("INSERT INTO ZZZ_ISEMIRLERI (STOKKODU,ISEMRINO,MIKTAR,URETILENMIKTAR,AKTIF) VALUES ('STK-U','IE001',20,0,1),('STK-V','IE002',5,1,1)");
            const string ek = "INSERT INTO ZZZ_TABLOURETIM (SUBE_KODU,STOK_KODU,DEPO_KODU,MIKTAR,TARIH,FISNO,ISEMRINO,PARTINO,AKTARILDI) VALUES (0,@p0,3,@p1,@p2,@p3,@p4,@p5,0)";
            Ortam.Calistir(ek, "STK-U", 4, Tarih, "URT001", "IE001", "L1");
            Ortam.Calistir(ek, "STK-U", 6, Tarih, "URT001", "IE001", "");
            Ortam.Calistir(ek, "STK-V", 2, Tarih, "URT002", "IE002", "L2");
            Tik(f);
            // URT001's two rows, 4 + 6 = 10, merge into one line in depot 3, lot or not.
            Assert.Equal(10, Sayi("SELECT STHAR_GCMIK FROM TBLSTHAR WHERE FISNO='URT001' AND STOK_KODU='STK-U' AND STHAR_GCKOD='G' AND DEPO_KODU=3"));
            Assert.Equal(2, Sayi("SELECT STHAR_GCMIK FROM TBLSTHAR WHERE FISNO='URT002' AND STOK_KODU='STK-V' AND STHAR_GCKOD='G'"));
            Assert.Equal(2, Sayi("SELECT COUNT(*) FROM TBLSTHAR"));
            Assert.Equal(10, Sayi("SELECT URETILENMIKTAR FROM ZZZ_ISEMIRLERI WHERE ISEMRINO='IE001'"));
            // IE002 starts at 1, so 1 + 2 = 3; IE001 goes from 0 to 10.
            Assert.Equal(3, Sayi("SELECT URETILENMIKTAR FROM ZZZ_ISEMIRLERI WHERE ISEMRINO='IE002'"));
            Assert.Equal("0/3", Kutu(f, "Uretim"));
            Assert.Equal(new[] { "BASARILI", "BASARILI", "BASARILI" }, Log("URETIM"));

            // A later row for the same slip and work order adds to the existing line instead of
            // opening a new one.
            Ortam.Calistir(ek, "STK-U", 5, Tarih, "URT001", "IE001", "L1");
            Tik(f);
            // The line becomes 10 + 5 = 15 and the row count stays 2; IE001 rises to 15 while
            // IE002 is unchanged.
            Assert.Equal(15, Sayi("SELECT STHAR_GCMIK FROM TBLSTHAR WHERE FISNO='URT001'"));
            Assert.Equal(2, Sayi("SELECT COUNT(*) FROM TBLSTHAR"));
            Assert.Equal(15, Sayi("SELECT URETILENMIKTAR FROM ZZZ_ISEMIRLERI WHERE ISEMRINO='IE001'"));
            Assert.Equal(3, Sayi("SELECT URETILENMIKTAR FROM ZZZ_ISEMIRLERI WHERE ISEMRINO='IE002'"));
            Assert.Equal("0/4", Kutu(f, "Uretim"));
            Ortam.Birak(f);
        }
    }
}
