using System;
using System.Data;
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
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                string q = "SELECT KAMYONPLAKA,KAMYONRAPORKODU,SUM(MIKTAR) AS TOPLAMMIKTAR FROM ZZZ_TABLOIRSALIYE WHERE ISNULL(KAMYONPLAKA,'')<>'' AND TARIH>=@baslangic AND TARIH<@bitis GROUP BY KAMYONPLAKA,KAMYONRAPORKODU ORDER BY KAMYONPLAKA";
                SqlCommand c = new SqlCommand(q, db.conn);
                c.Parameters.AddWithValue("@baslangic", dtBaslangic.Value.Date);
                c.Parameters.AddWithValue("@bitis", dtBitis.Value.Date.AddDays(1));
                DataTable dt = new DataTable();
                new SqlDataAdapter(c).Fill(dt);
                dgvListe.DataSource = dt;
                db.Kapat();
            }
            catch
            {
                db.Kapat();
            }
        }

        private void dtTarih_ValueChanged(object sender, EventArgs e)
        {
            listele();
        }
    }
}
