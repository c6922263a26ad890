using System.Drawing;
using System.Windows.Forms;

namespace Norvelia
{
    partial class frmUretimIzleme
    {
        private void InitializeComponent()
        {
            this.dgvIsEmirleri = new DataGridView();
            this.dgvUretimler = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIsEmirleri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUretimler)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvIsEmirleri
            // 
            this.dgvIsEmirleri.AllowUserToAddRows = false;
            this.dgvIsEmirleri.Location = new Point(12, 12);
            this.dgvIsEmirleri.MultiSelect = false;
            this.dgvIsEmirleri.Name = "dgvIsEmirleri";
            this.dgvIsEmirleri.ReadOnly = true;
            this.dgvIsEmirleri.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvIsEmirleri.Size = new Size(760, 220);
            this.dgvIsEmirleri.SelectionChanged += new System.EventHandler(this.dgvIsEmirleri_SelectionChanged);
            // 
            // dgvUretimler
            // 
            this.dgvUretimler.AllowUserToAddRows = false;
            this.dgvUretimler.Location = new Point(12, 240);
            this.dgvUretimler.Name = "dgvUretimler";
            this.dgvUretimler.ReadOnly = true;
            this.dgvUretimler.Size = new Size(760, 220);
            // 
            // frmUretimIzleme
            // 
            this.ClientSize = new Size(784, 472);
            this.Controls.Add(this.dgvIsEmirleri);
            this.Controls.Add(this.dgvUretimler);
            this.Name = "frmUretimIzleme";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Üretim İzleme";
            ((System.ComponentModel.ISupportInitialize)(this.dgvIsEmirleri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUretimler)).EndInit();
            this.ResumeLayout(false);
        }

        private DataGridView dgvIsEmirleri;
        private DataGridView dgvUretimler;
    }
}
