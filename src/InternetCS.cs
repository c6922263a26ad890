/*
 * Asks the Windows wininet API whether the machine reports an internet connection.
 */
using System.Management;
using System.Windows.Forms;
using System.Data.SqlClient;

using System.Runtime.InteropServices;

namespace Norvelia
{
    public class InternetCS
    {
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        public static bool IsConnectedToInternet()
        {
            int Desc;
            // The connection flags in Desc are discarded; only the boolean is returned.
            return InternetGetConnectedState(out Desc, 0);
        }

    }
}
