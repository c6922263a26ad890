/*
 * Totals the quantity per truck plate and report code for delivery rows in the date range set by
 * two pickers, and reloads when either date changes.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Norvelia
{
    /// <summary>
    /// Kamyon tonajı: tarih aralığındaki irsaliye satırlarının miktarı kamyon plakası ve rapor
    /// koduna göre toplanır.
    /// </summary>
    public partial class frmKamyonTonaj : Form
    {
        public frmKamyonTonaj()
        {
            InitializeComponent();
            listele();
        }

        void listele()
        {
            // Adding a day to the end date and using < makes the end day inclusive: 5th to 5th
            // queries TARIH >= 5th 00:00 and < 6th 00:00. Rows with a null or empty plate are left
            // out.
            Ekran.doldur(dgvListe, "SELECT KAMYONPLAKA,KAMYONRAPORKODU,SUM(MIKTAR) AS TOPLAMMIKTAR FROM ZZZ_TABLOIRSALIYE WHERE ISNULL(KAMYONPLAKA,'')<>'' AND TARIH>=@baslangic AND TARIH<@bitis GROUP BY KAMYONPLAKA,KAMYONRAPORKODU ORDER BY KAMYONPLAKA",
                new SqlParameter("@baslangic", dtBaslangic.Value.Date), new SqlParameter("@bitis", dtBitis.Value.Date.AddDays(1)));
        }

        private void dtTarih_ValueChanged(object sender, EventArgs e)
        {
            listele();
        }
    }
}
