using FenleTro.Classes;

namespace FenleTro.Forms
{
    partial class FrmNetSatisMiktariveTutariKarsilastirmaSecim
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNetSatisMiktariveTutariKarsilastirmaSecim));
            this.lblDepo = new DevExpress.XtraEditors.LabelControl();
            this.lblSrmMerkezi = new DevExpress.XtraEditors.LabelControl();
            this.lblReyon = new DevExpress.XtraEditors.LabelControl();
            this.cmbAramaCinsi = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAyrintilar = new System.Windows.Forms.Label();
            this.lblTarihAraligi = new System.Windows.Forms.Label();
            this.lblGrupTuru = new System.Windows.Forms.Label();
            this.cmbGrupTuru = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dtBaslangicTarihi = new DevExpress.XtraEditors.DateEdit();
            this.dtBitisTarihi = new DevExpress.XtraEditors.DateEdit();
            this.txtAramaMetni = new DevExpress.XtraEditors.TextEdit();
            this.cmbAramaSekli = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chbVergiDahilRaporlama = new DevExpress.XtraEditors.CheckEdit();
            this.btnRaporla = new DevExpress.XtraEditors.SimpleButton();
            this.btnKapat = new DevExpress.XtraEditors.SimpleButton();
            this.chbTumStokKartlari = new DevExpress.XtraEditors.CheckEdit();
            this.chbPos = new DevExpress.XtraEditors.CheckEdit();
            this.chbToplamSifirOlanGizlensin = new DevExpress.XtraEditors.CheckEdit();
            this.clbSrmMerkezi = new CheckedListBoxControlExt();
            this.clbDepo = new CheckedListBoxControlExt();
            this.clbReyon = new CheckedListBoxControlExt();
            this.lblTarihAra = new DevExpress.XtraEditors.LabelControl();
            this.txtDepoFiltresi = new DevExpress.XtraEditors.TextEdit();
            this.txtSorumlulukFiltresi = new DevExpress.XtraEditors.TextEdit();
            this.txtGrupFiltresi = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAramaCinsi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGrupTuru.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBaslangicTarihi.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBaslangicTarihi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBitisTarihi.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBitisTarihi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAramaMetni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAramaSekli.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbVergiDahilRaporlama.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbTumStokKartlari.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbToplamSifirOlanGizlensin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbSrmMerkezi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbDepo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbReyon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepoFiltresi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSorumlulukFiltresi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupFiltresi.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDepo
            // 
            this.lblDepo.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDepo.Location = new System.Drawing.Point(105, 11);
            this.lblDepo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lblDepo.Name = "lblDepo";
            this.lblDepo.Size = new System.Drawing.Size(100, 14);
            this.lblDepo.TabIndex = 0;
            this.lblDepo.Text = "Depo Numaraları";
            // 
            // lblSrmMerkezi
            // 
            this.lblSrmMerkezi.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblSrmMerkezi.Location = new System.Drawing.Point(105, 128);
            this.lblSrmMerkezi.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lblSrmMerkezi.Name = "lblSrmMerkezi";
            this.lblSrmMerkezi.Size = new System.Drawing.Size(119, 14);
            this.lblSrmMerkezi.TabIndex = 3;
            this.lblSrmMerkezi.Text = "Sorumluluk Merkezi";
            // 
            // lblReyon
            // 
            this.lblReyon.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblReyon.Location = new System.Drawing.Point(105, 276);
            this.lblReyon.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lblReyon.Name = "lblReyon";
            this.lblReyon.Size = new System.Drawing.Size(39, 14);
            this.lblReyon.TabIndex = 8;
            this.lblReyon.Text = "Reyon";
            // 
            // cmbAramaCinsi
            // 
            this.cmbAramaCinsi.Location = new System.Drawing.Point(105, 392);
            this.cmbAramaCinsi.Name = "cmbAramaCinsi";
            this.cmbAramaCinsi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAramaCinsi.Properties.Items.AddRange(new object[] {
            "Stok Kodu",
            "Barkodu",
            "Stok İsmi"});
            this.cmbAramaCinsi.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbAramaCinsi.Size = new System.Drawing.Size(121, 20);
            this.cmbAramaCinsi.TabIndex = 11;
            // 
            // lblAyrintilar
            // 
            this.lblAyrintilar.AutoSize = true;
            this.lblAyrintilar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblAyrintilar.Location = new System.Drawing.Point(102, 472);
            this.lblAyrintilar.Name = "lblAyrintilar";
            this.lblAyrintilar.Size = new System.Drawing.Size(63, 14);
            this.lblAyrintilar.TabIndex = 19;
            this.lblAyrintilar.Text = "Ayrıntılar";
            // 
            // lblTarihAraligi
            // 
            this.lblTarihAraligi.AutoSize = true;
            this.lblTarihAraligi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTarihAraligi.Location = new System.Drawing.Point(102, 435);
            this.lblTarihAraligi.Name = "lblTarihAraligi";
            this.lblTarihAraligi.Size = new System.Drawing.Size(79, 14);
            this.lblTarihAraligi.TabIndex = 15;
            this.lblTarihAraligi.Text = "Tarih Aralığı";
            // 
            // lblGrupTuru
            // 
            this.lblGrupTuru.AutoSize = true;
            this.lblGrupTuru.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblGrupTuru.Location = new System.Drawing.Point(102, 253);
            this.lblGrupTuru.Name = "lblGrupTuru";
            this.lblGrupTuru.Size = new System.Drawing.Size(68, 14);
            this.lblGrupTuru.TabIndex = 6;
            this.lblGrupTuru.Text = "Grup Türü";
            // 
            // cmbGrupTuru
            // 
            this.cmbGrupTuru.Location = new System.Drawing.Point(278, 247);
            this.cmbGrupTuru.Name = "cmbGrupTuru";
            this.cmbGrupTuru.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmbGrupTuru.Properties.Appearance.Options.UseFont = true;
            this.cmbGrupTuru.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbGrupTuru.Properties.Items.AddRange(new object[] {
            "Reyon",
            "Sektör",
            "Kategori",
            "Ana Grup",
            "Alt Grup",
            "Ambalaj",
            "Marka",
            "Model",
            "Üretici",
            "Ana Sağlayıcı"});
            this.cmbGrupTuru.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbGrupTuru.Size = new System.Drawing.Size(327, 20);
            this.cmbGrupTuru.TabIndex = 7;
            this.cmbGrupTuru.SelectedIndexChanged += new System.EventHandler(this.cmbGrupTuru_SelectedIndexChanged);
            // 
            // dtBaslangicTarihi
            // 
            this.dtBaslangicTarihi.EditValue = null;
            this.dtBaslangicTarihi.Location = new System.Drawing.Point(278, 429);
            this.dtBaslangicTarihi.Name = "dtBaslangicTarihi";
            this.dtBaslangicTarihi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBaslangicTarihi.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBaslangicTarihi.Properties.EditFormat.FormatString = "MMMM yyyy";
            this.dtBaslangicTarihi.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtBaslangicTarihi.Properties.Mask.EditMask = "MMMM yyyy";
            this.dtBaslangicTarihi.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtBaslangicTarihi.Size = new System.Drawing.Size(150, 20);
            this.dtBaslangicTarihi.TabIndex = 16;
            // 
            // dtBitisTarihi
            // 
            this.dtBitisTarihi.EditValue = null;
            this.dtBitisTarihi.Location = new System.Drawing.Point(455, 429);
            this.dtBitisTarihi.Name = "dtBitisTarihi";
            this.dtBitisTarihi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBitisTarihi.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBitisTarihi.Properties.EditFormat.FormatString = "MMMM yyyy";
            this.dtBitisTarihi.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtBitisTarihi.Properties.Mask.EditMask = "MMMM yyyy";
            this.dtBitisTarihi.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtBitisTarihi.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtBitisTarihi.Size = new System.Drawing.Size(150, 20);
            this.dtBitisTarihi.TabIndex = 18;
            // 
            // txtAramaMetni
            // 
            this.txtAramaMetni.Location = new System.Drawing.Point(278, 391);
            this.txtAramaMetni.Name = "txtAramaMetni";
            this.txtAramaMetni.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtAramaMetni.Properties.Appearance.Options.UseFont = true;
            this.txtAramaMetni.Size = new System.Drawing.Size(200, 20);
            this.txtAramaMetni.TabIndex = 12;
            // 
            // cmbAramaSekli
            // 
            this.cmbAramaSekli.Location = new System.Drawing.Point(483, 391);
            this.cmbAramaSekli.Name = "cmbAramaSekli";
            this.cmbAramaSekli.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmbAramaSekli.Properties.Appearance.Options.UseFont = true;
            this.cmbAramaSekli.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAramaSekli.Properties.Items.AddRange(new object[] {
            "ile başlar",
            "içerir",
            "ile biter",
            "değerine eşittir"});
            this.cmbAramaSekli.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbAramaSekli.Size = new System.Drawing.Size(121, 20);
            this.cmbAramaSekli.TabIndex = 13;
            // 
            // chbVergiDahilRaporlama
            // 
            this.chbVergiDahilRaporlama.Location = new System.Drawing.Point(278, 469);
            this.chbVergiDahilRaporlama.Name = "chbVergiDahilRaporlama";
            this.chbVergiDahilRaporlama.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chbVergiDahilRaporlama.Properties.Appearance.Options.UseFont = true;
            this.chbVergiDahilRaporlama.Properties.Caption = "KDV Dahil Raporlama";
            this.chbVergiDahilRaporlama.Size = new System.Drawing.Size(200, 19);
            this.chbVergiDahilRaporlama.TabIndex = 20;
            // 
            // btnRaporla
            // 
            this.btnRaporla.Image = ((System.Drawing.Image)(resources.GetObject("btnRaporla.Image")));
            this.btnRaporla.Location = new System.Drawing.Point(396, 588);
            this.btnRaporla.Name = "btnRaporla";
            this.btnRaporla.Size = new System.Drawing.Size(100, 40);
            this.btnRaporla.TabIndex = 26;
            this.btnRaporla.Text = "Raporla";
            this.btnRaporla.Click += new System.EventHandler(this.btnRaporla_Click);
            // 
            // btnKapat
            // 
            this.btnKapat.Image = ((System.Drawing.Image)(resources.GetObject("btnKapat.Image")));
            this.btnKapat.Location = new System.Drawing.Point(502, 588);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(100, 40);
            this.btnKapat.TabIndex = 27;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // chbTumStokKartlari
            // 
            this.chbTumStokKartlari.Location = new System.Drawing.Point(610, 391);
            this.chbTumStokKartlari.Name = "chbTumStokKartlari";
            this.chbTumStokKartlari.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chbTumStokKartlari.Properties.Appearance.Options.UseFont = true;
            this.chbTumStokKartlari.Properties.Caption = "Tüm Stok Kartları";
            this.chbTumStokKartlari.Size = new System.Drawing.Size(177, 19);
            this.chbTumStokKartlari.TabIndex = 14;
            this.chbTumStokKartlari.CheckedChanged += new System.EventHandler(this.chbTumStokKartlari_CheckedChanged);
            // 
            // chbPos
            // 
            this.chbPos.Location = new System.Drawing.Point(278, 495);
            this.chbPos.Name = "chbPos";
            this.chbPos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chbPos.Properties.Appearance.Options.UseFont = true;
            this.chbPos.Properties.Caption = "Sadece Pos Satışları Raporlansın";
            this.chbPos.Size = new System.Drawing.Size(200, 19);
            this.chbPos.TabIndex = 21;
            // 
            // chbToplamSifirOlanGizlensin
            // 
            this.chbToplamSifirOlanGizlensin.Location = new System.Drawing.Point(278, 521);
            this.chbToplamSifirOlanGizlensin.Name = "chbToplamSifirOlanGizlensin";
            this.chbToplamSifirOlanGizlensin.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chbToplamSifirOlanGizlensin.Properties.Appearance.Options.UseFont = true;
            this.chbToplamSifirOlanGizlensin.Properties.Caption = "Toplamı 0 olanlar gösterilmesin";
            this.chbToplamSifirOlanGizlensin.Size = new System.Drawing.Size(200, 19);
            this.chbToplamSifirOlanGizlensin.TabIndex = 22;
            // 
            // clbSrmMerkezi
            // 
            this.clbSrmMerkezi.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.clbSrmMerkezi.Appearance.Options.UseFont = true;
            this.clbSrmMerkezi.Location = new System.Drawing.Point(278, 146);
            this.clbSrmMerkezi.Name = "clbSrmMerkezi";
            this.clbSrmMerkezi.Size = new System.Drawing.Size(327, 89);
            this.clbSrmMerkezi.TabIndex = 5;
            // 
            // clbDepo
            // 
            this.clbDepo.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.clbDepo.Appearance.Options.UseFont = true;
            this.clbDepo.Location = new System.Drawing.Point(278, 29);
            this.clbDepo.Name = "clbDepo";
            this.clbDepo.Size = new System.Drawing.Size(327, 89);
            this.clbDepo.TabIndex = 2;
            // 
            // clbReyon
            // 
            this.clbReyon.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.clbReyon.Appearance.Options.UseFont = true;
            this.clbReyon.Location = new System.Drawing.Point(278, 294);
            this.clbReyon.Name = "clbReyon";
            this.clbReyon.Size = new System.Drawing.Size(327, 89);
            this.clbReyon.TabIndex = 10;
            // 
            // lblTarihAra
            // 
            this.lblTarihAra.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTarihAra.Location = new System.Drawing.Point(437, 432);
            this.lblTarihAra.Name = "lblTarihAra";
            this.lblTarihAra.Size = new System.Drawing.Size(5, 13);
            this.lblTarihAra.TabIndex = 17;
            this.lblTarihAra.Text = "-";
            // 
            // txtDepoFiltresi
            // 
            this.txtDepoFiltresi.Location = new System.Drawing.Point(278, 9);
            this.txtDepoFiltresi.Name = "txtDepoFiltresi";
            this.txtDepoFiltresi.Size = new System.Drawing.Size(327, 20);
            this.txtDepoFiltresi.TabIndex = 1;
            this.txtDepoFiltresi.TextChanged += new System.EventHandler(this.txtDepoFiltresi_TextChanged);
            // 
            // txtSorumlulukFiltresi
            // 
            this.txtSorumlulukFiltresi.Location = new System.Drawing.Point(278, 126);
            this.txtSorumlulukFiltresi.Name = "txtSorumlulukFiltresi";
            this.txtSorumlulukFiltresi.Size = new System.Drawing.Size(327, 20);
            this.txtSorumlulukFiltresi.TabIndex = 4;
            this.txtSorumlulukFiltresi.TextChanged += new System.EventHandler(this.txtSorumlulukFiltresi_TextChanged);
            // 
            // txtGrupFiltresi
            // 
            this.txtGrupFiltresi.Location = new System.Drawing.Point(278, 274);
            this.txtGrupFiltresi.Name = "txtGrupFiltresi";
            this.txtGrupFiltresi.Size = new System.Drawing.Size(327, 20);
            this.txtGrupFiltresi.TabIndex = 9;
            this.txtGrupFiltresi.TextChanged += new System.EventHandler(this.txtGrupFiltresi_TextChanged);
            // 
            // FrmNetSatisMiktariveTutariKarsilastirmaSecim
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(799, 653);
            this.Controls.Add(this.txtGrupFiltresi);
            this.Controls.Add(this.txtSorumlulukFiltresi);
            this.Controls.Add(this.txtDepoFiltresi);
            this.Controls.Add(this.lblTarihAra);
            this.Controls.Add(this.clbReyon);
            this.Controls.Add(this.chbToplamSifirOlanGizlensin);
            this.Controls.Add(this.chbPos);
            this.Controls.Add(this.chbTumStokKartlari);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.btnRaporla);
            this.Controls.Add(this.chbVergiDahilRaporlama);
            this.Controls.Add(this.cmbAramaSekli);
            this.Controls.Add(this.txtAramaMetni);
            this.Controls.Add(this.dtBitisTarihi);
            this.Controls.Add(this.cmbGrupTuru);
            this.Controls.Add(this.clbSrmMerkezi);
            this.Controls.Add(this.lblGrupTuru);
            this.Controls.Add(this.clbDepo);
            this.Controls.Add(this.lblAyrintilar);
            this.Controls.Add(this.lblTarihAraligi);
            this.Controls.Add(this.cmbAramaCinsi);
            this.Controls.Add(this.lblReyon);
            this.Controls.Add(this.lblSrmMerkezi);
            this.Controls.Add(this.lblDepo);
            this.Controls.Add(this.dtBaslangicTarihi);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(201, 131);
            this.Name = "FrmNetSatisMiktariveTutariKarsilastirmaSecim";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Net Satış Miktarı ve Tutarı Karşılaştırma Seçimi";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.cmbAramaCinsi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGrupTuru.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBaslangicTarihi.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBaslangicTarihi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBitisTarihi.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBitisTarihi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAramaMetni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAramaSekli.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbVergiDahilRaporlama.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbTumStokKartlari.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbToplamSifirOlanGizlensin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbSrmMerkezi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbDepo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbReyon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepoFiltresi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSorumlulukFiltresi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupFiltresi.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblDepo;
        private DevExpress.XtraEditors.LabelControl lblSrmMerkezi;
        private DevExpress.XtraEditors.LabelControl lblReyon;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAramaCinsi;
        private System.Windows.Forms.Label lblAyrintilar;
        private System.Windows.Forms.Label lblTarihAraligi;
        private CheckedListBoxControlExt clbDepo;
        private System.Windows.Forms.Label lblGrupTuru;
        private CheckedListBoxControlExt clbSrmMerkezi;
        private DevExpress.XtraEditors.ComboBoxEdit cmbGrupTuru;
        private DevExpress.XtraEditors.DateEdit dtBaslangicTarihi;
        private DevExpress.XtraEditors.DateEdit dtBitisTarihi;
        private DevExpress.XtraEditors.TextEdit txtAramaMetni;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAramaSekli;
        private DevExpress.XtraEditors.CheckEdit chbVergiDahilRaporlama;
        private DevExpress.XtraEditors.SimpleButton btnRaporla;
        private DevExpress.XtraEditors.SimpleButton btnKapat;
        private DevExpress.XtraEditors.CheckEdit chbTumStokKartlari;
        private DevExpress.XtraEditors.CheckEdit chbPos;
        private DevExpress.XtraEditors.CheckEdit chbToplamSifirOlanGizlensin;
        private CheckedListBoxControlExt clbReyon;
        private DevExpress.XtraEditors.LabelControl lblTarihAra;
        private DevExpress.XtraEditors.TextEdit txtDepoFiltresi;
        private DevExpress.XtraEditors.TextEdit txtSorumlulukFiltresi;
        private DevExpress.XtraEditors.TextEdit txtGrupFiltresi;
    }
}
