using System.Drawing;
using System.Windows.Forms;

namespace Norvelia
{
    partial class frmRehberStokGenel
    {
        private void InitializeComponent()
        {
            this.txtAra = new TextBox();
            this.dgvListe = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListe)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAra
            // 
            this.txtAra.Location = new Point(12, 12);
            this.txtAra.Name = "txtAra";
            this.txtAra.Size = new Size(460, 20);
            this.txtAra.TextChanged += new System.EventHandler(this.txtAra_TextChanged);
            // 
            // dgvListe
            // 
            this.dgvListe.AllowUserToAddRows = false;
            this.dgvListe.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvListe.Location = new Point(12, 38);
            this.dgvListe.MultiSelect = false;
            this.dgvListe.Name = "dgvListe";
            this.dgvListe.ReadOnly = true;
            this.dgvListe.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvListe.Size = new Size(460, 360);
            this.dgvListe.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvListe_CellDoubleClick);
            this.dgvListe.KeyDown += new KeyEventHandler(this.dgvListe_KeyDown);
            // 
            // frmRehberStokGenel
            // 
            this.ClientSize = new Size(484, 410);
            this.Controls.Add(this.txtAra);
            this.Controls.Add(this.dgvListe);
            this.Name = "frmRehberStokGenel";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Stok Rehberi";
            ((System.ComponentModel.ISupportInitialize)(this.dgvListe)).EndInit();
            this.ResumeLayout(false);
        }

        protected TextBox txtAra;
        protected DataGridView dgvListe;
    }
}
