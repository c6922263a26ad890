/*
 * Opens SQL Server connections from the login form's connection string. DbConnection uses that
 * string as it is, and DbConnectionUzak keeps everything but the database name. Each Baglan call
 * puts a newly opened connection in conn, so Kapat closes only the connection from the latest
 * Baglan.
 */
using System.Data.SqlClient;

namespace Norvelia
{
    /// <summary>
    /// Programın kendi veritabanına bağlantı. Her Baglan çağrısı frmGiris.connString ile yeni
    /// bir bağlantı açar.
    /// </summary>
    public class DbConnection
    {
        public SqlConnection conn;

        public string connString
        {
            get { return frmGiris.connString; }
        }

        public void Baglan()
        {
            conn = new SqlConnection(connString);
            conn.Open();
        }

        public void Kapat()
        {
            // Calling Kapat before any Baglan does nothing.
            if (conn != null)
            {
                conn.Close();
            }
        }
    }

    /// <summary>
    /// Aynı sunucuda, adı verilen veritabanına bağlantı.
    /// </summary>
    public class DbConnectionUzak
    {
        public SqlConnection conn;

        public void Baglan(string veritabani)
        {
            SqlConnectionStringBuilder baglantiCumlesi = new SqlConnectionStringBuilder(frmGiris.connString);
            // Only the catalog changes; server and credentials still come from
            // frmGiris.connString.
            baglantiCumlesi.InitialCatalog = veritabani;
            conn = new SqlConnection(baglantiCumlesi.ConnectionString);
            conn.Open();
        }

        public void Kapat()
        {
            if (conn != null)
            {
                conn.Close();
            }
        }
    }
}
