/*
 * Shows a DevExpress dashboard driven by a SQL query and four filter values passed to the
 * constructor, and lets the user save it as PDF or JPG, open a print preview, or close the form.
 * The constructor stores its arguments before InitializeComponent wires the viewer's events. When
 * the viewer asks for a connection, server, database and SQL Server login are copied from
 * SqlHelper.UzakMikroConn. When it asks for parameters, the stored query replaces the first data
 * source's query and the stored values fill the dashboard parameters by position.
 */
using DevExpress.DashboardCommon;
using DevExpress.DataAccess;
using DevExpress.DataAccess.ConnectionParameters;
using FenleTro.Classes;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace FenleTro
{
    public partial class FrmMagazaKarsilastirmaGrafik : DevExpress.XtraEditors.XtraForm
    {
        readonly string sorgu = string.Empty;
        readonly DateTime baslangicTarihi = DateTime.MinValue;
        readonly DateTime bitisTarihi = DateTime.MinValue;
        readonly string depoNo = "1,2,3";
        readonly bool vergiDahil = true;
        public FrmMagazaKarsilastirmaGrafik(string sorgu, DateTime baslangicTarihi, DateTime bitisTarihi, string depoNo, bool vergiDahil)
        {
            this.sorgu = sorgu;
            this.baslangicTarihi = baslangicTarihi;
            this.bitisTarihi = bitisTarihi;
            this.depoNo = depoNo;
            this.vergiDahil = vergiDahil;
            InitializeComponent();
        }

        private void dashboardViewer1_ConfigureDataConnection(object sender, DevExpress.DataAccess.ConfigureDataConnectionEventArgs e)
        {
            ((MsSqlConnectionParameters)e.ConnectionParameters).AuthorizationType = MsSqlAuthorizationType.SqlServer;
            // The connection string is split into parts because the dashboard takes them one by
            // one; each cast assumes MS SQL parameters and would throw InvalidCastException for
            // any other kind.
            SqlConnectionStringBuilder conStr = new SqlConnectionStringBuilder(SqlHelper.UzakMikroConn.ConnectionString);
            ((MsSqlConnectionParameters)e.ConnectionParameters).ServerName = conStr.DataSource;
            ((MsSqlConnectionParameters)e.ConnectionParameters).DatabaseName = conStr.InitialCatalog;
            ((MsSqlConnectionParameters)e.ConnectionParameters).UserName = conStr.UserID;
            ((MsSqlConnectionParameters)e.ConnectionParameters).Password = conStr.Password;
        }

        private void dashboardViewer1_CustomParameters(object sender, CustomParametersEventArgs e)
        {
            ((DataProviderBase)dashboardViewer1.Dashboard.DataSources[0].SqlDataProvider).SqlQuery = sorgu;
            // Assignment is by index, so the dashboard must declare its parameters in this order:
            // start date, end date, depot list, tax-included flag.
            e.Parameters[0].Value = baslangicTarihi;
            e.Parameters[1].Value = bitisTarihi;
            e.Parameters[2].Value = depoNo;
            e.Parameters[3].Value = vergiDahil;
        }

        private void btnPdf_Click(object sender, EventArgs e)
        {
            try
            {
                // A cancelled dialog does nothing; any error from the dialog or the export is
                // shown as a message instead of ending the form.
                SaveFileDialog sf = new SaveFileDialog();
                sf.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                sf.Filter = "Pdf Dosyası|*.pdf";
                if (sf.ShowDialog() == DialogResult.OK)
                {
                    dashboardViewer1.ExportToPdf(sf.FileName);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Pdf olarak kaydetme sırasında hata meydana geldi. " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnResim_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sf = new SaveFileDialog();
                sf.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // The filter offers only .jpg, so the name chosen normally ends in that extension.
                sf.Filter = "Resim|*.jpg";
                if (sf.ShowDialog() == DialogResult.OK)
                {
                    dashboardViewer1.ExportToImage(sf.FileName);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Resim olarak kaydetme sırasında hata meydana geldi. " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
