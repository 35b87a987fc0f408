/*
 * Modal dialog that collects a company name, branch name and tax number. The constructor pre-fills
 * the three text boxes. OK validates them and stores trimmed values in the backing fields, and the
 * caller reads these through the read-only properties after ShowDialog returns.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FenleTro.Forms
{
    /// <summary>
    /// Lisans servisine gönderilecek şirket, şube ve vergi numarası bilgisini ister. İptal edilirse
    /// özellikler gelen değerleri korur.
    /// </summary>
    public partial class FrmSirketBilgisi : XtraForm
    {
        private string _sirketIsmi;
        private string _subeIsmi;
        private string _sirketVkn;

        public FrmSirketBilgisi(string sirketIsmi, string subeIsmi, string sirketVkn)
        {
            InitializeComponent();

            // Null arguments become empty strings, so the text boxes and properties never hold
            // null.
            _sirketIsmi = sirketIsmi ?? string.Empty;
            _subeIsmi = subeIsmi ?? string.Empty;
            _sirketVkn = sirketVkn ?? string.Empty;

            txtSirketIsmi.Text = _sirketIsmi;
            txtSubeIsmi.Text = _subeIsmi;
            txtSirketVkn.Text = _sirketVkn;
        }

        public string SirketIsmi
        {
            get { return _sirketIsmi; }
        }

        public string SubeIsmi
        {
            get { return _subeIsmi; }
        }

        public string SirketVkn
        {
            get { return _sirketVkn; }
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty. The form then stays open and the stored
            // values are left untouched until all three fields pass.
            if (txtSirketIsmi.Text.Trim() == string.Empty || txtSubeIsmi.Text.Trim() == string.Empty || txtSirketVkn.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Lütfen şirket ismi, şube ismi ve vergi numarası alanlarını doldurunuz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            _sirketIsmi = txtSirketIsmi.Text.Trim();
            _subeIsmi = txtSubeIsmi.Text.Trim();
            _sirketVkn = txtSirketVkn.Text.Trim();

            // DialogResult OK tells the caller that the properties now hold the new trimmed
            // values, e.g. "  Merkez " becomes "Merkez".
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
