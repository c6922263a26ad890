/*
 * Drives the frmAktarma form end to end: each test opens it through Ac, seeds rows with SQL
 * through Ortam.Calistir, fills controls by name and fires click, key or menu handlers through
 * Ortam. It then checks the ListView rows, the texts gathered in Ortam.Mesajlar and table contents
 * read back with Ortam.Deger, and every test ends with Ortam.Birak on its form. Satirlar turns a
 * ListView into string arrays so that expectations can be written as joined column text.
 * YerlesimleriKur gives the placement tests one shared data set, and their asserted totals are
 * worked out from it. The last two tests also use a Norvelia instance to write log rows and to
 * read terminal ini settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace Norvelia.Tests
{
    /// <summary>Adres tanımları, yerleşimler, sayım fişleri, terminal fiş numaraları, log ve etiket ayarları.</summary>
    public class AdresSayimLogTests
    {
        /// <summary>
        /// Ortam.Kur runs before the form is opened. Clearing Ortam.Mesajlar afterwards means the
        /// later Contains and Count checks only see messages raised during the test, not any raised
        /// while the form was opening.
        /// </summary>
        static frmAktarma Ac()
        {
            Ortam.Kur();
            frmAktarma f = Ortam.AktarmaAc();
            Ortam.Mesajlar.Clear();
            return f;
        }

        static T Al<T>(frmAktarma f, string ad) { return Ortam.Al<T>(f, ad); }
        static void Yaz(frmAktarma f, string kutu, string deger) { Al<TextBox>(f, kutu).Text = deger; }
        /// <summary>
        /// The handler is called by its method name with a null sender and EventArgs.Empty.
        /// Ortam.Bekle(50) is then called before the caller reads any results.
        /// </summary>
        static void Menu(frmAktarma f, string olay) { Ortam.Cagir(f, olay, null, EventArgs.Empty); Ortam.Bekle(50); }

        /// <summary>
        /// A ListViewItem's SubItems start with the item's own text, so index 0 of each row is the
        /// first column. In the placement list r[0] is the row ID that a later test parses, and
        /// r[7] is the quantity.
        /// </summary>
        static string[][] Satirlar(ListView lv)
        {
            return lv.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        /// <summary>
        /// OLCU_BR1 is always 'AD'. The third argument becomes OLCU_BR2, which is the second unit
        /// the lists show next to the converted quantity.
        /// </summary>
        static void Stok(string kod, string ad, string olcuBr2)
        {
            Ortam.Calistir("INSERT INTO TBLSTSABIT(STOK_KODU,STOK_ADI,OLCU_BR1,OLCU_BR2) VALUES (@p0,@p1,'AD',@p2)", kod, ad, olcuBr2);
        }

        static void Yerlesim(string adres, string stok, string parti, string gc, double miktar, double payda, string fisNo, int silindi = 0, string yerTarih = "2024-02-01", string asilCari = "")
        {
            // The ten arguments line up with @p0..@p9, and PAY is fixed at 1, so the second-unit
            // quantity the form shows works out as MIKTAR/PAYDA (8 with PAYDA 4 gives 2). TIPI is
            // always ADRESLEME, which the type filter in the tests matches.
            Ortam.Calistir("INSERT INTO ZZZ_ADRESYERLESIM(ADRESKODU,STOKKODU,PARTINO,URETIMTARIHI,BIRIMKODU,MIKTAR,PAY,PAYDA,YERLESTIRMETARIHI,GIRISCIKISTIPI,TIPI,TERMINALID,SUBEKODU,DEPOKODU,GELENID,FISNO,ASILCARI,ADRESCARI,SILINDIMI) " +
                "VALUES (@p0,@p1,@p2,'2024-01-10','AD',@p3,1,@p4,@p5,@p6,'ADRESLEME','T1','0','1','0',@p7,@p8,'',@p9)", adres, stok, parti, miktar, payda, yerTarih, gc, fisNo, asilCari, silindi);
        }

        // İki stok kartı, iki adres; S1 için iki giriş ve bir çıkış, S2 için bir giriş, bir de silinmiş giriş.
        static void YerlesimleriKur()
        {
            Stok("S1", "Şeker Çubuk", "KOL");
            Stok("S2", "Gül Suyu", "PK");
            Ortam.Calistir("INSERT INTO TBLCASABIT(CARI_KOD,CARI_ISIM) VALUES ('C1','Müşteri Bir')");
            Ortam.Calistir("INSERT INTO ZZZ_ADRESKODLARI(ADRESKODU,ADRESACIKLAMA) VALUES ('A01','Raf 1'),('A02','Raf 2')");
            // Totals the later asserts rely on: S1 at A01 on this placement date is 10 + 5 in, 4
            // out = 11. S2 at A02 is 8 + 52 = 60 when the deleted row counts, and 8 when it does
            // not.
            Yerlesim("A01", "S1", "P1", "G", 10, 1, "F1", 0, "2024-02-01", "C1");
            Yerlesim("A01", "S1", "P1", "G", 5, 1, "F2");
            Yerlesim("A01", "S1", "P1", "C", 4, 1, "F3");
            Yerlesim("A02", "S2", "P2", "G", 8, 4, "F1");
            Yerlesim("A02", "S2", "P2", "G", 52, 4, "F9", 1);
        }

        /// <summary>
        /// Reads one scalar through Ortam.Deger and passes it through Convert.ToInt32, so a COUNT
        /// may come back as any numeric type.
        /// </summary>
        static int Say(string sql, params object[] d) { return Convert.ToInt32(Ortam.Deger(sql, d)); }

        [Fact]
        public void AdresKoduKaydedilirGuncellenirListelenirVeSilinir()
        {
            frmAktarma f = Ac();
            ListView lv = Al<ListView>(f, "lvListeAdresEkle");

            // Boş kod kaydedilmez.
            Yaz(f, "txtAdresKoduEkle", ""); Yaz(f, "txtAdresAciklama", "Boş");
            Ortam.Tikla(f, "btnAdresKaydet");
            Assert.Contains(Ortam.Mesajlar, m => m.Contains("Adres Kodu Giriniz"));
            Assert.Equal(0, Say("SELECT COUNT(*) FROM ZZZ_ADRESKODLARI"));

            Yaz(f, "txtAdresKoduEkle", "A01"); Yaz(f, "txtAdresAciklama", "Raf 1");
            Ortam.Tikla(f, "btnAdresKaydet");
            Yaz(f, "txtAdresKoduEkle", "A02"); Yaz(f, "txtAdresAciklama", "Raf 2");
            Ortam.Tikla(f, "btnAdresKaydet");
            // Aynı kod yeniden kaydedilince açıklaması güncellenir, ikinci satır açılmaz.
            Yaz(f, "txtAdresKoduEkle", "A01"); Yaz(f, "txtAdresAciklama", "Raf 1 Üst");
            Ortam.Tikla(f, "btnAdresKaydet");
            // Three saves are counted here. A01 and A02 each add a row, and the repeated A01 only
            // changes its description, so there are two insert messages, one update message and
            // two rows in the table.
            Assert.Equal(2, Ortam.Mesajlar.Count(m => m.Contains("Kayıt Eklendi.")));
            Assert.Contains(Ortam.Mesajlar, m => m.Contains("Kayıt Güncellendi."));
            // Rows are joined as code|description and sorted, so the check does not depend on the
            // order in which the list is filled.
            Assert.Equal(new[] { "A01|Raf 1 Üst", "A02|Raf 2" }, Satirlar(lv).Select(s => string.Join("|", s)).OrderBy(s => s));
            Assert.Equal(2, Say("SELECT COUNT(*) FROM ZZZ_ADRESKODLARI"));

            // Seçili satır silinir, liste yenilenir.
            lv.Items.Cast<ListViewItem>().First(i => i.Text == "A02").Selected = true;
            // The item is selected directly on the ListViewItem, without a click, before the menu
            // handler runs.
            Menu(f, "adresSilToolStripMenuItem_Click");
            Assert.Equal(new[] { "A01" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(0, Say("SELECT COUNT(*) FROM ZZZ_ADRESKODLARI WHERE ADRESKODU='A02'"));
            Ortam.Birak(f);
        }

        [Fact]
        public void AdresAraligiEnterIleEklenirVarOlanAdresinAciklamasiSilinir()
        {
            frmAktarma f = Ac();
            Ortam.Calistir("INSERT INTO ZZZ_ADRESKODLARI(ADRESKODU,ADRESACIKLAMA) VALUES ('R-2','Eski')");
            // The range is built from the prefix in txtAdresKoduEkle plus each number from start
            // to end: prefix R- with 1..4 gives R-1, R-2, R-3 and R-4.
            Yaz(f, "txtAdresKoduEkle", "R-"); Yaz(f, "txtAdresAralikBaslangic", ""); Yaz(f, "txtAdresAralikBitis", "4");
            // Boş başlangıç kutusu uyarı verir, bir şey eklemez.
            Ortam.Cagir(f, "txtAdresAralikBitis_KeyDown", null, new KeyEventArgs(Keys.Enter));
            Assert.Contains(Ortam.Mesajlar, m => m.Contains("Adres Aralığı Giriniz"));
            Yaz(f, "txtAdresAralikBaslangic", "1");
            // Enter dışındaki tuş bir şey yapmaz.
            Ortam.Cagir(f, "txtAdresAralikBitis_KeyDown", null, new KeyEventArgs(Keys.Tab));
            Assert.Equal(1, Say("SELECT COUNT(*) FROM ZZZ_ADRESKODLARI"));
            Ortam.Cagir(f, "txtAdresAralikBitis_KeyDown", null, new KeyEventArgs(Keys.Enter));
            Ortam.Bekle(50);
            // Four codes are listed, not five, even though R-2 already existed before the range
            // was saved. The existing code is written over rather than added a second time.
            Assert.Equal(new[] { "R-1", "R-2", "R-3", "R-4" }, Al<ListView>(f, "lvListeAdresEkle").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s));
            // Aralık açıklamasız kaydeder: var olan R-2'nin açıklaması boşalır.
            Assert.Equal("", Ortam.Deger("SELECT ADRESACIKLAMA FROM ZZZ_ADRESKODLARI WHERE ADRESKODU='R-2'"));
            Ortam.Birak(f);
        }

        [Fact]
        public void YerlesimlerSuzgecleListelenirTekSatirSilinirVeExceleAktarilir()
        {
            frmAktarma f = Ac();
            YerlesimleriKur();
            ListView lv = Al<ListView>(f, "lvListeAdresleme");
            Al<ComboBox>(f, "cmbAdresGirisCikis").SelectedItem = "G";
            Al<ComboBox>(f, "cmbYerlestirmeTipi").SelectedItem = "ADRESLEME";
            Yaz(f, "txtAdresStokKodu", "");
            Ortam.Tikla(f, "btnAdresSorgula");
            // Boş süzgeçle tüm silinmemiş girişler: stok adı dbo.TRK ile, ikinci birim miktarı PAY/PAYDA ile.
            string[][] s = Satirlar(lv);
            // The G and ADRESLEME filters with an empty stock code leave three rows: S1 10 (F1),
            // S1 5 (F2) and S2 8 (F1). The 4-unit row is a C movement, and the 52-unit S2 row is
            // marked deleted.
            Assert.Equal(3, s.Length);
            string[] s2 = s.Single(r => r[2] == "S2");
            // Columns checked for S2 are address, stock, name, lot, quantity 8, second unit PK,
            // and 8 divided by PAYDA 4 = 2.
            Assert.Equal(new[] { "A02", "S2", "Gul Suyu", "P2", "8", "PK", "2" }, new[] { s2[1], s2[2], s2[3], s2[4], s2[7], s2[8], s2[9] });
            string[] s1 = s.Single(r => r[14] == "F1" && r[2] == "S1");
            // Stock names come back with Turkish letters replaced (Şeker Çubuk becomes Seker
            // Cubuk). The customer name in column 16, found through ASILCARI C1, keeps its
            // letters.
            Assert.Equal(new[] { "Seker Cubuk", "C1", "Müşteri Bir" }, new[] { s1[3], s1[15], s1[16] });

            Yaz(f, "txtAdresStokKodu", "S1");
            Ortam.Tikla(f, "btnAdresSorgula");
            // Only the two S1 entries remain (10 and 5). Sorting by length and then by text gives
            // a fixed order whatever order the list is filled in.
            Assert.Equal(new[] { "10", "5" }, Satirlar(lv).Select(r => r[7]).OrderByDescending(x => x.Length).ThenBy(x => x));
            Al<ComboBox>(f, "cmbAdresGirisCikis").SelectedItem = "C";
            Ortam.Tikla(f, "btnAdresSorgula");
            Assert.Equal(new[] { "4" }, Satirlar(lv).Select(r => r[7]));
            Yaz(f, "txtAdresStokKodu", "");
            Al<ComboBox>(f, "cmbAdresGirisCikis").SelectedItem = "G";
            Al<CheckBox>(f, "cbSilinenleriGoster").Checked = true;
            Ortam.Tikla(f, "btnAdresSorgula");
            // With the box checked the list holds only the deleted F9 row, not the deleted row
            // plus the live entries.
            Assert.Equal(new[] { "F9" }, Satirlar(lv).Select(r => r[14]));
            Al<CheckBox>(f, "cbSilinenleriGoster").Checked = false;

            // Excel: başlıklar ve satırlar .xlsx dosyasına yazılır.
            Ortam.Tikla(f, "btnAdresSorgula");
            string klasor = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // The one-second margin lets a file stamped in the same second as the click still
            // match. The newest matching file is the one taken.
            DateTime once = DateTime.Now.AddSeconds(-1);
            Ortam.Tikla(f, "btnExcelAdresleme");
            FileInfo dosya = new DirectoryInfo(klasor).GetFiles("lvListeAdresleme_*.xlsx").Where(d => d.LastWriteTime >= once).OrderBy(d => d.LastWriteTime).Last();
            using (XLWorkbook kitap = new XLWorkbook(dosya.FullName))
            {
                IXLWorksheet sayfa = kitap.Worksheet(1);
                Assert.Equal(lv.Columns[2].Text, sayfa.Cell(1, 3).GetString());
                // Sheet cells are 1-based and row 1 holds the headers, so ListView column 2 is
                // sheet column 3 and column 7 is sheet column 8. The three data rows fill rows 2
                // to 4, and an empty row 5 shows that nothing extra was written.
                Assert.Equal(Satirlar(lv).Select(r => r[2] + r[7]).OrderBy(x => x), Enumerable.Range(2, 3).Select(i => sayfa.Cell(i, 3).GetString() + sayfa.Cell(i, 8).GetString()).OrderBy(x => x));
                Assert.True(sayfa.Cell(5, 1).IsEmpty());
            }
            dosya.Delete();

            // Seçili satır silinir, liste yenilenir.
            string silinecek = Satirlar(lv).Single(r => r[2] == "S2")[0];
            // Column 0 holds the ZZZ_ADRESYERLESIM ID, which the delete check below parses as an
            // int.
            lv.Items.Cast<ListViewItem>().First(i => i.Text == silinecek).Selected = true;
            Menu(f, "satırSilToolStripMenuItem_Click");
            Assert.Equal(0, Say("SELECT COUNT(*) FROM ZZZ_ADRESYERLESIM WHERE ID=@p0", int.Parse(silinecek)));
            Assert.Equal(2, lv.Items.Count);
            // One row is gone: 2 list items are left, and 4 of the 5 seeded rows remain in the
            // table.
            Assert.Equal(4, Say("SELECT COUNT(*) FROM ZZZ_ADRESYERLESIM"));
            Ortam.Birak(f);
        }

        [Fact]
        public void SuzulenYerlesimListesiGununSifresiyleSilinirYanlisSifreSilmez()
        {
            frmAktarma f = Ac();
            YerlesimleriKur();
            // Listede görünmeyen S1 girişleri: rezerve, silinmiş ve tanımsız adresteki.
            Yerlesim("A01", "S1", "P1", "G", 3, 1, "F1");
            Ortam.Calistir("UPDATE ZZZ_ADRESYERLESIM SET TIPI='REZERVE' WHERE MIKTAR=3");
            Yerlesim("A01", "S1", "P1", "G", 1, 1, "F1", 1);
            Yerlesim("A09", "S1", "P1", "G", 2, 1, "F1");
            Al<ComboBox>(f, "cmbAdresGirisCikis").SelectedItem = "G";
            Al<ComboBox>(f, "cmbYerlestirmeTipi").SelectedItem = "ADRESLEME";
            Yaz(f, "txtAdresStokKodu", "S1");
            Yaz(f, "txtAdresFisNo", "F1");
            // The accepted password is today's day of month plus 3; when the day is 10 it is "13".
            // Day + 4 is one off, so it must be refused.
            Yaz(f, "txtSifre", (DateTime.Now.Day + 4).ToString());
            Menu(f, "listeyiSilToolStripMenuItem_Click");
            Assert.Contains(Ortam.Mesajlar, m => m.Contains("Adres Listesi Silme Yetkiniz Yok"));
            // 8 = the 5 seeded rows + the 3 added rows, unchanged after the refusal.
            Assert.Equal(8, Say("SELECT COUNT(*) FROM ZZZ_ADRESYERLESIM"));
            // The list is read without clicking btnAdresSorgula. Exactly one row is expected: the
            // 10-unit A01 entry from YerlesimleriKur, which is the only S1/F1/G/ADRESLEME row that
            // is not hidden.
            string gorunen = Assert.Single(Al<ListView>(f, "lvListeAdresleme").Items.Cast<ListViewItem>()).Text;

            // Doğru şifre: yalnız listede görünen satır silinir.
            Yaz(f, "txtSifre", (DateTime.Now.Day + 3).ToString());
            Menu(f, "listeyiSilToolStripMenuItem_Click");
            Assert.Contains(Ortam.Mesajlar, m => m.Contains("Kayıtlar Silindi."));
            Assert.Equal(0, Say("SELECT COUNT(*) FROM ZZZ_ADRESYERLESIM WHERE ID=@p0", gorunen));
            // Only the visible row is removed: 8 - 1 = 7, so the three hidden S1/F1 rows survive.
            Assert.Equal(7, Say("SELECT COUNT(*) FROM ZZZ_ADRESYERLESIM"));
            Assert.Empty(Al<ListView>(f, "lvListeAdresleme").Items);
            Ortam.Birak(f);
        }

        [Fact]
        public void AdresRaporuGirisEksiCikisMiktariniGosterir()
        {
            frmAktarma f = Ac();
            YerlesimleriKur();
            Yerlesim("A01", "S1", "P1", "G", 7, 1, "F4", 0, "2024-02-05");
            ListView lv = Al<ListView>(f, "lvListeAdresRaporla");
            Yaz(f, "txtAdresRaporStokKodu", "");
            // Expected rows are code|name|qty|AD|second qty|second unit. S1 on the shared date is
            // 10 + 5 - 4 = 11, and the 7 on a later date is its own row. S2 is 8 + 52 = 60, which
            // gives 60 / PAYDA 4 = 15 in PK.
            Ortam.Tikla(f, "btnAdresRaporSorgula");
            // Aynı yerleştirme tarihindeki girişler toplanır, çıkış düşülür; başka tarih ayrı satırdır.
            // S2'nin silinmiş girişi listede yoktur ama fonksiyon SILINDIMI'ye bakmadığından miktara girer.
            Assert.Equal(new[] { "S1|Seker Cubuk|11|AD|11|KOL", "S1|Seker Cubuk|7|AD|7|KOL", "S2|Gul Suyu|60|AD|15|PK" },
                Satirlar(lv).Select(r => string.Join("|", r.Take(6))).OrderBy(x => x));
            Yaz(f, "txtAdresRaporStokKodu", "S2");
            Ortam.Tikla(f, "btnAdresRaporSorgula");
            // With stock S2 only one row remains, and column 7 holds its address.
            Assert.Equal(new[] { "A02" }, Satirlar(lv).Select(r => r[7]));
            Ortam.Birak(f);
        }

        [Fact]
        public void FisNumarasinaGoreCikisYerlesimleriListelenir()
        {
            frmAktarma f = Ac();
            YerlesimleriKur();
            // This C row has PAYDA 4, yet column 7 is expected to show 3, which is MIKTAR rather
            // than 3/4.
            Yerlesim("A02", "S2", "P2", "C", 3, 4, "F3");
            ListView lv = Al<ListView>(f, "lvListeFisNo");
            Yaz(f, "txtFisNo", "F3");
            Ortam.Tikla(f, "btnFisNoSorgula");
            Assert.Equal(new[] { "S1|A01|4", "S2|A02|3" }, Satirlar(lv).Select(r => r[1] + "|" + r[2] + "|" + r[7]).OrderBy(x => x));
            // F1'in yalnız girişleri var: liste boşalır.
            Yaz(f, "txtFisNo", "F1");
            Ortam.Tikla(f, "btnFisNoSorgula");
            Assert.Empty(lv.Items);
            Ortam.Birak(f);
        }

        [Fact]
        public void SayimFisiTariheGoreSecilirStoklaListelenirVeKesinlestirilir()
        {
            frmAktarma f = Ac();
            YerlesimleriKur();
            // Every counting row uses PAY 1, direction G and type SAYIM. Only address, stock, lot,
            // MIKTAR, PAYDA, date and slip number vary, through @p0..@p6.
            string ekle = "INSERT INTO ZZZ_ADRESSAYIM(ADRESKODU,STOKKODU,PARTINO,URETIMTARIHI,BIRIMKODU,MIKTAR,PAY,PAYDA,YERLESTIRMETARIHI,GIRISCIKISTIPI,TIPI,SUBEKODU,DEPOKODU,FISNO,SILINDIMI) VALUES (@p0,@p1,@p2,'2024-01-10','AD',@p3,1,@p4,@p5,'G','SAYIM','0','1',@p6,0)";
            Ortam.Calistir(ekle, "A01", "S1", "P1", 5, 1, "2024-03-15", "SY1");
            Ortam.Calistir(ekle, "A01", "S1", "P1", 7, 1, "2024-03-15", "SY1");
            Ortam.Calistir(ekle, "A02", "S2", "P2", 40, 4, "2024-03-15", "SY1");
            Ortam.Calistir(ekle, "A01", "S1", "P1", 99, 1, "2024-03-15", "SY2");
            // SY3 is dated one day later, so picking the earlier date must leave it out of the
            // slip list.
            Ortam.Calistir(ekle, "A01", "S1", "P1", 99, 1, "2024-03-16", "SY3");

            // Setting the picker's value alone, with no click, fills cmbSayimFisno with that
            // date's slips: SY1 and SY2.
            Al<DateTimePicker>(f, "dtSayimTarihi").Value = new DateTime(2024, 3, 15);
            ComboBox cmb = Al<ComboBox>(f, "cmbSayimFisno");
            Assert.Equal(new[] { "SY1", "SY2" }, cmb.Items.Cast<string>().OrderBy(x => x));

            // Fiş seçilmeden kesinleştirme bir şey yazmaz.
            cmb.Text = "";
            Ortam.Tikla(f, "btnSayimKesinlestir");
            // '100' is the address that confirming writes differences to, so zero rows there means
            // nothing was written.
            Assert.Equal(0, Say("SELECT COUNT(*) FROM ZZZ_ADRESYERLESIM WHERE ADRESKODU='100'"));

            cmb.SelectedItem = "SY1";
            // Rows read as stock|counted|second unit|stock at address. For S2, 40/4 = 10. 11 is
            // S1's 10 + 5 - 4, and 60 is S2's 8 + 52 with the deleted row included.
            Ortam.Tikla(f, "btnSayimSorgula");
            // Sayılan miktar, ikinci birimi ve adresteki stok (silinmiş satırlar da dahil: fonksiyon SILINDIMI'ye bakmaz).
            Assert.Equal(new[] { "S1|5|5|11", "S1|7|7|11", "S2|40|10|60" },
                Satirlar(Al<ListView>(f, "lvAdresSayim")).Select(r => r[0] + "|" + r[2] + "|" + r[4] + "|" + r[6]).OrderBy(x => x));

            Ortam.Tikla(f, "btnSayimKesinlestir");
            // The confirmation question is only recorded in Ortam.Mesajlar. The asserts below show
            // that the confirmation went ahead.
            Assert.Contains(Ortam.Mesajlar, m => m.Contains("EMİNMİSİNİZ"));
            // S1: iki parça 5+7=12 sayıldı, adreste 11 -> tek 1 giriş; S2: 40 sayıldı, adreste 60 -> 20 çıkış; farklar '100' adresine yazılır.
            var farklar = Enumerable.Range(0, 2).Select(i => (string)Ortam.Deger("SELECT STOKKODU+'|'+GIRISCIKISTIPI+'|'+CAST(MIKTAR AS nvarchar(20))+'|'+FISNO FROM ZZZ_ADRESYERLESIM WHERE ADRESKODU='100' AND STOKKODU=@p0", i == 0 ? "S1" : "S2"));
            Assert.Equal(new[] { "S1|G|1|SY1", "S2|C|20|SY1" }, farklar);
            Assert.Equal(2, Say("SELECT COUNT(*) FROM ZZZ_ADRESYERLESIM WHERE ADRESKODU='100'"));
            // All three SY1 rows are marked deleted, and no SY2 or SY3 row is touched.
            Assert.Equal(3, Say("SELECT COUNT(*) FROM ZZZ_ADRESSAYIM WHERE FISNO='SY1' AND SILINDIMI=1"));
            Assert.Equal(0, Say("SELECT COUNT(*) FROM ZZZ_ADRESSAYIM WHERE FISNO<>'SY1' AND SILINDIMI=1"));

            // Miktarı boş bir sayım satırı kesinleştirmeyi durdurur: hata gösterilir, fiş işaretlenmez.
            Ortam.Calistir(ekle, "A02", "S2", "P2", DBNull.Value, 4, "2024-03-15", "SY2");
            // Text is set rather than SelectedItem, and the confirmation works on this SY2 value,
            // just as the empty Text earlier stopped any write.
            cmb.Text = "SY2";
            Ortam.Tikla(f, "btnSayimKesinlestir");
            // A longer wait than the 50 ms used elsewhere comes before the error message is
            // checked.
            Ortam.Bekle(300);
            Assert.Contains(Ortam.Mesajlar, m => m.Contains("SAYIM KESİNLEŞTİRME HATASI"));
            Assert.Equal(0, Say("SELECT COUNT(*) FROM ZZZ_ADRESSAYIM WHERE FISNO='SY2' AND SILINDIMI=1"));
            Ortam.Birak(f);
        }

        [Fact]
        public void TerminalinSonFisNumaralariListelenir()
        {
            frmAktarma f = Ac();
            foreach (string n in new[] { "T1000001", "T1000002", "T2000009" })
                Ortam.Calistir("INSERT INTO ZZZ_TABLODAT(FISNO,AKTARILDI) VALUES (@p0,0)", n);
            // For each type the highest number with the terminal prefix is expected. For T1 the C
            // delivery note is T1000003, because it is higher than T1000001.
            Ortam.Calistir("INSERT INTO ZZZ_TABLOIRSALIYE(FISNO,GIRISCIKISTIPI,AKTARILDI) VALUES ('T1000005','G',0),('T1000003','C',0),('T1000001','C',0)");
            Ortam.Calistir("INSERT INTO ZZZ_TABLOSIPARIS(FISNO,GIRISCIKISTIPI,AKTARILDI) VALUES ('T1000004','C',0),('T2000001','G',0)");
            ListView lv = Al<ListView>(f, "lvListeTerminal");
            Yaz(f, "txtTerminalNo", "T1");
            // For T1 the rows read as type|number|terminal|direction. A G delivery note shows as
            // ALIS IRSALIYESI, a C one as SATIS IRSALIYESI, a C order as MUSTERI SIPARISI, and DAT
            // shows GC. There is no SATICI SIPARISI row because the only G order is T2000001.
            Ortam.Tikla(f, "btnSorgula");
            Assert.Equal(new[] { "ALIS IRSALIYESI|T1000005|T1|G", "DAT|T1000002|T1|GC", "MUSTERI SIPARISI|T1000004|T1|C", "SATIS IRSALIYESI|T1000003|T1|C" },
                Satirlar(lv).Select(r => string.Join("|", r)).OrderBy(x => x));
            // Boş terminal numarası tüm terminallere bakar.
            Yaz(f, "txtTerminalNo", "");
            Ortam.Tikla(f, "btnSorgula");
            // With no prefix, the highest DAT number across terminals is T2000009, and the G order
            // T2000001 now appears as SATICI SIPARISI.
            Assert.Equal("T2000009", Satirlar(lv).Single(r => r[0] == "DAT")[1]);
            Assert.Equal("T2000001", Satirlar(lv).Single(r => r[0] == "SATICI SIPARISI")[1]);
            Ortam.Birak(f);
        }

        [Fact]
        public void LogListesiHatalariSuzerVeBasariliSatirlarTemizlenir()
        {
            frmAktarma f = Ac();
            Norvelia mob = new Norvelia();
            // A message of BASARILI counts as success and any other text as an error, as the
            // filter checks below show.
            mob.Netsislogkaydet("BASARILI", "DAT 1", "01.03.2024 10:00", "1");
            mob.Netsislogkaydet("Stok kartı yok", "IRSALIYE 2", "01.03.2024 10:01", "2");
            mob.Netsislogkaydet("BASARILI", "SAYIM 3", "01.03.2024 10:02", "3");
            ListView lv = Al<ListView>(f, "lvListe");
            CheckBox chk = Al<CheckBox>(f, "chkHata");
            // Checking chkHata refills the list on its own, with no button click, and only the
            // error row stays.
            chk.Checked = true;
            Assert.Equal(new[] { "Stok kartı yok|IRSALIYE 2|01.03.2024 10:01" }, Satirlar(lv).Select(r => string.Join("|", r.Take(3))));
            chk.Checked = false;
            // Tüm satırlar, en yenisi üstte.
            Assert.Equal(new[] { "SAYIM 3", "IRSALIYE 2", "DAT 1" }, Satirlar(lv).Select(r => r[1]));

            // Clearing removes the BASARILI rows and keeps the single error row in ZZZ_LOGS.
            Ortam.Tikla(f, "btnLogTemizle");
            Assert.Equal(1, Say("SELECT COUNT(*) FROM ZZZ_LOGS"));
            Assert.Equal("IRSALIYE 2", Ortam.Deger("SELECT ISLEM FROM ZZZ_LOGS"));
            Ortam.Birak(f);
        }

        [Fact]
        public void EtiketAyarlariTerminalIniDosyasinaYazilirVeOkunur()
        {
            frmAktarma f = Ac();
            // The reads below point at files in this folder named after the terminal ID, so saving
            // must write TT7.ini and TT8.ini there. The finally block deletes both files even when
            // an assert fails.
            string yol = @"C:\Program Files\NORVELIA\NetsisDepo\";
            Norvelia mob = new Norvelia();
            Action<string, string, string, string, string, string> kaydet = (id, e13, e8, c39, yazici, uzunluk) =>
            {
                Yaz(f, "txtTerminalID", id); Yaz(f, "txtEan13", e13); Yaz(f, "txtEan8", e8);
                Yaz(f, "txtCode39", c39); Yaz(f, "txtYazici", yazici); Yaz(f, "txtStokAdiUzunluk", uzunluk);
                Ortam.Tikla(f, "btnEtiketKaydet");
            };
            kaydet("TT7", "ilk13.repx", "ilk8.repx", "ilk39.repx", "Eski Yazıcı", "10");
            // İkinci kayıt ilkinin üstüne yazar.
            kaydet("TT7", "ean13.repx", "ean8.repx", "code39.repx", "Zebra GK420", "25");
            // TT8 leaves EAN8, printer and name length empty to check how empty values are read
            // back.
            kaydet("TT8", "b13.repx", "", "b39.repx", "", "");
            try
            {
                string ini = yol + "TT7.ini";
                Assert.Equal("Zebra GK420", mob.terminalYazicisiNe("TT7", ini));
                Assert.Equal("ean13.repx", mob.terminalEtiketSablonNe("TT7", ini, "SABLONDOSYASIEAN13"));
                Assert.Equal("ean8.repx", mob.terminalEtiketSablonNe("TT7", ini, "SABLONDOSYASIEAN8"));
                Assert.Equal("code39.repx", mob.terminalEtiketSablonNe("TT7", ini, "SABLONDOSYASICODE39"));
                Assert.Equal("25", mob.stokAdiUzunluguKac("TT7", ini));
                // Boş alanlar boş okunur; boş uzunluk çağıranın int.Parse'ı için "0" döner.
                ini = yol + "TT8.ini";
                Assert.Equal("", mob.terminalYazicisiNe("TT8", ini));
                Assert.Equal("", mob.terminalEtiketSablonNe("TT8", ini, "SABLONDOSYASIEAN8"));
                Assert.Equal("b39.repx", mob.terminalEtiketSablonNe("TT8", ini, "SABLONDOSYASICODE39"));
                Assert.Equal(0, int.Parse(mob.stokAdiUzunluguKac("TT8", ini)));
            }
            finally
            {
                File.Delete(yol + "TT7.ini");
                File.Delete(yol + "TT8.ini");
            }
            Ortam.Birak(f);
        }
    }
}
