/*
 * Startup and settings helpers for the program's database. VersiyonGuncelle creates any MBT table
 * that does not exist from the GuncellemeV2 scripts, parametreDegerOku reads the newest
 * ZZZ_PARAMETRELER value, and sqlCalistir runs a bare command. clsGuncelle reads single fields of
 * a template row in MBTEVRAKSABLONLAR. Each method opens its own DbConnection, closes it on both
 * the success and error paths, and turns failures into an empty string or silence.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace NorveliaServer
{
    public static class Islemler
    {
        /// <summary>
        /// GuncellemeV2 betiklerinde varlık kontrolü yok: her tablo yalnızca eksikse oluşturulur.
        /// Açılışta sessiz=true ile çağrılır (sistemGuncelleme kendi mesajını zaten gösterir);
        /// sessiz=false ise yeni tablo oluşunca mesaj verilir.
        /// </summary>
        public static void VersiyonGuncelle(bool sessiz)
        {
            global::Norvelia.Norvelia mob = new global::Norvelia.Norvelia();
            global::Norvelia.GuncellemeV2 guncelleme = new global::Norvelia.GuncellemeV2();
            // Each row pairs a table name with its creation script: column 0 is checked and column
            // 1 runs only when that check finds no table. The scripts run in the listed order.
            string[,] tablolar = {
                { "MBTPARAMETRELER", guncelleme.PARAMETRELER },
                { "MBTTERMINALLER", guncelleme.TERMINALLER },
                { "MBTMESAJLASMA", guncelleme.MESAJLASMA },
                { "MBTKULLANICILAR", guncelleme.KULLANICILAR },
                { "MBTEVRAKSABLONLAR", guncelleme.EVRAKSABLONLAR },
                { "MBTYAZICITANIMLARI", guncelleme.YAZICITANIMLARI } };
            bool degisti = false;
            for (int i = 0; i < tablolar.GetLength(0); i++)
            {
                // tabloVarmi also returns 0 when its query fails, so a failed check leads to
                // running the creation script.
                if (mob.tabloVarmi(tablolar[i, 0]) == 0)
                {
                    mob.SQLCalistir(tablolar[i, 1]);
                    degisti = true;
                }
            }
            // The message needs both conditions: at least one table was created in this call, and
            // the caller did not ask for silence.
            if (degisti && !sessiz)
            {
                MessageBox.Show("Sisteminizde Sürüm Güncellemesi Yapılmıştır.");
            }
        }

        /// <summary>
        /// ZZZ_PARAMETRELER'de ISLEMTIPI adıyla kayıtlı ayarın değeri (KOLONADI); kayıt yoksa "".
        /// girisCikisTipi "-1" ise giriş/çıkış tipine bakılmaz.
        /// </summary>
        public static string parametreDegerOku(string parametreAdi, string girisCikisTipi)
        {
            global::Norvelia.DbConnection db = new global::Norvelia.DbConnection();
            try
            {
                db.Baglan();
                // When several rows share the same ISLEMTIPI, TOP 1 with ORDER BY ID DESC picks
                // the newest one. The '-1' test sits inside the SQL, so one statement serves both
                // the filtered and unfiltered case.
                string strSql = "SELECT TOP 1 KOLONADI FROM ZZZ_PARAMETRELER WHERE ISLEMTIPI=@ISLEMTIPI AND (@GIRISCIKISTIPI='-1' OR GIRISCIKISTIPI=@GIRISCIKISTIPI) ORDER BY ID DESC";
                SqlCommand cmd = new SqlCommand(strSql, db.conn);
                cmd.Parameters.AddWithValue("@ISLEMTIPI", parametreAdi ?? "");
                // A null type is sent as "-1", which the query treats as matching any type.
                cmd.Parameters.AddWithValue("@GIRISCIKISTIPI", girisCikisTipi ?? "-1");
                object deger = cmd.ExecuteScalar();
                db.Kapat();
                // ExecuteScalar gives null when no row matches, and a NULL column value turns into
                // "" through ToString. Trim removes padding from fixed-width columns.
                return deger == null ? "" : deger.ToString().Trim();
            }
            catch
            {
                db.Kapat();
                return "";
            }
        }

        /// <summary>
        /// Programın veritabanında bir komut çalıştırır; mesajGoster ise bittiğinde mesajı gösterir.
        /// </summary>
        public static void sqlCalistir(string sql, bool mesajGoster, string mesaj, string baslik)
        {
            global::Norvelia.DbConnection db = new global::Norvelia.DbConnection();
            try
            {
                db.Baglan();
                SqlCommand cmd = new SqlCommand(sql, db.conn);
                cmd.ExecuteNonQuery();
                db.Kapat();
                // The message appears only after the command succeeds; on failure nothing is
                // shown.
                if (mesajGoster) MessageBox.Show(mesaj, baslik);
            }
            catch
            {
                db.Kapat();
            }
        }
    }

    public static class clsGuncelle
    {
        //MBTEVRAKSABLONLAR'da dosya adına ait bir alan, kayıt yoksa ""
        private static string sablonAlaniOku(string dosyaAdi, string alan)
        {
            global::Norvelia.DbConnection db = new global::Norvelia.DbConnection();
            try
            {
                db.Baglan();
                // The column name becomes part of the command text; the two public wrappers below
                // pass only DOSYAYOLU or SORGUCUMLESI.
                SqlCommand cmd = new SqlCommand("SELECT TOP 1 " + alan + " FROM MBTEVRAKSABLONLAR WHERE DOSYAADI=@DOSYAADI", db.conn);
                cmd.Parameters.AddWithValue("@DOSYAADI", dosyaAdi ?? "");
                object deger = cmd.ExecuteScalar();
                db.Kapat();
                // No matching row and a NULL value both come back as "", so callers cannot tell
                // them apart.
                return deger == null ? "" : deger.ToString();
            }
            catch
            {
                db.Kapat();
                return "";
            }
        }

        public static string kayitliSablonDosyaYolu(string dosyaAdi)
        {
            return sablonAlaniOku(dosyaAdi, "DOSYAYOLU");
        }

        public static string kayitliSablonSorguCumlesiVarmi(string dosyaAdi)
        {
            // Returns the stored query text itself rather than a yes/no flag; "" means there is no
            // row or no query.
            return sablonAlaniOku(dosyaAdi, "SORGUCUMLESI");
        }
    }
}
