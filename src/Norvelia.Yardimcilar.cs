/*
 * Helpers on the Norvelia class for the program's database, the company database chosen at login,
 * and local files. They cover command runners and a counter, catalog checks for tables, columns
 * and functions, logging to ZZZ_LOGS, single-value reads from stock and customer tables, Excel
 * export with ClosedXML, number formatting, and per-terminal ini files. Each database helper opens
 * and closes its own connection on both paths. Most return "", 0 or nothing instead of throwing,
 * so a missing row and a failure look the same to callers.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace Norvelia
{
    public partial class Norvelia
    {
        /// <summary>
        /// Programın veritabanında bir komut çalıştırır. Hata sessizce geçilir.
        /// </summary>
        public void SQLCalistir(string sql, double x = 0)
        {
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, db.conn);
                cmd.ExecuteNonQuery();
                db.Kapat();
            }
            catch
            {
                db.Kapat();
            }
        }

        /// <summary>
        /// Şirket veritabanında (Netsis tabloları) bir komut çalıştırır. Parametrelerin adı ve
        /// değeri komuta kopyalanır; aynı dizi birden çok komutta kullanılabilir.
        /// </summary>
        public void SQLCalistirNorvelia(string sql, int x, params System.Data.SqlClient.SqlParameter[] parametreler)
        {
            DbConnectionUzak db = new DbConnectionUzak();
            try
            {
                // The company database name comes from frmGiris.sirketVeritabani, which must be
                // set before this runs.
                db.Baglan(frmGiris.sirketVeritabani);
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, db.conn);
                foreach (System.Data.SqlClient.SqlParameter p in parametreler)
                {
                    // Fresh parameters are built because an SqlParameter can belong to only one
                    // command's collection; adding the caller's objects to a second command would
                    // throw.
                    cmd.Parameters.AddWithValue(p.ParameterName, p.Value);
                }
                cmd.ExecuteNonQuery();
                db.Kapat();
            }
            catch
            {
                db.Kapat();
            }
        }

        /// <summary>
        /// Sorgunun SAYI kolonundaki değer. Toplamlar kesirli olabildiği için double döner;
        /// NULL ya da hata 0 verir.
        /// </summary>
        public double SQLSayi(string sql)
        {
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, db.conn);
                System.Data.SqlClient.SqlDataReader myreader = cmd.ExecuteReader();
                double sayi = 0;
                // Only the first row is read; no rows or a NULL SAYI leave 0.
                if (myreader.Read() && myreader["SAYI"] != DBNull.Value)
                {
                    sayi = Convert.ToDouble(myreader["SAYI"]);
                }
                myreader.Close();
                db.Kapat();
                return sayi;
            }
            catch
            {
                db.Kapat();
                return 0;
            }
        }

        //Katalog sorgusu: parametrelerle COUNT(*) döner, yoksa ya da hata olursa 0
        private int katalogSay(string sql, string ad, string kolon)
        {
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, db.conn);
                cmd.Parameters.AddWithValue("@ad", ad ?? "");
                // @kolon is added only when a column name is given; the table and function checks
                // pass null and their SQL does not use it.
                if (kolon != null) cmd.Parameters.AddWithValue("@kolon", kolon);
                int sayi = Convert.ToInt32(cmd.ExecuteScalar());
                db.Kapat();
                return sayi;
            }
            catch
            {
                db.Kapat();
                return 0;
            }
        }

        public int tabloVarmi(string tablo)
        {
            // xtype 'U' limits the match to user tables, so a view with the same name gives 0.
            return katalogSay("SELECT COUNT(*) AS SAYI FROM sysobjects WHERE name=@ad AND xtype='U'", tablo, null);
        }

        public int KolonVarmi(string tablo, string kolon)
        {
            return katalogSay("SELECT COUNT(*) AS SAYI FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@ad AND COLUMN_NAME=@kolon", tablo, kolon);
        }

        public int fonksiyonVarmi(string fonksiyon)
        {
            // FN, IF and TF cover scalar, inline table-valued and multi-statement table-valued
            // functions.
            return katalogSay("SELECT COUNT(*) AS SAYI FROM sysobjects WHERE name=@ad AND xtype IN ('FN','IF','TF')", fonksiyon, null);
        }

        /// <summary>
        /// ZZZ_LOGS tablosuna bir satır yazar: HATA başarılı işlemde "BASARILI", yoksa hata metni.
        /// </summary>
        public void Netsislogkaydet(string hata, string islem, string zaman, string siraNumarasi)
        {
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                string strSql = "INSERT INTO ZZZ_LOGS (HATA,ISLEM,ZAMAN,SIRANUMARASI) VALUES (@HATA,@ISLEM,@ZAMAN,@SIRANUMARASI)";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, db.conn);
                // Nulls become "" because a parameter whose Value is null is not sent, and the
                // insert would then fail.
                cmd.Parameters.AddWithValue("@HATA", hata ?? "");
                cmd.Parameters.AddWithValue("@ISLEM", islem ?? "");
                cmd.Parameters.AddWithValue("@ZAMAN", zaman ?? "");
                cmd.Parameters.AddWithValue("@SIRANUMARASI", siraNumarasi ?? "");
                cmd.ExecuteNonQuery();
                db.Kapat();
            }
            catch
            {
                db.Kapat();
            }
        }

        /// <summary>
        /// Listenin başlıklarını ve satırlarını Belgeler klasöründe liste adı ve saatle adlanan
        /// yeni bir .xlsx dosyasına yazar, dosyanın yolunu döner. Hücreler metin olarak yazılır,
        /// böylece baştaki sıfırlar (barkod, stok kodu) korunur.
        /// </summary>
        public string ExceleAktar(ListView liste)
        {
            try
            {
                string klasor = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(klasor);
                // The time stamp goes down to seconds, so two exports of the same list within one
                // second produce the same file name.
                string dosyaYolu = Path.Combine(klasor, liste.Name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xlsx");
                using (XLWorkbook kitap = new XLWorkbook())
                {
                    IXLWorksheet sayfa = kitap.Worksheets.Add("Liste");
                    for (int k = 0; k < liste.Columns.Count; k++)
                    {
                        // ClosedXML cells are 1-based: row 1 holds the headers, column k goes to
                        // k+1, and items start at row 2.
                        sayfa.Cell(1, k + 1).SetValue(liste.Columns[k].Text);
                    }
                    for (int s = 0; s < liste.Items.Count; s++)
                    {
                        // Each item's own SubItems count is used, so an item with fewer subitems
                        // leaves the cells to its right empty; subitem 0 is the item text.
                        for (int k = 0; k < liste.Items[s].SubItems.Count; k++)
                        {
                            sayfa.Cell(s + 2, k + 1).SetValue(liste.Items[s].SubItems[k].Text);
                        }
                    }
                    kitap.SaveAs(dosyaYolu);
                }
                return dosyaYolu;
            }
            catch (Exception ex)
            {
                MessageBox.Show("BILGI : " + ex.Message, "NORVELIA");
                return "";
            }
        }

        /// <summary>
        /// Metnin soldan n karakteri; metin kısaysa tamamı.
        /// </summary>
        public string soldanOku(string metin, int n)
        {
            // A null text or an n of zero or less gives "".
            if (metin == null || n <= 0) return "";
            return metin.Length > n ? metin.Substring(0, n) : metin;
        }

        /// <summary>
        /// Sayıyı verilen ondalık basamakla yazar ("12,5" ve 2 -> "12,50"); sayı değilse metni
        /// olduğu gibi döner.
        /// </summary>
        public string sayiCevir(string sayi, int basamak)
        {
            double deger;
            // The current culture is tried first and the invariant culture second. Under a
            // comma-decimal culture "12,5" parses directly, and "12.5" fails there (Float does not
            // allow group separators) but parses as 12.5 in the second attempt.
            if (double.TryParse(sayi, NumberStyles.Float, CultureInfo.CurrentCulture, out deger) || double.TryParse(sayi, NumberStyles.Float, CultureInfo.InvariantCulture, out deger))
            {
                // The "F" format uses the current culture, so under a comma-decimal culture 12.5
                // with 2 digits becomes "12,50".
                return deger.ToString("F" + basamak.ToString());
            }
            return sayi ?? "";
        }

        /// <summary>
        /// Sayının tam kısmı: "1.00" -> "1", "12,5" -> "12".
        /// </summary>
        public string sayininTamKismi(string sayi, int basamak)
        {
            string metin = sayiCevir(sayi, basamak);
            // Both separators are searched, so either form of output is cut at its decimal point:
            // "1.00" gives "1".
            int ayrac = metin.IndexOfAny(new char[] { '.', ',' });
            return ayrac < 0 ? metin : metin.Substring(0, ayrac);
        }

        //Şirket veritabanından tek değer okur, yoksa ""
        private string netsisDegerOku(string sql, string kod)
        {
            DbConnectionUzak db = new DbConnectionUzak();
            try
            {
                db.Baglan(frmGiris.sirketVeritabani);
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, db.conn);
                cmd.Parameters.AddWithValue("@KOD", kod ?? "");
                object deger = cmd.ExecuteScalar();
                db.Kapat();
                // No matching row gives "", as does a NULL value through ToString.
                return deger == null ? "" : deger.ToString();
            }
            catch
            {
                db.Kapat();
                return "";
            }
        }

        //TBLSTSABIT'ten stok koduna göre bir alan (alan adı sabit olarak verilir)
        private string stsabitAlanOku(string stokKodu, string alan)
        {
            // The field goes into the command text, so an expression such as SATIS_FIAT2*PAYDA_1
            // works as well as a plain column name; callers pass fixed text.
            return netsisDegerOku("SELECT " + alan + " FROM TBLSTSABIT WHERE STOK_KODU=@KOD", stokKodu);
        }

        public string MusteriUnvani(string cariKodu)
        {
            return netsisDegerOku("SELECT CARI_ISIM FROM TBLCASABIT WHERE CARI_KOD=@KOD", cariKodu);
        }

        /// <summary>
        /// Barkodun ait olduğu stok kodu (BARKOD1, BARKOD2 ya da BARKOD3); bulunamazsa barkodun
        /// kendisi, çünkü terminal stok kodunu da okutabilir.
        /// </summary>
        public string stokKoduNeBarkod(string barkod)
        {
            string stokKodu = netsisDegerOku("SELECT TOP 1 STOK_KODU FROM TBLSTSABIT WHERE BARKOD1=@KOD OR BARKOD2=@KOD OR BARKOD3=@KOD", barkod);
            // "" means no stock card has this barcode in any of the three barcode columns.
            return stokKodu != "" ? stokKodu : barkod;
        }

        public string stokAdiNe(string stokKodu) { return stsabitAlanOku(stokKodu, "STOK_ADI"); }
        public string stokFiyatiNe(string stokKodu, string depoKodu) { return stsabitAlanOku(stokKodu, "SATIS_FIAT1"); }
        public string stokBirimNe(string stokKodu) { return stsabitAlanOku(stokKodu, "OLCU_BR1"); }
        public string kull1s(string stokKodu) { return stsabitAlanOku(stokKodu, "KULL1S"); }
        public string kull2s(string stokKodu) { return stsabitAlanOku(stokKodu, "KULL2S"); }
        public string kull3s(string stokKodu) { return stsabitAlanOku(stokKodu, "KULL3S"); }
        public string stokBarkod2(string stokKodu) { return stsabitAlanOku(stokKodu, "BARKOD2"); }
        public string stokBarkod3(string stokKodu) { return stsabitAlanOku(stokKodu, "BARKOD3"); }
        public string stokfiyat2(string stokKodu, string depoKodu) { return stsabitAlanOku(stokKodu, "SATIS_FIAT2"); }
        public string stokfiyat3(string stokKodu, string depoKodu) { return stsabitAlanOku(stokKodu, "SATIS_FIAT3"); }
        //İkinci birimin fiyatı: ikinci fiyat çarpı birinci payda
        public string mStokfiyat2(string stokKodu, string depoKodu) { return stsabitAlanOku(stokKodu, "SATIS_FIAT2*PAYDA_1"); }
        public string stokOLCU_BR2(string stokKodu) { return stsabitAlanOku(stokKodu, "OLCU_BR2"); }
        public string stokOLCU_BR3(string stokKodu) { return stsabitAlanOku(stokKodu, "OLCU_BR3"); }
        public string stokPAYDA_1(string stokKodu) { return stsabitAlanOku(stokKodu, "PAYDA_1"); }
        public string stokPAYDA2(string stokKodu) { return stsabitAlanOku(stokKodu, "PAYDA2"); }

        //Terminal ini dosyası: ANAHTAR=DEGER satırları; dosya ya da anahtar yoksa ""
        private string iniOku(string iniDosyasi, string anahtar)
        {
            try
            {
                // A missing or unreadable file throws here, and the catch turns that into "".
                foreach (string satir in File.ReadAllLines(iniDosyasi))
                {
                    // The first line starting with the key and "=" wins, with the value trimmed:
                    // "YAZICI=ETIKET1" gives "ETIKET1". The comparison is case-sensitive.
                    if (satir.StartsWith(anahtar + "=")) return satir.Substring(anahtar.Length + 1).Trim();
                }
            }
            catch
            {
            }
            return "";
        }

        public string terminalYazicisiNe(string kullanici, string iniDosyasi)
        {
            return iniOku(iniDosyasi, "YAZICI");
        }

        public string terminalEtiketSablonNe(string kullanici, string iniDosyasi, string anahtar)
        {
            return iniOku(iniDosyasi, anahtar);
        }

        /// <summary>
        /// Etikette stok adının kaç karakter basılacağı; çağıran int.Parse ettiği için boşsa "0".
        /// </summary>
        public string stokAdiUzunluguKac(string kullanici, string iniDosyasi)
        {
            string uzunluk = iniOku(iniDosyasi, "STOKADIUZUNLUGU");
            // A missing key gives "0" rather than "".
            return uzunluk == "" ? "0" : uzunluk;
        }

        /// <summary>
        /// Terminalin etiket ayarlarını, okuyucuların baktığı ini dosyasına yazar (dosya her
        /// seferinde yeniden yazılır).
        /// </summary>
        public void etiketParametreYaz(string terminalId, string ean13, string ean8, string code39, string yazici, string stokAdiUzunluk)
        {
            try
            {
                // The file for each terminal is named by its id in a fixed folder and replaced
                // whole. The keys written here are the ones iniOku looks up: YAZICI,
                // STOKADIUZUNLUGU and the template keys.
                File.WriteAllLines(@"C:\Program Files\NORVELIA\NetsisDepo\" + terminalId + ".ini", new string[] {
                    "SABLONDOSYASIEAN13=" + ean13,
                    "SABLONDOSYASIEAN8=" + ean8,
                    "SABLONDOSYASICODE39=" + code39,
                    "YAZICI=" + yazici,
                    "STOKADIUZUNLUGU=" + stokAdiUzunluk });
            }
            catch (Exception ex)
            {
                // A write failure, such as no permission on the folder, is only shown in a
                // message; the caller gets no result to check.
                MessageBox.Show("BILGI : " + ex.Message, "NORVELIA");
            }
        }
    }
}
