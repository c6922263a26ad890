/*
 * Runs the form's periodic transfer cycle and prints queued labels. A timer tick first calls
 * aktar, which reads the pending counts held in the form's text boxes and starts the matching
 * Norvelia transfer routines. It then calls sayisalOzet, which recounts done and pending rows into
 * those same text boxes and reloads the log list, so each cycle acts on the counts left by the
 * cycle before it. When labels are pending and printing is enabled, queued rows are printed
 * through .repx report layouts and then set inactive. Small lookup helpers and UI handlers set
 * static form fields and open other forms.
 */
using Microsoft.Win32;
using NorveliaServer;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using Image = System.Drawing.Image;
using Application = System.Windows.Forms.Application;
using Bitmap = System.Drawing.Bitmap;
using Graphics = System.Drawing.Graphics;
using Norvelia;
using Color = System.Drawing.Color;

namespace Norvelia
{
    public partial class frmAktarma : System.Windows.Forms.Form
    {
        #region Log ve Sayısal Özet
        /// <summary>
        /// Fills lvListe from ZZZ_LOGS, newest first by ID, with columns in the order HATA, ISLEM,
        /// ZAMAN, ID. It uses the shared Baglanti.conn between Baglan and Kapat. Any error is
        /// swallowed after closing. If the query itself fails, the old items stay in the list. If
        /// reading fails partway, the list holds only the rows read so far.
        /// </summary>
        private void doldur()
        {
            try
            {
                Baglanti.Baglan();
                string ek = "";
                // With the filter on, only rows whose HATA is not 'BASARILI' are listed.
                if (chkHata.Checked) { ek = " AND HATA<>'BASARILI'"; }
                string sql = "SELECT * FROM ZZZ_LOGS WHERE 1=1 " + ek + " ORDER BY ID DESC";
                SqlCommand exec = new SqlCommand(sql, Baglanti.conn);
                SqlDataReader al = exec.ExecuteReader();
                lvListe.Items.Clear();
                while (al.Read())
                {
                    ListViewItem itm = lvListe.Items.Add(al["HATA"].ToString()); itm.SubItems.Add(al["ISLEM"].ToString()); itm.SubItems.Add(al["ZAMAN"].ToString()); itm.SubItems.Add(al["ID"].ToString());
                }
                al.Close();
                Baglanti.Kapat();
            }
            catch
            {
                Baglanti.Kapat();
            }
        }
        /// <summary>
        /// Makes one SQLSayi call per counter. Each text box ends up holding a count of rows with
        /// AKTARILDI=1 (done) or AKTARILDI=0 (pending) in one staging table, optionally narrowed by
        /// GIRISCIKISTIPI 'G' or 'C'. aktar later parses these boxes as integers, so this method
        /// must have run, or the boxes must hold numbers, before aktar does.
        /// </summary>
        private void sayisalOzet()
        {
            Norvelia mb = new Norvelia();
            string sqlDATAktarilan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TABLODAT WHERE AKTARILDI=1";
            string sqlDATAktarilmayan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TABLODAT WHERE AKTARILDI=0";
            string sqlSUBSIPARISAktarilan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TABLOSIPARIS WHERE AKTARILDI=1 AND GIRISCIKISTIPI='C'";
            string sqlSUBSIPARISAktarilmayan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TABLOSIPARIS WHERE AKTARILDI=0 AND GIRISCIKISTIPI='C'";
            string sqlALISIRSALIYESIAktarilan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TABLOIRSALIYE WHERE AKTARILDI=1 AND GIRISCIKISTIPI='G'";
            string sqlALISIRSALIYESIAktarilmayan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TABLOIRSALIYE WHERE AKTARILDI=0 AND GIRISCIKISTIPI='G'";
            string sqlSATISIRSALIYESIAktarilan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TABLOIRSALIYE WHERE AKTARILDI=1 AND GIRISCIKISTIPI='C'";
            string sqlSATISIRSALIYESIAktarilmayan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TABLOIRSALIYE WHERE AKTARILDI=0 AND GIRISCIKISTIPI='C'";
            string sqlSAYIMAktarilan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TBLSAYIM WHERE AKTARILDI=1";
            string sqlSAYIMAktarilmayan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TBLSAYIM WHERE AKTARILDI=0";
            string sqlMSIPARISAktarilan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TABLOSIPARIS WHERE AKTARILDI=1 AND GIRISCIKISTIPI='C'";
            string sqlMSIPARISAktarilmayan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TABLOSIPARIS WHERE AKTARILDI=0 AND GIRISCIKISTIPI='C'";
            string sqlSSIPARISAktarilan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TABLOSIPARIS WHERE AKTARILDI=1 AND GIRISCIKISTIPI='G'";
            string sqlSSIPARISAktarilmayan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TABLOSIPARIS WHERE AKTARILDI=0 AND GIRISCIKISTIPI='G'";
            string sqlStokAktarilan = "SELECT COUNT(*) AS SAYI FROM ZZZ_STOK WHERE AKTARILDI=1";
            string sqlStokAktarilmayan = "SELECT COUNT(*) AS SAYI FROM ZZZ_STOK WHERE AKTARILDI=0";
            // Pending labels are the number of active shipment-label rows plus the summed MIKTAR
            // of the active label rows. For example, 2 active shipment rows and label rows with
            // MIKTAR 5 and 3 give 10. ISNULL keeps an empty table at 0 rather than NULL.
            string sqlAktarilmayanEtiket = "" +
                                           "SELECT SUM(T1.MIKTAR) AS SAYI FROM (\r\n" +
                                           "SELECT ISNULL(COUNT(*),0) as MIKTAR FROM MBTSEVKIYATETIKETLERI WHERE AKTIF=1\r\n" +
                                           "UNION ALL\r\n" +
                                           "SELECT ISNULL(SUM(MIKTAR),0) AS MIKTAR FROM MBTETIKETLER WHERE AKTIF=1\r\n" +
                                           ") T1" +
                                           "";
            // The same sum over rows already printed, which are the rows set to AKTIF=0.
            string sqlAktarilanEtiket = "" +
                                        "SELECT SUM(T1.MIKTAR) AS SAYI FROM (\r\n" +
                                        "SELECT ISNULL(COUNT(*),0) as MIKTAR FROM MBTSEVKIYATETIKETLERI WHERE AKTIF=0\r\n" +
                                        "UNION ALL\r\n" +
                                        "SELECT ISNULL(SUM(MIKTAR),0) AS MIKTAR FROM MBTETIKETLER WHERE AKTIF=0\r\n" +
                                        ") T1" +
                                        "";
            string sqlUretimAktarilmayan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TABLOURETIM WHERE AKTARILDI=0";
            string sqlUretimAktarilan = "SELECT COUNT(*) AS SAYI FROM ZZZ_TABLOURETIM WHERE AKTARILDI=1";

            this.txtDATAktarilan.Text = mb.SQLSayi(sqlDATAktarilan).ToString();
            this.txtDATAktarilmayan.Text = mb.SQLSayi(sqlDATAktarilmayan).ToString();
            this.txtSUBSIPARISAktarilan.Text = mb.SQLSayi(sqlSUBSIPARISAktarilan).ToString();
            this.txtSUBSIPARISAktarilmayan.Text = mb.SQLSayi(sqlSUBSIPARISAktarilmayan).ToString();
            this.txtALISIRSALIYESIAktarilan.Text = mb.SQLSayi(sqlALISIRSALIYESIAktarilan).ToString();
            this.txtALISIRSALIYESIAktarilmayan.Text = mb.SQLSayi(sqlALISIRSALIYESIAktarilmayan).ToString();
            this.txtSATISIRSALIYESIAktarilan.Text = mb.SQLSayi(sqlSATISIRSALIYESIAktarilan).ToString();
            this.txtSATISIRSALIYESIAktarilmayan.Text = mb.SQLSayi(sqlSATISIRSALIYESIAktarilmayan).ToString();
            this.txtSAYIMAktarilan.Text = mb.SQLSayi(sqlSAYIMAktarilan).ToString();
            this.txtSAYIMAktarilmayan.Text = mb.SQLSayi(sqlSAYIMAktarilmayan).ToString();
            this.txtMSIPARISAktarilan.Text = mb.SQLSayi(sqlMSIPARISAktarilan).ToString();
            this.txtMSIPARISAktarilmayan.Text = mb.SQLSayi(sqlMSIPARISAktarilmayan).ToString();
            this.txtSSIPARISAktarilan.Text = mb.SQLSayi(sqlSSIPARISAktarilan).ToString();
            this.txtSSIPARISAktarilmayan.Text = mb.SQLSayi(sqlSSIPARISAktarilmayan).ToString();
            this.txtStokAktarilan.Text = mb.SQLSayi(sqlStokAktarilan).ToString();
            this.txtStokAktarilmayan.Text = mb.SQLSayi(sqlStokAktarilmayan).ToString();
            this.txtAktarilanEtiket.Text = mb.SQLSayi(sqlAktarilanEtiket).ToString();
            this.txtAktarilmayanEtiket.Text = mb.SQLSayi(sqlAktarilmayanEtiket).ToString();
            this.txtUretimAktarilmayan.Text = mb.SQLSayi(sqlUretimAktarilmayan).ToString();
            this.txtUretimAktarilan.Text = mb.SQLSayi(sqlUretimAktarilan).ToString();
            // Reloads the log list last, so it also shows entries written by the transfers in this
            // cycle.
            doldur();
        }
        #endregion

        /// <summary>
        /// The timer is switched off for the whole cycle so a slow transfer or print run cannot
        /// start a second overlapping tick. It is switched back on only after the counts are
        /// refreshed. A modal message box raised inside the cycle keeps the timer off until it is
        /// dismissed.
        /// </summary>
        private void timerAktarma_Tick(object sender, EventArgs e)
        {
            this.timerAktarma.Enabled = false;
            Application.DoEvents();
            lblTimer.BackColor = Color.Red;
            aktar();
            sayisalOzet();
            this.timerAktarma.Enabled = true;
        }

        /// <summary>
        /// Each transfer runs only when its pending counter from the last sayisalOzet call is above
        /// zero. The steps run in a fixed order: count, DAT, the two delivery-note types, the
        /// orders, stock, production, and then labels.
        /// </summary>
        private void aktar()
        {

            System.Windows.Forms.Application.DoEvents();
            lblTimer.BackColor = Color.Green;
            Norvelia mb = new Norvelia();

            // int.Parse throws if any counter box is empty or not numeric. Nothing here catches
            // it, so the exception leaves the tick handler before the timer is re-enabled.
            if (int.Parse(this.txtSAYIMAktarilmayan.Text) > 0)
            {
                mb.NetsisSayimAktar();
            }

            if (int.Parse(this.txtDATAktarilmayan.Text) > 0)
            {
                mb.NetsisDATAktar(cmbDat.Text);
            }

            if (int.Parse(this.txtALISIRSALIYESIAktarilmayan.Text) > 0)
            {
                // The pair "G", 4 is paired with the ZZZ_TABLOIRSALIYE rows counted with
                // GIRISCIKISTIPI='G'. The call below uses "C", 3 for the 'C' rows.
                mb.NetsisIRSALIYEMASTERAktar("G", 4);
            }

            if (int.Parse(this.txtSATISIRSALIYESIAktarilmayan.Text) > 0)
            {
                mb.NetsisIRSALIYEMASTERAktar("C", 3);
            }

            if (int.Parse(this.txtSUBSIPARISAktarilmayan.Text) > 0)
            {
                mb.NetsisSIPARISAktar("C", 6);
            }

            if (int.Parse(this.txtSSIPARISAktarilmayan.Text) > 0)
            {
                mb.NetsisSIPARISAktar("G", 7);
            }

            // This counter is filled by the same query as txtSUBSIPARISAktarilmayan, and it calls
            // the same routine with the same arguments.
            if (int.Parse(this.txtMSIPARISAktarilmayan.Text) > 0)
            {
                mb.NetsisSIPARISAktar("C", 6);
            }

            if (int.Parse(this.txtStokAktarilmayan.Text) > 0)
            {


                mb.TBLSTSABITKaydet();
            }

            if (int.Parse(this.txtUretimAktarilmayan.Text) > 0)
            {
                mb.uretimAktar();
            }

            // Labels print only when both the pending label count is positive and the printer
            // checkbox is on. Otherwise they stay queued with AKTIF=1.
            if (int.Parse(this.txtAktarilmayanEtiket.Text) > 0)
            {
                if (chkYaziciAktif.Checked == true)
                {
                    // Ordinary labels are printed before shipment labels. Each method handles at
                    // most one queued row per call.
                    this.EtiketYazDevexSistemeTanimliOlanlar();
                    this.EtiketYazDevexSevkiyat();
                }
            }
            // The run counter goes down by one on each completed cycle. Its box must hold an
            // integer.
            int sayac = int.Parse(this.txtSayac.Text);
            sayac--;
            txtSayac.BackColor = Color.Green;
            this.txtSayac.Text = sayac.ToString();
        }

        /// <summary>
        /// Loads the newest TBLEVRAK BILGI blob for the given code, ordered by KAYITNO descending,
        /// and decodes it as an image. The image is written under the fixed Images folder as the
        /// code plus ".jpg", and the saved path is returned. The result is "" when no row matches.
        /// A null code is queried as "".
        /// </summary>
        public static string ReadImageFromSqlDatabase_StoredAsBinary(string stokKodu)
        {
            string retVal = "";
            SqlConnection conn = new SqlConnection(frmGiris.connString);
            conn.Open();
            string SQL = "SELECT TOP 1 BILGI FROM TBLEVRAK WHERE KOD=@kod ORDER BY KAYITNO DESC";
            SqlCommand execSQL = new SqlCommand(SQL, conn);
            execSQL.Parameters.AddWithValue("@kod", stokKodu ?? "");
            SqlDataReader okur = execSQL.ExecuteReader();
            if (okur.Read())
            {
                // The cast assumes BILGI holds bytes. A DBNull value makes the cast throw, and no
                // catch in this method closes the reader or connection.
                Byte[] imageBitsAsBinary = (Byte[])okur["BILGI"];
                // The image is declared inside the stream's using, so it is disposed first. GDI+
                // needs the source stream open for as long as the Image built from it is alive.
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(imageBitsAsBinary))
                using (Image img = Image.FromStream(ms))
                {
                    string savePath = @"C:\NetsisDepo\WS\Images\" + stokKodu + ".jpg";
                    retVal = savePath;
                    // Any earlier copy of the file is removed first, so a fresh save replaces it.
                    if (File.Exists(savePath)) { File.Delete(savePath); }
                    img.Save(savePath);

                }
            }
            okur.Close();
            conn.Close();
            return retVal;
        }
        /// <summary>
        /// Returns a new bitmap the same size as the input, with the picture turned about its
        /// center. When the angle is not a multiple of 180, or is 90 on a non-square image, the
        /// parts that fall outside the original bounds are cut off. The caller owns the returned
        /// bitmap.
        /// </summary>
        public static Image RotateImage(Image img, float rotationAngle)
        {
            //create an empty Bitmap image
            Bitmap bmp = new Bitmap(img.Width, img.Height);

            //turn the Bitmap into a Graphics object
            Graphics gfx = Graphics.FromImage(bmp);

            //now we set the rotation point to the center of our image
            gfx.TranslateTransform((float)bmp.Width / 2, (float)bmp.Height / 2);

            //now rotate the image
            gfx.RotateTransform(rotationAngle);

            // Moving the origin back means drawing at (0,0) lands centered on the pivot. For a
            // 200x100 image the origin goes to (100,50), rotates there, then shifts by (-100,-50).
            gfx.TranslateTransform(-(float)bmp.Width / 2, -(float)bmp.Height / 2);

            //set the InterpolationMode to HighQualityBicubic so to ensure a high
            //quality image once it is transformed to the specified size
            gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            //now draw our new image onto the graphics object
            gfx.DrawImage(img, new Point(0, 0));

            //dispose of our Graphics object
            gfx.Dispose();

            //return the image
            return bmp;
        }


        #region Yazdirma

        /// <summary>
        /// Joins SIPARISLER with TESLIM_TURLERI on the delivery-type code for the order with this
        /// serial and sequence. It returns "code-name", so code 3 with name X gives "3-X". The
        /// result is "" when no order matches or the query fails.
        /// </summary>
        private string siparistenTeslimTuruBul(string siparisSeri, string siparisSira)
        {
            string retVal = "";
            SqlConnection conn = new SqlConnection(frmGiris.connString);
            try
            {
                conn.Open();
                string SQL = "SELECT TOP 1 sip_teslimturu,tslt_ismi,sip_depono FROM SIPARISLER,TESLIM_TURLERI WHERE sip_teslimturu=tslt_kod and sip_evrakno_seri=@seri and sip_evrakno_sira=@sira";
                SqlCommand execSql = new SqlCommand(SQL, conn);
                execSql.Parameters.AddWithValue("@seri", siparisSeri);
                execSql.Parameters.AddWithValue("@sira", siparisSira);
                SqlDataReader okur = execSql.ExecuteReader();
                if (okur.Read())
                {
                    retVal = okur["sip_teslimturu"].ToString() + "-" + okur["tslt_ismi"].ToString();
                }
                okur.Close();
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
            return retVal;
        }
        /// <summary>
        /// Returns "name surname" of the first contact row for the given account code and address
        /// number. It returns "" when there is no row or on any error.
        /// </summary>
        private string YetkiliBul(string cari_kod, string adresNo)
        {
            string retVal = "";
            SqlConnection conn = new SqlConnection(frmGiris.connString);
            try
            {
                conn.Open();
                string SQL = "select mye_isim,mye_soyisim,mye_cep_telno,mye_email_adres from CARI_HESAP_YETKILILERI where mye_cari_kod=@cariKod and mye_adres_no=@adresNo";
                SqlCommand execSql = new SqlCommand(SQL, conn);
                execSql.Parameters.AddWithValue("@cariKod", cari_kod);
                execSql.Parameters.AddWithValue("@adresNo", adresNo);
                SqlDataReader okur = execSql.ExecuteReader();
                if (okur.Read())
                {
                    retVal = okur["mye_isim"].ToString() + " " + okur["mye_soyisim"].ToString();
                }
                okur.Close();
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
            return retVal;
        }
        /// <summary>
        /// Reads the address number from the first stock movement of the given delivery note. The
        /// default "0" is returned when no movement matches or the query fails, so callers always
        /// get a value they can use as a number.
        /// </summary>
        private string irsaliyedenAdresNoBul(string irsaliyeSeri, string irsaliyeSira)
        {
            string retVal = "0";
            SqlConnection conn = new SqlConnection(frmGiris.connString);
            try
            {
                conn.Open();
                string SQL = "SELECT sth_adres_no FROM STOK_HAREKETLERI WHERE sth_evrakno_seri=@seri and sth_evrakno_sira=@sira";
                SqlCommand execSql = new SqlCommand(SQL, conn);
                execSql.Parameters.AddWithValue("@seri", irsaliyeSeri);
                execSql.Parameters.AddWithValue("@sira", irsaliyeSira);
                SqlDataReader okur = execSql.ExecuteReader();
                if (okur.Read())
                {
                    retVal = okur["sth_adres_no"].ToString();
                }
                okur.Close();
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
            return retVal;
        }
        /// <summary>
        /// Works like irsaliyedenAdresNoBul, but returns the exit warehouse number, again falling
        /// back to "0".
        /// </summary>
        private string irsaliyedenDepoBul(string irsaliyeSeri, string irsaliyeSira)
        {
            string retVal = "0";
            SqlConnection conn = new SqlConnection(frmGiris.connString);
            try
            {
                conn.Open();
                string SQL = "SELECT sth_cikis_depo_no FROM STOK_HAREKETLERI WHERE sth_evrakno_seri=@seri and sth_evrakno_sira=@sira";
                SqlCommand execSql = new SqlCommand(SQL, conn);
                execSql.Parameters.AddWithValue("@seri", irsaliyeSeri);
                execSql.Parameters.AddWithValue("@sira", irsaliyeSira);
                SqlDataReader okur = execSql.ExecuteReader();
                if (okur.Read())
                {
                    retVal = okur["sth_cikis_depo_no"].ToString();
                }
                okur.Close();
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
            return retVal;
        }
        #region Devex ile Sevkiyat Etiketi Yazdirma Fonk
        /// <summary>
        /// Prints at most one active shipment-label row per call, taking the lowest TERMINALNO
        /// first. The row's template name is looked up as a .repx with a stored query. The query's
        /// placeholders become parameters bound to the row's EVRAKSERI, and the report prints to
        /// the row's printer. Errors are logged under the tag SEVKIYAT ETIKETI instead of being
        /// shown, so the timer loop is not blocked by a dialog.
        /// </summary>
        private void EtiketYazDevexSevkiyat()
        {
            SqlConnection conn = new SqlConnection(frmGiris.connString);
            SqlConnection connSablon = null;
            try
            {
                conn.Open();
                string SQL = "Select * FROM MBTSEVKIYATETIKETLERI WHERE AKTIF=1 ORDER BY TERMINALNO ASC";

                SqlDataReader okur;
                SqlCommand execSQL = new SqlCommand(SQL, conn);
                okur = execSQL.ExecuteReader();
                if (okur.Read())
                {
                    string fisSeriNo = "";
                    fisSeriNo = okur["EVRAKSERI"].ToString();
                    #region Sevkiyat Etiketini Devex ile Yazdirma
                    string sablonAdi = okur["SABLONADI"].ToString();
                    string repxDosyasi = "";
                    // This result is not used further down; the layout path comes from the
                    // MBTEVRAKSABLONLAR row instead.
                    repxDosyasi = NorveliaServer.clsGuncelle.kayitliSablonDosyaYolu(sablonAdi + ".repx");
                    string queryVarmi = NorveliaServer.clsGuncelle.kayitliSablonSorguCumlesiVarmi(sablonAdi + ".repx");
                    // Templates with no stored query are skipped here, but the row is still set
                    // inactive further below.
                    if (queryVarmi != "")
                    {
                        connSablon = new SqlConnection(frmGiris.connString);
                        connSablon.Open();
                        string SQLSablon = "SET DATEFORMAT ymd SELECT * FROM MBTEVRAKSABLONLAR WHERE DOSYAADI=@dosyaAdi";
                        SqlCommand execSQLSablon = new SqlCommand(SQLSablon, connSablon);
                        execSQLSablon.Parameters.AddWithValue("@dosyaAdi", sablonAdi + ".repx");
                        SqlDataReader okurSablon = execSQLSablon.ExecuteReader();
                        if (okurSablon.Read())
                        {
                            // When the layout file is missing, nothing prints, yet the row is
                            // still deactivated after the template block.
                            if (File.Exists(okurSablon["DOSYAYOLU"].ToString()))
                            {
                                int kutuMiktari = 1;
                                int suankiKutu = 1;
                                // A non-empty TOPLAMKOLI prints one label per box. A value of "0"
                                // prints nothing but still clears the row, and a non-numeric value
                                // throws into the logging catch.
                                if (okur["TOPLAMKOLI"].ToString() != "")//Kutu Basimi icin
                                {
                                    kutuMiktari = int.Parse(okur["TOPLAMKOLI"].ToString());
                                    // A new report is built for each box so #KOLINO# can differ.
                                    // With TOPLAMKOLI 3, the three queries get 1/3, 2/3 and 3/3
                                    // for #KOLINO#/#KOLITOTAL#.
                                    for (int i = 0; i < kutuMiktari; i++)
                                    {
                                        suankiKutu = i + 1;
                                        Default rapor = new Default();
                                        rapor.DisplayName = okurSablon["DOSYAADI"].ToString();
                                        rapor.Name = okurSablon["DOSYAADI"].ToString();

                                        rapor.LoadLayout(okurSablon["DOSYAYOLU"].ToString());
                                        // Both #FICHENO# and #FICHENUMBER# map to the single
                                        // @ficheNo parameter. The box placeholders are replaced as
                                        // plain text because they are whole numbers made here.
                                        string query = yerTutucuParametre(yerTutucuParametre(okurSablon["SORGUCUMLESI"].ToString(), "#FICHENO#", "@ficheNo"), "#FICHENUMBER#", "@ficheNo").
                                                 Replace("#KOLINO#", suankiKutu.ToString()).Replace("#KOLITOTAL#", kutuMiktari.ToString());
                                        rapor.DataSource = DataSetDondur(query, new SqlParameter("@ficheNo", fisSeriNo));
                                        rapor.ShowPrintStatusDialog = false;
                                        // Stored printer names use '*' where a backslash belongs,
                                        // so "**srv*lbl" becomes "\\srv\lbl".
                                        rapor.Print(okur["YAZICIADI"].ToString().Replace("*", "\\"));
                                    }
                                    Islemler.sqlCalistir("UPDATE MBTSEVKIYATETIKETLERI SET AKTIF=0 WHERE ID=" + okur["ID"].ToString(), false, "", "");

                                }
                                else
                                {
                                    Default rapor = new Default();
                                    rapor.DisplayName = okurSablon["DOSYAADI"].ToString();
                                    rapor.Name = okurSablon["DOSYAADI"].ToString();

                                    rapor.LoadLayout(okurSablon["DOSYAYOLU"].ToString());
                                    string query = yerTutucuParametre(yerTutucuParametre(okurSablon["SORGUCUMLESI"].ToString(), "#FICHENO#", "@ficheNo"), "#FICHENUMBER#", "@ficheNo");
                                    rapor.DataSource = DataSetDondur(query, new SqlParameter("@ficheNo", fisSeriNo));
                                    rapor.ShowPrintStatusDialog = false;
                                    rapor.Print(okur["YAZICIADI"].ToString().Replace("*", "\\"));
                                    Islemler.sqlCalistir("UPDATE MBTSEVKIYATETIKETLERI SET AKTIF=0 WHERE ID=" + okur["ID"].ToString(), false, "", "");
                                }

                            }
                        }
                        okurSablon.Close();
                        connSablon.Close();
                    }
                    // This update runs for any row that reached this point, printed or not, so a
                    // row with a missing template or layout does not stay at the head of the
                    // queue.
                    Islemler.sqlCalistir("UPDATE MBTSEVKIYATETIKETLERI SET AKTIF=0 WHERE ID=" + okur["ID"].ToString(), false, "", "");//ETIKET OLUSTURULDUKTAN SONRA YAZICIYA YAZDIRILIRKEN KOMUT GÖNDERILIYOR	
                    #endregion
                }
                okur.Close();
                conn.Close();
            }
            catch (System.Exception err)
            {
                // On failure the row keeps AKTIF=1 and is tried again on the next cycle.
                mob.Netsislogkaydet(err.Message, "SEVKIYAT ETIKETI", DateTime.Now.ToString(), "0");
                if (connSablon != null) connSablon.Close();
                conn.Close();
            }

        }
        #endregion

        /// <summary>
        /// Turns a text placeholder in a stored query into a SQL parameter name.
        /// </summary>
        private static string yerTutucuParametre(string sorgu, string yerTutucu, string parametreAdi)
        {
            // The quoted form is replaced first. For example, NO='#FICHENO#' becomes NO=@ficheNo,
            // not NO='@ficheNo', which would compare against the literal text. Only then is any
            // bare occurrence replaced.
            return sorgu.Replace("'" + yerTutucu + "'", parametreAdi).Replace(yerTutucu, parametreAdi);
        }

        /// <summary>
        /// The result always holds its rows in a table named "Dt", which the report templates bind
        /// to. If the query fails, the error goes to the caller, so no blank label is printed and
        /// the label row stays active.
        /// </summary>
        private System.Data.DataSet DataSetDondur(string sql, params SqlParameter[] parametreler)
        {
            SqlConnection conn = new SqlConnection(frmGiris.connString);
            DataSet DataSet = new DataSet();
            try
            {
                conn.Open();
                SqlDataAdapter DataAdapter = new SqlDataAdapter(sql, conn);
                DataAdapter.SelectCommand.Parameters.AddRange(parametreler);
                DataAdapter.Fill(DataSet, "Dt");
                conn.Close();
            }
            catch
            {
                conn.Close();
                throw;
            }
            return DataSet;
        }

        /// <summary>
        /// Unlike the overload that takes parameters, this one swallows errors. On failure the
        /// caller gets an empty DataSet with no "Dt" table.
        /// </summary>
        public System.Data.DataSet DataSetDondur(string sql)
        {
            SqlConnection conn = new SqlConnection(frmGiris.connString);
            DataSet DataSet = new DataSet();
            try
            {
                conn.Open();
                SqlDataAdapter DataAdapter = new SqlDataAdapter(sql, conn);
                DataAdapter.Fill(DataSet, "Dt");
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
            return DataSet;
        }

        #region 2.Etiket Tasarimlarini Okutup Yazdirma
        /// <summary>
        /// Prints at most one active label row (TOP 1) whose template is not one of the four
        /// shipment-type names. It uses printer definitions for this mode: in SERVER mode it
        /// matches by terminal and warehouse, and in LOKAL mode it also matches by printer name and
        /// this computer's name. Label fields are gathered into an EtiketClass list for layout-only
        /// templates. Templates with a stored query read their data through DataSetDondur instead.
        /// Errors are shown in a message box.
        /// </summary>
        private void EtiketYazDevexSistemeTanimliOlanlar()
        {
            SqlConnection conn = new SqlConnection(frmGiris.connString);
            SqlConnection connSablon = null;
            try
            {
                conn.Open();
                string SQL = "";
                // A DEPONO of 0 on the label matches a printer definition of any warehouse.
                if (frmGiris.yazdirmaTipiSunucumuLokalmi == "SERVER")
                {
                    SQL = "Select TOP 1 ETK.* FROM MBTETIKETLER ETK,MBTYAZICITANIMLARI YT WHERE YT.YAZDIRMATIPI='SERVER' AND ETK.AKTIF=1 AND ETK.SABLONADI NOT IN ('SevkiyatEtiketi','BuyukEtiket','DagiticiEtiket','KucukEtiket') AND (YT.DEPONO=ETK.DEPONO OR ETK.DEPONO=0) AND YT.TERMINALNO=ETK.TERMINALNO ORDER BY ETK.TERMINALNO ASC";
                }
                else
                {
                    SQL = "Select TOP 1 ETK.* FROM MBTETIKETLER ETK,MBTYAZICITANIMLARI YT WHERE ETK.YAZICIADI=YT.YAZICI AND YT.YAZDIRMATIPI='LOKAL' AND YT.BILGISAYARADI=@bilgisayarAdi AND ETK.AKTIF=1 AND ETK.SABLONADI NOT IN ('SevkiyatEtiketi','BuyukEtiket','DagiticiEtiket','KucukEtiket') AND (YT.DEPONO=ETK.DEPONO OR ETK.DEPONO=0) AND YT.TERMINALNO=ETK.TERMINALNO ORDER BY ETK.TERMINALNO ASC";
                }
                SqlDataReader okur;
                SqlCommand execSQL = new SqlCommand(SQL, conn);
                // The parameter is added in both modes. Only the LOKAL query refers to it, and a
                // null computer name is sent as "".
                execSQL.Parameters.AddWithValue("@bilgisayarAdi", frmGiris.bilgisayarAdi ?? "");
                okur = execSQL.ExecuteReader();
                // Every label read in the loop is added to this one list, which becomes the data
                // source of a layout-only template. Because the query is TOP 1, the list holds a
                // single label.
                EtiketClass eClass = new EtiketClass();
                while (okur.Read())
                {
                    EtiketClass ec = new EtiketClass();
                    // A scanned barcode fills all five barcode slots. Without one, slots 1-4 get
                    // the stock barcode and slot 5 gets "EA" + party + ";" + lot, so party P1 and
                    // lot 7 give "EAP1;7".
                    if (okur["OKUTULANBARKOD"].ToString() != "")
                    {
                        ec.Barkod1 = okur["OKUTULANBARKOD"].ToString();
                        ec.Barkod2 = okur["OKUTULANBARKOD"].ToString();
                        ec.Barkod3 = okur["OKUTULANBARKOD"].ToString();
                        ec.Barkod4 = okur["OKUTULANBARKOD"].ToString();
                        ec.Barkod5 = okur["OKUTULANBARKOD"].ToString();
                    }
                    else
                    {
                        string stokKodBarkod = Stoklar.stokBarkodNe(okur["STOKKODU"].ToString());
                        string partilSktBarkodu = "EA" + okur["PARTIKODU"].ToString() + ";" + okur["LOTNO"].ToString();
                        ec.Barkod1 = stokKodBarkod;
                        ec.Barkod2 = stokKodBarkod;
                        ec.Barkod3 = stokKodBarkod;
                        ec.Barkod4 = stokKodBarkod;
                        ec.Barkod5 = partilSktBarkodu;
                    }
                    ec.BasimTarihi = String.Format("{0:dd-MM-yyyy HH:mm:ss}", DateTime.Now);
                    ec.Fiyat = Stoklar.stokFiyatiNe(okur["STOKKODU"].ToString(), okur["DEPONO"].ToString());
                    ec.BirimKodu = Stoklar.stokBirimNe(okur["STOKKODU"].ToString());
                    // An empty or "0" setting falls back to price column 1.
                    string kolon = Islemler.parametreDegerOku("BIRIMFIYATBIRIMNO", "-1");
                    if (kolon == "" || kolon == "0") kolon = "1";
                    ec.BirimFiyat = Stoklar.stokBirimFiyatiNe(okur["STOKKODU"].ToString(), okur["DEPONO"].ToString(), kolon);

                    ec.FiyatDegisiklikTarihi = String.Format("{0:dd-MM-yyyy}", Stoklar.stokFiyatiDegisiklikTarihi(okur["STOKKODU"].ToString(), okur["DEPONO"].ToString()));
                    ec.Boyut = "";
                    ec.DovizKodu = "TL";
                    ec.EECKodu = "";
                    ec.FirmaAdi = "";
                    ec.Gorunum = "";
                    ec.IcAmbalajAdedi = "";
                    ec.Icindekiler = "";
                    ec.LotNo = okur["LOTNO"].ToString();
                    ec.Mensei = Stoklar.stokYerliUretimMiOku(okur["STOKKODU"].ToString());
                    ec.Miktar = okur["MIKTAR"].ToString();
                    ec.PartiKodu = okur["PARTIKODU"].ToString();
                    ec.PartiLotBarkodu = okur["STOKKODU"].ToString() + ";" + okur["PARTIKODU"].ToString() + ";" + okur["LOTNO"].ToString();
                    ec.QRCodeData = okur["STOKKODU"].ToString() + ";" + okur["PARTIKODU"].ToString() + ";" + okur["LOTNO"].ToString();
                    ec.SeriNumarasi = okur["SERINUMARASI"].ToString();
                    ec.SeriNumarasiBarkodu = okur["SERINUMARASI"].ToString();
                    ec.SonKullanmaTarihi = Stoklar.partiLotKartiSKT(okur["PARTIKODU"].ToString(), okur["LOTNO"].ToString(), okur["STOKKODU"].ToString());
                    ec.StokAdi1 = Stoklar.stokAdiNe(okur["STOKKODU"].ToString());
                    ec.StokAdi2 = Stoklar.stokAdiNe(okur["STOKKODU"].ToString());
                    ec.StokKodu = okur["STOKKODU"].ToString();
                    ec.UrunAciklamasi = "";
                    // An empty setting counts as "TAKIP YOK", which marks the label "TY".
                    // Otherwise the label gets "E" or "H" depending on Stoklar.stokYerliUretimMi.
                    string yerlimiColumn = Islemler.parametreDegerOku("YERLIURETIMKOLONU", "-1");
                    if (yerlimiColumn == "") yerlimiColumn = "TAKIP YOK";
                    if (yerlimiColumn != "TAKIP YOK")
                    {
                        if (Stoklar.stokYerliUretimMi(okur["STOKKODU"].ToString()))
                        {
                            ec.YerliUretim = "E";
                        }
                        else
                        {
                            ec.YerliUretim = "H";
                        }
                    }
                    else
                    {
                        ec.YerliUretim = "TY";

                    }
                    eClass.Lists.Add(ec);

                    #region 1.Etiket Tasarimi
                    string burdakiSablonAdi = okur["SABLONADI"].ToString();
                    string repxDosyasi = "";
                    repxDosyasi = NorveliaServer.clsGuncelle.kayitliSablonDosyaYolu(burdakiSablonAdi + ".repx");
                    string query = "";
                    query = NorveliaServer.clsGuncelle.kayitliSablonSorguCumlesiVarmi(burdakiSablonAdi + ".repx");
                    // A layout file with no stored query is printed from the in-memory label list.
                    // A stored query takes the database path below. A row matching neither is set
                    // inactive, as a shipment label with a broken template is, so it does not hold
                    // up the labels queued behind it.
                    if (repxDosyasi != "" && query == "")
                    {
                        BosEtiket rapor = new BosEtiket();
                        rapor.LoadLayout(repxDosyasi);
                        rapor.DataSource = eClass.Lists;
                        // ETIKETMIKTARI must be numeric, or the parse throws into the message-box
                        // catch. Zero or a negative value prints nothing but still clears the row.
                        int yazdirilacakEtiketSayisi = System.Int32.Parse(okur["ETIKETMIKTARI"].ToString());
                        // Counts above 100 are cut back to a single copy, so 250 prints once.
                        if (yazdirilacakEtiketSayisi > 100) yazdirilacakEtiketSayisi = 1;
                        for (int i = 0; i < yazdirilacakEtiketSayisi; i++)
                        {
                            rapor.Print(okur["YAZICIADI"].ToString());
                        }
                        Islemler.sqlCalistir("UPDATE MBTETIKETLER SET AKTIF=0 WHERE ID=" + okur["ID"].ToString(), false, "", "");
                    }
                    #endregion
                    #region 2.Etiket Tasarimlarini Veritabanindan Okutup Yazdirma
                    else if (query != "")
                    {
                        connSablon = new SqlConnection(frmGiris.connString);
                        connSablon.Open();
                        string SQLSablon = "SET DATEFORMAT ymd SELECT * FROM MBTEVRAKSABLONLAR WHERE DOSYAADI=@dosyaAdi";
                        SqlCommand execSQLSablon = new SqlCommand(SQLSablon, connSablon);
                        execSQLSablon.Parameters.AddWithValue("@dosyaAdi", burdakiSablonAdi + ".repx");
                        SqlDataReader okurSablon = execSQLSablon.ExecuteReader();
                        if (okurSablon.Read())
                        {
                            if (File.Exists(okurSablon["DOSYAYOLU"].ToString()))
                            {
                                Default rapor = new Default();
                                rapor.DisplayName = okurSablon["DOSYAADI"].ToString();
                                rapor.Name = okurSablon["DOSYAADI"].ToString();

                                rapor.LoadLayout(okurSablon["DOSYAYOLU"].ToString());
                                // #PRODUCTCODE#, #PARTYNUMBER# and #SERIALNUMBER# become
                                // parameters bound to the row's stock code, party code and serial
                                // number.
                                string query2 = yerTutucuParametre(yerTutucuParametre(yerTutucuParametre(okurSablon["SORGUCUMLESI"].ToString(), "#PRODUCTCODE#", "@productCode"), "#PARTYNUMBER#", "@partyNumber"), "#SERIALNUMBER#", "@serialNumber");
                                rapor.DataSource = DataSetDondur(query2,
                                    new SqlParameter("@productCode", okur["STOKKODU"].ToString()),
                                    new SqlParameter("@partyNumber", okur["PARTIKODU"].ToString()),
                                    new SqlParameter("@serialNumber", okur["SERINUMARASI"].ToString()));
                                int yazdirilacakEtiketSayisi = 1;
                                yazdirilacakEtiketSayisi = int.Parse(okur["ETIKETMIKTARI"].ToString());
                                // This path allows up to 1000 copies before falling back to one,
                                // unlike the limit of 100 on the layout-only path.
                                if (yazdirilacakEtiketSayisi > 1000) yazdirilacakEtiketSayisi = 1;
                                rapor.ShowPrintStatusDialog = false;
                                for (int i = 0; i < yazdirilacakEtiketSayisi; i++)
                                {
                                    rapor.Print(okur["YAZICIADI"].ToString());

                                }
                                // Only this branch deactivates the row. If the template row or its
                                // layout file is missing, the label stays active and is tried
                                // again on the next cycle.
                                Islemler.sqlCalistir("UPDATE MBTETIKETLER SET AKTIF=0 WHERE ID=" + okur["ID"].ToString(), false, "", "");
                            }
                        }
                        okurSablon.Close();
                        connSablon.Close();
                    }
                    else
                    {
                        Islemler.sqlCalistir("UPDATE MBTETIKETLER SET AKTIF=0 WHERE ID=" + okur["ID"].ToString(), false, "", "");
                    }
                    #endregion
                }

                okur.Close();
                conn.Close();
            }
            catch (System.Exception err)
            {
                // The modal box halts the tick until it is closed, and the row keeps AKTIF=1.
                MessageBox.Show(err.Message);
                if (connSablon != null) connSablon.Close();
                conn.Close();
            }

        }
        #endregion
        #endregion

        private void timerAktarma2_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads the log list so the error-only filter takes effect at once.
        /// </summary>
        private void chkHata_CheckedChanged(object sender, EventArgs e)
        {
            doldur();
        }

        private void btnLogTemizle_Click(object sender, EventArgs e)
        {
            Norvelia mb = new Norvelia();
            // Removes only successful log entries, so error rows stay visible.
            mb.SQLCalistirNorvelia("DELETE FROM ZZZ_LOGS WHERE HATA='BASARILI'", 1);
            mb = null;
        }

        /// <summary>
        /// Closing this form ends the whole application.
        /// </summary>
        private void frmAktarma_Closed(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void ntfmbt_Click(object sender, EventArgs e)
        {
            this.Visible = true;
        }

        /// <summary>
        /// The form is only hidden, not closed, so the timers keep running. Clicking ntfmbt shows
        /// it again.
        /// </summary>
        private void btnKucul_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        private void btnEtiketKaydet_Click(object sender, EventArgs e)
        {
            Norvelia mb = new Norvelia();
            // Passes the six text box values in this order: terminal, EAN-13, EAN-8, Code 39,
            // printer and stock-name length.
            mb.etiketParametreYaz(txtTerminalID.Text, txtEan13.Text, txtEan8.Text, txtCode39.Text, txtYazici.Text, txtStokAdiUzunluk.Text);
            mb = null;
        }

        /// <summary>
        /// Stores the checkbox state in a static field as 1 or 0, where other code can read it
        /// without this form instance.
        /// </summary>
        private void chkElleGirisIzni_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkElleGirisIzni.Checked)
            {
                frmAktarma.elGirisIzni = 1;
            }
            else
            {
                frmAktarma.elGirisIzni = 0;
            }
        }

        /// <summary>
        /// An empty selection keeps the previous static terminal number and moves focus back to the
        /// combo box.
        /// </summary>
        private void cmbTerminal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbTerminal.Text != "")
            {
                frmAktarma.terminalNo = this.cmbTerminal.Text;
            }
            else
            {
                this.cmbTerminal.Focus();
            }
        }

        private void btnSayim_Click(object sender, EventArgs e)
        {
            frmSayim frsayim = new frmSayim();
            frsayim.Show();
            frsayim = null;
        }

        /// <summary>
        /// Passes the maximum label count as raw text; any parsing happens inside BarkodEtiketYaz.
        /// </summary>
        private void timerEtiket_Tick(object sender, EventArgs e)
        {
            Norvelia mb = new Norvelia();
            mb.BarkodEtiketYaz(txtMaksimumEtiketMiktari.Text);
            mb = null;
        }

        private void btnStokKartlari_Click(object sender, EventArgs e)
        {
            // Opens the stock card form modally, so this form waits until it is closed.
            frmStokKartlari frSK = new frmStokKartlari();
            frSK.ShowDialog();
        }

        private void btnSorgula_Click(object sender, EventArgs e)
        {
            this.terminalNoSorgula();
        }
    }
}
