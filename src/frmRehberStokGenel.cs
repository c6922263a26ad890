using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Norvelia
{
    /// <summary>
    /// Stok rehberi: TBLSTSABIT'ten seçilen stok kodu, verilen kutuya yazılır.
    /// </summary>
    public partial class frmRehberStokGenel : Form
    {
        TextBox hedef;

        public frmRehberStokGenel(Form sahip, TextBox hedef)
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
                SqlCommand c = new SqlCommand("SELECT STOK_KODU,STOK_ADI FROM TBLSTSABIT WHERE STOK_KODU LIKE @ara OR STOK_ADI LIKE @ara ORDER BY STOK_KODU", db.conn);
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
                hedef.Text = dgvListe.CurrentRow.Cells["STOK_KODU"].Value.ToString();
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
