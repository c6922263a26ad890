using System;
using System.Data;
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
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                string q = "SELECT SAYIM_FISNO,TARIH,STOK_KODU,MIKTAR,DEPO_KODU,BARKOD,SERINO,TERMINALID,AKTARILDI FROM ZZZ_TBLSAYIM WHERE TARIH>=@baslangic AND TARIH<@bitis";
                if (chkBekleyenler.Checked)
                {
                    q += " AND ISNULL(AKTARILDI,0)=0";
                }
                SqlCommand c = new SqlCommand(q + " ORDER BY SAYIM_FISNO,STOK_KODU", db.conn);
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

        private void filtre_Changed(object sender, EventArgs e)
        {
            listele();
        }
    }
}
