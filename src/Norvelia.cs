/*
 * Moves pending rows of one slip from the ZZZ_TABLODAT staging table into TBLSTHAR stock lines,
 * TBLSERITRA serial rows and TBLFATUIRS document headers, then flags each row and logs the result.
 * Each staging row yields a matching pair: an outgoing type '8' line from DEPO_KODU and an
 * incoming type '9' line into HDEPO_KODU. Rows with the same stock code are merged into one line,
 * and header counts and totals are built up one row at a time. frmGiris.lokalDepoUygulamasiVarmi
 * picks the column layout: "0" keeps real party codes, and any other value writes
 * '000000000000000' as the party. The smaller methods set AKTARILDI or KONTROLEDILDI flags on
 * staging tables, or query TBLFATUIRS and TBLSTHAR in the database named by
 * frmGiris.sirketVeritabani.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Media;

namespace Norvelia
{
    public partial class Norvelia
    {
        /// <summary>
        /// Works through the unsent rows of slip FISNO one at a time, and the order of steps inside
        /// each pass matters. The line inserts and updates run first, then the line numbers are
        /// read back for the serial rows, then the slip's line count is read again for the headers,
        /// and only after that is the row flagged. satisFiyatiTipi chooses how each stock price is
        /// looked up.
        /// </summary>
        public void NetsisDATAktarFisno(string FISNO,string satisFiyatiTipi)
        {
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                // Only rows still at AKTARILDI=0 are read. A row is flagged at the end of its own
                // pass, so once it has been processed it is not picked up again on a later call.
                string strSql = "SELECT * FROM ZZZ_TABLODAT WHERE AKTARILDI=0 AND FISNO=@FISNO";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, db.conn);
                // A null FISNO becomes an empty string. It then matches only staging rows whose
                // FISNO is empty.
                cmd.Parameters.AddWithValue("@FISNO", FISNO ?? "");
                System.Data.SqlClient.SqlDataReader myreader = cmd.ExecuteReader();
                while (myreader.Read())
                {
                    // The currency type must be an integer string. A NULL or non-numeric value
                    // throws, and the catch below then stops the whole slip and logs the error.
                    int DOVTIP = int.Parse(myreader["DOVTIP"].ToString());

                    //Fiş numarasına ait kalem adedi bilgisi alınır.
                    int KALEMSATIRI;
                    // SAYAC is the line count NetsisDATKalemMiktari returns before this row is
                    // written, plus one. It becomes SIRA on both the '8' line and the '9' line.
                    // For example, a count of 3 gives SIRA 4.
                    KALEMSATIRI = NetsisDATKalemMiktari(FISNO);
                    int SAYAC = KALEMSATIRI + 1;

                    // Read once per row. "0" selects the statements that carry CARI_KODU and
                    // CARI_KODU2. Any other value selects the "cari" variants, which use the zero
                    // party code and put the depot pair text in the description.
                    string lokalDepoUygulamasiVarmi = frmGiris.lokalDepoUygulamasiVarmi;

                    double stokFiyati = 0;
                    double satirTutari = 0;
                    // "SON NET GIRIS FIYATI" takes the price from stokFiyatiNeSonGirisNet. Every
                    // other price type is passed on to stokFiyatiNeField. Both return strings that
                    // double.Parse reads under the current culture, so a non-numeric result throws
                    // and aborts the slip.
                    if (satisFiyatiTipi != "SON NET GIRIS FIYATI")
                    {
                        stokFiyati = double.Parse(stokFiyatiNeField(myreader["STOK_KODU"].ToString(), satisFiyatiTipi));
                    }
                    else if (satisFiyatiTipi == "SON NET GIRIS FIYATI")
                    {
                        stokFiyati = double.Parse(stokFiyatiNeSonGirisNet(myreader["STOK_KODU"].ToString()));
                    }
                    else
                    {
                        stokFiyati = 0;
                    }

                    // Line amount = quantity × unit price. For example, MIKTAR 2.5 at price 40
                    // gives 100. This amount is added to BRUTTUTAR and GENELTOPLAM of both
                    // headers.
                    satirTutari = double.Parse(myreader["MIKTAR"].ToString()) * stokFiyati;

                    string PROJE_KODU;

                    //Eğer PROJE_KODU tablodat alanında NULL ise.
                    if (myreader["PROJE_KODU"].ToString() == "")
                    {
                        PROJE_KODU = null;

                        //Açıklama alanı doluysa.
                        if (myreader["ACIKLAMA"].ToString() != "")
                        {
                            string projeKodu = siparisProjeKodu(myreader["CARI_KODU"].ToString(), myreader["ACIKLAMA"].ToString());
                            if (projeKodu != "") 
                            {
                                PROJE_KODU = projeKodu;
                            }
                        }
                    }
                    else
                    {
                        PROJE_KODU = myreader["PROJE_KODU"].ToString();
                    }

                    // An empty extra field is sent as DBNull, not as an empty string.
                    string EKALAN1 = null;
                    if (myreader["EKALAN1"].ToString() != "")
                    {
                        EKALAN1 = myreader["EKALAN1"].ToString();
                    }

                    string STHAR_CARIKOD = "";
                    // Built as "DEPO-HDEPO" from the trimmed codes and then passed through
                    // soldanOku with 30. For example, DEPO_KODU "10 " and HDEPO_KODU "20" give
                    // "10-20". The cari layout uses it as the line description and as the serial
                    // row's HARACIK.
                    STHAR_CARIKOD = soldanOku(myreader["DEPO_KODU"].ToString().Trim()+"-"+ myreader["HDEPO_KODU"].ToString().Trim(), 30);

                    // The parameter array that follows is passed to every statement for this row,
                    // so each statement uses only the names it contains. @ACIKLAMA8 holds the
                    // destination party CARI_KODU2 and @ACIKLAMA9 holds the source party
                    // CARI_KODU, so each side's description names the other side.
                    string ACIKLAMA = myreader["ACIKLAMA"].ToString();

                    //Satırın metin alanları komutlara parametre olarak verilir
                    System.Data.SqlClient.SqlParameter[] degerler = {
                        new System.Data.SqlClient.SqlParameter("@STOK_KODU", myreader["STOK_KODU"].ToString()),
                        new System.Data.SqlClient.SqlParameter("@FISNO", myreader["FISNO"].ToString()),
                        new System.Data.SqlClient.SqlParameter("@CARI_KODU", myreader["CARI_KODU"].ToString()),
                        new System.Data.SqlClient.SqlParameter("@CARI_KODU2", myreader["CARI_KODU2"].ToString()),
                        new System.Data.SqlClient.SqlParameter("@ACIKLAMA8", myreader["CARI_KODU2"].ToString().Trim()),
                        new System.Data.SqlClient.SqlParameter("@ACIKLAMA9", myreader["CARI_KODU"].ToString().Trim()),
                        new System.Data.SqlClient.SqlParameter("@STHAR_CARIKOD", STHAR_CARIKOD),
                        new System.Data.SqlClient.SqlParameter("@ACIKLAMA", ACIKLAMA),
                        new System.Data.SqlClient.SqlParameter("@EKALAN1", (object)EKALAN1 ?? DBNull.Value),
                        new System.Data.SqlClient.SqlParameter("@PROJE_KODU", (object)PROJE_KODU ?? DBNull.Value),
                        new System.Data.SqlClient.SqlParameter("@SERINO", myreader["SERINO"].ToString()) };

                    //8 nolu satır irsaliyelerinin kaydedilmesi
                    string strSqlIRSALIYE8;
                    // Outgoing '8' line: GCKOD 'C', source depot and branch, party CARI_KODU, and
                    // the destination depot in I_YEDEK8. Numbers are put straight into the SQL
                    // text with commas turned into dots, so "2,5" becomes 2.5. TARIH is written as
                    // MM/dd/yyyy and read back with CONVERT style 101. STHAR_NF and STHAR_BF both
                    // hold the unit price.
                    strSqlIRSALIYE8 = "INSERT INTO TBLSTHAR (STOK_KODU,FISNO,STHAR_GCMIK,STHAR_GCKOD,STHAR_TARIH,DEPO_KODU,STHAR_ACIKLAMA,STHAR_FTIRSIP,STHAR_HTUR," +
                        "STHAR_BGTIP,SIRA,STHAR_CARIKOD,OLCUBR,VADE_TARIHI,SUBE_KODU,C_YEDEK6,I_YEDEK8,ONAYTIPI,ONAYNUM,D_YEDEK10,STHAR_NF,STHAR_BF,EKALAN1,PROJE_KODU," +
                        "FIYATTARIHI,LISTE_FIAT,STHAR_DOVTIP) VALUES " +
                        "(@STOK_KODU,@FISNO," + myreader["MIKTAR"].ToString().Replace(",",".") + ",'C',CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101), " +
                        "" + myreader["DEPO_KODU"].ToString() + ",@ACIKLAMA8,'8','B','I'," + SAYAC.ToString() + ",@CARI_KODU,1, " +
                        "CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101)," + myreader["SUBE_KODU"].ToString() + ",''," + myreader["HDEPO_KODU"].ToString() + ",'A',0, " +
                        "CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101)," + stokFiyati.ToString().Replace(",", ".") + "," + stokFiyati.ToString().Replace(",", ".") + ",@EKALAN1,@PROJE_KODU,CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101),1,'" + DOVTIP.ToString() + "')";

                    string strSqlIRSALIYE8cari;
                    // The cari layout keeps the same columns, but STHAR_CARIKOD is the zero code,
                    // the description is the "DEPO-HDEPO" text and C_YEDEK6 is 'D'.
                    strSqlIRSALIYE8cari = "INSERT INTO TBLSTHAR (STOK_KODU,FISNO,STHAR_GCMIK,STHAR_GCKOD,STHAR_TARIH,DEPO_KODU,STHAR_ACIKLAMA,STHAR_FTIRSIP,STHAR_HTUR," +
                        "STHAR_BGTIP,SIRA,STHAR_CARIKOD,OLCUBR,VADE_TARIHI,SUBE_KODU,C_YEDEK6,I_YEDEK8,ONAYTIPI,ONAYNUM,D_YEDEK10,STHAR_NF,STHAR_BF,EKALAN1,PROJE_KODU," +
                        "FIYATTARIHI,LISTE_FIAT,STHAR_DOVTIP) VALUES " +
                        "(@STOK_KODU,@FISNO," + myreader["MIKTAR"].ToString().Replace(",", ".") + ",'C',CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101), " +
                        "" + myreader["DEPO_KODU"].ToString() + ",@STHAR_CARIKOD,'8','B','I'," + SAYAC.ToString() + ",'000000000000000',1, " +
                        "CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101)," + myreader["SUBE_KODU"].ToString() + ",'D'," + myreader["HDEPO_KODU"].ToString() + ",'A',0, " +
                        "CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101)," + stokFiyati.ToString().Replace(",", ".") + "," + stokFiyati.ToString().Replace(",", ".") + ",@EKALAN1,@PROJE_KODU,CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101),1,'" + DOVTIP.ToString() + "')";

                    //8 nolu kaydı varsa sadece miktar artıyor
                    if (!NetsisDATSatirKaydiVarmi(myreader["FISNO"].ToString(), "8", "B", myreader["STOK_KODU"].ToString()))
                    {
                        string strSqlEkle;
                        // This branch runs only when no '8'/'B' line exists yet for this slip and
                        // stock code. Otherwise the else branch adds the quantity to the existing
                        // line. For example, two staging rows of the same stock with 2 and 3 end
                        // as one line of 5, keeping the first row's price and SIRA.
                        if (lokalDepoUygulamasiVarmi == "0")
                        {
                            strSqlEkle = strSqlIRSALIYE8;
                        }
                        else
                        {
                            strSqlEkle = strSqlIRSALIYE8cari;
                        }

                        SQLCalistirNorvelia(strSqlEkle, 0, degerler);
                    }
                    else
                    {
                        string strSQLIRSALIYE8UPDATE;
                        if (lokalDepoUygulamasiVarmi == "0")
                        {
                            // This WHERE clause must match the party code the insert used under
                            // the same layout. Otherwise the update finds no line and the quantity
                            // is not added.
                            strSQLIRSALIYE8UPDATE = "UPDATE TBLSTHAR SET STHAR_GCMIK=STHAR_GCMIK+" + myreader["MIKTAR"].ToString().Replace(",", ".") + " WHERE FISNO=@FISNO AND STOK_KODU=@STOK_KODU AND STHAR_FTIRSIP='8' AND STHAR_CARIKOD=@CARI_KODU";
                        }
                        else
                        {
                            strSQLIRSALIYE8UPDATE = "UPDATE TBLSTHAR SET STHAR_GCMIK=STHAR_GCMIK+" + myreader["MIKTAR"].ToString().Replace(",", ".") + " WHERE FISNO=@FISNO AND STOK_KODU=@STOK_KODU AND STHAR_FTIRSIP='8' AND STHAR_CARIKOD='000000000000000'";
                        }
                        SQLCalistirNorvelia(strSQLIRSALIYE8UPDATE, 0, degerler);
                    }

                    string strSQLSERIIRSALIYE8;
                    // Read only after the '8' insert or update, so it points at the line this row
                    // just created or increased. The number is stored as STRA_INC and ties the
                    // serial row to that stock line.
                    int STRAINCNETSIS = NetsisDATSatirNumarasi(myreader["FISNO"].ToString(), "8", "B", myreader["STOK_KODU"].ToString());

                    //8 nolu serili ürünlerin irsaliye irsaliye satırlarının oluşumu
                    if (myreader["SERINO"].ToString() != "")
                    {
                        // One TBLSERITRA row is added per staging row that has a serial number,
                        // even when the stock line itself was merged. It is written as outgoing
                        // ('C') from the source branch and depot, with BELGETIP 'B'. HARACIK gets
                        // CARI_KODU under layout "0" and the depot pair text otherwise.
                        if (lokalDepoUygulamasiVarmi == "0")//tesise göre oluşuyor
                        {
                            strSQLSERIIRSALIYE8 = "INSERT INTO TBLSERITRA (KAYIT_TIPI,SERI_NO,STOK_KODU,STRA_INC,TARIH,ACIK1,ACIK2,GCKOD,MIKTAR,MIKTAR2,BELGENO,BELGETIP,HARACIK,SUBE_KODU,DEPOKOD,SIPNO,KARSISERI," +
                       "YEDEK1,YEDEK2,YEDEK3,YEDEK4,YEDEK5,YEDEK6,YEDEK7,YEDEK8,ONAYTIPI,ONAYNUM,ACIK3) VALUES " +
                       "('A',@SERINO,@STOK_KODU,'" + STRAINCNETSIS.ToString() + "',CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101),'','','C'," + myreader["MIKTAR"].ToString().Replace(",", ".") + ",0,@FISNO," +
                       "'B',@CARI_KODU,'" + myreader["SUBE_KODU"].ToString() + "','" + myreader["DEPO_KODU"].ToString() + "','','','',NULL,NULL,0,NULL,NULL,NULL,NULL,'A',0,'')";
                        }
                        else//şubede oluşuyor
                        {
                            strSQLSERIIRSALIYE8 = "INSERT INTO TBLSERITRA (KAYIT_TIPI,SERI_NO,STOK_KODU,STRA_INC,TARIH,ACIK1,ACIK2,GCKOD,MIKTAR,MIKTAR2,BELGENO,BELGETIP,HARACIK,SUBE_KODU,DEPOKOD,SIPNO,KARSISERI," +
                       "YEDEK1,YEDEK2,YEDEK3,YEDEK4,YEDEK5,YEDEK6,YEDEK7,YEDEK8,ONAYTIPI,ONAYNUM,ACIK3) VALUES " +
                       "('A',@SERINO,@STOK_KODU,'" + STRAINCNETSIS.ToString() + "',CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101),'','','C'," + myreader["MIKTAR"].ToString().Replace(",", ".") + ",0,@FISNO," +
                       "'B',@STHAR_CARIKOD,'" + myreader["SUBE_KODU"].ToString() + "','" + myreader["DEPO_KODU"].ToString() + "','','','',NULL,NULL,0,NULL,NULL,NULL,NULL,'A',0,'')";
                        }
                        SQLCalistirNorvelia(strSQLSERIIRSALIYE8, 0, degerler);
                    }
                    
                    //9 nolu satır irsaliyelerinin kaydedilmesi
                    string strSqlIRSALIYE9;
                    // Incoming '9' line mirroring the '8' line: GCKOD 'G', destination depot
                    // HDEPO_KODU, branch HSUBE_KODU, party CARI_KODU2, and the source depot in
                    // I_YEDEK8. It shares the same SIRA, price and dates.
                    strSqlIRSALIYE9 = "INSERT INTO TBLSTHAR (STOK_KODU,FISNO,STHAR_GCMIK,STHAR_GCKOD,STHAR_TARIH,DEPO_KODU,STHAR_ACIKLAMA,STHAR_FTIRSIP,STHAR_HTUR," +
                        "STHAR_BGTIP,SIRA,STHAR_CARIKOD,OLCUBR,VADE_TARIHI,SUBE_KODU,C_YEDEK6,I_YEDEK8,ONAYTIPI,ONAYNUM,D_YEDEK10,STHAR_NF,STHAR_BF,EKALAN1,PROJE_KODU," +
                        "FIYATTARIHI,LISTE_FIAT,STHAR_DOVTIP) VALUES " +
                        "(@STOK_KODU,@FISNO," + myreader["MIKTAR"].ToString().Replace(",", ".") + ",'G',CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101), " +
                        "" + myreader["HDEPO_KODU"].ToString() + ",@ACIKLAMA9,'9','B','I'," + SAYAC.ToString() + ",@CARI_KODU2,1, " +
                        "CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101)," + myreader["HSUBE_KODU"].ToString() + ",''," + myreader["DEPO_KODU"].ToString() + ",'A',0, " +
                        "CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101)," + stokFiyati.ToString().Replace(",", ".") + "," + stokFiyati.ToString().Replace(",", ".") + ",@EKALAN1,@PROJE_KODU,CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101),1,'" + DOVTIP.ToString() + "')";

                    string strSqlIRSALIYE9cari;
                    // The cari variant of the '9' line uses the zero party code, the depot pair
                    // description and C_YEDEK6 'D', just as the '8' cari variant does.
                    strSqlIRSALIYE9cari = "INSERT INTO TBLSTHAR (STOK_KODU,FISNO,STHAR_GCMIK,STHAR_GCKOD,STHAR_TARIH,DEPO_KODU,STHAR_ACIKLAMA,STHAR_FTIRSIP,STHAR_HTUR," +
                        "STHAR_BGTIP,SIRA,STHAR_CARIKOD,OLCUBR,VADE_TARIHI,SUBE_KODU,C_YEDEK6,I_YEDEK8,ONAYTIPI,ONAYNUM,D_YEDEK10,STHAR_NF,STHAR_BF,EKALAN1,PROJE_KODU," +
                        "FIYATTARIHI,LISTE_FIAT,STHAR_DOVTIP) VALUES " +
                        "(@STOK_KODU,@FISNO," + myreader["MIKTAR"].ToString().Replace(",", ".") + ",'G',CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101), " +
                        "" + myreader["HDEPO_KODU"].ToString() + ",@STHAR_CARIKOD,'9','B','I'," + SAYAC.ToString() + ",'000000000000000',1, " +
                        "CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101)," + myreader["HSUBE_KODU"].ToString() + ",'D'," + myreader["DEPO_KODU"].ToString() + ",'A',0, " +
                        "CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101)," + stokFiyati.ToString().Replace(",", ".") + "," + stokFiyati.ToString().Replace(",", ".") + ",@EKALAN1,@PROJE_KODU,CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101),1,'" + DOVTIP.ToString() + "')";

                    //9 nolu kaydı varsa sadece miktar artıyor
                    string UPDATEIRSALIYE9;
                    // This is the same merge rule as for the '8' line, checked separately for type
                    // '9'. In practice the two lines are normally created together for a stock
                    // code on a slip.
                    if (!NetsisDATSatirKaydiVarmi(myreader["FISNO"].ToString(), "9", "B", myreader["STOK_KODU"].ToString()))
                    {
                        string strSqlEkle;
                        if (lokalDepoUygulamasiVarmi == "0")
                        {
                            strSqlEkle = strSqlIRSALIYE9;
                        }
                        else
                        {
                            strSqlEkle = strSqlIRSALIYE9cari;
                        }

                        SQLCalistirNorvelia(strSqlEkle, 0, degerler);
                    }
                    else
                    {
                        // The party in this match follows the layout in the same way as the '9'
                        // insert: CARI_KODU2 under "0", the zero code otherwise.
                        UPDATEIRSALIYE9 = "UPDATE TBLSTHAR SET STHAR_GCMIK=STHAR_GCMIK+" + myreader["MIKTAR"].ToString().Replace(",", ".") + " WHERE FISNO=@FISNO AND STOK_KODU=@STOK_KODU AND STHAR_FTIRSIP='9' AND STHAR_CARIKOD=" + (lokalDepoUygulamasiVarmi == "0" ? "@CARI_KODU2" : "'000000000000000'");
                        SQLCalistirNorvelia(UPDATEIRSALIYE9, 0, degerler);
                    }
                    // Overwritten with the '9' line's number. This must happen after the '9'
                    // insert or update and before the '9' serial row, or that serial row would
                    // point at the '8' line.
                    STRAINCNETSIS = NetsisDATSatirNumarasi(myreader["FISNO"].ToString(), "9", "B", myreader["STOK_KODU"].ToString());
                    //9 nolu serili ürünlerin irsaliye irsaliye satırlarının oluşumu
                    if (myreader["SERINO"].ToString() != "")
                    {
                        if (lokalDepoUygulamasiVarmi == "0")
                        {
                            // This reuses the '8' serial variable for the incoming serial row:
                            // GCKOD 'G', destination branch and depot, and HARACIK set to
                            // CARI_KODU2 under layout "0".
                            strSQLSERIIRSALIYE8 = "INSERT INTO TBLSERITRA (KAYIT_TIPI,SERI_NO,STOK_KODU,STRA_INC,TARIH,ACIK1,ACIK2,GCKOD,MIKTAR,MIKTAR2,BELGENO,BELGETIP,HARACIK,SUBE_KODU,DEPOKOD,SIPNO,KARSISERI," +
                       "YEDEK1,YEDEK2,YEDEK3,YEDEK4,YEDEK5,YEDEK6,YEDEK7,YEDEK8,ONAYTIPI,ONAYNUM,ACIK3) VALUES " +
                       "('A',@SERINO,@STOK_KODU,'" + STRAINCNETSIS.ToString() + "',CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101),'','','G'," + myreader["MIKTAR"].ToString().Replace(",", ".") + ",0,@FISNO," +
                       "'B',@CARI_KODU2,'" + myreader["HSUBE_KODU"].ToString() + "','" + myreader["HDEPO_KODU"].ToString() + "','','','',NULL,NULL,0,NULL,NULL,NULL,NULL,'A',0,'')";
                        }
                        else
                        {
                            strSQLSERIIRSALIYE8 = "INSERT INTO TBLSERITRA (KAYIT_TIPI,SERI_NO,STOK_KODU,STRA_INC,TARIH,ACIK1,ACIK2,GCKOD,MIKTAR,MIKTAR2,BELGENO,BELGETIP,HARACIK,SUBE_KODU,DEPOKOD,SIPNO,KARSISERI," +
                       "YEDEK1,YEDEK2,YEDEK3,YEDEK4,YEDEK5,YEDEK6,YEDEK7,YEDEK8,ONAYTIPI,ONAYNUM,ACIK3) VALUES " +
                       "('A',@SERINO,@STOK_KODU,'" + STRAINCNETSIS.ToString() + "',CONVERT(SMALLDATETIME,'" + DateTime.Parse(myreader["TARIH"].ToString()).ToString("MM/dd/yyyy") + "',101),'','','G'," + myreader["MIKTAR"].ToString().Replace(",", ".") + ",0,@FISNO," +
                       "'B',@STHAR_CARIKOD,'" + myreader["HSUBE_KODU"].ToString() + "','" + myreader["HDEPO_KODU"].ToString() + "','','','',NULL,NULL,0,NULL,NULL,NULL,NULL,'A',0,'')";
                        }
                        SQLCalistirNorvelia(strSQLSERIIRSALIYE8, 0, degerler);
                    }

                    // Counted again after this row's lines are written, so the header's
                    // FATKALEM_ADEDI includes any line this row just added.
                    KALEMSATIRI = NetsisDATKalemMiktari(FISNO);

                    //8 nolu üst bölüm topla FISNO+'8'
                    string strSqlIRSALIYEUST8;
                    // The '8' header is inserted once per slip, on the first row processed; later
                    // rows go to the update branch. Header dates use today's date, not TARIH, and
                    // the two customs dates are fixed at 1899-12-30. BRUTTUTAR and GENELTOPLAM
                    // start at this first row's amount.
                    if (!NetsisDATKaydiVarmi(FISNO, "8"))
                    {
                        if (lokalDepoUygulamasiVarmi == "0")
                        {
                            // Layout "0" '8' header: CARI_KODU holds the destination party and
                            // CARI_KOD2 the source party. GELSUBE_KODU comes from HSUBE_KODU and
                            // GITSUBE_KODU from SUBE_KODU, each passed through soldanOku with 5.
                            // FATKALEM_ADEDI is set to the fresh count.
                            strSqlIRSALIYEUST8 = "INSERT INTO TBLFATUIRS (SUBE_KODU,FTIRSIP,FATIRS_NO,CARI_KODU,TARIH,TIPI,KDV_DAHILMI,FATKALEM_ADEDI,YEDEK,C_YEDEK6,D_YEDEK10,KAYITTARIHI,GELSUBE_KODU,GITSUBE_KODU,ONAYTIPI,ONAYNUM,ISLETME_KODU,ODEMETARIHI,SIPARIS_TEST,YEDEK22,CARI_KOD2,BRUTTUTAR,GENELTOPLAM,PROJE_KODU,KOSVADEGUNU,KS_KODU,FIYATTARIHI,EXGUMTARIH,EXFIILITARIH,ACIKLAMA,DOVIZTIP) VALUES " +
                       "(" + myreader["SUBE_KODU"].ToString() + ",'8',@FISNO,@CARI_KODU2,CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101),0,'H'," + KALEMSATIRI.ToString() + ",'','B',CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101),CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101)," + soldanOku(myreader["HSUBE_KODU"].ToString(),5) + "," + soldanOku(myreader["SUBE_KODU"].ToString(),5) + ",'A',0,1,CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101),CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101),NULL, @CARI_KODU," + satirTutari.ToString().Replace(",", ".") + "," + satirTutari.ToString().Replace(",", ".") + ",@PROJE_KODU,0,'00',CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101),'1899-12-30 00:00:00.000','1899-12-30 00:00:00.000',@ACIKLAMA,'" + DOVTIP.ToString() + "')";
                        }
                        else 
                        {
                            // Cari layout '8' header: zero party code, FATKALEM_ADEDI starting at
                            // 0 and YEDEK 'D'. CARI_KOD2 is NULL and TOPDEPO is the source depot.
                            // From the next row on, the update branch replaces the line count with
                            // the fresh count.
                            strSqlIRSALIYEUST8 = "INSERT INTO TBLFATUIRS (SUBE_KODU,FTIRSIP,FATIRS_NO,CARI_KODU,TARIH,TIPI,KDV_DAHILMI,FATKALEM_ADEDI,YEDEK,C_YEDEK6,D_YEDEK10,KAYITTARIHI,GELSUBE_KODU,GITSUBE_KODU,ONAYTIPI,ONAYNUM,ISLETME_KODU,ODEMETARIHI,SIPARIS_TEST,YEDEK22,CARI_KOD2,BRUTTUTAR,GENELTOPLAM,PROJE_KODU,KOSVADEGUNU,TOPDEPO,UPDATE_KODU,KS_KODU,FIYATTARIHI,EXGUMTARIH,EXFIILITARIH,ACIKLAMA,DOVIZTIP) VALUES " +
                       "(" + myreader["SUBE_KODU"].ToString() + ",'8',@FISNO,'000000000000000',CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101),0,'H',0,'D','B',CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101),CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101)," + soldanOku(myreader["HSUBE_KODU"].ToString(),5) + "," + soldanOku(myreader["SUBE_KODU"].ToString(),5) + ",'A',0,1,CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101),CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101),NULL,NULL," + satirTutari.ToString().Replace(",", ".") + "," + satirTutari.ToString().Replace(",", ".") + ",@PROJE_KODU,0,'" + myreader["DEPO_KODU"].ToString() + "',NULL,'00',CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101),'1899-12-30 00:00:00.000','1899-12-30 00:00:00.000',@ACIKLAMA,'" + DOVTIP.ToString() + "')";
                        }


                        SQLCalistirNorvelia(strSqlIRSALIYEUST8, 0, degerler);
                    }
                    else
                    {
                        string UPDATEIRSALIYEUST8;
                        // Replaces the line count and adds this row's amount to both totals. For
                        // example, a header at 100 plus a row amount of 40 becomes 140. The match
                        // uses only slip number and type, so it works the same in both layouts.
                        UPDATEIRSALIYEUST8 = "UPDATE TBLFATUIRS SET FATKALEM_ADEDI=" + KALEMSATIRI.ToString() + ",BRUTTUTAR=BRUTTUTAR+" + satirTutari.ToString().Replace(",", ".") + ",GENELTOPLAM=GENELTOPLAM+" + satirTutari.ToString().Replace(",", ".") + " WHERE FATIRS_NO=@FISNO AND FTIRSIP='8'";
                        SQLCalistirNorvelia(UPDATEIRSALIYEUST8, 0, degerler);
                    }

                    //9 nolu üst bölüm topla FISNO+'9'
                    string strSqlIRSALIYEUST9;
                    if (!NetsisDATKaydiVarmi(FISNO, "9"))
                    {
                        if (lokalDepoUygulamasiVarmi == "0")
                        {
                            // Layout "0" '9' header: the branch is HSUBE_KODU, CARI_KODU is the
                            // source party and CARI_KOD2 the destination party. The GELSUBE_KODU
                            // and GITSUBE_KODU sources are swapped relative to the '8' header, and
                            // YEDEK22 is 'B'. When the layout is not "0" and no '9' header exists
                            // yet, this step writes no header.
                            strSqlIRSALIYEUST9 = "INSERT INTO TBLFATUIRS (SUBE_KODU,FTIRSIP,FATIRS_NO,CARI_KODU,TARIH,TIPI,KDV_DAHILMI,FATKALEM_ADEDI,YEDEK,C_YEDEK6,D_YEDEK10,KAYITTARIHI,GELSUBE_KODU,GITSUBE_KODU,ONAYTIPI,ONAYNUM,ISLETME_KODU,ODEMETARIHI,SIPARIS_TEST,YEDEK22,CARI_KOD2,BRUTTUTAR,GENELTOPLAM,PROJE_KODU,KOSVADEGUNU,UPDATE_KODU,KS_KODU,FIYATTARIHI,EXGUMTARIH,EXFIILITARIH,DOVIZTIP) VALUES " +
                       "(" + myreader["HSUBE_KODU"].ToString() + ",'9',@FISNO,@CARI_KODU,CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101),0,'H'," + KALEMSATIRI.ToString() + ",'',NULL,CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101),CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101)," + soldanOku(myreader["SUBE_KODU"].ToString(), 5) + "," + soldanOku(myreader["HSUBE_KODU"].ToString(), 5) + ",'A',0,1,CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101),CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101),'B', @CARI_KODU2," + satirTutari.ToString().Replace(",", ".") + "," + satirTutari.ToString().Replace(",", ".") + ",@PROJE_KODU,0,NULL,'00',CONVERT(SMALLDATETIME,'" + DateTime.Now.ToString("MM/dd/yyyy") + "',101),'1899-12-30 00:00:00.000','1899-12-30 00:00:00.000','" + DOVTIP.ToString() + "')";
                            SQLCalistirNorvelia(strSqlIRSALIYEUST9, 0, degerler);
                        }
                        else 
                        {
                        }
                    }
                    else
                    {
                        string UPDATEIRSALIYEUST9;
                        // Same count-and-add update as the '8' header, applied to the '9' header.
                        UPDATEIRSALIYEUST9 = "UPDATE TBLFATUIRS SET FATKALEM_ADEDI=" + KALEMSATIRI.ToString() + ",BRUTTUTAR=BRUTTUTAR+" + satirTutari.ToString().Replace(",", ".") + ",GENELTOPLAM=GENELTOPLAM+" + satirTutari.ToString().Replace(",", ".") + " WHERE FATIRS_NO=@FISNO AND FTIRSIP='9'";
                        SQLCalistirNorvelia(UPDATEIRSALIYEUST9, 0, degerler);
                    }
                    // Reached only after every statement for this row has returned. The row is
                    // then flagged so it is not read again, and a success entry with its ID is
                    // logged.
                    NetsisaktarildiDATYap(myreader["ID"].ToString());
                    Netsislogkaydet("BASARILI", "DAT", DateTime.Now.ToString(), myreader["ID"].ToString());
                }
                // The reader has to be closed before the connection that owns it is closed.
                myreader.Close();
                db.Kapat();
            }
            catch (Exception ex)
            {
                // Any exception ends the loop. Rows already flagged stay flagged, the current row
                // and the rows after it stay at AKTARILDI=0, and the error text is logged with ID
                // "0".
                db.Kapat();
                Netsislogkaydet(ex.ToString(), "DAT", DateTime.Now.ToString(), "0");
            }
        }
        public void NetsisKontrolEdildiIRSALIYEYap(string ID)
        {
            //Bu rutin irsaliye aktarıldıktan sonra irsaliye kontrol edildi olarak güncelleme yapıyor
            DbConnection db = new DbConnection();
            // The number of affected rows is not checked, so an ID with no matching row passes
            // silently. Every error is swallowed after the connection is closed, so the caller
            // cannot tell whether the flag was set.
            try
            {
                db.Baglan();
                string strSql = "UPDATE ZZZ_TABLOIRSALIYE SET KONTROLEDILDI=1 WHERE ID=@ID";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, db.conn);
                cmd.Parameters.AddWithValue("@ID", ID ?? "");
                cmd.ExecuteNonQuery();
                db.Kapat();
            }
            catch
            {
                db.Kapat();
            }
        }
        public void NetsisaktarildiIRSALIYEYap(string ID)
        {
            //Bu rutin irsaliye aktarıldıktan sonra irsaliye aktarıldı olarak güncelleme yapıyor
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                // A null ID becomes an empty string, which updates nothing unless a row has an
                // empty ID.
                string strSql = "UPDATE ZZZ_TABLOIRSALIYE SET AKTARILDI=1 WHERE ID=@ID";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, db.conn);
                cmd.Parameters.AddWithValue("@ID", ID ?? "");
                cmd.ExecuteNonQuery();
                db.Kapat();
            }
            catch
            {
                db.Kapat();
            }
        }
        public void NetsisaktarildiIRSALIYEUSTYap(string FATIRS_NO)
        {
            //Bu rutin irsaliye aktarıldıktan sonra irsaliye aktarıldı olarak güncelleme yapıyor; aktarılmamış satırı kalan irsaliye beklemede kalır
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                // The header is flagged only when no detail row of the same slip number and the
                // same TIPI still has AKTARILDI=0. For example, with 3 lines of which 1 is unsent,
                // the header stays 0; a call made after that last line is flagged sets it to 1.
                // Call this after the line flags have been set.
                string strSql = "UPDATE ZZZ_TABLOIRSALIYEUST SET AKTARILDI=1 WHERE FATIRS_NO=@FATIRS_NO AND NOT EXISTS (SELECT * FROM ZZZ_TABLOIRSALIYE D WHERE D.FISNO=@FATIRS_NO AND D.TIPI=ZZZ_TABLOIRSALIYEUST.TIPI AND D.AKTARILDI=0)";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, db.conn);
                cmd.Parameters.AddWithValue("@FATIRS_NO", FATIRS_NO ?? "");
                cmd.ExecuteNonQuery();
                db.Kapat();
            }
            catch
            {
                db.Kapat();
            }
        }
        public void NetsisaktarildiPARTINOYap(string ID)
        {
            //Bu rutin parti kodu aktarıldıktan sonra parti aktarıldı olarak güncelleme yapıyor
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                // Sets the transfer flag on a single lot record by ID. Errors are ignored in the
                // same way as the other flag setters.
                string strSql = "UPDATE ZZZ_PARTINOLAR SET AKTARILDI=1 WHERE ID=@ID";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, db.conn);
                cmd.Parameters.AddWithValue("@ID", ID ?? "");
                cmd.ExecuteNonQuery();
                db.Kapat();
            }
            catch
            {
                db.Kapat();
            }
        }
        public void NetsisKontrolEdildiPARTINOYap(string ID)
        {
            //Bu rutin parti kodu aktarıldıktan sonra parti kontrol edildi olarak güncelleme yapıyor
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                // Sets the checked flag on a single lot record by ID. It affects nothing else in
                // ZZZ_PARTINOLAR.
                string strSql = "UPDATE ZZZ_PARTINOLAR SET KONTROLEDILDI=1 WHERE ID=@ID";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, db.conn);
                cmd.Parameters.AddWithValue("@ID", ID ?? "");
                cmd.ExecuteNonQuery();
                db.Kapat();
            }
            catch
            {
                db.Kapat();
            }
        }

        public bool NetsisIRSALIYEKaydiVarmi(string FATIRS_NO, string FTIRSIP)
        {
            //Bu rutin irsaliye üst tablosunda Ilgili kaydi olup-olmadigini sorguluyor
            DbConnectionUzak db = new DbConnectionUzak();
            try
            {
                // Queries the company database named by frmGiris.sirketVeritabani through
                // DbConnectionUzak, not the local staging connection.
                db.Baglan(frmGiris.sirketVeritabani);
                string strSql = "SELECT COUNT(*) AS SAYI from TBLFATUIRS WHERE FATIRS_NO=@FATIRS_NO AND FTIRSIP=@FTIRSIP";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, db.conn);
                cmd.Parameters.AddWithValue("@FATIRS_NO", FATIRS_NO ?? "");
                cmd.Parameters.AddWithValue("@FTIRSIP", FTIRSIP ?? "");
                System.Data.SqlClient.SqlDataReader myreader = cmd.ExecuteReader();
                // COUNT(*) always returns exactly one row, so the result of Read is not checked
                // before SAYI is read.
                myreader.Read();
                int sayi = 0;
                sayi = int.Parse(myreader["SAYI"].ToString());

                myreader.Close();
                db.Kapat();
                // A count greater than 0 means the header exists. Any exception also returns
                // false, so callers cannot tell a failed query from a missing header.
                if (sayi > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                db.Kapat();
                return false;
            }
        }
        public bool NetsisIRSALIYESatirKaydiVarmi(string FISNO, string FTIRSIP, string STHAR_HTUR, string STOK_KODU, string L_YEDEK9)
        {
            //Bu rutin irsaliye satır tablosunda Ilgili kaydi olup-olmadigini sorguluyor
            DbConnectionUzak db = new DbConnectionUzak();
            try
            {
                db.Baglan(frmGiris.sirketVeritabani);
                // Matches on L_YEDEK9 as well as slip, type, line kind and stock code. A line with
                // the same stock code but a different L_YEDEK9 counts as absent.
                string strSql = "SELECT COUNT(*) AS SAYI from TBLSTHAR WHERE FISNO=@FISNO AND STHAR_FTIRSIP=@FTIRSIP AND STOK_KODU=@STOK_KODU AND STHAR_HTUR=@STHAR_HTUR AND L_YEDEK9=@L_YEDEK9";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, db.conn);
                cmd.Parameters.AddWithValue("@FISNO", FISNO ?? "");
                cmd.Parameters.AddWithValue("@FTIRSIP", FTIRSIP ?? "");
                cmd.Parameters.AddWithValue("@STOK_KODU", STOK_KODU ?? "");
                cmd.Parameters.AddWithValue("@STHAR_HTUR", STHAR_HTUR ?? "");
                cmd.Parameters.AddWithValue("@L_YEDEK9", L_YEDEK9 ?? "");
                System.Data.SqlClient.SqlDataReader myreader = cmd.ExecuteReader();
                myreader.Read();
                int sayi = 0;
                sayi = int.Parse(myreader["SAYI"].ToString());

                myreader.Close();
                db.Kapat();
                if (sayi > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                db.Kapat();
                return false;
            }
        }
        public int NetsisIRSALIYESatirKaydiNumarasi(string FISNO, string FTIRSIP, string STHAR_HTUR, string STOK_KODU)
        {
            //Bu rutin irsaliye satır tablosundaki ilgili kaydın numarasını döndürüyor
            DbConnectionUzak db = new DbConnectionUzak();
            try
            {
                db.Baglan(frmGiris.sirketVeritabani);
                // Also accepts FTIRSIP 'A' and line kind 'N' alongside the values passed in. Only
                // the first row the reader returns is used.
                string strSql = "SELECT INCKEYNO AS SAYI from TBLSTHAR WHERE FISNO=@FISNO AND STHAR_FTIRSIP IN (@FTIRSIP,'A') AND STOK_KODU=@STOK_KODU AND STHAR_HTUR IN (@STHAR_HTUR,'N')";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, db.conn);
                cmd.Parameters.AddWithValue("@FISNO", FISNO ?? "");
                cmd.Parameters.AddWithValue("@FTIRSIP", FTIRSIP ?? "");
                cmd.Parameters.AddWithValue("@STOK_KODU", STOK_KODU ?? "");
                cmd.Parameters.AddWithValue("@STHAR_HTUR", STHAR_HTUR ?? "");
                System.Data.SqlClient.SqlDataReader myreader = cmd.ExecuteReader();
                int sayiNetsis = 0;
                // The result is 0 when no row matches, when INCKEYNO is NULL, or when an exception
                // is caught. Callers receive 0 rather than an error.
                if (myreader.Read())
                {
                    if (myreader["SAYI"].ToString() != "")
                    {
                        sayiNetsis = int.Parse(myreader["SAYI"].ToString());
                    }
                }

                myreader.Close();
                db.Kapat();
                return sayiNetsis;
            }
            catch
            {
                db.Kapat();
                return 0;
            }
        }

    }//CLASS SON
}//NAMESPACE SON
