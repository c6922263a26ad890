/*
 * Lists SEVKIYATIZLEME rows for the day chosen in the date picker, ordered by FISNO, and refills
 * the grid on each date change.
 */
using System;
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
            // Value.Date drops the picker's time, and the exclusive bound of Date plus one day
            // keeps rows that have a time part, including late-evening ones.
            Ekran.doldur(dgvListe, "SELECT FISNO,MUSTERIKODU,KOLISAYISI,YUKLENENKOLISAYISI,TESLIMKOLISAYISI,ACIK,HAZIRLAYANTERMINAL,TESLIMEDENTERMINAL,PLAKANO,SOFORADI,TESLIMALAN,TESLIMZAMANI,IRSALIYEFISNO,FATURAFISNO,ACIKLAMA FROM SEVKIYATIZLEME WHERE TARIH>=@baslangic AND TARIH<@bitis ORDER BY FISNO",
                new SqlParameter("@baslangic", dtTarih.Value.Date), new SqlParameter("@bitis", dtTarih.Value.Date.AddDays(1)));
        }

        private void dtTarih_ValueChanged(object sender, EventArgs e)
        {
            listele();
        }
    }
}
