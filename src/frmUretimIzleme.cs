using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Norvelia
{
    /// <summary>
    /// Üretim izleme: iş emirleri (ZZZ_ISEMIRLERI) üretilen ve kalan miktarlarıyla; seçilen iş
    /// emrinin üretim satırları (ZZZ_TABLOURETIM) altta.
    /// </summary>
    public partial class frmUretimIzleme : Form
    {
        public frmUretimIzleme()
        {
            InitializeComponent();
            doldur(dgvIsEmirleri, "SELECT ISEMRINO,STOKKODU,URETIMNOKTASI,PARTINO,MIKTAR,ISNULL(URETILENMIKTAR,0) AS URETILENMIKTAR,MIKTAR-ISNULL(URETILENMIKTAR,0) AS KALANMIKTAR,TARIH,AKTIF FROM ZZZ_ISEMIRLERI ORDER BY TARIH DESC", "");
        }

        void doldur(DataGridView dgv, string q, string isEmriNo)
        {
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                SqlCommand c = new SqlCommand(q, db.conn);
                c.Parameters.AddWithValue("@isEmriNo", isEmriNo);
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

        private void dgvIsEmirleri_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvIsEmirleri.CurrentRow != null)
            {
                doldur(dgvUretimler, "SELECT FISNO,STOK_KODU,STOK_ADI,MIKTAR,PARTINO,URETIMNOKTASI,TARIH,AKTARILDI FROM ZZZ_TABLOURETIM WHERE ISEMRINO=@isEmriNo ORDER BY TARIH", dgvIsEmirleri.CurrentRow.Cells["ISEMRINO"].Value.ToString());
            }
        }
    }
}
