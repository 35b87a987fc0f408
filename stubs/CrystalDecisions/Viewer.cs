// Stand-in for CrystalDecisions.Windows.Forms.CrystalReportViewer: shows the report's title, header lines and rows in a DataGridView.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private object reportSource;
        private readonly Label baslik = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Label ustBilgi = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 0, TextAlign = ContentAlignment.MiddleCenter };
        private readonly DataGridView izgara = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, BackgroundColor = SystemColors.Window };

        public CrystalReportViewer()
        {
            baslik.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
            Controls.Add(izgara); Controls.Add(ustBilgi); Controls.Add(baslik);
            izgara.DataBindingComplete += (s, e) => AlanlariUygula();
        }

        private List<string[]> alanlar = new List<string[]>();

        private void AlanlariUygula()
        {
            if (alanlar.Count == 0) return;
            foreach (var a in alanlar.Where(x => izgara.Columns.Contains(x[0])))
            {
                var k = izgara.Columns[a[0]];
                k.HeaderText = a[1]; k.DefaultCellStyle.Format = a[2];
            }
        }

        /// <summary>Setting a ReportDocument runs it at once; its errors reach the caller.</summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                izgara.DataSource = null;
                var rapor = value as ReportDocument;
                // Any value other than a ReportDocument, such as a report file path that the
                // Crystal viewer would load, only leaves an empty grid here.
                if (rapor == null) return;
                string b; List<string> ust;
                var tablo = rapor.Calistir(out b, out ust, out alanlar);
                baslik.Text = b;
                ustBilgi.Text = string.Join("\n", ust);
                ustBilgi.Height = ust.Count * (Font.Height + 2);
                var kolonlar = alanlar.Select(a => a[0]).Where(tablo.Columns.Contains).ToArray();
                izgara.DataSource = kolonlar.Length == 0 ? tablo : tablo.DefaultView.ToTable(false, kolonlar);
                AlanlariUygula();
            }
        }
    }
}
