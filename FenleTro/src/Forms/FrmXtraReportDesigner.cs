/*
 * Edits one report template file in the designer panel and writes it back to the same path. Load
 * opens the file and closes the form again if that fails, the save button writes the file, and
 * FormClosing offers to save unsaved changes and keeps the form open if the save fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UserDesigner;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Opens a .repx template in the report designer and saves it back to the same file. The callers read the file
    /// again when the dialog closes.
    /// </summary>
    public class FrmXtraReportDesigner : XtraForm
    {
        private XRDesignPanel xrDesignPanel;
        private SimpleButton btnKaydet;
        private SimpleButton btnKapat;
        private readonly string _DosyaYolu;

        /// <summary>
        /// The title shows the path being edited.
        /// </summary>
        public FrmXtraReportDesigner(string dosyaYolu)
        {
            InitializeComponent();
            _DosyaYolu = dosyaYolu;
            Text = "Taslak Tasarımı - " + dosyaYolu;
        }

        private void FrmXtraReportDesigner_Load(object sender, EventArgs e)
        {
            try
            {
                xrDesignPanel.OpenReport(_DosyaYolu);
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("FrmXtraReportDesigner_Load()", ex.Message);
                XtraMessageBox.Show("Taslak dosyası açılamadı. Lütfen taslak dosyanızı kontrol ediniz. Hata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Close is queued with BeginInvoke, so it runs after the Load handler has
                // returned.
                BeginInvoke(new Action(Close));
            }
        }

        /// <summary>
        /// On failure it shows the error and returns false, which FormClosing uses to cancel
        /// closing.
        /// </summary>
        private bool Kaydet()
        {
            try
            {
                xrDesignPanel.SaveReport(_DosyaYolu);
                return true;
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("FrmXtraReportDesigner.Kaydet()", ex.Message);
                XtraMessageBox.Show("Taslak dosyası kaydedilemedi! Hata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            if (Kaydet())
                XtraMessageBox.Show("Taslak kaydedildi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void FrmXtraReportDesigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The question is asked only when the designer reports changes. Answering No closes
            // without saving, and a failed save after Yes keeps the form open, so the edits are
            // not lost.
            if (xrDesignPanel.ReportState == ReportState.Changed
                && XtraMessageBox.Show("Taslakta yapılan değişiklikler kaydedilsin mi?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                && !Kaydet())
                e.Cancel = true;
        }

        /// <summary>
        /// Kapat returns DialogResult.Cancel and is the CancelButton, so Esc closes the form too,
        /// and both ways still pass through FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            xrDesignPanel = new XRDesignPanel();
            btnKaydet = new SimpleButton();
            btnKapat = new SimpleButton();
            var pnlAlt = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = 784 };
            SuspendLayout();

            xrDesignPanel.Dock = DockStyle.Fill;

            btnKaydet.Text = "Kaydet";
            btnKaydet.Image = Properties.Resources.ok_icon;
            btnKaydet.Size = new Size(100, 28);
            btnKaydet.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnKaydet.Location = new Point(572, 6);
            btnKaydet.Click += btnKaydet_Click;
            btnKapat.Text = "Kapat";
            btnKapat.Image = Properties.Resources.delete_icon;
            btnKapat.Size = new Size(100, 28);
            btnKapat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnKapat.Location = new Point(678, 6);
            btnKapat.DialogResult = DialogResult.Cancel;
            pnlAlt.Controls.AddRange(new Control[] { btnKaydet, btnKapat });

            ClientSize = new Size(784, 461);
            Controls.Add(xrDesignPanel);
            Controls.Add(pnlAlt);
            CancelButton = btnKapat;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += FrmXtraReportDesigner_Load;
            FormClosing += FrmXtraReportDesigner_FormClosing;
            ResumeLayout(false);
        }
    }
}
