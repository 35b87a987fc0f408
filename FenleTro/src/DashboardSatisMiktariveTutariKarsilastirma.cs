/*
 * Builds a DevExpress dashboard whose single chart plots NetSatisMiktari and NetSatisTutari for
 * each YilAy in two panes, reading a server-mode SQL Server source. YilAy is ordered by a hidden
 * Min of YilAyIndex, so the arguments follow that index rather than text order.
 */
namespace FenleTro {
    public class DashboardSatisMiktariveTutariKarsilastirma : DevExpress.DashboardCommon.Dashboard {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public DashboardSatisMiktariveTutariKarsilastirma() {
            InitializeComponent();
        }

        /// <summary>
        /// Frees the designer container only on explicit disposal, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            DevExpress.DashboardCommon.Dimension dimension1 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.Measure measure2 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.Measure measure1 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.Measure measure3 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.ChartPane pane1 = new DevExpress.DashboardCommon.ChartPane();
            DevExpress.DashboardCommon.SimpleSeries simpleSeries1 = new DevExpress.DashboardCommon.SimpleSeries();
            DevExpress.DashboardCommon.ChartPane pane2 = new DevExpress.DashboardCommon.ChartPane();
            DevExpress.DashboardCommon.SimpleSeries simpleSeries2 = new DevExpress.DashboardCommon.SimpleSeries();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DashboardSatisMiktariveTutariKarsilastirma));
            DevExpress.DataAccess.DataConnection dataConnection1 = new DevExpress.DataAccess.DataConnection();
            DevExpress.DashboardCommon.DashboardLayoutGroup layoutNode3 = new DevExpress.DashboardCommon.DashboardLayoutGroup();
            DevExpress.DashboardCommon.DashboardLayoutGroup layoutNode1 = new DevExpress.DashboardCommon.DashboardLayoutGroup();
            DevExpress.DashboardCommon.DashboardLayoutItem layoutNode2 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardParameter parameter1 = new DevExpress.DashboardCommon.DashboardParameter();
            DevExpress.DashboardCommon.DashboardParameter parameter2 = new DevExpress.DashboardCommon.DashboardParameter();
            DevExpress.DashboardCommon.DashboardParameter parameter3 = new DevExpress.DashboardCommon.DashboardParameter();
            DevExpress.DashboardCommon.DashboardParameter parameter4 = new DevExpress.DashboardCommon.DashboardParameter();
            DevExpress.DashboardCommon.DashboardParameter parameter5 = new DevExpress.DashboardCommon.DashboardParameter();
            this.dataSource2 = new DevExpress.DashboardCommon.DataSource();
            this.chartDashboardItem1 = new DevExpress.DashboardCommon.ChartDashboardItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // dataSource2
            // 
            this.dataSource2.ComponentName = "dataSource2";
            this.dataSource2.DataProcessingMode = DevExpress.DashboardCommon.DataProcessingMode.Server;
            this.dataSource2.DataProviderSerializable = resources.GetString("dataSource2.DataProviderSerializable");
            this.dataSource2.Name = "MikroDataSource";

            // 
            // chartDashboardItem1
            // 
            this.chartDashboardItem1.Arguments.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension1});
            this.chartDashboardItem1.ColoringOptions.MeasuresColoringMode = DevExpress.DashboardCommon.ColoringMode.Hue;
            this.chartDashboardItem1.ComponentName = "chartDashboardItem1";
            measure3.DataMember = "NetSatisTutari";
            measure3.Name = "Net Satış Tutarı Toplamı";
            this.chartDashboardItem1.DataItemRepository.Clear();
            this.chartDashboardItem1.DataItemRepository.Add(measure1, "DataItem0");
            this.chartDashboardItem1.DataItemRepository.Add(measure3, "DataItem1");
            this.chartDashboardItem1.DataItemRepository.Add(dimension1, "DataItem2");
            this.chartDashboardItem1.DataItemRepository.Add(measure2, "DataItem3");
            this.chartDashboardItem1.DataSource = this.dataSource2;
            this.chartDashboardItem1.HiddenMeasures.AddRange(new DevExpress.DashboardCommon.Measure[] {
            measure2});
            this.chartDashboardItem1.InteractivityOptions.IgnoreMasterFilters = false;
            this.chartDashboardItem1.Name = "Chart1";
            pane1.Name = "Pane 1";
            pane1.PrimaryAxisY.ShowGridLines = true;
            pane1.PrimaryAxisY.TitleVisible = true;
            pane1.SecondaryAxisY.ShowGridLines = false;
            pane1.SecondaryAxisY.TitleVisible = true;
            simpleSeries1.AddDataItem("Value", measure1);
            pane1.Series.AddRange(new DevExpress.DashboardCommon.ChartSeries[] {
            simpleSeries1});
            pane2.Name = "Pane 2";
            pane2.PrimaryAxisY.ShowGridLines = true;
            pane2.PrimaryAxisY.TitleVisible = true;
            pane2.SecondaryAxisY.ShowGridLines = false;
            pane2.SecondaryAxisY.TitleVisible = true;
            simpleSeries2.AddDataItem("Value", measure3);
            pane2.Series.AddRange(new DevExpress.DashboardCommon.ChartSeries[] {
            simpleSeries2});
            this.chartDashboardItem1.Panes.AddRange(new DevExpress.DashboardCommon.ChartPane[] {
            pane1,
            pane2});
            this.chartDashboardItem1.ShowCaption = false;
            dimension1.DataMember = "YilAy";
            dimension1.SortByMeasure = measure2;
            dimension1.TopNOptions.Measure = measure1;
            // 
            // measure2
            // 
            measure2.DataMember = "YilAyIndex";
            measure2.SummaryType = DevExpress.DashboardCommon.SummaryType.Min;
            // 
            // measure1
            // 
            measure1.DataMember = "NetSatisMiktari";
            measure1.Name = "Net Satış Miktarı Toplamı";

            this.chartDashboardItem1.AxisX.TitleVisible = false;
            // 
            // dataConnection1
            // 
            dataConnection1.Name = "._MikroConnection";
            dataConnection1.ParametersSerializable = resources.GetString("dataConnection1.ParametersSerializable");
            dataConnection1.ProviderKey = "MSSqlServer";
            // 
            // DashboardSatisMiktariveTutariKarsilastirma
            // 
            this.DataConnections.AddRange(new DevExpress.DataAccess.DataConnectionBase[] {
            dataConnection1});
            this.DataSources.AddRange(new DevExpress.DashboardCommon.DataSource[] {
            this.dataSource2});
            this.Items.AddRange(new DevExpress.DashboardCommon.DashboardItem[] {
            this.chartDashboardItem1});
            layoutNode1.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            layoutNode2});
            layoutNode1.DashboardItem = null;
            layoutNode1.Orientation = DevExpress.DashboardCommon.DashboardLayoutGroupOrientation.Horizontal;
            layoutNode1.Weight = 25D;
            layoutNode2.DashboardItem = this.chartDashboardItem1;
            layoutNode2.Weight = 25D;
            layoutNode3.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            layoutNode1});
            layoutNode3.DashboardItem = null;
            this.LayoutRoot = layoutNode3;
            parameter1.Name = "BaslangicTarihi";
            parameter1.Type = typeof(System.DateTime);
            parameter1.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            parameter1.Visible = false;
            parameter2.Name = "BitisTarihi";
            parameter2.Type = typeof(System.DateTime);
            parameter2.Value = new System.DateTime(2019, 5, 1, 0, 0, 0, 0);
            parameter2.Visible = false;
            parameter3.Name = "DepoNumaralari";
            parameter3.Type = typeof(string);
            parameter3.Value = "1,2,3";
            parameter3.Visible = false;
            parameter4.Name = "StokAramaMetni";
            parameter4.Type = typeof(string);
            parameter4.Value = "%";
            parameter4.Visible = false;
            parameter5.Name = "VergiDahil";
            parameter5.Type = typeof(string);
            parameter5.Value = "1";
            parameter5.Visible = false;
            this.Parameters.AddRange(new DevExpress.DashboardCommon.DashboardParameter[] {
            parameter1,
            parameter2,
            parameter3,
            parameter4,
            parameter5});

            ((System.ComponentModel.ISupportInitialize)(measure2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.Title.ImageDataSerializable = global::FenleTro.Properties.Resources.DashboardSatisMiktariveTutariKarsilastirma1;
            this.Title.Text = "Grafiksel Satış Miktarı ve Tutarı Karşılaştırma";
        }

        #endregion

        public DevExpress.DashboardCommon.DataSource dataSource2;
        public DevExpress.DashboardCommon.ChartDashboardItem chartDashboardItem1;
    }
}
