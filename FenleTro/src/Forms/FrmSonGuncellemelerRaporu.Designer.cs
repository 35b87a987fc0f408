namespace FenleTro.Forms
{
    partial class FrmSonGuncellemelerRaporu
    {
        private System.Windows.Forms.Timer tmrSonIslemTarihleriniGetir;
        private System.Windows.Forms.DataGridView dgvSonIslemTarihleri;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSubeAdi;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSonStokGuncellemeTarihi;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSonKasaAktarimTarihi;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSonTeraziAktarimTarihi;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSonEtiketBasimTarihi;
        private System.ComponentModel.IContainer components;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSonGuncellemelerRaporu));
            this.dgvSonIslemTarihleri = new System.Windows.Forms.DataGridView();
            this.clmSubeAdi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSonStokGuncellemeTarihi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSonKasaAktarimTarihi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSonTeraziAktarimTarihi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSonEtiketBasimTarihi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tmrSonIslemTarihleriniGetir = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSonIslemTarihleri)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSonIslemTarihleri
            // 
            this.dgvSonIslemTarihleri.AllowUserToAddRows = false;
            this.dgvSonIslemTarihleri.AllowUserToDeleteRows = false;
            this.dgvSonIslemTarihleri.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSonIslemTarihleri.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSonIslemTarihleri.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmSubeAdi,
            this.clmSonStokGuncellemeTarihi,
            this.clmSonKasaAktarimTarihi,
            this.clmSonTeraziAktarimTarihi,
            this.clmSonEtiketBasimTarihi});
            this.dgvSonIslemTarihleri.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSonIslemTarihleri.Location = new System.Drawing.Point(0, 0);
            this.dgvSonIslemTarihleri.Name = "dgvSonIslemTarihleri";
            this.dgvSonIslemTarihleri.ReadOnly = true;
            this.dgvSonIslemTarihleri.RowHeadersVisible = false;
            this.dgvSonIslemTarihleri.Size = new System.Drawing.Size(792, 307);
            this.dgvSonIslemTarihleri.TabIndex = 0;
            // 
            // clmSubeAdi
            // 
            dataGridViewCellStyle1.Format = "g";
            dataGridViewCellStyle1.NullValue = null;
            this.clmSubeAdi.DefaultCellStyle = dataGridViewCellStyle1;
            this.clmSubeAdi.HeaderText = "ŞUBE";
            this.clmSubeAdi.Name = "clmSubeAdi";
            this.clmSubeAdi.ReadOnly = true;
            // 
            // clmSonStokGuncellemeTarihi
            // 
            dataGridViewCellStyle2.Format = "g";
            dataGridViewCellStyle2.NullValue = null;
            this.clmSonStokGuncellemeTarihi.DefaultCellStyle = dataGridViewCellStyle2;
            this.clmSonStokGuncellemeTarihi.HeaderText = "SON STOK GÜNCELLEME TARİHİ";
            this.clmSonStokGuncellemeTarihi.Name = "clmSonStokGuncellemeTarihi";
            this.clmSonStokGuncellemeTarihi.ReadOnly = true;
            // 
            // clmSonKasaAktarimTarihi
            // 
            dataGridViewCellStyle3.Format = "g";
            dataGridViewCellStyle3.NullValue = null;
            this.clmSonKasaAktarimTarihi.DefaultCellStyle = dataGridViewCellStyle3;
            this.clmSonKasaAktarimTarihi.HeaderText = "SON KASA AKTARIM TARİHİ";
            this.clmSonKasaAktarimTarihi.Name = "clmSonKasaAktarimTarihi";
            this.clmSonKasaAktarimTarihi.ReadOnly = true;
            // 
            // clmSonTeraziAktarimTarihi
            // 
            dataGridViewCellStyle4.Format = "g";
            this.clmSonTeraziAktarimTarihi.DefaultCellStyle = dataGridViewCellStyle4;
            this.clmSonTeraziAktarimTarihi.HeaderText = "SON TERAZİ AKTARIM TARİHİ";
            this.clmSonTeraziAktarimTarihi.Name = "clmSonTeraziAktarimTarihi";
            this.clmSonTeraziAktarimTarihi.ReadOnly = true;
            // 
            // clmSonEtiketBasimTarihi
            // 
            dataGridViewCellStyle5.Format = "g";
            this.clmSonEtiketBasimTarihi.DefaultCellStyle = dataGridViewCellStyle5;
            this.clmSonEtiketBasimTarihi.HeaderText = "SON ETİKET BASIM TARİHİ";
            this.clmSonEtiketBasimTarihi.Name = "clmSonEtiketBasimTarihi";
            this.clmSonEtiketBasimTarihi.ReadOnly = true;
            // 
            // tmrSonIslemTarihleriniGetir
            // 
            this.tmrSonIslemTarihleriniGetir.Interval = 300000;
            this.tmrSonIslemTarihleriniGetir.Tick += new System.EventHandler(this.tmrSonIslemTarihleriniGetir_Tick);
            // 
            // FrmSonGuncellemelerRaporu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 307);
            this.Controls.Add(this.dgvSonIslemTarihleri);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSonGuncellemelerRaporu";
            this.ShowIcon = false;
            this.Text = "Son Güncellemeler Raporu";
            this.Shown += new System.EventHandler(this.FrmSonGuncellemelerRaporu_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSonIslemTarihleri)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
