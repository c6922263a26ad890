using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Norvelia
{
    /// <summary>
    /// Sevkiyat izleme: seçilen günün SEVKIYATIZLEME satırları listelenir.
    /// </summary>
    public partial class frmSevkiyatIzleme : Form
    {
        public frmSevkiyatIzleme()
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
                string q = "SELECT FISNO,MUSTERIKODU,KOLISAYISI,YUKLENENKOLISAYISI,TESLIMKOLISAYISI,ACIK,HAZIRLAYANTERMINAL,TESLIMEDENTERMINAL,PLAKANO,SOFORADI,TESLIMALAN,TESLIMZAMANI,IRSALIYEFISNO,FATURAFISNO,ACIKLAMA FROM SEVKIYATIZLEME WHERE TARIH>=@baslangic AND TARIH<@bitis ORDER BY FISNO";
                SqlCommand c = new SqlCommand(q, db.conn);
                c.Parameters.AddWithValue("@baslangic", dtTarih.Value.Date);
                c.Parameters.AddWithValue("@bitis", dtTarih.Value.Date.AddDays(1));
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
