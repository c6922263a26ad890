/*
 * Sends a string to a named Windows printer as one raw spooler job. The text is turned into bytes,
 * the printer is opened, and a document and a page are started before a single WritePrinter call;
 * each level that started is then ended in reverse order. The result is true only when every byte
 * was accepted. A missing winspool.drv or entry point gives false instead of an exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Norvelia
{
    /// <summary>
    /// Yazıcıya ham (RAW) metin gönderir; winspool.drv üzerinden tek bir iş olarak yazar.
    /// </summary>
    public class RawPrinterHelper
    {
        /// <summary>
        /// Sequential layout with ANSI strings matches what StartDocPrinterA expects for level-1
        /// document info; pOutputFile stays null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class DOCINFOA
        {
            public string pDocName;
            public string pOutputFile;
            public string pDataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In] DOCINFOA di);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);

        /// <summary>
        /// Metnin tamamı yazıldıysa true döner. winspool.drv yoksa (Windows dışı) false döner,
        /// çağıran satırı bekleyen bırakır.
        /// </summary>
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            // Null text becomes an empty array, so a zero-byte job is still sent and can return
            // true, because 0 written equals length 0.
            byte[] veri = Encoding.Default.GetBytes(szString ?? "");
            IntPtr hPrinter;
            int yazilan = 0;
            bool basarili = false;
            try
            {
                if (OpenPrinter(szPrinterName, out hPrinter, IntPtr.Zero))
                {
                    // The "RAW" data type makes the spooler pass the bytes to the printer without
                    // translating them; pDocName is the job name shown in the print queue.
                    DOCINFOA di = new DOCINFOA { pDocName = "NORVELIA ETIKET", pDataType = "RAW" };
                    if (StartDocPrinter(hPrinter, 1, di))
                    {
                        if (StartPagePrinter(hPrinter))
                        {
                            // Checking the count matters because WritePrinter can succeed while
                            // writing fewer bytes: for example, 120 bytes with 100 written gives
                            // false.
                            basarili = WritePrinter(hPrinter, veri, veri.Length, out yazilan) && yazilan == veri.Length;
                            // The page and the document are ended whatever the write result was,
                            // and the return values of the End and Close calls are ignored.
                            EndPagePrinter(hPrinter);
                        }
                        EndDocPrinter(hPrinter);
                    }
                    ClosePrinter(hPrinter);
                }
            }
            catch (DllNotFoundException)
            {
                // The DllImport resolution failures surface only at the first call, so they are
                // caught here, for example when winspool.drv is not present off Windows.
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
            return basarili;
        }
    }
}
