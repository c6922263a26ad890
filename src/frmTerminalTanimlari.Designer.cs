using System.Drawing;
using System.Windows.Forms;

namespace NorveliaServer
{
    partial class frmTerminalTanimlari
    {
        private void InitializeComponent()
        {
            this.lblTerminal = new Label();
            this.txtTerminalNo = new TextBox();
            this.txtLisansNo = new TextBox();
            this.txtDepoNo = new TextBox();
            this.btnTerminalKaydet = new Button();
            this.btnTerminalSil = new Button();
            this.dgvTerminaller = new DataGridView();
            this.lblKullanici = new Label();
            this.txtKullaniciAdi = new TextBox();
            this.txtSifre = new TextBox();
            this.txtReyonKodu = new TextBox();
            this.btnKullaniciKaydet = new Button();
            this.btnKullaniciSil = new Button();
            this.dgvKullanicilar = new DataGridView();
            this.lblYazici = new Label();
            this.txtYazici = new TextBox();
            this.txtTipi = new TextBox();
            this.cmbYazdirmaTipi = new ComboBox();
            this.txtBilgisayarAdi = new TextBox();
            this.btnYaziciKaydet = new Button();
            this.btnYaziciSil = new Button();
            this.dgvYazicilar = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerminaller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKullanicilar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvYazicilar)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTerminal
            // 
            this.lblTerminal.Location = new Point(12, 15);
            this.lblTerminal.Name = "lblTerminal";
            this.lblTerminal.Size = new Size(232, 16);
            this.lblTerminal.Text = "Terminal No / Lisans No / Depo No";
            // 
            // txtTerminalNo
            // 
            this.txtTerminalNo.Location = new Point(250, 12);
            this.txtTerminalNo.Name = "txtTerminalNo";
            this.txtTerminalNo.Size = new Size(80, 20);
            this.txtTerminalNo.TextChanged += new System.EventHandler(this.txtTerminalNo_TextChanged);
            // 
            // txtLisansNo
            // 
            this.txtLisansNo.Location = new Point(336, 12);
            this.txtLisansNo.Name = "txtLisansNo";
            this.txtLisansNo.Size = new Size(150, 20);
            // 
            // txtDepoNo
            // 
            this.txtDepoNo.Location = new Point(492, 12);
            this.txtDepoNo.Name = "txtDepoNo";
            this.txtDepoNo.Size = new Size(60, 20);
            // 
            // btnTerminalKaydet
            // 
            this.btnTerminalKaydet.Location = new Point(600, 10);
            this.btnTerminalKaydet.Name = "btnTerminalKaydet";
            this.btnTerminalKaydet.Size = new Size(80, 24);
            this.btnTerminalKaydet.Text = "Kaydet";
            this.btnTerminalKaydet.Click += new System.EventHandler(this.btnTerminalKaydet_Click);
            // 
            // btnTerminalSil
            // 
            this.btnTerminalSil.Location = new Point(686, 10);
            this.btnTerminalSil.Name = "btnTerminalSil";
            this.btnTerminalSil.Size = new Size(80, 24);
            this.btnTerminalSil.Text = "Sil";
            this.btnTerminalSil.Click += new System.EventHandler(this.btnTerminalSil_Click);
            // 
            // dgvTerminaller
            // 
            this.dgvTerminaller.AllowUserToAddRows = false;
            this.dgvTerminaller.Location = new Point(12, 40);
            this.dgvTerminaller.Name = "dgvTerminaller";
            this.dgvTerminaller.ReadOnly = true;
            this.dgvTerminaller.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvTerminaller.Size = new Size(754, 120);
            this.dgvTerminaller.CellClick += new DataGridViewCellEventHandler(this.dgvTerminaller_CellClick);
            // 
            // lblKullanici
            // 
            this.lblKullanici.Location = new Point(12, 173);
            this.lblKullanici.Name = "lblKullanici";
            this.lblKullanici.Size = new Size(232, 16);
            this.lblKullanici.Text = "Kullanıcı Adı / Şifre / Reyon Kodu";
            // 
            // txtKullaniciAdi
            // 
            this.txtKullaniciAdi.Location = new Point(250, 170);
            this.txtKullaniciAdi.Name = "txtKullaniciAdi";
            this.txtKullaniciAdi.Size = new Size(120, 20);
            // 
            // txtSifre
            // 
            this.txtSifre.Location = new Point(376, 170);
            this.txtSifre.Name = "txtSifre";
            this.txtSifre.Size = new Size(100, 20);
            // 
            // txtReyonKodu
            // 
            this.txtReyonKodu.Location = new Point(482, 170);
            this.txtReyonKodu.Name = "txtReyonKodu";
            this.txtReyonKodu.Size = new Size(80, 20);
            // 
            // btnKullaniciKaydet
            // 
            this.btnKullaniciKaydet.Location = new Point(600, 168);
            this.btnKullaniciKaydet.Name = "btnKullaniciKaydet";
            this.btnKullaniciKaydet.Size = new Size(80, 24);
            this.btnKullaniciKaydet.Text = "Kaydet";
            this.btnKullaniciKaydet.Click += new System.EventHandler(this.btnKullaniciKaydet_Click);
            // 
            // btnKullaniciSil
            // 
            this.btnKullaniciSil.Location = new Point(686, 168);
            this.btnKullaniciSil.Name = "btnKullaniciSil";
            this.btnKullaniciSil.Size = new Size(80, 24);
            this.btnKullaniciSil.Text = "Sil";
            this.btnKullaniciSil.Click += new System.EventHandler(this.btnKullaniciSil_Click);
            // 
            // dgvKullanicilar
            // 
            this.dgvKullanicilar.AllowUserToAddRows = false;
            this.dgvKullanicilar.Location = new Point(12, 198);
            this.dgvKullanicilar.Name = "dgvKullanicilar";
            this.dgvKullanicilar.ReadOnly = true;
            this.dgvKullanicilar.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvKullanicilar.Size = new Size(754, 120);
            this.dgvKullanicilar.CellClick += new DataGridViewCellEventHandler(this.dgvKullanicilar_CellClick);
            // 
            // lblYazici
            // 
            this.lblYazici.Location = new Point(12, 331);
            this.lblYazici.Name = "lblYazici";
            this.lblYazici.Size = new Size(232, 16);
            this.lblYazici.Text = "Yazıcı / Tipi / Yazdırma / Bilgisayar";
            // 
            // txtYazici
            // 
            this.txtYazici.Location = new Point(250, 328);
            this.txtYazici.Name = "txtYazici";
            this.txtYazici.Size = new Size(120, 20);
            // 
            // txtTipi
            // 
            this.txtTipi.Location = new Point(376, 328);
            this.txtTipi.Name = "txtTipi";
            this.txtTipi.Size = new Size(60, 20);
            // 
            // cmbYazdirmaTipi
            // 
            this.cmbYazdirmaTipi.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbYazdirmaTipi.Items.AddRange(new object[] { "SERVER", "LOKAL" });
            this.cmbYazdirmaTipi.Location = new Point(442, 328);
            this.cmbYazdirmaTipi.Name = "cmbYazdirmaTipi";
            this.cmbYazdirmaTipi.Size = new Size(70, 21);
            // 
            // txtBilgisayarAdi
            // 
            this.txtBilgisayarAdi.Location = new Point(518, 328);
            this.txtBilgisayarAdi.Name = "txtBilgisayarAdi";
            this.txtBilgisayarAdi.Size = new Size(76, 20);
            // 
            // btnYaziciKaydet
            // 
            this.btnYaziciKaydet.Location = new Point(600, 326);
            this.btnYaziciKaydet.Name = "btnYaziciKaydet";
            this.btnYaziciKaydet.Size = new Size(80, 24);
            this.btnYaziciKaydet.Text = "Kaydet";
            this.btnYaziciKaydet.Click += new System.EventHandler(this.btnYaziciKaydet_Click);
            // 
            // btnYaziciSil
            // 
            this.btnYaziciSil.Location = new Point(686, 326);
            this.btnYaziciSil.Name = "btnYaziciSil";
            this.btnYaziciSil.Size = new Size(80, 24);
            this.btnYaziciSil.Text = "Sil";
            this.btnYaziciSil.Click += new System.EventHandler(this.btnYaziciSil_Click);
            // 
            // dgvYazicilar
            // 
            this.dgvYazicilar.AllowUserToAddRows = false;
            this.dgvYazicilar.Location = new Point(12, 356);
            this.dgvYazicilar.Name = "dgvYazicilar";
            this.dgvYazicilar.ReadOnly = true;
            this.dgvYazicilar.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvYazicilar.Size = new Size(754, 120);
            this.dgvYazicilar.CellClick += new DataGridViewCellEventHandler(this.dgvYazicilar_CellClick);
            // 
            // frmTerminalTanimlari
            // 
            this.ClientSize = new Size(778, 488);
            this.Controls.Add(this.lblTerminal);
            this.Controls.Add(this.txtTerminalNo);
            this.Controls.Add(this.txtLisansNo);
            this.Controls.Add(this.txtDepoNo);
            this.Controls.Add(this.btnTerminalKaydet);
            this.Controls.Add(this.btnTerminalSil);
            this.Controls.Add(this.dgvTerminaller);
            this.Controls.Add(this.lblKullanici);
            this.Controls.Add(this.txtKullaniciAdi);
            this.Controls.Add(this.txtSifre);
            this.Controls.Add(this.txtReyonKodu);
            this.Controls.Add(this.btnKullaniciKaydet);
            this.Controls.Add(this.btnKullaniciSil);
            this.Controls.Add(this.dgvKullanicilar);
            this.Controls.Add(this.lblYazici);
            this.Controls.Add(this.txtYazici);
            this.Controls.Add(this.txtTipi);
            this.Controls.Add(this.cmbYazdirmaTipi);
            this.Controls.Add(this.txtBilgisayarAdi);
            this.Controls.Add(this.btnYaziciKaydet);
            this.Controls.Add(this.btnYaziciSil);
            this.Controls.Add(this.dgvYazicilar);
            this.Name = "frmTerminalTanimlari";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Terminal Tanımları";
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerminaller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKullanicilar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvYazicilar)).EndInit();
            this.ResumeLayout(false);
        }

        private Label lblTerminal;
        private TextBox txtTerminalNo;
        private TextBox txtLisansNo;
        private TextBox txtDepoNo;
        private Button btnTerminalKaydet;
        private Button btnTerminalSil;
        private DataGridView dgvTerminaller;
        private Label lblKullanici;
        private TextBox txtKullaniciAdi;
        private TextBox txtSifre;
        private TextBox txtReyonKodu;
        private Button btnKullaniciKaydet;
        private Button btnKullaniciSil;
        private DataGridView dgvKullanicilar;
        private Label lblYazici;
        private TextBox txtYazici;
        private TextBox txtTipi;
        private ComboBox cmbYazdirmaTipi;
        private TextBox txtBilgisayarAdi;
        private Button btnYaziciKaydet;
        private Button btnYaziciSil;
        private DataGridView dgvYazicilar;
    }
}
