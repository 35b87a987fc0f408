namespace FenleTro.Forms
{
    partial class FrmKullaniciYetkileri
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
            this.dgvKullaniciYetkileri = new System.Windows.Forms.DataGridView();
            this.pnlUst = new System.Windows.Forms.Panel();
            this.chbTumSubeIslemleri = new System.Windows.Forms.CheckBox();
            this.chbTumMerkezIslemleri = new System.Windows.Forms.CheckBox();
            this.cmbKullaniciGrubu = new System.Windows.Forms.ComboBox();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.lblKullaniciGrubu = new System.Windows.Forms.Label();
            this.clmKullaniciYetkiID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmYetkiTanimID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmYetki = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmYetkiCinsi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmYetkiCinsiAciklama = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmYetkili = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKullaniciYetkileri)).BeginInit();
            this.pnlUst.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvKullaniciYetkileri
            // 
            this.dgvKullaniciYetkileri.AllowUserToAddRows = false;
            this.dgvKullaniciYetkileri.AllowUserToDeleteRows = false;
            this.dgvKullaniciYetkileri.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKullaniciYetkileri.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmKullaniciYetkiID,
            this.clmYetkiTanimID,
            this.clmYetki,
            this.clmYetkiCinsi,
            this.clmYetkiCinsiAciklama,
            this.clmYetkili});
            this.dgvKullaniciYetkileri.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKullaniciYetkileri.Location = new System.Drawing.Point(0, 47);
            this.dgvKullaniciYetkileri.Name = "dgvKullaniciYetkileri";
            this.dgvKullaniciYetkileri.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKullaniciYetkileri.Size = new System.Drawing.Size(776, 314);
            this.dgvKullaniciYetkileri.TabIndex = 1;
            this.dgvKullaniciYetkileri.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKullaniciYetkileri_CellClick);
            this.dgvKullaniciYetkileri.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKullaniciYetkileri_CellEndEdit);
            // 
            // pnlUst
            // 
            this.pnlUst.Controls.Add(this.chbTumSubeIslemleri);
            this.pnlUst.Controls.Add(this.chbTumMerkezIslemleri);
            this.pnlUst.Controls.Add(this.cmbKullaniciGrubu);
            this.pnlUst.Controls.Add(this.btnKaydet);
            this.pnlUst.Controls.Add(this.lblKullaniciGrubu);
            this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUst.Location = new System.Drawing.Point(0, 0);
            this.pnlUst.Name = "pnlUst";
            this.pnlUst.Size = new System.Drawing.Size(776, 47);
            this.pnlUst.TabIndex = 0;
            // 
            // chbTumSubeIslemleri
            // 
            this.chbTumSubeIslemleri.AutoSize = true;
            this.chbTumSubeIslemleri.Location = new System.Drawing.Point(495, 18);
            this.chbTumSubeIslemleri.Name = "chbTumSubeIslemleri";
            this.chbTumSubeIslemleri.Size = new System.Drawing.Size(158, 18);
            this.chbTumSubeIslemleri.TabIndex = 3;
            this.chbTumSubeIslemleri.Text = "Tüm DMS Şube İşlemleri";
            this.chbTumSubeIslemleri.UseVisualStyleBackColor = true;
            this.chbTumSubeIslemleri.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // chbTumMerkezIslemleri
            // 
            this.chbTumMerkezIslemleri.AutoSize = true;
            this.chbTumMerkezIslemleri.Location = new System.Drawing.Point(321, 18);
            this.chbTumMerkezIslemleri.Name = "chbTumMerkezIslemleri";
            this.chbTumMerkezIslemleri.Size = new System.Drawing.Size(168, 18);
            this.chbTumMerkezIslemleri.TabIndex = 2;
            this.chbTumMerkezIslemleri.Text = "Tüm DMS Merkez İşlemleri";
            this.chbTumMerkezIslemleri.UseVisualStyleBackColor = true;
            this.chbTumMerkezIslemleri.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // cmbKullaniciGrubu
            // 
            this.cmbKullaniciGrubu.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbKullaniciGrubu.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbKullaniciGrubu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKullaniciGrubu.FormattingEnabled = true;
            this.cmbKullaniciGrubu.Location = new System.Drawing.Point(115, 16);
            this.cmbKullaniciGrubu.Name = "cmbKullaniciGrubu";
            this.cmbKullaniciGrubu.Size = new System.Drawing.Size(200, 22);
            this.cmbKullaniciGrubu.TabIndex = 1;
            this.cmbKullaniciGrubu.Tag = "Depo";
            this.cmbKullaniciGrubu.SelectedIndexChanged += new System.EventHandler(this.cmbKullaniciGrubu_SelectedIndexChanged);
            // 
            // btnKaydet
            // 
            this.btnKaydet.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKaydet.Image = global::FenleTro.Properties.Resources.ok_icon;
            this.btnKaydet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKaydet.Location = new System.Drawing.Point(659, 12);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(105, 29);
            this.btnKaydet.TabIndex = 4;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.UseVisualStyleBackColor = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // lblKullaniciGrubu
            // 
            this.lblKullaniciGrubu.AutoSize = true;
            this.lblKullaniciGrubu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblKullaniciGrubu.Location = new System.Drawing.Point(12, 19);
            this.lblKullaniciGrubu.Name = "lblKullaniciGrubu";
            this.lblKullaniciGrubu.Size = new System.Drawing.Size(97, 14);
            this.lblKullaniciGrubu.TabIndex = 0;
            this.lblKullaniciGrubu.Text = "Kullanıcı Grubu";
            // 
            // clmKullaniciYetkiID
            // 
            this.clmKullaniciYetkiID.DataPropertyName = "KullaniciYetkiID";
            this.clmKullaniciYetkiID.HeaderText = "Kullanıcı Yetki ID";
            this.clmKullaniciYetkiID.Name = "clmKullaniciYetkiID";
            this.clmKullaniciYetkiID.ReadOnly = true;
            this.clmKullaniciYetkiID.Visible = false;
            // 
            // clmYetkiTanimID
            // 
            this.clmYetkiTanimID.DataPropertyName = "yetkiTanimID";
            this.clmYetkiTanimID.HeaderText = "Yetki Tanım ID";
            this.clmYetkiTanimID.Name = "clmYetkiTanimID";
            this.clmYetkiTanimID.ReadOnly = true;
            this.clmYetkiTanimID.Visible = false;
            // 
            // clmYetki
            // 
            this.clmYetki.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmYetki.DataPropertyName = "Yetki";
            this.clmYetki.HeaderText = "Yetki";
            this.clmYetki.Name = "clmYetki";
            this.clmYetki.ReadOnly = true;
            // 
            // clmYetkiCinsi
            // 
            this.clmYetkiCinsi.DataPropertyName = "YetkiCinsi";
            this.clmYetkiCinsi.HeaderText = "Yetki Cinsi";
            this.clmYetkiCinsi.Name = "clmYetkiCinsi";
            this.clmYetkiCinsi.ReadOnly = true;
            this.clmYetkiCinsi.Visible = false;
            // 
            // clmYetkiCinsiAciklama
            // 
            this.clmYetkiCinsiAciklama.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clmYetkiCinsiAciklama.DataPropertyName = "YetkiCinsiAciklama";
            this.clmYetkiCinsiAciklama.HeaderText = "Kullanıldığı Uygulamalar";
            this.clmYetkiCinsiAciklama.MinimumWidth = 180;
            this.clmYetkiCinsiAciklama.Name = "clmYetkiCinsiAciklama";
            this.clmYetkiCinsiAciklama.ReadOnly = true;
            this.clmYetkiCinsiAciklama.Width = 180;
            // 
            // clmYetkili
            // 
            this.clmYetkili.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clmYetkili.DataPropertyName = "Yetkili";
            this.clmYetkili.FalseValue = "0";
            this.clmYetkili.HeaderText = "Yetkili";
            this.clmYetkili.IndeterminateValue = "";
            this.clmYetkili.MinimumWidth = 100;
            this.clmYetkili.Name = "clmYetkili";
            this.clmYetkili.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmYetkili.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clmYetkili.TrueValue = "1";
            // 
            // FrmKullaniciYetkileri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 361);
            this.Controls.Add(this.dgvKullaniciYetkileri);
            this.Controls.Add(this.pnlUst);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Name = "FrmKullaniciYetkileri";
            this.Text = "Kullanıcı Yetkileri";
            this.Shown += new System.EventHandler(this.FrmKullaniciYetkileri_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKullaniciYetkileri)).EndInit();
            this.pnlUst.ResumeLayout(false);
            this.pnlUst.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvKullaniciYetkileri;
        private System.Windows.Forms.Panel pnlUst;
        private System.Windows.Forms.CheckBox chbTumSubeIslemleri;
        private System.Windows.Forms.CheckBox chbTumMerkezIslemleri;
        private System.Windows.Forms.ComboBox cmbKullaniciGrubu;
        private System.Windows.Forms.Button btnKaydet;
        private System.Windows.Forms.Label lblKullaniciGrubu;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmKullaniciYetkiID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmYetkiTanimID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmYetki;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmYetkiCinsi;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmYetkiCinsiAciklama;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmYetkili;
    }
}
