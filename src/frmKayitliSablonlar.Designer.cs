using System.Drawing;
using System.Windows.Forms;

namespace NorveliaServer
{
    partial class frmKayitliSablonlar
    {
        private void InitializeComponent()
        {
            this.lblDosya = new Label();
            this.txtDosyaAdi = new TextBox();
            this.txtDosyaYolu = new TextBox();
            this.btnKaydet = new Button();
            this.btnSil = new Button();
            this.lblEvrak = new Label();
            this.txtEvrakTipi = new TextBox();
            this.txtTabloAdi = new TextBox();
            this.txtRaporKodu = new TextBox();
            this.txtDepoNo = new TextBox();
            this.lblSorgu = new Label();
            this.txtSorguCumlesi = new TextBox();
            this.dgvListe = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListe)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDosya
            // 
            this.lblDosya.Location = new Point(12, 15);
            this.lblDosya.Name = "lblDosya";
            this.lblDosya.Size = new Size(160, 16);
            this.lblDosya.Text = "Dosya Adı / Dosya Yolu";
            // 
            // txtDosyaAdi
            // 
            this.txtDosyaAdi.Location = new Point(180, 12);
            this.txtDosyaAdi.Name = "txtDosyaAdi";
            this.txtDosyaAdi.Size = new Size(150, 20);
            // 
            // txtDosyaYolu
            // 
            this.txtDosyaYolu.Location = new Point(336, 12);
            this.txtDosyaYolu.Name = "txtDosyaYolu";
            this.txtDosyaYolu.Size = new Size(258, 20);
            // 
            // btnKaydet
            // 
            this.btnKaydet.Location = new Point(600, 10);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new Size(80, 24);
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnSil
            // 
            this.btnSil.Location = new Point(686, 10);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new Size(80, 24);
            this.btnSil.Text = "Sil";
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // lblEvrak
            // 
            this.lblEvrak.Location = new Point(12, 41);
            this.lblEvrak.Name = "lblEvrak";
            this.lblEvrak.Size = new Size(160, 16);
            this.lblEvrak.Text = "Evrak Tipi / Tablo / Rapor / Depo";
            // 
            // txtEvrakTipi
            // 
            this.txtEvrakTipi.Location = new Point(180, 38);
            this.txtEvrakTipi.Name = "txtEvrakTipi";
            this.txtEvrakTipi.Size = new Size(150, 20);
            // 
            // txtTabloAdi
            // 
            this.txtTabloAdi.Location = new Point(336, 38);
            this.txtTabloAdi.Name = "txtTabloAdi";
            this.txtTabloAdi.Size = new Size(150, 20);
            // 
            // txtRaporKodu
            // 
            this.txtRaporKodu.Location = new Point(492, 38);
            this.txtRaporKodu.Name = "txtRaporKodu";
            this.txtRaporKodu.Size = new Size(208, 20);
            // 
            // txtDepoNo
            // 
            this.txtDepoNo.Location = new Point(706, 38);
            this.txtDepoNo.Name = "txtDepoNo";
            this.txtDepoNo.Size = new Size(60, 20);
            // 
            // lblSorgu
            // 
            this.lblSorgu.Location = new Point(12, 67);
            this.lblSorgu.Name = "lblSorgu";
            this.lblSorgu.Size = new Size(160, 16);
            this.lblSorgu.Text = "Sorgu Cümlesi";
            // 
            // txtSorguCumlesi
            // 
            this.txtSorguCumlesi.Location = new Point(180, 64);
            this.txtSorguCumlesi.Multiline = true;
            this.txtSorguCumlesi.Name = "txtSorguCumlesi";
            this.txtSorguCumlesi.Size = new Size(586, 60);
            // 
            // dgvListe
            // 
            this.dgvListe.AllowUserToAddRows = false;
            this.dgvListe.Location = new Point(12, 132);
            this.dgvListe.Name = "dgvListe";
            this.dgvListe.ReadOnly = true;
            this.dgvListe.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvListe.Size = new Size(754, 260);
            this.dgvListe.CellClick += new DataGridViewCellEventHandler(this.dgvListe_CellClick);
            // 
            // frmKayitliSablonlar
            // 
            this.ClientSize = new Size(778, 404);
            this.Controls.Add(this.lblDosya);
            this.Controls.Add(this.txtDosyaAdi);
            this.Controls.Add(this.txtDosyaYolu);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.btnSil);
            this.Controls.Add(this.lblEvrak);
            this.Controls.Add(this.txtEvrakTipi);
            this.Controls.Add(this.txtTabloAdi);
            this.Controls.Add(this.txtRaporKodu);
            this.Controls.Add(this.txtDepoNo);
            this.Controls.Add(this.lblSorgu);
            this.Controls.Add(this.txtSorguCumlesi);
            this.Controls.Add(this.dgvListe);
            this.Name = "frmKayitliSablonlar";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Kayıtlı Şablonlar";
            ((System.ComponentModel.ISupportInitialize)(this.dgvListe)).EndInit();
            this.ResumeLayout(false);
        }

        private Label lblDosya;
        private TextBox txtDosyaAdi;
        private TextBox txtDosyaYolu;
        private Button btnKaydet;
        private Button btnSil;
        private Label lblEvrak;
        private TextBox txtEvrakTipi;
        private TextBox txtTabloAdi;
        private TextBox txtRaporKodu;
        private TextBox txtDepoNo;
        private Label lblSorgu;
        private TextBox txtSorguCumlesi;
        private DataGridView dgvListe;
    }
}
