/*
 * Collects a licence for this machine: when the form is shown, the fingerprint from UniqueValue
 * fills a read-only box and the user types two masked codes. The OK button stays disabled until
 * both codes are complete. On OK, the first code goes to AddLicence and, only if that succeeds,
 * the second goes to AddModuleInfoByCode2. The form closes on success, while Cancel either exits
 * the whole application or just closes the form, depending on yanlissaKapat.
 */
using System;
using System.Windows.Forms;

namespace FenleTro
{
    public partial class FrmLicencing : Form
    {
        readonly UniqueValue lisanslama = new UniqueValue();
        /// <summary>
        /// Starts false and becomes true only when both codes are accepted in btnTamam_Click.
        /// </summary>
        public bool lisansDurumu;
        public bool yanlissaKapat;

        public FrmLicencing(bool lisansDosyasiMevcut, bool yanlissaKapat = true)
        {
            InitializeComponent();
            this.yanlissaKapat = yanlissaKapat;

            // The warning comes from the constructor, so it appears before the dialog itself is
            // shown.
            if (lisansDosyasiMevcut)
                MessageBox.Show(
                    "Mevcut lisans bilgileriniz yanlıştır. Lütfen bilgileri tekrar giriniz.",
                    "Uyarı",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1
                    );
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            if (yanlissaKapat)
                Application.Exit();
            else
                Close();
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            // Hyphens are stripped, so each 39-character masked entry reaches UniqueValue as 32
            // characters.
            lisansDurumu = lisanslama.AddLicence(txtLisansKodu.Text.Replace("-", ""));

            if (lisansDurumu == true)
            {
                lisansDurumu = lisanslama.AddModuleInfoByCode2(txtLisansKodu2.Text.Replace("-", ""));
            }

            if (lisansDurumu)
            {
                MessageBox.Show(
                    "Program başarıyla lisanslandı.",
                    "Bilgi",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                    );

                Close();
            }
            else
                MessageBox.Show(
                    "Yanlış lisans kodu girdiniz. Lütfen girdiğiniz bilgileri kontrol ediniz.",
                    "Yanlış Lisans Bilgileri",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );

        }

        private void FrmLicencing_Shown(object sender, EventArgs e)
        {
            // The fingerprint is written to the box and tested in one step; a null or empty value
            // ends the application.
            if (string.IsNullOrEmpty(txtMakineID.Text = lisanslama.FingerPrintValue))
            {
                MessageBox.Show(
                    "Makine ID'si okunamadı, program kapatılacak!",
                    "Hata",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
                Application.Exit();
            }
            else
                txtLisansKodu.Focus();
        }

        private void txtLisansKodu_TextChanged(object sender, EventArgs e)
        {
            // Both code boxes share this handler, so an edit to either one rechecks both.
            if (
                txtLisansKodu.Text.IndexOf('_') >= 0 ||
                txtLisansKodu.Text.IndexOf(' ') >= 0 ||
                txtLisansKodu.Text.Length < 39 ||
                txtLisansKodu2.Text.IndexOf('_') >= 0 ||
                txtLisansKodu2.Text.IndexOf(' ') >= 0 ||
                txtLisansKodu2.Text.Length < 39
                )
                btnTamam.Enabled = false;
            else
                btnTamam.Enabled = true;
        }
    }
}
