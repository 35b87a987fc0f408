namespace FenleTro.Forms
{
    partial class FrmHaftalikGunlukSatislar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHaftalikGunlukSatislar));
            this.lblTarihAraligi = new System.Windows.Forms.Label();
            this.dtpBaslangicTarihi = new System.Windows.Forms.DateTimePicker();
            this.dtpBitisTarihi = new System.Windows.Forms.DateTimePicker();
            this.lblTarihAra = new System.Windows.Forms.Label();
            this.chbTumTarihler = new System.Windows.Forms.CheckBox();
            this.btnKapat = new System.Windows.Forms.Button();
            this.btnRaporla = new System.Windows.Forms.Button();
            this.lblDepo = new System.Windows.Forms.Label();
            this.clbDepo = new System.Windows.Forms.CheckedListBox();
            this.chbTumDepolar = new System.Windows.Forms.CheckBox();
            this.lblAyrintilar = new System.Windows.Forms.Label();
            this.chbVergiDahilRaporlama = new System.Windows.Forms.CheckBox();
            this.txtDepoFiltresi = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblTarihAraligi
            // 
            this.lblTarihAraligi.AutoSize = true;
            this.lblTarihAraligi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTarihAraligi.Location = new System.Drawing.Point(235, 131);
            this.lblTarihAraligi.Name = "lblTarihAraligi";
            this.lblTarihAraligi.Size = new System.Drawing.Size(79, 14);
            this.lblTarihAraligi.TabIndex = 4;
            this.lblTarihAraligi.Text = "Tarih Aralığı";
            // 
            // dtpBaslangicTarihi
            // 
            this.dtpBaslangicTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBaslangicTarihi.Location = new System.Drawing.Point(320, 128);
            this.dtpBaslangicTarihi.Name = "dtpBaslangicTarihi";
            this.dtpBaslangicTarihi.Size = new System.Drawing.Size(150, 22);
            this.dtpBaslangicTarihi.TabIndex = 5;
            // 
            // dtpBitisTarihi
            // 
            this.dtpBitisTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBitisTarihi.Location = new System.Drawing.Point(498, 128);
            this.dtpBitisTarihi.Name = "dtpBitisTarihi";
            this.dtpBitisTarihi.Size = new System.Drawing.Size(150, 22);
            this.dtpBitisTarihi.TabIndex = 7;
            // 
            // lblTarihAra
            // 
            this.lblTarihAra.AutoSize = true;
            this.lblTarihAra.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTarihAra.Location = new System.Drawing.Point(478, 134);
            this.lblTarihAra.Name = "lblTarihAra";
            this.lblTarihAra.Size = new System.Drawing.Size(12, 14);
            this.lblTarihAra.TabIndex = 6;
            this.lblTarihAra.Text = "-";
            // 
            // chbTumTarihler
            // 
            this.chbTumTarihler.AutoSize = true;
            this.chbTumTarihler.Location = new System.Drawing.Point(653, 130);
            this.chbTumTarihler.Name = "chbTumTarihler";
            this.chbTumTarihler.Size = new System.Drawing.Size(95, 18);
            this.chbTumTarihler.TabIndex = 8;
            this.chbTumTarihler.Text = "Tüm Tarihler";
            this.chbTumTarihler.UseVisualStyleBackColor = true;
            this.chbTumTarihler.Visible = false;
            this.chbTumTarihler.CheckedChanged += new System.EventHandler(this.chbTumTarihler_CheckedChanged);
            // 
            // btnKapat
            // 
            this.btnKapat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnKapat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKapat.Image = global::FenleTro.Properties.Resources.delete_icon;
            this.btnKapat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKapat.Location = new System.Drawing.Point(543, 180);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(105, 29);
            this.btnKapat.TabIndex = 12;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.UseVisualStyleBackColor = true;
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // btnRaporla
            // 
            this.btnRaporla.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnRaporla.Image = global::FenleTro.Properties.Resources.list_icon_16x16;
            this.btnRaporla.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRaporla.Location = new System.Drawing.Point(432, 180);
            this.btnRaporla.Name = "btnRaporla";
            this.btnRaporla.Size = new System.Drawing.Size(105, 29);
            this.btnRaporla.TabIndex = 11;
            this.btnRaporla.Text = "Raporla";
            this.btnRaporla.UseVisualStyleBackColor = true;
            this.btnRaporla.Click += new System.EventHandler(this.btnRaporla_Click);
            // 
            // lblDepo
            // 
            this.lblDepo.AutoSize = true;
            this.lblDepo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblDepo.Location = new System.Drawing.Point(235, 15);
            this.lblDepo.Name = "lblDepo";
            this.lblDepo.Size = new System.Drawing.Size(39, 14);
            this.lblDepo.TabIndex = 0;
            this.lblDepo.Text = "Depo";
            // 
            // clbDepo
            // 
            this.clbDepo.CheckOnClick = true;
            this.clbDepo.FormattingEnabled = true;
            this.clbDepo.Location = new System.Drawing.Point(320, 33);
            this.clbDepo.Name = "clbDepo";
            this.clbDepo.Size = new System.Drawing.Size(327, 89);
            this.clbDepo.TabIndex = 2;
            this.clbDepo.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbDepo_ItemCheck);
            // 
            // chbTumDepolar
            // 
            this.chbTumDepolar.AutoSize = true;
            this.chbTumDepolar.Location = new System.Drawing.Point(653, 33);
            this.chbTumDepolar.Name = "chbTumDepolar";
            this.chbTumDepolar.Size = new System.Drawing.Size(96, 18);
            this.chbTumDepolar.TabIndex = 3;
            this.chbTumDepolar.Text = "Tüm Depolar";
            this.chbTumDepolar.UseVisualStyleBackColor = true;
            this.chbTumDepolar.CheckedChanged += new System.EventHandler(this.chbTumDepolar_CheckedChanged);
            // 
            // lblAyrintilar
            // 
            this.lblAyrintilar.AutoSize = true;
            this.lblAyrintilar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblAyrintilar.Location = new System.Drawing.Point(235, 157);
            this.lblAyrintilar.Name = "lblAyrintilar";
            this.lblAyrintilar.Size = new System.Drawing.Size(63, 14);
            this.lblAyrintilar.TabIndex = 9;
            this.lblAyrintilar.Text = "Ayrıntılar";
            // 
            // chbVergiDahilRaporlama
            // 
            this.chbVergiDahilRaporlama.AutoSize = true;
            this.chbVergiDahilRaporlama.Location = new System.Drawing.Point(320, 156);
            this.chbVergiDahilRaporlama.Name = "chbVergiDahilRaporlama";
            this.chbVergiDahilRaporlama.Size = new System.Drawing.Size(137, 18);
            this.chbVergiDahilRaporlama.TabIndex = 10;
            this.chbVergiDahilRaporlama.Text = "KDV Dahil Raporlama";
            this.chbVergiDahilRaporlama.UseVisualStyleBackColor = true;
            // 
            // txtDepoFiltresi
            // 
            this.txtDepoFiltresi.Location = new System.Drawing.Point(320, 12);
            this.txtDepoFiltresi.Name = "txtDepoFiltresi";
            this.txtDepoFiltresi.Size = new System.Drawing.Size(327, 22);
            this.txtDepoFiltresi.TabIndex = 1;
            this.txtDepoFiltresi.TextChanged += new System.EventHandler(this.txtDepoFiltresi_TextChanged);
            // 
            // FrmHaftalikGunlukSatislar
            // 
            this.AcceptButton = this.btnRaporla;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnKapat;
            this.ClientSize = new System.Drawing.Size(984, 301);
            this.Controls.Add(this.txtDepoFiltresi);
            this.Controls.Add(this.lblAyrintilar);
            this.Controls.Add(this.chbVergiDahilRaporlama);
            this.Controls.Add(this.chbTumDepolar);
            this.Controls.Add(this.clbDepo);
            this.Controls.Add(this.lblDepo);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.btnRaporla);
            this.Controls.Add(this.chbTumTarihler);
            this.Controls.Add(this.lblTarihAra);
            this.Controls.Add(this.dtpBitisTarihi);
            this.Controls.Add(this.dtpBaslangicTarihi);
            this.Controls.Add(this.lblTarihAraligi);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmHaftalikGunlukSatislar";
            this.ShowIcon = false;
            this.Text = "Haftalık / Günlük Satış Toplamları Raporu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblTarihAraligi;
        private System.Windows.Forms.DateTimePicker dtpBaslangicTarihi;
        private System.Windows.Forms.DateTimePicker dtpBitisTarihi;
        private System.Windows.Forms.Label lblTarihAra;
        private System.Windows.Forms.CheckBox chbTumTarihler;
        private System.Windows.Forms.Button btnKapat;
        private System.Windows.Forms.Button btnRaporla;
        private System.Windows.Forms.Label lblDepo;
        private System.Windows.Forms.CheckedListBox clbDepo;
        private System.Windows.Forms.CheckBox chbTumDepolar;
        private System.Windows.Forms.Label lblAyrintilar;
        private System.Windows.Forms.CheckBox chbVergiDahilRaporlama;
        private System.Windows.Forms.TextBox txtDepoFiltresi;
    }
}
