/*
 * Lists rows of ZZZ_ADRESYERLESIM whose address code starts with the typed text and that are not
 * flagged as deleted, and soft-deletes the selected rows by setting SILINDIMI to 1. The
 * constructor and the Listele button both call listele. The delete handler confirms the row count,
 * updates each selected row by its ID on one connection, and then lists again so the flagged rows
 * drop out.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Norvelia
{
    /// <summary>
    /// Adres silme: adres koduyla başlayan yerleşimler listelenir; seçilen satırlar onaydan sonra
    /// silindi olarak işaretlenir (SILINDIMI=1).
    /// </summary>
    public partial class frmAdresSil : Form
    {
        public frmAdresSil()
        {
            InitializeComponent();
            listele();
        }

        void listele()
        {
            // The appended "%" makes LIKE a prefix match: "A1" also matches "A10", and an empty
            // box lists every undeleted row. ISNULL treats a null flag as not deleted.
            Ekran.doldur(dgvListe, "SELECT ID,ADRESKODU,STOKKODU,PARTINO,URETIMTARIHI,BIRIMKODU,MIKTAR,YERLESTIRMETARIHI,GIRISCIKISTIPI,TIPI,FISNO FROM ZZZ_ADRESYERLESIM WHERE ISNULL(SILINDIMI,0)=0 AND ADRESKODU LIKE @adresKodu ORDER BY ADRESKODU,ID",
                new SqlParameter("@adresKodu", txtAdresKodu.Text + "%"));
        }

        private void btnListele_Click(object sender, EventArgs e)
        {
            listele();
        }

        private void btnSil_Click(object sender, EventArgs e)
        {
            if (dgvListe.SelectedRows.Count == 0)
            {
                Ekran.uyar("Silinecek Satırları Seçiniz");
                return;
            }
            if (MessageBox.Show(dgvListe.SelectedRows.Count + " Satır Silinecek \nDevam Etmek İstiyormusunuz?", "...:::Uyarı:::...", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
            {
                return;
            }
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                SqlCommand c = new SqlCommand("UPDATE ZZZ_ADRESYERLESIM SET SILINDIMI=1 WHERE ID=@id", db.conn);
                // One command is reused for every row, and only the @id value changes; it is read
                // from the grid's ID column, which the SELECT must keep returning.
                c.Parameters.Add("@id", SqlDbType.Int);
                foreach (DataGridViewRow satir in dgvListe.SelectedRows)
                {
                    c.Parameters["@id"].Value = satir.Cells["ID"].Value;
                    c.ExecuteNonQuery();
                }
                db.Kapat();
                MessageBox.Show("Kayıtlar Silindi.", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                // Each UPDATE runs on its own with no transaction, so rows updated before the
                // failing one stay flagged.
                db.Kapat();
                MessageBox.Show("Kayıt Silme Hatası", "...:::Hata:::...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after both success and failure, so the grid shows the real state of the table.
            listele();
        }
    }
}
