using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Norvelia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Norvelia.Tests
{
    /// <summary>
    /// Testlerin ortamı: SQL Server yerine geçen sunucuyu (stubs/SqlServer) bir kez başlatır, her
    /// teste yeni bir veritabanı verir, formlara erişir ve açılan mesaj kutularını kapatıp yazılarını
    /// toplar.
    /// </summary>
    public static class Ortam
    {
        /// <summary>
        /// Process started from stubs/SqlServer; null until the first Kur call starts it, then
        /// shared by every later test in the run.
        /// </summary>
        static Process sunucu;
        /// <summary>
        /// Loopback port picked once by SunucuBaslat and written into each new settings collection.
        /// </summary>
        static int port;
        public static string Kok = KokBul();
        /// <summary>
        /// Texts of message boxes closed by the timer; Kur clears it so a test only sees messages
        /// raised after its own setup.
        /// </summary>
        public static List<string> Mesajlar = new List<string>();
        static Timer mesajKapatici;

        static string KokBul()
        {
            // Walks up parent directories from the base directory until one holds Norvelia.csproj;
            // if none does, d becomes null past the root and Path.Combine throws.
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "Norvelia.csproj"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }

        /// <summary>Yeni bir veritabanı ile programın ayarlarını yükler.</summary>
        public static void Kur(string pcTipi = "SERVER", string aktarimAcik = "0", string yazdirmaAcik = "0")
        {
            // The server starts lazily on the first Kur only; later calls reuse the same process
            // and port.
            if (sunucu == null) SunucuBaslat();
            NameValueCollection ayar = new NameValueCollection();
            ayar["sqlSunucu"] = "127.0.0.1";
            ayar["sqlPort"] = port.ToString();
            // TEST plus the first 10 hex digits of a fresh GUID, for example TEST3f9a1c0b2d, so
            // each test works in a new database.
            ayar["sirketVeritabani"] = "TEST" + Guid.NewGuid().ToString("N").Substring(0, 10);
            ayar["sqlKullanici"] = "sa";
            ayar["sqlSifre"] = "test";
            ayar["pcTipi"] = pcTipi;
            ayar["aktarimAcik"] = aktarimAcik;
            ayar["yazdirmaAcik"] = yazdirmaAcik;
            ayar["yazdirmaTipiSunucumuLokalmi"] = "SERVER";
            // Each key gets its own upper-cased name between hashes, for example partiNo becomes
            // #PARTINO#.
            foreach (string a in "stokAdiEtiket stokBarkoduEtiket stokFiyatiEtiket stokKoduEtiket partiNo barkod1 barkod_19 barkod_20".Split(' '))
                ayar[a] = "#" + a.ToUpperInvariant() + "#";
            frmGiris.ayarlariOku(ayar);
            Mesajlar.Clear();
            // Zamanlayıcı testi çalıştıran iş parçacığının kuyruğunda çalışır; her test yenisini kurar.
            if (mesajKapatici != null) mesajKapatici.Dispose();
            // A Windows Forms timer ticks only while messages are pumped, as in Bekle or inside a
            // modal box's own loop, so boxes shown with ShowDialog still get closed.
            mesajKapatici = new Timer { Interval = 50 };
            mesajKapatici.Tick += (s, e) => MesajlariKapat();
            mesajKapatici.Start();
        }

        static void SunucuBaslat()
        {
            // Binding to port 0 lets the OS pick a free port; the listener is stopped so the
            // server process can bind that port itself.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            string klasor = Path.Combine(Path.GetTempPath(), "norvelia-test-" + port);
            Directory.CreateDirectory(klasor);
            // Takes the first SqlServer.dll under any folder of bin; First throws if none has been
            // built.
            string dll = Directory.GetFiles(Path.Combine(Kok, "stubs", "SqlServer", "bin"), "SqlServer.dll", SearchOption.AllDirectories).First();
            ProcessStartInfo psi = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + port + " \"" + klasor + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            sunucu = Process.Start(psi);
            // Standard error is read and dropped so its pipe cannot fill and block the server.
            sunucu.ErrorDataReceived += (s, e) => { };
            sunucu.BeginErrorReadLine();
            // The server is killed when the test process exits or the domain unloads; errors are
            // ignored, as when it has already exited.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { sunucu.Kill(); } catch { } };
            AppDomain.CurrentDomain.DomainUnload += (s, e) => { try { sunucu.Kill(); } catch { } };
            // Blocks until a stdout line contains "listening"; the ?? fallback also ends the wait
            // when the stream closes, so a server that dies does not hang here.
            while (!(sunucu.StandardOutput.ReadLine() ?? "listening").Contains("listening")) { }
            // Keeps draining stdout in the background so later output cannot block the server.
            new System.Threading.Thread(() => { while (sunucu.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
        }

        /// <summary>Açık mesaj kutularını kapatır; yazıları Mesajlar listesine eklenir.</summary>
        static void MesajlariKapat()
        {
            // ToList copies the list first, because Close removes forms from OpenForms during the
            // loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().Name.Contains("MessageBox") && f.Visible)
                {
                    // Mesaj metni formun kendi alanlarında durur.
                    Mesajlar.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(a => a.FieldType == typeof(string)).Select(a => a.GetValue(f))) + " " + f.Text);
                    // Setting OK lets the code that showed the box carry on as if OK had been
                    // pressed.
                    f.DialogResult = DialogResult.OK;
                    f.Close();
                }
            }
        }

        /// <summary>Olayları işler: mesaj kutuları ve zamanlayıcılar çalışsın.</summary>
        public static void Bekle(int ms = 200)
        {
            DateTime son = DateTime.Now.AddMilliseconds(ms);
            // Pumps messages in 10 ms steps until the deadline; with the default, that is roughly
            // 20 rounds.
            while (DateTime.Now < son) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>Formu açar (Load çalışır); giriş ekranından geçilerek açılır.</summary>
        public static frmAktarma AktarmaAc()
        {
            frmGiris giris = new frmGiris();
            giris.Show();
            Tikla(giris, "btnGiris");
            // The newest frmAktarma is taken, so the click must have opened one, or Last throws.
            frmAktarma f = Application.OpenForms.OfType<frmAktarma>().Last();
            Bekle();
            return f;
        }

        /// <summary>
        /// Formu kapatmadan bırakır: frmAktarma kapanınca Application.Exit çağırır, bu da sonraki
        /// testlerin mesaj kutularını hemen kapatırdı.
        /// </summary>
        public static void Birak(Form f)
        {
            f.Hide();
            f.Dispose();
        }

        public static T Al<T>(object nesne, string ad)
        {
            // Throws NullReferenceException if no field has that name, and InvalidCastException if
            // its type is not T.
            return (T)nesne.GetType().GetField(ad, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(nesne);
        }

        public static void Tikla(object nesne, string dugme)
        {
            // Sekmesi açık olmayan düğmeler de tıklanabilsin diye Click olayı doğrudan tetiklenir.
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Al<Button>(nesne, dugme), new object[] { EventArgs.Empty });
            // The short wait lets messages posted by the click handler run before the test checks
            // results.
            Bekle(50);
        }

        public static object Cagir(object nesne, string metot, params object[] arg)
        {
            // GetMethod is called without parameter types, so an overloaded name throws
            // AmbiguousMatchException.
            return nesne.GetType().GetMethod(metot, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(nesne, arg);
        }

        public static int Calistir(string sql, params object[] degerler)
        {
            using (SqlConnection c = new SqlConnection(frmGiris.connString))
            {
                c.Open();
                SqlCommand k = new SqlCommand(sql, c);
                for (int i = 0; i < degerler.Length; i++) k.Parameters.AddWithValue("@p" + i, degerler[i]);
                return k.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Same binding as Calistir; returns the first column of the first row, or null when there
        /// are no rows.
        /// </summary>
        public static object Deger(string sql, params object[] degerler)
        {
            using (SqlConnection c = new SqlConnection(frmGiris.connString))
            {
                c.Open();
                SqlCommand k = new SqlCommand(sql, c);
                for (int i = 0; i < degerler.Length; i++) k.Parameters.AddWithValue("@p" + i, degerler[i]);
                return k.ExecuteScalar();
            }
        }
    }
}
