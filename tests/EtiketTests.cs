/*
 * Tests label printing driven by the transfer form's timer, for product labels in MBTETIKETLER,
 * shipment labels in MBTSEVKIYATETIKETLERI and raw terminal labels in ZZZ_MBTETIKET. Every test
 * starts with Ac, which opens a transfer screen with printing enabled, copies the # placeholders
 * from App.config, makes a temporary folder and adds two stocks. Tasarim writes and registers a
 * .repx design, Yazici, Etiket and Sevkiyat queue work, and Tikla fires the timer handler
 * directly. Spool reads what was printed for a printer, and a queued row is done once its AKTIF is
 * 0.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Norvelia.Tests
{
    public class EtiketTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so these folders are per test. The spool
        /// subfolder is never created by the test itself.
        /// </summary>
        string klasor, spool;

        // Yazdırma açık bir aktarma ekranı; tasarımlar ve spool geçici klasörde durur.
        frmAktarma Ac()
        {
            Ortam.Kur("SERVER", "0", "1");
            // Etiket yer tutucuları programın ayar dosyasındaki gibi (#STOKADI# ...).
            foreach (XElement a in XDocument.Load(Path.Combine(Ortam.Kok, "src", "App.config")).Descendants("add"))
                if (((string)a.Attribute("value")).StartsWith("#")) typeof(frmGiris).GetField((string)a.Attribute("key")).SetValue(null, (string)a.Attribute("value"));
            klasor = Path.Combine(Path.GetTempPath(), "etiket-" + Guid.NewGuid().ToString("N"));
            spool = Path.Combine(klasor, "spool");
            Directory.CreateDirectory(klasor);
            // The spool path is not created here, so its absence later shows that nothing was
            // printed.
            Environment.SetEnvironmentVariable("NORVELIA_SPOOL", spool);
            frmAktarma f = Ortam.AktarmaAc();
            Assert.True(Ortam.Al<CheckBox>(f, "chkYaziciAktif").Checked);
            Stok("S1", "Elma Kutusu", 12.5, "8690001");
            Stok("S2", "Armut Kasasi", 7.25, "8690002");
            return f;
        }

        static void Stok(string kod, string ad, double fiyat, string barkod)
        {
            Ortam.Calistir("INSERT INTO TBLSTSABIT (STOK_KODU,STOK_ADI,SATIS_FIAT1,BARKOD1,OLCU_BR1) VALUES (@p0,@p1,@p2,@p3,'AD')", kod, ad, fiyat, barkod);
        }

        string Tasarim(string ad, string sorgu, string icerik)
        {
            // The file is named ad + ".repx" and registered under that name for depot 1; an empty
            // sorgu means the design has no query.
            string yol = Path.Combine(klasor, ad + ".repx");
            File.WriteAllText(yol, "<Report>" + icerik + "</Report>");
            Ortam.Calistir("INSERT INTO MBTEVRAKSABLONLAR (EVRAKTIPI,DOSYAYOLU,DOSYAADI,SORGUCUMLESI,DEPONO) VALUES ('ETIKET',@p0,@p1,@p2,1)", yol, ad + ".repx", sorgu);
            return yol;
        }

        static void Yazici(int terminal)
        {
            // Every printer defined here is ETIKET1 of type SERVER, and only the terminal varies.
            Ortam.Calistir("INSERT INTO MBTYAZICITANIMLARI (TERMINALNO,YAZICI,TIPI,DEPONO,AKTIF,YAZDIRMATIPI) VALUES (@p0,'ETIKET1','ETIKET',1,1,'SERVER')", terminal);
        }

        static void Etiket(string terminal, string stok, string sablon, int adet, string okutulan = "")
        {
            // adet is stored as ETIKETMIKTARI and sets the number of copies; okutulan fills
            // OKUTULANBARKOD.
            Ortam.Calistir("INSERT INTO MBTETIKETLER (EVRAKSIRA,TERMINALNO,KULLANICIADI,TARIH,KAYITZAMANI,GUNCELLEMEZAMANI,DEPONO,STOKKODU,PARTIKODU,LOTNO,SERINUMARASI,YAZICIADI,SABLONADI,MIKTAR,ETIKETMIKTARI,BIRIMKODU,OKUTULANBARKOD,ACIKLAMA1,ACIKLAMA2,ACIKLAMA3,AKTIF) " +
                "VALUES (1,@p0,'ALI',GETDATE(),GETDATE(),GETDATE(),1,@p1,'P1',7,'',@p2,@p3,1,@p4,'AD',@p5,'','','',1)", terminal, stok, "ETIKET1", sablon, adet, okutulan);
        }

        // Zamanlayıcının tıkları: her tık önce aktarır, sonra sayıları yeniler.
        static void Tikla(frmAktarma f, int kez)
        {
            // Calling the handler directly means the timer's interval plays no part.
            for (int i = 0; i < kez; i++) Ortam.Cagir(f, "timerAktarma_Tick", f, EventArgs.Empty);
        }

        string Spool(string yazici)
        {
            string yol = Path.Combine(spool, yazici + ".spool");
            // A missing spool file reads as "", so a printer that received nothing compares as
            // empty.
            return File.Exists(yol) ? File.ReadAllText(yol) : "";
        }

        static void Sevkiyat(string fisNo, string terminal, string yazici, string sablon, object toplamKoli)
        {
            // fisNo serves as both document series and waybill series; toplamKoli may be DBNull.
            Ortam.Calistir("INSERT INTO MBTSEVKIYATETIKETLERI (EVRAKSERI,EVRAKSIRA,TERMINALNO,KULLANICIADI,TARIH,KAYITZAMANI,GUNCELLEMEZAMANI,IRSALIYESERI,IRSALIYESIRA,YAZICIADI,SABLONADI,AKTIF,TOPLAMKOLI) " +
                "VALUES (@p0,1,@p1,'ALI',GETDATE(),GETDATE(),GETDATE(),@p0,1,@p2,@p3,1,@p4)", fisNo, terminal, yazici, sablon, toplamKoli);
        }

        static long Aktif(string tablo)
        {
            // Counts the rows of the given table that are still waiting.
            return Convert.ToInt64(Ortam.Deger("SELECT COUNT(*) FROM " + tablo + " WHERE AKTIF=1"));
        }

        static int Say(string metin, string aranan)
        {
            // Escaping makes characters such as [, |, . and / match literally.
            return Regex.Matches(metin, Regex.Escape(aranan)).Count;
        }

        [Fact]
        public void EtiketSatirlariSorgusuzTasarimlaStokBilgisiyleBasilirVePasifOlur()
        {
            frmAktarma f = Ac();
            Yazici(1);
            Tasarim("URUN", "", "<Label Text=\"[StokKodu] [StokAdi1] [Fiyat] [Barkod1] [BirimKodu]\" /><Barcode Expression=\"[Barkod5]\" />");
            Etiket("1", "S1", "URUN", 2);
            Etiket("1", "S2", "URUN", 1, "OKUTULAN9");

            // İlk tık bekleyen sayıyı okur; sonraki her tık bir etiket satırı basar.
            Tikla(f, 3);
            string cikti = Spool("ETIKET1");
            // S1 has 2 copies and S2 has 1, which gives 3 design headers.
            Assert.Equal(3, Say(cikti, "=== URUN.repx ==="));
            // The price is printed with two decimals. Without a scanned barcode, [Barkod1] takes
            // the stock's BARKOD1.
            Assert.Equal(2, Say(cikti, "S1 Elma Kutusu " + 12.5.ToString("0.00") + " 8690001 AD\nEAP1;7\n"));
            // A scanned barcode replaces the stock barcode in [Barkod1] and also fills [Barkod5].
            Assert.Equal(1, Say(cikti, "S2 Armut Kasasi " + 7.25.ToString("0.00") + " OKUTULAN9 AD\nOKUTULAN9\n"));
            Assert.Equal(0L, Aktif("MBTETIKETLER"));
            Assert.Equal("0", Ortam.Al<TextBox>(f, "txtAktarilmayanEtiket").Text);
            // The transferred count is 2 label rows, not 3 printed copies.
            Assert.Equal("2", Ortam.Al<TextBox>(f, "txtAktarilanEtiket").Text);
            Ortam.Birak(f);
        }

        [Fact]
        public void EtiketSatirlariSorguluTasarimdaVeritabanindanBasilir()
        {
            frmAktarma f = Ac();
            Yazici(1);
            // #PRODUCTCODE# is replaced with each row's stock code before the query runs, so each
            // label shows its own stock's columns.
            Tasarim("URUNSQL", "SELECT STOK_ADI, SATIS_FIAT1, BARKOD1 FROM TBLSTSABIT WHERE STOK_KODU='#PRODUCTCODE#'", "<Label Text=\"[STOK_ADI]|[SATIS_FIAT1]|[BARKOD1]\" />");
            Etiket("1", "S1", "URUNSQL", 2);
            Etiket("1", "S2", "URUNSQL", 1);

            Tikla(f, 3);
            string cikti = Spool("ETIKET1");
            Assert.Equal(3, Say(cikti, "=== URUNSQL.repx ==="));
            // Query values appear in their default text form, not with the "0.00" format of the
            // design without a query.
            Assert.Equal(2, Say(cikti, "Elma Kutusu|" + 12.5 + "|8690001"));
            Assert.Equal(1, Say(cikti, "Armut Kasasi|" + 7.25 + "|8690002"));
            Assert.Equal(0L, Aktif("MBTETIKETLER"));
            Ortam.Birak(f);
        }

        [Fact]
        public void SevkiyatEtiketiFisSorgusuylaKoliBasinaBirKopyaBasilir()
        {
            frmAktarma f = Ac();
            // #FICHENO#, #KOLINO# and #KOLITOTAL# are filled per waybill and parcel before the
            // query runs.
            Tasarim("SEVK", "SELECT S.STOK_ADI, '#KOLINO#/#KOLITOTAL#' AS KOLI FROM TBLSTHAR H, TBLSTSABIT S WHERE H.STOK_KODU=S.STOK_KODU AND H.FISNO='#FICHENO#' ORDER BY H.STOK_KODU", "<Label Text=\"[KOLI] [STOK_ADI]\" />");
            foreach (string[] h in new[] { new[] { "IRS001", "S1" }, new[] { "IRS001", "S2" }, new[] { "IRS002", "S2" } })
                Ortam.Calistir("INSERT INTO TBLSTHAR (FISNO,STOK_KODU,STHAR_GCMIK) VALUES (@p0,@p1,1)", h[0], h[1]);
            // Yazıcı adındaki '*' ters bölüdür: "**srv*sevk" ağ yazıcısı \\srv\sevk olur.
            Sevkiyat("IRS001", "1", "**srv*sevk", "SEVK", 3);
            Sevkiyat("IRS002", "2", "SEVK2", "SEVK", DBNull.Value);

            Tikla(f, 3);
            string koli = Spool("__srv_sevk");
            // Six headers come from 3 parcels times 2 waybill lines.
            Assert.Equal(6, Say(koli, "=== SEVK.repx ==="));
            foreach (string k in new[] { "1/3", "2/3", "3/3" })
            {
                Assert.Equal(1, Say(koli, k + " Elma Kutusu\n"));
                Assert.Equal(1, Say(koli, k + " Armut Kasasi\n"));
            }
            // Koli sayısı boşsa tek kopya basılır; koli yer tutucuları doldurulmaz.
            Assert.Equal("=== SEVK.repx ===\n#KOLINO#/#KOLITOTAL# Armut Kasasi\n", Spool("SEVK2"));
            Assert.Equal(0L, Aktif("MBTSEVKIYATETIKETLERI"));
            Ortam.Birak(f);
        }

        [Fact]
        public void TasarimiBulunmayanEtiketVeSevkiyatEtiketiPasifOlur_DosyasiOlmayanBekler()
        {
            frmAktarma f = Ac();
            Yazici(1);
            Etiket("1", "S1", "YOK", 1);
            Sevkiyat("IRS001", "1", "SEVK1", "YOKSEVK", 1);
            string yol = Tasarim("DOSYASIZ", "SELECT STOK_ADI FROM TBLSTSABIT", "<Label Text=\"[STOK_ADI]\" />");
            File.Delete(yol);
            Sevkiyat("IRS002", "2", "SEVK1", "DOSYASIZ", 1);

            Tikla(f, 3);
            // No design was found or readable for any of these rows, yet both tables end with
            // nothing waiting.
            Assert.False(Directory.Exists(spool));
            Assert.Equal(0L, Aktif("MBTETIKETLER"));
            Assert.Equal(0L, Aktif("MBTSEVKIYATETIKETLERI"));

            // Kayıtlı ama dosyası olmayan tasarım: hata mesajı çıkar, satır yine bekler.
            string yok = Tasarim("YOK", "", "<Label Text=\"[StokAdi1]\" />");
            File.Delete(yok);
            Etiket("1", "S1", "YOK", 1);
            Tikla(f, 2);
            // The error message is checked only after a short wait.
            Ortam.Bekle(300);
            Assert.Contains(Ortam.Mesajlar, m => m.Contains("YOK.repx"));
            Assert.Equal(1L, Aktif("MBTETIKETLER"));

            // Dosya gelince satır sonraki tıkta basılır.
            File.WriteAllText(yok, "<Report><Label Text=\"[StokAdi1]\" /></Report>");
            // With the file now present, a single tick prints the waiting row.
            Tikla(f, 1);
            Assert.Equal("=== YOK.repx ===\nElma Kutusu\n", Spool("ETIKET1"));
            Assert.Equal(0L, Aktif("MBTETIKETLER"));
            Ortam.Birak(f);
        }

        [Fact]
        public void TerminalEtiketiSablonuDoldurulupYedekDosyayaYazilir()
        {
            frmAktarma f = Ac();
            string eski = Directory.GetCurrentDirectory();
            // C:\... yolları burada çalışma klasöründe ters bölülü dosya adlarıdır.
            Directory.SetCurrentDirectory(klasor);
            try
            {
                Ortam.Al<TextBox>(f, "txtTerminalID").Text = "1";
                Ortam.Al<TextBox>(f, "txtYazici").Text = "ZEBRA1";
                Ortam.Al<TextBox>(f, "txtStokAdiUzunluk").Text = "5";
                // The settings are terminal 1, printer ZEBRA1 and a stock-name length of 5, hence
                // "Elma " and "Armut" in the output below.
                Ortam.Tikla(f, "btnEtiketKaydet");
                File.WriteAllText(@"C:\Program Files\NORVELIA\NetsisDepo\\RAF.PRN", "^FD#STOKADI#|#STOKKODU#|#STOKFIYATI#|#BARKOD_19#|#BARKOD_20#^FS\r\n");
                foreach (string[] s in new[] { new[] { "8690001", "A19", "A20" }, new[] { "8690002", "B19", "" } })
                    Ortam.Calistir("INSERT INTO ZZZ_MBTETIKET (BARKOD,DEPONO,MIKTAR,USERCODE,AKTIF,ETIKETYAZILDIMI,TIPI,PALETSAYISI,PALETNO,BARKOD_19,BARKOD_20,PARTINO,ETIKETTARIHI) VALUES (@p0,1,1,1,1,0,'RAF',1,1,@p1,@p2,'PX','05/03/2025')", s[0], s[1], s[2]);

                // Ham baskı: grup bir kez doldurulup tek yedeğe yazılır; yazıcıya gidemeyen grup bekler.
                new Norvelia().BarkodEtiketYazRawPrint("5");
                // Exactly one other .PRN file must appear in the folder: the backup written by the
                // raw print.
                string yedek = File.ReadAllText(Directory.GetFiles(klasor, "*.PRN").Single(d => !d.EndsWith("RAF.PRN")));
                // The price is followed by a space, and the empty BARKOD_20 leaves an empty field.
                Assert.Equal("^FDElma |S1|" + 12.5.ToString("F2") + " |A19|A20^FS\n^FDArmut|S2|" + 7.25.ToString("F2") + " |B19|^FS\n", yedek.Replace("\r", ""));
                Assert.Equal(0L, Convert.ToInt64(Ortam.Deger("SELECT COUNT(*) FROM ZZZ_MBTETIKET WHERE ETIKETYAZILDIMI=1")));

                // Yazdırma açıkken timerEtiket çalışır: yedeği terminalin LPT kapısına kopyalayan .bat yazılır.
                Assert.True(Ortam.Al<Timer>(f, "timerEtiket").Enabled);
                // Palet alanları boş satır kendi grubunda (ilk) basılır; .bat yedeği dosya kapandıktan sonra kopyalar.
                Ortam.Calistir("INSERT INTO ZZZ_MBTETIKET (BARKOD,DEPONO,MIKTAR,USERCODE,AKTIF,ETIKETYAZILDIMI,TIPI,BARKOD_19,BARKOD_20) VALUES ('8690002',1,1,1,1,0,'RAF','C19','C20')");
                // Record.Exception keeps a failure to start the .bat from ending the test, so the
                // files it wrote can still be checked.
                Exception hata = Record.Exception(() => Ortam.Cagir(f, "timerEtiket_Tick", f, EventArgs.Empty));
                string bat = File.ReadAllText(@"C:\Program Files\NORVELIA\NetsisDepo\\barkod1.bat");
                Assert.Contains("NET USE LPT2 ZEBRA1 /yes", bat);
                // The copy source lies in a folder named after terminal 1.
                Assert.Contains("COPY \"C:\\Program Files\\NORVELIA\\NetsisDepo\\1\\", bat);
                // The copied file holds only the new row's label, with C19 and C20.
                Assert.Equal("^FDArmut|S2|" + 7.25.ToString("F2") + " |C19|C20^FS\n", File.ReadAllText(Regex.Match(bat, "COPY \"(.*)\"").Groups[1].Value).Replace("\r", ""));
                // Windows dışında .bat açılamazsa satırlar bekler; açılırsa basılmış sayılır.
                Assert.Equal(hata == null ? 0L : 3L, Aktif("ZZZ_MBTETIKET"));
            }
            finally
            {
                Directory.SetCurrentDirectory(eski);
                Ortam.Birak(f);
            }
        }
    }
}
