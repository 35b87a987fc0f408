namespace FenleTro.Forms
{
    partial class FrmSirketBilgisi
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblSirketIsmi = new System.Windows.Forms.Label();
            this.lblSubeIsmi = new System.Windows.Forms.Label();
            this.lblSirketVkn = new System.Windows.Forms.Label();
            this.txtSirketIsmi = new System.Windows.Forms.TextBox();
            this.txtSubeIsmi = new System.Windows.Forms.TextBox();
            this.txtSirketVkn = new System.Windows.Forms.TextBox();
            this.btnTamam = new System.Windows.Forms.Button();
            this.btnIptal = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSirketIsmi
            // 
            this.lblSirketIsmi.AutoSize = true;
            this.lblSirketIsmi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSirketIsmi.Location = new System.Drawing.Point(12, 17);
            this.lblSirketIsmi.Name = "lblSirketIsmi";
            this.lblSirketIsmi.Size = new System.Drawing.Size(74, 14);
            this.lblSirketIsmi.TabIndex = 0;
            this.lblSirketIsmi.Text = "Şirket İsmi";
            // 
            // lblSubeIsmi
            // 
            this.lblSubeIsmi.AutoSize = true;
            this.lblSubeIsmi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSubeIsmi.Location = new System.Drawing.Point(12, 47);
            this.lblSubeIsmi.Name = "lblSubeIsmi";
            this.lblSubeIsmi.Size = new System.Drawing.Size(70, 14);
            this.lblSubeIsmi.TabIndex = 2;
            this.lblSubeIsmi.Text = "Şube İsmi";
            // 
            // lblSirketVkn
            // 
            this.lblSirketVkn.AutoSize = true;
            this.lblSirketVkn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSirketVkn.Location = new System.Drawing.Point(12, 77);
            this.lblSirketVkn.Name = "lblSirketVkn";
            this.lblSirketVkn.Size = new System.Drawing.Size(78, 14);
            this.lblSirketVkn.TabIndex = 4;
            this.lblSirketVkn.Text = "Vergi No";
            // 
            // txtSirketIsmi
            // 
            this.txtSirketIsmi.Location = new System.Drawing.Point(110, 14);
            this.txtSirketIsmi.MaxLength = 100;
            this.txtSirketIsmi.Name = "txtSirketIsmi";
            this.txtSirketIsmi.Size = new System.Drawing.Size(260, 22);
            this.txtSirketIsmi.TabIndex = 1;
            // 
            // txtSubeIsmi
            // 
            this.txtSubeIsmi.Location = new System.Drawing.Point(110, 44);
            this.txtSubeIsmi.MaxLength = 100;
            this.txtSubeIsmi.Name = "txtSubeIsmi";
            this.txtSubeIsmi.Size = new System.Drawing.Size(260, 22);
            this.txtSubeIsmi.TabIndex = 3;
            // 
            // txtSirketVkn
            // 
            this.txtSirketVkn.Location = new System.Drawing.Point(110, 74);
            this.txtSirketVkn.MaxLength = 11;
            this.txtSirketVkn.Name = "txtSirketVkn";
            this.txtSirketVkn.Size = new System.Drawing.Size(260, 22);
            this.txtSirketVkn.TabIndex = 5;
            // 
            // btnTamam
            // 
            this.btnTamam.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnTamam.Image = global::FenleTro.Properties.Resources.ok_icon;
            this.btnTamam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTamam.Location = new System.Drawing.Point(154, 110);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new System.Drawing.Size(105, 29);
            this.btnTamam.TabIndex = 6;
            this.btnTamam.Text = "Tamam";
            this.btnTamam.UseVisualStyleBackColor = true;
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // btnIptal
            // 
            this.btnIptal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnIptal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnIptal.Image = global::FenleTro.Properties.Resources.delete_icon;
            this.btnIptal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIptal.Location = new System.Drawing.Point(265, 110);
            this.btnIptal.Name = "btnIptal";
            this.btnIptal.Size = new System.Drawing.Size(105, 29);
            this.btnIptal.TabIndex = 7;
            this.btnIptal.Text = "İptal";
            this.btnIptal.UseVisualStyleBackColor = true;
            this.btnIptal.Click += new System.EventHandler(this.btnIptal_Click);
            // 
            // FrmSirketBilgisi
            // 
            this.AcceptButton = this.btnTamam;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnIptal;
            this.ClientSize = new System.Drawing.Size(384, 151);
            this.Controls.Add(this.btnIptal);
            this.Controls.Add(this.btnTamam);
            this.Controls.Add(this.txtSirketVkn);
            this.Controls.Add(this.txtSubeIsmi);
            this.Controls.Add(this.txtSirketIsmi);
            this.Controls.Add(this.lblSirketVkn);
            this.Controls.Add(this.lblSubeIsmi);
            this.Controls.Add(this.lblSirketIsmi);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSirketBilgisi";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Şirket Bilgileri";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSirketIsmi;
        private System.Windows.Forms.Label lblSubeIsmi;
        private System.Windows.Forms.Label lblSirketVkn;
        private System.Windows.Forms.TextBox txtSirketIsmi;
        private System.Windows.Forms.TextBox txtSubeIsmi;
        private System.Windows.Forms.TextBox txtSirketVkn;
        private System.Windows.Forms.Button btnTamam;
        private System.Windows.Forms.Button btnIptal;
    }
}
