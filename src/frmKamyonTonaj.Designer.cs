using System.Drawing;
using System.Windows.Forms;

namespace Norvelia
{
    partial class frmKamyonTonaj
    {
        private void InitializeComponent()
        {
            this.dtBaslangic = new DateTimePicker();
            this.dtBitis = new DateTimePicker();
            this.dgvListe = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListe)).BeginInit();
            this.SuspendLayout();
            // 
            // dtBaslangic
            // 
            this.dtBaslangic.Format = DateTimePickerFormat.Short;
            this.dtBaslangic.Location = new Point(12, 12);
            this.dtBaslangic.Name = "dtBaslangic";
            this.dtBaslangic.Size = new Size(110, 20);
            this.dtBaslangic.ValueChanged += new System.EventHandler(this.dtTarih_ValueChanged);
            // 
            // dtBitis
            // 
            this.dtBitis.Format = DateTimePickerFormat.Short;
            this.dtBitis.Location = new Point(128, 12);
            this.dtBitis.Name = "dtBitis";
            this.dtBitis.Size = new Size(110, 20);
            this.dtBitis.ValueChanged += new System.EventHandler(this.dtTarih_ValueChanged);
            // 
            // dgvListe
            // 
            this.dgvListe.AllowUserToAddRows = false;
            this.dgvListe.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvListe.Location = new Point(12, 38);
            this.dgvListe.Name = "dgvListe";
            this.dgvListe.ReadOnly = true;
            this.dgvListe.Size = new Size(460, 320);
            // 
            // frmKamyonTonaj
            // 
            this.ClientSize = new Size(484, 370);
            this.Controls.Add(this.dtBaslangic);
            this.Controls.Add(this.dtBitis);
            this.Controls.Add(this.dgvListe);
            this.Name = "frmKamyonTonaj";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Kamyon Tonajı";
            ((System.ComponentModel.ISupportInitialize)(this.dgvListe)).EndInit();
            this.ResumeLayout(false);
        }

        private DateTimePicker dtBaslangic;
        private DateTimePicker dtBitis;
        private DataGridView dgvListe;
    }
}
