/*
 * Handles the stock-count tab and some tool buttons of the transfer form. Finalising a count slip
 * reads the counted totals for one slip and date and compares each with the quantity currently
 * placed at that address. It writes the difference as an entry ('G') or exit ('C') row, and marks
 * the slip's count rows deleted, all in one transaction on a second connection while the class's
 * shared Baglanti connection streams the totals. A checkbox toggles the transfer timers, and
 * another re-sends flagged lines one at a time through mob, then clears itself.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Norvelia
{
    public partial class frmAktarma : Form
    {
        /// <summary>
        /// Static, so one value is shared by every frmAktarma instance and can be read without an
        /// instance.
        /// </summary>
        public static int aktarmaBasladimi = 0;
        public static string terminalNo = "1";
        public static int elGirisIzni = 0;

        private void btnSayimExcel_Click(object sender, EventArgs e)
        {
            mob.ExceleAktar(lvAdresSayim);
        }

        private void btnSayimSorgula_Click(object sender, EventArgs e)
        {
            sayimListele();
        }

        private void btnSayimKesinlestir_Click(object sender, EventArgs e)
        {
            // With no slip number chosen, nothing is read or written; focus moves to the slip
            // combo instead.
            if(cmbSayimFisno.Text == "")
	    {
		cmbSayimFisno.Focus();
	    }
            else if(MessageBox.Show("SEÇTİĞİNİZ SAYIM FİŞİ BUGÜN OLARAK DEPO STOĞUNUZU EŞİTLEYECEKTİR.EMİNMİSİNİZ?","DİKKAT",MessageBoxButtons.OKCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2).ToString() == "OK")
            {
                // Reached only when the user presses OK; Cancel is the default button, so pressing
                // Enter cancels.
                DbConnection Baglanti2 = new DbConnection();
                try
                {
                    Baglanti.Baglan();

                    // The sum runs over the count rows of the chosen slip and date, so the parts
                    // counted for one address, stock, lot and depot are added together.
                    string sorgu = "SELECT SUM(MIKTAR) AS MIKTAR,ADRESKODU,FISNO,PARTINO,DEPOKODU,URETIMTARIHI,STOKKODU,BIRIMKODU,PAY,PAYDA FROM ZZZ_ADRESSAYIM WHERE YERLESTIRMETARIHI=@tarih AND FISNO=@fisno GROUP BY STOKKODU,PARTINO,ADRESKODU,DEPOKODU,FISNO,URETIMTARIHI,BIRIMKODU,PAY,PAYDA ORDER BY STOKKODU ASC";
                    SqlCommand cmd = new SqlCommand(sorgu, Baglanti.conn);
                    // Only the picker's date part is sent, as a yyyy-MM-dd string, so the time
                    // shown in the picker has no effect on which rows match.
                    cmd.Parameters.AddWithValue("@tarih", string.Format("{0:yyyy-MM-dd}", dtSayimTarihi.Value));
                    cmd.Parameters.AddWithValue("@fisno", cmbSayimFisno.Text);
                    SqlDataReader oku = cmd.ExecuteReader();
                    // A second connection is opened because the first one stays busy with the open
                    // reader for the whole loop. Commands sent on that connection while the reader
                    // is open would fail unless the connection string allows several result sets.
                    // The differences and the slip's mark are written in one transaction.
                    Baglanti2.Baglan();
                    SqlTransaction islem = Baglanti2.conn.BeginTransaction();
                    while (oku.Read())
                    {
                        // The counted total is parsed from its string form, so a NULL sum gives an
                        // empty string, Parse throws, and the catch shows the error with nothing
                        // committed.
                        decimal asil = decimal.Parse(oku["MIKTAR"].ToString());
                        decimal aktif = 0;
                        // Net quantity now at the location is the function's entries ('G') minus
                        // its exits ('C'), filtered by stock, address, lot and depot and ignoring
                        // rows flagged SILINDIMI.
                        string sorgu2 = "SELECT (dbo.adresGirenMiktar(ADRESKODU,STOKKODU,PARTINO,URETIMTARIHI,BIRIMKODU,DEPOKODU,SUBEKODU,YERLESTIRMETARIHI,'G')-dbo.adresGirenMiktar(ADRESKODU,STOKKODU,PARTINO,URETIMTARIHI,BIRIMKODU,DEPOKODU,SUBEKODU,YERLESTIRMETARIHI,'C')) AS MIKTAR FROM ZZZ_ADRESYERLESIM WHERE STOKKODU=@stokkodu AND ADRESKODU=@adreskodu AND PARTINO=@partino AND DEPOKODU=@depokodu AND SILINDIMI=0";
                        SqlCommand cmdAktif = new SqlCommand(sorgu2, Baglanti2.conn, islem);
                        cmdAktif.Parameters.AddWithValue("@stokkodu", oku["STOKKODU"].ToString());
                        cmdAktif.Parameters.AddWithValue("@adreskodu", oku["ADRESKODU"].ToString());
                        cmdAktif.Parameters.AddWithValue("@partino", oku["PARTINO"].ToString());
                        cmdAktif.Parameters.AddWithValue("@depokodu", oku["DEPOKODU"].ToString());
                        SqlDataReader oku2 = cmdAktif.ExecuteReader();
                        // Only the first returned row is used; when no placement row matches,
                        // aktif stays 0 and the whole counted total becomes the difference.
                        if (oku2.Read())
                        {
                            aktif = decimal.Parse(oku2["MIKTAR"].ToString());
                        }
                        // This reader runs on Baglanti2, and it must be closed before cmd2
                        // executes on the same connection.
                        oku2.Close();
                        // Example: counted 12 with 15 on the system gives -3, which the else
                        // branch turns into an exit row of 3; counted 20 against 15 gives +5 and
                        // an entry row of 5. A zero difference also takes the else branch and
                        // inserts an exit row with quantity 0.
                        decimal sayimFarki = asil - aktif;
                        string komut = "";
                        if (sayimFarki > 0)
                        {
                            komut = "INSERT INTO ZZZ_ADRESYERLESIM(ADRESKODU,STOKKODU,PARTINO,URETIMTARIHI,BIRIMKODU,MIKTAR,PAY,PAYDA,YERLESTIRMETARIHI,GIRISCIKISTIPI,TIPI,TERMINALID,SUBEKODU,DEPOKODU,GELENID,FISNO,ASILCARI,ADRESCARI,SILINDIMI) VALUES ('100',@stokkodu,@partino,@uretimtarihi,@birimkodu,@miktar,@pay,@payda,GETDATE(),'G','ADRESLEME','',0,@depokodu,0,@fisno,'','',0)";

                        }
                        else
                        {
                            sayimFarki = -1 * sayimFarki;
                            komut = "INSERT INTO ZZZ_ADRESYERLESIM(ADRESKODU,STOKKODU,PARTINO,URETIMTARIHI,BIRIMKODU,MIKTAR,PAY,PAYDA,YERLESTIRMETARIHI,GIRISCIKISTIPI,TIPI,TERMINALID,SUBEKODU,DEPOKODU,GELENID,FISNO,ASILCARI,ADRESCARI,SILINDIMI) VALUES ('100',@stokkodu,@partino,@uretimtarihi,@birimkodu,@miktar,@pay,@payda,GETDATE(),'C','ADRESLEME','',0,@depokodu,0,@fisno,'','',0)";
                        }

                        SqlCommand cmd2 = new SqlCommand(komut, Baglanti2.conn, islem);
                        cmd2.Parameters.AddWithValue("@stokkodu", oku["STOKKODU"].ToString());
                        cmd2.Parameters.AddWithValue("@partino", oku["PARTINO"].ToString());
                        // The production date is sent as a yyyy-MM-dd string taken from the
                        // grouped row, so the inserted row keeps the counted lot's date.
                        cmd2.Parameters.AddWithValue("@uretimtarihi", string.Format("{0:yyyy-MM-dd}", oku["URETIMTARIHI"]));
                        cmd2.Parameters.AddWithValue("@birimkodu", oku["BIRIMKODU"].ToString());
                        // Quantities are sent as strings, with any comma decimal separator swapped
                        // for a period, so a culture that prints 3,5 sends 3.5.
                        cmd2.Parameters.AddWithValue("@miktar", sayimFarki.ToString().Replace(",", "."));
                        cmd2.Parameters.AddWithValue("@pay", oku["PAY"].ToString().Replace(",", "."));
                        cmd2.Parameters.AddWithValue("@payda", oku["PAYDA"].ToString().Replace(",", "."));
                        cmd2.Parameters.AddWithValue("@depokodu", oku["DEPOKODU"].ToString());
                        cmd2.Parameters.AddWithValue("@fisno", oku["FISNO"].ToString());
                        cmd2.ExecuteNonQuery();
                    }
                    // The totals reader is closed once every group has been processed; cmd3 runs
                    // on Baglanti2 and does not need Baglanti.
                    oku.Close();

                    // After the loop, every count row of this slip and date is marked deleted.
                    // On any failure nothing is committed: closing the connection rolls the
                    // differences back and the error is shown.
                    string sorgu3 = "UPDATE ZZZ_ADRESSAYIM SET SILINDIMI=1 WHERE FISNO=@fisno AND YERLESTIRMETARIHI=@tarih";
                    SqlCommand cmd3 = new SqlCommand(sorgu3, Baglanti2.conn, islem);
                    cmd3.Parameters.AddWithValue("@fisno", cmbSayimFisno.Text);
                    cmd3.Parameters.AddWithValue("@tarih", string.Format("{0:yyyy-MM-dd}", dtSayimTarihi.Value));
                    cmd3.ExecuteNonQuery();
                    // The commit is reached only after every difference row and the delete-marking
                    // update have succeeded.
                    islem.Commit();
                    Baglanti2.Kapat();
                    Baglanti.Kapat();
                }
                catch (Exception ex)
                {
                    Baglanti2.Kapat();
                    Baglanti.Kapat();
                    MessageBox.Show(ex.Message, "SAYIM KESİNLEŞTİRME HATASI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Each date change calls sayimFisnoDoldur, so the slip list is rebuilt for the same date
        /// that the finalisation query filters on.
        /// </summary>
        private void dtSayimTarihi_ValueChanged(object sender, EventArgs e)
        {
            sayimFisnoDoldur();
        }

        private void btnRehberStokSayim_Click(object sender, EventArgs e)
        {
            // The picker gets this form and the stock-code textbox, and ShowDialog blocks until it
            // closes.
            frmRehberStokGenel frm = new frmRehberStokGenel(this, txtStokKoduSayim);
            frm.ShowDialog();
            frm= null;
        }

        private void btnKamyonTonaj_Click(object sender, EventArgs e)
        {
            frmKamyonTonaj frm = new frmKamyonTonaj();
            frm.ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Norvelia mob = new Norvelia();
        }

        private void btnTerminalTanimlari_Click(object sender, EventArgs e)
        {
            // Show is non-modal, so this form stays usable and several of these windows can be
            // open at once.
            NorveliaServer.frmTerminalTanimlari frm = new NorveliaServer.frmTerminalTanimlari();
            frm.Show();
        }

        private void btnSablonTasarimlari_Click(object sender, EventArgs e)
        {
            NorveliaServer.frmKayitliSablonlar frm =new NorveliaServer.frmKayitliSablonlar();
            frm.Show();
        }

        /// <summary>
        /// While checked, both transfer timers are stopped. Unchecking always re-enables both,
        /// whatever their state was before.
        /// </summary>
        private void chkAktarimlar_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAktarimlar.Checked)
            {
                timerAktarma.Enabled = false;
                timerAktarma2.Enabled = false;
            }
            else
            {
                timerAktarma.Enabled = true;
                timerAktarma2.Enabled = true;
            }
        }

        private void chkYaziciAktif_CheckedChanged(object sender, EventArgs e)
        {
            // Terminal etiketleri yazıcı açıkken basılır.
            timerEtiket.Enabled = chkYaziciAktif.Checked;
        }

        /// <summary>
        /// Only the checked transition starts the run; the method unchecks the box at its end, and
        /// the resulting event finds Checked false and does nothing.
        /// </summary>
        private void chkAktarilmayanSatirlar_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAktarilmayanSatirlar.Checked)
            {
                NetsisAktarilmayanSatirlarAktar();
            }
        }

        private void NetsisAktarilmayanSatirlarAktar()
        {
            // Selects lines marked transferred (AKTARILDI=1), joined to their lots, so a line
            // yields one row per lot. A row is kept only when neither the invoice lookup nor the
            // slip-number lookup in TBLSTHAR finds a record and the slip number does not start
            // with '000000'. TBLSTHAR's line count for the slip must also be above zero yet differ
            // from the local line count, which selects slips that arrived only in part.
            string sorgu = "SELECT ZISTHARID=ZI.ID,PLID=PL.ID,ZI.TARIH,ZI.FISNO,ZI.STOK_KODU\r\n, SERIMIKTAR = PL.MIKTAR\r\n, SERINO = PL.PARTINO\r\n,ZI.GIRISCIKISTIPI\r\n, NETSISFATURANO = (SELECT SH.FISNO FROM TBLSTHAR SH WHERE(SH.STHAR_FTIRSIP='J' AND SH.IRSALIYE_NO=ZI.FISNO) AND SH.STHAR_CARIKOD=ZI.CARI_KODU AND SH.STOK_KODU=ZI.STOK_KODU)\r\n,NETSISIRSALIYENO=(SELECT SH.FISNO FROM TBLSTHAR SH WHERE(SH.FISNO=ZI.FISNO) AND SH.STOK_KODU=ZI.STOK_KODU)\r\n,NETSISSATIRSAYISI=(SELECT COUNT(*) FROM TBLSTHAR SH WHERE(SH.IRSALIYE_NO= ZI.FISNO OR SH.FISNO= ZI.FISNO) AND(SH.STHAR_CARIKOD=ZI.CARI_KODU OR ZI.CARI_KODU=SH.STHAR_ACIKLAMA))\r\n,MBTSATIRSAYISI=(SELECT COUNT(*) FROM ZZZ_TABLOIRSALIYE SH WHERE(SH.FISNO= ZI.FISNO) AND(ZI.CARI_KODU=SH.CARI_KODU))\r\nFROM ZZZ_TABLOIRSALIYE ZI,ZZZ_PARTINOLAR PL WHERE PL.STOKKODU=ZI.STOK_KODU  AND PL.FISNO=ZI.FISNO AND ZI.AKTARILDI=1 AND ZI.TARIH>'2024-09-10'\r\nAND(SELECT SH.FISNO FROM TBLSTHAR SH WHERE(SH.STHAR_FTIRSIP='J' AND SH.IRSALIYE_NO=ZI.FISNO) AND SH.STHAR_CARIKOD=ZI.CARI_KODU AND SH.STOK_KODU=ZI.STOK_KODU) IS NULL\r\nAND(SELECT SH.FISNO FROM TBLSTHAR SH WHERE(SH.FISNO=ZI.FISNO) AND SH.STOK_KODU=ZI.STOK_KODU) IS NULL\r\nAND ZI.FISNO NOT LIKE '000000%'\r\nAND(SELECT COUNT(*) FROM TBLSTHAR SH WHERE(SH.IRSALIYE_NO=ZI.FISNO OR SH.FISNO=ZI.FISNO) AND(SH.STHAR_CARIKOD=ZI.CARI_KODU OR ZI.CARI_KODU=SH.STHAR_ACIKLAMA))<>(SELECT COUNT(*) FROM ZZZ_TABLOIRSALIYE SH WHERE(SH.FISNO= ZI.FISNO) AND(ZI.CARI_KODU=SH.CARI_KODU))\r\nAND(SELECT COUNT(*) FROM TBLSTHAR SH WHERE(SH.IRSALIYE_NO=ZI.FISNO OR SH.FISNO=ZI.FISNO) AND(SH.STHAR_CARIKOD=ZI.CARI_KODU OR ZI.CARI_KODU=SH.STHAR_ACIKLAMA))>0\r\nORDER BY ZI.TARIH ASC";

            // The success text is kept unless the catch replaces it with the failure reason, and
            // either text is shown after the loop.
            string mesaj = "Aktarılmayan Satır Aktarımı bitmiştir.";
            DbConnection Baglanti3 = new DbConnection();
            try
            {
                Baglanti3.Baglan();
                SqlCommand cmd3 = new SqlCommand(sorgu, Baglanti3.conn);
                SqlDataReader oku3 = cmd3.ExecuteReader();
                while (oku3.Read())
                {
		    // DoEvents lets the status label repaint and keeps the window responsive during a long
		    // loop, so other events such as timer ticks or clicks can run in between rows.
		    System.Windows.Forms.Application.DoEvents();
                    // The note type (STHAR_FTIRSIP) is 4, a purchase note, for entry lines ('G') and 3,
                    // a sales note, for every other type.
                    int FTIRSIP = 3;
                    if (oku3["GIRISCIKISTIPI"].ToString() == "G") FTIRSIP = 4;
    
                    lblDurumMesaji.Text = "Aktarılan Evrak : " + oku3["FISNO"].ToString() + ". Stok Kodu : " + oku3["STOK_KODU"].ToString();
                    // Each row is passed on separately with its slip number, entry/exit type, note
                    // type and local line ID.
                    mob.NetsisIRSALIYEAktarilaniKontrolEtZZZ_SATIRID(oku3["FISNO"].ToString(), oku3["GIRISCIKISTIPI"].ToString(), FTIRSIP,oku3["ZISTHARID"].ToString());
                }
	        oku3.Close();
                Baglanti3.Kapat();
            }
            catch (Exception ex)
            {
                Baglanti3.Kapat();
                mesaj = "Aktarılmayan Satır Aktarımı yarıda kaldı: " + ex.Message;
            }
            // The box is cleared on both success and failure, so a new run needs the user to check
            // it again.
            chkAktarilmayanSatirlar.Checked = false;
            MessageBox.Show(mesaj);
        }
    }
}
