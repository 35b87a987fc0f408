namespace FenleTro.Forms
{
    partial class FrmMutabakatHasilatDagilimDekontu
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMutabakatHasilatDagilimDekontu));
            this.pnlSecim = new System.Windows.Forms.Panel();
            this.btnAktar = new System.Windows.Forms.Button();
            this.lblTarihAra = new System.Windows.Forms.Label();
            this.dtpBitisTarihi = new System.Windows.Forms.DateTimePicker();
            this.dtpBaslangicTarihi = new System.Windows.Forms.DateTimePicker();
            this.cmbSube = new System.Windows.Forms.ComboBox();
            this.lblSube = new System.Windows.Forms.Label();
            this.lblTarihAraligi = new System.Windows.Forms.Label();
            this.dgvAktarilmayanOdemeler = new System.Windows.Forms.DataGridView();
            this.mnSecenekler = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnExcelAktar = new System.Windows.Forms.ToolStripMenuItem();
            this.clmTarih = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSubeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDepoNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSubeAdi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmNakitToplami = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmKrediKartiToplami = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmFaturaToplami = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmYemekCekleriToplami = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDigerToplam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlSecim.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAktarilmayanOdemeler)).BeginInit();
            this.mnSecenekler.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSecim
            // 
            this.pnlSecim.Controls.Add(this.btnAktar);
            this.pnlSecim.Controls.Add(this.lblTarihAra);
            this.pnlSecim.Controls.Add(this.dtpBitisTarihi);
            this.pnlSecim.Controls.Add(this.dtpBaslangicTarihi);
            this.pnlSecim.Controls.Add(this.cmbSube);
            this.pnlSecim.Controls.Add(this.lblSube);
            this.pnlSecim.Controls.Add(this.lblTarihAraligi);
            this.pnlSecim.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSecim.Location = new System.Drawing.Point(0, 0);
            this.pnlSecim.Name = "pnlSecim";
            this.pnlSecim.Size = new System.Drawing.Size(984, 40);
            this.pnlSecim.TabIndex = 0;
            // 
            // btnAktar
            // 
            this.btnAktar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnAktar.Image = global::FenleTro.Properties.Resources.up_icon;
            this.btnAktar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAktar.Location = new System.Drawing.Point(606, 8);
            this.btnAktar.Name = "btnAktar";
            this.btnAktar.Size = new System.Drawing.Size(105, 29);
            this.btnAktar.TabIndex = 6;
            this.btnAktar.Text = "Aktar";
            this.btnAktar.UseVisualStyleBackColor = true;
            this.btnAktar.Click += new System.EventHandler(this.btnAktar_Click);
            // 
            // lblTarihAra
            // 
            this.lblTarihAra.AutoSize = true;
            this.lblTarihAra.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTarihAra.Location = new System.Drawing.Point(218, 18);
            this.lblTarihAra.Name = "lblTarihAra";
            this.lblTarihAra.Size = new System.Drawing.Size(12, 14);
            this.lblTarihAra.TabIndex = 2;
            this.lblTarihAra.Text = "-";
            // 
            // dtpBitisTarihi
            // 
            this.dtpBitisTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBitisTarihi.Location = new System.Drawing.Point(236, 12);
            this.dtpBitisTarihi.Name = "dtpBitisTarihi";
            this.dtpBitisTarihi.Size = new System.Drawing.Size(115, 22);
            this.dtpBitisTarihi.TabIndex = 3;
            this.dtpBitisTarihi.ValueChanged += new System.EventHandler(this.GonderilmeyenOdemeleriListele);
            // 
            // dtpBaslangicTarihi
            // 
            this.dtpBaslangicTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBaslangicTarihi.Location = new System.Drawing.Point(97, 12);
            this.dtpBaslangicTarihi.Name = "dtpBaslangicTarihi";
            this.dtpBaslangicTarihi.Size = new System.Drawing.Size(115, 22);
            this.dtpBaslangicTarihi.TabIndex = 1;
            this.dtpBaslangicTarihi.ValueChanged += new System.EventHandler(this.GonderilmeyenOdemeleriListele);
            // 
            // cmbSube
            // 
            this.cmbSube.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSube.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSube.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSube.FormattingEnabled = true;
            this.cmbSube.Location = new System.Drawing.Point(401, 12);
            this.cmbSube.Name = "cmbSube";
            this.cmbSube.Size = new System.Drawing.Size(199, 22);
            this.cmbSube.TabIndex = 5;
            this.cmbSube.Tag = "Depo";
            this.cmbSube.SelectedIndexChanged += new System.EventHandler(this.GonderilmeyenOdemeleriListele);
            // 
            // lblSube
            // 
            this.lblSube.AutoSize = true;
            this.lblSube.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSube.Location = new System.Drawing.Point(357, 15);
            this.lblSube.Name = "lblSube";
            this.lblSube.Size = new System.Drawing.Size(38, 14);
            this.lblSube.TabIndex = 4;
            this.lblSube.Text = "Şube";
            // 
            // lblTarihAraligi
            // 
            this.lblTarihAraligi.AutoSize = true;
            this.lblTarihAraligi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTarihAraligi.Location = new System.Drawing.Point(12, 15);
            this.lblTarihAraligi.Name = "lblTarihAraligi";
            this.lblTarihAraligi.Size = new System.Drawing.Size(79, 14);
            this.lblTarihAraligi.TabIndex = 0;
            this.lblTarihAraligi.Text = "Tarih Aralığı";
            // 
            // dgvAktarilmayanOdemeler
            // 
            this.dgvAktarilmayanOdemeler.AllowUserToAddRows = false;
            this.dgvAktarilmayanOdemeler.AllowUserToDeleteRows = false;
            this.dgvAktarilmayanOdemeler.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAktarilmayanOdemeler.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAktarilmayanOdemeler.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmTarih,
            this.clmSubeID,
            this.clmDepoNo,
            this.clmSubeAdi,
            this.clmNakitToplami,
            this.clmKrediKartiToplami,
            this.clmFaturaToplami,
            this.clmYemekCekleriToplami,
            this.clmDigerToplam});
            this.dgvAktarilmayanOdemeler.ContextMenuStrip = this.mnSecenekler;
            this.dgvAktarilmayanOdemeler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAktarilmayanOdemeler.Location = new System.Drawing.Point(0, 40);
            this.dgvAktarilmayanOdemeler.Name = "dgvAktarilmayanOdemeler";
            this.dgvAktarilmayanOdemeler.ReadOnly = true;
            this.dgvAktarilmayanOdemeler.Size = new System.Drawing.Size(984, 397);
            this.dgvAktarilmayanOdemeler.TabIndex = 1;
            // 
            // mnSecenekler
            // 
            this.mnSecenekler.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnExcelAktar});
            this.mnSecenekler.Name = "mnSecenekler";
            this.mnSecenekler.Size = new System.Drawing.Size(141, 26);
            // 
            // mnExcelAktar
            // 
            this.mnExcelAktar.Name = "mnExcelAktar";
            this.mnExcelAktar.Size = new System.Drawing.Size(140, 22);
            this.mnExcelAktar.Text = "Excel'e Aktar";
            this.mnExcelAktar.Click += new System.EventHandler(this.mnExcelAktar_Click);
            // 
            // clmTarih
            // 
            this.clmTarih.DataPropertyName = "Tarih";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.clmTarih.DefaultCellStyle = dataGridViewCellStyle1;
            this.clmTarih.HeaderText = "Tarih";
            this.clmTarih.Name = "clmTarih";
            this.clmTarih.ReadOnly = true;
            // 
            // clmSubeID
            // 
            this.clmSubeID.DataPropertyName = "SubeID";
            this.clmSubeID.HeaderText = "SubeID";
            this.clmSubeID.Name = "clmSubeID";
            this.clmSubeID.ReadOnly = true;
            this.clmSubeID.Visible = false;
            // 
            // clmDepoNo
            // 
            this.clmDepoNo.DataPropertyName = "DepoNo";
            this.clmDepoNo.HeaderText = "DepoNo";
            this.clmDepoNo.Name = "clmDepoNo";
            this.clmDepoNo.ReadOnly = true;
            this.clmDepoNo.Visible = false;
            // 
            // clmSubeAdi
            // 
            this.clmSubeAdi.DataPropertyName = "SubeAdi";
            this.clmSubeAdi.HeaderText = "Şube";
            this.clmSubeAdi.Name = "clmSubeAdi";
            this.clmSubeAdi.ReadOnly = true;
            // 
            // clmNakitToplami
            // 
            this.clmNakitToplami.DataPropertyName = "NakitToplami";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "C2";
            dataGridViewCellStyle2.NullValue = "0";
            this.clmNakitToplami.DefaultCellStyle = dataGridViewCellStyle2;
            this.clmNakitToplami.HeaderText = "Nakit Toplamı";
            this.clmNakitToplami.Name = "clmNakitToplami";
            this.clmNakitToplami.ReadOnly = true;
            // 
            // clmKrediKartiToplami
            // 
            this.clmKrediKartiToplami.DataPropertyName = "KrediKartiToplami";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "C2";
            dataGridViewCellStyle3.NullValue = "0";
            this.clmKrediKartiToplami.DefaultCellStyle = dataGridViewCellStyle3;
            this.clmKrediKartiToplami.HeaderText = "Kredi Kartı Toplamı";
            this.clmKrediKartiToplami.Name = "clmKrediKartiToplami";
            this.clmKrediKartiToplami.ReadOnly = true;
            // 
            // clmFaturaToplami
            // 
            this.clmFaturaToplami.DataPropertyName = "FaturaToplami";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "C2";
            dataGridViewCellStyle4.NullValue = "0";
            this.clmFaturaToplami.DefaultCellStyle = dataGridViewCellStyle4;
            this.clmFaturaToplami.HeaderText = "Fatura Toplamı";
            this.clmFaturaToplami.Name = "clmFaturaToplami";
            this.clmFaturaToplami.ReadOnly = true;
            // 
            // clmYemekCekleriToplami
            // 
            this.clmYemekCekleriToplami.DataPropertyName = "YemekCekleriToplami";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "C2";
            dataGridViewCellStyle5.NullValue = "0";
            this.clmYemekCekleriToplami.DefaultCellStyle = dataGridViewCellStyle5;
            this.clmYemekCekleriToplami.HeaderText = "Yemek Çekleri Toplamı";
            this.clmYemekCekleriToplami.Name = "clmYemekCekleriToplami";
            this.clmYemekCekleriToplami.ReadOnly = true;
            // 
            // clmDigerToplam
            // 
            this.clmDigerToplam.DataPropertyName = "DigerToplam";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "C2";
            dataGridViewCellStyle6.NullValue = "0";
            this.clmDigerToplam.DefaultCellStyle = dataGridViewCellStyle6;
            this.clmDigerToplam.HeaderText = "Diğer Ödemeler Toplamı";
            this.clmDigerToplam.Name = "clmDigerToplam";
            this.clmDigerToplam.ReadOnly = true;
            // 
            // FrmMutabakatHasilatDagilimDekontu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 437);
            this.Controls.Add(this.dgvAktarilmayanOdemeler);
            this.Controls.Add(this.pnlSecim);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMutabakatHasilatDagilimDekontu";
            this.Text = "Kasiyer Mutabakatlarını Pos Satış Hasılat Dağılım Dekontuna Aktarma";
            this.pnlSecim.ResumeLayout(false);
            this.pnlSecim.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAktarilmayanOdemeler)).EndInit();
            this.mnSecenekler.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlSecim;
        private System.Windows.Forms.Label lblTarihAraligi;
        private System.Windows.Forms.ComboBox cmbSube;
        private System.Windows.Forms.Label lblSube;
        private System.Windows.Forms.DataGridView dgvAktarilmayanOdemeler;
        private System.Windows.Forms.ContextMenuStrip mnSecenekler;
        private System.Windows.Forms.ToolStripMenuItem mnExcelAktar;
        private System.Windows.Forms.Label lblTarihAra;
        private System.Windows.Forms.DateTimePicker dtpBitisTarihi;
        private System.Windows.Forms.DateTimePicker dtpBaslangicTarihi;
        private System.Windows.Forms.Button btnAktar;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTarih;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSubeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDepoNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSubeAdi;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNakitToplami;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmKrediKartiToplami;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmFaturaToplami;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmYemekCekleriToplami;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDigerToplam;
    }
}
