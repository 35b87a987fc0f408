/*
 * Builds a DevExpress dashboard whose single chart reads a server-mode SQL Server source and plots
 * SatisTutari, IadeTutari and NetTutar for each DepoAdi in three panes. DepoAdi is limited to its
 * top values by SatisTutari, and five hidden parameters receive default values.
 */
namespace FenleTro {
    public class DashboardSatisIadeKarsilastirma : DevExpress.DashboardCommon.Dashboard {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public DashboardSatisIadeKarsilastirma() {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base dashboard
        /// clean up.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DashboardSatisIadeKarsilastirma));
            DevExpress.DashboardCommon.Dimension dimension1 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.Measure measure3 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.Measure measure4 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.Measure measure5 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.ChartPane pane3 = new DevExpress.DashboardCommon.ChartPane();
            DevExpress.DashboardCommon.SimpleSeries simpleSeries3 = new DevExpress.DashboardCommon.SimpleSeries();
            DevExpress.DashboardCommon.ChartPane pane4 = new DevExpress.DashboardCommon.ChartPane();
            DevExpress.DashboardCommon.SimpleSeries simpleSeries4 = new DevExpress.DashboardCommon.SimpleSeries();
            DevExpress.DashboardCommon.ChartPane pane5 = new DevExpress.DashboardCommon.ChartPane();
            DevExpress.DashboardCommon.SimpleSeries simpleSeries5 = new DevExpress.DashboardCommon.SimpleSeries();
            DevExpress.DashboardCommon.ColorSchemeEntry colorSchemeEntry1 = new DevExpress.DashboardCommon.ColorSchemeEntry();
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
            ((System.ComponentModel.ISupportInitialize)(measure3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // dataSource2
            // 
            this.dataSource2.ComponentName = "dataSource2";
            this.dataSource2.DataProcessingMode = DevExpress.DashboardCommon.DataProcessingMode.Server;
            this.dataSource2.DataProviderSerializable = resources.GetString("dataSource2.DataProviderSerializable");
            this.dataSource2.Name = "MikroDataSource";
            // 
            // dimension1
            // 
            dimension1.DataMember = "DepoAdi";
            dimension1.TopNOptions.Enabled = true;
            // 
            // measure3
            // 
            measure3.DataMember = "SatisTutari";
            measure3.Name = "Satış Tutarı";
            dimension1.TopNOptions.Measure = measure3;
            // 
            // chartDashboardItem1
            // 
            this.chartDashboardItem1.Arguments.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension1});
            this.chartDashboardItem1.ColoringOptions.MeasuresColoringMode = DevExpress.DashboardCommon.ColoringMode.Hue;
            this.chartDashboardItem1.ComponentName = "chartDashboardItem1";
            // 
            // measure4
            // 
            measure4.DataMember = "IadeTutari";
            measure4.Name = "Iade Tutarı";
            // 
            // measure5
            // 
            measure5.DataMember = "NetTutar";
            measure5.Name = "Net Tutar";
            this.chartDashboardItem1.DataItemRepository.Clear();
            this.chartDashboardItem1.DataItemRepository.Add(dimension1, "DataItem1");
            this.chartDashboardItem1.DataItemRepository.Add(measure3, "DataItem0");
            this.chartDashboardItem1.DataItemRepository.Add(measure4, "DataItem3");
            this.chartDashboardItem1.DataItemRepository.Add(measure5, "DataItem2");
            this.chartDashboardItem1.DataSource = this.dataSource2;
            this.chartDashboardItem1.InteractivityOptions.IgnoreMasterFilters = false;
            this.chartDashboardItem1.Name = "Chart1";
            pane3.Name = "Pane 1";
            pane3.PrimaryAxisY.ShowGridLines = true;
            pane3.PrimaryAxisY.TitleVisible = true;
            pane3.SecondaryAxisY.ShowGridLines = false;
            pane3.SecondaryAxisY.TitleVisible = true;
            simpleSeries3.AddDataItem("Value", measure3);
            simpleSeries3.Name = "Satis Tutari";
            pane3.Series.AddRange(new DevExpress.DashboardCommon.ChartSeries[] {
            simpleSeries3});
            pane4.Name = "Pane 2";
            pane4.PrimaryAxisY.ShowGridLines = true;
            pane4.PrimaryAxisY.TitleVisible = true;
            pane4.SecondaryAxisY.ShowGridLines = false;
            pane4.SecondaryAxisY.TitleVisible = true;
            simpleSeries4.AddDataItem("Value", measure4);
            simpleSeries4.Name = "İade Tutari";
            pane4.Series.AddRange(new DevExpress.DashboardCommon.ChartSeries[] {
            simpleSeries4});
            pane5.Name = "Pane 3";
            pane5.PrimaryAxisY.ShowGridLines = true;
            pane5.PrimaryAxisY.TitleVisible = true;
            pane5.SecondaryAxisY.ShowGridLines = false;
            pane5.SecondaryAxisY.TitleVisible = true;
            simpleSeries5.AddDataItem("Value", measure5);
            simpleSeries5.Name = "Net Tutar";
            simpleSeries5.SeriesType = DevExpress.DashboardCommon.SimpleSeriesType.StackedBar;
            pane5.Series.AddRange(new DevExpress.DashboardCommon.ChartSeries[] {
            simpleSeries5});
            this.chartDashboardItem1.Panes.AddRange(new DevExpress.DashboardCommon.ChartPane[] {
            pane3,
            pane4,
            pane5});

            this.chartDashboardItem1.AxisX.TitleVisible = false;
            this.chartDashboardItem1.ShowCaption = false;
            colorSchemeEntry1.ColorDefinition = new DevExpress.DashboardCommon.ColorDefinition(9);
            colorSchemeEntry1.DataSource = this.dataSource2;
            colorSchemeEntry1.MeasureKey = new DevExpress.DashboardCommon.ColorSchemeMeasureKey(new DevExpress.DashboardCommon.MeasureDefinition[] {
            new DevExpress.DashboardCommon.MeasureDefinition("NetTutar")});
            this.ColorScheme.AddRange(new DevExpress.DashboardCommon.ColorSchemeEntry[] {
            colorSchemeEntry1});

            // 
            // dataConnection1
            // 
            dataConnection1.Name = "._MikroConnection";
            dataConnection1.ParametersSerializable = resources.GetString("dataConnection1.ParametersSerializable");
            dataConnection1.ProviderKey = "MSSqlServer";
            // 
            // DashboardSatisIadeKarsilastirma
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
            parameter1.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            parameter1.Visible = false;
            parameter2.Name = "BitisTarihi";
            parameter2.Type = typeof(System.DateTime);
            parameter2.Value = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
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

            ((System.ComponentModel.ISupportInitialize)(this.dataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();            
            this.Title.ImageDataSerializable = global::FenleTro.Properties.Resources.DashboardSatisIadeKarsilastirma1;
            this.Title.Text = "Grafiksel Satış-İade Karşılaştırma";
        }

        #endregion

        public DevExpress.DashboardCommon.DataSource dataSource2;
        public DevExpress.DashboardCommon.ChartDashboardItem chartDashboardItem1;
    }
}
