namespace FenleTro.Forms
{
    partial class FrmSubeYazdirmaParametreleri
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
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule4 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSubeYazdirmaParametreleri));
            this.lblYaziciYolu = new DevExpress.XtraEditors.LabelControl();
            this.lblDurum = new DevExpress.XtraEditors.LabelControl();
            this.txtYaziciYolu = new DevExpress.XtraEditors.ButtonEdit();
            this.chbDurum = new DevExpress.XtraEditors.CheckEdit();
            this.btnEkle = new DevExpress.XtraEditors.SimpleButton();
            this.btnSil = new DevExpress.XtraEditors.SimpleButton();
            this.btnFormuTemizle = new DevExpress.XtraEditors.SimpleButton();
            this.btnGuncelle = new DevExpress.XtraEditors.SimpleButton();
            this.vpYazdirmaSorgulama = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.cmbSube = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbYazdirmaParametreleri = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbCokluEtiketTipi = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbYazdirmaParametreleriYerli = new DevExpress.XtraEditors.LookUpEdit();
            this.chbTartiliUrunEtiketi = new DevExpress.XtraEditors.CheckEdit();
            this.lblTartiliUrunEtiketi = new DevExpress.XtraEditors.LabelControl();
            this.lblAvantajUrunEtiketi = new DevExpress.XtraEditors.LabelControl();
            this.chbAvantajUrunEtiketi = new DevExpress.XtraEditors.CheckEdit();
            this.lblCokluEtiketTipi = new DevExpress.XtraEditors.LabelControl();
            this.lblId = new DevExpress.XtraEditors.LabelControl();
            this.txtId = new DevExpress.XtraEditors.ButtonEdit();
            this.lblSube = new DevExpress.XtraEditors.LabelControl();
            this.lblYazdirmaParametreleri = new DevExpress.XtraEditors.LabelControl();
            this.lblYazdirmaParametreleriYerli = new DevExpress.XtraEditors.LabelControl();
            this.chbSubedeAyarlansin = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYaziciYolu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbDurum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vpYazdirmaSorgulama)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSube.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYazdirmaParametreleri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCokluEtiketTipi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYazdirmaParametreleriYerli.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbTartiliUrunEtiketi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbAvantajUrunEtiketi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbSubedeAyarlansin.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblYaziciYolu
            // 
            this.lblYaziciYolu.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblYaziciYolu.Location = new System.Drawing.Point(13, 125);
            this.lblYaziciYolu.Name = "lblYaziciYolu";
            this.lblYaziciYolu.Size = new System.Drawing.Size(59, 13);
            this.lblYaziciYolu.TabIndex = 8;
            this.lblYaziciYolu.Text = "Yazıcı Yolu";
            // 
            // lblDurum
            // 
            this.lblDurum.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblDurum.Location = new System.Drawing.Point(13, 151);
            this.lblDurum.Name = "lblDurum";
            this.lblDurum.Size = new System.Drawing.Size(38, 13);
            this.lblDurum.TabIndex = 10;
            this.lblDurum.Text = "Durum";
            // 
            // txtYaziciYolu
            // 
            this.txtYaziciYolu.Location = new System.Drawing.Point(162, 124);
            this.txtYaziciYolu.Name = "txtYaziciYolu";
            this.txtYaziciYolu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F10), serializableAppearanceObject1, "", null, null, true)});
            this.txtYaziciYolu.Properties.ReadOnly = true;
            this.txtYaziciYolu.Size = new System.Drawing.Size(240, 20);
            this.txtYaziciYolu.TabIndex = 9;
            this.txtYaziciYolu.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtYaziciYolu_ButtonClick);
            // 
            // chbDurum
            // 
            this.chbDurum.EditValue = true;
            this.chbDurum.Location = new System.Drawing.Point(162, 150);
            this.chbDurum.Name = "chbDurum";
            this.chbDurum.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chbDurum.Properties.Caption = "";
            this.chbDurum.Size = new System.Drawing.Size(100, 19);
            this.chbDurum.TabIndex = 11;
            // 
            // btnEkle
            // 
            this.btnEkle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnEkle.Appearance.Options.UseFont = true;
            this.btnEkle.Image = global::FenleTro.Properties.Resources.ok_icon;
            this.btnEkle.Location = new System.Drawing.Point(15, 264);
            this.btnEkle.Name = "btnEkle";
            this.btnEkle.Size = new System.Drawing.Size(105, 29);
            this.btnEkle.TabIndex = 18;
            this.btnEkle.Text = "Ekle";
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // btnSil
            // 
            this.btnSil.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnSil.Appearance.Options.UseFont = true;
            this.btnSil.Image = global::FenleTro.Properties.Resources.delete_icon;
            this.btnSil.Location = new System.Drawing.Point(257, 264);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(105, 29);
            this.btnSil.TabIndex = 20;
            this.btnSil.Text = "Sil";
            this.btnSil.Visible = false;
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // btnFormuTemizle
            // 
            this.btnFormuTemizle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnFormuTemizle.Appearance.Options.UseFont = true;
            this.btnFormuTemizle.Image = global::FenleTro.Properties.Resources.delete_icon;
            this.btnFormuTemizle.Location = new System.Drawing.Point(135, 264);
            this.btnFormuTemizle.Name = "btnFormuTemizle";
            this.btnFormuTemizle.Size = new System.Drawing.Size(105, 29);
            this.btnFormuTemizle.TabIndex = 19;
            this.btnFormuTemizle.Text = "Form Temizle";
            this.btnFormuTemizle.Click += new System.EventHandler(this.btnFormuTemizle_Click);
            // 
            // btnGuncelle
            // 
            this.btnGuncelle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnGuncelle.Appearance.Options.UseFont = true;
            this.btnGuncelle.Image = global::FenleTro.Properties.Resources.ok_icon;
            this.btnGuncelle.Location = new System.Drawing.Point(12, 310);
            this.btnGuncelle.Name = "btnGuncelle";
            this.btnGuncelle.Size = new System.Drawing.Size(105, 29);
            this.btnGuncelle.TabIndex = 21;
            this.btnGuncelle.Text = "Güncelle";
            this.btnGuncelle.Visible = false;
            this.btnGuncelle.Click += new System.EventHandler(this.btnGuncelle_Click);
            // 
            // cmbSube
            // 
            this.cmbSube.Location = new System.Drawing.Point(162, 40);
            this.cmbSube.Name = "cmbSube";
            this.cmbSube.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSube.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SubeNo", "Sube No"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SubeAdi", " Sube Adı")});
            this.cmbSube.Properties.DisplayMember = "SubeAdi";
            this.cmbSube.Properties.NullText = "Lütfen Seçim Yapınız";
            this.cmbSube.Properties.ValueMember = "SubeID";
            this.cmbSube.Size = new System.Drawing.Size(240, 20);
            this.cmbSube.TabIndex = 3;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Lütfen Seçim Yapınız.";
            this.vpYazdirmaSorgulama.SetValidationRule(this.cmbSube, conditionValidationRule1);
            // 
            // cmbYazdirmaParametreleri
            // 
            this.cmbYazdirmaParametreleri.Location = new System.Drawing.Point(162, 68);
            this.cmbYazdirmaParametreleri.Name = "cmbYazdirmaParametreleri";
            this.cmbYazdirmaParametreleri.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbYazdirmaParametreleri.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Aciklama", "Açıklama")});
            this.cmbYazdirmaParametreleri.Properties.DisplayMember = "Aciklama";
            this.cmbYazdirmaParametreleri.Properties.NullText = "Lütfen Seçim Yapınız";
            this.cmbYazdirmaParametreleri.Properties.ValueMember = "YazdirmaParametreID";
            this.cmbYazdirmaParametreleri.Size = new System.Drawing.Size(240, 20);
            this.cmbYazdirmaParametreleri.TabIndex = 5;
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "Lütfen Seçim Yapınız.";
            this.vpYazdirmaSorgulama.SetValidationRule(this.cmbYazdirmaParametreleri, conditionValidationRule2);
            this.cmbYazdirmaParametreleri.EditValueChanged += new System.EventHandler(this.cmbYazdirmaParametreleri_EditValueChanged);
            // 
            // cmbCokluEtiketTipi
            // 
            this.cmbCokluEtiketTipi.Location = new System.Drawing.Point(162, 232);
            this.cmbCokluEtiketTipi.Name = "cmbCokluEtiketTipi";
            this.cmbCokluEtiketTipi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCokluEtiketTipi.Properties.Items.AddRange(new object[] {
            "1 (Tekil Sayfa)",
            "2 (Çoklu A5)",
            "4 (Çoklu A6)",
            "Belirtilen Miktar"});
            this.cmbCokluEtiketTipi.Properties.NullText = "Seçim Yapınız";
            this.cmbCokluEtiketTipi.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbCokluEtiketTipi.Size = new System.Drawing.Size(140, 20);
            this.cmbCokluEtiketTipi.TabIndex = 17;
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "Lütfen Seçim Yapınız.";
            this.vpYazdirmaSorgulama.SetValidationRule(this.cmbCokluEtiketTipi, conditionValidationRule3);
            // 
            // cmbYazdirmaParametreleriYerli
            // 
            this.cmbYazdirmaParametreleriYerli.Location = new System.Drawing.Point(162, 96);
            this.cmbYazdirmaParametreleriYerli.Name = "cmbYazdirmaParametreleriYerli";
            this.cmbYazdirmaParametreleriYerli.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbYazdirmaParametreleriYerli.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Aciklama", "Açıklama")});
            this.cmbYazdirmaParametreleriYerli.Properties.DisplayMember = "Aciklama";
            this.cmbYazdirmaParametreleriYerli.Properties.NullText = "Lütfen Seçim Yapınız";
            this.cmbYazdirmaParametreleriYerli.Properties.ValueMember = "YazdirmaParametreID";
            this.cmbYazdirmaParametreleriYerli.Size = new System.Drawing.Size(240, 20);
            this.cmbYazdirmaParametreleriYerli.TabIndex = 7;
            conditionValidationRule4.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule4.ErrorText = "Lütfen Seçim Yapınız.";
            this.vpYazdirmaSorgulama.SetValidationRule(this.cmbYazdirmaParametreleriYerli, conditionValidationRule4);
            // 
            // chbTartiliUrunEtiketi
            // 
            this.chbTartiliUrunEtiketi.Location = new System.Drawing.Point(162, 177);
            this.chbTartiliUrunEtiketi.Name = "chbTartiliUrunEtiketi";
            this.chbTartiliUrunEtiketi.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chbTartiliUrunEtiketi.Properties.Caption = "";
            this.chbTartiliUrunEtiketi.Size = new System.Drawing.Size(100, 19);
            this.chbTartiliUrunEtiketi.TabIndex = 13;
            // 
            // lblTartiliUrunEtiketi
            // 
            this.lblTartiliUrunEtiketi.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTartiliUrunEtiketi.Location = new System.Drawing.Point(13, 179);
            this.lblTartiliUrunEtiketi.Name = "lblTartiliUrunEtiketi";
            this.lblTartiliUrunEtiketi.Size = new System.Drawing.Size(102, 13);
            this.lblTartiliUrunEtiketi.TabIndex = 12;
            this.lblTartiliUrunEtiketi.Text = "Tartılı Ürün Etiketi";
            // 
            // lblAvantajUrunEtiketi
            // 
            this.lblAvantajUrunEtiketi.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAvantajUrunEtiketi.Location = new System.Drawing.Point(13, 207);
            this.lblAvantajUrunEtiketi.Name = "lblAvantajUrunEtiketi";
            this.lblAvantajUrunEtiketi.Size = new System.Drawing.Size(114, 13);
            this.lblAvantajUrunEtiketi.TabIndex = 14;
            this.lblAvantajUrunEtiketi.Text = "Avantaj Ürün Etiketi";
            // 
            // chbAvantajUrunEtiketi
            // 
            this.chbAvantajUrunEtiketi.Location = new System.Drawing.Point(162, 204);
            this.chbAvantajUrunEtiketi.Name = "chbAvantajUrunEtiketi";
            this.chbAvantajUrunEtiketi.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chbAvantajUrunEtiketi.Properties.Caption = "";
            this.chbAvantajUrunEtiketi.Size = new System.Drawing.Size(100, 19);
            this.chbAvantajUrunEtiketi.TabIndex = 15;
            // 
            // lblCokluEtiketTipi
            // 
            this.lblCokluEtiketTipi.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCokluEtiketTipi.Location = new System.Drawing.Point(13, 235);
            this.lblCokluEtiketTipi.Name = "lblCokluEtiketTipi";
            this.lblCokluEtiketTipi.Size = new System.Drawing.Size(93, 13);
            this.lblCokluEtiketTipi.TabIndex = 16;
            this.lblCokluEtiketTipi.Text = "Çoklu Etiket Tipi ";
            // 
            // lblId
            // 
            this.lblId.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblId.Location = new System.Drawing.Point(13, 13);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(13, 13);
            this.lblId.TabIndex = 0;
            this.lblId.Text = "ID";
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(162, 12);
            this.txtId.Name = "txtId";
            this.txtId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F10), serializableAppearanceObject2, "", null, null, true)});
            this.txtId.Properties.ReadOnly = true;
            this.txtId.Size = new System.Drawing.Size(100, 20);
            this.txtId.TabIndex = 1;
            this.txtId.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtId_ButtonClick);
            // 
            // lblSube
            // 
            this.lblSube.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSube.Location = new System.Drawing.Point(13, 41);
            this.lblSube.Name = "lblSube";
            this.lblSube.Size = new System.Drawing.Size(28, 13);
            this.lblSube.TabIndex = 2;
            this.lblSube.Text = "Şube";
            // 
            // lblYazdirmaParametreleri
            // 
            this.lblYazdirmaParametreleri.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblYazdirmaParametreleri.Location = new System.Drawing.Point(13, 69);
            this.lblYazdirmaParametreleri.Name = "lblYazdirmaParametreleri";
            this.lblYazdirmaParametreleri.Size = new System.Drawing.Size(139, 13);
            this.lblYazdirmaParametreleri.TabIndex = 4;
            this.lblYazdirmaParametreleri.Text = "Yazdırma Taslağı (Diğer)";
            // 
            // lblYazdirmaParametreleriYerli
            // 
            this.lblYazdirmaParametreleriYerli.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblYazdirmaParametreleriYerli.Location = new System.Drawing.Point(13, 97);
            this.lblYazdirmaParametreleriYerli.Name = "lblYazdirmaParametreleriYerli";
            this.lblYazdirmaParametreleriYerli.Size = new System.Drawing.Size(134, 13);
            this.lblYazdirmaParametreleriYerli.TabIndex = 6;
            this.lblYazdirmaParametreleriYerli.Text = "Yazdırma Taslağı (Yerli)";
            // 
            // chbSubedeAyarlansin
            // 
            this.chbSubedeAyarlansin.EditValue = true;
            this.chbSubedeAyarlansin.Location = new System.Drawing.Point(408, 122);
            this.chbSubedeAyarlansin.Name = "chbSubedeAyarlansin";
            this.chbSubedeAyarlansin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chbSubedeAyarlansin.Properties.Caption = "Şubede Ayarlansın";
            this.chbSubedeAyarlansin.Size = new System.Drawing.Size(112, 19);
            this.chbSubedeAyarlansin.TabIndex = 23;
            this.chbSubedeAyarlansin.CheckedChanged += new System.EventHandler(this.chbSubedeAyarlansin_CheckedChanged);
            // 
            // FrmSubeYazdirmaParametreleri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 360);
            this.Controls.Add(this.chbSubedeAyarlansin);
            this.Controls.Add(this.lblYazdirmaParametreleriYerli);
            this.Controls.Add(this.cmbYazdirmaParametreleriYerli);
            this.Controls.Add(this.cmbCokluEtiketTipi);
            this.Controls.Add(this.lblYazdirmaParametreleri);
            this.Controls.Add(this.lblSube);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.lblCokluEtiketTipi);
            this.Controls.Add(this.chbAvantajUrunEtiketi);
            this.Controls.Add(this.lblAvantajUrunEtiketi);
            this.Controls.Add(this.lblTartiliUrunEtiketi);
            this.Controls.Add(this.chbTartiliUrunEtiketi);
            this.Controls.Add(this.cmbYazdirmaParametreleri);
            this.Controls.Add(this.cmbSube);
            this.Controls.Add(this.btnGuncelle);
            this.Controls.Add(this.btnFormuTemizle);
            this.Controls.Add(this.btnSil);
            this.Controls.Add(this.btnEkle);
            this.Controls.Add(this.lblDurum);
            this.Controls.Add(this.lblYaziciYolu);
            this.Controls.Add(this.txtYaziciYolu);
            this.Controls.Add(this.chbDurum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmSubeYazdirmaParametreleri";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Şube Yazdırma Parametreleri";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmSubeYazdirmaParametreleri_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtYaziciYolu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbDurum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vpYazdirmaSorgulama)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSube.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYazdirmaParametreleri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCokluEtiketTipi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYazdirmaParametreleriYerli.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbTartiliUrunEtiketi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbAvantajUrunEtiketi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbSubedeAyarlansin.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblYaziciYolu;
        private DevExpress.XtraEditors.LabelControl lblDurum;
        private DevExpress.XtraEditors.ButtonEdit txtYaziciYolu;
        private DevExpress.XtraEditors.CheckEdit chbDurum;
        private DevExpress.XtraEditors.SimpleButton btnEkle;
        private DevExpress.XtraEditors.SimpleButton btnSil;
        private DevExpress.XtraEditors.SimpleButton btnFormuTemizle;
        private DevExpress.XtraEditors.SimpleButton btnGuncelle;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider vpYazdirmaSorgulama;
        private DevExpress.XtraEditors.LookUpEdit cmbSube;
        private DevExpress.XtraEditors.LookUpEdit cmbYazdirmaParametreleri;
        private DevExpress.XtraEditors.CheckEdit chbTartiliUrunEtiketi;
        private DevExpress.XtraEditors.LabelControl lblTartiliUrunEtiketi;
        private DevExpress.XtraEditors.LabelControl lblAvantajUrunEtiketi;
        private DevExpress.XtraEditors.CheckEdit chbAvantajUrunEtiketi;
        private DevExpress.XtraEditors.LabelControl lblCokluEtiketTipi;
        private DevExpress.XtraEditors.LabelControl lblId;
        private DevExpress.XtraEditors.ButtonEdit txtId;
        private DevExpress.XtraEditors.LabelControl lblSube;
        private DevExpress.XtraEditors.LabelControl lblYazdirmaParametreleri;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCokluEtiketTipi;
        private DevExpress.XtraEditors.LabelControl lblYazdirmaParametreleriYerli;
        private DevExpress.XtraEditors.LookUpEdit cmbYazdirmaParametreleriYerli;
        private DevExpress.XtraEditors.CheckEdit chbSubedeAyarlansin;
    }
}
