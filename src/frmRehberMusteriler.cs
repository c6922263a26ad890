using System.Windows.Forms;

namespace Norvelia
{
    /// <summary>
    /// Müşteri rehberi: TBLCASABIT'ten seçilen cari kod, verilen kutuya yazılır.
    /// </summary>
    public class frmRehberMusteriler : frmRehberStokGenel
    {
        public frmRehberMusteriler(Form sahip, TextBox hedef)
            : base(sahip, hedef, "SELECT CARI_KOD,CARI_ISIM FROM TBLCASABIT WHERE CARI_KOD LIKE @ara OR CARI_ISIM LIKE @ara ORDER BY CARI_KOD", "CARI_KOD")
        {
            this.Name = "frmRehberMusteriler";
            this.Text = "Müşteri Rehberi";
        }
    }
}
