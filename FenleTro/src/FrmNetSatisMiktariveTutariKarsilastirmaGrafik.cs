/*
 * Shows one prebuilt dashboard comparing net sales quantity and amount, with buttons to export it
 * to PDF or JPG, print it or close the form. The caller supplies a query text, a date range, a
 * depot list, a stock search text and a tax flag, and the form keeps them in read-only fields. The
 * viewer's connection event fills its MS SQL settings from the application's remote connection
 * string. Its parameter event swaps in the query text and writes the five values by position.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using FenleTro.Classes;
using DevExpress.XtraEditors;
using DevExpress.DataAccess;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DashboardCommon;

namespace FenleTro
{
    public class FrmNetSatisMiktariveTutariKarsilastirmaGrafik : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.DashboardWin.DashboardViewer dashboardViewer1;
        private DevExpress.XtraEditors.PanelControl pnlAltPanel;
        private DevExpress.XtraEditors.PanelControl pnlSagPanel;
        private DevExpress.XtraEditors.SimpleButton btnKapat;
        private DevExpress.XtraEditors.SimpleButton btnPdf;
        private DevExpress.XtraEditors.SimpleButton btnYazdir;
        private DevExpress.XtraEditors.SimpleButton btnResim;

        /// <summary>
        /// SQL text assigned to the first data source's query on each parameter request, replacing
        /// whatever the dashboard defines.
        /// </summary>
        private readonly string sorgu = string.Empty;
        private readonly DateTime baslangicTarihi = DateTime.MinValue;
        private readonly DateTime bitisTarihi = DateTime.MinValue;
        private readonly string depoNo = "1,2,3";
        private readonly bool vergiDahil = true;
        /// <summary>
        /// Passed unchanged as the fourth dashboard parameter; any matching rules belong to the
        /// query.
        /// </summary>
        private readonly string stokAramaMetni = "%";

        /// <summary>
        /// The constructor takes the stock search text before the tax flag, and the dashboard
        /// parameters use the same order. The fields are set before InitializeComponent attaches
        /// the handlers that read them.
        /// </summary>
        public FrmNetSatisMiktariveTutariKarsilastirmaGrafik(string sorgu, DateTime baslangicTarihi, DateTime bitisTarihi, string depoNo, string stokAramaMetni, bool vergiDahil)
        {
            this.sorgu = sorgu;
            this.baslangicTarihi = baslangicTarihi;
            this.bitisTarihi = bitisTarihi;
            this.depoNo = depoNo;
            this.vergiDahil = vergiDahil;
            this.stokAramaMetni = stokAramaMetni;

            InitializeComponent();
        }
        /// <summary>
        /// Throws InvalidCastException if the dashboard's connection is not MS SQL. The handler
        /// copies server, database, user and password from the parsed remote connection string and
        /// forces SQL Server authentication, so whatever credentials the dashboard stored are
        /// replaced.
        /// </summary>
        private void dashboardViewer1_ConfigureDataConnection(object sender, ConfigureDataConnectionEventArgs e)
        {
            MsSqlConnectionParameters msSqlConnectionParameters = (MsSqlConnectionParameters)e.ConnectionParameters;
            SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder(SqlHelper.UzakMikroConn.ConnectionString);
            msSqlConnectionParameters.AuthorizationType = MsSqlAuthorizationType.SqlServer;
            msSqlConnectionParameters.ServerName = connectionString.DataSource;
            msSqlConnectionParameters.DatabaseName = connectionString.InitialCatalog;
            msSqlConnectionParameters.UserName = connectionString.UserID;
            msSqlConnectionParameters.Password = connectionString.Password;
        }

        /// <summary>
        /// Filled by position: 0 start date, 1 end date, 2 depot list, 3 stock search text, 4 tax
        /// flag. Compared with the customer form, the tax flag moves from index 3 to 4, so the two
        /// dashboards' parameter lists are not interchangeable.
        /// </summary>
        private void dashboardViewer1_CustomParameters(object sender, CustomParametersEventArgs e)
        {
            dashboardViewer1.Dashboard.DataSources[0].SqlDataProvider.SqlQuery = sorgu;
            e.Parameters[0].Value = baslangicTarihi;
            e.Parameters[1].Value = bitisTarihi;
            e.Parameters[2].Value = depoNo;
            e.Parameters[3].Value = stokAramaMetni;
            e.Parameters[4].Value = vergiDahil;
        }

        /// <summary>
        /// A new dialog opens on the desktop each time, and a cancelled dialog writes nothing. Any
        /// exception from the dialog or the export is caught and shown with its message; none is
        /// rethrown.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop); ;
                saveFileDialog1.Filter = "Pdf Dosyası|*.pdf";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    dashboardViewer1.ExportToPdf(saveFileDialog1.FileName);
                }
            }
            catch (Exception Hata)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Pdf olarak kaydetme sırasında hata meydana geldi. " + Hata.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Mirrors the PDF flow with a *.jpg-only filter and the viewer's image export to the
        /// chosen file.
        /// </summary>
        private void btnResim_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop); ;
                saveFileDialog1.Filter = "Resim|*.jpg";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    dashboardViewer1.ExportToImage(saveFileDialog1.FileName);
                }
            }
            catch (Exception Hata)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Resim olarak kaydetme sırasında hata meydana geldi. " + Hata.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// No try/catch here, so an exception from the print preview reaches the caller instead of
        /// a message box.
        /// </summary>
        private void btnYazdir_Click(object sender, EventArgs e)
        {
            dashboardViewer1.ShowPrintPreview();
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposing the components container releases the viewer created inside it; base.Dispose
        /// releases the panels and buttons in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer fills the area above a 65-pixel bottom panel. The right-docked 561-wide panel
        /// holds the buttons at x 14, 149, 284 and 419, with tab order PDF, image, print, close.
        /// Both viewer events are subscribed here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNetSatisMiktariveTutariKarsilastirmaGrafik));
            this.dashboardViewer1 = new DevExpress.DashboardWin.DashboardViewer(this.components);
            this.pnlAltPanel = new DevExpress.XtraEditors.PanelControl();
            this.pnlSagPanel = new DevExpress.XtraEditors.PanelControl();
            this.btnKapat = new DevExpress.XtraEditors.SimpleButton();
            this.btnPdf = new DevExpress.XtraEditors.SimpleButton();
            this.btnYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.btnResim = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardViewer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAltPanel)).BeginInit();
            this.pnlAltPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSagPanel)).BeginInit();
            this.pnlSagPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dashboardViewer1
            // 
            this.dashboardViewer1.DashboardSource = typeof(DashboardSatisMiktariveTutariKarsilastirma);
            this.dashboardViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardViewer1.Location = new System.Drawing.Point(0, 0);
            this.dashboardViewer1.Name = "dashboardViewer1";
            this.dashboardViewer1.PrintingOptions.FontInfo.GdiCharSet = ((byte)(0));
            this.dashboardViewer1.PrintingOptions.FontInfo.Name = null;
            this.dashboardViewer1.Size = new System.Drawing.Size(695, 401);
            this.dashboardViewer1.TabIndex = 0;
            this.dashboardViewer1.ConfigureDataConnection += new DevExpress.DataAccess.ConfigureDataConnectionEventHandler(this.dashboardViewer1_ConfigureDataConnection);
            this.dashboardViewer1.CustomParameters += new DevExpress.DashboardCommon.CustomParametersEventHandler(this.dashboardViewer1_CustomParameters);
            // 
            // pnlAltPanel
            // 
            this.pnlAltPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlAltPanel.Controls.Add(this.pnlSagPanel);
            this.pnlAltPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAltPanel.Location = new System.Drawing.Point(0, 401);
            this.pnlAltPanel.Name = "pnlAltPanel";
            this.pnlAltPanel.Size = new System.Drawing.Size(695, 65);
            this.pnlAltPanel.TabIndex = 1;
            // 
            // pnlSagPanel
            // 
            this.pnlSagPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSagPanel.Controls.Add(this.btnKapat);
            this.pnlSagPanel.Controls.Add(this.btnPdf);
            this.pnlSagPanel.Controls.Add(this.btnYazdir);
            this.pnlSagPanel.Controls.Add(this.btnResim);
            this.pnlSagPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSagPanel.Location = new System.Drawing.Point(134, 0);
            this.pnlSagPanel.Name = "pnlSagPanel";
            this.pnlSagPanel.Size = new System.Drawing.Size(561, 65);
            this.pnlSagPanel.TabIndex = 4;
            // 
            // btnKapat
            // 
            this.btnKapat.Image = ((System.Drawing.Image)(resources.GetObject("btnKapat.Image")));
            this.btnKapat.Location = new System.Drawing.Point(419, 13);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(130, 40);
            this.btnKapat.TabIndex = 3;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Image = ((System.Drawing.Image)(resources.GetObject("btnPdf.Image")));
            this.btnPdf.Location = new System.Drawing.Point(14, 13);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(130, 40);
            this.btnPdf.TabIndex = 0;
            this.btnPdf.Text = "Pdf Olarak Kaydet";
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnYazdir
            // 
            this.btnYazdir.Image = ((System.Drawing.Image)(resources.GetObject("btnYazdir.Image")));
            this.btnYazdir.Location = new System.Drawing.Point(284, 13);
            this.btnYazdir.Name = "btnYazdir";
            this.btnYazdir.Size = new System.Drawing.Size(130, 40);
            this.btnYazdir.TabIndex = 2;
            this.btnYazdir.Text = "Yazdır";
            this.btnYazdir.Click += new System.EventHandler(this.btnYazdir_Click);
            // 
            // btnResim
            // 
            this.btnResim.Image = ((System.Drawing.Image)(resources.GetObject("btnResim.Image")));
            this.btnResim.Location = new System.Drawing.Point(149, 13);
            this.btnResim.Name = "btnResim";
            this.btnResim.Size = new System.Drawing.Size(130, 40);
            this.btnResim.TabIndex = 1;
            this.btnResim.Text = "Resim Olarak Kaydet";
            this.btnResim.Click += new System.EventHandler(this.btnResim_Click);
            // 
            // FrmNetSatisMiktariveTutariKarsilastirmaGrafik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 466);
            this.Controls.Add(this.dashboardViewer1);
            this.Controls.Add(this.pnlAltPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmNetSatisMiktariveTutariKarsilastirmaGrafik";
            this.Text = "Net Satış Miktarı ve Tutarı Karşılaştırma Grafiği";
            ((System.ComponentModel.ISupportInitialize)(this.dashboardViewer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAltPanel)).EndInit();
            this.pnlAltPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSagPanel)).EndInit();
            this.pnlSagPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
