using System;
using System.Windows.Forms;

namespace Norvelia
{
    static class Program
    {
        /// <summary>
        /// Programın başlangıcı: ayarlar okunur ve giriş ekranı açılır.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            frmGiris.ayarlariOku(System.Configuration.ConfigurationManager.AppSettings);
            Application.Run(new frmGiris());
        }
    }
}
