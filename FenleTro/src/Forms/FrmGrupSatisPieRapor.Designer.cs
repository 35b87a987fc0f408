namespace FenleTro.Forms
{
    partial class FrmGrupSatisPieRapor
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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDepo = new System.Windows.Forms.Label();
            this.btnKapat = new System.Windows.Forms.Button();
            this.btnRaporla = new System.Windows.Forms.Button();
            this.dtpBaslangicTarihi = new System.Windows.Forms.DateTimePicker();
            this.lblTarihAraligi = new System.Windows.Forms.Label();
            this.clbDepo = new DevExpress.XtraEditors.LookUpEdit();
            this.lblTarihAra = new System.Windows.Forms.Label();
            this.dtpBitisTarihi = new System.Windows.Forms.DateTimePicker();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbDepo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel1.Controls.Add(this.lblTarihAra);
            this.panel1.Controls.Add(this.dtpBitisTarihi);
            this.panel1.Controls.Add(this.clbDepo);
            this.panel1.Controls.Add(this.dtpBaslangicTarihi);
            this.panel1.Controls.Add(this.lblTarihAraligi);
            this.panel1.Controls.Add(this.lblDepo);
            this.panel1.Controls.Add(this.btnKapat);
            this.panel1.Controls.Add(this.btnRaporla);
            this.panel1.Location = new System.Drawing.Point(234, 281);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(790, 215);
            this.panel1.TabIndex = 1;
            // 
            // lblDepo
            // 
            this.lblDepo.AutoSize = true;
            this.lblDepo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblDepo.Location = new System.Drawing.Point(155, 13);
            this.lblDepo.Name = "lblDepo";
            this.lblDepo.Size = new System.Drawing.Size(39, 14);
            this.lblDepo.TabIndex = 18;
            this.lblDepo.Text = "Depo";
            // 
            // btnKapat
            // 
            this.btnKapat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnKapat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKapat.Image = global::FenleTro.Properties.Resources.delete_icon;
            this.btnKapat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKapat.Location = new System.Drawing.Point(464, 79);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(105, 29);
            this.btnKapat.TabIndex = 35;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.UseVisualStyleBackColor = true;
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // btnRaporla
            // 
            this.btnRaporla.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnRaporla.Image = global::FenleTro.Properties.Resources.list_icon_16x16;
            this.btnRaporla.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRaporla.Location = new System.Drawing.Point(353, 79);
            this.btnRaporla.Name = "btnRaporla";
            this.btnRaporla.Size = new System.Drawing.Size(105, 29);
            this.btnRaporla.TabIndex = 34;
            this.btnRaporla.Text = "Raporla";
            this.btnRaporla.UseVisualStyleBackColor = true;
            this.btnRaporla.Click += new System.EventHandler(this.btnRaporla_Click);
            // 
            // dtpBaslangicTarihi
            // 
            this.dtpBaslangicTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBaslangicTarihi.Location = new System.Drawing.Point(241, 37);
            this.dtpBaslangicTarihi.Name = "dtpBaslangicTarihi";
            this.dtpBaslangicTarihi.Size = new System.Drawing.Size(150, 20);
            this.dtpBaslangicTarihi.TabIndex = 43;
            // 
            // lblTarihAraligi
            // 
            this.lblTarihAraligi.AutoSize = true;
            this.lblTarihAraligi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTarihAraligi.Location = new System.Drawing.Point(155, 40);
            this.lblTarihAraligi.Name = "lblTarihAraligi";
            this.lblTarihAraligi.Size = new System.Drawing.Size(79, 14);
            this.lblTarihAraligi.TabIndex = 42;
            this.lblTarihAraligi.Text = "Tarih Aralığı";
            // 
            // clbDepo
            // 
            this.clbDepo.EditValue = "null";
            this.clbDepo.Location = new System.Drawing.Point(241, 11);
            this.clbDepo.Name = "clbDepo";
            this.clbDepo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clbDepo.Properties.NullText = "Tüm Depolar";
            this.clbDepo.Size = new System.Drawing.Size(150, 20);
            this.clbDepo.TabIndex = 44;
            // 
            // lblTarihAra
            // 
            this.lblTarihAra.AutoSize = true;
            this.lblTarihAra.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTarihAra.Location = new System.Drawing.Point(400, 41);
            this.lblTarihAra.Name = "lblTarihAra";
            this.lblTarihAra.Size = new System.Drawing.Size(12, 14);
            this.lblTarihAra.TabIndex = 45;
            this.lblTarihAra.Text = "-";
            // 
            // dtpBitisTarihi
            // 
            this.dtpBitisTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBitisTarihi.Location = new System.Drawing.Point(419, 35);
            this.dtpBitisTarihi.Name = "dtpBitisTarihi";
            this.dtpBitisTarihi.Size = new System.Drawing.Size(150, 20);
            this.dtpBitisTarihi.TabIndex = 46;
            // 
            // FrmGrupSatisPieRapor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1258, 777);
            this.Controls.Add(this.panel1);
            this.Name = "FrmGrupSatisPieRapor";
            this.Text = "FrmGrupSatisPieRapor";
            this.Load += new System.EventHandler(this.FrmGrupSatisPieRapor_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbDepo.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDepo;
        private System.Windows.Forms.Button btnKapat;
        private System.Windows.Forms.Button btnRaporla;
        private System.Windows.Forms.DateTimePicker dtpBaslangicTarihi;
        private System.Windows.Forms.Label lblTarihAraligi;
        private DevExpress.XtraEditors.LookUpEdit clbDepo;
        private System.Windows.Forms.Label lblTarihAra;
        private System.Windows.Forms.DateTimePicker dtpBitisTarihi;
    }
}
