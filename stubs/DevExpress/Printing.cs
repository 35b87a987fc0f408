// Stand-in for DevExpress.XtraPrinting (PrintingSystem, PrintableComponentLink, PDF export, print preview): rows as text, a plain PDF writer and a preview form.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystemBase : System.ComponentModel.Component
    {
        internal string Baslik = "";
        internal List<string[]> Satirlar = new List<string[]>();
        internal bool Yatay;
        /// <summary>Writes the document built by the link's CreateDocument as a PDF of text lines.</summary>
        public void ExportToPdf(string filePath) { BelgeYazici.PdfYaz(filePath, Baslik, Satirlar, Yatay); }
    }

    public class PrintingSystem : PrintingSystemBase { }

    /// <summary>Prints a GridControl (its rows as the grid shows them, or with all groups expanded when OptionsPrint.ExpandAllGroups) or a DataGridView.</summary>
    public class PrintableComponentLink : System.ComponentModel.Component
    {
        public PrintableComponentLink(PrintingSystemBase ps) { PrintingSystemBase = ps ?? new PrintingSystem(); }
        public PrintingSystemBase PrintingSystemBase { get; }
        public object Component { get; set; }
        public bool Landscape { get; set; }
        /// <summary>
        /// Margins start at 100 on each side and are only stored: CreateDocument and the PDF writer
        /// never read them, and the PDF always uses a 20-point border, whereas DevExpress lays the
        /// page out inside the link's margins.
        /// </summary>
        public Margins Margins { get; } = new Margins(100, 100, 100, 100);

        public void CreateDocument()
        {
            var ps = PrintingSystemBase;
            ps.Yatay = Landscape;
            var gc = Component as GridControl;
            if (gc?.MainView is GridView v) { ps.Satirlar = v.Belge(v.OptionsPrint.ExpandAllGroups); ps.Baslik = gc.FindForm()?.Text ?? ""; }
            else if (Component is DataGridView dg) { ps.Satirlar = BelgeYazici.Satirlar(dg); ps.Baslik = dg.FindForm()?.Text ?? ""; }
        }

        /// <summary>
        /// Unlike the DevExpress preview, which shows the rendered pages with print and export
        /// commands, this opens a non-modal grid of the row texts, and it rebuilds the rows through
        /// CreateDocument on every call.
        /// </summary>
        public void ShowPreview() { CreateDocument(); BelgeYazici.Onizleme(PrintingSystemBase.Baslik, PrintingSystemBase.Satirlar, false); }
    }

    /// <summary>Shared writers: rows (the first one holds the column captions; a one-cell row spans the line) to PDF, HTML-table .xls and a preview window.</summary>
    internal static class BelgeYazici
    {
        internal static List<string[]> Satirlar(DataGridView g)
        {
            var kolonlar = g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var liste = new List<string[]> { kolonlar.Select(c => c.HeaderText).ToArray() };
            foreach (DataGridViewRow r in g.Rows) if (!r.IsNewRow) liste.Add(kolonlar.Select(c => Convert.ToString(r.Cells[c.Index].FormattedValue)).ToArray());
            return liste;
        }

        internal static List<string[]> Satirlar(System.Data.DataTable t)
        {
            var liste = new List<string[]> { t.Columns.Cast<System.Data.DataColumn>().Select(c => c.Caption).ToArray() };
            liste.AddRange(t.Rows.Cast<System.Data.DataRow>().Select(r => r.ItemArray.Select(Convert.ToString).ToArray()));
            return liste;
        }

        private static byte Bayt(char c)
        {
            switch (c)
            {
                case 'ğ': return 0xF0; case 'Ğ': return 0xD0; case 'ı': return 0xFD;
                case 'İ': return 0xDD; case 'ş': return 0xFE; case 'Ş': return 0xDE;
            }
            // Characters above 255, other than the six Turkish letters mapped above, are written
            // as '?', whereas DevExpress embeds fonts in its PDF export so such text keeps its
            // letters.
            return c < 256 ? (byte)c : (byte)'?';
        }

        /// <summary>A PDF 1.4 with Courier text (WinAnsi plus the Turkish letters), one line per row, as many pages as needed.</summary>
        internal static void PdfYaz(string yol, string baslik, List<string[]> satirlar, bool yatay)
        {
            float gen = yatay ? 842 : 595, yuk = yatay ? 595 : 842, kenar = 20;
            int n = satirlar.Count == 0 ? 0 : satirlar.Max(r => r.Length);
            // Column widths are capped at 30 characters, longer cells are cut, and one-cell rows
            // are left out of the widths, whereas DevExpress exports each cell with its full
            // content.
            var genislik = Enumerable.Range(0, n).Select(j => Math.Min(30, satirlar.Where(r => r.Length > 1 || n == 1).Select(r => j < r.Length ? (r[j] ?? "").Length : 0).DefaultIfEmpty(0).Max())).ToArray();
            Func<string[], string> satir = r => r.Length == 1 && n > 1 ? r[0] : string.Join(" ", r.Select((h, j) => { h = h ?? ""; if (h.Length > genislik[j]) h = h.Substring(0, genislik[j]); return h.PadLeft(genislik[j]); }));
            var cizgiler = new List<string>();
            if (!string.IsNullOrEmpty(baslik)) { cizgiler.Add(baslik); cizgiler.Add(""); }
            foreach (var r in satirlar.Take(1)) { cizgiler.Add(satir(r)); cizgiler.Add(new string('-', Math.Max(1, genislik.Sum() + n - 1))); }
            cizgiler.AddRange(satirlar.Skip(1).Select(satir));
            int enUzun = Math.Max(1, cizgiler.Max(c => c.Length));
            float punto = Math.Max(4, Math.Min(9, (gen - 2 * kenar) / (0.6f * enUzun))), aralik = punto * 1.25f;
            int sayfaSatiri = Math.Max(1, (int)((yuk - 2 * kenar) / aralik));
            var sayfalar = new List<List<string>>();
            for (int i = 0; i < cizgiler.Count; i += sayfaSatiri) sayfalar.Add(cizgiler.Skip(i).Take(sayfaSatiri).ToList());
            if (sayfalar.Count == 0) sayfalar.Add(new List<string>());

            var ms = new MemoryStream();
            var ofset = new List<long>();
            Action<string> yaz = s => { var b = s.Select(Bayt).ToArray(); ms.Write(b, 0, b.Length); };
            Action<string> nesne = s => { ofset.Add(ms.Position); yaz(ofset.Count + " 0 obj\n" + s + "\nendobj\n"); };
            yaz("%PDF-1.4\n");
            nesne("<< /Type /Catalog /Pages 2 0 R >>");
            nesne("<< /Type /Pages /Count " + sayfalar.Count + " /Kids [" + string.Join(" ", sayfalar.Select((s, i) => (4 + 2 * i) + " 0 R")) + "] >>");
            nesne("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding << /Type /Encoding /BaseEncoding /WinAnsiEncoding /Differences [208 /Gbreve 221 /Idotaccent /Scedilla 240 /gbreve 253 /dotlessi /scedilla] >> >>");
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            foreach (var s in sayfalar)
            {
                var icerik = new StringBuilder("BT /F1 " + punto.ToString("0.##", inv) + " Tf " + aralik.ToString("0.##", inv) + " TL " + kenar.ToString(inv) + " " + (yuk - kenar - punto).ToString("0.##", inv) + " Td\n");
                foreach (var c in s) icerik.Append("(" + c.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
                icerik.Append("ET");
                nesne("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + gen + " " + yuk + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (ofset.Count + 2) + " 0 R >>");
                nesne("<< /Length " + icerik.ToString().Select(Bayt).Count() + " >>\nstream\n" + icerik + "\nendstream");
            }
            long xref = ms.Position;
            yaz("xref\n0 " + (ofset.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(ofset.Select(o => o.ToString("0000000000") + " 00000 n \n")));
            yaz("trailer\n<< /Size " + (ofset.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            File.WriteAllBytes(yol, ms.ToArray());
        }

        /// <summary>An HTML table saved with the .xls name; spreadsheet programs open it as a sheet.</summary>
        internal static void XlsYaz(string yol, string baslik, List<string[]> satirlar)
        {
            int n = satirlar.Count == 0 ? 1 : satirlar.Max(r => r.Length);
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(baslik) + "</title></head><body><table border=\"1\">\n");
            for (int i = 0; i < satirlar.Count; i++)
            {
                string h = i == 0 ? "th" : "td";
                var r = satirlar[i];
                sb.Append("<tr>" + (r.Length == 1 && n > 1 ? "<" + h + " colspan=\"" + n + "\"><b>" + WebUtility.HtmlEncode(r[0]) + "</b></" + h + ">"
                    : string.Concat(r.Select(c => "<" + h + ">" + WebUtility.HtmlEncode(c ?? "") + "</" + h + ">"))) + "</tr>\n");
            }
            File.WriteAllText(yol, sb.Append("</table></body></html>\n").ToString(), new UTF8Encoding(true));
        }

        /// <summary>A plain window listing the rows; modal when asked.</summary>
        internal static void Onizleme(string baslik, List<string[]> satirlar, bool modal)
        {
            var f = new Form { Text = "Baskı Önizleme" + (string.IsNullOrEmpty(baslik) ? "" : " - " + baslik), Size = new Size(1000, 600), StartPosition = FormStartPosition.CenterScreen };
            var g = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, BackgroundColor = Color.White };
            var ust = satirlar.FirstOrDefault() ?? new string[0];
            int n = Math.Max(1, satirlar.Count == 0 ? 1 : satirlar.Max(r => r.Length));
            for (int j = 0; j < n; j++) g.Columns.Add("k" + j, j < ust.Length ? ust[j] : "");
            foreach (var r in satirlar.Skip(1)) g.Rows.Add(r.Cast<object>().ToArray());
            f.Controls.Add(g);
            f.Controls.Add(new Label { Text = baslik, Dock = DockStyle.Top, Height = 28, Font = new Font(f.Font.FontFamily, 11, FontStyle.Bold) });
            if (modal) { using (f) f.ShowDialog(); } else f.Show();
        }
    }
}

namespace DevExpress.XtraPrintingLinks
{
    /// <summary>Placeholder: FrmFireAnalizRaporu imports this namespace but uses no type from it.</summary>
    public class CompositeLink { }
}
