using System.Drawing;
namespace AldaraOnlineUpdater
{
    partial class FrmAna
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAna));
            this.pbDurum = new System.Windows.Forms.ProgressBar();
            this.lstLoglar = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // pbDurum
            // 
            this.pbDurum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbDurum.Location = new System.Drawing.Point(0, 248);
            this.pbDurum.Name = "pbDurum";
            this.pbDurum.Size = new System.Drawing.Size(594, 23);
            this.pbDurum.TabIndex = 0;
            // 
            // lstLoglar
            // 
            this.lstLoglar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstLoglar.FormattingEnabled = true;
            this.lstLoglar.ItemHeight = 14;
            this.lstLoglar.Location = new System.Drawing.Point(0, 0);
            this.lstLoglar.Name = "lstLoglar";
            this.lstLoglar.Size = new System.Drawing.Size(594, 248);
            this.lstLoglar.TabIndex = 1;
            this.lstLoglar.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstLoglar_DrawItem);
            // 
            // FrmAna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 271);
            this.ControlBox = false;
            this.Controls.Add(this.lstLoglar);
            this.Controls.Add(this.pbDurum);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAna";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aldara Online Güncelleme Aracı";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.FrmAna_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar pbDurum;
        private System.Windows.Forms.ListBox lstLoglar;
    }
}
