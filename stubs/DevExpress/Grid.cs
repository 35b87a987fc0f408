// Stand-in for DevExpress.XtraGrid (GridControl, GridView, GridColumn, group/footer summaries, grouping, layout files, export) over a WinForms DataGridView.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>A UserControl holding one DataGridView; the GridView in MainView fills it.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;
        internal readonly DataGridView Izgara = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false, AllowUserToOrderColumns = true, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, BackgroundColor = SystemColors.Window,
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing
        };
        private object dataSource;
        private BaseView mainView;

        public GridControl() { Controls.Add(Izgara); }

        public BaseView MainView { get { return mainView; } set { mainView = value; if (value != null) value.GridControl = this; } }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public object DataSource { get { return dataSource; } set { dataSource = value; (mainView as GridView)?.Yenile(); } }

        /// <summary>
        /// Does nothing in this stub, so each change redraws at once; in DevExpress, BeginInit
        /// holds off updates until EndInit. Here only the view's own BeginInit and EndInit defer
        /// work.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }

        internal string Metin(object deger)
        {
            if (deger == null || deger == DBNull.Value) return "";
            return string.Format(CultureInfo.CurrentCulture, string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat, deger);
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
    }

    /// <summary>A group summary; with a ShowInGroupColumnFooter column it is shown under that column in the group footer, else in the group row.</summary>
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private bool visible;
        private int groupIndex = -1;
        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public DevExpress.Utils.FormatInfo DisplayFormat { get; } = new DevExpress.Utils.FormatInfo();
        /// <summary>
        /// Adding an item here triggers no recalculation: footer values are taken only on the
        /// view's next refresh, whereas DevExpress updates the footer as items are added.
        /// </summary>
        public List<GridSummaryItem> Summary { get; } = new List<GridSummaryItem>();
        /// <summary>
        /// Setting VisibleIndex only changes the ordering key in this stub: it neither shows nor
        /// hides the column nor redraws, unlike DevExpress, where -1 hides the column and 0 or more
        /// shows it.
        /// </summary>
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public GridView View { get; internal set; }
        public bool Visible
        {
            get { return visible; }
            // Hiding keeps VisibleIndex as it was, whereas DevExpress resets it to -1; showing a
            // column with a negative index gives it 1000, so it sorts after columns with smaller
            // indexes.
            set { visible = value; if (value && VisibleIndex < 0) VisibleIndex = 1000; View?.Yenile(); }
        }
        /// <summary>0 or more groups the view by this column (levels in GroupIndex order); -1 ungroups it.</summary>
        public int GroupIndex { get { return groupIndex; } set { groupIndex = value; View?.Yenile(); } }
        internal void GrupAyarla(int i) { groupIndex = i; }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName); } }
        /// <summary>
        /// Only insertion refreshes the view. Removing, replacing or clearing columns leaves the
        /// grid as drawn until something else refreshes it, unlike DevExpress, which updates the
        /// view on each change.
        /// </summary>
        protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); view.Yenile(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public virtual GridControl GridControl { get; set; }
        void ISupportInitialize.BeginInit() { BaslatBitir(true); }
        void ISupportInitialize.EndInit() { BaslatBitir(false); }
        internal virtual void BaslatBitir(bool basla) { }
    }

    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public bool InRow { get { return RowHandle != GridControl.InvalidRowHandle; } }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>Placeholder: the program imports this namespace but uses no type from it.</summary>
    public class LayoutView : BaseView { }
}

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    /// <summary>Placeholder: the program imports this namespace but uses no type from it.</summary>
    public class LayoutViewHitInfo { }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(DevExpress.Utils.Menu.DXPopupMenu menu, GridHitInfo hitInfo, Point point) { Menu = menu; HitInfo = hitInfo; Point = point; }
        public DevExpress.Utils.Menu.DXPopupMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }

    public class GridViewAppearances { public DevExpress.Utils.AppearanceObject HeaderPanel { get; } = new DevExpress.Utils.AppearanceObject(); }
    /// <summary>
    /// Editable is never read in this stub and the grid is always read-only, while in DevExpress
    /// true, the default, lets users edit cells.
    /// </summary>
    public class GridOptionsBehavior { public bool Editable { get; set; } = true; }
    /// <summary>
    /// AllowGroup here, and ShowGroupPanel on the next line, are only kept: no group panel is drawn
    /// and users cannot group by dragging headers as in DevExpress, so grouping comes only from
    /// GroupIndex or GroupCount.
    /// </summary>
    public class GridOptionsCustomization { public bool AllowGroup { get; set; } = true; }
    public class GridOptionsView { public bool ShowFooter { get; set; } public bool ShowGroupPanel { get; set; } = true; }
    public class GridOptionsPrint { public bool ExpandAllGroups { get; set; } = true; }

    /// <summary>
    /// Rows of the data source sorted by the group columns, then the SortInfo columns. A data row's handle is
    /// its index in that order; group rows have handles -1, -2, ... Groups start collapsed.
    /// </summary>
    public class GridView : BaseView
    {
        internal enum Tur { Veri, Grup, GrupAlti, Alt }
        internal class Grup
        {
            public GridColumn Kolon; public object Deger; public int Seviye, Handle; public string Anahtar;
            public List<int> Satirlar = new List<int>(); public List<Grup> Alt = new List<Grup>();
            public Dictionary<GridSummaryItem, object> Ozet = new Dictionary<GridSummaryItem, object>();
        }
        internal class Satir { public Tur Tur; public int Handle; public Grup Grup; public string Metin; public string[] Hucreler; }

        private GridControl gridControl;
        private bool baslatiliyor, ciziliyor;
        private List<DataRow> satirlar = new List<DataRow>();
        private List<Grup> gruplar = new List<Grup>();
        private readonly HashSet<string> acikGruplar = new HashSet<string>();
        private readonly Dictionary<GridSummaryItem, object> altOzet = new Dictionary<GridSummaryItem, object>();
        private List<GridColumn> gosterilen = new List<GridColumn>();

        public GridView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        /// <summary>
        /// A plain list: adding or removing items triggers no recalculation, unlike DevExpress, and
        /// group summaries are computed on the next refresh.
        /// </summary>
        public List<GridSummaryItem> GroupSummary { get; } = new List<GridSummaryItem>();
        /// <summary>
        /// A plain list: changes do not re-sort or regroup the rows until the next refresh, whereas
        /// DevExpress applies SortInfo changes at once.
        /// </summary>
        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();
        /// <summary>The first GroupCount entries of SortInfo are grouped.</summary>
        public int GroupCount { get; set; }
        public int ColumnPanelRowHeight { get; set; } = -1;
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();

        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event RowEventHandler GroupRowExpanded;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public override GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value == null) return;
                var g = value.Izgara;
                g.CellClick += (s, e) => { var r = SatirBilgisi(e.RowIndex); if (r != null && r.Tur == Tur.Grup) GrupAcKapa(r.Grup, !acikGruplar.Contains(r.Grup.Anahtar)); };
                g.CellPainting += Izgara_CellPainting;
                g.MouseUp += Izgara_MouseUp;
                g.ColumnWidthChanged += (s, e) => { if (!ciziliyor && e.Column.Tag is GridColumn c) c.Width = e.Column.Width; };
                g.ColumnDisplayIndexChanged += (s, e) => { if (!ciziliyor) foreach (DataGridViewColumn k in g.Columns) ((GridColumn)k.Tag).VisibleIndex = k.DisplayIndex; };
                if (value.MainView == null) value.MainView = this;
            }
        }

        internal override void BaslatBitir(bool basla)
        {
            baslatiliyor = basla;
            if (basla) return;
            // GroupCount and SortInfo become group indexes only here, at EndInit; setting
            // GroupCount later changes nothing, whereas DevExpress regroups when it is set.
            for (int i = 0; i < Math.Min(GroupCount, SortInfo.Count); i++) SortInfo[i].Column.GrupAyarla(i);
            Yenile();
        }

        public int FocusedRowHandle
        {
            get { var g = gridControl?.Izgara; var r = g?.CurrentRow == null ? null : SatirBilgisi(g.CurrentRow.Index); return r == null ? GridControl.InvalidRowHandle : r.Handle; }
            set
            {
                var g = gridControl?.Izgara;
                if (g == null) return;
                foreach (DataGridViewRow r in g.Rows)
                    if (((Satir)r.Tag).Handle == value && r.Cells.Count > 0) { g.CurrentCell = r.Cells[r.Cells.Cast<DataGridViewCell>().First(c => c.Visible).ColumnIndex]; return; }
            }
        }

        /// <summary>The value of a data row (handle &gt;= 0) in view order, or the grouped value of a group row.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            if (rowHandle >= 0 && rowHandle < satirlar.Count)
                return satirlar[rowHandle].Table.Columns.Contains(fieldName) ? satirlar[rowHandle][fieldName] : null;
            var grup = TumGruplar(gruplar).FirstOrDefault(x => x.Handle == rowHandle);
            return grup != null && grup.Kolon.FieldName == fieldName ? grup.Deger : null;
        }

        /// <summary>Expands every group; as a call in code, it raises no GroupRowExpanded.</summary>
        public void ExpandAllGroups()
        {
            var tum = TumGruplar(gruplar).ToList();
            foreach (var x in tum) acikGruplar.Add(x.Anahtar);
            Ciz();
        }

        public void CollapseAllGroups() { acikGruplar.Clear(); Ciz(); }

        /// <summary>Writes the rows as printed (header, group rows, rows, group footers, footer) as an HTML table that spreadsheet programs open.</summary>
        public void ExportToXls(string filePath) { DevExpress.XtraPrinting.BelgeYazici.XlsYaz(filePath, gridControl?.FindForm()?.Text ?? Name, Belge(OptionsPrint.ExpandAllGroups)); }

        /// <summary>Layout file: &lt;GridLayout&gt;&lt;Column Name FieldName Visible VisibleIndex Width GroupIndex/&gt;...&lt;/GridLayout&gt;.</summary>
        public void SaveLayoutToXml(string xmlFile, DevExpress.Utils.OptionsLayoutBase options)
        {
            // The options argument is ignored by both save and restore, and only these column
            // settings are written, unlike DevExpress, which uses the options to choose what to
            // store and writes its own, fuller format.
            new XDocument(new XElement("GridLayout", Columns.Select(c => new XElement("Column",
                new XAttribute("Name", c.Name ?? ""), new XAttribute("FieldName", c.FieldName ?? ""), new XAttribute("Visible", c.Visible),
                new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width), new XAttribute("GroupIndex", c.GroupIndex))))).Save(xmlFile);
        }

        public void RestoreLayoutFromXml(string xmlFile, DevExpress.Utils.OptionsLayoutBase options)
        {
            baslatiliyor = true;
            try
            {
                foreach (var e in XDocument.Load(xmlFile).Root.Elements("Column"))
                {
                    var c = Columns.FirstOrDefault(x => x.Name == (string)e.Attribute("Name") && x.FieldName == (string)e.Attribute("FieldName"));
                    if (c == null) continue;
                    c.VisibleIndex = (int)e.Attribute("VisibleIndex"); c.Visible = (bool)e.Attribute("Visible");
                    c.Width = (int)e.Attribute("Width"); c.GrupAyarla((int)e.Attribute("GroupIndex"));
                }
            }
            finally { baslatiliyor = false; }
            Yenile();
        }

        private static IEnumerable<Grup> TumGruplar(IEnumerable<Grup> liste) { foreach (var x in liste) { yield return x; foreach (var y in TumGruplar(x.Alt)) yield return y; } }

        private void GrupAcKapa(Grup grup, bool ac)
        {
            if (ac) acikGruplar.Add(grup.Anahtar); else acikGruplar.Remove(grup.Anahtar);
            Ciz();
            if (ac) GroupRowExpanded?.Invoke(this, new RowEventArgs(grup.Handle));
        }

        private List<GridColumn> GrupKolonlari(DataTable t) { return Columns.Where(c => c.GroupIndex >= 0 && t.Columns.Contains(c.FieldName)).OrderBy(c => c.GroupIndex).ToList(); }

        /// <summary>Sorts and groups the data source rows and computes the summaries, then redraws.</summary>
        internal void Yenile()
        {
            if (baslatiliyor || gridControl == null) return;
            var kaynak = gridControl.DataSource;
            // Only a DataTable or a DataView is read; any other data source, such as a list of
            // objects, shows no rows here, while DevExpress binds lists too. A DataView's
            // RowFilter is kept but its Sort is replaced.
            var tablo = kaynak as DataTable ?? (kaynak as DataView)?.Table;
            satirlar = new List<DataRow>(); gruplar = new List<Grup>(); altOzet.Clear();
            if (tablo != null)
            {
                var grupKolon = GrupKolonlari(tablo);
                var sirala = grupKolon.Select(c => "[" + c.FieldName + "]" + (SortInfo.Any(s => s.Column == c && s.SortOrder == ColumnSortOrder.Descending) ? " DESC" : ""))
                    .Concat(SortInfo.Where(s => !grupKolon.Contains(s.Column) && s.SortOrder != ColumnSortOrder.None && tablo.Columns.Contains(s.Column.FieldName))
                        .Select(s => "[" + s.Column.FieldName + "]" + (s.SortOrder == ColumnSortOrder.Descending ? " DESC" : "")));
                var gorunum = new DataView(tablo, (kaynak as DataView)?.RowFilter, string.Join(",", sirala), DataViewRowState.CurrentRows);
                satirlar = gorunum.Cast<DataRowView>().Select(r => r.Row).ToList();
                int handle = -1;
                gruplar = Grupla(Enumerable.Range(0, satirlar.Count).ToList(), grupKolon, 0, "", ref handle);
                foreach (var x in TumGruplar(gruplar)) foreach (var o in GroupSummary) x.Ozet[o] = Hesapla(o, x.Satirlar, false);
                foreach (var c in Columns.Where(c => c.Visible)) foreach (var o in c.Summary) altOzet[o] = Hesapla(o, Enumerable.Range(0, satirlar.Count).ToList(), true);
            }
            Ciz();
        }

        private List<Grup> Grupla(List<int> handles, List<GridColumn> kolonlar, int seviye, string ust, ref int sonraki)
        {
            var sonuc = new List<Grup>();
            if (seviye >= kolonlar.Count) return sonuc;
            var k = kolonlar[seviye];
            foreach (var h in handles)
            {
                var d = satirlar[h][k.FieldName];
                var son = sonuc.LastOrDefault();
                if (son == null || !Equals(son.Deger, d))
                    sonuc.Add(son = new Grup { Kolon = k, Deger = d, Seviye = seviye, Handle = sonraki--, Anahtar = ust + "\u0001" + Convert.ToString(d, CultureInfo.InvariantCulture) });
                son.Satirlar.Add(h);
            }
            foreach (var g in sonuc) g.Alt = Grupla(g.Satirlar, kolonlar, seviye + 1, g.Anahtar, ref sonraki);
            return sonuc;
        }

        private object Hesapla(GridSummaryItem oz, List<int> handles, bool toplam)
        {
            if (oz.SummaryType == SummaryItemType.Custom)
            {
                var e = new CustomSummaryEventArgs { IsTotalSummary = toplam, Item = oz, SummaryProcess = CustomSummaryProcess.Start, RowHandle = GridControl.InvalidRowHandle };
                CustomSummaryCalculate?.Invoke(this, e);
                e.SummaryProcess = CustomSummaryProcess.Calculate;
                foreach (var h in handles) { e.RowHandle = h; CustomSummaryCalculate?.Invoke(this, e); }
                e.SummaryProcess = CustomSummaryProcess.Finalize; e.RowHandle = GridControl.InvalidRowHandle;
                CustomSummaryCalculate?.Invoke(this, e);
                return e.TotalValue;
            }
            if (oz.SummaryType == SummaryItemType.None) return null;
            if (oz.SummaryType == SummaryItemType.Count) return handles.Count;
            var degerler = handles.Select(h => GetRowCellValue(h, oz.FieldName)).Where(v => v != null && v != DBNull.Value).ToList();
            if (oz.SummaryType == SummaryItemType.Min || oz.SummaryType == SummaryItemType.Max)
            {
                if (degerler.Count == 0) return null;
                degerler.Sort(System.Collections.Comparer.Default.Compare);
                return oz.SummaryType == SummaryItemType.Min ? degerler[0] : degerler[degerler.Count - 1];
            }
            decimal top = degerler.Sum(v => Convert.ToDecimal(v, CultureInfo.CurrentCulture));
            if (oz.SummaryType == SummaryItemType.Average) return degerler.Count == 0 ? (object)null : top / degerler.Count;
            return top;
        }

        private static bool Sayisal(Type t) { return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte); }

        internal static string Bicimle(object deger, GridColumn k)
        {
            if (deger == null || deger == DBNull.Value) return "";
            var f = k.DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(f) && deger is IFormattable fm) return f.Contains("{0") ? string.Format(f, deger) : fm.ToString(f, CultureInfo.CurrentCulture);
            return Convert.ToString(deger, CultureInfo.CurrentCulture);
        }

        private string GrupMetni(Grup g)
        {
            var s = (string.IsNullOrEmpty(g.Kolon.Caption) ? g.Kolon.FieldName : g.Kolon.Caption) + ": " + Bicimle(g.Deger, g.Kolon);
            foreach (var o in GroupSummary.OfType<GridGroupSummaryItem>().Where(o => o.ShowInGroupColumnFooter == null || !gosterilen.Contains(o.ShowInGroupColumnFooter)))
                s += " " + o.Metin(g.Ozet[o]);
            return new string(' ', g.Seviye * 4) + s;
        }

        /// <summary>The rows of the view as shown (or with every group expanded): group rows, data rows, group footers and the footer.</summary>
        internal List<Satir> Satirlar(bool hepsiAcik)
        {
            var tablo = satirlar.Count > 0 ? satirlar[0].Table : null;
            var gk = tablo == null ? new List<GridColumn>() : GrupKolonlari(tablo);
            gosterilen = Columns.Select((c, i) => new { c, i }).Where(x => x.c.Visible && !gk.Contains(x.c)).OrderBy(x => x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c).ToList();
            var liste = new List<Satir>();
            Action<List<Grup>> ekle = null;
            Action<int> veriEkle = h => liste.Add(new Satir { Tur = Tur.Veri, Handle = h, Hucreler = gosterilen.Select(c => Bicimle(GetRowCellValue(h, c.FieldName), c)).ToArray() });
            ekle = gs =>
            {
                foreach (var g in gs)
                {
                    liste.Add(new Satir { Tur = Tur.Grup, Handle = g.Handle, Grup = g, Metin = GrupMetni(g), Hucreler = new string[gosterilen.Count] });
                    if (!hepsiAcik && !acikGruplar.Contains(g.Anahtar)) continue;
                    if (g.Alt.Count > 0) ekle(g.Alt); else g.Satirlar.ForEach(veriEkle);
                    var altlar = GroupSummary.OfType<GridGroupSummaryItem>().Where(o => o.ShowInGroupColumnFooter != null && gosterilen.Contains(o.ShowInGroupColumnFooter)).ToList();
                    if (altlar.Count > 0)
                        liste.Add(new Satir { Tur = Tur.GrupAlti, Handle = g.Handle, Grup = g, Hucreler = gosterilen.Select(c => string.Join(" ", altlar.Where(o => o.ShowInGroupColumnFooter == c).Select(o => o.Metin(g.Ozet[o])))).ToArray() });
                }
            };
            if (gruplar.Count > 0) ekle(gruplar); else Enumerable.Range(0, satirlar.Count).ToList().ForEach(veriEkle);
            if (OptionsView.ShowFooter)
                liste.Add(new Satir { Tur = Tur.Alt, Handle = GridControl.InvalidRowHandle, Hucreler = gosterilen.Select(c => string.Join(" ", c.Summary.Where(altOzet.ContainsKey).Select(o => o.Metin(altOzet[o])))).ToArray() });
            return liste;
        }

        /// <summary>Header captions and rows as text, for printing and export; a group row is one cell.</summary>
        internal List<string[]> Belge(bool hepsiAcik)
        {
            var s = Satirlar(hepsiAcik);
            var belge = new List<string[]> { gosterilen.Select(c => c.Caption).ToArray() };
            belge.AddRange(s.Select(x => x.Tur == Tur.Grup ? new[] { x.Metin } : x.Hucreler));
            return belge;
        }

        private Satir SatirBilgisi(int index) { var g = gridControl?.Izgara; return g == null || index < 0 || index >= g.Rows.Count ? null : g.Rows[index].Tag as Satir; }

        private void Ciz()
        {
            if (gridControl == null || baslatiliyor) return;
            var g = gridControl.Izgara;
            var liste = Satirlar(false);
            ciziliyor = true;
            try
            {
                g.SuspendLayout(); g.Rows.Clear(); g.Columns.Clear();
                if (Appearance.HeaderPanel.TextOptions.WordWrap == DevExpress.Utils.WordWrap.Wrap) g.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                if (ColumnPanelRowHeight > 0) g.ColumnHeadersHeight = ColumnPanelRowHeight;
                var tablo = satirlar.Count > 0 ? satirlar[0].Table : null;
                foreach (var c in gosterilen)
                {
                    // NotSortable means a header click does not sort, unlike DevExpress, where
                    // clicking a header sorts by that column; row order comes only from SortInfo
                    // and grouping.
                    var k = new DataGridViewTextBoxColumn { HeaderText = c.Caption, Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name, Width = c.Width, Tag = c, SortMode = DataGridViewColumnSortMode.NotSortable };
                    if (c.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric || (tablo != null && tablo.Columns.Contains(c.FieldName) && Sayisal(tablo.Columns[c.FieldName].DataType)))
                        k.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g.Columns.Add(k);
                }
                foreach (var s in liste)
                {
                    if (g.Columns.Count == 0) break;
                    int i = g.Rows.Add(s.Hucreler.Cast<object>().ToArray());
                    var r = g.Rows[i];
                    r.Tag = s;
                    if (s.Tur == Tur.Grup) r.DefaultCellStyle.BackColor = Color.Gainsboro;
                    else if (s.Tur == Tur.GrupAlti) r.DefaultCellStyle.BackColor = Color.WhiteSmoke;
                    else if (s.Tur == Tur.Alt) { r.DefaultCellStyle.BackColor = Color.LightSteelBlue; r.DefaultCellStyle.Font = new Font(g.Font, FontStyle.Bold); }
                }
            }
            finally { g.ResumeLayout(); ciziliyor = false; }
        }

        /// <summary>A group row is drawn as one band: each cell paints its part of the group text.</summary>
        private void Izgara_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var s = SatirBilgisi(e.RowIndex);
            if (s == null || s.Tur != Tur.Grup || e.ColumnIndex < 0) return;
            var g = (DataGridView)sender;
            bool secili = (e.State & DataGridViewElementStates.Selected) != 0;
            using (var b = new SolidBrush(secili ? SystemColors.Highlight : Color.Gainsboro)) e.Graphics.FillRectangle(b, e.CellBounds);
            using (var p = new Pen(g.GridColor)) e.Graphics.DrawLine(p, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
            int sol = g.GetRowDisplayRectangle(e.RowIndex, false).Left - g.HorizontalScrollingOffset;
            var alan = new Rectangle(sol + 2, e.CellBounds.Top, 4000, e.CellBounds.Height);
            var eski = e.Graphics.Clip;
            e.Graphics.SetClip(e.CellBounds);
            using (var f = new Font(g.Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, (acikGruplar.Contains(s.Grup.Anahtar) ? "[-] " : "[+] ") + s.Metin, f, alan, secili ? SystemColors.HighlightText : Color.Black, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            e.Graphics.Clip = eski;
            e.Handled = true;
        }

        private void Izgara_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            var hit = gridControl.Izgara.HitTest(e.X, e.Y);
            var s = SatirBilgisi(hit.RowIndex);
            var bilgi = new GridHitInfo { RowHandle = s == null || s.Tur == Tur.Alt ? GridControl.InvalidRowHandle : s.Handle };
            // Neither Menu nor Allow is read after the handlers run, so no menu appears, whereas
            // DevExpress shows the menu when Allow stays true. The event is raised only when the
            // right button is released over the grid.
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(new DevExpress.Utils.Menu.DXPopupMenu(), bilgi, e.Location));
        }
    }
}
