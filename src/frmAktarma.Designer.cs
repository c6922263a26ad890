using System.Drawing;
using System.Windows.Forms;

namespace Norvelia
{
    partial class frmAktarma
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.tabPage4 = new TabPage();
            this.tabPage5 = new TabPage();
            this.tabPage6 = new TabPage();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtDATAktarilan = new TextBox();
            this.txtDATAktarilmayan = new TextBox();
            this.label4 = new Label();
            this.txtSUBSIPARISAktarilan = new TextBox();
            this.txtSUBSIPARISAktarilmayan = new TextBox();
            this.label5 = new Label();
            this.txtALISIRSALIYESIAktarilan = new TextBox();
            this.txtALISIRSALIYESIAktarilmayan = new TextBox();
            this.label6 = new Label();
            this.txtSATISIRSALIYESIAktarilan = new TextBox();
            this.txtSATISIRSALIYESIAktarilmayan = new TextBox();
            this.label7 = new Label();
            this.txtSAYIMAktarilan = new TextBox();
            this.txtSAYIMAktarilmayan = new TextBox();
            this.label8 = new Label();
            this.txtMSIPARISAktarilan = new TextBox();
            this.txtMSIPARISAktarilmayan = new TextBox();
            this.label9 = new Label();
            this.txtSSIPARISAktarilan = new TextBox();
            this.txtSSIPARISAktarilmayan = new TextBox();
            this.label10 = new Label();
            this.txtStokAktarilan = new TextBox();
            this.txtStokAktarilmayan = new TextBox();
            this.label11 = new Label();
            this.txtAktarilanEtiket = new TextBox();
            this.txtAktarilmayanEtiket = new TextBox();
            this.label12 = new Label();
            this.txtUretimAktarilan = new TextBox();
            this.txtUretimAktarilmayan = new TextBox();
            this.label13 = new Label();
            this.txtSayac = new TextBox();
            this.lblTimer = new Label();
            this.label14 = new Label();
            this.cmbDat = new ComboBox();
            this.label15 = new Label();
            this.cmbYazicilar = new ComboBox();
            this.chkAktarimlar = new CheckBox();
            this.chkYaziciAktif = new CheckBox();
            this.chkAktarilmayanSatirlar = new CheckBox();
            this.btnKucul = new Button();
            this.btnSayim = new Button();
            this.btnStokKartlari = new Button();
            this.btnSevkiyatIzleme = new Button();
            this.btnUretimIzleme = new Button();
            this.btnAdresTanimlama = new Button();
            this.btnDinamikDepoIzleme = new Button();
            this.btnPaletRaporu = new Button();
            this.btnGorev = new Button();
            this.btnSablonTasarimlari = new Button();
            this.btnTerminalTanimlari = new Button();
            this.btnKamyonTonaj = new Button();
            this.button1 = new Button();
            this.button3 = new Button();
            this.lvListe = new ListView();
            this.chkHata = new CheckBox();
            this.btnLogTemizle = new Button();
            this.lblDurumMesaji = new Label();
            this.label16 = new Label();
            this.txtTerminalNo = new TextBox();
            this.btnSorgula = new Button();
            this.lvListeTerminal = new ListView();
            this.label17 = new Label();
            this.txtTerminalID = new TextBox();
            this.label18 = new Label();
            this.txtEan13 = new TextBox();
            this.label19 = new Label();
            this.txtEan8 = new TextBox();
            this.label20 = new Label();
            this.txtCode39 = new TextBox();
            this.label21 = new Label();
            this.txtYazici = new TextBox();
            this.label22 = new Label();
            this.txtStokAdiUzunluk = new TextBox();
            this.btnEtiketKaydet = new Button();
            this.label23 = new Label();
            this.txtMaksimumEtiketMiktari = new TextBox();
            this.label24 = new Label();
            this.cmbTerminal = new ComboBox();
            this.chkElleGirisIzni = new CheckBox();
            this.label25 = new Label();
            this.txtAdresStokKodu = new TextBox();
            this.btnRehberAdresDetay = new Button();
            this.label26 = new Label();
            this.txtAdresKodu = new TextBox();
            this.label27 = new Label();
            this.txtPartiNo = new TextBox();
            this.label28 = new Label();
            this.txtAdresFisNo = new TextBox();
            this.label29 = new Label();
            this.txtDetayAsilCari = new TextBox();
            this.btnAsilCari = new Button();
            this.label30 = new Label();
            this.txtDetayAdresCari = new TextBox();
            this.btnAdresCari = new Button();
            this.label31 = new Label();
            this.cmbAdresGirisCikis = new ComboBox();
            this.label32 = new Label();
            this.cmbYerlestirmeTipi = new ComboBox();
            this.cbUretimTarihi = new CheckBox();
            this.dtpUretimTarihi = new DateTimePicker();
            this.cbYerlestirmeTarihi = new CheckBox();
            this.dtpYerlesimTarihi = new DateTimePicker();
            this.cbSilinenleriGoster = new CheckBox();
            this.btnAdresSorgula = new Button();
            this.btnExcelAdresleme = new Button();
            this.label33 = new Label();
            this.txtSifre = new TextBox();
            this.btnAdresSil = new Button();
            this.lvListeAdresleme = new ListView();
            this.label34 = new Label();
            this.txtFisNo = new TextBox();
            this.btnFisNoSorgula = new Button();
            this.lvListeFisNo = new ListView();
            this.label35 = new Label();
            this.txtAdresKoduEkle = new TextBox();
            this.label36 = new Label();
            this.txtAdresAciklama = new TextBox();
            this.label37 = new Label();
            this.txtAdresAralikBaslangic = new TextBox();
            this.txtAdresAralikBitis = new TextBox();
            this.btnAdresKaydet = new Button();
            this.lvListeAdresEkle = new ListView();
            this.label38 = new Label();
            this.txtAdresRaporStokKodu = new TextBox();
            this.btnRaporStokKodu = new Button();
            this.label39 = new Label();
            this.txtAdresRaporKodu = new TextBox();
            this.label40 = new Label();
            this.txtAdresRaporPartiNo = new TextBox();
            this.cbAdresRaporUretimTarihi = new CheckBox();
            this.cbAdresRaporYerlestirmeTarihi = new CheckBox();
            this.label41 = new Label();
            this.dtpadresRaporUretimTarihi = new DateTimePicker();
            this.label42 = new Label();
            this.dtpAdresRaporYerlestirmeTarihi = new DateTimePicker();
            this.btnAdresRaporSorgula = new Button();
            this.btnAdresRaporuExcel = new Button();
            this.lvListeAdresRaporla = new ListView();
            this.txtsql = new TextBox();
            this.label43 = new Label();
            this.dtSayimTarihi = new DateTimePicker();
            this.label44 = new Label();
            this.cmbSayimFisno = new ComboBox();
            this.chkUretimTarihiSayim = new CheckBox();
            this.label45 = new Label();
            this.txtStokKoduSayim = new TextBox();
            this.btnRehberStokSayim = new Button();
            this.label46 = new Label();
            this.txtAdresKoduSayim = new TextBox();
            this.label47 = new Label();
            this.txtPartiNoSayim = new TextBox();
            this.btnSayimSorgula = new Button();
            this.btnSayimKesinlestir = new Button();
            this.btnSayimExcel = new Button();
            this.lvAdresSayim = new ListView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.excelEÇıkartToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.satırSilToolStripMenuItem = new ToolStripMenuItem();
            this.listeyiSilToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip3 = new ContextMenuStrip(this.components);
            this.adresSilToolStripMenuItem = new ToolStripMenuItem();
            this.timerAktarma = new Timer(this.components);
            this.timerAktarma2 = new Timer(this.components);
            this.timerEtiket = new Timer(this.components);
            this.ntfmbt = new NotifyIcon(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1000, 640);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.AddRange(new Control[] {
            this.label1, this.label2, this.label3, this.txtDATAktarilan, this.txtDATAktarilmayan, this.label4,
            this.txtSUBSIPARISAktarilan, this.txtSUBSIPARISAktarilmayan, this.label5, this.txtALISIRSALIYESIAktarilan,
            this.txtALISIRSALIYESIAktarilmayan, this.label6, this.txtSATISIRSALIYESIAktarilan,
            this.txtSATISIRSALIYESIAktarilmayan, this.label7, this.txtSAYIMAktarilan, this.txtSAYIMAktarilmayan,
            this.label8, this.txtMSIPARISAktarilan, this.txtMSIPARISAktarilmayan, this.label9, this.txtSSIPARISAktarilan,
            this.txtSSIPARISAktarilmayan, this.label10, this.txtStokAktarilan, this.txtStokAktarilmayan, this.label11,
            this.txtAktarilanEtiket, this.txtAktarilmayanEtiket, this.label12, this.txtUretimAktarilan,
            this.txtUretimAktarilmayan, this.label13, this.txtSayac, this.lblTimer, this.label14, this.cmbDat,
            this.label15, this.cmbYazicilar, this.chkAktarimlar, this.chkYaziciAktif, this.chkAktarilmayanSatirlar,
            this.btnKucul, this.btnSayim, this.btnStokKartlari, this.btnSevkiyatIzleme, this.btnUretimIzleme,
            this.btnAdresTanimlama, this.btnDinamikDepoIzleme, this.btnPaletRaporu, this.btnGorev,
            this.btnSablonTasarimlari, this.btnTerminalTanimlari, this.btnKamyonTonaj, this.button1, this.button3, this.lvListe,
            this.chkHata, this.btnLogTemizle, this.lblDurumMesaji});
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(992, 614);
            this.tabPage1.Text = "Aktarım";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.label1.Location = new Point(125, 11);
            this.label1.Size = new Size(70, 15);
            this.label1.Text = "Aktarılan";
            this.label2.Location = new Point(200, 11);
            this.label2.Size = new Size(80, 15);
            this.label2.Text = "Aktarılmayan";
            this.label3.Location = new Point(10, 33);
            this.label3.Size = new Size(110, 15);
            this.label3.Text = "DAT";
            this.txtDATAktarilan.Location = new Point(125, 30);
            this.txtDATAktarilan.Size = new Size(70, 20);
            this.txtDATAktarilan.Text = "0";
            this.txtDATAktarilmayan.Location = new Point(200, 30);
            this.txtDATAktarilmayan.Size = new Size(70, 20);
            this.txtDATAktarilmayan.Text = "0";
            this.label4.Location = new Point(10, 59);
            this.label4.Size = new Size(110, 15);
            this.label4.Text = "Şube Siparişi";
            this.txtSUBSIPARISAktarilan.Location = new Point(125, 56);
            this.txtSUBSIPARISAktarilan.Size = new Size(70, 20);
            this.txtSUBSIPARISAktarilan.Text = "0";
            this.txtSUBSIPARISAktarilmayan.Location = new Point(200, 56);
            this.txtSUBSIPARISAktarilmayan.Size = new Size(70, 20);
            this.txtSUBSIPARISAktarilmayan.Text = "0";
            this.label5.Location = new Point(10, 85);
            this.label5.Size = new Size(110, 15);
            this.label5.Text = "Alış İrsaliyesi";
            this.txtALISIRSALIYESIAktarilan.Location = new Point(125, 82);
            this.txtALISIRSALIYESIAktarilan.Size = new Size(70, 20);
            this.txtALISIRSALIYESIAktarilan.Text = "0";
            this.txtALISIRSALIYESIAktarilmayan.Location = new Point(200, 82);
            this.txtALISIRSALIYESIAktarilmayan.Size = new Size(70, 20);
            this.txtALISIRSALIYESIAktarilmayan.Text = "0";
            this.label6.Location = new Point(10, 111);
            this.label6.Size = new Size(110, 15);
            this.label6.Text = "Satış İrsaliyesi";
            this.txtSATISIRSALIYESIAktarilan.Location = new Point(125, 108);
            this.txtSATISIRSALIYESIAktarilan.Size = new Size(70, 20);
            this.txtSATISIRSALIYESIAktarilan.Text = "0";
            this.txtSATISIRSALIYESIAktarilmayan.Location = new Point(200, 108);
            this.txtSATISIRSALIYESIAktarilmayan.Size = new Size(70, 20);
            this.txtSATISIRSALIYESIAktarilmayan.Text = "0";
            this.label7.Location = new Point(10, 137);
            this.label7.Size = new Size(110, 15);
            this.label7.Text = "Sayım";
            this.txtSAYIMAktarilan.Location = new Point(125, 134);
            this.txtSAYIMAktarilan.Size = new Size(70, 20);
            this.txtSAYIMAktarilan.Text = "0";
            this.txtSAYIMAktarilmayan.Location = new Point(200, 134);
            this.txtSAYIMAktarilmayan.Size = new Size(70, 20);
            this.txtSAYIMAktarilmayan.Text = "0";
            this.label8.Location = new Point(10, 163);
            this.label8.Size = new Size(110, 15);
            this.label8.Text = "Müşteri Siparişi";
            this.txtMSIPARISAktarilan.Location = new Point(125, 160);
            this.txtMSIPARISAktarilan.Size = new Size(70, 20);
            this.txtMSIPARISAktarilan.Text = "0";
            this.txtMSIPARISAktarilmayan.Location = new Point(200, 160);
            this.txtMSIPARISAktarilmayan.Size = new Size(70, 20);
            this.txtMSIPARISAktarilmayan.Text = "0";
            this.label9.Location = new Point(10, 189);
            this.label9.Size = new Size(110, 15);
            this.label9.Text = "Satıcı Siparişi";
            this.txtSSIPARISAktarilan.Location = new Point(125, 186);
            this.txtSSIPARISAktarilan.Size = new Size(70, 20);
            this.txtSSIPARISAktarilan.Text = "0";
            this.txtSSIPARISAktarilmayan.Location = new Point(200, 186);
            this.txtSSIPARISAktarilmayan.Size = new Size(70, 20);
            this.txtSSIPARISAktarilmayan.Text = "0";
            this.label10.Location = new Point(10, 215);
            this.label10.Size = new Size(110, 15);
            this.label10.Text = "Stok Kartı";
            this.txtStokAktarilan.Location = new Point(125, 212);
            this.txtStokAktarilan.Size = new Size(70, 20);
            this.txtStokAktarilan.Text = "0";
            this.txtStokAktarilmayan.Location = new Point(200, 212);
            this.txtStokAktarilmayan.Size = new Size(70, 20);
            this.txtStokAktarilmayan.Text = "0";
            this.label11.Location = new Point(10, 241);
            this.label11.Size = new Size(110, 15);
            this.label11.Text = "Etiket";
            this.txtAktarilanEtiket.Location = new Point(125, 238);
            this.txtAktarilanEtiket.Size = new Size(70, 20);
            this.txtAktarilanEtiket.Text = "0";
            this.txtAktarilmayanEtiket.Location = new Point(200, 238);
            this.txtAktarilmayanEtiket.Size = new Size(70, 20);
            this.txtAktarilmayanEtiket.Text = "0";
            this.label12.Location = new Point(10, 267);
            this.label12.Size = new Size(110, 15);
            this.label12.Text = "Üretim";
            this.txtUretimAktarilan.Location = new Point(125, 264);
            this.txtUretimAktarilan.Size = new Size(70, 20);
            this.txtUretimAktarilan.Text = "0";
            this.txtUretimAktarilmayan.Location = new Point(200, 264);
            this.txtUretimAktarilmayan.Size = new Size(70, 20);
            this.txtUretimAktarilmayan.Text = "0";
            this.label13.Location = new Point(10, 293);
            this.label13.Size = new Size(110, 15);
            this.label13.Text = "Sayaç";
            this.txtSayac.Location = new Point(125, 290);
            this.txtSayac.Size = new Size(70, 20);
            this.txtSayac.Text = "1000";
            this.lblTimer.BackColor = Color.Green;
            this.lblTimer.Location = new Point(200, 290);
            this.lblTimer.Size = new Size(70, 20);
            this.lblTimer.Text = "Zaman";
            this.lblTimer.TextAlign = ContentAlignment.MiddleCenter;
            this.label14.Location = new Point(10, 323);
            this.label14.Size = new Size(110, 15);
            this.label14.Text = "Fiyat Tipi";
            this.cmbDat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDat.FormattingEnabled = true;
            this.cmbDat.Items.AddRange(new object[] {
            "SATIS_FIAT1",
            "SATIS_FIAT2",
            "SATIS_FIAT3",
            "SATIS_FIAT4",
            "ALIS_FIAT1",
            "ALIS_FIAT2",
            "ALIS_FIAT3",
            "ALIS_FIAT4",
            "SON NET GIRIS FIYATI"});
            this.cmbDat.Location = new Point(125, 320);
            this.cmbDat.Size = new Size(145, 21);
            this.label15.Location = new Point(10, 350);
            this.label15.Size = new Size(110, 15);
            this.label15.Text = "Yazıcı";
            this.cmbYazicilar.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbYazicilar.FormattingEnabled = true;
            this.cmbYazicilar.Location = new Point(125, 347);
            this.cmbYazicilar.Size = new Size(145, 21);
            this.chkAktarimlar.Location = new Point(10, 377);
            this.chkAktarimlar.Size = new Size(260, 20);
            this.chkAktarimlar.Text = "Aktarımları Durdur";
            this.chkAktarimlar.CheckedChanged += new System.EventHandler(this.chkAktarimlar_CheckedChanged);
            this.chkYaziciAktif.Location = new Point(10, 401);
            this.chkYaziciAktif.Size = new Size(260, 20);
            this.chkYaziciAktif.Text = "Yazıcı Aktif";
            this.chkYaziciAktif.CheckedChanged += new System.EventHandler(this.chkYaziciAktif_CheckedChanged);
            this.chkAktarilmayanSatirlar.Location = new Point(10, 425);
            this.chkAktarilmayanSatirlar.Size = new Size(260, 20);
            this.chkAktarilmayanSatirlar.Text = "Aktarılmayan Satırları Aktar";
            this.chkAktarilmayanSatirlar.CheckedChanged += new System.EventHandler(this.chkAktarilmayanSatirlar_CheckedChanged);
            this.btnKucul.Location = new Point(285, 8);
            this.btnKucul.Size = new Size(140, 25);
            this.btnKucul.Text = "Küçült";
            this.btnKucul.Click += new System.EventHandler(this.btnKucul_Click);
            this.btnSayim.Location = new Point(285, 38);
            this.btnSayim.Size = new Size(140, 25);
            this.btnSayim.Text = "Sayım";
            this.btnSayim.Click += new System.EventHandler(this.btnSayim_Click);
            this.btnStokKartlari.Location = new Point(285, 68);
            this.btnStokKartlari.Size = new Size(140, 25);
            this.btnStokKartlari.Text = "Stok Kartları";
            this.btnStokKartlari.Click += new System.EventHandler(this.btnStokKartlari_Click);
            this.btnSevkiyatIzleme.Location = new Point(285, 98);
            this.btnSevkiyatIzleme.Size = new Size(140, 25);
            this.btnSevkiyatIzleme.Text = "Sevkiyat İzleme";
            this.btnSevkiyatIzleme.Click += new System.EventHandler(this.btnSevkiyatIzleme_Click);
            this.btnUretimIzleme.Location = new Point(285, 128);
            this.btnUretimIzleme.Size = new Size(140, 25);
            this.btnUretimIzleme.Text = "Üretim İzleme";
            this.btnUretimIzleme.Click += new System.EventHandler(this.btnUretimIzleme_Click);
            this.btnAdresTanimlama.Location = new Point(285, 158);
            this.btnAdresTanimlama.Size = new Size(140, 25);
            this.btnAdresTanimlama.Text = "Adres Tanımlama";
            this.btnAdresTanimlama.Click += new System.EventHandler(this.btnAdresTanimlama_Click);
            this.btnDinamikDepoIzleme.Location = new Point(285, 188);
            this.btnDinamikDepoIzleme.Size = new Size(140, 25);
            this.btnDinamikDepoIzleme.Text = "Dinamik Depo İzleme";
            this.btnDinamikDepoIzleme.Click += new System.EventHandler(this.btnDinamikDepoIzleme_Click);
            this.btnPaletRaporu.Location = new Point(285, 218);
            this.btnPaletRaporu.Size = new Size(140, 25);
            this.btnPaletRaporu.Text = "Palet Raporu";
            this.btnPaletRaporu.Click += new System.EventHandler(this.btnPaletRaporu_Click);
            this.btnGorev.Location = new Point(285, 248);
            this.btnGorev.Size = new Size(140, 25);
            this.btnGorev.Text = "Görev";
            this.btnGorev.Click += new System.EventHandler(this.btnGorev_Click);
            this.btnSablonTasarimlari.Location = new Point(285, 278);
            this.btnSablonTasarimlari.Size = new Size(140, 25);
            this.btnSablonTasarimlari.Text = "Şablon Tasarımları";
            this.btnSablonTasarimlari.Click += new System.EventHandler(this.btnSablonTasarimlari_Click);
            this.btnTerminalTanimlari.Location = new Point(285, 308);
            this.btnTerminalTanimlari.Size = new Size(140, 25);
            this.btnTerminalTanimlari.Text = "Terminal Tanımları";
            this.btnTerminalTanimlari.Click += new System.EventHandler(this.btnTerminalTanimlari_Click);
            this.btnKamyonTonaj.Location = new Point(285, 338);
            this.btnKamyonTonaj.Size = new Size(140, 25);
            this.btnKamyonTonaj.Text = "Kamyon Tonaj";
            this.btnKamyonTonaj.Click += new System.EventHandler(this.btnKamyonTonaj_Click);
            this.button1.Location = new Point(285, 368);
            this.button1.Size = new Size(140, 25);
            this.button1.Text = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button3.Location = new Point(285, 398);
            this.button3.Size = new Size(140, 25);
            this.button3.Text = "button3";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // lvListe
            // 
            this.lvListe.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lvListe.Columns.Add("HATA", 120);
            this.lvListe.Columns.Add("ISLEM", 250);
            this.lvListe.Columns.Add("ZAMAN", 120);
            this.lvListe.Columns.Add("ID", 50);
            this.lvListe.ContextMenuStrip = this.contextMenuStrip1;
            this.lvListe.FullRowSelect = true;
            this.lvListe.Location = new Point(440, 8);
            this.lvListe.Size = new Size(540, 530);
            this.lvListe.View = View.Details;
            this.lvListe.Name = "lvListe";
            this.chkHata.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.chkHata.Location = new Point(440, 547);
            this.chkHata.Size = new Size(150, 20);
            this.chkHata.Text = "Sadece Hatalar";
            this.chkHata.CheckedChanged += new System.EventHandler(this.chkHata_CheckedChanged);
            this.btnLogTemizle.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnLogTemizle.Location = new Point(860, 544);
            this.btnLogTemizle.Size = new Size(120, 25);
            this.btnLogTemizle.Text = "Log Temizle";
            this.btnLogTemizle.Click += new System.EventHandler(this.btnLogTemizle_Click);
            this.lblDurumMesaji.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblDurumMesaji.Location = new Point(10, 570);
            this.lblDurumMesaji.Size = new Size(420, 15);
            this.lblDurumMesaji.Text = "";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.AddRange(new Control[] {
            this.label16, this.txtTerminalNo, this.btnSorgula, this.lvListeTerminal, this.label17, this.txtTerminalID,
            this.label18, this.txtEan13, this.label19, this.txtEan8, this.label20, this.txtCode39, this.label21,
            this.txtYazici, this.label22, this.txtStokAdiUzunluk, this.btnEtiketKaydet, this.label23,
            this.txtMaksimumEtiketMiktari, this.label24, this.cmbTerminal, this.chkElleGirisIzni});
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(992, 614);
            this.tabPage2.Text = "Terminal / Etiket";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.label16.Location = new Point(10, 13);
            this.label16.Size = new Size(80, 15);
            this.label16.Text = "Terminal No";
            this.txtTerminalNo.Location = new Point(95, 10);
            this.txtTerminalNo.Size = new Size(80, 20);
            this.btnSorgula.Location = new Point(185, 8);
            this.btnSorgula.Size = new Size(90, 25);
            this.btnSorgula.Text = "Sorgula";
            this.btnSorgula.Click += new System.EventHandler(this.btnSorgula_Click);
            // 
            // lvListeTerminal
            // 
            this.lvListeTerminal.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.lvListeTerminal.Columns.Add("Tipi", 140);
            this.lvListeTerminal.Columns.Add("Son Fiş No", 120);
            this.lvListeTerminal.Columns.Add("Terminal No", 90);
            this.lvListeTerminal.Columns.Add("Giriş/Çıkış", 90);
            this.lvListeTerminal.FullRowSelect = true;
            this.lvListeTerminal.Location = new Point(10, 40);
            this.lvListeTerminal.Size = new Size(480, 540);
            this.lvListeTerminal.View = View.Details;
            this.label17.Location = new Point(510, 13);
            this.label17.Size = new Size(140, 15);
            this.label17.Text = "Terminal ID";
            this.txtTerminalID.Location = new Point(655, 10);
            this.txtTerminalID.Size = new Size(160, 20);
            this.label18.Location = new Point(510, 39);
            this.label18.Size = new Size(140, 15);
            this.label18.Text = "EAN13";
            this.txtEan13.Location = new Point(655, 36);
            this.txtEan13.Size = new Size(160, 20);
            this.label19.Location = new Point(510, 65);
            this.label19.Size = new Size(140, 15);
            this.label19.Text = "EAN8";
            this.txtEan8.Location = new Point(655, 62);
            this.txtEan8.Size = new Size(160, 20);
            this.label20.Location = new Point(510, 91);
            this.label20.Size = new Size(140, 15);
            this.label20.Text = "CODE39";
            this.txtCode39.Location = new Point(655, 88);
            this.txtCode39.Size = new Size(160, 20);
            this.label21.Location = new Point(510, 117);
            this.label21.Size = new Size(140, 15);
            this.label21.Text = "Yazıcı";
            this.txtYazici.Location = new Point(655, 114);
            this.txtYazici.Size = new Size(160, 20);
            this.label22.Location = new Point(510, 143);
            this.label22.Size = new Size(140, 15);
            this.label22.Text = "Stok Adı Uzunluğu";
            this.txtStokAdiUzunluk.Location = new Point(655, 140);
            this.txtStokAdiUzunluk.Size = new Size(160, 20);
            this.btnEtiketKaydet.Location = new Point(655, 166);
            this.btnEtiketKaydet.Size = new Size(160, 25);
            this.btnEtiketKaydet.Text = "Kaydet";
            this.btnEtiketKaydet.Click += new System.EventHandler(this.btnEtiketKaydet_Click);
            this.label23.Location = new Point(510, 209);
            this.label23.Size = new Size(140, 15);
            this.label23.Text = "Maksimum Etiket Miktarı";
            this.txtMaksimumEtiketMiktari.Location = new Point(655, 206);
            this.txtMaksimumEtiketMiktari.Size = new Size(160, 20);
            this.txtMaksimumEtiketMiktari.Text = "10";
            this.label24.Location = new Point(510, 235);
            this.label24.Size = new Size(140, 15);
            this.label24.Text = "Terminal";
            this.cmbTerminal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTerminal.FormattingEnabled = true;
            this.cmbTerminal.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cmbTerminal.Location = new Point(655, 232);
            this.cmbTerminal.Size = new Size(160, 21);
            this.cmbTerminal.SelectedIndexChanged += new System.EventHandler(this.cmbTerminal_SelectedIndexChanged);
            this.chkElleGirisIzni.Location = new Point(655, 260);
            this.chkElleGirisIzni.Size = new Size(160, 20);
            this.chkElleGirisIzni.Text = "Elle Giriş İzni";
            this.chkElleGirisIzni.CheckedChanged += new System.EventHandler(this.chkElleGirisIzni_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.AddRange(new Control[] {
            this.label25, this.txtAdresStokKodu, this.btnRehberAdresDetay, this.label26, this.txtAdresKodu, this.label27,
            this.txtPartiNo, this.label28, this.txtAdresFisNo, this.label29, this.txtDetayAsilCari, this.btnAsilCari,
            this.label30, this.txtDetayAdresCari, this.btnAdresCari, this.label31, this.cmbAdresGirisCikis, this.label32,
            this.cmbYerlestirmeTipi, this.cbUretimTarihi, this.dtpUretimTarihi, this.cbYerlestirmeTarihi,
            this.dtpYerlesimTarihi, this.cbSilinenleriGoster, this.btnAdresSorgula, this.btnExcelAdresleme, this.label33,
            this.txtSifre, this.btnAdresSil, this.lvListeAdresleme, this.label34, this.txtFisNo, this.btnFisNoSorgula,
            this.lvListeFisNo});
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(992, 614);
            this.tabPage3.Text = "Adres Yerleşimleri";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.label25.Location = new Point(10, 11);
            this.label25.Size = new Size(70, 15);
            this.label25.Text = "Stok Kodu";
            this.txtAdresStokKodu.Location = new Point(85, 8);
            this.txtAdresStokKodu.Size = new Size(110, 20);
            this.btnRehberAdresDetay.Location = new Point(197, 7);
            this.btnRehberAdresDetay.Size = new Size(28, 22);
            this.btnRehberAdresDetay.Text = "...";
            this.btnRehberAdresDetay.Click += new System.EventHandler(this.btnRehberAdresDetay_Click);
            this.label26.Location = new Point(235, 11);
            this.label26.Size = new Size(70, 15);
            this.label26.Text = "Adres Kodu";
            this.txtAdresKodu.Location = new Point(310, 8);
            this.txtAdresKodu.Size = new Size(100, 20);
            this.label27.Location = new Point(420, 11);
            this.label27.Size = new Size(60, 15);
            this.label27.Text = "Parti No";
            this.txtPartiNo.Location = new Point(485, 8);
            this.txtPartiNo.Size = new Size(100, 20);
            this.label28.Location = new Point(595, 11);
            this.label28.Size = new Size(50, 15);
            this.label28.Text = "Fiş No";
            this.txtAdresFisNo.Location = new Point(650, 8);
            this.txtAdresFisNo.Size = new Size(100, 20);
            this.label29.Location = new Point(10, 37);
            this.label29.Size = new Size(70, 15);
            this.label29.Text = "Asıl Cari";
            this.txtDetayAsilCari.Location = new Point(85, 34);
            this.txtDetayAsilCari.Size = new Size(110, 20);
            this.btnAsilCari.Location = new Point(197, 33);
            this.btnAsilCari.Size = new Size(28, 22);
            this.btnAsilCari.Text = "...";
            this.btnAsilCari.Click += new System.EventHandler(this.btnAsilCari_Click);
            this.label30.Location = new Point(235, 37);
            this.label30.Size = new Size(70, 15);
            this.label30.Text = "Adres Cari";
            this.txtDetayAdresCari.Location = new Point(310, 34);
            this.txtDetayAdresCari.Size = new Size(100, 20);
            this.btnAdresCari.Location = new Point(412, 33);
            this.btnAdresCari.Size = new Size(28, 22);
            this.btnAdresCari.Text = "...";
            this.btnAdresCari.Click += new System.EventHandler(this.btnAdresCari_Click);
            this.label31.Location = new Point(450, 37);
            this.label31.Size = new Size(70, 15);
            this.label31.Text = "Giriş/Çıkış";
            this.cmbAdresGirisCikis.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAdresGirisCikis.FormattingEnabled = true;
            this.cmbAdresGirisCikis.Items.AddRange(new object[] {
            "G",
            "C"});
            this.cmbAdresGirisCikis.Location = new Point(525, 34);
            this.cmbAdresGirisCikis.Size = new Size(60, 21);
            this.label32.Location = new Point(595, 37);
            this.label32.Size = new Size(50, 15);
            this.label32.Text = "Tipi";
            this.cmbYerlestirmeTipi.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbYerlestirmeTipi.FormattingEnabled = true;
            this.cmbYerlestirmeTipi.Items.AddRange(new object[] {
            "ADRESLEME"});
            this.cmbYerlestirmeTipi.Location = new Point(650, 34);
            this.cmbYerlestirmeTipi.Size = new Size(100, 21);
            this.cbUretimTarihi.Location = new Point(10, 60);
            this.cbUretimTarihi.Size = new Size(110, 20);
            this.cbUretimTarihi.Text = "Üretim Tarihi >";
            this.dtpUretimTarihi.Format = DateTimePickerFormat.Short;
            this.dtpUretimTarihi.Location = new Point(120, 60);
            this.dtpUretimTarihi.Size = new Size(100, 20);
            this.cbYerlestirmeTarihi.Location = new Point(230, 60);
            this.cbYerlestirmeTarihi.Size = new Size(130, 20);
            this.cbYerlestirmeTarihi.Text = "Yerleştirme Tarihi >";
            this.dtpYerlesimTarihi.Format = DateTimePickerFormat.Short;
            this.dtpYerlesimTarihi.Location = new Point(360, 60);
            this.dtpYerlesimTarihi.Size = new Size(100, 20);
            this.cbSilinenleriGoster.Location = new Point(470, 60);
            this.cbSilinenleriGoster.Size = new Size(130, 20);
            this.cbSilinenleriGoster.Text = "Silinenleri Göster";
            this.btnAdresSorgula.Location = new Point(610, 58);
            this.btnAdresSorgula.Size = new Size(90, 25);
            this.btnAdresSorgula.Text = "Sorgula";
            this.btnAdresSorgula.Click += new System.EventHandler(this.btnAdresSorgula_Click);
            this.btnExcelAdresleme.Location = new Point(705, 58);
            this.btnExcelAdresleme.Size = new Size(90, 25);
            this.btnExcelAdresleme.Text = "Excel'e Aktar";
            this.btnExcelAdresleme.Click += new System.EventHandler(this.btnExcelAdresleme_Click);
            this.label33.Location = new Point(805, 11);
            this.label33.Size = new Size(40, 15);
            this.label33.Text = "Şifre";
            this.txtSifre.Location = new Point(850, 8);
            this.txtSifre.PasswordChar = '*';
            this.txtSifre.Size = new Size(80, 20);
            this.btnAdresSil.Location = new Point(850, 32);
            this.btnAdresSil.Size = new Size(80, 25);
            this.btnAdresSil.Text = "Adres Sil";
            this.btnAdresSil.Click += new System.EventHandler(this.btnAdresSil_Click);
            // 
            // lvListeAdresleme
            // 
            this.lvListeAdresleme.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lvListeAdresleme.Columns.Add("ID", 90);
            this.lvListeAdresleme.Columns.Add("Adres Kodu", 90);
            this.lvListeAdresleme.Columns.Add("Stok Kodu", 90);
            this.lvListeAdresleme.Columns.Add("Stok Adı", 160);
            this.lvListeAdresleme.Columns.Add("Parti No", 90);
            this.lvListeAdresleme.Columns.Add("Üretim Tarihi", 90);
            this.lvListeAdresleme.Columns.Add("Birim", 90);
            this.lvListeAdresleme.Columns.Add("Miktar", 90);
            this.lvListeAdresleme.Columns.Add("Birim 2", 90);
            this.lvListeAdresleme.Columns.Add("Miktar 2", 90);
            this.lvListeAdresleme.Columns.Add("Pay", 90);
            this.lvListeAdresleme.Columns.Add("Payda", 90);
            this.lvListeAdresleme.Columns.Add("Yerleştirme Tarihi", 90);
            this.lvListeAdresleme.Columns.Add("Tipi", 90);
            this.lvListeAdresleme.Columns.Add("Fiş No", 90);
            this.lvListeAdresleme.Columns.Add("Asıl Cari", 90);
            this.lvListeAdresleme.Columns.Add("Asıl Cari Adı", 140);
            this.lvListeAdresleme.Columns.Add("Adres Cari", 90);
            this.lvListeAdresleme.Columns.Add("Adres Cari Adı", 140);
            this.lvListeAdresleme.ContextMenuStrip = this.contextMenuStrip2;
            this.lvListeAdresleme.FullRowSelect = true;
            this.lvListeAdresleme.Location = new Point(10, 88);
            this.lvListeAdresleme.Size = new Size(970, 300);
            this.lvListeAdresleme.View = View.Details;
            this.lvListeAdresleme.Name = "lvListeAdresleme";
            this.label34.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label34.Location = new Point(10, 401);
            this.label34.Size = new Size(80, 15);
            this.label34.Text = "Çıkış Fiş No";
            this.txtFisNo.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.txtFisNo.Location = new Point(95, 398);
            this.txtFisNo.Size = new Size(110, 20);
            this.btnFisNoSorgula.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnFisNoSorgula.Location = new Point(210, 396);
            this.btnFisNoSorgula.Size = new Size(90, 25);
            this.btnFisNoSorgula.Text = "Sorgula";
            this.btnFisNoSorgula.Click += new System.EventHandler(this.btnFisNoSorgula_Click);
            // 
            // lvListeFisNo
            // 
            this.lvListeFisNo.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lvListeFisNo.Columns.Add("ID", 90);
            this.lvListeFisNo.Columns.Add("Stok Kodu", 90);
            this.lvListeFisNo.Columns.Add("Adres Kodu", 90);
            this.lvListeFisNo.Columns.Add("Parti No", 90);
            this.lvListeFisNo.Columns.Add("Üretim Tarihi", 90);
            this.lvListeFisNo.Columns.Add("Yerleştirme Tarihi", 90);
            this.lvListeFisNo.Columns.Add("Birim", 90);
            this.lvListeFisNo.Columns.Add("Miktar", 90);
            this.lvListeFisNo.Columns.Add("Şube Kodu", 90);
            this.lvListeFisNo.Columns.Add("Depo Kodu", 90);
            this.lvListeFisNo.FullRowSelect = true;
            this.lvListeFisNo.Location = new Point(10, 425);
            this.lvListeFisNo.Size = new Size(970, 160);
            this.lvListeFisNo.View = View.Details;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.AddRange(new Control[] {
            this.label35, this.txtAdresKoduEkle, this.label36, this.txtAdresAciklama, this.label37, this.txtAdresAralikBaslangic,
            this.txtAdresAralikBitis, this.btnAdresKaydet, this.lvListeAdresEkle});
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(992, 614);
            this.tabPage4.Text = "Adres Tanımlama";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.label35.Location = new Point(10, 13);
            this.label35.Size = new Size(80, 15);
            this.label35.Text = "Adres Kodu";
            this.txtAdresKoduEkle.Location = new Point(95, 10);
            this.txtAdresKoduEkle.Size = new Size(150, 20);
            this.txtAdresKoduEkle.KeyDown += new KeyEventHandler(this.txtAdresKoduEkle_KeyDown);
            this.label36.Location = new Point(10, 39);
            this.label36.Size = new Size(80, 15);
            this.label36.Text = "Açıklama";
            this.txtAdresAciklama.Location = new Point(95, 36);
            this.txtAdresAciklama.Size = new Size(250, 20);
            this.label37.Location = new Point(10, 65);
            this.label37.Size = new Size(80, 15);
            this.label37.Text = "Aralık";
            this.txtAdresAralikBaslangic.Location = new Point(95, 62);
            this.txtAdresAralikBaslangic.Size = new Size(70, 20);
            this.txtAdresAralikBitis.Location = new Point(175, 62);
            this.txtAdresAralikBitis.Size = new Size(70, 20);
            this.txtAdresAralikBitis.KeyDown += new KeyEventHandler(this.txtAdresAralikBitis_KeyDown);
            this.btnAdresKaydet.Location = new Point(255, 60);
            this.btnAdresKaydet.Size = new Size(90, 25);
            this.btnAdresKaydet.Text = "Kaydet";
            this.btnAdresKaydet.Click += new System.EventHandler(this.btnAdresKaydet_Click);
            // 
            // lvListeAdresEkle
            // 
            this.lvListeAdresEkle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.lvListeAdresEkle.Columns.Add("Adres Kodu", 150);
            this.lvListeAdresEkle.Columns.Add("Açıklama", 300);
            this.lvListeAdresEkle.ContextMenuStrip = this.contextMenuStrip3;
            this.lvListeAdresEkle.FullRowSelect = true;
            this.lvListeAdresEkle.Location = new Point(10, 92);
            this.lvListeAdresEkle.Size = new Size(500, 490);
            this.lvListeAdresEkle.View = View.Details;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.AddRange(new Control[] {
            this.label38, this.txtAdresRaporStokKodu, this.btnRaporStokKodu, this.label39, this.txtAdresRaporKodu,
            this.label40, this.txtAdresRaporPartiNo, this.cbAdresRaporUretimTarihi, this.cbAdresRaporYerlestirmeTarihi,
            this.label41, this.dtpadresRaporUretimTarihi, this.label42, this.dtpAdresRaporYerlestirmeTarihi,
            this.btnAdresRaporSorgula, this.btnAdresRaporuExcel, this.lvListeAdresRaporla, this.txtsql});
            this.tabPage5.Location = new Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new Padding(3);
            this.tabPage5.Size = new Size(992, 614);
            this.tabPage5.Text = "Dinamik Depo İzleme";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.label38.Location = new Point(10, 11);
            this.label38.Size = new Size(70, 15);
            this.label38.Text = "Stok Kodu";
            this.txtAdresRaporStokKodu.Location = new Point(85, 8);
            this.txtAdresRaporStokKodu.Size = new Size(110, 20);
            this.btnRaporStokKodu.Location = new Point(197, 7);
            this.btnRaporStokKodu.Size = new Size(28, 22);
            this.btnRaporStokKodu.Text = "...";
            this.btnRaporStokKodu.Click += new System.EventHandler(this.btnRaporStokKodu_Click);
            this.label39.Location = new Point(235, 11);
            this.label39.Size = new Size(70, 15);
            this.label39.Text = "Adres Kodu";
            this.txtAdresRaporKodu.Location = new Point(310, 8);
            this.txtAdresRaporKodu.Size = new Size(100, 20);
            this.label40.Location = new Point(420, 11);
            this.label40.Size = new Size(60, 15);
            this.label40.Text = "Parti No";
            this.txtAdresRaporPartiNo.Location = new Point(485, 8);
            this.txtAdresRaporPartiNo.Size = new Size(100, 20);
            this.cbAdresRaporUretimTarihi.Location = new Point(10, 34);
            this.cbAdresRaporUretimTarihi.Size = new Size(110, 20);
            this.cbAdresRaporUretimTarihi.Text = "Üretim Tarihi";
            this.cbAdresRaporYerlestirmeTarihi.Location = new Point(125, 34);
            this.cbAdresRaporYerlestirmeTarihi.Size = new Size(130, 20);
            this.cbAdresRaporYerlestirmeTarihi.Text = "Yerleştirme Tarihi";
            this.label41.Location = new Point(260, 37);
            this.label41.Size = new Size(65, 15);
            this.label41.Text = "Başlangıç";
            this.dtpadresRaporUretimTarihi.Format = DateTimePickerFormat.Short;
            this.dtpadresRaporUretimTarihi.Location = new Point(330, 34);
            this.dtpadresRaporUretimTarihi.Size = new Size(100, 20);
            this.label42.Location = new Point(440, 37);
            this.label42.Size = new Size(40, 15);
            this.label42.Text = "Bitiş";
            this.dtpAdresRaporYerlestirmeTarihi.Format = DateTimePickerFormat.Short;
            this.dtpAdresRaporYerlestirmeTarihi.Location = new Point(485, 34);
            this.dtpAdresRaporYerlestirmeTarihi.Size = new Size(100, 20);
            this.btnAdresRaporSorgula.Location = new Point(600, 32);
            this.btnAdresRaporSorgula.Size = new Size(90, 25);
            this.btnAdresRaporSorgula.Text = "Sorgula";
            this.btnAdresRaporSorgula.Click += new System.EventHandler(this.btnAdresRaporSorgula_Click);
            this.btnAdresRaporuExcel.Location = new Point(695, 32);
            this.btnAdresRaporuExcel.Size = new Size(90, 25);
            this.btnAdresRaporuExcel.Text = "Excel'e Aktar";
            this.btnAdresRaporuExcel.Click += new System.EventHandler(this.btnAdresRaporuExcel_Click);
            // 
            // lvListeAdresRaporla
            // 
            this.lvListeAdresRaporla.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lvListeAdresRaporla.Columns.Add("Stok Kodu", 90);
            this.lvListeAdresRaporla.Columns.Add("Stok Adı", 160);
            this.lvListeAdresRaporla.Columns.Add("Miktar", 90);
            this.lvListeAdresRaporla.Columns.Add("Birim", 90);
            this.lvListeAdresRaporla.Columns.Add("Miktar 2", 90);
            this.lvListeAdresRaporla.Columns.Add("Birim 2", 90);
            this.lvListeAdresRaporla.Columns.Add("Üretim Tarihi", 90);
            this.lvListeAdresRaporla.Columns.Add("Adres Kodu", 90);
            this.lvListeAdresRaporla.Columns.Add("Parti No", 90);
            this.lvListeAdresRaporla.Columns.Add("Depo Kodu", 90);
            this.lvListeAdresRaporla.Columns.Add("Şube Kodu", 90);
            this.lvListeAdresRaporla.Columns.Add("Yerleştirme Tarihi", 90);
            this.lvListeAdresRaporla.Columns.Add("Pay", 90);
            this.lvListeAdresRaporla.Columns.Add("Payda", 90);
            this.lvListeAdresRaporla.FullRowSelect = true;
            this.lvListeAdresRaporla.Location = new Point(10, 62);
            this.lvListeAdresRaporla.Size = new Size(970, 440);
            this.lvListeAdresRaporla.View = View.Details;
            this.lvListeAdresRaporla.Name = "lvListeAdresRaporla";
            this.txtsql.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtsql.Location = new Point(10, 510);
            this.txtsql.Multiline = true;
            this.txtsql.ReadOnly = true;
            this.txtsql.ScrollBars = ScrollBars.Vertical;
            this.txtsql.Size = new Size(970, 75);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.AddRange(new Control[] {
            this.label43, this.dtSayimTarihi, this.label44, this.cmbSayimFisno, this.chkUretimTarihiSayim, this.label45,
            this.txtStokKoduSayim, this.btnRehberStokSayim, this.label46, this.txtAdresKoduSayim, this.label47,
            this.txtPartiNoSayim, this.btnSayimSorgula, this.btnSayimKesinlestir, this.btnSayimExcel, this.lvAdresSayim});
            this.tabPage6.Location = new Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new Padding(3);
            this.tabPage6.Size = new Size(992, 614);
            this.tabPage6.Text = "Sayım";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.label43.Location = new Point(10, 11);
            this.label43.Size = new Size(80, 15);
            this.label43.Text = "Sayım Tarihi";
            this.dtSayimTarihi.Format = DateTimePickerFormat.Short;
            this.dtSayimTarihi.Location = new Point(95, 8);
            this.dtSayimTarihi.Size = new Size(100, 20);
            this.dtSayimTarihi.ValueChanged += new System.EventHandler(this.dtSayimTarihi_ValueChanged);
            this.label44.Location = new Point(205, 11);
            this.label44.Size = new Size(50, 15);
            this.label44.Text = "Fiş No";
            this.cmbSayimFisno.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSayimFisno.FormattingEnabled = true;
            this.cmbSayimFisno.Location = new Point(260, 8);
            this.cmbSayimFisno.Size = new Size(150, 21);
            this.chkUretimTarihiSayim.Location = new Point(420, 8);
            this.chkUretimTarihiSayim.Size = new Size(200, 20);
            this.chkUretimTarihiSayim.Text = "Üretim Tarihi > (Yerleşim sekmesi)";
            this.label45.Location = new Point(10, 37);
            this.label45.Size = new Size(80, 15);
            this.label45.Text = "Stok Kodu";
            this.txtStokKoduSayim.Location = new Point(95, 34);
            this.txtStokKoduSayim.Size = new Size(110, 20);
            this.btnRehberStokSayim.Location = new Point(207, 33);
            this.btnRehberStokSayim.Size = new Size(28, 22);
            this.btnRehberStokSayim.Text = "...";
            this.btnRehberStokSayim.Click += new System.EventHandler(this.btnRehberStokSayim_Click);
            this.label46.Location = new Point(245, 37);
            this.label46.Size = new Size(70, 15);
            this.label46.Text = "Adres Kodu";
            this.txtAdresKoduSayim.Location = new Point(320, 34);
            this.txtAdresKoduSayim.Size = new Size(100, 20);
            this.label47.Location = new Point(430, 37);
            this.label47.Size = new Size(60, 15);
            this.label47.Text = "Parti No";
            this.txtPartiNoSayim.Location = new Point(495, 34);
            this.txtPartiNoSayim.Size = new Size(100, 20);
            this.btnSayimSorgula.Location = new Point(610, 32);
            this.btnSayimSorgula.Size = new Size(90, 25);
            this.btnSayimSorgula.Text = "Sorgula";
            this.btnSayimSorgula.Click += new System.EventHandler(this.btnSayimSorgula_Click);
            this.btnSayimKesinlestir.Location = new Point(705, 32);
            this.btnSayimKesinlestir.Size = new Size(90, 25);
            this.btnSayimKesinlestir.Text = "Kesinleştir";
            this.btnSayimKesinlestir.Click += new System.EventHandler(this.btnSayimKesinlestir_Click);
            this.btnSayimExcel.Location = new Point(800, 32);
            this.btnSayimExcel.Size = new Size(90, 25);
            this.btnSayimExcel.Text = "Excel'e Aktar";
            this.btnSayimExcel.Click += new System.EventHandler(this.btnSayimExcel_Click);
            // 
            // lvAdresSayim
            // 
            this.lvAdresSayim.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lvAdresSayim.Columns.Add("Stok Kodu", 90);
            this.lvAdresSayim.Columns.Add("Stok Adı", 160);
            this.lvAdresSayim.Columns.Add("Sayım Miktarı", 90);
            this.lvAdresSayim.Columns.Add("Birim", 90);
            this.lvAdresSayim.Columns.Add("Sayım Miktarı 2", 90);
            this.lvAdresSayim.Columns.Add("Birim 2", 90);
            this.lvAdresSayim.Columns.Add("Depo Miktarı", 90);
            this.lvAdresSayim.Columns.Add("Birim", 90);
            this.lvAdresSayim.Columns.Add("Depo Miktarı 2", 90);
            this.lvAdresSayim.Columns.Add("Birim 2", 90);
            this.lvAdresSayim.Columns.Add("Üretim Tarihi", 90);
            this.lvAdresSayim.Columns.Add("Adres Kodu", 90);
            this.lvAdresSayim.Columns.Add("Parti No", 90);
            this.lvAdresSayim.Columns.Add("Depo Kodu", 90);
            this.lvAdresSayim.Columns.Add("Şube Kodu", 90);
            this.lvAdresSayim.Columns.Add("Yerleştirme Tarihi", 90);
            this.lvAdresSayim.Columns.Add("Pay", 90);
            this.lvAdresSayim.Columns.Add("Payda", 90);
            this.lvAdresSayim.FullRowSelect = true;
            this.lvAdresSayim.Location = new Point(10, 62);
            this.lvAdresSayim.Size = new Size(970, 520);
            this.lvAdresSayim.View = View.Details;
            this.lvAdresSayim.Name = "lvAdresSayim";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.excelEÇıkartToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(150, 26);
            // 
            // excelEÇıkartToolStripMenuItem
            // 
            this.excelEÇıkartToolStripMenuItem.Name = "excelEÇıkartToolStripMenuItem";
            this.excelEÇıkartToolStripMenuItem.Size = new Size(149, 22);
            this.excelEÇıkartToolStripMenuItem.Text = "Excel'e Çıkart";
            this.excelEÇıkartToolStripMenuItem.Click += new System.EventHandler(this.excelEÇıkartToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
            this.satırSilToolStripMenuItem,
            this.listeyiSilToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new Size(150, 48);
            // 
            // satırSilToolStripMenuItem
            // 
            this.satırSilToolStripMenuItem.Name = "satırSilToolStripMenuItem";
            this.satırSilToolStripMenuItem.Size = new Size(149, 22);
            this.satırSilToolStripMenuItem.Text = "Satır Sil";
            this.satırSilToolStripMenuItem.Click += new System.EventHandler(this.satırSilToolStripMenuItem_Click);
            // 
            // listeyiSilToolStripMenuItem
            // 
            this.listeyiSilToolStripMenuItem.Name = "listeyiSilToolStripMenuItem";
            this.listeyiSilToolStripMenuItem.Size = new Size(149, 22);
            this.listeyiSilToolStripMenuItem.Text = "Listeyi Sil";
            this.listeyiSilToolStripMenuItem.Click += new System.EventHandler(this.listeyiSilToolStripMenuItem_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new ToolStripItem[] {
            this.adresSilToolStripMenuItem});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new Size(150, 26);
            // 
            // adresSilToolStripMenuItem
            // 
            this.adresSilToolStripMenuItem.Name = "adresSilToolStripMenuItem";
            this.adresSilToolStripMenuItem.Size = new Size(149, 22);
            this.adresSilToolStripMenuItem.Text = "Adres Sil";
            this.adresSilToolStripMenuItem.Click += new System.EventHandler(this.adresSilToolStripMenuItem_Click);
            // 
            // timerAktarma
            // 
            this.timerAktarma.Interval = 10000;
            this.timerAktarma.Tick += new System.EventHandler(this.timerAktarma_Tick);
            // 
            // timerAktarma2
            // 
            this.timerAktarma2.Interval = 60000;
            this.timerAktarma2.Tick += new System.EventHandler(this.timerAktarma2_Tick);
            // 
            // timerEtiket
            // 
            this.timerEtiket.Interval = 5000;
            this.timerEtiket.Tick += new System.EventHandler(this.timerEtiket_Tick);
            // 
            // ntfmbt
            // 
            this.ntfmbt.Icon = SystemIcons.Application;
            this.ntfmbt.Text = "Norvelia";
            this.ntfmbt.Visible = true;
            this.ntfmbt.Click += new System.EventHandler(this.ntfmbt_Click);
            // 
            // frmAktarma
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 640);
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.Name = "frmAktarma";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Norvelia Depo Aktarım";
            this.Load += new System.EventHandler(this.frmAktarma_Load);
            this.Closed += new System.EventHandler(this.frmAktarma_Closed);
            this.KeyDown += new KeyEventHandler(this.frmAktarma_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TabControl tabControl1;
        private TabPage tabPage1, tabPage2, tabPage3, tabPage4, tabPage5, tabPage6;
        private Label label1, label2, label3, label4, label5, label6, label7, label8, label9, label10, label11;
        private Label label12, label13, lblTimer, label14, label15, lblDurumMesaji, label16, label17, label18;
        private Label label19, label20, label21, label22, label23, label24, label25, label26, label27, label28;
        private Label label29, label30, label31, label32, label33, label34, label35, label36, label37, label38;
        private Label label39, label40, label41, label42, label43, label44, label45, label46, label47;
        private TextBox txtDATAktarilan, txtDATAktarilmayan, txtSUBSIPARISAktarilan, txtSUBSIPARISAktarilmayan;
        private TextBox txtALISIRSALIYESIAktarilan, txtALISIRSALIYESIAktarilmayan, txtSATISIRSALIYESIAktarilan;
        private TextBox txtSATISIRSALIYESIAktarilmayan, txtSAYIMAktarilan, txtSAYIMAktarilmayan;
        private TextBox txtMSIPARISAktarilan, txtMSIPARISAktarilmayan, txtSSIPARISAktarilan;
        private TextBox txtSSIPARISAktarilmayan, txtStokAktarilan, txtStokAktarilmayan, txtAktarilanEtiket;
        private TextBox txtAktarilmayanEtiket, txtUretimAktarilan, txtUretimAktarilmayan, txtSayac, txtTerminalNo;
        private TextBox txtTerminalID, txtEan13, txtEan8, txtCode39, txtYazici, txtStokAdiUzunluk;
        private TextBox txtMaksimumEtiketMiktari, txtAdresStokKodu, txtAdresKodu, txtPartiNo, txtAdresFisNo;
        private TextBox txtDetayAsilCari, txtDetayAdresCari, txtSifre, txtFisNo, txtAdresKoduEkle, txtAdresAciklama;
        private TextBox txtAdresAralikBaslangic, txtAdresAralikBitis, txtAdresRaporStokKodu, txtAdresRaporKodu, txtAdresRaporPartiNo, txtsql;
        private TextBox txtStokKoduSayim, txtAdresKoduSayim, txtPartiNoSayim;
        private ComboBox cmbDat, cmbYazicilar, cmbTerminal, cmbAdresGirisCikis, cmbYerlestirmeTipi, cmbSayimFisno;
        private CheckBox chkAktarimlar, chkYaziciAktif, chkAktarilmayanSatirlar, chkHata, chkElleGirisIzni;
        private CheckBox cbUretimTarihi, cbYerlestirmeTarihi, cbSilinenleriGoster, cbAdresRaporUretimTarihi;
        private CheckBox cbAdresRaporYerlestirmeTarihi, chkUretimTarihiSayim;
        private Button btnKucul, btnSayim, btnStokKartlari, btnSevkiyatIzleme, btnUretimIzleme, btnAdresTanimlama;
        private Button btnDinamikDepoIzleme, btnPaletRaporu, btnGorev, btnSablonTasarimlari, btnTerminalTanimlari, btnKamyonTonaj;
        private Button button1, button3, btnLogTemizle, btnSorgula, btnEtiketKaydet, btnRehberAdresDetay;
        private Button btnAsilCari, btnAdresCari, btnAdresSorgula, btnExcelAdresleme, btnAdresSil, btnFisNoSorgula;
        private Button btnAdresKaydet, btnRaporStokKodu, btnAdresRaporSorgula, btnAdresRaporuExcel;
        private Button btnRehberStokSayim, btnSayimSorgula, btnSayimKesinlestir, btnSayimExcel;
        private ListView lvListe, lvListeTerminal, lvListeAdresleme, lvListeFisNo, lvListeAdresEkle;
        private ListView lvListeAdresRaporla, lvAdresSayim;
        private DateTimePicker dtpUretimTarihi, dtpYerlesimTarihi, dtpadresRaporUretimTarihi;
        private DateTimePicker dtpAdresRaporYerlestirmeTarihi, dtSayimTarihi;
        private ContextMenuStrip contextMenuStrip1, contextMenuStrip2, contextMenuStrip3;
        private ToolStripMenuItem excelEÇıkartToolStripMenuItem, satırSilToolStripMenuItem;
        private ToolStripMenuItem listeyiSilToolStripMenuItem, adresSilToolStripMenuItem;
        private Timer timerAktarma, timerAktarma2, timerEtiket;
        private NotifyIcon ntfmbt;
    }
}
