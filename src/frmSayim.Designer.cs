using System.Drawing;
using System.Windows.Forms;

namespace Norvelia
{
    partial class frmSayim
    {
        private void InitializeComponent()
        {
            this.dtTarih = new DateTimePicker();
            this.chkBekleyenler = new CheckBox();
            this.dgvListe = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListe)).BeginInit();
            this.SuspendLayout();
            // 
            // dtTarih
            // 
            this.dtTarih.Format = DateTimePickerFormat.Short;
            this.dtTarih.Location = new Point(12, 12);
            this.dtTarih.Name = "dtTarih";
            this.dtTarih.Size = new Size(110, 20);
            this.dtTarih.ValueChanged += new System.EventHandler(this.filtre_Changed);
            // 
            // chkBekleyenler
            // 
            this.chkBekleyenler.Location = new Point(140, 12);
            this.chkBekleyenler.Name = "chkBekleyenler";
            this.chkBekleyenler.Size = new Size(220, 20);
            this.chkBekleyenler.Text = "Sadece Aktarılmayı Bekleyenler";
            this.chkBekleyenler.CheckedChanged += new System.EventHandler(this.filtre_Changed);
            // 
            // dgvListe
            // 
            this.dgvListe.AllowUserToAddRows = false;
            this.dgvListe.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvListe.Location = new Point(12, 38);
            this.dgvListe.Name = "dgvListe";
            this.dgvListe.ReadOnly = true;
            this.dgvListe.Size = new Size(660, 400);
            // 
            // frmSayim
            // 
            this.ClientSize = new Size(684, 450);
            this.Controls.Add(this.dtTarih);
            this.Controls.Add(this.chkBekleyenler);
            this.Controls.Add(this.dgvListe);
            this.Name = "frmSayim";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sayımlar";
            ((System.ComponentModel.ISupportInitialize)(this.dgvListe)).EndInit();
            this.ResumeLayout(false);
        }

        private DateTimePicker dtTarih;
        private CheckBox chkBekleyenler;
        private DataGridView dgvListe;
    }
}
