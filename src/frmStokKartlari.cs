using System;
using System.Data;
using System.Data.SqlClient;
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
            doldur(dgvTerminalStoklari, "SELECT ID,STOKKODU,STOKADI,BARKOD,BIRIM,FIYAT,KDVORANI,TIPI,AKTARILDI FROM ZZZ_STOK ORDER BY ID DESC");
            doldur(dgvStokKartlari, "SELECT STOK_KODU,STOK_ADI FROM TBLSTSABIT ORDER BY STOK_KODU");
        }

        void doldur(DataGridView dgv, string q)
        {
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                DataTable dt = new DataTable();
                new SqlDataAdapter(new SqlCommand(q, db.conn)).Fill(dt);
                dgv.DataSource = dt;
                db.Kapat();
            }
            catch
            {
                db.Kapat();
            }
        }
    }
}
