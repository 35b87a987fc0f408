namespace FenleTro
{
    public class DashboardCikisKarsilastirmaDepoStok : DevExpress.DashboardCommon.Dashboard
    {
        #region
        private System.ComponentModel.IContainer components = null;
        public DevExpress.DashboardCommon.DataSource dataSource2;
        public DevExpress.DashboardCommon.ChartDashboardItem chartDashboardItem1;
        public DashboardCikisKarsilastirmaDepoStok()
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
        private void InitializeComponent()
        {
            DevExpress.DashboardCommon.Dimension dimension3 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.Measure measure4 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.Measure measure5 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.Dimension dimension4 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.Measure measure6 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.ChartPane chartPane3 = new DevExpress.DashboardCommon.ChartPane();
            DevExpress.DashboardCommon.SimpleSeries simpleSeries7 = new DevExpress.DashboardCommon.SimpleSeries();
            DevExpress.DashboardCommon.SimpleSeries simpleSeries8 = new DevExpress.DashboardCommon.SimpleSeries();
            DevExpress.DashboardCommon.SimpleSeries simpleSeries9 = new DevExpress.DashboardCommon.SimpleSeries();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DashboardCikisKarsilastirmaDepoStok));
            DevExpress.DataAccess.DataConnection dataConnection1 = new DevExpress.DataAccess.DataConnection();
            DevExpress.DashboardCommon.DashboardLayoutGroup dashboardLayoutGroup2 = new DevExpress.DashboardCommon.DashboardLayoutGroup();
            DevExpress.DashboardCommon.DashboardLayoutGroup dashboardLayoutGroup3 = new DevExpress.DashboardCommon.DashboardLayoutGroup();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem4 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardParameter TarihBaslangic = new DevExpress.DashboardCommon.DashboardParameter();
            DevExpress.DashboardCommon.DashboardParameter TarihBitis = new DevExpress.DashboardCommon.DashboardParameter();
            DevExpress.DashboardCommon.DashboardParameter DepoNumaralari = new DevExpress.DashboardCommon.DashboardParameter();
            DevExpress.DashboardCommon.DashboardParameter StokAramaMetni = new DevExpress.DashboardCommon.DashboardParameter();
            this.chartDashboardItem1 = new DevExpress.DashboardCommon.ChartDashboardItem();
            this.dataSource2 = new DevExpress.DashboardCommon.DataSource();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // chartDashboardItem1
            // 
            dimension3.DataMember = "StokIsmi";
            dimension3.TopNOptions.Count = FenleTro.Classes.Ayarlar.GrafikTopN;
            dimension3.TopNOptions.Enabled = true; 
            measure4.DataMember = "GirisMiktari";
            dimension3.TopNOptions.Measure = measure4;
            dimension3.TopNOptions.ShowOthers = FenleTro.Classes.Ayarlar.GrafikDigerleriniGoster;
            this.chartDashboardItem1.Arguments.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension3});
            this.chartDashboardItem1.AxisX.TitleVisible = false;
            this.chartDashboardItem1.ColoringOptions.MeasuresColoringMode = DevExpress.DashboardCommon.ColoringMode.Hue;
            this.chartDashboardItem1.ComponentName = "chartDashboardItem1";
            measure5.DataMember = "CikisMiktari";
            dimension4.DataMember = "DepoAdi";
            measure6.DataMember = "Fire";
            this.chartDashboardItem1.DataItemRepository.Clear();
            this.chartDashboardItem1.DataItemRepository.Add(measure4, "DataItem2");
            this.chartDashboardItem1.DataItemRepository.Add(measure5, "DataItem0");
            this.chartDashboardItem1.DataItemRepository.Add(dimension4, "DataItem1");
            this.chartDashboardItem1.DataItemRepository.Add(dimension3, "DataItem3");
            this.chartDashboardItem1.DataItemRepository.Add(measure6, "DataItem4");
            this.chartDashboardItem1.DataSource = this.dataSource2;
            this.chartDashboardItem1.InteractivityOptions.IgnoreMasterFilters = false;
            this.chartDashboardItem1.Name = "Chart1";
            chartPane3.Name = "Pane 1";
            chartPane3.PrimaryAxisY.ShowGridLines = true;
            chartPane3.PrimaryAxisY.TitleVisible = true;
            chartPane3.SecondaryAxisY.ShowGridLines = false;
            chartPane3.SecondaryAxisY.TitleVisible = true;
            simpleSeries7.AddDataItem("Value", measure4);
            simpleSeries7.Name = "Toplam Giriş Miktarı";
            simpleSeries8.AddDataItem("Value", measure5);
            simpleSeries8.Name = "Toplam Çıkış Miktarı";
            simpleSeries9.AddDataItem("Value", measure6);
            simpleSeries9.Name = "Toplam Fire";
            chartPane3.Series.AddRange(new DevExpress.DashboardCommon.ChartSeries[] {
        simpleSeries7,
        simpleSeries8,
        simpleSeries9});
            this.chartDashboardItem1.Panes.AddRange(new DevExpress.DashboardCommon.ChartPane[] {
        chartPane3});
            this.chartDashboardItem1.SeriesDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension4});
            this.chartDashboardItem1.ShowCaption = false;
            // 
            // dataSource2
            // 
            this.dataSource2.ComponentName = "dataSource2";
            this.dataSource2.DataProviderSerializable = ((string)(resources.GetObject("dataSource2.DataProviderSerializable")));
            this.dataSource2.Name = "MikroDataSource";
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

            ((System.ComponentModel.ISupportInitialize)(measure4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
