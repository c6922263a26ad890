/*
 * Reads and changes rows of the ZZZ_ADRESKODLARI, ZZZ_ADRESYERLESIM and ZZZ_ADRESSAYIM tables for
 * the frmAktarma form and shows the results in its ListView controls. Each query method starts
 * from a fixed base statement and appends optional AND clauses taken from the form's filter boxes.
 * It runs the statement on the shared Baglanti.conn between Baglanti.Baglan and Baglanti.Kapat,
 * then clears one list view and refills it row by row. Delete and save methods are reached from
 * buttons, key presses and menu items, and several handlers re-run the matching listing afterwards
 * so the view shows the change. The bulk delete reuses the filters of the main placement listing,
 * so the rows it removes are the rows that listing selects.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
namespace Norvelia
{
    public partial class frmAktarma : Form
    {
        /// <summary>
        /// Lists, for one terminal number, the highest FISNO in each document table and direction,
        /// one list row per result. The match is a prefix LIKE, so "1" also matches numbers that
        /// begin "12" or "1A", and an empty box matches every FISNO.
        /// </summary>
        void terminalNoSorgula()
        {
            string terminalNo = "";
            terminalNo = txtTerminalNo.Text;
          
            try
            {
                Baglanti.Baglan();
                // The first SELECT has no GROUP BY, so it returns one row even when nothing
                // matches; its SONFISNO is then NULL and shows as empty text. The grouped SELECTs
                // return no row in that case. Each branch has its own TIPI literal, so UNION's
                // duplicate removal never merges two branches.
                string q = "SELECT MAX(FISNO)AS SONFISNO,'GC' AS GIRISCIKISTIPI,'DAT' AS TIPI FROM ZZZ_TABLODAT WHERE FISNO LIKE @terminalNo + '%'";
                q += " UNION SELECT MAX(FISNO)AS SONFISNO,GIRISCIKISTIPI,'ALIS IRSALIYESI' AS TIPI  FROM ZZZ_TABLOIRSALIYE WHERE GIRISCIKISTIPI='G' AND FISNO LIKE @terminalNo + '%' GROUP BY GIRISCIKISTIPI";
                q += " UNION SELECT MAX(FISNO)AS SONFISNO,GIRISCIKISTIPI,'SATIS IRSALIYESI'AS TIPI  FROM ZZZ_TABLOIRSALIYE WHERE GIRISCIKISTIPI='C' AND FISNO LIKE @terminalNo + '%' GROUP BY GIRISCIKISTIPI";
                q += " UNION SELECT MAX(FISNO)AS SONFISNO,GIRISCIKISTIPI,'SATICI SIPARISI'AS TIPI  FROM ZZZ_TABLOSIPARIS WHERE GIRISCIKISTIPI='G' AND FISNO LIKE @terminalNo + '%' GROUP BY GIRISCIKISTIPI";
                q += " UNION SELECT MAX(FISNO)AS SONFISNO,GIRISCIKISTIPI,'MUSTERI SIPARISI'AS TIPI  FROM ZZZ_TABLOSIPARIS WHERE GIRISCIKISTIPI='C' AND FISNO LIKE @terminalNo + '%' GROUP BY GIRISCIKISTIPI";
                SqlCommand c = new SqlCommand(q, Baglanti.conn);
                c.Parameters.AddWithValue("@terminalNo", terminalNo);
                SqlDataReader r = c.ExecuteReader();
                lvListeTerminal.Items.Clear();

                while (r.Read())
                {

                    ListViewItem l = lvListeTerminal.Items.Add(r["TIPI"].ToString());
                    l.SubItems.Add(r["SONFISNO"].ToString());
                    // The third cell holds the typed terminal number rather than a column value,
                    // so every row repeats the same text.
                    l.SubItems.Add(terminalNo);
                    l.SubItems.Add(r["GIRISCIKISTIPI"].ToString());

                }
                r.Close();

                Baglanti.Kapat();
            }
            catch
            {
                // On any exception the connection is closed here and one generic message is shown.
                // Rows added before the failure stay in the list.
                Baglanti.Kapat();
                MessageBox.Show("terminal listeleme hatası");
            }
        }

        /// <summary>
        /// Re-runs the main placement listing. Other handlers call this to refresh after deletions.
        /// </summary>
        private void btnAdresSorgula_Click(object sender, EventArgs e)
        {
            adreslemeListele();
            
        }

        /// <summary>
        /// Shows the current quantity per placement group. MIKTAR is dbo.adresGirenMiktar with 'G'
        /// minus the same function with 'C', computed for each grouped row of ZZZ_ADRESYERLESIM
        /// joined to TBLSTSABIT on stock code. Only rows with SILINDIMI=0 are included.
        /// </summary>
        void adreslemeListeleMiktarli()
        {

            try
            {
                Baglanti.Baglan();
                // WHERE 1=1 lets each optional filter below be appended the same way, as " AND
                // ...".
                string q = "SELECT (dbo.adresGirenMiktar(ADRESKODU,STOKKODU,PARTINO,URETIMTARIHI,BIRIMKODU,DEPOKODU,SUBEKODU,YERLESTIRMETARIHI,'G')-dbo.adresGirenMiktar(ADRESKODU,STOKKODU,PARTINO,URETIMTARIHI,BIRIMKODU,DEPOKODU,SUBEKODU,YERLESTIRMETARIHI,'C')) AS MIKTAR,ADRESKODU,STOKKODU,PARTINO,URETIMTARIHI,BIRIMKODU,PAY,PAYDA,YERLESTIRMETARIHI,SUBEKODU,DEPOKODU,S.OLCU_BR2,dbo.TRK(S.STOK_ADI) AS STOK_ADI FROM ZZZ_ADRESYERLESIM,TBLSTSABIT S WHERE 1=1 AND SILINDIMI=0 AND ZZZ_ADRESYERLESIM.STOKKODU=S.STOK_KODU";
                string w = "";
                List<SqlParameter> p = new List<SqlParameter>();
                if (cbAdresRaporUretimTarihi.Checked)
                {
                    // Both date filters use the same pair of pickers, dtpadresRaporUretimTarihi as
                    // the start and dtpAdresRaporYerlestirmeTarihi as the end, and BETWEEN
                    // includes both ends. If both boxes are checked, both date columns must fall
                    // in that one range. The dates go into the SQL as MM/dd/yyyy text literals,
                    // not as parameters.
                    w += " AND URETIMTARIHI BETWEEN '" + dtpadresRaporUretimTarihi.Value.ToString("MM/dd/yyyy") + "' AND '" + dtpAdresRaporYerlestirmeTarihi.Value.ToString("MM/dd/yyyy") + "' ";

                }
                if (cbAdresRaporYerlestirmeTarihi.Checked)
                {
                    w += " AND YERLESTIRMETARIHI BETWEEN '" + dtpadresRaporUretimTarihi.Value.ToString("MM/dd/yyyy") + "' AND '" + dtpAdresRaporYerlestirmeTarihi.Value.ToString("MM/dd/yyyy") + "' ";

                }

                // Each text filter is an exact match and is added only when its box is not empty.
                // Its parameter is added to p together with the clause, so placeholders and values
                // stay paired.
                if (txtAdresRaporStokKodu.Text != "")
                {
                    w += " AND STOKKODU=@stokKodu";
                    p.Add(new SqlParameter("@stokKodu", txtAdresRaporStokKodu.Text));

                }
                if (txtAdresRaporKodu.Text != "")
                {
                    w += " AND ADRESKODU=@adresKodu";
                    p.Add(new SqlParameter("@adresKodu", txtAdresRaporKodu.Text));

                }
                if (txtAdresRaporPartiNo.Text != "")
                {
                    w += " AND PARTINO=@partiNo";
                    p.Add(new SqlParameter("@partiNo", txtAdresRaporPartiNo.Text));

                }

                // The GROUP BY names every column that is selected without aggregation, so rows
                // that differ in any of them, including PAY and PAYDA, stay in separate groups.
                q += w + " GROUP BY ZZZ_ADRESYERLESIM.STOKKODU,ZZZ_ADRESYERLESIM.BIRIMKODU,ZZZ_ADRESYERLESIM.URETIMTARIHI,ZZZ_ADRESYERLESIM.ADRESKODU,ZZZ_ADRESYERLESIM.PARTINO,ZZZ_ADRESYERLESIM.DEPOKODU,ZZZ_ADRESYERLESIM.SUBEKODU,ZZZ_ADRESYERLESIM.YERLESTIRMETARIHI,ZZZ_ADRESYERLESIM.PAY,ZZZ_ADRESYERLESIM.PAYDA,S.OLCU_BR2,S.STOK_ADI";
                // Shows the finished SQL text in txtsql. Parameters appear there as their names,
                // not their values.
                txtsql.Text = q;
                SqlCommand c = new SqlCommand(q, Baglanti.conn);
                c.Parameters.AddRange(p.ToArray());
                SqlDataReader r = c.ExecuteReader();
                lvListeAdresRaporla.Items.Clear();

                while (r.Read())
                {

                    ListViewItem l = lvListeAdresRaporla.Items.Add(r["STOKKODU"].ToString());
                    l.SubItems.Add(r["STOK_ADI"].ToString());
                    l.SubItems.Add(r["MIKTAR"].ToString());
                    l.SubItems.Add(r["BIRIMKODU"].ToString());
                    // Converts the quantity with the row's PAY/PAYDA ratio. For example, MIKTAR
                    // 10, PAY 1 and PAYDA 4 give 10*1/4 = 2.5, which is shown beside OLCU_BR2. A
                    // PAYDA of 0 or a NULL field throws here, and the catch reports it as a report
                    // error.
                    decimal pm = decimal.Parse(r["MIKTAR"].ToString()) * decimal.Parse(r["PAY"].ToString()) / decimal.Parse(r["PAYDA"].ToString());
                    l.SubItems.Add(pm.ToString());
                    l.SubItems.Add(r["OLCU_BR2"].ToString());
                    l.SubItems.Add(r["URETIMTARIHI"].ToString());
                    l.SubItems.Add(r["ADRESKODU"].ToString());
                    l.SubItems.Add(r["PARTINO"].ToString());
                    l.SubItems.Add(r["DEPOKODU"].ToString());
                    l.SubItems.Add(r["SUBEKODU"].ToString());
                    l.SubItems.Add(r["YERLESTIRMETARIHI"].ToString());
                    l.SubItems.Add(r["PAY"].ToString());
                    l.SubItems.Add(r["PAYDA"].ToString());

                }
                r.Close();

                Baglanti.Kapat();
            }
            catch
            {
                Baglanti.Kapat();
                MessageBox.Show("adres rapor hatası");
            }


        }



        /// <summary>
        /// Compares counted stock with computed stock for one count slip. MIKTAR comes from
        /// ZZZ_ADRESSAYIM, and DPMIKTAR is dbo.adresGirenMiktarSayim for 'G' minus the same call
        /// for 'C'. Only rows with the chosen count date as YERLESTIRMETARIHI and the FISNO in
        /// cmbSayimFisno are read.
        /// </summary>
        void sayimListele()
        {

            try
            {
                Baglanti.Baglan();
                // The count date is written into the SQL as a yyyy-MM-dd literal and compared with
                // YERLESTIRMETARIHI by equality.
                string q = "SELECT (dbo.adresGirenMiktarSayim(ADRESKODU,STOKKODU,PARTINO,URETIMTARIHI,BIRIMKODU,DEPOKODU,SUBEKODU,'G')-dbo.adresGirenMiktarSayim(ADRESKODU,STOKKODU,PARTINO,URETIMTARIHI,BIRIMKODU,DEPOKODU,SUBEKODU,'C')) AS DPMIKTAR,ASY.MIKTAR,ADRESKODU,STOKKODU,PARTINO,URETIMTARIHI,BIRIMKODU,PAY,PAYDA,YERLESTIRMETARIHI,SUBEKODU,DEPOKODU,S.OLCU_BR2,dbo.TRK(S.STOK_ADI) AS STOK_ADI FROM ZZZ_ADRESSAYIM ASY,TBLSTSABIT S WHERE 1=1 AND ASY.SILINDIMI=0 AND ASY.STOKKODU=S.STOK_KODU AND YERLESTIRMETARIHI='" + string.Format("{0:yyyy-MM-dd}", dtSayimTarihi.Value) + "' AND FISNO=@fisNo";
                string w = "";
                List<SqlParameter> p = new List<SqlParameter>();
                // The slip number is always bound, even when the combo box is empty; in that case
                // only rows with an empty FISNO match.
                p.Add(new SqlParameter("@fisNo", cmbSayimFisno.Text));
               
                if (chkUretimTarihiSayim.Checked)
                {
                    // This uses dtpUretimTarihi, the same picker as the placement listing, with a
                    // strict greater-than.
                    w += " AND URETIMTARIHI>'" + dtpUretimTarihi.Value.ToString("MM/dd/yyyy") + "' ";

                }

                if (txtStokKoduSayim.Text != "")
                {
                    w += " AND STOKKODU=@stokKodu";
                    p.Add(new SqlParameter("@stokKodu", txtStokKoduSayim.Text));

                }
                if (txtAdresKoduSayim.Text != "")
                {
                    w += " AND ADRESKODU=@adresKodu";
                    p.Add(new SqlParameter("@adresKodu", txtAdresKoduSayim.Text));

                }
                if (txtPartiNoSayim.Text != "")
                {
                    w += " AND PARTINO=@partiNo";
                    p.Add(new SqlParameter("@partiNo", txtPartiNoSayim.Text));

                }

                // ASY.MIKTAR is in the GROUP BY because it is selected without aggregation.
                q += w + " GROUP BY ASY.STOKKODU,ASY.BIRIMKODU,ASY.URETIMTARIHI,ASY.ADRESKODU,ASY.PARTINO,ASY.DEPOKODU,ASY.SUBEKODU,ASY.YERLESTIRMETARIHI,ASY.PAY,ASY.PAYDA,S.OLCU_BR2,S.STOK_ADI,ASY.MIKTAR";
                txtsql.Text = q;
                SqlCommand c = new SqlCommand(q, Baglanti.conn);
                c.Parameters.AddRange(p.ToArray());
                SqlDataReader r = c.ExecuteReader();
                lvAdresSayim.Items.Clear();

                while (r.Read())
                {

                    ListViewItem l = lvAdresSayim.Items.Add(r["STOKKODU"].ToString());
                    l.SubItems.Add(r["STOK_ADI"].ToString());
                    l.SubItems.Add(r["MIKTAR"].ToString());
                    l.SubItems.Add(r["BIRIMKODU"].ToString());
                    // Counted quantity in the second unit, using the same PAY/PAYDA ratio. For
                    // example, MIKTAR 8, PAY 1 and PAYDA 4 give 2.
                    decimal t = decimal.Parse(r["MIKTAR"].ToString()) * decimal.Parse(r["PAY"].ToString()) / decimal.Parse(r["PAYDA"].ToString());
                    l.SubItems.Add(t.ToString());
                    l.SubItems.Add(r["OLCU_BR2"].ToString());
                    
                    // The computed quantity follows in its own four cells so the two can be read
                    // side by side. The order is counted, unit, converted, unit2, then computed,
                    // unit, converted, unit2.
                    l.SubItems.Add(r["DPMIKTAR"].ToString());
                    l.SubItems.Add(r["BIRIMKODU"].ToString());
                    decimal pm = decimal.Parse(r["DPMIKTAR"].ToString()) * decimal.Parse(r["PAY"].ToString()) / decimal.Parse(r["PAYDA"].ToString());
                    l.SubItems.Add(pm.ToString());
                    l.SubItems.Add(r["OLCU_BR2"].ToString());
                   
                    l.SubItems.Add(r["URETIMTARIHI"].ToString());
                    l.SubItems.Add(r["ADRESKODU"].ToString());
                    l.SubItems.Add(r["PARTINO"].ToString());
                    l.SubItems.Add(r["DEPOKODU"].ToString());
                    l.SubItems.Add(r["SUBEKODU"].ToString());
                    l.SubItems.Add(r["YERLESTIRMETARIHI"].ToString());
                    l.SubItems.Add(r["PAY"].ToString());
                    l.SubItems.Add(r["PAYDA"].ToString());

                }
                r.Close();

                Baglanti.Kapat();
            }
            catch
            {
                Baglanti.Kapat();
                MessageBox.Show("sayım listeleme hatası");
            }


        }


        /// <summary>
        /// Main placement listing. It joins ZZZ_ADRESKODLARI, ZZZ_ADRESYERLESIM and TBLSTSABIT, so
        /// a placement whose address code or stock code has no row in those tables is not shown.
        /// The direction and type from the two combo boxes are always applied.
        /// </summary>
        void adreslemeListele()
        {

            try
            {
                Baglanti.Baglan();
                string q = "SELECT AK.ADRESKODU,AY.*,S.OLCU_BR2,dbo.TRK(S.STOK_ADI) AS STOK_ADI FROM ZZZ_ADRESKODLARI AK,ZZZ_ADRESYERLESIM AY,TBLSTSABIT S WHERE S.STOK_KODU=AY.STOKKODU AND AK.ADRESKODU=AY.ADRESKODU AND GIRISCIKISTIPI=@girisCikisTipi AND TIPI=@tipi";
                string w = "";
                List<SqlParameter> p = new List<SqlParameter>();
                p.Add(new SqlParameter("@girisCikisTipi", cmbAdresGirisCikis.Text));
                p.Add(new SqlParameter("@tipi", cmbYerlestirmeTipi.Text));
                // The checkbox shows either deleted rows only or live rows only; the two are never
                // listed together.
                if (cbSilinenleriGoster.Checked)
                {
                    w += " AND AY.SILINDIMI=1";
                }
                else
                {
                    w += " AND AY.SILINDIMI=0";
                }
                if (cbUretimTarihi.Checked)
                {
                    // Both date filters here use a strict greater-than against MM/dd/yyyy
                    // literals.
                    w += " AND AY.URETIMTARIHI>'" + dtpUretimTarihi.Value.ToString("MM/dd/yyyy") + "' ";

                }
                if (cbYerlestirmeTarihi.Checked)
                {
                    w += " AND AY.YERLESTIRMETARIHI>'" + dtpYerlesimTarihi.Value.ToString("MM/dd/yyyy") + "' ";

                }

                if (txtAdresStokKodu.Text != "")
                {
                    w += " AND AY.STOKKODU=@stokKodu";
                    p.Add(new SqlParameter("@stokKodu", txtAdresStokKodu.Text));

                }
                if (txtAdresKodu.Text != "")
                {
                    w += " AND AY.ADRESKODU=@adresKodu";
                    p.Add(new SqlParameter("@adresKodu", txtAdresKodu.Text));

                }
                if (txtPartiNo.Text != "")
                {
                    w += " AND AY.PARTINO=@partiNo";
                    p.Add(new SqlParameter("@partiNo", txtPartiNo.Text));

                }

                if (txtDetayAsilCari.Text != "")
                {
                    w += " AND AY.ASILCARI=@asilCari";
                    p.Add(new SqlParameter("@asilCari", txtDetayAsilCari.Text));

                }
                if (txtDetayAdresCari.Text != "")
                {
                    w += " AND AY.ADRESCARI=@adresCari";
                    p.Add(new SqlParameter("@adresCari", txtDetayAdresCari.Text));

                }
                if (txtAdresFisNo.Text != "")
                {
                    w += " AND AY.FISNO=@fisNo";
                    p.Add(new SqlParameter("@fisNo", txtAdresFisNo.Text));

                }


                // Rows are sorted oldest production date first.
                q += w+ " ORDER BY AY.URETIMTARIHI ASC";
                SqlCommand c = new SqlCommand(q, Baglanti.conn);
                c.Parameters.AddRange(p.ToArray());
                SqlDataReader r = c.ExecuteReader();
                lvListeAdresleme.Items.Clear();

                while (r.Read())
                {

                    // The ID cell must stay first, because seciliSatirlariSil reads SubItems[0] as
                    // the key it passes to adresTekSil.
                    ListViewItem l = lvListeAdresleme.Items.Add(r["ID"].ToString());
                    l.SubItems.Add(r["ADRESKODU"].ToString());
                    l.SubItems.Add(r["STOKKODU"].ToString());
                    l.SubItems.Add(r["STOK_ADI"].ToString());
                    l.SubItems.Add(r["PARTINO"].ToString());
                    l.SubItems.Add(r["URETIMTARIHI"].ToString());
                    l.SubItems.Add(r["BIRIMKODU"].ToString());
                    l.SubItems.Add(r["MIKTAR"].ToString());
                    l.SubItems.Add(r["OLCU_BR2"].ToString());
                    decimal ax = decimal.Parse(r["MIKTAR"].ToString()) * decimal.Parse(r["PAY"].ToString()) / decimal.Parse(r["PAYDA"].ToString());
                    l.SubItems.Add(ax.ToString());
                    l.SubItems.Add(r["PAY"].ToString());
                    l.SubItems.Add(r["PAYDA"].ToString());
                    l.SubItems.Add(r["YERLESTIRMETARIHI"].ToString());
                    l.SubItems.Add(r["TIPI"].ToString());
                    l.SubItems.Add(r["FISNO"].ToString());
                    l.SubItems.Add(r["ASILCARI"].ToString());
                    // musteriAdiNe runs its own query for each account code, so each row triggers
                    // two more lookups. It rethrows on error, which ends in the catch below and
                    // stops the listing.
                    l.SubItems.Add(musteriAdiNe(r["ASILCARI"].ToString()));
                    l.SubItems.Add(r["ADRESCARI"].ToString());
                    l.SubItems.Add(musteriAdiNe(r["ADRESCARI"].ToString()));

                }
                r.Close();

                Baglanti.Kapat();
            }
            catch
            {
                Baglanti.Kapat();
                MessageBox.Show("adres listeleme hatası");
            }


        }

        /// <summary>
        /// Deletes each selected placement, using the ID in its first cell. The list is not changed
        /// inside the loop, so the indexes stay valid; the caller does the refresh. Each deletion
        /// shows its own message box.
        /// </summary>
        void seciliSatirlariSil()
        {
            string kod = "";
            for (int x = 0; x <lvListeAdresleme.Items.Count; x++)

            {
                if (lvListeAdresleme.Items[x].Selected)
                {
                    kod = lvListeAdresleme.Items[x].SubItems[0].Text;
                    
                    if (kod != "")
                    {
                        

                        adresTekSil(kod);
                       
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected rows, then reloads the listing so the removed rows disappear.
        /// </summary>
        private void satırSilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            seciliSatirlariSil();
            btnAdresSorgula_Click(sender, e);
        }

        void adresListeSil()
        {

            try
            {
               
                    Baglanti.Baglan();
                    string q = "DELETE FROM ZZZ_ADRESYERLESIM WHERE GIRISCIKISTIPI=@girisCikisTipi AND TIPI=@tipi AND SILINDIMI=@silindimi AND ADRESKODU IN (SELECT ADRESKODU FROM ZZZ_ADRESKODLARI) AND STOKKODU IN (SELECT STOK_KODU FROM TBLSTSABIT) ";
                    string w = "";
                    List<SqlParameter> p = new List<SqlParameter>();
                    p.Add(new SqlParameter("@girisCikisTipi", cmbAdresGirisCikis.Text));
                    p.Add(new SqlParameter("@tipi", cmbYerlestirmeTipi.Text));
                    p.Add(new SqlParameter("@silindimi", cbSilinenleriGoster.Checked ? 1 : 0));
                    if (cbUretimTarihi.Checked)
                    {
                        w += " AND URETIMTARIHI>'" + dtpUretimTarihi.Value.ToString("MM/dd/yyyy") + "' ";

                    }
                    if (cbYerlestirmeTarihi.Checked)
                    {
                        w += " AND YERLESTIRMETARIHI>'" + dtpYerlesimTarihi.Value.ToString("MM/dd/yyyy") + "' ";

                    }

                    if (txtAdresStokKodu.Text != "")
                    {
                        w += " AND STOKKODU=@stokKodu";
                        p.Add(new SqlParameter("@stokKodu", txtAdresStokKodu.Text));

                    }
                    if (txtAdresKodu.Text != "")
                    {
                        w += " AND ADRESKODU=@adresKodu";
                        p.Add(new SqlParameter("@adresKodu", txtAdresKodu.Text));

                    }
                    if (txtPartiNo.Text != "")
                    {
                        w += " AND PARTINO=@partiNo";
                        p.Add(new SqlParameter("@partiNo", txtPartiNo.Text));

                    }

                    if (txtDetayAsilCari.Text != "")
                    {
                        w += " AND ASILCARI=@asilCari";
                        p.Add(new SqlParameter("@asilCari", txtDetayAsilCari.Text));

                    }
                    if (txtDetayAdresCari.Text != "")
                    {
                        w += " AND ADRESCARI=@adresCari";
                        p.Add(new SqlParameter("@adresCari", txtDetayAdresCari.Text));

                    }
                    if (txtAdresFisNo.Text != "")
                    {
                        w += " AND FISNO=@fisNo";
                        p.Add(new SqlParameter("@fisNo", txtAdresFisNo.Text));

                    }


                    q += w;
                    SqlCommand c = new SqlCommand(q, Baglanti.conn);
                    c.Parameters.AddRange(p.ToArray());
                    // The affected row count is not read, so the success message appears even when
                    // no row matched.
                    c.ExecuteNonQuery();

                    MessageBox.Show("Kayıtlar Silindi.", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Baglanti.Kapat();


            }
            catch
            {
                // On failure the message is shown before the connection is closed, the reverse of
                // the success path.
                MessageBox.Show("Hata oldu Aktarma Sil", "...:::Bilgi:::...", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Baglanti.Kapat();
            }
        }


        /// <summary>
        /// Removes one placement row by ID with a real DELETE, not by setting SILINDIMI. The id is
        /// the text taken from the list cell.
        /// </summary>
        void adresTekSil(string id)
        {

            try
            {
                
                    Baglanti.Baglan();
                    string q = "DELETE FROM ZZZ_ADRESYERLESIM WHERE ID=@id ";
                   
                    SqlCommand c = new SqlCommand(q, Baglanti.conn);
                    c.Parameters.AddWithValue("@id", id);
                    c.ExecuteNonQuery();

                    MessageBox.Show("Kayıt Silindi.", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Baglanti.Kapat();


            }
            catch
            {
                MessageBox.Show("Hata oldu Aktarma Sil", "...:::Bilgi:::...", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Baglanti.Kapat();
            }
        }

        /// <summary>
        /// Escape closes the form. When a child control has focus, this event fires only if the
        /// form's KeyPreview is enabled.
        /// </summary>
        private void frmAktarma_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

      

        

      

        /// <summary>
        /// Bulk delete with two guards. The listing is refreshed first, so the user confirms
        /// against the rows that will be deleted. txtSifre must equal the current day of the month
        /// plus 3 (on the 12th, "15"); only then is the OK/Cancel answer checked. The question is
        /// asked before that check, so a wrong entry still asks and then reports no permission.
        /// </summary>
        private void listeyiSilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnAdresSorgula_Click(sender, e);
            DialogResult sor = MessageBox.Show("Dikkat Listedeki Tüm Veriler Silinecek \nDevam Etmek İstiyormusnuz?", "...:::Uyarı:::...", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            int a = int.Parse(DateTime.Now.Day.ToString());
            int b = int.Parse(DateTime.Now.Day.ToString()) + 3;
            if (b.ToString() == txtSifre.Text)
            {
                if (sor == DialogResult.OK)
                {

                    adresListeSil();
                    btnAdresSorgula_Click(sender, e);


                }

            }
            else
            {
                MessageBox.Show("Adres Listesi Silme Yetkiniz Yok", "...:::Hata:::...", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }

        /// <summary>
        /// Fills the address code list with every row of ZZZ_ADRESKODLARI. Errors are dropped after
        /// the connection is closed, so the list may stay as it was or be partly filled.
        /// </summary>
        void adresEkleListele()
        {

            try
            {
                Baglanti.Baglan();
                string q = "SELECT * FROM ZZZ_ADRESKODLARI";
                SqlCommand c = new SqlCommand(q, Baglanti.conn);
                SqlDataReader r = c.ExecuteReader();
                lvListeAdresEkle.Items.Clear();

                while (r.Read())
                {

                    ListViewItem l = lvListeAdresEkle.Items.Add(r["ADRESKODU"].ToString());
                    l.SubItems.Add(r["ADRESACIKLAMA"].ToString());

                }
                r.Close();

                Baglanti.Kapat();
            }
            catch
            {
                Baglanti.Kapat();

            }


        }

        /// <summary>
        /// Lists the placements for one slip number, limited to rows with GIRISCIKISTIPI 'C'.
        /// </summary>
        void adresFisnoListele()
        {

            try
            {
                Baglanti.Baglan();
                string q = "SELECT * FROM ZZZ_ADRESYERLESIM WHERE GIRISCIKISTIPI='C' AND FISNO=@fisNo";
                SqlCommand c = new SqlCommand(q, Baglanti.conn);
                c.Parameters.AddWithValue("@fisNo", txtFisNo.Text);
                SqlDataReader r = c.ExecuteReader();
                lvListeFisNo.Items.Clear();

                while (r.Read())
                {

                    ListViewItem l = lvListeFisNo.Items.Add(r["ID"].ToString());
                    l.SubItems.Add(r["STOKKODU"].ToString());
                    l.SubItems.Add(r["ADRESKODU"].ToString());
                    l.SubItems.Add(r["PARTINO"].ToString());
                    l.SubItems.Add(r["URETIMTARIHI"].ToString());
                    l.SubItems.Add(r["YERLESTIRMETARIHI"].ToString());
                    l.SubItems.Add(r["BIRIMKODU"].ToString());
                    l.SubItems.Add(r["MIKTAR"].ToString());
                    l.SubItems.Add(r["SUBEKODU"].ToString());
                    l.SubItems.Add(r["DEPOKODU"].ToString());

                }
                r.Close();

                Baglanti.Kapat();
            }
            catch
            {
                Baglanti.Kapat();

            }


        }

        /// <summary>
        /// Saves the typed address code, inserting it or updating its description, then reloads the
        /// code list. An empty code is refused and focus goes back to the box.
        /// </summary>
        private void btnAdresKaydet_Click(object sender, EventArgs e)
        {
            string kod = "";
            string ack = "";
            kod = txtAdresKoduEkle.Text;
            ack = txtAdresAciklama.Text;
            if (txtAdresKoduEkle.Text != "")
            {
                 
                    adresKaydet(kod, ack);
                    adresEkleListele();
            }
            else
            {
                MessageBox.Show("Adres Kodu Giriniz", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtAdresKoduEkle.Focus();
            }
        }

        /// <summary>
        /// Returns true when ZZZ_ADRESKODLARI already holds the code, that is, when COUNT(*) is
        /// anything other than "0". Unlike the listing methods it rethrows after closing, so the
        /// caller's catch decides what the user sees.
        /// </summary>
        Boolean adresVarmi(String adresKodu)
        {
            Boolean varmi = false;
            try
            {
                Baglanti.Baglan();
                string w = "SELECT COUNT(*)AS SONUC FROM ZZZ_ADRESKODLARI  WHERE ADRESKODU=@adresKodu";

                SqlCommand d = new SqlCommand(w, Baglanti.conn);
                d.Parameters.AddWithValue("@adresKodu", adresKodu);

                SqlDataReader dr = d.ExecuteReader();

                if (dr.Read())
                {

                    if (dr["SONUC"].ToString() != "0")
                    {
                        varmi = true;

                    }

                }

                Baglanti.Kapat();
            }
            catch
            {
                Baglanti.Kapat();
                throw;
            }
            return varmi;
        }

        /// <summary>
        /// Insert-or-update for one address code. The statements run on a private SqlConnection
        /// opened here, while adresVarmi goes through Baglanti.conn. When the first existence check
        /// returns true, the else-if queries a second time before updating. Any error, including
        /// one rethrown by adresVarmi, ends in a single error box. Each successful call shows its
        /// own message box.
        /// </summary>
        void adresKaydet(string adresKodu, string adresAciklama)
        {
            SqlConnection con = new SqlConnection(Baglanti.connString);
            try
            {
                con.Open();
               
                    if (adresVarmi(adresKodu) == false)
                    {

                        string k = "INSERT INTO ZZZ_ADRESKODLARI(ADRESKODU,ADRESACIKLAMA)VALUES(@adresKodu,@adresAciklama)";
                        SqlCommand yaz = new SqlCommand(k, con);
                        yaz.Parameters.AddWithValue("@adresKodu", adresKodu);
                        yaz.Parameters.AddWithValue("@adresAciklama", adresAciklama);
                        yaz.ExecuteNonQuery();
                        MessageBox.Show("Kayıt Eklendi.", "...:::Bilgilendirme:::...", MessageBoxButtons.OK, MessageBoxIcon.Information);


                    }
                    else if (adresVarmi(adresKodu) == true)
                    {
                        string k = "UPDATE ZZZ_ADRESKODLARI SET ADRESACIKLAMA=@adresAciklama WHERE ADRESKODU=@adresKodu";
                        SqlCommand yaz = new SqlCommand(k, con);
                        yaz.Parameters.AddWithValue("@adresAciklama", adresAciklama);
                        yaz.Parameters.AddWithValue("@adresKodu", adresKodu);
                        yaz.ExecuteNonQuery();
                        MessageBox.Show("Kayıt Güncellendi.", "...:::Bilgilendirme:::...", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }

               

                con.Close();
            }
            catch
            {
                MessageBox.Show("Kayıt ekleme Hatası adresle", "...:::Bilgilendirme:::...", MessageBoxButtons.OK, MessageBoxIcon.Error);
               
                con.Close();
            }

        }

        /// <summary>
        /// Deletes one ZZZ_ADRESKODLARI row by exact code on a private connection and reports the
        /// result with a message box.
        /// </summary>
        void adresSil(string adresKodu)
        {
            SqlConnection con = new SqlConnection(Baglanti.connString);
            try
            {
                con.Open();
              
                    string k = "DELETE FROM ZZZ_ADRESKODLARI WHERE ADRESKODU=@adresKodu";
                    SqlCommand yaz = new SqlCommand(k, con);
                    yaz.Parameters.AddWithValue("@adresKodu", adresKodu);
                    yaz.ExecuteNonQuery();
                    MessageBox.Show("Kayıt Silindi.", "...:::Bilgilendirme:::...", MessageBoxButtons.OK, MessageBoxIcon.Information);

              

                con.Close();
            }
            catch
            {
                MessageBox.Show("Kayıt Silindi Hatası adresle", "...:::Bilgilendirme:::...", MessageBoxButtons.OK, MessageBoxIcon.Error);

                con.Close();
            }

        }

        private void btnAdresRaporSorgula_Click(object sender, EventArgs e)
        {
            adreslemeListeleMiktarli();
        }

      

        /// <summary>
        /// Deletes the selected address codes, using the code in each first cell, and reloads the
        /// list after each deletion.
        /// </summary>
        private void adresSilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string kod = "";
            for (int x = 0; x < lvListeAdresEkle.Items.Count; x++)

            {
                if (lvListeAdresEkle.Items[x].Selected)
                {
                    kod = lvListeAdresEkle.Items[x].SubItems[0].Text;
                    if (kod != "")
                    {
                        adresSil(kod);
                        adresEkleListele();
                    }
                }
            }
        }

        /// <summary>
        /// Saves a numbered run of address codes: the prefix in txtAdresKoduEkle followed by each
        /// integer from the start box to the end box, inclusive. For example, prefix "A-" with 9 to
        /// 11 gives "A-9", "A-10" and "A-11", with no zero padding. A start above the end saves
        /// nothing, and a box that is not an integer shows a warning. An empty prefix is allowed
        /// and gives bare numbers. Each code goes through adresKaydet, so each one shows its own
        /// message box.
        /// </summary>
        void adresAraligiKaydet()
        {
            string kod = "";
            kod = txtAdresKoduEkle.Text;
            int bk, bt;
            if (!int.TryParse(txtAdresAralikBaslangic.Text, out bk) || !int.TryParse(txtAdresAralikBitis.Text, out bt))
            {
                MessageBox.Show("Adres Aralığı Giriniz", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            for (int x = bk; x <= bt; x++)
            {
                adresKaydet(kod + x.ToString(), "");

            }

        }

        /// <summary>
        /// Ctrl+S in the code box does the same as the save button.
        /// </summary>
        private void txtAdresKoduEkle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                btnAdresKaydet_Click(sender, e);
            }
        }

        /// <summary>
        /// Enter in the range end box saves the whole range, then reloads the list once.
        /// </summary>
        private void txtAdresAralikBitis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                adresAraligiKaydet();
                adresEkleListele();

            }
        }

        private void btnFisNoSorgula_Click(object sender, EventArgs e)
        {
            adresFisnoListele();
        }

       

        /// <summary>
        /// Opens the stock picker modally, passing it this form and the text box that the placement
        /// filter reads as its stock code.
        /// </summary>
        private void btnRehberAdresDetay_Click(object sender, EventArgs e)
        {
            frmRehberStokGenel frm = new frmRehberStokGenel(this, txtAdresStokKodu);
            frm.ShowDialog();
            frm = null;
        }

        /// <summary>
        /// The same picker, bound to the stock code box of the quantity report.
        /// </summary>
        private void btnRaporStokKodu_Click(object sender, EventArgs e)
        {

            frmRehberStokGenel frm = new frmRehberStokGenel(this, txtAdresRaporStokKodu);
            frm.ShowDialog();
            frm = null;

        }

        /// <summary>
        /// The account picker, bound to the main-account filter box of the placement listing.
        /// </summary>
        private void btnAsilCari_Click(object sender, EventArgs e)
        {
            frmRehberMusteriler frm = new frmRehberMusteriler(this, txtDetayAsilCari);
            frm.ShowDialog();
            frm = null;
        }

        /// <summary>
        /// Returns STOK_ADI for a stock code, or an empty string when no row matches. Errors are
        /// rethrown after the connection is closed.
        /// </summary>
        string stokAdiNe(string stokKodu)
        {

            string stokAdi = "";
            try
            {
                Baglanti.Baglan();
                string q = "SELECT STOK_ADI FROM TBLSTSABIT WHERE STOK_KODU=@stokKodu";
                SqlCommand c = new SqlCommand(q, Baglanti.conn);
                c.Parameters.AddWithValue("@stokKodu", stokKodu);
                SqlDataReader r = c.ExecuteReader();


                if (r.Read())
                {
                    stokAdi = r["STOK_ADI"].ToString();
                }

                r.Close();

                Baglanti.Kapat();
            }
            catch
            {
                Baglanti.Kapat();
                throw;
            }

            return stokAdi;
        }


        /// <summary>
        /// Returns CARI_ISIM for an account code, or an empty string when no row matches.
        /// adreslemeListele calls it twice for each row.
        /// </summary>
        string musteriAdiNe(string musteriKodu)
        {

            string musteriAdi = "";
            try
            {
                Baglanti.Baglan();
                string q = "SELECT CARI_KOD,CARI_ISIM FROM TBLCASABIT WHERE CARI_KOD=@musteriKodu";
                SqlCommand c = new SqlCommand(q, Baglanti.conn);
                c.Parameters.AddWithValue("@musteriKodu", musteriKodu);
                SqlDataReader r = c.ExecuteReader();


                if (r.Read())
                {
                    musteriAdi = r["CARI_ISIM"].ToString();
                }

                r.Close();

                Baglanti.Kapat();
            }
            catch
            {
                Baglanti.Kapat();
                throw;
            }

            return musteriAdi;
        }

        /// <summary>
        /// The account picker, bound to the address-account filter box.
        /// </summary>
        private void btnAdresCari_Click(object sender, EventArgs e)
        {
            frmRehberMusteriler frm = new frmRehberMusteriler(this, txtDetayAdresCari);
            frm.ShowDialog();
            frm = null;
        }

        /// <summary>
        /// Opens frmAdresSil only when txtSifre equals the fixed text in aa; otherwise it shows the
        /// no-permission error.
        /// </summary>
        private void btnAdresSil_Click(object sender, EventArgs e)
        {
          string aa="<ADDRESS_DELETE_PASSWORD>";
                if (aa == txtSifre.Text)
                {
                    frmAdresSil frm = new frmAdresSil();
                    frm.ShowDialog();
                    frm = null;
                }
                else
                {
                    MessageBox.Show("Adres Listesi Silme Yetkiniz Yok", "...:::Hata:::...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
          
        }



        /// <summary>
        /// Passes lvListe to mob.ExceleAktar.
        /// </summary>
        private void excelEÇıkartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mob.ExceleAktar(lvListe);
        }

        private void btnGorev_Click(object sender, EventArgs e)
        {
              
        }

        /// <summary>
        /// The button is disabled while the export runs on the UI thread, so it can't be clicked
        /// again until ExceleAktar returns.
        /// </summary>
        private void btnAdresRaporuExcel_Click(object sender, EventArgs e)
        {
            btnAdresRaporuExcel.Enabled = false;
            mob.ExceleAktar(lvListeAdresRaporla);
            btnAdresRaporuExcel.Enabled = true;
        }

        private void btnExcelAdresleme_Click(object sender, EventArgs e)
        {
            btnExcelAdresleme.Enabled = false;
            mob.ExceleAktar(lvListeAdresleme);
            btnExcelAdresleme.Enabled = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens frmSevkiyatIzleme modally; the instance is not kept.
        /// </summary>
        private void btnSevkiyatIzleme_Click(object sender, EventArgs e)
        {
            frmSevkiyatIzleme f = new frmSevkiyatIzleme();
            f.ShowDialog();
        }

        /// <summary>
        /// Switches tabControl1 to its fourth page, since indexes start at 0.
        /// </summary>
        private void btnAdresTanimlama_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 3;
        }

        /// <summary>
        /// Switches tabControl1 to its fifth page.
        /// </summary>
        private void btnDinamikDepoIzleme_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 4;
        }

        private void btnPaletRaporu_Click(object sender, EventArgs e)
        {
          

        }

        /// <summary>
        /// Opens frmUretimIzleme modally; the instance is not kept.
        /// </summary>
        private void btnUretimIzleme_Click(object sender, EventArgs e)
        {
            frmUretimIzleme f = new frmUretimIzleme();
            f.ShowDialog();
        }
    }
}
