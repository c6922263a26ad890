/*
 * Edits terminal, user and printer rows from one form. The top grid lists every terminal, and the
 * two lower grids show only the users and printers of the terminal number in txtTerminalNo; they
 * reload whenever that box changes. Clicking a grid row copies its columns into the edit boxes.
 * Each save button gives Ekran.calistir an UPDATE and an INSERT that share one parameter set, then
 * reloads its grid. Each delete button reloads only when Ekran.sil returns true.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Norvelia;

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
            // While the box is still empty, this lists the users whose TERMINALNO is '' and the
            // printers of terminal 0.
            altListele();
        }

        void terminalleriListele()
        {
            Ekran.doldur(dgvTerminaller, "SELECT TERMINALNO,LISANSNO,DEPONO,AKTIF FROM MBTTERMINALLER ORDER BY TERMINALNO");
        }

        void altListele()
        {
            // TryParse leaves terminalNo at 0 when it fails. The printer query takes that number
            // while the user query takes the raw text, the same way the two save handlers write
            // TERMINALNO. For example, 'T1' lists the users of 'T1' and the printers of terminal
            // 0.
            int.TryParse(txtTerminalNo.Text, out int terminalNo);
            Ekran.doldur(dgvKullanicilar, "SELECT KULLANICIADI,SIFRE,DEPONO,REYONKODU,AKTIF FROM MBTKULLANICILAR WHERE TERMINALNO=@terminalNo ORDER BY KULLANICIADI", new SqlParameter("@terminalNo", txtTerminalNo.Text));
            Ekran.doldur(dgvYazicilar, "SELECT ID,YAZICI,TIPI,DEPONO,YAZDIRMATIPI,BILGISAYARADI,AKTIF FROM MBTYAZICITANIMLARI WHERE TERMINALNO=@terminalNo ORDER BY YAZICI", new SqlParameter("@terminalNo", terminalNo));
        }

        private void txtTerminalNo_TextChanged(object sender, EventArgs e)
        {
            // This runs on every keystroke, so typing 12 reloads the lower grids first for
            // terminal 1 and then for terminal 12.
            altListele();
        }

        private void btnTerminalKaydet_Click(object sender, EventArgs e)
        {
            // Terminal No and Lisans No only have to be non-empty text, but Depo No must parse as
            // an int: '5' passes, while '5a' or '' stops here with a warning.
            if (txtTerminalNo.Text == "" || txtLisansNo.Text == "" || !int.TryParse(txtDepoNo.Text, out int depoNo))
            {
                Ekran.uyar("Terminal No, Lisans No ve Depo No (sayı) Giriniz");
                return;
            }
            // The UPDATE is keyed on TERMINALNO and leaves AKTIF alone, while the INSERT sets
            // AKTIF to 1. Changing the number in the box therefore addresses a different terminal
            // row rather than renumbering the selected one.
            Ekran.calistir("UPDATE MBTTERMINALLER SET LISANSNO=@lisansNo,DEPONO=@depoNo WHERE TERMINALNO=@terminalNo",
                "INSERT INTO MBTTERMINALLER (TERMINALNO,LISANSNO,DEPONO,AKTIF) VALUES (@terminalNo,@lisansNo,@depoNo,1)",
                new SqlParameter("@terminalNo", txtTerminalNo.Text), new SqlParameter("@lisansNo", txtLisansNo.Text), new SqlParameter("@depoNo", depoNo));
            terminalleriListele();
        }

        private void btnTerminalSil_Click(object sender, EventArgs e)
        {
            // Ekran.sil gets the grid, the DELETE, its parameter name and the TERMINALNO column
            // that supplies the key. The list reloads only when it returns true.
            if (Ekran.sil(dgvTerminaller, "DELETE FROM MBTTERMINALLER WHERE TERMINALNO=@terminalNo", "@terminalNo", "TERMINALNO"))
            {
                terminalleriListele();
            }
        }

        private void btnKullaniciKaydet_Click(object sender, EventArgs e)
        {
            // Reyon Kodu is the only field here that may stay empty.
            if (txtTerminalNo.Text == "" || !int.TryParse(txtDepoNo.Text, out int depoNo) || txtKullaniciAdi.Text == "" || txtSifre.Text == "")
            {
                Ekran.uyar("Terminal No, Depo No (sayı), Kullanıcı Adı ve Şifre Giriniz");
                return;
            }
            // The UPDATE matches on KULLANICIADI alone and also sets TERMINALNO. Saving an
            // existing user name while another terminal number is in the box therefore moves that
            // user to that terminal instead of adding a second row.
            Ekran.calistir("UPDATE MBTKULLANICILAR SET TERMINALNO=@terminalNo,SIFRE=@sifre,DEPONO=@depoNo,REYONKODU=@reyonKodu WHERE KULLANICIADI=@kullaniciAdi",
                "INSERT INTO MBTKULLANICILAR (TERMINALNO,KULLANICIADI,SIFRE,DEPONO,REYONKODU,AKTIF) VALUES (@terminalNo,@kullaniciAdi,@sifre,@depoNo,@reyonKodu,1)",
                new SqlParameter("@terminalNo", txtTerminalNo.Text), new SqlParameter("@kullaniciAdi", txtKullaniciAdi.Text), new SqlParameter("@sifre", txtSifre.Text),
                new SqlParameter("@depoNo", depoNo), new SqlParameter("@reyonKodu", txtReyonKodu.Text));
            altListele();
        }

        private void btnKullaniciSil_Click(object sender, EventArgs e)
        {
            if (Ekran.sil(dgvKullanicilar, "DELETE FROM MBTKULLANICILAR WHERE KULLANICIADI=@kullaniciAdi", "@kullaniciAdi", "KULLANICIADI"))
            {
                altListele();
            }
        }

        private void btnYaziciKaydet_Click(object sender, EventArgs e)
        {
            // Yazıcının terminal numarası sayıdır; LOKAL yazıcı bilgisayar adıyla bulunur.
            if (!int.TryParse(txtTerminalNo.Text, out int terminalNo) || !int.TryParse(txtDepoNo.Text, out int depoNo) || txtYazici.Text == "" || txtTipi.Text == "" || (cmbYazdirmaTipi.Text == "LOKAL" && txtBilgisayarAdi.Text == ""))
            {
                Ekran.uyar("Terminal No (sayı), Depo No (sayı), Yazıcı, Tipi ve LOKAL Yazıcıda Bilgisayar Adı Giriniz");
                return;
            }
            // Printer rows are keyed on TERMINALNO plus YAZICI, so one printer name can exist once
            // per terminal. For a print type other than LOKAL, an empty Bilgisayar Adı is stored
            // as an empty string.
            Ekran.calistir("UPDATE MBTYAZICITANIMLARI SET TIPI=@tipi,DEPONO=@depoNo,YAZDIRMATIPI=@yazdirmaTipi,BILGISAYARADI=@bilgisayarAdi WHERE TERMINALNO=@terminalNo AND YAZICI=@yazici",
                "INSERT INTO MBTYAZICITANIMLARI (TERMINALNO,YAZICI,TIPI,DEPONO,AKTIF,YAZDIRMATIPI,BILGISAYARADI) VALUES (@terminalNo,@yazici,@tipi,@depoNo,1,@yazdirmaTipi,@bilgisayarAdi)",
                new SqlParameter("@terminalNo", terminalNo), new SqlParameter("@yazici", txtYazici.Text), new SqlParameter("@tipi", txtTipi.Text), new SqlParameter("@depoNo", depoNo),
                new SqlParameter("@yazdirmaTipi", cmbYazdirmaTipi.Text), new SqlParameter("@bilgisayarAdi", txtBilgisayarAdi.Text));
            altListele();
        }

        private void btnYaziciSil_Click(object sender, EventArgs e)
        {
            // The delete goes by ID because a printer name alone can repeat across terminals.
            if (Ekran.sil(dgvYazicilar, "DELETE FROM MBTYAZICITANIMLARI WHERE ID=@id", "@id", "ID"))
            {
                altListele();
            }
        }

        // Seçilen satır kutulara yazılır; kaydedince güncellenir.
        private void dgvTerminaller_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The column names pair in order with the boxes. When txtTerminalNo's text changes,
            // its TextChanged handler reloads the user and printer grids for the clicked terminal.
            Ekran.kutulara(dgvTerminaller, e.RowIndex, "LISANSNO,DEPONO,TERMINALNO", txtLisansNo, txtDepoNo, txtTerminalNo);
        }

        private void dgvKullanicilar_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // DEPONO is not copied back, so a save after this click uses whatever Depo No the box
            // already holds.
            Ekran.kutulara(dgvKullanicilar, e.RowIndex, "KULLANICIADI,SIFRE,REYONKODU", txtKullaniciAdi, txtSifre, txtReyonKodu);
        }

        private void dgvYazicilar_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // DEPONO is not copied here either. YAZDIRMATIPI goes into the combo, whose Text then
            // decides whether the save requires a computer name.
            Ekran.kutulara(dgvYazicilar, e.RowIndex, "YAZICI,TIPI,YAZDIRMATIPI,BILGISAYARADI", txtYazici, txtTipi, cmbYazdirmaTipi, txtBilgisayarAdi);
        }
    }
}
