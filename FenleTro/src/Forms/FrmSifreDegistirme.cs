/*
 * Changes the logged-in user's password in KULLANICILAR on BraneRioConn with one UPDATE. The
 * UPDATE matches both the user id and the old password, so a wrong old password leaves zero rows
 * affected. Empty fields and a mismatched repeat are rejected before the database is touched.
 * Controls are created in code by SifreKutusu.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>Şifre Değiştirme: giriş yapmış kullanıcının şifresi; eski şifre doğrulanır, yenisi iki kez yazılır.</summary>
    public class FrmSifreDegistirme : XtraForm
    {
        public FrmSifreDegistirme()
        {
            InitializeComponent();
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // Compares against exactly empty text, without trimming.
            if (txtEskiSifre.Text == "" || txtYeniSifre.Text == "" || txtYeniSifreTekrar.Text == "")
            {
                XtraMessageBox.Show("Boş bırakılamaz! Alanları kontrol ediniz! ", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Checked before the database call, so a typo in the repeat never reaches the UPDATE.
            if (txtYeniSifre.Text != txtYeniSifreTekrar.Text)
            {
                XtraMessageBox.Show("Yeni şifre ile tekrarı aynı değil.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // Three positional parameters, indexed 0 to 2, matching the names used in the
                // UPDATE.
                SqlHelper.BraneRioConn.CreateParameters(3);
                SqlHelper.BraneRioConn.AddParameters(0, "@KullaniciID", Ayarlar.KullaniciId);
                SqlHelper.BraneRioConn.AddParameters(1, "@EskiSifre", txtEskiSifre.Text);
                SqlHelper.BraneRioConn.AddParameters(2, "@YeniSifre", txtYeniSifre.Text);
                // Eski şifre yanlışsa hiçbir satır değişmez.
                if (SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "UPDATE KULLANICILAR SET Sifre=@YeniSifre WHERE KullaniciID=@KullaniciID AND Sifre=@EskiSifre") == 0)
                {
                    XtraMessageBox.Show("Eski şifrenizi yanlış girdiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Only the old password box is cleared, so the new password typed twice is
                    // kept for the retry.
                    txtEskiSifre.Text = "";
                    return;
                }
                // A success log entry is written only after a row was actually updated.
                CommonHelper.WriteLog("Şifre Değiştirme", Ayarlar.KullaniciAdSoyad + " şifresini değiştirdi.");
                XtraMessageBox.Show("Şifreniz değiştirildi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
            catch (Exception ex)
            {
                // Database errors are logged and shown, and the form stays open.
                CommonHelper.WriteLog("Şifre Değiştirme", ex.Message);
                XtraMessageBox.Show("Şifre değiştirilemedi! " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Tasarım

        private IContainer components;
        private TextEdit txtEskiSifre, txtYeniSifre, txtYeniSifreTekrar;
        private SimpleButton btnKaydet;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds a caption label and a masked text box on the same row. The label is 4 px lower so
        /// its text lines up with the box.
        /// </summary>
        private TextEdit SifreKutusu(string baslik, int y)
        {
            Controls.Add(new LabelControl { Text = baslik + " :", Location = new Point(12, y + 4), AutoSize = true });
            TextEdit txt = new TextEdit { Location = new Point(140, y), Size = new Size(180, 22), PasswordChar = '*' };
            Controls.Add(txt);
            return txt;
        }

        /// <summary>
        /// Rows sit at y 14, 44 and 74, spaced 30 px apart. The save button is right-aligned below
        /// them at x 220, which with its width of 100 ends at 320, the edge of the text boxes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 162);
            txtEskiSifre = SifreKutusu("Eski Şifre", 14);
            txtYeniSifre = SifreKutusu("Yeni Şifre", 44);
            txtYeniSifreTekrar = SifreKutusu("Yeni Şifre (Tekrar)", 74);
            btnKaydet = new SimpleButton { Text = "Kaydet", Location = new Point(220, 106), Size = new Size(100, 27) };
            btnKaydet.Click += btnKaydet_Click;
            Controls.Add(btnKaydet);
            ClientSize = new Size(336, 146);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "FrmSifreDegistirme";
            Text = "Şifre Değiştirme";
            ShowIcon = false;
        }

        #endregion
    }
}
