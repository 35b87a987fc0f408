using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FenleTro.Forms
{
    /// <summary>
    /// Shows a Crystal report: the caller sets crystalReportViewer1.ReportSource and shows the form.
    /// </summary>
    public partial class FrmRaporGoruntuleyici : XtraForm
    {
        /// <summary>
        /// baslik is the window title; tamEkran opens the window maximized.
        /// </summary>
        public FrmRaporGoruntuleyici(string baslik, bool tamEkran)
        {
            InitializeComponent();
            Text = baslik;
            if (tamEkran) WindowState = FormWindowState.Maximized;
        }
    }
}
