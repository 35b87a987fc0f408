/*
 * Shows the product name and version in the title, and one fixed sentence naming the new version.
 * Both texts are set after InitializeComponent, replacing the designer's text. Kapat is also the
 * CancelButton, so Esc closes the form too.
 */
using System;
using DevExpress.XtraEditors;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Yeni sürümün ilk açılışında bir kez gösterilir (FrmAnaForm.SurumDegisiklikleriGoruntule).
    /// </summary>
    public partial class FrmChangeLog : XtraForm
    {
        public FrmChangeLog()
        {
            InitializeComponent();

            lblBaslik.Text = string.Format("{0} v{1}", CommonHelper.AssemblyProduct, CommonHelper.AssemblyVersion);
            txtDegisiklikler.Text = string.Format("Program {0} sürümüne güncellendi.", CommonHelper.AssemblyVersion);
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
