using System.Drawing;
using System.Windows.Forms;

namespace Norvelia
{
    partial class frmAdresSil
    {
        private void InitializeComponent()
        {
            this.lblAdresKodu = new Label();
            this.txtAdresKodu = new TextBox();
            this.btnListele = new Button();
            this.btnSil = new Button();
            this.dgvListe = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListe)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAdresKodu
            // 
            this.lblAdresKodu.Location = new Point(12, 15);
            this.lblAdresKodu.Name = "lblAdresKodu";
            this.lblAdresKodu.Size = new Size(70, 16);
            this.lblAdresKodu.Text = "Adres Kodu";
            // 
            // txtAdresKodu
            // 
            this.txtAdresKodu.Location = new Point(88, 12);
            this.txtAdresKodu.Name = "txtAdresKodu";
            this.txtAdresKodu.Size = new Size(150, 20);
            // 
            // btnListele
            // 
            this.btnListele.Location = new Point(244, 10);
            this.btnListele.Name = "btnListele";
            this.btnListele.Size = new Size(90, 24);
            this.btnListele.Text = "Listele";
            this.btnListele.Click += new System.EventHandler(this.btnListele_Click);
            // 
            // btnSil
            // 
            this.btnSil.Location = new Point(340, 10);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new Size(90, 24);
            this.btnSil.Text = "Seçilenleri Sil";
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // dgvListe
            // 
            this.dgvListe.AllowUserToAddRows = false;
            this.dgvListe.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvListe.Location = new Point(12, 40);
            this.dgvListe.Name = "dgvListe";
            this.dgvListe.ReadOnly = true;
            this.dgvListe.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvListe.Size = new Size(760, 400);
            // 
            // frmAdresSil
            // 
            this.AcceptButton = this.btnListele;
            this.ClientSize = new Size(784, 452);
            this.Controls.Add(this.lblAdresKodu);
            this.Controls.Add(this.txtAdresKodu);
            this.Controls.Add(this.btnListele);
            this.Controls.Add(this.btnSil);
            this.Controls.Add(this.dgvListe);
            this.Name = "frmAdresSil";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Adres Silme";
            ((System.ComponentModel.ISupportInitialize)(this.dgvListe)).EndInit();
            this.ResumeLayout(false);
        }

        private Label lblAdresKodu;
        private TextBox txtAdresKodu;
        private Button btnListele;
        private Button btnSil;
        private DataGridView dgvListe;
    }
}
