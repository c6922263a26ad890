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
            Application.Run(new frmGiris());
        }
    }
}
