/*
 * Shows a dashboard chart whose SQL query and four parameter values are passed in by the caller.
 * When the viewer asks for connection details, they are copied from the SqlHelper.UzakMikroConn
 * connection string. When it asks for parameters, the first data source's query is replaced with
 * the supplied text and the parameters are filled by position. The bottom buttons export the
 * dashboard to PDF or an image file, open a print preview, or close the form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.DataAccess;
using DevExpress.DashboardCommon;
using DevExpress.DataAccess.ConnectionParameters;
using System.Data.SqlClient;
using FenleTro.Classes;

namespace FenleTro
{
    public partial class FrmCariBazliFireRaporuDepoGrafik : XtraForm
    {

        /// <summary>
        /// These initializers are always overwritten by the single constructor, so a null argument
        /// stays null rather than falling back to these values.
        /// </summary>
        readonly string sorgu = string.Empty;
        readonly DateTime baslangicTarihi = DateTime.MinValue;
        readonly DateTime bitisTarihi = DateTime.MinValue;
        readonly string depoNo = "1,2,3";
        readonly string stokAramaMetni = "%";

        public FrmCariBazliFireRaporuDepoGrafik(string sorgu, DateTime baslangicTarihi, DateTime bitisTarihi, string depoNo, string stokAramaMetni)
        {
            this.sorgu = sorgu;
            this.baslangicTarihi = baslangicTarihi;
            this.bitisTarihi = bitisTarihi;
            this.depoNo = depoNo;
            this.stokAramaMetni = stokAramaMetni;

            // The fields are set before InitializeComponent, which subscribes the handlers that
            // read them.
            InitializeComponent();
        }

        private void dashboardViewer1_ConfigureDataConnection(object sender, DevExpress.DataAccess.ConfigureDataConnectionEventArgs e)
        {
            // The cast assumes the dashboard's data source is SQL Server; any other parameter type
            // throws InvalidCastException here.
            MsSqlConnectionParameters msSqlConnectionParameters = (MsSqlConnectionParameters)e.ConnectionParameters;
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(SqlHelper.UzakMikroConn.ConnectionString);
            // Uses SQL Server authentication, so the user ID and password from the connection
            // string are what log in. Windows integrated security is not used.
            msSqlConnectionParameters.AuthorizationType = DevExpress.DataAccess.ConnectionParameters.MsSqlAuthorizationType.SqlServer;
            msSqlConnectionParameters.ServerName = builder.DataSource;
            msSqlConnectionParameters.DatabaseName = builder.InitialCatalog;
            msSqlConnectionParameters.UserName = builder.UserID;
            msSqlConnectionParameters.Password = builder.Password;
        }

        private void dashboardViewer1_CustomParameters(object sender, CustomParametersEventArgs e)
        {
            // Only the first data source gets the supplied query; any others keep the query stored
            // in the dashboard.
            var dataSource = dashboardViewer1.Dashboard.DataSources[0].SqlDataProvider;
            dataSource.SqlQuery = sorgu;           

            // Parameters are assigned by index, so the dashboard must declare them in this order:
            // start date, end date, depot list, stock search text. Fewer than four throws.
            e.Parameters[0].Value = baslangicTarihi;
            e.Parameters[1].Value = bitisTarihi;
            e.Parameters[2].Value = depoNo;
            e.Parameters[3].Value = stokAramaMetni;
        }

        private void btnPdf_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    dlg.Filter = "Pdf Dosyası|*.pdf";
                    // Cancelling the dialog writes nothing.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        dashboardViewer1.ExportToPdf(dlg.FileName);
                    }
                }
            }
            catch (Exception hata)
            {
                // Failures from the dialog or the export are shown to the user instead of
                // propagating.
                XtraMessageBox.Show("Pdf olarak kaydetme sırasında hata meydana geldi. " + hata.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnResim_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    dlg.Filter = "Resim|*.jpg";
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        dashboardViewer1.ExportToImage(dlg.FileName);
                    }
                }
            }
            catch (Exception hata)
            {
                XtraMessageBox.Show("Resim olarak kaydetme sırasında hata meydana geldi. " + hata.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnYazdir_Click(object sender, EventArgs e)
        {
            dashboardViewer1.ShowPrintPreview();
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
