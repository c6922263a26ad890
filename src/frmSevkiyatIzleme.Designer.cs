using System.Drawing;
using System.Windows.Forms;

namespace Norvelia
{
    partial class frmSevkiyatIzleme
    {
        private void InitializeComponent()
        {
            this.dtTarih = new DateTimePicker();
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
            this.dtTarih.ValueChanged += new System.EventHandler(this.dtTarih_ValueChanged);
            // 
            // dgvListe
            // 
            this.dgvListe.AllowUserToAddRows = false;
            this.dgvListe.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvListe.Location = new Point(12, 38);
            this.dgvListe.Name = "dgvListe";
            this.dgvListe.ReadOnly = true;
            this.dgvListe.Size = new Size(760, 400);
            // 
            // frmSevkiyatIzleme
            // 
            this.ClientSize = new Size(784, 450);
            this.Controls.Add(this.dtTarih);
            this.Controls.Add(this.dgvListe);
            this.Name = "frmSevkiyatIzleme";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sevkiyat İzleme";
            ((System.ComponentModel.ISupportInitialize)(this.dgvListe)).EndInit();
            this.ResumeLayout(false);
        }

        private DateTimePicker dtTarih;
        private DataGridView dgvListe;
    }
}
