// A stand-in for the DevExpress report engine, used on this machine because that engine can't be
// had. It has only the members the program calls, and stands for a renderer and a printer: it
// fills a layout's text from each data row and appends the result to a spool file.
//
// Layout format read by LoadLayout: any XML file. Every element that carries an Expression
// attribute, or else a Text attribute, is one control, taken in document order. Inside that text,
// [FieldName] stands for the field of that name (case-insensitive); everything else is kept as
// written, and an unknown field becomes empty. Example:
//   <Report>
//     <Label Text="Stok: [StokKodu] [StokAdi1]" />
//     <Barcode Expression="[Barkod1]" />
//     <Label Text="Fiyat: [Fiyat] TL" />
//   </Report>
//
// Print(printer) appends to <NORVELIA_SPOOL or ./spool>/<printer>.spool, where the printer name has
// \ / : * ? " < > | and control characters replaced by '_' ("default" when empty). For each data
// row it writes a line "=== <DisplayName, else Name, else the layout file name> ===" and then one
// line per control with its filled text. With no rows it writes one block with empty fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport
    {
        private static readonly Regex alanDeseni = new Regex(@"\[([^\[\]]+)\]");
        private readonly List<string> kontroller = new List<string>();
        private string layoutAdi = "";

        public string DisplayName { get; set; }
        public string Name { get; set; }
        public object DataSource { get; set; }
        public bool ShowPrintStatusDialog { get; set; } = true;

        public void LoadLayout(string fileName)
        {
            XmlDocument belge = new XmlDocument();
            using (FileStream akis = File.OpenRead(fileName))
            {
                belge.Load(akis);
            }
            kontroller.Clear();
            foreach (XmlElement eleman in belge.GetElementsByTagName("*"))
            {
                XmlAttribute oznitelik = eleman.Attributes["Expression"] ?? eleman.Attributes["Text"];
                if (oznitelik != null)
                {
                    kontroller.Add(oznitelik.Value);
                }
            }
            layoutAdi = Path.GetFileName(fileName.Replace('\\', '/'));
        }

        public void Print(string printerName)
        {
            string baslik = !string.IsNullOrEmpty(DisplayName) ? DisplayName : !string.IsNullOrEmpty(Name) ? Name : layoutAdi;
            StringBuilder cikti = new StringBuilder();
            List<Func<string, string>> satirlar = Satirlar();
            if (satirlar.Count == 0)
            {
                satirlar.Add(alan => "");
            }
            foreach (Func<string, string> alanOku in satirlar)
            {
                cikti.Append("=== ").Append(baslik).Append(" ===\n");
                foreach (string kontrol in kontroller)
                {
                    cikti.Append(alanDeseni.Replace(kontrol, m => alanOku(m.Groups[1].Value.Trim()))).Append('\n');
                }
            }
            string klasor = Environment.GetEnvironmentVariable("NORVELIA_SPOOL");
            if (string.IsNullOrEmpty(klasor))
            {
                klasor = Path.Combine(Directory.GetCurrentDirectory(), "spool");
            }
            Directory.CreateDirectory(klasor);
            File.AppendAllText(Path.Combine(klasor, SpoolAdi(printerName)), cikti.ToString(), new UTF8Encoding(false));
        }

        private static string SpoolAdi(string printerName)
        {
            StringBuilder ad = new StringBuilder();
            foreach (char c in printerName ?? "")
            {
                ad.Append(c < 32 || "\\/:*?\"<>|".IndexOf(c) >= 0 ? '_' : c);
            }
            return (ad.Length == 0 ? "default" : ad.ToString()) + ".spool";
        }

        // One field reader per data row: a DataSet's "Dt" table, or an IList of objects whose
        // public properties are the fields.
        private List<Func<string, string>> Satirlar()
        {
            List<Func<string, string>> satirlar = new List<Func<string, string>>();
            DataSet ds = DataSource as DataSet;
            if (ds != null)
            {
                DataTable dt = ds.Tables["Dt"];
                if (dt != null)
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        satirlar.Add(alan => dt.Columns.Contains(alan) && r[alan] != DBNull.Value ? Convert.ToString(r[alan]) : "");
                    }
                }
            }
            else if (DataSource is IList liste)
            {
                foreach (object o in liste)
                {
                    satirlar.Add(alan =>
                    {
                        PropertyInfo p = o?.GetType().GetProperty(alan, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                        return p == null ? "" : Convert.ToString(p.GetValue(o, null)) ?? "";
                    });
                }
            }
            return satirlar;
        }
    }
}
