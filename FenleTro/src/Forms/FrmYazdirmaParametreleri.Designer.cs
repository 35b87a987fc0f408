namespace FenleTro.Forms
{
    partial class FrmYazdirmaParametreleri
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
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmYazdirmaParametreleri));
            this.lblAciklama = new DevExpress.XtraEditors.LabelControl();
            this.lblDosyaYolu = new DevExpress.XtraEditors.LabelControl();
            this.lblDurum = new DevExpress.XtraEditors.LabelControl();
            this.txtAciklama = new DevExpress.XtraEditors.ButtonEdit();
            this.txtDosyaYolu = new DevExpress.XtraEditors.ButtonEdit();
            this.chbDurum = new DevExpress.XtraEditors.CheckEdit();
            this.vpYazdirmaSorgulama = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.cmbBarkodTipi = new DevExpress.XtraEditors.LookUpEdit();
            this.lblBarkodTipi = new DevExpress.XtraEditors.LabelControl();
            this.btnTasarim = new DevExpress.XtraEditors.SimpleButton();
            this.btnEkle = new DevExpress.XtraEditors.SimpleButton();
            this.btnSil = new DevExpress.XtraEditors.SimpleButton();
            this.btnFormuTemizle = new DevExpress.XtraEditors.SimpleButton();
            this.btnGuncelle = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtAciklama.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDosyaYolu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbDurum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vpYazdirmaSorgulama)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBarkodTipi.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAciklama
            // 
            this.lblAciklama.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblAciklama.Location = new System.Drawing.Point(12, 28);
            this.lblAciklama.Name = "lblAciklama";
            this.lblAciklama.Size = new System.Drawing.Size(52, 13);
            this.lblAciklama.TabIndex = 0;
            this.lblAciklama.Text = "Açıklama";
            // 
            // lblDosyaYolu
            // 
            this.lblDosyaYolu.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblDosyaYolu.Location = new System.Drawing.Point(12, 55);
            this.lblDosyaYolu.Name = "lblDosyaYolu";
            this.lblDosyaYolu.Size = new System.Drawing.Size(62, 13);
            this.lblDosyaYolu.TabIndex = 1;
            this.lblDosyaYolu.Text = "Dosya Yolu";
            // 
            // lblDurum
            // 
            this.lblDurum.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblDurum.Location = new System.Drawing.Point(12, 82);
            this.lblDurum.Name = "lblDurum";
            this.lblDurum.Size = new System.Drawing.Size(38, 13);
            this.lblDurum.TabIndex = 3;
            this.lblDurum.Text = "Durum";
            // 
            // txtAciklama
            // 
            this.txtAciklama.Location = new System.Drawing.Point(89, 24);
            this.txtAciklama.Name = "txtAciklama";
            this.txtAciklama.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F10), serializableAppearanceObject1, "", null, null, true)});
            this.txtAciklama.Size = new System.Drawing.Size(240, 20);
            this.txtAciklama.TabIndex = 4;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Boş Bırakılamaz!";
            this.vpYazdirmaSorgulama.SetValidationRule(this.txtAciklama, conditionValidationRule1);
            this.txtAciklama.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtAciklama_ButtonClick);
            // 
            // txtDosyaYolu
            // 
            this.txtDosyaYolu.Location = new System.Drawing.Point(89, 51);
            this.txtDosyaYolu.Name = "txtDosyaYolu";
            this.txtDosyaYolu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F10), serializableAppearanceObject2, "", null, null, true)});
            this.txtDosyaYolu.Size = new System.Drawing.Size(240, 20);
            this.txtDosyaYolu.TabIndex = 5;
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "Boş Bırakılamaz!";
            this.vpYazdirmaSorgulama.SetValidationRule(this.txtDosyaYolu, conditionValidationRule2);
            this.txtDosyaYolu.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtDosyaYolu_ButtonClick);
            this.txtDosyaYolu.Leave += new System.EventHandler(this.txtDosyaYolu_Leave);
            // 
            // chbDurum
            // 
            this.chbDurum.EditValue = true;
            this.chbDurum.Location = new System.Drawing.Point(89, 78);
            this.chbDurum.Name = "chbDurum";
            this.chbDurum.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chbDurum.Properties.Caption = "";
            this.chbDurum.Size = new System.Drawing.Size(100, 19);
            this.chbDurum.TabIndex = 7;
            // 
            // cmbBarkodTipi
            // 
            this.cmbBarkodTipi.Location = new System.Drawing.Point(89, 104);
            this.cmbBarkodTipi.Name = "cmbBarkodTipi";
            this.cmbBarkodTipi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBarkodTipi.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Aciklama", "Açıklama")});
            this.cmbBarkodTipi.Properties.DisplayMember = "Aciklama";
            this.cmbBarkodTipi.Properties.NullText = "Seçim Yapınız";
            this.cmbBarkodTipi.Properties.ValueMember = "Id";
            this.cmbBarkodTipi.Size = new System.Drawing.Size(100, 20);
            this.cmbBarkodTipi.TabIndex = 13;
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "Seçim Yapınız.";
            this.vpYazdirmaSorgulama.SetValidationRule(this.cmbBarkodTipi, conditionValidationRule3);
            // 
            // lblBarkodTipi
            // 
            this.lblBarkodTipi.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBarkodTipi.Location = new System.Drawing.Point(12, 109);
            this.lblBarkodTipi.Name = "lblBarkodTipi";
            this.lblBarkodTipi.Size = new System.Drawing.Size(63, 13);
            this.lblBarkodTipi.TabIndex = 12;
            this.lblBarkodTipi.Text = "Barkod Tipi";
            // 
            // btnTasarim
            // 
            this.btnTasarim.Location = new System.Drawing.Point(335, 49);
            this.btnTasarim.Name = "btnTasarim";
            this.btnTasarim.Size = new System.Drawing.Size(60, 23);
            this.btnTasarim.TabIndex = 15;
            this.btnTasarim.Text = "Tasarım";
            this.btnTasarim.Click += new System.EventHandler(this.btnTasarim_Click);
            // 
            // btnEkle
            // 
            this.btnEkle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnEkle.Appearance.Options.UseFont = true;
            this.btnEkle.Image = global::FenleTro.Properties.Resources.ok_icon;
            this.btnEkle.Location = new System.Drawing.Point(12, 138);
            this.btnEkle.Name = "btnEkle";
            this.btnEkle.Size = new System.Drawing.Size(105, 29);
            this.btnEkle.TabIndex = 8;
            this.btnEkle.Text = "Ekle";
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // btnSil
            // 
            this.btnSil.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnSil.Appearance.Options.UseFont = true;
            this.btnSil.Image = global::FenleTro.Properties.Resources.delete_icon;
            this.btnSil.Location = new System.Drawing.Point(244, 138);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(105, 29);
            this.btnSil.TabIndex = 9;
            this.btnSil.Text = "Sil";
            this.btnSil.Visible = false;
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // btnFormuTemizle
            // 
            this.btnFormuTemizle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnFormuTemizle.Appearance.Options.UseFont = true;
            this.btnFormuTemizle.Image = global::FenleTro.Properties.Resources.delete_icon;
            this.btnFormuTemizle.Location = new System.Drawing.Point(128, 138);
            this.btnFormuTemizle.Name = "btnFormuTemizle";
            this.btnFormuTemizle.Size = new System.Drawing.Size(105, 29);
            this.btnFormuTemizle.TabIndex = 10;
            this.btnFormuTemizle.Text = "Form Temizle";
            this.btnFormuTemizle.Click += new System.EventHandler(this.btnFormuTemizle_Click);
            // 
            // btnGuncelle
            // 
            this.btnGuncelle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnGuncelle.Appearance.Options.UseFont = true;
            this.btnGuncelle.Image = global::FenleTro.Properties.Resources.ok_icon;
            this.btnGuncelle.Location = new System.Drawing.Point(9, 184);
            this.btnGuncelle.Name = "btnGuncelle";
            this.btnGuncelle.Size = new System.Drawing.Size(105, 29);
            this.btnGuncelle.TabIndex = 11;
            this.btnGuncelle.Text = "Güncelle";
            this.btnGuncelle.Visible = false;
            this.btnGuncelle.Click += new System.EventHandler(this.btnGuncelle_Click);
            // 
            // FrmYazdirmaParametreleri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 233);
            this.Controls.Add(this.btnTasarim);
            this.Controls.Add(this.cmbBarkodTipi);
            this.Controls.Add(this.lblBarkodTipi);
            this.Controls.Add(this.btnGuncelle);
            this.Controls.Add(this.btnFormuTemizle);
            this.Controls.Add(this.btnSil);
            this.Controls.Add(this.btnEkle);
            this.Controls.Add(this.lblDurum);
            this.Controls.Add(this.lblDosyaYolu);
            this.Controls.Add(this.lblAciklama);
            this.Controls.Add(this.txtAciklama);
            this.Controls.Add(this.txtDosyaYolu);
            this.Controls.Add(this.chbDurum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmYazdirmaParametreleri";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Yazdırma Parametreleri";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.txtAciklama.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDosyaYolu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbDurum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vpYazdirmaSorgulama)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBarkodTipi.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblAciklama;
        private DevExpress.XtraEditors.LabelControl lblDosyaYolu;
        private DevExpress.XtraEditors.LabelControl lblDurum;
        private DevExpress.XtraEditors.ButtonEdit txtAciklama;
        private DevExpress.XtraEditors.ButtonEdit txtDosyaYolu;
        private DevExpress.XtraEditors.CheckEdit chbDurum;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider vpYazdirmaSorgulama;
        private DevExpress.XtraEditors.LabelControl lblBarkodTipi;
        private DevExpress.XtraEditors.LookUpEdit cmbBarkodTipi;
        private DevExpress.XtraEditors.SimpleButton btnTasarim;
        private DevExpress.XtraEditors.SimpleButton btnEkle;
        private DevExpress.XtraEditors.SimpleButton btnSil;
        private DevExpress.XtraEditors.SimpleButton btnFormuTemizle;
        private DevExpress.XtraEditors.SimpleButton btnGuncelle;
    }
}
