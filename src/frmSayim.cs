/*
 * Shows ZZZ_TBLSAYIM rows for one day. The date picker and the checkbox both call filtre_Changed,
 * which rebuilds the query and refills the grid.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Norvelia
{
    /// <summary>
    /// Sayımlar: seçilen günün ZZZ_TBLSAYIM satırları; kutu işaretliyse yalnız aktarılmayı
    /// bekleyenler (AKTARILDI=0).
    /// </summary>
    public partial class frmSayim : Form
    {
        public frmSayim()
        {
            InitializeComponent();
            listele();
        }

        void listele()
        {
            // The range is half-open, from midnight to the next midnight, so a row stamped at
            // 14:30 on the chosen day still matches.
            string q = "SELECT SAYIM_FISNO,TARIH,STOK_KODU,MIKTAR,DEPO_KODU,BARKOD,SERINO,TERMINALID,AKTARILDI FROM ZZZ_TBLSAYIM WHERE TARIH>=@baslangic AND TARIH<@bitis";
            if (chkBekleyenler.Checked)
            {
                // ISNULL counts a NULL AKTARILDI as not yet transferred.
                q += " AND ISNULL(AKTARILDI,0)=0";
            }
            Ekran.doldur(dgvListe, q + " ORDER BY SAYIM_FISNO,STOK_KODU", new SqlParameter("@baslangic", dtTarih.Value.Date), new SqlParameter("@bitis", dtTarih.Value.Date.AddDays(1)));
        }

        private void filtre_Changed(object sender, EventArgs e)
        {
            listele();
        }
    }
}
