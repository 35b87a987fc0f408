// Stand-in for DevExpress.XtraReports.UI (XtraReport read from a plain .repx, ReportPrintTool): the report shows the rows of its data in a preview window; and for DevExpress.XtraReports.UserDesigner (XRDesignPanel: edits the title and fields of such a .repx).
//
// .repx format read here (XML, UTF-8):
//   <Report Title="Report title">
//     <Field Name="ColumnName" Caption="Column header" Format="n2" />   (zero or more; none = every column of the data)
//   </Report>
// The data comes from DataSource (a DataSet with DataMember naming the table, a DataTable or a DataView).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        private string baslik = "";
        private readonly List<Tuple<string, string, string>> alanlar = new List<Tuple<string, string, string>>();

        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public bool ShowPrintMarginsWarning { get; set; } = true;
        public bool ShowPrintStatusDialog { get; set; } = true;

        /// <summary>Reads the .repx at the path (relative to the current folder, else beside the program).</summary>
        public static XtraReport FromFile(string path, bool loadState)
        {
            if (!File.Exists(path) && !Path.IsPathRooted(path)) path = Path.Combine(Application.StartupPath, path);
            var kok = XDocument.Load(path).Root;
            var r = new XtraReport { baslik = (string)kok.Attribute("Title") ?? "" };
            foreach (var f in kok.Elements("Field"))
                r.alanlar.Add(Tuple.Create((string)f.Attribute("Name"), (string)f.Attribute("Caption") ?? (string)f.Attribute("Name"), (string)f.Attribute("Format") ?? ""));
            return r;
        }

        internal List<string[]> Satirlar()
        {
            var tablo = DataSource as DataTable ?? (DataSource as DataView)?.ToTable();
            var ds = DataSource as DataSet;
            if (ds != null) tablo = string.IsNullOrEmpty(DataMember) ? ds.Tables[0] : ds.Tables[DataMember];
            if (tablo == null) return new List<string[]>();
            var alan = alanlar.Count > 0 ? alanlar : tablo.Columns.Cast<DataColumn>().Select(c => Tuple.Create(c.ColumnName, c.Caption, "")).ToList();
            var liste = new List<string[]> { alan.Select(a => a.Item2).ToArray() };
            foreach (DataRow r in tablo.Rows)
                liste.Add(alan.Select(a => !tablo.Columns.Contains(a.Item1) || r[a.Item1] == DBNull.Value ? ""
                    : r[a.Item1] is IFormattable f && a.Item3 != "" ? f.ToString(a.Item3, CultureInfo.CurrentCulture) : Convert.ToString(r[a.Item1])).ToArray());
            return liste;
        }

        public void ShowPreviewDialog() { DevExpress.XtraPrinting.BelgeYazici.Onizleme(baslik, Satirlar(), true); }
        public void ShowPreview() { DevExpress.XtraPrinting.BelgeYazici.Onizleme(baslik, Satirlar(), false); }
    }

    public class ReportPrintTool
    {
        private readonly XtraReport report;
        public ReportPrintTool(XtraReport report) { this.report = report; }
        public void ShowPreviewDialog() { report.ShowPreviewDialog(); }
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportState { None, Opened, Changed, Saved }

    /// <summary>The designer: the report's title and its fields (name, caption, format) in editable boxes.</summary>
    public class XRDesignPanel : UserControl
    {
        private readonly TextBox baslik = new TextBox { Dock = DockStyle.Top };
        private readonly DataGridView alanlar = new DataGridView { Dock = DockStyle.Fill, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private XDocument belge;

        public ReportState ReportState { get; set; }

        public XRDesignPanel()
        {
            foreach (var k in new[] { "Name", "Caption", "Format" }) alanlar.Columns.Add(k, k);
            Controls.Add(alanlar);
            Controls.Add(baslik);
            Controls.Add(new Label { Text = "Title", Dock = DockStyle.Top, Height = 16 });
            baslik.TextChanged += (s, e) => { if (belge != null) ReportState = ReportState.Changed; };
            alanlar.CellValueChanged += (s, e) => { if (belge != null) ReportState = ReportState.Changed; };
            alanlar.RowsRemoved += (s, e) => { if (belge != null) ReportState = ReportState.Changed; };
        }

        public void OpenReport(string fileName)
        {
            var yeni = XDocument.Load(fileName);
            belge = null;
            baslik.Text = (string)yeni.Root.Attribute("Title") ?? "";
            alanlar.Rows.Clear();
            foreach (var f in yeni.Root.Elements("Field"))
                alanlar.Rows.Add((string)f.Attribute("Name"), (string)f.Attribute("Caption"), (string)f.Attribute("Format"));
            belge = yeni;
            ReportState = ReportState.Opened;
        }

        /// <summary>Writes the title and the fields (rows with a name) back; the rest of the file is kept.</summary>
        public void SaveReport(string fileName)
        {
            alanlar.EndEdit();
            belge.Root.SetAttributeValue("Title", baslik.Text);
            belge.Root.Elements("Field").Remove();
            foreach (DataGridViewRow r in alanlar.Rows)
                if (!r.IsNewRow && !string.IsNullOrWhiteSpace(Convert.ToString(r.Cells[0].Value)))
                    belge.Root.Add(new XElement("Field", new XAttribute("Name", r.Cells[0].Value),
                        Convert.ToString(r.Cells[1].Value) == "" ? null : new XAttribute("Caption", r.Cells[1].Value),
                        Convert.ToString(r.Cells[2].Value) == "" ? null : new XAttribute("Format", r.Cells[2].Value)));
            belge.Save(fileName);
            ReportState = ReportState.Saved;
        }
    }
}
