/*
 * Each test seeds tables through Ortam.Calistir, presses a button on the transfer form through Ac,
 * and asserts on the opened screen's grids and on the database afterwards. Ac polls
 * Application.OpenForms from a WinForms timer, so the assertion lambda runs while the click
 * handler may still be blocked in ShowDialog. Kolon reads a grid column as strings, Kutu sets a
 * control's text, and RehberdenSec drives the lookup screens. The last two tests point
 * NORVELIA_SPOOL at a temporary folder and read the printed labels back from the printer's .spool
 * file there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using NorveliaServer;
using Xunit;

namespace Norvelia.Tests
{
    /// <summary>frmAktarma'nın düğmeleriyle açılan on ekran.</summary>
    public class EkranTests
    {
        /// <summary>
        /// Düğmeye basar; açılan T formu (ShowDialog ya da Show) görünür olunca işlemi onun üzerinde
        /// yapar ve form hâlâ açıksa kapatır. İşlemdeki hata dışarıda yeniden atılır.
        /// </summary>
        static void Ac<T>(Form f, string dugme, Action<T> islem) where T : Form
        {
            // Both locals are written from the Tick handler, which runs on this same UI thread
            // inside the click's message loop.
            Exception hata = null;
            bool bitti = false;
            // A Forms timer is used so Tick fires on the UI thread even while a modal dialog pumps
            // its own messages; it polls every 50 ms.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // Only a visible instance of T counts, so a hidden form of that type left in
                // OpenForms is skipped.
                T acik = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (acik == null) return;
                // The timer is stopped before islem runs, so a long assertion or a nested dialog
                // cannot re-enter this handler.
                t.Stop();
                // The exception is stored instead of thrown here; thrown inside the dialog's loop,
                // it would surface through the click handler rather than through the test.
                try { islem(acik); } catch (Exception ex) { hata = ex; }
                // islem may already have closed the form, for example by pressing Enter in a
                // lookup, so Close is called only on a form still open and shown.
                if (!acik.IsDisposed && acik.Visible) acik.Close();
                bitti = true;
            };
            t.Start();
            Ortam.Tikla(f, dugme);
            // Waits in at most 100 steps of Ortam.Bekle(50) and ends as soon as the tick handler
            // sets bitti.
            for (int i = 0; i < 100 && !bitti; i++) Ortam.Bekle(50);
            t.Dispose();
            // Rethrows islem's failure with its original stack trace, so an assertion inside the
            // screen reports its own message rather than "açılmadı".
            if (hata != null) ExceptionDispatchInfo.Capture(hata).Throw();
            // Reached only when islem did not fail; false here means no visible T appeared during
            // the wait.
            Assert.True(bitti, typeof(T).Name + " açılmadı");
        }

        static List<string> Kolon(Form f, string grid, string kolon)
        {
            // Rows are read in grid order. Convert.ToString turns a null or DBNull cell into "",
            // and a missing column name throws.
            return Ortam.Al<DataGridView>(f, grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[kolon].Value)).ToList();
        }

        static T Kutu<T>(Form f, string ad, string deger) where T : Control
        {
            T k = Ortam.Al<T>(f, ad);
            // Setting Text raises TextChanged. The tests rely on this to refresh screens that
            // filter as the user types, such as txtAra and txtTerminalNo.
            k.Text = deger;
            return k;
        }

        // Rehberde arar, listedeki satırı seçip Enter'a basar.
        static void RehberdenSec(Form r, string ara, int satir)
        {
            Kutu<TextBox>(r, "txtAra", ara);
            DataGridView g = Ortam.Al<DataGridView>(r, "dgvListe");
            // A negative row leaves the current cell unchanged; this is used to press Enter on an
            // empty result.
            if (satir >= 0) g.CurrentCell = g.Rows[satir].Cells[0];
            // Calls the grid's KeyDown handler directly with Enter instead of sending a real key
            // press.
            Ortam.Cagir(r, "dgvListe_KeyDown", g, new KeyEventArgs(Keys.Enter));
        }

        [Fact]
        public void StokRehberiSecilenKoduVerilenKutuyaYazar()
        {
            Ortam.Kur();
            frmAktarma f = Ortam.AktarmaAc();
            Ortam.Calistir("INSERT INTO TBLSTSABIT (STOK_KODU,STOK_ADI) VALUES ('STK1','VIDA')");
            Ortam.Calistir("INSERT INTO TBLSTSABIT (STOK_KODU,STOK_ADI) VALUES ('STK2','SOMUN')");
            // btnRehberAdresDetay opens the stock lookup, and the chosen code goes to the box tied
            // to that button.
            Ac<frmRehberStokGenel>(f, "btnRehberAdresDetay", r =>
            {
                // On opening, both stocks are listed in code order.
                Assert.Equal(new[] { "STK1", "STK2" }, Kolon(r, "dgvListe", "STOK_KODU"));
                // Bulunamayan aramada Enter bir şey yazmaz, rehber açık kalır.
                RehberdenSec(r, "YOK", -1);
                Assert.True(r.Visible);
                // Lowercase "somun" still matches SOMUN and leaves a single row, so row 0 is STK2;
                // Enter writes it back and closes the lookup.
                RehberdenSec(r, "somun", 0);
            });
            Assert.Equal("STK2", Ortam.Al<TextBox>(f, "txtAdresStokKodu").Text);
            // Boş aramada hepsi listelenir; seçim bu kez sayım kutusuna yazılır.
            Ac<frmRehberStokGenel>(f, "btnRehberStokSayim", r => RehberdenSec(r, "", 0));
            Assert.Equal("STK1", Ortam.Al<TextBox>(f, "txtStokKoduSayim").Text);
            // The second lookup writes only to its own box, so the earlier choice stays in
            // txtAdresStokKodu.
            Assert.Equal("STK2", Ortam.Al<TextBox>(f, "txtAdresStokKodu").Text);
            Ortam.Birak(f);
        }

        [Fact]
        public void MusteriRehberiSecilenCariyiVerilenKutuyaYazar()
        {
            Ortam.Kur();
            frmAktarma f = Ortam.AktarmaAc();
            Ortam.Calistir("INSERT INTO TBLCASABIT (CARI_KOD,CARI_ISIM) VALUES ('120.01','ALFA LTD')");
            Ortam.Calistir("INSERT INTO TBLCASABIT (CARI_KOD,CARI_ISIM) VALUES ('120.02','BETA AS')");
            Ac<frmRehberMusteriler>(f, "btnAsilCari", r =>
            {
                Assert.Equal(new[] { "120.01", "120.02" }, Kolon(r, "dgvListe", "CARI_KOD"));
                // "beta" leaves only BETA AS, giving 120.02. The empty search in the next lookup
                // lists both customers, and its row 0 is 120.01.
                RehberdenSec(r, "beta", 0);
            });
            Ac<frmRehberMusteriler>(f, "btnAdresCari", r => RehberdenSec(r, "", 0));
            Assert.Equal("120.02", Ortam.Al<TextBox>(f, "txtDetayAsilCari").Text);
            Assert.Equal("120.01", Ortam.Al<TextBox>(f, "txtDetayAdresCari").Text);
            Ortam.Birak(f);
        }

        [Fact]
        public void KamyonTonajiPlakayaGoreTarihAraligindaToplar()
        {
            Ortam.Kur();
            frmAktarma f = Ortam.AktarmaAc();
            // Rows are placed at 10:00 today so they fall inside a range starting today; the fifth
            // row is at 10:00 yesterday.
            DateTime bugun = DateTime.Today.AddHours(10);
            foreach (object[] s in new[] { new object[] { "34ABC", "R1", 10, bugun }, new object[] { "34ABC", "R1", 5, bugun }, new object[] { "06XYZ", "R2", 7, bugun },
                new object[] { "", "", 3, bugun }, new object[] { "34ABC", "R1", 100, bugun.AddDays(-1) } })
                Ortam.Calistir("INSERT INTO ZZZ_TABLOIRSALIYE (KAMYONPLAKA,KAMYONRAPORKODU,MIKTAR,TARIH,AKTARILDI) VALUES (@p0,@p1,@p2,@p3,0)", s);
            // Plakasız satır ve aralık dışındaki dünkü satır toplanmaz.
            Ac<frmKamyonTonaj>(f, "btnKamyonTonaj", k =>
            {
                // Totals are grouped per plate in ascending order: 34ABC is 10 + 5 = 15 and 06XYZ
                // is 7.
                Assert.Equal(new[] { "06XYZ", "34ABC" }, Kolon(k, "dgvListe", "KAMYONPLAKA"));
                Assert.Equal(new[] { 7.0, 15.0 }, Kolon(k, "dgvListe", "TOPLAMMIKTAR").Select(double.Parse));
                // Moving the start back a day pulls in yesterday's 100, so 34ABC becomes 115 while
                // 06XYZ stays 7. Changing the picker alone refreshes the grid.
                Ortam.Al<DateTimePicker>(k, "dtBaslangic").Value = DateTime.Today.AddDays(-1);
                Assert.Equal(new[] { 7.0, 115.0 }, Kolon(k, "dgvListe", "TOPLAMMIKTAR").Select(double.Parse));
            });
            Ortam.Birak(f);
        }

        [Fact]
        public void SevkiyatIzlemeSecilenGununSevkiyatlariniListeler()
        {
            Ortam.Kur();
            frmAktarma f = Ortam.AktarmaAc();
            DateTime bugun = DateTime.Today.AddHours(9);
            // S2 is inserted before S1, so the listed order below comes from sorting and not from
            // insertion order.
            foreach (object[] s in new[] { new object[] { "S2", "120.02", bugun }, new object[] { "S1", "120.01", bugun }, new object[] { "S0", "120.01", bugun.AddDays(-1) } })
                Ortam.Calistir("INSERT INTO SEVKIYATIZLEME (FISNO,MUSTERIKODU,TARIH,KOLISAYISI) VALUES (@p0,@p1,@p2,4)", s);
            Ac<frmSevkiyatIzleme>(f, "btnSevkiyatIzleme", k =>
            {
                // Today's shipments are listed by FISNO. Picking yesterday then shows only S0.
                Assert.Equal(new[] { "S1", "S2" }, Kolon(k, "dgvListe", "FISNO"));
                Ortam.Al<DateTimePicker>(k, "dtTarih").Value = DateTime.Today.AddDays(-1);
                Assert.Equal(new[] { "S0" }, Kolon(k, "dgvListe", "FISNO"));
            });
            Ortam.Birak(f);
        }

        [Fact]
        public void UretimIzlemeIsEmrininKalaniniVeUretimleriniGosterir()
        {
            Ortam.Kur();
            frmAktarma f = Ortam.AktarmaAc();
            Ortam.Calistir("INSERT INTO ZZZ_ISEMIRLERI (ISEMRINO,STOKKODU,MIKTAR,URETILENMIKTAR,TARIH,AKTIF) VALUES ('IE1','STK1',10,4,@p0,1)", DateTime.Today.AddDays(-1));
            Ortam.Calistir("INSERT INTO ZZZ_ISEMIRLERI (ISEMRINO,STOKKODU,MIKTAR,URETILENMIKTAR,TARIH,AKTIF) VALUES ('IE2','STK2',5,NULL,@p0,1)", DateTime.Today);
            // All three production rows carry STK1, so they are told apart only by ISEMRINO.
            foreach (object[] s in new[] { new object[] { "IE1", "U1" }, new object[] { "IE1", "U2" }, new object[] { "IE2", "U3" } })
                Ortam.Calistir("INSERT INTO ZZZ_TABLOURETIM (ISEMRINO,FISNO,STOK_KODU,MIKTAR,TARIH,AKTARILDI) VALUES (@p0,@p1,'STK1',2,GETDATE(),0)", s);
            Ac<frmUretimIzleme>(f, "btnUretimIzleme", k =>
            {
                // En yeni iş emri üstte; üretilmemiş iş emrinin kalanı miktarın tamamıdır.
                Assert.Equal(new[] { "IE2", "IE1" }, Kolon(k, "dgvIsEmirleri", "ISEMRINO"));
                // KALANMIKTAR is MIKTAR minus URETILENMIKTAR, with NULL counted as zero: IE2 gives
                // 5 − 0 = 5 and IE1 gives 10 − 4 = 6.
                Assert.Equal(new[] { 5.0, 6.0 }, Kolon(k, "dgvIsEmirleri", "KALANMIKTAR").Select(double.Parse));
                // The first row, IE2, is current on opening, so the lower grid shows its one
                // production, U3.
                Assert.Equal(new[] { "U3" }, Kolon(k, "dgvUretimler", "FISNO"));
                DataGridView g = Ortam.Al<DataGridView>(k, "dgvIsEmirleri");
                // Moving the current cell to IE1 refreshes the lower grid with U1 and U2.
                g.CurrentCell = g.Rows[1].Cells[0];
                Assert.Equal(new[] { "U1", "U2" }, Kolon(k, "dgvUretimler", "FISNO"));
            });
            Ortam.Birak(f);
        }

        [Fact]
        public void SayimEkraniGununSayimlariniVeBekleyenleriListeler()
        {
            Ortam.Kur();
            frmAktarma f = Ortam.AktarmaAc();
            DateTime bugun = DateTime.Today.AddHours(8);
            foreach (object[] s in new[] { new object[] { "STK1", 0, bugun }, new object[] { "STK2", 1, bugun }, new object[] { "STK3", DBNull.Value, bugun }, new object[] { "STK4", 0, bugun.AddDays(-1) } })
                Ortam.Calistir("INSERT INTO ZZZ_TBLSAYIM (SAYIM_FISNO,STOK_KODU,AKTARILDI,TARIH,MIKTAR,DEPO_KODU) VALUES ('SY1',@p0,@p1,@p2,3,1)", s);
            Ac<frmSayim>(f, "btnSayim", k =>
            {
                // Yesterday's STK4 is left out whatever its AKTARILDI, while STK2 shows even
                // though it is already transferred.
                Assert.Equal(new[] { "STK1", "STK2", "STK3" }, Kolon(k, "dgvListe", "STOK_KODU"));
                // AKTARILDI boş olan satır da aktarılmayı bekler.
                Ortam.Al<CheckBox>(k, "chkBekleyenler").Checked = true;
                // The checkbox keeps AKTARILDI 0 and NULL, dropping STK2.
                Assert.Equal(new[] { "STK1", "STK3" }, Kolon(k, "dgvListe", "STOK_KODU"));
            });
            Ortam.Birak(f);
        }

        [Fact]
        public void StokKartlariTerminalStoklariniVeNetsisKartlariniListeler()
        {
            Ortam.Kur();
            frmAktarma f = Ortam.AktarmaAc();
            Ortam.Calistir("INSERT INTO ZZZ_STOK (STOKKODU,STOKADI,AKTARILDI) VALUES ('YENI1','A',0)");
            Ortam.Calistir("INSERT INTO ZZZ_STOK (STOKKODU,STOKADI,AKTARILDI) VALUES ('YENI2','B',1)");
            Ortam.Calistir("INSERT INTO TBLSTSABIT (STOK_KODU,STOK_ADI) VALUES ('STK2','SOMUN')");
            Ortam.Calistir("INSERT INTO TBLSTSABIT (STOK_KODU,STOK_ADI) VALUES ('STK1','VIDA')");
            Ac<frmStokKartlari>(f, "btnStokKartlari", k =>
            {
                // YENI2 is listed before YENI1 whatever its AKTARILDI. The card grid sorts by code
                // even though STK2 was inserted first.
                Assert.Equal(new[] { "YENI2", "YENI1" }, Kolon(k, "dgvTerminalStoklari", "STOKKODU"));
                Assert.Equal(new[] { "STK1", "STK2" }, Kolon(k, "dgvStokKartlari", "STOK_KODU"));
            });
            Ortam.Birak(f);
        }

        [Fact]
        public void AdresSilSifreyleAcilirVeSecilenYerlesimleriSilindiIsaretler()
        {
            Ortam.Kur();
            frmAktarma f = Ortam.AktarmaAc();
            // A-01-03 is already marked deleted, so it never appears in the screen's list.
            foreach (object[] s in new[] { new object[] { "A-01-01", 0 }, new object[] { "A-01-02", 0 }, new object[] { "B-01-01", 0 }, new object[] { "A-01-03", 1 } })
                Ortam.Calistir("INSERT INTO ZZZ_ADRESYERLESIM (ADRESKODU,STOKKODU,MIKTAR,SILINDIMI) VALUES (@p0,'STK1',1,@p1)", s);
            // Yanlış şifreyle ekran açılmaz.
            Ortam.Tikla(f, "btnAdresSil");
            Assert.Contains(Ortam.Mesajlar, m => m.Contains("Adres Listesi Silme Yetkiniz Yok"));
            Assert.DoesNotContain(Application.OpenForms.OfType<frmAdresSil>(), x => x.Visible);
            // Once txtSifre is filled, the same button opens the screen.
            Kutu<TextBox>(f, "txtSifre", "<ADDRESS_DELETE_PASSWORD>");
            Ac<frmAdresSil>(f, "btnAdresSil", k =>
            {
                DataGridView g = Ortam.Al<DataGridView>(k, "dgvListe");
                Assert.Equal(new[] { "A-01-01", "A-01-02", "B-01-01" }, Kolon(k, "dgvListe", "ADRESKODU"));
                // Seçim yokken uyarır, bir şey silmez.
                g.ClearSelection();
                Ortam.Tikla(k, "btnSil");
                Assert.Contains(Ortam.Mesajlar, m => m.Contains("Silinecek Satırları Seçiniz"));
                Kutu<TextBox>(k, "txtAdresKodu", "A-01");
                Ortam.Tikla(k, "btnListele");
                // The "A-01" filter keeps A-01-01 and A-01-02; B-01-01 is left out and the marked
                // A-01-03 stays hidden.
                Assert.Equal(2, g.Rows.Count);
                g.SelectAll();
                Ortam.Tikla(k, "btnSil");
                // After deleting, the grid reloads with the same filter and nothing unmarked is
                // left to show.
                Assert.Empty(Kolon(k, "dgvListe", "ADRESKODU"));
            });
            Assert.Equal("B-01-01", Ortam.Deger("SELECT ADRESKODU FROM ZZZ_ADRESYERLESIM WHERE SILINDIMI=0"));
            // Rows are marked, not removed: 3 is A-01-03 from the start plus the two just deleted.
            Assert.Equal(3L, Convert.ToInt64(Ortam.Deger("SELECT COUNT(*) FROM ZZZ_ADRESYERLESIM WHERE SILINDIMI=1")));
            Ortam.Birak(f);
        }

        // Terminal/depo için yazdırılmayı bekleyen bir etiket satırı.
        static void EtiketEkle(string terminal, string stok, string yazici, string sablon)
        {
            // AKTIF=1 makes the row wait to be printed. Terminal, stock, printer and template come
            // from the arguments, and every other column is fixed.
            Ortam.Calistir("INSERT INTO MBTETIKETLER (EVRAKSIRA,TERMINALNO,KULLANICIADI,TARIH,KAYITZAMANI,GUNCELLEMEZAMANI,DEPONO,STOKKODU,PARTIKODU,LOTNO,SERINUMARASI,YAZICIADI,SABLONADI,MIKTAR,ETIKETMIKTARI,BIRIMKODU,OKUTULANBARKOD,ACIKLAMA1,ACIKLAMA2,ACIKLAMA3,AKTIF) " +
                "VALUES (1,@p0,'ali',GETDATE(),GETDATE(),GETDATE(),1,@p1,'',0,'',@p2,@p3,1,1,'AD','','','','',1)", terminal, stok, yazici, sablon);
        }

        static string SablonDosyasi()
        {
            // Each call makes a new folder, so spool files from other tests cannot be read; the
            // environment variable stays set for the whole process.
            string d = Path.Combine(Path.GetTempPath(), "ekran-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            Environment.SetEnvironmentVariable("NORVELIA_SPOOL", d);
            // The template's [StokKodu] field is filled with the label's stock code, as the spool
            // assertions show.
            File.WriteAllText(Path.Combine(d, "urun.repx"), "<Report><Label Text=\"Stok: [StokKodu]\" /></Report>");
            return d;
        }

        [Fact]
        public void TerminalTanimlariKaydederVeTanimliYaziciEtiketSorgusundaBulunur()
        {
            Ortam.Kur();
            frmAktarma f = Ortam.AktarmaAc();
            string d = SablonDosyasi();
            // The registry row points at the written urun.repx with an empty query, so the label
            // is filled from the label row itself.
            Ortam.Calistir("INSERT INTO MBTEVRAKSABLONLAR (DOSYAADI,DOSYAYOLU,SORGUCUMLESI) VALUES ('Urun.repx',@p0,'')", Path.Combine(d, "urun.repx"));
            Ac<frmTerminalTanimlari>(f, "btnTerminalTanimlari", k =>
            {
                // Eksik alanlı kayıt uyarır, kaydetmez.
                Kutu<TextBox>(k, "txtTerminalNo", "5"); Kutu<TextBox>(k, "txtDepoNo", "1");
                Ortam.Tikla(k, "btnTerminalKaydet");
                Ortam.Tikla(k, "btnYaziciKaydet");
                // Saving the terminal without a licence number and the printer without a printer
                // name each give one "Giriniz" warning and write nothing.
                Assert.Equal(2, Ortam.Mesajlar.Count(m => m.Contains("Giriniz")));
                Assert.Equal(0L, Convert.ToInt64(Ortam.Deger("SELECT COUNT(*) FROM MBTTERMINALLER")));
                Assert.Equal(0L, Convert.ToInt64(Ortam.Deger("SELECT COUNT(*) FROM MBTYAZICITANIMLARI")));
                Kutu<TextBox>(k, "txtLisansNo", "L5");
                Ortam.Tikla(k, "btnTerminalKaydet");
                Kutu<TextBox>(k, "txtKullaniciAdi", "ali"); Kutu<TextBox>(k, "txtSifre", "1");
                Ortam.Tikla(k, "btnKullaniciKaydet");
                Kutu<TextBox>(k, "txtYazici", "ZEBRA1"); Kutu<TextBox>(k, "txtTipi", "ETIKET");
                // ZEBRA1 and ZEBRA2 are saved for terminal 5, depot 1, with the default print type
                // checked further down as SERVER.
                Ortam.Tikla(k, "btnYaziciKaydet");
                Kutu<TextBox>(k, "txtYazici", "ZEBRA2");
                Ortam.Tikla(k, "btnYaziciKaydet");
                // LOKAL yazıcı bilgisayar adı olmadan kaydedilmez.
                Kutu<TextBox>(k, "txtYazici", "ZEBRA3"); Kutu<ComboBox>(k, "cmbYazdirmaTipi", "LOKAL");
                // ZEBRA3 is rejected, so only two printers are listed for terminal 5.
                Ortam.Tikla(k, "btnYaziciKaydet");
                Kutu<TextBox>(k, "txtTerminalNo", "6"); Kutu<TextBox>(k, "txtLisansNo", "L6");
                Ortam.Tikla(k, "btnTerminalKaydet");
                Assert.Equal(new[] { "5", "6" }, Kolon(k, "dgvTerminaller", "TERMINALNO"));
                // The printer grid follows txtTerminalNo, and terminal 6 has no printers.
                Assert.Empty(Kolon(k, "dgvYazicilar", "YAZICI"));
                // Typing 5 back refreshes both the printer grid and the user grid for terminal 5.
                Kutu<TextBox>(k, "txtTerminalNo", "5");
                Assert.Equal(new[] { "ZEBRA1", "ZEBRA2" }, Kolon(k, "dgvYazicilar", "YAZICI"));
                Assert.Equal(new[] { "ali" }, Kolon(k, "dgvKullanicilar", "KULLANICIADI"));
            });
            Assert.Equal("SERVER", Ortam.Deger("SELECT YAZDIRMATIPI FROM MBTYAZICITANIMLARI WHERE YAZICI='ZEBRA1' AND TERMINALNO=5 AND DEPONO=1"));
            // Yazıcısı tanımlı terminalin etiketi basılır; yazıcısız terminal 6'nınki bekler.
            EtiketEkle("6", "STK6", "ZEBRA1", "Urun");
            EtiketEkle("5", "STK5", "ZEBRA1", "Urun");
            Ortam.Cagir(f, "EtiketYazDevexSistemeTanimliOlanlar");
            // The second call adds nothing to the spool: terminal 5's row was deactivated by the
            // first call, and terminal 6's row is still skipped.
            Ortam.Cagir(f, "EtiketYazDevexSistemeTanimliOlanlar");
            Assert.Equal("=== urun.repx ===\nStok: STK5\n", File.ReadAllText(Path.Combine(d, "ZEBRA1.spool")));
            Assert.Equal("STK6", Ortam.Deger("SELECT STOKKODU FROM MBTETIKETLER WHERE AKTIF=1"));
            Ortam.Birak(f);
        }

        [Fact]
        public void KayitliSablonlarDosyaAdinaGoreKaydederVeEtiketBaskisiOnuBulur()
        {
            Ortam.Kur();
            frmAktarma f = Ortam.AktarmaAc();
            string d = SablonDosyasi();
            // The printer is inserted directly, so only the template screen is under test.
            Ortam.Calistir("INSERT INTO MBTYAZICITANIMLARI (TERMINALNO,YAZICI,TIPI,DEPONO,AKTIF,YAZDIRMATIPI) VALUES (5,'ZEBRA1','ETIKET',1,1,'SERVER')");
            Ac<frmKayitliSablonlar>(f, "btnSablonTasarimlari", k =>
            {
                // Dosya yolu boşken uyarır, kaydetmez.
                Kutu<TextBox>(k, "txtDosyaAdi", "Urun.repx");
                Ortam.Tikla(k, "btnKaydet");
                Assert.Contains(Ortam.Mesajlar, m => m.Contains("Dosya Adı ve Dosya Yolu Giriniz"));
                Assert.Empty(Kolon(k, "dgvListe", "DOSYAADI"));
                Kutu<TextBox>(k, "txtDosyaYolu", "eski.repx");
                // This first save stores Urun.repx with the path eski.repx, which is replaced
                // below.
                Ortam.Tikla(k, "btnKaydet");
                Kutu<TextBox>(k, "txtDosyaAdi", "Raf.repx"); Kutu<TextBox>(k, "txtSorguCumlesi", "SELECT 1 AS A");
                Ortam.Tikla(k, "btnKaydet");
                // Aynı dosya adı yeniden kaydedilince yolu güncellenir, yeni satır açılmaz.
                Kutu<TextBox>(k, "txtDosyaAdi", "Urun.repx"); Kutu<TextBox>(k, "txtSorguCumlesi", "");
                Kutu<TextBox>(k, "txtDosyaYolu", Path.Combine(d, "urun.repx"));
                Ortam.Tikla(k, "btnKaydet");
                // Only two rows are listed, sorted by name, which shows the re-save updated the
                // existing row.
                Assert.Equal(new[] { "Raf.repx", "Urun.repx" }, Kolon(k, "dgvListe", "DOSYAADI"));
            });
            // The lookups by file name return the updated path, an empty query for Urun.repx and
            // the saved query for Raf.repx.
            Assert.Equal(Path.Combine(d, "urun.repx"), clsGuncelle.kayitliSablonDosyaYolu("Urun.repx"));
            Assert.Equal("", clsGuncelle.kayitliSablonSorguCumlesiVarmi("Urun.repx"));
            Assert.Equal("SELECT 1 AS A", clsGuncelle.kayitliSablonSorguCumlesiVarmi("Raf.repx"));
            // The label names its template "Urun"; printing finds the registered Urun.repx and its
            // updated path, and the header shows the file name from that path.
            EtiketEkle("5", "STK5", "ZEBRA1", "Urun");
            Ortam.Cagir(f, "EtiketYazDevexSistemeTanimliOlanlar");
            Assert.Equal("=== urun.repx ===\nStok: STK5\n", File.ReadAllText(Path.Combine(d, "ZEBRA1.spool")));
            Ortam.Birak(f);
        }
    }
}
