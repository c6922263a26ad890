using System.Windows.Forms;

namespace Norvelia
{
    /// <summary>
    /// Stok kartları: terminallerin açtığı stoklar (ZZZ_STOK) ve Netsis stok kartları (TBLSTSABIT).
    /// </summary>
    public partial class frmStokKartlari : Form
    {
        public frmStokKartlari()
        {
            InitializeComponent();
            Ekran.doldur(dgvTerminalStoklari, "SELECT ID,STOKKODU,STOKADI,BARKOD,BIRIM,FIYAT,KDVORANI,TIPI,AKTARILDI FROM ZZZ_STOK ORDER BY ID DESC");
            Ekran.doldur(dgvStokKartlari, "SELECT STOK_KODU,STOK_ADI FROM TBLSTSABIT ORDER BY STOK_KODU");
        }
    }
}
