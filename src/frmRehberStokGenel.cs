/*
 * A lookup dialog whose grid is filled by a query that takes an @ara parameter, re-run on every
 * change to the search box. A double-click on a data row, or Enter, takes the current row, writes
 * its kodKolonu cell into the target TextBox and closes the dialog. Subclasses such as
 * frmRehberMusteriler pass their own query and code column, so that query must use @ara and must
 * return that column.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Norvelia
{
    /// <summary>
    /// Stok rehberi: TBLSTSABIT'ten seçilen stok kodu, verilen kutuya yazılır. Alt sınıflar
    /// kendi sorgusunu ve kod kolonunu verir.
    /// </summary>
    public partial class frmRehberStokGenel : Form
    {
        TextBox hedef;
        string sorgu;
        string kodKolonu;

        public frmRehberStokGenel(Form sahip, TextBox hedef)
            : this(sahip, hedef, "SELECT STOK_KODU,STOK_ADI FROM TBLSTSABIT WHERE STOK_KODU LIKE @ara OR STOK_ADI LIKE @ara ORDER BY STOK_KODU", "STOK_KODU")
        {
        }

        protected frmRehberStokGenel(Form sahip, TextBox hedef, string sorgu, string kodKolonu)
        {
            InitializeComponent();
            this.Owner = sahip;
            this.hedef = hedef;
            this.sorgu = sorgu;
            this.kodKolonu = kodKolonu;
            listele();
        }

        void listele()
        {
            // The search text is wrapped for LIKE, so "AB" becomes "%AB%". An empty box gives
            // "%%", which matches every row whose code or name is not null.
            Ekran.doldur(dgvListe, sorgu, new SqlParameter("@ara", "%" + txtAra.Text + "%"));
        }

        // Seçili satırın kodu kutuya yazılır ve rehber kapanır.
        void sec()
        {
            if (dgvListe.CurrentRow != null)
            {
                // kodKolonu must name a column that the query returns.
                hedef.Text = dgvListe.CurrentRow.Cells[kodKolonu].Value.ToString();
                this.Close();
            }
        }

        private void txtAra_TextChanged(object sender, EventArgs e)
        {
            listele();
        }

        private void dgvListe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so a double-click there selects nothing.
            if (e.RowIndex >= 0)
            {
                sec();
            }
        }

        protected void dgvListe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key as handled stops the grid from acting on Enter itself.
                e.Handled = true;
                sec();
            }
        }
    }
}
