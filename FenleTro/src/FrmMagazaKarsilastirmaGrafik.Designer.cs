namespace FenleTro
{
    partial class FrmMagazaKarsilastirmaGrafik
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.DashboardWin.DashboardViewer dashboardViewer1;
        private DevExpress.XtraEditors.PanelControl pnlAltPanel;
        private DevExpress.XtraEditors.PanelControl pnlSagPanel;
        private DevExpress.XtraEditors.SimpleButton btnKapat;
        private DevExpress.XtraEditors.SimpleButton btnPdf;
        private DevExpress.XtraEditors.SimpleButton btnYazdir;
        private DevExpress.XtraEditors.SimpleButton btnResim;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMagazaKarsilastirmaGrafik));
            this.dashboardViewer1 = new DevExpress.DashboardWin.DashboardViewer(this.components);
            this.pnlAltPanel = new DevExpress.XtraEditors.PanelControl();
            this.pnlSagPanel = new DevExpress.XtraEditors.PanelControl();
            this.btnKapat = new DevExpress.XtraEditors.SimpleButton();
            this.btnPdf = new DevExpress.XtraEditors.SimpleButton();
            this.btnYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.btnResim = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardViewer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAltPanel)).BeginInit();
            this.pnlAltPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSagPanel)).BeginInit();
            this.pnlSagPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dashboardViewer1
            // 
            this.dashboardViewer1.DashboardSource = "FenleTro.DashboardMagazaAlaninaGöreKarsilastirma";
            this.dashboardViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardViewer1.Location = new System.Drawing.Point(0, 0);
            this.dashboardViewer1.Name = "dashboardViewer1";
            this.dashboardViewer1.PrintingOptions.FontInfo.GdiCharSet = ((byte)(0));
            this.dashboardViewer1.PrintingOptions.FontInfo.Name = null;
            this.dashboardViewer1.Size = new System.Drawing.Size(695, 401);
            this.dashboardViewer1.TabIndex = 0;
            this.dashboardViewer1.ConfigureDataConnection += new DevExpress.DataAccess.ConfigureDataConnectionEventHandler(this.dashboardViewer1_ConfigureDataConnection);
            this.dashboardViewer1.CustomParameters += new DevExpress.DashboardCommon.CustomParametersEventHandler(this.dashboardViewer1_CustomParameters);
            // 
            // pnlAltPanel
            // 
            this.pnlAltPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlAltPanel.Controls.Add(this.pnlSagPanel);
            this.pnlAltPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAltPanel.Location = new System.Drawing.Point(0, 401);
            this.pnlAltPanel.Name = "pnlAltPanel";
            this.pnlAltPanel.Size = new System.Drawing.Size(695, 65);
            this.pnlAltPanel.TabIndex = 1;
            // 
            // pnlSagPanel
            // 
            this.pnlSagPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSagPanel.Controls.Add(this.btnKapat);
            this.pnlSagPanel.Controls.Add(this.btnPdf);
            this.pnlSagPanel.Controls.Add(this.btnYazdir);
            this.pnlSagPanel.Controls.Add(this.btnResim);
            this.pnlSagPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSagPanel.Location = new System.Drawing.Point(134, 0);
            this.pnlSagPanel.Name = "pnlSagPanel";
            this.pnlSagPanel.Size = new System.Drawing.Size(561, 65);
            this.pnlSagPanel.TabIndex = 4;
            // 
            // btnKapat
            // 
            this.btnKapat.Image = ((System.Drawing.Image)(resources.GetObject("btnKapat.Image")));
            this.btnKapat.Location = new System.Drawing.Point(419, 13);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(130, 40);
            this.btnKapat.TabIndex = 3;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Image = ((System.Drawing.Image)(resources.GetObject("btnPdf.Image")));
            this.btnPdf.Location = new System.Drawing.Point(14, 13);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(130, 40);
            this.btnPdf.TabIndex = 0;
            this.btnPdf.Text = "Pdf Olarak Kaydet";
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnYazdir
            // 
            this.btnYazdir.Image = ((System.Drawing.Image)(resources.GetObject("btnYazdir.Image")));
            this.btnYazdir.Location = new System.Drawing.Point(284, 13);
            this.btnYazdir.Name = "btnYazdir";
            this.btnYazdir.Size = new System.Drawing.Size(130, 40);
            this.btnYazdir.TabIndex = 2;
            this.btnYazdir.Text = "Yazdır";
            this.btnYazdir.Click += new System.EventHandler(this.btnYazdir_Click);
            // 
            // btnResim
            // 
            this.btnResim.Image = ((System.Drawing.Image)(resources.GetObject("btnResim.Image")));
            this.btnResim.Location = new System.Drawing.Point(149, 13);
            this.btnResim.Name = "btnResim";
            this.btnResim.Size = new System.Drawing.Size(130, 40);
            this.btnResim.TabIndex = 1;
            this.btnResim.Text = "Resim Olarak Kaydet";
            this.btnResim.Click += new System.EventHandler(this.btnResim_Click);
            // 
            // FrmMagazaKarsilastirmaGrafik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 466);
            this.Controls.Add(this.dashboardViewer1);
            this.Controls.Add(this.pnlAltPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMagazaKarsilastirmaGrafik";
            this.Text = "Mağazaya Göre Gösterim Grafiği";
            ((System.ComponentModel.ISupportInitialize)(this.dashboardViewer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAltPanel)).EndInit();
            this.pnlAltPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSagPanel)).EndInit();
            this.pnlSagPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
