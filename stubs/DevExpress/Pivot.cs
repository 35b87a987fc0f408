// Stand-in for DevExpress.XtraPivotGrid (PivotGridControl, PivotGridField, PivotArea): sums the data fields of the DataTable per row and column values, with totals, in a DataGridView.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }

    public class PivotGridField
    {
        public PivotGridField() { }
        public PivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; Area = area; }
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public PivotArea Area { get; set; }
        public int AreaIndex { get; set; }
        internal string Baslik { get { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; } }
    }

    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        public void AddRange(PivotGridField[] fields) { foreach (var f in fields) Add(f); }
    }

    /// <summary>
    /// One line per combination of the row fields' values, one column per combination of the column fields' values
    /// and data field, each cell the sum of the data field over the rows having those values; a total column per
    /// data field and a grand-total line. Fields in the filter area are not used.
    /// </summary>
    public class PivotGridControl : UserControl
    {
        private readonly DataGridView izgara = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
        private object dataSource;

        public PivotGridControl()
        {
            Controls.Add(izgara);
            izgara.DataBindingComplete += (s, e) => { foreach (DataGridViewColumn c in izgara.Columns) if (c.ValueType == typeof(decimal)) c.DefaultCellStyle.Format = "n2"; };
        }

        public PivotGridFieldCollection Fields { get; } = new PivotGridFieldCollection();
        public object DataSource { get { return dataSource; } set { dataSource = value; RefreshData(); } }

        public void RefreshData()
        {
            var tablo = dataSource as DataTable ?? (dataSource as DataView)?.ToTable();
            izgara.DataSource = tablo == null ? null : Hesapla(tablo);
        }

        public void ExportToXls(string filePath)
        {
            DevExpress.XtraPrinting.BelgeYazici.XlsYaz(filePath, FindForm()?.Text ?? Name, DevExpress.XtraPrinting.BelgeYazici.Satirlar(izgara));
        }

        private List<PivotGridField> Alan(PivotArea a) { return Fields.Where(f => f.Area == a).OrderBy(f => f.AreaIndex).ToList(); }

        private static string Anahtar(DataRow r, List<PivotGridField> alanlar)
        {
            return string.Join(" | ", alanlar.Select(f => Convert.ToString(r[f.FieldName], CultureInfo.CurrentCulture)));
        }

        private static decimal Sayi(object o) { return o == null || o == DBNull.Value ? 0 : Convert.ToDecimal(o, CultureInfo.CurrentCulture); }

        private DataTable Hesapla(DataTable t)
        {
            List<PivotGridField> satir = Alan(PivotArea.RowArea), kolon = Alan(PivotArea.ColumnArea), veri = Alan(PivotArea.DataArea);
            var sonuc = new DataTable();
            foreach (var f in satir) sonuc.Columns.Add(f.Baslik, typeof(string));
            // Column values, like the row values further down, are sorted as joined text, so a
            // value of 10 sorts before 9, whereas DevExpress sorts field values by their type.
            var kolonDegerleri = t.Rows.Cast<DataRow>().Select(r => Anahtar(r, kolon)).Distinct().OrderBy(s => s, StringComparer.CurrentCulture).ToList();
            if (kolon.Count == 0) kolonDegerleri.Clear();
            // Every data field is summed, with no summary type to choose, and nested row or column
            // fields get no subtotals, unlike DevExpress.
            foreach (var k in kolonDegerleri) foreach (var v in veri) sonuc.Columns.Add(k + " | " + v.Baslik, typeof(decimal));
            foreach (var v in veri) sonuc.Columns.Add("Genel Toplam | " + v.Baslik, typeof(decimal));

            Action<DataRow, IEnumerable<DataRow>> doldur = (hedef, kaynak) =>
            {
                foreach (var v in veri)
                {
                    foreach (var k in kolonDegerleri) hedef[k + " | " + v.Baslik] = kaynak.Where(r => Anahtar(r, kolon) == k).Sum(r => Sayi(r[v.FieldName]));
                    hedef["Genel Toplam | " + v.Baslik] = kaynak.Sum(r => Sayi(r[v.FieldName]));
                }
            };
            foreach (var grup in t.Rows.Cast<DataRow>().GroupBy(r => Anahtar(r, satir)).OrderBy(g => g.Key, StringComparer.CurrentCulture))
            {
                var yeni = sonuc.NewRow();
                for (int i = 0; i < satir.Count; i++) yeni[i] = Convert.ToString(grup.First()[satir[i].FieldName], CultureInfo.CurrentCulture);
                doldur(yeni, grup);
                sonuc.Rows.Add(yeni);
            }
            var toplam = sonuc.NewRow();
            if (satir.Count > 0) toplam[0] = "Genel Toplam";
            doldur(toplam, t.Rows.Cast<DataRow>());
            sonuc.Rows.Add(toplam);
            return sonuc;
        }
    }
}
