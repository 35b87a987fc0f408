// Stand-in for DevExpress.DashboardCommon (dashboard definitions as plain data holders) and DevExpress.DashboardWin (a viewer that runs the data source's SQL and shows the rows in a grid under the title).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.DashboardCommon;
using DevExpress.DataAccess;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;

namespace DevExpress.DashboardCommon
{
    /// <summary>
    /// Unlike a DevExpress dashboard, which its viewer renders item by item, this one only holds
    /// data. The viewer here uses only its title, parameters, connections and data sources, and
    /// ignores Items, LayoutRoot and ColorScheme.
    /// </summary>
    public class Dashboard : Component, ISupportInitialize
    {
        public List<DataConnectionBase> DataConnections { get; } = new List<DataConnectionBase>();
        public List<DataSource> DataSources { get; } = new List<DataSource>();
        public List<DashboardItem> Items { get; } = new List<DashboardItem>();
        public List<DashboardParameter> Parameters { get; } = new List<DashboardParameter>();
        public List<ColorSchemeEntry> ColorScheme { get; } = new List<ColorSchemeEntry>();
        public DashboardLayoutGroup LayoutRoot { get; set; }
        public DashboardTitle Title { get; } = new DashboardTitle();
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class DashboardTitle
    {
        public string Text { get; set; }
        /// <summary>A base64-encoded image shown left of the title; anything else shows no image.</summary>
        public string ImageDataSerializable { get; set; }
    }

    public enum DataProcessingMode { Client, Server }

    /// <summary>A data source: its SqlDataProvider.SqlQuery is the query the viewer runs. DataProviderSerializable is kept, not read.</summary>
    public class DataSource : ISupportInitialize
    {
        public string ComponentName { get; set; }
        public string Name { get; set; }
        public DataProcessingMode DataProcessingMode { get; set; }
        public string DataProviderSerializable { get; set; }
        public SqlDataProvider SqlDataProvider { get; } = new SqlDataProvider();
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class DashboardParameter
    {
        public string Name { get; set; }
        public Type Type { get; set; }
        public object Value { get; set; }
        public bool Visible { get; set; } = true;
    }

    public delegate void CustomParametersEventHandler(object sender, CustomParametersEventArgs e);
    public class CustomParametersEventArgs : EventArgs
    {
        public CustomParametersEventArgs(List<DashboardParameter> parameters) { Parameters = parameters; }
        public List<DashboardParameter> Parameters { get; }
    }

    public abstract class DashboardItem : ISupportInitialize
    {
        public string ComponentName { get; set; }
        public string Name { get; set; }
        public bool ShowCaption { get; set; } = true;
        public DataSource DataSource { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public enum ColoringMode { Default, None, Hue }
    public enum SummaryType { Sum, Min, Max, Average, Count }
    public enum SimpleSeriesType { Bar, StackedBar, Line }
    public enum DashboardLayoutGroupOrientation { Horizontal, Vertical }

    public class ChartDashboardItem : DashboardItem
    {
        public List<Dimension> Arguments { get; } = new List<Dimension>();
        public List<Dimension> SeriesDimensions { get; } = new List<Dimension>();
        public List<Measure> HiddenMeasures { get; } = new List<Measure>();
        public List<ChartPane> Panes { get; } = new List<ChartPane>();
        public ChartAxis AxisX { get; } = new ChartAxis();
        public ChartColoringOptions ColoringOptions { get; } = new ChartColoringOptions();
        public ChartInteractivityOptions InteractivityOptions { get; } = new ChartInteractivityOptions();
        public DataItemRepository DataItemRepository { get; } = new DataItemRepository();
    }

    public class ChartAxis { public bool TitleVisible { get; set; } = true; public bool ShowGridLines { get; set; } }
    public class ChartColoringOptions { public ColoringMode MeasuresColoringMode { get; set; } }
    public class ChartInteractivityOptions { public bool IgnoreMasterFilters { get; set; } }
    public class DataItemRepository : Dictionary<string, DataItem>
    {
        public void Add(DataItem item, string id) { this[id] = item; }
    }

    public abstract class DataItem : ISupportInitialize
    {
        public string DataMember { get; set; }
        public string Name { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class Dimension : DataItem
    {
        public Measure SortByMeasure { get; set; }
        public DimensionTopNOptions TopNOptions { get; } = new DimensionTopNOptions();
    }
    public class DimensionTopNOptions { public bool Enabled { get; set; } public Measure Measure { get; set; } public int Count { get; set; } = 5; public bool ShowOthers { get; set; } }

    public class Measure : DataItem { public SummaryType SummaryType { get; set; } }

    public class ChartPane
    {
        public string Name { get; set; }
        public ChartAxis PrimaryAxisY { get; } = new ChartAxis();
        public ChartAxis SecondaryAxisY { get; } = new ChartAxis();
        public List<ChartSeries> Series { get; } = new List<ChartSeries>();
    }

    public abstract class ChartSeries { public string Name { get; set; } }
    public class SimpleSeries : ChartSeries
    {
        public SimpleSeriesType SeriesType { get; set; }
        public Dictionary<string, Measure> DataItems { get; } = new Dictionary<string, Measure>();
        public void AddDataItem(string name, Measure measure) { DataItems[name] = measure; }
    }

    public class ColorSchemeEntry
    {
        public ColorDefinition ColorDefinition { get; set; }
        public DataSource DataSource { get; set; }
        public ColorSchemeMeasureKey MeasureKey { get; set; }
    }
    public class ColorDefinition { public ColorDefinition(int paletteIndex) { PaletteIndex = paletteIndex; } public int PaletteIndex { get; } }
    public class ColorSchemeMeasureKey { public ColorSchemeMeasureKey(MeasureDefinition[] measures) { Measures = measures; } public MeasureDefinition[] Measures { get; } }
    public class MeasureDefinition { public MeasureDefinition(string dataMember) { DataMember = dataMember; } public string DataMember { get; } }

    public abstract class DashboardLayoutNode
    {
        public DashboardItem DashboardItem { get; set; }
        public double Weight { get; set; }
    }
    public class DashboardLayoutGroup : DashboardLayoutNode
    {
        public List<DashboardLayoutNode> ChildNodes { get; } = new List<DashboardLayoutNode>();
        public DashboardLayoutGroupOrientation Orientation { get; set; }
    }
    public class DashboardLayoutItem : DashboardLayoutNode { }
}

namespace DevExpress.DashboardWin
{
    using Dashboard = DevExpress.DashboardCommon.Dashboard;

    public class DashboardPrintingOptions { public DashboardFontInfo FontInfo { get; } = new DashboardFontInfo(); }
    public class DashboardFontInfo { public byte GdiCharSet { get; set; } public string Name { get; set; } }

    /// <summary>
    /// Creates the dashboard named by DashboardSource (a Type, or a full type name looked up in the entry assembly and
    /// then in every loaded one), raises ConfigureDataConnection with MsSqlConnectionParameters, raises CustomParameters
    /// with the dashboard's parameters, runs each data source's SqlQuery on that connection with every parameter the
    /// query names bound as @Name, and shows the rows of the first data source in a grid under the title.
    /// </summary>
    public class DashboardViewer : UserControl, ISupportInitialize
    {
        private object dashboardSource;
        private Dashboard dashboard;
        private bool yuklendi;
        private DataTable veri;
        private readonly Label baslik = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
        private readonly DataGridView izgara = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, BackgroundColor = SystemColors.Window };

        public DashboardViewer() { baslik.Font = new Font(Font.FontFamily, 12, FontStyle.Bold); Controls.Add(izgara); Controls.Add(baslik); }
        public DashboardViewer(IContainer container) : this() { container?.Add(this); }

        public event ConfigureDataConnectionEventHandler ConfigureDataConnection;
        public event CustomParametersEventHandler CustomParameters;
        public DashboardPrintingOptions PrintingOptions { get; } = new DashboardPrintingOptions();

        public object DashboardSource
        {
            get { return dashboardSource; }
            set { dashboardSource = value; dashboard = null; yuklendi = false; if (IsHandleCreated) Yukle(); }
        }

        public Dashboard Dashboard
        {
            get
            {
                if (dashboard == null && dashboardSource != null)
                {
                    // A string is always taken as a type name here, whereas the DevExpress viewer
                    // also accepts a path to a dashboard XML file.
                    var tip = dashboardSource as Type ?? new[] { Assembly.GetEntryAssembly() }.Concat(AppDomain.CurrentDomain.GetAssemblies())
                        .Where(a => a != null).Select(a => a.GetType(dashboardSource.ToString(), false)).FirstOrDefault(t => t != null);
                    if (tip == null) throw new TypeLoadException("Dashboard bulunamadı: " + dashboardSource);
                    dashboard = (Dashboard)Activator.CreateInstance(tip);
                }
                return dashboard;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (!yuklendi) Yukle(); }

        public void ReloadData() { Yukle(); }

        private void Yukle()
        {
            yuklendi = true;
            try
            {
                var d = Dashboard;
                if (d == null) return;
                baslik.Text = d.Title.Text;
                try { baslik.Image = Image.FromStream(new MemoryStream(Convert.FromBase64String(d.Title.ImageDataSerializable ?? ""))); baslik.Text = "        " + d.Title.Text; }
                catch { baslik.Image = null; }
                var baglanti = new MsSqlConnectionParameters { AuthorizationType = MsSqlAuthorizationType.SqlServer };
                // ConfigureDataConnection is raised once per connection name, or once with a null
                // name when there are none. The parameters left by the last raise then serve every
                // data source, whereas DevExpress connects each data source through its own
                // connection.
                foreach (var ad in d.DataConnections.Count == 0 ? new string[] { null } : d.DataConnections.Select(c => c.Name).ToArray())
                {
                    var e = new ConfigureDataConnectionEventArgs(ad, baglanti);
                    ConfigureDataConnection?.Invoke(this, e);
                    baglanti = e.ConnectionParameters as MsSqlConnectionParameters ?? baglanti;
                }
                CustomParameters?.Invoke(this, new CustomParametersEventArgs(d.Parameters));
                veri = null;
                foreach (var ds in d.DataSources.Where(x => !string.IsNullOrEmpty(x.SqlDataProvider.SqlQuery)))
                {
                    var sorgu = ds.SqlDataProvider.SqlQuery;
                    var tablo = new DataTable(ds.Name);
                    using (var cn = new SqlConnection(baglanti.ConnectionString()))
                    using (var cmd = new SqlCommand(sorgu, cn))
                    {
                        // Binding is by text match: any dashboard parameter whose @Name occurs in
                        // the query is bound, so @Yil also matches inside @YilSonu. DevExpress
                        // instead binds the parameters a query declares.
                        foreach (var p in d.Parameters.Where(p => sorgu.IndexOf("@" + p.Name, StringComparison.OrdinalIgnoreCase) >= 0))
                            cmd.Parameters.AddWithValue("@" + p.Name, p.Value ?? DBNull.Value);
                        new SqlDataAdapter(cmd).Fill(tablo);
                    }
                    // Every data source's query runs, but only the first one's rows are shown and
                    // exported.
                    if (veri == null) veri = tablo;
                }
                izgara.DataSource = veri;
            }
            catch (Exception ex)
            {
                izgara.DataSource = null;
                baslik.Text = "Veri yüklenemedi: " + ex.Message;
            }
        }

        private List<string[]> Satirlar() { return veri == null ? new List<string[]>() : DevExpress.XtraPrinting.BelgeYazici.Satirlar(veri); }
        private string Baslik() { return dashboard?.Title.Text ?? ""; }

        public void ExportToPdf(string filePath) { DevExpress.XtraPrinting.BelgeYazici.PdfYaz(filePath, Baslik(), Satirlar(), true); }

        public void ExportToImage(string filePath)
        {
            using (var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                var uzanti = Path.GetExtension(filePath).ToLowerInvariant();
                // The format comes only from the extension, with JPEG for anything other than .png
                // or .bmp, and the picture is a capture of the control as it currently looks.
                bmp.Save(filePath, uzanti == ".png" ? ImageFormat.Png : uzanti == ".bmp" ? ImageFormat.Bmp : ImageFormat.Jpeg);
            }
        }

        public void ShowPrintPreview() { DevExpress.XtraPrinting.BelgeYazici.Onizleme(Baslik(), Satirlar(), true); }
    }
}
