/*
 * Holds the program's settings in public static fields, which ayarlariOku fills from a name/value
 * collection, and shows a login form that displays the connection details and opens frmAktarma.
 * ayarlariOku must run before this form is constructed, because the constructor reads connString,
 * sirketVeritabani and pcTipi into the label only once. Setting keys reach string fields by exact
 * field name through reflection, so renaming a string field changes which key feeds it.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Windows.Forms;

namespace Norvelia
{
    /// <summary>
    /// Giriş ekranı. Programın ayarları (App.config appSettings) buradaki statik alanlara okunur;
    /// diğer bütün ekranlar ve sınıflar bu alanları kullanır.
    /// </summary>
    public partial class frmGiris : Form
    {
        public static string connString = "";
        public static string sirketVeritabani = "";
        public static string pcTipi = "SERVER";
        public static bool aktarimAcik = false;
        public static bool yazdirmaAcik = false;
        public static string iskontoVarmi = "0";
        public static string lokalDepoUygulamasiVarmi = "0";
        public static string yazdirmaTipiSunucumuLokalmi = "SERVER";
        public static string bilgisayarAdi = Environment.MachineName;

        // Etiket şablonlarındaki yer tutucular.
        public static string stokAdiEtiket, stokBarkoduEtiket, stokFiyatiEtiket, stokBirimFiyatiEtiket, tarihEtiket, stokBirimiEtiket, stokKoduEtiket;
        public static string aciklama1, aciklama2, aciklama3, partiNo, etiketTarihi;
        public static string barkod1, barkod2, barkod3, barkod4, barkod5, barkod6, barkod7, barkod8, barkod9;
        public static string barkod_10, barkod_11, barkod_12, barkod_13, barkod_14, barkod_15, barkod_16, barkod_17, barkod_18, barkod_19, barkod_20;
        public static string fiyat2, mFiyat2, fiyat3, birim2, birim3, birim2Katsayi, birim3Katsayi;
        public static string musteriKodu, sevkMusteriKodu, sevkUnvan, sevkMiktar, paletSayisi, paletNo;

        public frmGiris()
        {
            InitializeComponent();
            lblBaglanti.Text = "Sunucu : " + new System.Data.SqlClient.SqlConnectionStringBuilder(connString).DataSource + "\r\nVeritabanı : " + sirketVeritabani + "\r\nÇalışma Tipi : " + pcTipi;
        }

        /// <summary>
        /// Ayarlardaki her anahtar aynı adlı statik alana yazılır; bağlantı cümlesi sunucu, port,
        /// veritabanı, kullanıcı ve şifreden kurulur.
        /// </summary>
        public static void ayarlariOku(NameValueCollection ayarlar)
        {
            // Only public static fields are matched. A key with no field of the same name is
            // ignored, and a field with no key keeps its current value.
            foreach (FieldInfo alan in typeof(frmGiris).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // Non-string fields, such as the bool flags, are skipped here and set below.
                if (alan.FieldType == typeof(string) && ayarlar[alan.Name] != null)
                {
                    alan.SetValue(null, ayarlar[alan.Name]);
                }
            }
            // Only the exact text "1" gives true; a missing key or any other value gives false.
            aktarimAcik = ayarlar["aktarimAcik"] == "1";
            yazdirmaAcik = ayarlar["yazdirmaAcik"] == "1";
            // Built after the loop so sirketVeritabani already holds its loaded value; this also
            // overwrites any value a connString key set. Example: sqlSunucu=db1 and sqlPort=1433
            // give Data Source=db1,1433.
            connString = "Data Source=" + ayarlar["sqlSunucu"] + "," + ayarlar["sqlPort"] + ";Initial Catalog=" + sirketVeritabani + ";User ID=" + ayarlar["sqlKullanici"] + ";Password=" + ayarlar["sqlSifre"] + ";";
        }

        private void btnGiris_Click(object sender, EventArgs e)
        {
            frmAktarma frm = new frmAktarma();
            frm.Show();
            this.Hide();
        }
    }
}
