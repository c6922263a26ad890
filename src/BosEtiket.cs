namespace Norvelia
{
    /// <summary>
    /// Sorgusu olmayan etiket tasarımları için rapor; veri EtiketClass listesinden gelir.
    /// </summary>
    public class BosEtiket : DevExpress.XtraReports.UI.XtraReport
    {
    }
}
