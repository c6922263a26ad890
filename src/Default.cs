namespace Norvelia
{
    /// <summary>
    /// Veritabanında sorgusu kayıtlı şablonlar için rapor; veri "Dt" tablosundan gelir.
    /// </summary>
    public class Default : DevExpress.XtraReports.UI.XtraReport
    {
    }
}
