namespace FenleTro
{
    /// <summary>
    /// Plots received, issued and waste for the top items by amount received, with no warehouse
    /// split.
    /// </summary>
    public class DashboardCikisKarsilastirmaStok : DevExpress.DashboardCommon.Dashboard
    {
        #region 
        private System.ComponentModel.IContainer components = null;
        public DevExpress.DashboardCommon.DataSource dataSource2;
        public DevExpress.DashboardCommon.ChartDashboardItem chartDashboardItem1;
        public DashboardCikisKarsilastirmaStok()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Ayarlar top-N settings are read only here, so later changes need a new instance.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DashboardCikisKarsilastirmaStok));
            DevExpress.DashboardCommon.Dimension dimension5 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.Measure measure6 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.Measure measure8 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.Measure measure7 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.ChartPane chartPane3 = new DevExpress.DashboardCommon.ChartPane();
            DevExpress.DashboardCommon.SimpleSeries simpleSeries10 = new DevExpress.DashboardCommon.SimpleSeries();
            DevExpress.DashboardCommon.SimpleSeries simpleSeries11 = new DevExpress.DashboardCommon.SimpleSeries();
            DevExpress.DashboardCommon.SimpleSeries simpleSeries12 = new DevExpress.DashboardCommon.SimpleSeries();
            DevExpress.DashboardCommon.ColorSchemeEntry colorSchemeEntry2 = new DevExpress.DashboardCommon.ColorSchemeEntry();
            DevExpress.DataAccess.DataConnection dataConnection1 = new DevExpress.DataAccess.DataConnection();
            DevExpress.DashboardCommon.DashboardLayoutGroup dashboardLayoutGroup2 = new DevExpress.DashboardCommon.DashboardLayoutGroup();
            DevExpress.DashboardCommon.DashboardLayoutGroup dashboardLayoutGroup3 = new DevExpress.DashboardCommon.DashboardLayoutGroup();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem4 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardParameter TarihBaslangic = new DevExpress.DashboardCommon.DashboardParameter();
            DevExpress.DashboardCommon.DashboardParameter TarihBitis = new DevExpress.DashboardCommon.DashboardParameter();
            DevExpress.DashboardCommon.DashboardParameter DepoNumaralari = new DevExpress.DashboardCommon.DashboardParameter();
            DevExpress.DashboardCommon.DashboardParameter StokAramaMetni = new DevExpress.DashboardCommon.DashboardParameter();
            this.dataSource2 = new DevExpress.DashboardCommon.DataSource();
            this.chartDashboardItem1 = new DevExpress.DashboardCommon.ChartDashboardItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // dataSource2
            // 
            this.dataSource2.ComponentName = "dataSource2";
            this.dataSource2.DataProviderSerializable = ((string)(resources.GetObject("dataSource2.DataProviderSerializable")));
            this.dataSource2.Name = "MikroDataSource";
            // 
            // chartDashboardItem1
            //
            dimension5.DataMember = "StokIsmi";
            dimension5.TopNOptions.Count = FenleTro.Classes.Ayarlar.GrafikTopN;
            dimension5.TopNOptions.Enabled = true;
            measure6.DataMember = "GirisMiktari";
            dimension5.TopNOptions.Measure = measure6;
            dimension5.TopNOptions.ShowOthers = FenleTro.Classes.Ayarlar.GrafikDigerleriniGoster;
            this.chartDashboardItem1.Arguments.AddRange(new DevExpress.DashboardCommon.Dimension[] {dimension5});
            this.chartDashboardItem1.AxisX.TitleVisible = false;
            this.chartDashboardItem1.ColoringOptions.MeasuresColoringMode = DevExpress.DashboardCommon.ColoringMode.Hue;
            this.chartDashboardItem1.ComponentName = "chartDashboardItem1";
            measure8.DataMember = "CikisMiktari";
            measure7.DataMember = "Fire";
            this.chartDashboardItem1.DataItemRepository.Clear();
            this.chartDashboardItem1.DataItemRepository.Add(measure6, "DataItem2");
            this.chartDashboardItem1.DataItemRepository.Add(measure8, "DataItem0");
            this.chartDashboardItem1.DataItemRepository.Add(dimension5, "DataItem1");
            this.chartDashboardItem1.DataItemRepository.Add(measure7, "DataItem3");
            this.chartDashboardItem1.DataSource = this.dataSource2;
            this.chartDashboardItem1.InteractivityOptions.IgnoreMasterFilters = false;
            this.chartDashboardItem1.Name = "Chart1";
            chartPane3.Name = "Pane 1";
            chartPane3.PrimaryAxisY.ShowGridLines = true;
            chartPane3.PrimaryAxisY.TitleVisible = true;
            chartPane3.SecondaryAxisY.ShowGridLines = false;
            chartPane3.SecondaryAxisY.TitleVisible = true;
            simpleSeries10.AddDataItem("Value", measure6);
            simpleSeries10.Name = "Toplam Giriş Miktarı";
            simpleSeries11.AddDataItem("Value", measure8);
            simpleSeries11.Name = "Toplam Çıkış Miktarı";
            simpleSeries12.AddDataItem("Value", measure7);
            simpleSeries12.Name = "Toplam Fire";
            chartPane3.Series.AddRange(new DevExpress.DashboardCommon.ChartSeries[] {
        simpleSeries10,
        simpleSeries11,
        simpleSeries12});
            this.chartDashboardItem1.Panes.AddRange(new DevExpress.DashboardCommon.ChartPane[] {
        chartPane3});
            this.chartDashboardItem1.ShowCaption = false;
            colorSchemeEntry2.ColorDefinition = new DevExpress.DashboardCommon.ColorDefinition(9);
            colorSchemeEntry2.DataSource = this.dataSource2;
            colorSchemeEntry2.MeasureKey = new DevExpress.DashboardCommon.ColorSchemeMeasureKey(new DevExpress.DashboardCommon.MeasureDefinition[] {
            new DevExpress.DashboardCommon.MeasureDefinition("Fire")});
            this.ColorScheme.AddRange(new DevExpress.DashboardCommon.ColorSchemeEntry[] {
            colorSchemeEntry2});
            // 
            // dataConnection1
            // 
            dataConnection1.Name = "._MikroConnection";
            dataConnection1.ParametersSerializable = ((string)(resources.GetObject("dataConnection1.ParametersSerializable")));
            dataConnection1.ProviderKey = "MSSqlServer";
            this.DataConnections.Add(dataConnection1);
            this.DataSources.AddRange(new DevExpress.DashboardCommon.DataSource[] {
            this.dataSource2});
            this.Items.AddRange(new DevExpress.DashboardCommon.DashboardItem[] {
            this.chartDashboardItem1});
            // 
            // dashboardLayoutItem4
            // 
            dashboardLayoutItem4.DashboardItem = this.chartDashboardItem1;
            dashboardLayoutItem4.Weight = 25D;
            // 
            // dashboardLayoutGroup3
            // 
            dashboardLayoutGroup3.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutItem4});
            dashboardLayoutGroup3.DashboardItem = null;
            dashboardLayoutGroup3.Orientation = DevExpress.DashboardCommon.DashboardLayoutGroupOrientation.Horizontal;
            dashboardLayoutGroup3.Weight = 25D;
            // 
            // dashboardLayoutGroup2
            // 
            dashboardLayoutGroup2.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutGroup3});
            dashboardLayoutGroup2.DashboardItem = null;
            this.LayoutRoot = dashboardLayoutGroup2;
            // 
            // TarihBaslangic
            // 
            TarihBaslangic.Name = "BaslangicTarihi";
            TarihBaslangic.Type = typeof(System.DateTime);
            TarihBaslangic.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            TarihBaslangic.Visible = false;
            // 
            // TarihBitis
            // 
            TarihBitis.Name = "BitisTarihi";
            TarihBitis.Type = typeof(System.DateTime);
            TarihBitis.Value = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            TarihBitis.Visible = false;
            // 
            // DepoNumaralari
            // 
            DepoNumaralari.Name = "DepoNumaralari";
            DepoNumaralari.Type = typeof(string);
            DepoNumaralari.Value = "1,2,3";
            DepoNumaralari.Visible = false;
            // 
            // StokAramaMetni
            // 
            StokAramaMetni.Name = "StokAramaMetni";
            StokAramaMetni.Type = typeof(string);
            StokAramaMetni.Value = "%";
            StokAramaMetni.Visible = false;
            this.Parameters.AddRange(new DevExpress.DashboardCommon.DashboardParameter[] {
            TarihBaslangic,
            TarihBitis,
            DepoNumaralari,
            StokAramaMetni});
            this.Title.ImageDataSerializable = "";
            this.Title.Text = "Grafiksel Giriş-Çıkış Karşılaştırma"; 

            ((System.ComponentModel.ISupportInitialize)(this.dataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
