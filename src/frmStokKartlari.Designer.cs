using System.Drawing;
using System.Windows.Forms;

namespace Norvelia
{
    partial class frmStokKartlari
    {
        private void InitializeComponent()
        {
            this.lblTerminalStoklari = new Label();
            this.dgvTerminalStoklari = new DataGridView();
            this.lblStokKartlari = new Label();
            this.dgvStokKartlari = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerminalStoklari)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStokKartlari)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTerminalStoklari
            // 
            this.lblTerminalStoklari.Location = new Point(12, 9);
            this.lblTerminalStoklari.Name = "lblTerminalStoklari";
            this.lblTerminalStoklari.Size = new Size(300, 16);
            this.lblTerminalStoklari.Text = "Terminallerin Açtığı Stoklar";
            // 
            // dgvTerminalStoklari
            // 
            this.dgvTerminalStoklari.AllowUserToAddRows = false;
            this.dgvTerminalStoklari.Location = new Point(12, 28);
            this.dgvTerminalStoklari.Name = "dgvTerminalStoklari";
            this.dgvTerminalStoklari.ReadOnly = true;
            this.dgvTerminalStoklari.Size = new Size(660, 200);
            // 
            // lblStokKartlari
            // 
            this.lblStokKartlari.Location = new Point(12, 236);
            this.lblStokKartlari.Name = "lblStokKartlari";
            this.lblStokKartlari.Size = new Size(300, 16);
            this.lblStokKartlari.Text = "Stok Kartları";
            // 
            // dgvStokKartlari
            // 
            this.dgvStokKartlari.AllowUserToAddRows = false;
            this.dgvStokKartlari.Location = new Point(12, 255);
            this.dgvStokKartlari.Name = "dgvStokKartlari";
            this.dgvStokKartlari.ReadOnly = true;
            this.dgvStokKartlari.Size = new Size(660, 200);
            // 
            // frmStokKartlari
            // 
            this.ClientSize = new Size(684, 467);
            this.Controls.Add(this.lblTerminalStoklari);
            this.Controls.Add(this.dgvTerminalStoklari);
            this.Controls.Add(this.lblStokKartlari);
            this.Controls.Add(this.dgvStokKartlari);
            this.Name = "frmStokKartlari";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Stok Kartları";
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerminalStoklari)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStokKartlari)).EndInit();
            this.ResumeLayout(false);
        }

        private Label lblTerminalStoklari;
        private DataGridView dgvTerminalStoklari;
        private Label lblStokKartlari;
        private DataGridView dgvStokKartlari;
    }
}
