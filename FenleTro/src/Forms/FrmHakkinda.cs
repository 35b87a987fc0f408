/*
 * About dialog: after the designer layout is built, the constructor fills the window title and
 * both labels from the assembly's product name and version, and the Close button closes the form.
 */
using System;
using DevExpress.XtraEditors;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Ürün adını ve sürümünü gösterir.
    /// </summary>
    public partial class FrmHakkinda : XtraForm
    {
        public FrmHakkinda()
        {
            InitializeComponent();

            Text = string.Format("{0} Hakkında", CommonHelper.AssemblyProduct);
            lblUrun.Text = CommonHelper.AssemblyProduct;
            lblSurum.Text = string.Format("Sürüm {0}", CommonHelper.AssemblyVersion);
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
