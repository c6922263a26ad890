/*
 * Lists all work orders newest first. Whenever the selected order changes, it reloads the lower
 * grid with that order's production rows, matched on ISEMRINO.
 */
using System;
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
            // ISNULL turns a missing produced amount into 0, so an order with MIKTAR 100 and no
            // production shows 0 produced and 100 left.
            Ekran.doldur(dgvIsEmirleri, "SELECT ISEMRINO,STOKKODU,URETIMNOKTASI,PARTINO,MIKTAR,ISNULL(URETILENMIKTAR,0) AS URETILENMIKTAR,MIKTAR-ISNULL(URETILENMIKTAR,0) AS KALANMIKTAR,TARIH,AKTIF FROM ZZZ_ISEMIRLERI ORDER BY TARIH DESC");
        }

        private void dgvIsEmirleri_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvIsEmirleri.CurrentRow != null)
            {
                Ekran.doldur(dgvUretimler, "SELECT FISNO,STOK_KODU,STOK_ADI,MIKTAR,PARTINO,URETIMNOKTASI,TARIH,AKTARILDI FROM ZZZ_TABLOURETIM WHERE ISEMRINO=@isEmriNo ORDER BY TARIH", new SqlParameter("@isEmriNo", dgvIsEmirleri.CurrentRow.Cells["ISEMRINO"].Value.ToString()));
            }
        }
    }
}
