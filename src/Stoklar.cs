using System;
using System.Data.SqlClient;

namespace Norvelia
{
    /// <summary>
    /// Etiket basımında stok kartından (TBLSTSABIT) okunan bilgiler. Kayıt yoksa ya da hata olursa
    /// boş değer döner.
    /// </summary>
    public static class Stoklar
    {
        // YERLIURETIMKOLONU ayarının seçebileceği TBLSTSABIT kolonları
        private static readonly string[] yerliUretimKolonlari = { "KOD_1", "KOD_2", "KOD_3", "KOD_4", "KOD_5" };

        // Sorgunun ilk satırının ilk kolonu; yoksa null
        private static object degerOku(string sql, params SqlParameter[] parametreler)
        {
            DbConnection db = new DbConnection();
            object deger = null;
            try
            {
                db.Baglan();
                SqlCommand cmd = new SqlCommand(sql, db.conn);
                cmd.Parameters.AddRange(parametreler);
                deger = cmd.ExecuteScalar();
                db.Kapat();
            }
            catch
            {
                db.Kapat();
            }
            return deger == DBNull.Value ? null : deger;
        }

        // Kolon adı yalnızca bu sınıftaki sabit adlardan gelir
        private static object stokAlani(string kolon, string kod)
        {
            return degerOku("SELECT " + kolon + " FROM TBLSTSABIT WHERE STOK_KODU=@stokKodu", new SqlParameter("@stokKodu", kod ?? ""));
        }

        private static string stokAlaniYazi(string kolon, string kod)
        {
            return (Convert.ToString(stokAlani(kolon, kod)) ?? "").Trim();
        }

        public static string stokBarkodNe(string kod)
        {
            return stokAlaniYazi("BARKOD1", kod);
        }

        public static string stokAdiNe(string kod)
        {
            return stokAlaniYazi("STOK_ADI", kod);
        }

        public static string stokBirimNe(string kod)
        {
            return stokAlaniYazi("OLCU_BR1", kod);
        }

        // Fiyat stok kartındadır, depoya göre değişmez
        public static string stokFiyatiNe(string kod, string depo)
        {
            return stokBirimFiyatiNe(kod, depo, "1");
        }

        // kolon 1..4: SATIS_FIAT1..SATIS_FIAT4; başka değer 1 sayılır
        public static string stokBirimFiyatiNe(string kod, string depo, string kolon)
        {
            if (Array.IndexOf(new[] { "1", "2", "3", "4" }, kolon) < 0) kolon = "1";
            return Convert.ToDouble(stokAlani("SATIS_FIAT" + kolon, kod)).ToString("0.00");
        }

        // Stok kartının son düzeltme tarihi; yoksa bugün
        public static DateTime stokFiyatiDegisiklikTarihi(string kod, string depo)
        {
            object tarih = stokAlani("DUZELTMETARIHI", kod);
            return tarih == null ? DateTime.Today : Convert.ToDateTime(tarih);
        }

        // YERLIURETIMKOLONU ayarının gösterdiği kolonun değeri; ayar yoksa ya da bilinmeyen bir kolonsa ""
        public static string stokYerliUretimMiOku(string kod)
        {
            string kolon = NorveliaServer.Islemler.parametreDegerOku("YERLIURETIMKOLONU", "-1").Trim().ToUpperInvariant();
            if (Array.IndexOf(yerliUretimKolonlari, kolon) < 0) return "";
            return stokAlaniYazi(kolon, kod);
        }

        public static bool stokYerliUretimMi(string kod)
        {
            return stokYerliUretimMiOku(kod) == "E";
        }

        // Partinin son kullanma tarihi (TBLSERITRA, SeriSKTBul gibi ilk kayıt); lot ayrı tutulmadığı için kullanılmaz. Yoksa ""
        public static string partiLotKartiSKT(string parti, string lot, string stok)
        {
            object skt = degerOku("SELECT TOP 1 SON_KULLANMA_TARIHI FROM TBLSERITRA WHERE STOK_KODU=@stokKodu AND SERI_NO=@seriNo AND NOT SON_KULLANMA_TARIHI IS NULL ORDER BY SIRA_NO ASC",
                new SqlParameter("@stokKodu", stok ?? ""), new SqlParameter("@seriNo", parti ?? ""));
            return skt == null ? "" : String.Format("{0:dd-MM-yyyy}", Convert.ToDateTime(skt));
        }
    }
}
