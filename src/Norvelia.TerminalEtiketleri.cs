/*
 * Turns pending label rows in ZZZ_MBTETIKET into print jobs, one job per terminal and pallet
 * group. Both methods group active rows by USERCODE, TIPI, PALETSAYISI and PALETNO. For each group
 * they fill the TIPI.PRN template once per copy, replacing the frmGiris placeholder strings with
 * stock, price, customer and row values, and write the result to a dated PRN file in the
 * terminal's folder. BarkodEtiketYazRawPrint sends that file's text straight to the printer named
 * for the terminal and then sets ETIKETYAZILDIMI=1. BarkodEtiketYaz copies the file to an LPT port
 * through a generated batch file and also sets AKTIF=0. The outer group query, the inner row query
 * and the updates each use a separate DbConnection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
namespace Norvelia
{
    public partial class Norvelia
    {
        /// <summary>
        /// Prints each pending label group by sending its filled PRN text to the terminal's printer
        /// as one raw string. etiketSayisi caps the copies of each row and must parse as a long.
        /// Only SqlException is caught, so a FormatException from the parses or an IO error from
        /// the template and backup files reaches the caller.
        /// </summary>
        public void BarkodEtiketYazRawPrint(string etiketSayisi)
        {

            // Conn carries the outer group reader for the whole loop and is also closed in the
            // SqlException handler.
            DbConnection Conn = new DbConnection();
            try
            {
                // The first file name is the date with no zero padding, with day, month and year
                // joined by dots. It is built once per call and shared by all groups.
                string yeniDosyaAdi = DateTime.Now.Day.ToString() + "." + DateTime.Now.Month.ToString() + "." + DateTime.Now.Year.ToString();
                // USERCODE is overwritten from each group row before it is used.
                string USERCODE = "0";
                Conn.Baglan();
                // Each returned row defines a group: same USERCODE, TIPI, PALETSAYISI and PALETNO.
                // The inner query loads the whole group, so each group is returned once.
                string yaz = "SELECT DISTINCT USERCODE,TIPI,PALETSAYISI,PALETNO FROM ZZZ_MBTETIKET WHERE AKTIF=1 AND ETIKETYAZILDIMI=0 AND TIPI<>'SEVKIYAT' ORDER BY USERCODE,PALETSAYISI,PALETNO ASC";
                SqlDataReader Oku;
                SqlCommand Komut = new SqlCommand(yaz, Conn.conn);
                // Oku stays open on Conn until every group is done, which is why the row query and
                // the updates open their own connections.
                Oku = Komut.ExecuteReader();
                // The base folder ends in a backslash. NORVELIA + USERCODE + ".ini" therefore
                // names a file such as 2.ini directly in this folder, and NORVELIA + USERCODE
                // names a subfolder.
                string NORVELIA = @"C:\Program Files\NORVELIA\NetsisDepo\";
                while (Oku.Read())
                {
                    // USERCODE is trimmed because it is used to build paths and is later parsed as
                    // an int for the inner query.
                    USERCODE = Oku["USERCODE"].ToString().Trim();
                    int lptNo = int.Parse(USERCODE) + 1;
                    string portNoString = "LPT" + lptNo.ToString();
                    string printBatFile = NORVELIA + "\\barkod" + USERCODE + ".bat";
                    // The printer name comes from the terminal's own .ini file. An empty result
                    // skips the whole group: no PRN file is written and its rows stay pending for
                    // the next call.
                    string yazicisi = terminalYazicisiNe(USERCODE, NORVELIA + USERCODE + ".ini");
                    if (yazicisi != "")
                    {
                        // Backups go to one folder per terminal per day, named day_month_year
                        // without padding. Directory.CreateDirectory also creates the missing
                        // terminal folder above it.
                        if (!Directory.Exists(NORVELIA + USERCODE + "\\" + DateTime.Today.Day.ToString() + "_" + DateTime.Today.Month.ToString() + "_" + DateTime.Today.Year.ToString()))
                        {
                            Directory.CreateDirectory(NORVELIA + USERCODE + "\\" + DateTime.Today.Day.ToString() + "_" + DateTime.Today.Month.ToString() + "_" + DateTime.Today.Year.ToString());
                        }


                        // This is the first candidate path, built from the date-only name.
                        string backupFile = NORVELIA + USERCODE + "\\" + DateTime.Today.Day.ToString() + "_" + DateTime.Today.Month.ToString() + "_" + DateTime.Today.Year.ToString() + "\\" + yeniDosyaAdi + ".PRN";
                        // Once today's date-named file exists, the name gains the time to the
                        // millisecond. The variable is not reset, so later groups in this run keep
                        // the timestamped form. A StreamWriter on an existing path replaces that file.
                        if (File.Exists(backupFile)) { yeniDosyaAdi = DateTime.Now.Day.ToString() + "." + DateTime.Now.Month.ToString() + "." + DateTime.Now.Year.ToString() + "." + DateTime.Now.Hour.ToString() + "." + DateTime.Now.Minute.ToString() + "." + DateTime.Now.Second.ToString() + "." + DateTime.Now.Millisecond.ToString(); }
                        // The path is rebuilt because the check above may have replaced
                        // yeniDosyaAdi with the timestamped name.
                        backupFile = NORVELIA + USERCODE + "\\" + DateTime.Today.Day.ToString() + "_" + DateTime.Today.Month.ToString() + "_" + DateTime.Today.Year.ToString() + "\\" + yeniDosyaAdi + ".PRN";
                        // One writer stays open for the whole group, so every copy of every row in
                        // the group is appended to this single PRN file.
                        TextWriter printFile = new StreamWriter(backupFile);

                        // A second connection is needed because Oku is still open on Conn, and a
                        // SqlConnection allows only one open reader unless MARS is enabled.
                        DbConnection Conn2 = new DbConnection();
                        Conn2.Baglan();
                        // Rows come back in ascending ID order, so labels print in that order.
                        // ISNULL lets a group whose pallet fields are NULL match the empty strings
                        // taken from the outer row.
                        SqlCommand Komut2 = new SqlCommand("SELECT  * FROM ZZZ_MBTETIKET WHERE AKTIF=1 AND ETIKETYAZILDIMI=0 AND USERCODE=@USERCODE AND TIPI=@TIPI AND ISNULL(PALETSAYISI,'')=@PALETSAYISI AND ISNULL(PALETNO,'')=@PALETNO ORDER BY ID ASC", Conn2.conn);
                        // USERCODE is sent as an int. A non-numeric value throws FormatException
                        // before the query runs.
                        Komut2.Parameters.AddWithValue("@USERCODE", int.Parse(USERCODE));
                        // TIPI is trimmed here. SQL Server ignores trailing spaces in =
                        // comparisons, so trailing spaces in the stored value still match.
                        Komut2.Parameters.AddWithValue("@TIPI", Oku["TIPI"].ToString().Trim());
                        Komut2.Parameters.AddWithValue("@PALETSAYISI", Oku["PALETSAYISI"].ToString());
                        Komut2.Parameters.AddWithValue("@PALETNO", Oku["PALETNO"].ToString());
                        SqlDataReader Oku2 = Komut2.ExecuteReader();
                        // idler collects the IDs of every row written to the file, so only those
                        // rows are flagged once the print succeeds.
                        List<object> idler = new List<object>();
                        while (Oku2.Read())
                        {
                            string sablonDosyaAdi = "";
                            // The stock name width is read from the terminal's .ini for each row
                            // and must parse as an int.
                            int stokAdiUzunlugu = int.Parse(stokAdiUzunluguKac(USERCODE, NORVELIA + USERCODE + ".ini"));
                            // The template file is named after the label type, e.g. TIPI "RAF"
                            // reads RAF.PRN from the NORVELIA folder.
                            sablonDosyaAdi = Oku2["TIPI"].ToString().Trim() + ".PRN";
                            // The template comes from the NORVELIA folder for each row, because
                            // rows of different TIPI would use different files.
                            string dosyaYolu = NORVELIA + "\\" + sablonDosyaAdi;
                            TextReader readFile = new StreamReader(dosyaYolu);
                            string line = "";
                            long kopyaSayisi = 0;
                            // MIKTAR must be a whole number, because long.Parse rejects a value
                            // such as "2.5". For example, MIKTAR 5 with etiketSayisi "3" gives 3
                            // copies, and MIKTAR 2 gives 2. MIKTAR 0 writes nothing, but the row's
                            // ID is still collected below.
                            kopyaSayisi = long.Parse(Oku2["MIKTAR"].ToString());
                            if (kopyaSayisi > long.Parse(etiketSayisi)) { kopyaSayisi = long.Parse(etiketSayisi); }
                            for (int miktarSayac = 0; miktarSayac < kopyaSayisi; miktarSayac++)
                            {
                                // The previous copy read the template to its end, so it is
                                // reopened to start again at its first line. A 10-line template
                                // with 3 copies writes 30 lines.
                                if (miktarSayac > 0)
                                {
                                    readFile.Close();
                                    readFile = new StreamReader(dosyaYolu);
                                }
                                // Each template line gets every substitution, and every stock,
                                // price and customer value is looked up again for each line.
                                while ((line = readFile.ReadLine()) != null)
                                {
                                    string barkodDegeri = Oku2["BARKOD"].ToString();
                                    string stokKodu = stokKoduNeBarkod(barkodDegeri);
                                    // Trailing spaces are appended before soldanOku is given the
                                    // configured width, so a name shorter than stokAdiUzunlugu
                                    // still has characters to fill that width.
                                    string stokAdi = stokAdiNe(stokKodu) + "                                                       ";
                                    stokAdi = soldanOku(stokAdi, stokAdiUzunlugu);
                                    string stokFiyati = stokFiyatiNe(stokKodu, Oku2["DEPONO"].ToString());
                                    // The unit price placeholder is always filled with "0".
                                    string birimFiyati = "0";
                                    string stokBirimi = stokBirimNe(stokKodu);
                                    // The printed date is zero-padded as dd.mm.yyyy, unlike the
                                    // unpadded folder and file names.
                                    string tarih = DateTime.Today.Day.ToString().PadLeft(2, '0') + "." + DateTime.Today.Month.ToString().PadLeft(2, '0') + "." + DateTime.Today.Year.ToString();
                                    // Prices are passed through sayiCevir with 2 and followed by
                                    // one space. The second, list and third prices below get the
                                    // same treatment.
                                    stokFiyati = sayiCevir(stokFiyati, 2) + " ";
                                    string kull1 = kull1s(stokKodu);
                                    string kull2 = kull2s(stokKodu);
                                    string kull3 = kull3s(stokKodu);

                                    string barkod2 = stokBarkod2(stokKodu);
                                    string barkod3 = stokBarkod3(stokKodu);
                                    string fiyat2 = stokfiyat2(stokKodu, Oku2["DEPONO"].ToString());
                                    fiyat2 = sayiCevir(fiyat2, 2) + " ";
                                    string mFiyat2 = mStokfiyat2(stokKodu, Oku2["DEPONO"].ToString());
                                    mFiyat2 = sayiCevir(mFiyat2, 2) + " ";
                                    string fiyat3 = stokfiyat3(stokKodu, Oku2["DEPONO"].ToString());
                                    fiyat3 = sayiCevir(fiyat3, 2) + " ";
                                    string birim2 = stokOLCU_BR2(stokKodu);
                                    string birim3 = stokOLCU_BR3(stokKodu);
                                    // Only the whole part of each unit factor is printed, via
                                    // sayininTamKismi with 2.
                                    string birim2Katsayi = sayininTamKismi(stokPAYDA_1(stokKodu), 2);
                                    string birim3Katsayi = sayininTamKismi(stokPAYDA2(stokKodu), 2);
                                    // When the third unit's factor comes out as "1", both its
                                    // factor and the third price placeholders are filled with
                                    // empty text.
                                    if (birim3Katsayi == "1") { birim3Katsayi = ""; fiyat3 = ""; }
                                    string partiNo = Oku2["PARTINO"].ToString().Trim();
                                    string eTarihi = Oku2["ETIKETTARIHI"].ToString().Trim();
                                    // Slashes in the stored label date become dots, so a value
                                    // such as 01/02/... prints as 01.02....
                                    eTarihi = eTarihi.Replace("/", ".");
                                    // Replacements run in this fixed order on the same string. If
                                    // a substituted value contains the text of a later
                                    // placeholder, that text is replaced too.
                                    line = line.Replace(frmGiris.stokAdiEtiket, stokAdi);
                                    line = line.Replace(frmGiris.stokBarkoduEtiket, barkodDegeri);
                                    line = line.Replace(frmGiris.stokFiyatiEtiket, stokFiyati);
                                    line = line.Replace(frmGiris.stokBirimFiyatiEtiket, birimFiyati);
                                    line = line.Replace(frmGiris.tarihEtiket, tarih);
                                    line = line.Replace(frmGiris.stokBirimiEtiket, stokBirimi);
                                    line = line.Replace(frmGiris.stokKoduEtiket, stokKodu);
                                    line = line.Replace(frmGiris.aciklama1, kull1);
                                    line = line.Replace(frmGiris.aciklama2, kull2);
                                    line = line.Replace(frmGiris.aciklama3, kull3);
                                    line = line.Replace(frmGiris.partiNo, partiNo);
                                    line = line.Replace(frmGiris.etiketTarihi, eTarihi);
                                    line = line.Replace(frmGiris.barkod2, barkod2);
                                    line = line.Replace(frmGiris.barkod3, barkod3);
                                    line = line.Replace(frmGiris.fiyat2, fiyat2);
                                    line = line.Replace(frmGiris.mFiyat2, mFiyat2);
                                    line = line.Replace(frmGiris.fiyat3, fiyat3);
                                    line = line.Replace(frmGiris.birim2, birim2);
                                    line = line.Replace(frmGiris.birim3, birim3);
                                    line = line.Replace(frmGiris.birim2Katsayi, birim2Katsayi);
                                    line = line.Replace(frmGiris.birim3Katsayi, birim3Katsayi);

                                    // Customer and shipment fields come straight from the label
                                    // row, trimmed.
                                    string musteriKodu = Oku2["MUSTERIKODU"].ToString().Trim();
                                    line = line.Replace(frmGiris.musteriKodu, musteriKodu);
                                    string sevkMusteriKodu = Oku2["SEVKMUSTERIKODU"].ToString().Trim();
                                    line = line.Replace(frmGiris.sevkMusteriKodu, sevkMusteriKodu);
                                    // The shipment customer's title is looked up by the trimmed
                                    // SEVKMUSTERIKODU.
                                    string sevkUnvan = MusteriUnvani(Oku2["SEVKMUSTERIKODU"].ToString().Trim());
                                    line = line.Replace(frmGiris.sevkUnvan, sevkUnvan);
                                    // BARKOD1 and BARKOD4 to BARKOD_20 are taken from the row's
                                    // own columns, while barkod2 and barkod3 above come from the
                                    // stock record.
                                    line = line.Replace(frmGiris.barkod1, Oku2["BARKOD1"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod4, Oku2["BARKOD4"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod5, Oku2["BARKOD5"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod6, Oku2["BARKOD6"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod7, Oku2["BARKOD7"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod8, Oku2["BARKOD8"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod9, Oku2["BARKOD9"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_10, Oku2["BARKOD_10"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_11, Oku2["BARKOD_11"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_12, Oku2["BARKOD_12"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_13, Oku2["BARKOD_13"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_14, Oku2["BARKOD_14"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_15, Oku2["BARKOD_15"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_16, Oku2["BARKOD_16"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_17, Oku2["BARKOD_17"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_18, Oku2["BARKOD_18"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_19, Oku2["BARKOD_19"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_20, Oku2["BARKOD_20"].ToString().Trim());
                                    line = line.Replace(frmGiris.sevkMiktar, Oku2["SEVKMIKTAR"].ToString().Trim());
                                    // Pallet count and number fill their placeholders with the
                                    // same values that defined this group.
                                    line = line.Replace(frmGiris.paletSayisi, Oku2["PALETSAYISI"].ToString().Trim());
                                    line = line.Replace(frmGiris.paletNo, Oku2["PALETNO"].ToString().Trim());

                                    // The listed Turkish letters are folded to ASCII counterparts
                                    // after substitution, so both template text and filled values
                                    // are affected.
                                    line = line.Replace("İ", "I");
                                    line = line.Replace("ş", "s");
                                    line = line.Replace("ı", "i");
                                    line = line.Replace("Ş", "S");
                                    line = line.Replace("Ü", "U");
                                    line = line.Replace("ü", "u");
                                    line = line.Replace("Ü", "U");
                                    line = line.Replace("ç", "c");
                                    line = line.Replace("Ğ", "G");
                                    line = line.Replace("ğ", "g");
                                    line = line.Replace("Ç", "C");
                                    line = line.Replace("Ö", "O");
                                    line = line.Replace("ö", "o");
                                    // Every asterisk is removed from the finished line, including
                                    // any that came from a substituted value.
                                    line = line.Replace("*", "");

                                    // Each finished line goes to the PRN file with a line break
                                    // appended.
                                    printFile.WriteLine(line);
                                    birim3Katsayi = "";

                                }
                            }
                            readFile.Close();
                            readFile = null;
                            // The ID is recorded after all copies are written, whatever the copy
                            // count was.
                            idler.Add(Oku2["ID"]);


                        }
                        // The inner reader is closed before its connection.
                        Oku2.Close();
                        Conn2.Kapat();
                        // Closing the writer flushes the PRN file to disk before it is read back
                        // below.
                        printFile.Close();
                        printFile = null;

                        // The whole PRN file is read into one string using the system's default
                        // ANSI code page.
                        StreamReader sr = new StreamReader(backupFile, System.Text.Encoding.Default);
                        string yazilacak = sr.ReadToEnd();
                        sr.Close();

                        bool durum = false;
                        // A false result leaves the job flags unchanged, and the rows are picked
                        // up again on the next run.
                        durum = RawPrinterHelper.SendStringToPrinter(yazicisi, yazilacak);

                        if (durum == true)
                        {
                            // The printed flag is set on every row of the group that went into the
                            // job, by its ID.
                            DbConnection Conn3 = new DbConnection();
                            Conn3.Baglan();
                            foreach (object id in idler)
                            {
                                // Each ID gets its own UPDATE command on the one Conn3 connection.
                                // AKTIF stays 1, so the rows are excluded only by the
                                // ETIKETYAZILDIMI filter in the outer query.
                                SqlCommand Komut3 = new SqlCommand("UPDATE ZZZ_MBTETIKET SET ETIKETYAZILDIMI=1 WHERE ID=@ID", Conn3.conn);
                                Komut3.Parameters.AddWithValue("@ID", id);
                                Komut3.ExecuteNonQuery();
                            }
                            Conn3.Kapat();
                        }
                    }
                }
                // The outer reader is closed before its connection once every group is handled.
                Oku.Close();
                Conn.Kapat();
            }
            catch (System.Data.SqlClient.SqlException oError)
            {
                Conn.Kapat();
                // The SQL error text is shown in a message box. The chosen button is not used and
                // the method returns normally.
                MessageBox.Show("BILGI : " + oError.Message, "NORVELIA", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }





        /// <summary>
        /// Prints each label group through a generated batch file that copies the PRN file to an
        /// LPT port mapped to the terminal's printer. The group's rows are then retired by setting
        /// AKTIF=0.
        /// </summary>
        public void BarkodEtiketYaz(string etiketSayisi)
        {

            // As in the raw print path, Conn holds the open group reader for the whole loop and is
            // closed in the SqlException handler.
            DbConnection Conn = new DbConnection();
            try
            {
                // The date-only file name is shared by all groups and is replaced by a timestamped
                // name once today's file exists.
                string yeniDosyaAdi = DateTime.Now.Day.ToString() + "." + DateTime.Now.Month.ToString() + "." + DateTime.Now.Year.ToString();
                string USERCODE = "0";
                Conn.Baglan();
                // There is no ETIKETYAZILDIMI filter here. Rows drop out only once the update
                // below sets AKTIF=0. Each returned row is one group, loaded by the inner query.
                string yaz = "SELECT DISTINCT USERCODE,TIPI,PALETSAYISI,PALETNO FROM ZZZ_MBTETIKET WHERE AKTIF=1 AND TIPI<>'SEVKIYAT' ORDER BY USERCODE,PALETSAYISI,PALETNO ASC";
                SqlDataReader Oku;
                SqlCommand Komut = new SqlCommand(yaz, Conn.conn);
                // Oku stays open on Conn through the whole loop, so the row query and the updates
                // need other connections.
                Oku = Komut.ExecuteReader();
                string NORVELIA = @"C:\Program Files\NORVELIA\NetsisDepo\";
                while (Oku.Read())
                {
                    USERCODE = Oku["USERCODE"].ToString().Trim();
                    // The terminal number selects the port: USERCODE 0 maps to LPT1 and 2 maps to
                    // LPT3. A non-numeric USERCODE throws FormatException, which the handler below
                    // does not catch.
                    int lptNo = int.Parse(USERCODE) + 1;
                    string portNoString = "LPT" + lptNo.ToString();
                    // Each terminal has one batch file, barkod plus USERCODE with the .bat
                    // extension, in the NORVELIA folder. It is rewritten for every printed group.
                    string printBatFile = NORVELIA + "\\barkod" + USERCODE + ".bat";
                    // An empty printer name skips the group, so its rows stay AKTIF=1 and return
                    // on the next call.
                    string yazicisi = terminalYazicisiNe(USERCODE, NORVELIA + USERCODE + ".ini");
                    if (yazicisi != "")
                    {

                        // The per-terminal, per-day backup folder is created on first use,
                        // together with the terminal folder if that is missing.
                        if (!Directory.Exists(NORVELIA + USERCODE + "\\" + DateTime.Today.Day.ToString() + "_" + DateTime.Today.Month.ToString() + "_" + DateTime.Today.Year.ToString()))
                        {
                            Directory.CreateDirectory(NORVELIA + USERCODE + "\\" + DateTime.Today.Day.ToString() + "_" + DateTime.Today.Month.ToString() + "_" + DateTime.Today.Year.ToString());
                        }


                        string backupFile = NORVELIA + USERCODE + "\\" + DateTime.Today.Day.ToString() + "_" + DateTime.Today.Month.ToString() + "_" + DateTime.Today.Year.ToString() + "\\" + yeniDosyaAdi + ".PRN";
                        // If today's file exists, a name with the time to the millisecond is used.
                        // StreamWriter replaces any file with the same name.
                        if (File.Exists(backupFile))
                        {
                            yeniDosyaAdi = DateTime.Now.Day.ToString() + "." + DateTime.Now.Month.ToString() + "." + DateTime.Now.Year.ToString() + "." + DateTime.Now.Hour.ToString() + "." + DateTime.Now.Minute.ToString() + "." + DateTime.Now.Second.ToString() + "." + DateTime.Now.Millisecond.ToString();
                        }


                        backupFile = NORVELIA + USERCODE + "\\" + DateTime.Today.Day.ToString() + "_" + DateTime.Today.Month.ToString() + "_" + DateTime.Today.Year.ToString() + "\\" + yeniDosyaAdi + ".PRN";
                        // The writer stays open for the whole group, collecting every copy of
                        // every row into one file.
                        TextWriter printFile = new StreamWriter(backupFile);

                        DbConnection Conn2 = new DbConnection();
                        Conn2.Baglan();
                        // ISNULL makes NULL pallet fields compare as '', as DBNull.ToString() does
                        // for the outer row.
                        SqlCommand Komut2 = new SqlCommand("SELECT  * FROM ZZZ_MBTETIKET WHERE AKTIF=1 AND USERCODE=@USERCODE AND TIPI=@TIPI AND ISNULL(PALETSAYISI,'')=@PALETSAYISI AND ISNULL(PALETNO,'')=@PALETNO ORDER BY ID ASC", Conn2.conn);
                        // USERCODE is parsed again as an int to match the column in the inner
                        // query.
                        Komut2.Parameters.AddWithValue("@USERCODE", int.Parse(USERCODE));
                        // TIPI is passed untrimmed here, and SQL Server's = comparison ignores
                        // trailing spaces either way.
                        Komut2.Parameters.AddWithValue("@TIPI", Oku["TIPI"].ToString());
                        Komut2.Parameters.AddWithValue("@PALETSAYISI", Oku["PALETSAYISI"].ToString());
                        Komut2.Parameters.AddWithValue("@PALETNO", Oku["PALETNO"].ToString());
                        // Rows are read in ascending ID order on Conn2, while Oku still holds
                        // Conn.
                        SqlDataReader Oku2 = Komut2.ExecuteReader();
                        List<object> idler = new List<object>();
                        while (Oku2.Read())
                        {
                            string sablonDosyaAdi = "";
                            // The name width setting must parse as an int and is read again for
                            // each row.
                            int stokAdiUzunlugu = int.Parse(stokAdiUzunluguKac(USERCODE, NORVELIA + USERCODE + ".ini"));
                            sablonDosyaAdi = Oku2["TIPI"].ToString().Trim() + ".PRN";
                            string dosyaYolu = NORVELIA + "\\" + sablonDosyaAdi;
                            // The template path is built from the row's trimmed TIPI, and the file
                            // is opened once per row.
                            TextReader readFile = new StreamReader(dosyaYolu);
                            string line = "";
                            long kopyaSayisi = 0;
                            kopyaSayisi = long.Parse(Oku2["MIKTAR"].ToString());
                            // The copy count is the smaller of MIKTAR and etiketSayisi. For
                            // example, MIKTAR 4 with etiketSayisi "10" gives 4 copies. Both values
                            // must parse as long.
                            if (kopyaSayisi > long.Parse(etiketSayisi)) { kopyaSayisi = long.Parse(etiketSayisi); }
                            for (int miktarSayac = 0; miktarSayac < kopyaSayisi; miktarSayac++)
                            {
                                // Each copy after the first reopens the template, because the
                                // previous pass read it to its end.
                                if (miktarSayac > 0)
                                {
                                    readFile.Close();
                                    readFile = new StreamReader(dosyaYolu);
                                }
                                while ((line = readFile.ReadLine()) != null)
                                {
                                    // All values are looked up again for every template line of
                                    // every copy.
                                    string barkodDegeri = Oku2["BARKOD"].ToString();
                                    string stokKodu = stokKoduNeBarkod(barkodDegeri);
                                    string stokAdi = stokAdiNe(stokKodu) + "                                                       ";
                                    stokAdi = soldanOku(stokAdi, stokAdiUzunlugu);
                                    string stokFiyati = stokFiyatiNe(stokKodu, Oku2["DEPONO"].ToString());
                                    // The unit price placeholder always gets "0".
                                    string birimFiyati = "0";
                                    string stokBirimi = stokBirimNe(stokKodu);
                                    // The label date is zero-padded as dd.mm.yyyy.
                                    string tarih = DateTime.Today.Day.ToString().PadLeft(2, '0') + "." + DateTime.Today.Month.ToString().PadLeft(2, '0') + "." + DateTime.Today.Year.ToString();
                                    stokFiyati = sayiCevir(stokFiyati, 2) + " ";
                                    string kull1 = kull1s(stokKodu);
                                    string kull2 = kull2s(stokKodu);
                                    string kull3 = kull3s(stokKodu);

                                    string barkod2 = stokBarkod2(stokKodu);
                                    string barkod3 = stokBarkod3(stokKodu);
                                    string fiyat2 = stokfiyat2(stokKodu, Oku2["DEPONO"].ToString());
                                    fiyat2 = sayiCevir(fiyat2, 2) + " ";
                                    string mFiyat2 = mStokfiyat2(stokKodu, Oku2["DEPONO"].ToString());
                                    mFiyat2 = sayiCevir(mFiyat2, 2) + " ";
                                    string fiyat3 = stokfiyat3(stokKodu, Oku2["DEPONO"].ToString());
                                    fiyat3 = sayiCevir(fiyat3, 2) + " ";
                                    string birim2 = stokOLCU_BR2(stokKodu);
                                    string birim3 = stokOLCU_BR3(stokKodu);
                                    string birim2Katsayi = sayininTamKismi(stokPAYDA_1(stokKodu), 2);
                                    string birim3Katsayi = sayininTamKismi(stokPAYDA2(stokKodu), 2);
                                    // A third-unit factor of "1" blanks both that factor and the
                                    // third price on the label.
                                    if (birim3Katsayi == "1") { birim3Katsayi = ""; fiyat3 = ""; }
                                    string partiNo = Oku2["PARTINO"].ToString().Trim();
                                    string eTarihi = Oku2["ETIKETTARIHI"].ToString().Trim();
                                    // Slashes in ETIKETTARIHI are printed as dots.
                                    eTarihi = eTarihi.Replace("/", ".");
                                    // Substitution follows this fixed order on the same string, so
                                    // a value containing a later placeholder's text would also be
                                    // replaced.
                                    line = line.Replace(frmGiris.stokAdiEtiket, stokAdi);
                                    line = line.Replace(frmGiris.stokBarkoduEtiket, barkodDegeri);
                                    line = line.Replace(frmGiris.stokFiyatiEtiket, stokFiyati);
                                    line = line.Replace(frmGiris.stokBirimFiyatiEtiket, birimFiyati);
                                    line = line.Replace(frmGiris.tarihEtiket, tarih);
                                    line = line.Replace(frmGiris.stokBirimiEtiket, stokBirimi);
                                    line = line.Replace(frmGiris.stokKoduEtiket, stokKodu);
                                    line = line.Replace(frmGiris.aciklama1, kull1);
                                    line = line.Replace(frmGiris.aciklama2, kull2);
                                    line = line.Replace(frmGiris.aciklama3, kull3);
                                    line = line.Replace(frmGiris.partiNo, partiNo);
                                    line = line.Replace(frmGiris.etiketTarihi, eTarihi);
                                    line = line.Replace(frmGiris.barkod2, barkod2);
                                    line = line.Replace(frmGiris.barkod3, barkod3);
                                    line = line.Replace(frmGiris.fiyat2, fiyat2);
                                    line = line.Replace(frmGiris.mFiyat2, mFiyat2);
                                    line = line.Replace(frmGiris.fiyat3, fiyat3);
                                    line = line.Replace(frmGiris.birim2, birim2);
                                    line = line.Replace(frmGiris.birim3, birim3);
                                    line = line.Replace(frmGiris.birim2Katsayi, birim2Katsayi);
                                    line = line.Replace(frmGiris.birim3Katsayi, birim3Katsayi);

                                    string musteriKodu = Oku2["MUSTERIKODU"].ToString().Trim();
                                    line = line.Replace(frmGiris.musteriKodu, musteriKodu);
                                    string sevkMusteriKodu = Oku2["SEVKMUSTERIKODU"].ToString().Trim();
                                    line = line.Replace(frmGiris.sevkMusteriKodu, sevkMusteriKodu);
                                    // The customer title is looked up for the shipment customer
                                    // code, not for MUSTERIKODU.
                                    string sevkUnvan = MusteriUnvani(Oku2["SEVKMUSTERIKODU"].ToString().Trim());
                                    line = line.Replace(frmGiris.sevkUnvan, sevkUnvan);
                                    // These barcode fields are read directly from the label row
                                    // and trimmed.
                                    line = line.Replace(frmGiris.barkod1, Oku2["BARKOD1"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod4, Oku2["BARKOD4"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod5, Oku2["BARKOD5"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod6, Oku2["BARKOD6"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod7, Oku2["BARKOD7"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod8, Oku2["BARKOD8"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod9, Oku2["BARKOD9"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_10, Oku2["BARKOD_10"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_11, Oku2["BARKOD_11"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_12, Oku2["BARKOD_12"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_13, Oku2["BARKOD_13"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_14, Oku2["BARKOD_14"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_15, Oku2["BARKOD_15"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_16, Oku2["BARKOD_16"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_17, Oku2["BARKOD_17"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_18, Oku2["BARKOD_18"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_19, Oku2["BARKOD_19"].ToString().Trim());
                                    line = line.Replace(frmGiris.barkod_20, Oku2["BARKOD_20"].ToString().Trim());
                                    line = line.Replace(frmGiris.sevkMiktar, Oku2["SEVKMIKTAR"].ToString().Trim());
                                    line = line.Replace(frmGiris.paletSayisi, Oku2["PALETSAYISI"].ToString().Trim());
                                    line = line.Replace(frmGiris.paletNo, Oku2["PALETNO"].ToString().Trim());

                                    // After substitution, the listed Turkish letters become ASCII
                                    // letters and asterisks are removed from the whole line.
                                    line = line.Replace("İ", "I");
                                    line = line.Replace("ş", "s");
                                    line = line.Replace("ı", "i");
                                    line = line.Replace("Ş", "S");
                                    line = line.Replace("Ü", "U");
                                    line = line.Replace("ü", "u");
                                    line = line.Replace("Ü", "U");
                                    line = line.Replace("ç", "c");
                                    line = line.Replace("Ğ", "G");
                                    line = line.Replace("ğ", "g");
                                    line = line.Replace("Ç", "C");
                                    line = line.Replace("Ö", "O");
                                    line = line.Replace("ö", "o");
                                    line = line.Replace("*", "");

                                    // Every processed template line is appended to the group's PRN
                                    // file.
                                    printFile.WriteLine(line);
                                    birim3Katsayi = "";

                                }
                            }
                            readFile.Close();
                            readFile = null;

                            // Both branches write the same three commands, so the batch always
                            // ends up holding exactly these lines. It is rewritten after each row,
                            // always pointing at the same backupFile.
                            if (File.Exists(printBatFile))
                            {
                                File.Delete(printBatFile);
                                TextWriter printBat = new StreamWriter(printBatFile);
                                // The batch drops any existing mapping of the LPT port, maps the
                                // port to yazicisi, then copies the PRN file to the port. For
                                // USERCODE 0 that uses LPT1.
                                printBat.WriteLine("NET USE " + portNoString + " /DELETE /yes");
                                printBat.WriteLine("NET USE " + portNoString + " " + yazicisi + " /yes");
                                printBat.WriteLine("COPY \"" + backupFile + "\" " + portNoString + ":");
                                printBat.Close();
                                printBat = null;
                            }
                            else
                            {
                                TextWriter printBat = new StreamWriter(printBatFile);
                                printBat.WriteLine("NET USE " + portNoString + " /DELETE /yes");
                                printBat.WriteLine("NET USE " + portNoString + " " + yazicisi + " /yes");
                                printBat.WriteLine("COPY \"" + backupFile + "\" " + portNoString + ":");
                                printBat.Close();
                                printBat = null;
                            }
                            // The ID is collected only after the row's copies are written and the
                            // batch file is in place.
                            idler.Add(Oku2["ID"]);
                        }
                        // The inner reader is closed before its connection, and the group's PRN
                        // writer is closed before the batch copies it.
                        Oku2.Close();
                        Conn2.Kapat();
                        printFile.Close();
                        printFile = null;
                        // The batch runs minimized, once for the group's whole file. Its rows are
                        // retired only when the batch ends without an error.
                        if (idler.Count > 0)
                        {
                            // Starting the batch only when idler has IDs means a group whose inner
                            // query returns no rows runs no batch, though its empty PRN file
                            // remains.
                            Process myProcess = new Process();
                            myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                            myProcess.EnableRaisingEvents = true;
                            myProcess.StartInfo.FileName = printBatFile;
                            myProcess.Start();
                            // WaitForExit blocks the calling thread until the batch finishes, so
                            // groups are sent one after another.
                            myProcess.WaitForExit();
                            // A nonzero exit code leaves the rows AKTIF=1, so they are printed
                            // again on the next call, while this group's PRN file stays in the
                            // backup folder.
                            if (myProcess.ExitCode == 0)
                            {
                                DbConnection Conn3 = new DbConnection();
                                Conn3.Baglan();
                                // AKTIF=0 removes the rows from the outer query on later runs.
                                foreach (object id in idler)
                                {
                                    // Setting ETIKETYAZILDIMI=1 as well keeps these rows flagged
                                    // as printed, matching what the raw print path records.
                                    SqlCommand Komut3 = new SqlCommand("UPDATE ZZZ_MBTETIKET SET AKTIF=0,ETIKETYAZILDIMI=1 WHERE ID=@ID", Conn3.conn);
                                    // The IDs come from the inner reader, so each printed row is
                                    // retired by its own ID.
                                    Komut3.Parameters.AddWithValue("@ID", id);
                                    Komut3.ExecuteNonQuery();
                                }
                                Conn3.Kapat();
                            }
                            // The process object is released whether or not the rows were updated.
                            myProcess.Dispose();
                            myProcess = null;
                        }
                    }
                }
                // The outer reader and its connection are closed only after every group has been
                // processed.
                Oku.Close();
                Conn.Kapat();
            }
            catch (System.Data.SqlClient.SqlException oError)
            {
                Conn.Kapat();
                // SQL errors end the loop early. Groups already updated stay updated, and the rest
                // wait for the next call.
                MessageBox.Show("BILGI : " + oError.Message, "NORVELIA", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }


    }
}
