namespace Norvelia
{
    partial class frmGiris
    {
        private System.Windows.Forms.Label lblBaglanti;
        private System.Windows.Forms.Button btnGiris;

        private void InitializeComponent()
        {
            this.lblBaglanti = new System.Windows.Forms.Label();
            this.btnGiris = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBaglanti
            // 
            this.lblBaglanti.Location = new System.Drawing.Point(12, 12);
            this.lblBaglanti.Name = "lblBaglanti";
            this.lblBaglanti.Size = new System.Drawing.Size(320, 60);
            // 
            // btnGiris
            // 
            this.btnGiris.Location = new System.Drawing.Point(232, 80);
            this.btnGiris.Name = "btnGiris";
            this.btnGiris.Size = new System.Drawing.Size(100, 30);
            this.btnGiris.Text = "Giriş";
            this.btnGiris.Click += new System.EventHandler(this.btnGiris_Click);
            // 
            // frmGiris
            // 
            this.AcceptButton = this.btnGiris;
            this.ClientSize = new System.Drawing.Size(344, 122);
            this.Controls.Add(this.lblBaglanti);
            this.Controls.Add(this.btnGiris);
            this.Name = "frmGiris";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Giriş";
            this.ResumeLayout(false);
        }
    }
}
