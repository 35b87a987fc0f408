namespace FenleTro.Forms
{
    partial class FrmSubeKarsilastirmaSecim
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSubeKarsilastirmaSecim));
            this.lblDepo = new DevExpress.XtraEditors.LabelControl();
            this.lblSrmMerkezi = new DevExpress.XtraEditors.LabelControl();
            this.lblAyrintilar = new System.Windows.Forms.Label();
            this.lblTarihAraligi = new System.Windows.Forms.Label();
            this.dtBaslangicTarihi = new DevExpress.XtraEditors.DateEdit();
            this.dtBitisTarihi = new DevExpress.XtraEditors.DateEdit();
            this.chbVergiDahilRaporlama = new DevExpress.XtraEditors.CheckEdit();
            this.chbPos = new DevExpress.XtraEditors.CheckEdit();
            this.clbSrmMerkezi = new CheckedListBoxControlExt();
            this.clbDepo = new CheckedListBoxControlExt();
            this.chbToplamSifirOlanGizlensin = new DevExpress.XtraEditors.CheckEdit();
            this.rgSecim = new DevExpress.XtraEditors.RadioGroup();
            this.lblRaporlama = new DevExpress.XtraEditors.LabelControl();
            this.lblTarihAra = new DevExpress.XtraEditors.LabelControl();
            this.txtDepoFiltresi = new DevExpress.XtraEditors.TextEdit();
            this.txtSorumlulukFiltresi = new DevExpress.XtraEditors.TextEdit();
            this.chbDigerleri = new DevExpress.XtraEditors.CheckEdit();
            this.cmbKayitSayisi = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblKayitSayisi = new DevExpress.XtraEditors.LabelControl();
            this.btnKapat = new DevExpress.XtraEditors.SimpleButton();
            this.btnRaporla = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtBaslangicTarihi.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBaslangicTarihi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBitisTarihi.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBitisTarihi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbVergiDahilRaporlama.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbSrmMerkezi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbDepo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbToplamSifirOlanGizlensin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgSecim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepoFiltresi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSorumlulukFiltresi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbDigerleri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKayitSayisi.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDepo
            // 
            this.lblDepo.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDepo.Location = new System.Drawing.Point(105, 15);
            this.lblDepo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lblDepo.Name = "lblDepo";
            this.lblDepo.Size = new System.Drawing.Size(100, 14);
            this.lblDepo.TabIndex = 0;
            this.lblDepo.Text = "Depo Numaraları";
            // 
            // lblSrmMerkezi
            // 
            this.lblSrmMerkezi.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblSrmMerkezi.Location = new System.Drawing.Point(105, 133);
            this.lblSrmMerkezi.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lblSrmMerkezi.Name = "lblSrmMerkezi";
            this.lblSrmMerkezi.Size = new System.Drawing.Size(119, 14);
            this.lblSrmMerkezi.TabIndex = 3;
            this.lblSrmMerkezi.Text = "Sorumluluk Merkezi";
            // 
            // lblAyrintilar
            // 
            this.lblAyrintilar.AutoSize = true;
            this.lblAyrintilar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblAyrintilar.Location = new System.Drawing.Point(102, 365);
            this.lblAyrintilar.Name = "lblAyrintilar";
            this.lblAyrintilar.Size = new System.Drawing.Size(63, 14);
            this.lblAyrintilar.TabIndex = 12;
            this.lblAyrintilar.Text = "Ayrıntılar";
            // 
            // lblTarihAraligi
            // 
            this.lblTarihAraligi.AutoSize = true;
            this.lblTarihAraligi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTarihAraligi.Location = new System.Drawing.Point(102, 334);
            this.lblTarihAraligi.Name = "lblTarihAraligi";
            this.lblTarihAraligi.Size = new System.Drawing.Size(79, 14);
            this.lblTarihAraligi.TabIndex = 8;
            this.lblTarihAraligi.Text = "Tarih Aralığı";
            // 
            // dtBaslangicTarihi
            // 
            this.dtBaslangicTarihi.EditValue = null;
            this.dtBaslangicTarihi.Location = new System.Drawing.Point(278, 328);
            this.dtBaslangicTarihi.Name = "dtBaslangicTarihi";
            this.dtBaslangicTarihi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBaslangicTarihi.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBaslangicTarihi.Properties.EditFormat.FormatString = "dd.MM.yyyy";
            this.dtBaslangicTarihi.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtBaslangicTarihi.Properties.Mask.EditMask = "dd.MM.yyyy";
            this.dtBaslangicTarihi.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtBaslangicTarihi.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtBaslangicTarihi.Size = new System.Drawing.Size(150, 20);
            this.dtBaslangicTarihi.TabIndex = 9;
            // 
            // dtBitisTarihi
            // 
            this.dtBitisTarihi.EditValue = null;
            this.dtBitisTarihi.Location = new System.Drawing.Point(455, 328);
            this.dtBitisTarihi.Name = "dtBitisTarihi";
            this.dtBitisTarihi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBitisTarihi.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBitisTarihi.Properties.EditFormat.FormatString = "dd.MM.yyyy";
            this.dtBitisTarihi.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtBitisTarihi.Properties.Mask.EditMask = "dd.MM.yyyy";
            this.dtBitisTarihi.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtBitisTarihi.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtBitisTarihi.Size = new System.Drawing.Size(150, 20);
            this.dtBitisTarihi.TabIndex = 11;
            // 
            // chbVergiDahilRaporlama
            // 
            this.chbVergiDahilRaporlama.Location = new System.Drawing.Point(278, 362);
            this.chbVergiDahilRaporlama.Name = "chbVergiDahilRaporlama";
            this.chbVergiDahilRaporlama.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chbVergiDahilRaporlama.Properties.Appearance.Options.UseFont = true;
            this.chbVergiDahilRaporlama.Properties.Caption = "KDV Dahil Raporlama";
            this.chbVergiDahilRaporlama.Size = new System.Drawing.Size(200, 19);
            this.chbVergiDahilRaporlama.TabIndex = 13;
            // 
            // chbPos
            // 
            this.chbPos.Location = new System.Drawing.Point(278, 388);
            this.chbPos.Name = "chbPos";
            this.chbPos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chbPos.Properties.Appearance.Options.UseFont = true;
            this.chbPos.Properties.Caption = "Sadece Pos Satışları Raporlansın";
            this.chbPos.Size = new System.Drawing.Size(200, 19);
            this.chbPos.TabIndex = 14;
            // 
            // clbSrmMerkezi
            // 
            this.clbSrmMerkezi.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.clbSrmMerkezi.Appearance.Options.UseFont = true;
            this.clbSrmMerkezi.Location = new System.Drawing.Point(278, 151);
            this.clbSrmMerkezi.Name = "clbSrmMerkezi";
            this.clbSrmMerkezi.Size = new System.Drawing.Size(327, 89);
            this.clbSrmMerkezi.TabIndex = 5;
            // 
            // clbDepo
            // 
            this.clbDepo.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.clbDepo.Appearance.Options.UseFont = true;
            this.clbDepo.Location = new System.Drawing.Point(278, 33);
            this.clbDepo.Name = "clbDepo";
            this.clbDepo.Size = new System.Drawing.Size(327, 89);
            this.clbDepo.TabIndex = 2;
            // 
            // chbToplamSifirOlanGizlensin
            // 
            this.chbToplamSifirOlanGizlensin.Location = new System.Drawing.Point(278, 414);
            this.chbToplamSifirOlanGizlensin.Name = "chbToplamSifirOlanGizlensin";
            this.chbToplamSifirOlanGizlensin.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chbToplamSifirOlanGizlensin.Properties.Appearance.Options.UseFont = true;
            this.chbToplamSifirOlanGizlensin.Properties.Caption = "Toplamı 0 olanlar gösterilmesin";
            this.chbToplamSifirOlanGizlensin.Size = new System.Drawing.Size(200, 19);
            this.chbToplamSifirOlanGizlensin.TabIndex = 15;
            // 
            // rgSecim
            // 
            this.rgSecim.Location = new System.Drawing.Point(278, 253);
            this.rgSecim.Name = "rgSecim";
            this.rgSecim.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Mağaza Alanına Göre Gösterim"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Müşteriye Göre Gösterim")});
            this.rgSecim.Size = new System.Drawing.Size(188, 69);
            this.rgSecim.TabIndex = 7;
            // 
            // lblRaporlama
            // 
            this.lblRaporlama.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblRaporlama.Location = new System.Drawing.Point(105, 253);
            this.lblRaporlama.Name = "lblRaporlama";
            this.lblRaporlama.Size = new System.Drawing.Size(97, 14);
            this.lblRaporlama.TabIndex = 6;
            this.lblRaporlama.Text = "Raporlama Şekli";
            // 
            // lblTarihAra
            // 
            this.lblTarihAra.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTarihAra.Location = new System.Drawing.Point(440, 331);
            this.lblTarihAra.Name = "lblTarihAra";
            this.lblTarihAra.Size = new System.Drawing.Size(5, 13);
            this.lblTarihAra.TabIndex = 10;
            this.lblTarihAra.Text = "-";
            // 
            // txtDepoFiltresi
            // 
            this.txtDepoFiltresi.Location = new System.Drawing.Point(278, 13);
            this.txtDepoFiltresi.Name = "txtDepoFiltresi";
            this.txtDepoFiltresi.Size = new System.Drawing.Size(327, 20);
            this.txtDepoFiltresi.TabIndex = 1;
            this.txtDepoFiltresi.TextChanged += new System.EventHandler(this.txtDepoFiltresi_TextChanged);
            // 
            // txtSorumlulukFiltresi
            // 
            this.txtSorumlulukFiltresi.Location = new System.Drawing.Point(278, 131);
            this.txtSorumlulukFiltresi.Name = "txtSorumlulukFiltresi";
            this.txtSorumlulukFiltresi.Size = new System.Drawing.Size(327, 20);
            this.txtSorumlulukFiltresi.TabIndex = 4;
            this.txtSorumlulukFiltresi.TextChanged += new System.EventHandler(this.txtSorumlulukFiltresi_TextChanged);
            // 
            // chbDigerleri
            // 
            this.chbDigerleri.Location = new System.Drawing.Point(449, 448);
            this.chbDigerleri.Name = "chbDigerleri";
            this.chbDigerleri.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chbDigerleri.Properties.Appearance.Options.UseFont = true;
            this.chbDigerleri.Properties.Caption = "Diğer Kayıtlar Gösterilsin";
            this.chbDigerleri.Size = new System.Drawing.Size(156, 19);
            this.chbDigerleri.TabIndex = 18;
            // 
            // cmbKayitSayisi
            // 
            this.cmbKayitSayisi.Location = new System.Drawing.Point(279, 449);
            this.cmbKayitSayisi.Name = "cmbKayitSayisi";
            this.cmbKayitSayisi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbKayitSayisi.Properties.Items.AddRange(new object[] {
            "3",
            "5",
            "10",
            "20",
            "30",
            "40",
            "50"});
            this.cmbKayitSayisi.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbKayitSayisi.Size = new System.Drawing.Size(121, 20);
            this.cmbKayitSayisi.TabIndex = 17;
            // 
            // lblKayitSayisi
            // 
            this.lblKayitSayisi.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblKayitSayisi.Location = new System.Drawing.Point(105, 451);
            this.lblKayitSayisi.Name = "lblKayitSayisi";
            this.lblKayitSayisi.Size = new System.Drawing.Size(146, 14);
            this.lblKayitSayisi.TabIndex = 16;
            this.lblKayitSayisi.Text = "Gösterilecek Kayıt Sayısı";
            // 
            // btnKapat
            // 
            this.btnKapat.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKapat.Appearance.Options.UseFont = true;
            this.btnKapat.Image = global::FenleTro.Properties.Resources.delete_icon;
            this.btnKapat.Location = new System.Drawing.Point(500, 486);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(105, 29);
            this.btnKapat.TabIndex = 42;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // btnRaporla
            // 
            this.btnRaporla.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnRaporla.Appearance.Options.UseFont = true;
            this.btnRaporla.Image = ((System.Drawing.Image)(resources.GetObject("btnRaporla.Image")));
            this.btnRaporla.Location = new System.Drawing.Point(385, 486);
            this.btnRaporla.Name = "btnRaporla";
            this.btnRaporla.Size = new System.Drawing.Size(105, 29);
            this.btnRaporla.TabIndex = 41;
            this.btnRaporla.Text = "Raporla";
            this.btnRaporla.Click += new System.EventHandler(this.btnRaporla_Click);
            // 
            // FrmSubeKarsilastirmaSecim
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(799, 540);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.btnRaporla);
            this.Controls.Add(this.chbDigerleri);
            this.Controls.Add(this.cmbKayitSayisi);
            this.Controls.Add(this.lblKayitSayisi);
            this.Controls.Add(this.txtSorumlulukFiltresi);
            this.Controls.Add(this.txtDepoFiltresi);
            this.Controls.Add(this.lblTarihAra);
            this.Controls.Add(this.lblRaporlama);
            this.Controls.Add(this.rgSecim);
            this.Controls.Add(this.chbToplamSifirOlanGizlensin);
            this.Controls.Add(this.chbPos);
            this.Controls.Add(this.chbVergiDahilRaporlama);
            this.Controls.Add(this.dtBitisTarihi);
            this.Controls.Add(this.clbSrmMerkezi);
            this.Controls.Add(this.clbDepo);
            this.Controls.Add(this.lblAyrintilar);
            this.Controls.Add(this.lblTarihAraligi);
            this.Controls.Add(this.lblSrmMerkezi);
            this.Controls.Add(this.lblDepo);
            this.Controls.Add(this.dtBaslangicTarihi);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(201, 131);
            this.Name = "FrmSubeKarsilastirmaSecim";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Şube Karşılaştırma Seçimi";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.dtBaslangicTarihi.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBaslangicTarihi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBitisTarihi.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBitisTarihi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbVergiDahilRaporlama.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbSrmMerkezi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbDepo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbToplamSifirOlanGizlensin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgSecim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepoFiltresi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSorumlulukFiltresi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbDigerleri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKayitSayisi.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.LabelControl lblDepo;
        private DevExpress.XtraEditors.LabelControl lblSrmMerkezi;
        private System.Windows.Forms.Label lblAyrintilar;
        private System.Windows.Forms.Label lblTarihAraligi;
        private CheckedListBoxControlExt clbDepo;
        private CheckedListBoxControlExt clbSrmMerkezi;
        private DevExpress.XtraEditors.DateEdit dtBaslangicTarihi;
        private DevExpress.XtraEditors.DateEdit dtBitisTarihi;
        private DevExpress.XtraEditors.CheckEdit chbVergiDahilRaporlama;
        private DevExpress.XtraEditors.CheckEdit chbPos;
        private DevExpress.XtraEditors.CheckEdit chbToplamSifirOlanGizlensin;
        private DevExpress.XtraEditors.RadioGroup rgSecim;
        private DevExpress.XtraEditors.LabelControl lblRaporlama;
        private DevExpress.XtraEditors.LabelControl lblTarihAra;
        private DevExpress.XtraEditors.TextEdit txtDepoFiltresi;
        private DevExpress.XtraEditors.TextEdit txtSorumlulukFiltresi;
        private DevExpress.XtraEditors.CheckEdit chbDigerleri;
        private DevExpress.XtraEditors.ComboBoxEdit cmbKayitSayisi;
        private DevExpress.XtraEditors.LabelControl lblKayitSayisi;
        private DevExpress.XtraEditors.SimpleButton btnKapat;
        private DevExpress.XtraEditors.SimpleButton btnRaporla;
    }
}
