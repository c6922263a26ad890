using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Norvelia
{
    /// <summary>
    /// Müşteri rehberi: TBLCASABIT'ten seçilen cari kod, verilen kutuya yazılır.
    /// </summary>
    public partial class frmRehberMusteriler : Form
    {
        TextBox hedef;

        public frmRehberMusteriler(Form sahip, TextBox hedef)
        {
            InitializeComponent();
            this.Owner = sahip;
            this.hedef = hedef;
            listele();
        }

        void listele()
        {
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                SqlCommand c = new SqlCommand("SELECT CARI_KOD,CARI_ISIM FROM TBLCASABIT WHERE CARI_KOD LIKE @ara OR CARI_ISIM LIKE @ara ORDER BY CARI_KOD", db.conn);
                c.Parameters.AddWithValue("@ara", "%" + txtAra.Text + "%");
                DataTable dt = new DataTable();
                new SqlDataAdapter(c).Fill(dt);
                dgvListe.DataSource = dt;
                db.Kapat();
            }
            catch
            {
                db.Kapat();
            }
        }

        // Seçili satırın kodu kutuya yazılır ve rehber kapanır.
        void sec()
        {
            if (dgvListe.CurrentRow != null)
            {
                hedef.Text = dgvListe.CurrentRow.Cells["CARI_KOD"].Value.ToString();
                this.Close();
            }
        }

        private void txtAra_TextChanged(object sender, EventArgs e)
        {
            listele();
        }

        private void dgvListe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                sec();
            }
        }

        private void dgvListe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                sec();
            }
        }
    }
}
