using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace NorveliaServer
{
    /// <summary>
    /// Terminal tanımları: terminaller (MBTTERMINALLER) ve kutudaki terminalin kullanıcıları
    /// (MBTKULLANICILAR) ile yazıcıları (MBTYAZICITANIMLARI). Kullanıcı ve yazıcı, kutudaki
    /// terminalin numarası ve deposuyla kaydedilir. Etiket sorgusu yazıcıyı TERMINALNO, DEPONO,
    /// YAZDIRMATIPI ve BILGISAYARADI ile bulur.
    /// </summary>
    public partial class frmTerminalTanimlari : Form
    {
        public frmTerminalTanimlari()
        {
            InitializeComponent();
            cmbYazdirmaTipi.SelectedIndex = 0;
            terminalleriListele();
            altListele();
        }

        internal static void doldur(DataGridView dgv, string q, params SqlParameter[] p)
        {
            global::Norvelia.DbConnection db = new global::Norvelia.DbConnection();
            try
            {
                db.Baglan();
                SqlCommand c = new SqlCommand(q, db.conn);
                c.Parameters.AddRange(p);
                DataTable dt = new DataTable();
                new SqlDataAdapter(c).Fill(dt);
                dgv.DataSource = dt;
                db.Kapat();
            }
            catch
            {
                db.Kapat();
            }
        }

        // Önce güncellenir, güncellenen satır yoksa eklenir. ekle boşsa komut bir silmedir.
        internal static void calistir(string guncelle, string ekle, params SqlParameter[] p)
        {
            global::Norvelia.DbConnection db = new global::Norvelia.DbConnection();
            try
            {
                db.Baglan();
                SqlCommand c = new SqlCommand(guncelle, db.conn);
                c.Parameters.AddRange(p);
                if (c.ExecuteNonQuery() == 0 && ekle != "")
                {
                    c.CommandText = ekle;
                    c.ExecuteNonQuery();
                }
                db.Kapat();
                MessageBox.Show(ekle != "" ? "Kayıt Kaydedildi." : "Kayıt Silindi.", "...:::Bilgilendirme:::...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                db.Kapat();
                MessageBox.Show(ex.Message, "...:::Hata:::...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Listede seçili satır yoksa uyarır; varsa silme onayı sorar.
        internal static bool silinsinmi(DataGridView dgv)
        {
            if (dgv.CurrentRow == null)
            {
                MessageBox.Show("Silinecek Kaydı Seçiniz", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return MessageBox.Show("Seçili Kayıt Silinecek \nDevam Etmek İstiyormusunuz?", "...:::Uyarı:::...", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK;
        }

        static void uyar(string mesaj)
        {
            MessageBox.Show(mesaj, "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        void terminalleriListele()
        {
            doldur(dgvTerminaller, "SELECT TERMINALNO,LISANSNO,DEPONO,AKTIF FROM MBTTERMINALLER ORDER BY TERMINALNO");
        }

        void altListele()
        {
            int.TryParse(txtTerminalNo.Text, out int terminalNo);
            doldur(dgvKullanicilar, "SELECT KULLANICIADI,SIFRE,DEPONO,REYONKODU,AKTIF FROM MBTKULLANICILAR WHERE TERMINALNO=@terminalNo ORDER BY KULLANICIADI", new SqlParameter("@terminalNo", txtTerminalNo.Text));
            doldur(dgvYazicilar, "SELECT ID,YAZICI,TIPI,DEPONO,YAZDIRMATIPI,BILGISAYARADI,AKTIF FROM MBTYAZICITANIMLARI WHERE TERMINALNO=@terminalNo ORDER BY YAZICI", new SqlParameter("@terminalNo", terminalNo));
        }

        private void txtTerminalNo_TextChanged(object sender, EventArgs e)
        {
            altListele();
        }

        private void btnTerminalKaydet_Click(object sender, EventArgs e)
        {
            if (txtTerminalNo.Text == "" || txtLisansNo.Text == "" || !int.TryParse(txtDepoNo.Text, out int depoNo))
            {
                uyar("Terminal No, Lisans No ve Depo No (sayı) Giriniz");
                return;
            }
            calistir("UPDATE MBTTERMINALLER SET LISANSNO=@lisansNo,DEPONO=@depoNo WHERE TERMINALNO=@terminalNo",
                "INSERT INTO MBTTERMINALLER (TERMINALNO,LISANSNO,DEPONO,AKTIF) VALUES (@terminalNo,@lisansNo,@depoNo,1)",
                new SqlParameter("@terminalNo", txtTerminalNo.Text), new SqlParameter("@lisansNo", txtLisansNo.Text), new SqlParameter("@depoNo", depoNo));
            terminalleriListele();
        }

        private void btnTerminalSil_Click(object sender, EventArgs e)
        {
            if (silinsinmi(dgvTerminaller))
            {
                calistir("DELETE FROM MBTTERMINALLER WHERE TERMINALNO=@terminalNo", "", new SqlParameter("@terminalNo", dgvTerminaller.CurrentRow.Cells["TERMINALNO"].Value));
                terminalleriListele();
            }
        }

        private void btnKullaniciKaydet_Click(object sender, EventArgs e)
        {
            if (txtTerminalNo.Text == "" || !int.TryParse(txtDepoNo.Text, out int depoNo) || txtKullaniciAdi.Text == "" || txtSifre.Text == "")
            {
                uyar("Terminal No, Depo No (sayı), Kullanıcı Adı ve Şifre Giriniz");
                return;
            }
            calistir("UPDATE MBTKULLANICILAR SET TERMINALNO=@terminalNo,SIFRE=@sifre,DEPONO=@depoNo,REYONKODU=@reyonKodu WHERE KULLANICIADI=@kullaniciAdi",
                "INSERT INTO MBTKULLANICILAR (TERMINALNO,KULLANICIADI,SIFRE,DEPONO,REYONKODU,AKTIF) VALUES (@terminalNo,@kullaniciAdi,@sifre,@depoNo,@reyonKodu,1)",
                new SqlParameter("@terminalNo", txtTerminalNo.Text), new SqlParameter("@kullaniciAdi", txtKullaniciAdi.Text), new SqlParameter("@sifre", txtSifre.Text),
                new SqlParameter("@depoNo", depoNo), new SqlParameter("@reyonKodu", txtReyonKodu.Text));
            altListele();
        }

        private void btnKullaniciSil_Click(object sender, EventArgs e)
        {
            if (silinsinmi(dgvKullanicilar))
            {
                calistir("DELETE FROM MBTKULLANICILAR WHERE KULLANICIADI=@kullaniciAdi", "", new SqlParameter("@kullaniciAdi", dgvKullanicilar.CurrentRow.Cells["KULLANICIADI"].Value));
                altListele();
            }
        }

        private void btnYaziciKaydet_Click(object sender, EventArgs e)
        {
            // Yazıcının terminal numarası sayıdır; LOKAL yazıcı bilgisayar adıyla bulunur.
            if (!int.TryParse(txtTerminalNo.Text, out int terminalNo) || !int.TryParse(txtDepoNo.Text, out int depoNo) || txtYazici.Text == "" || txtTipi.Text == "" || (cmbYazdirmaTipi.Text == "LOKAL" && txtBilgisayarAdi.Text == ""))
            {
                uyar("Terminal No (sayı), Depo No (sayı), Yazıcı, Tipi ve LOKAL Yazıcıda Bilgisayar Adı Giriniz");
                return;
            }
            calistir("UPDATE MBTYAZICITANIMLARI SET TIPI=@tipi,DEPONO=@depoNo,YAZDIRMATIPI=@yazdirmaTipi,BILGISAYARADI=@bilgisayarAdi WHERE TERMINALNO=@terminalNo AND YAZICI=@yazici",
                "INSERT INTO MBTYAZICITANIMLARI (TERMINALNO,YAZICI,TIPI,DEPONO,AKTIF,YAZDIRMATIPI,BILGISAYARADI) VALUES (@terminalNo,@yazici,@tipi,@depoNo,1,@yazdirmaTipi,@bilgisayarAdi)",
                new SqlParameter("@terminalNo", terminalNo), new SqlParameter("@yazici", txtYazici.Text), new SqlParameter("@tipi", txtTipi.Text), new SqlParameter("@depoNo", depoNo),
                new SqlParameter("@yazdirmaTipi", cmbYazdirmaTipi.Text), new SqlParameter("@bilgisayarAdi", txtBilgisayarAdi.Text));
            altListele();
        }

        private void btnYaziciSil_Click(object sender, EventArgs e)
        {
            if (silinsinmi(dgvYazicilar))
            {
                calistir("DELETE FROM MBTYAZICITANIMLARI WHERE ID=@id", "", new SqlParameter("@id", dgvYazicilar.CurrentRow.Cells["ID"].Value));
                altListele();
            }
        }

        // Seçilen satır kutulara yazılır; kaydedince güncellenir.
        private void dgvTerminaller_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewCellCollection s = dgvTerminaller.Rows[e.RowIndex].Cells;
                txtLisansNo.Text = s["LISANSNO"].Value.ToString();
                txtDepoNo.Text = s["DEPONO"].Value.ToString();
                txtTerminalNo.Text = s["TERMINALNO"].Value.ToString();
            }
        }

        private void dgvKullanicilar_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewCellCollection s = dgvKullanicilar.Rows[e.RowIndex].Cells;
                txtKullaniciAdi.Text = s["KULLANICIADI"].Value.ToString();
                txtSifre.Text = s["SIFRE"].Value.ToString();
                txtReyonKodu.Text = s["REYONKODU"].Value.ToString();
            }
        }

        private void dgvYazicilar_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewCellCollection s = dgvYazicilar.Rows[e.RowIndex].Cells;
                txtYazici.Text = s["YAZICI"].Value.ToString();
                txtTipi.Text = s["TIPI"].Value.ToString();
                cmbYazdirmaTipi.Text = s["YAZDIRMATIPI"].Value.ToString();
                txtBilgisayarAdi.Text = s["BILGISAYARADI"].Value.ToString();
            }
        }
    }
}
