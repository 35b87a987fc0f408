/*
 * Shows the operation log rows for a picked date range in a read-only grid. The constructor sets
 * both pickers to the server's date. Clicking the report button passes the picked days as two
 * parameters to the shared connection helper, runs one query and binds its first table to the
 * grid. The grid's five columns find their values by matching the query's column aliases by name.
 * Errors go to a message box and to the application log.
 */
#region KÜTÜPHANELER

using FenleTro.Classes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

#endregion

namespace FenleTro.Forms
{
    /// <summary>
    /// Lists operation log rows whose time falls within the chosen days, newest first.
    /// </summary>
    public class FrmIslemLoglari : Form
    {
        private IContainer components;
        private DataGridView dgvIslemLoglari;
        private Timer tmrSonIslemTarihleriniGetir;
        private Panel pnlKriterler;
        private Label lblTarihAraligi;
        private Label lblTarihAra;
        private DateTimePicker dtpBaslangicTarihi;
        private DateTimePicker dtpBitisTarihi;
        private Button btnRaporla;
        /// <summary>
        /// Each column's DataPropertyName matches an alias in the report query, so renaming either
        /// side leaves that column unfilled.
        /// </summary>
        private DataGridViewTextBoxColumn clmSubeAdi;
        private DataGridViewTextBoxColumn clmKullaniciAdSoyad;
        private DataGridViewTextBoxColumn clmIslemAciklamasi;
        private DataGridViewTextBoxColumn clmIslemDetayi;
        private DataGridViewTextBoxColumn clmIslemTarihi;

        public FrmIslemLoglari()
        {
            // This must run before the pickers are set, because it is what creates them.
            InitializeComponent();
            // Both pickers start at the server's today, so the first report covers a single day.
            dtpBaslangicTarihi.Value = SqlHelper.GetServerToday(true);
            dtpBitisTarihi.Value     = SqlHelper.GetServerToday(true);
        }

        private void btnRaporla_Click(object sender, EventArgs e)
        {
            try
            {
                // Two parameters are prepared on the shared connection helper, so the indices used
                // below must stay 0 and 1.
                SqlHelper.BraneRioConn.CreateParameters(2);
                // Date drops the time of day, so the start is midnight of the picked day; 14:30 on
                // day D becomes D 00:00.
                SqlHelper.BraneRioConn.AddParameters(0, "@BaslangicTarihi", dtpBaslangicTarihi.Value.Date);
                // Moves the end to the last millisecond of its day so that whole day is included,
                // e.g. end day D becomes D 23:59:59.999.
                SqlHelper.BraneRioConn.AddParameters(1, "@BitisTarihi", dtpBitisTarihi.Value.Date.AddDays(1).AddMilliseconds(-1));

                // LEFT JOINs keep log rows with no matching branch, user or operation, and show
                // those as '---'. For operation 4 a null detail makes the joined text null. A
                // start after the end matches no rows.
                string sqlIslemLoglari = @"SELECT ISNULL(S.SubeAdi,'---') SubeAdi,
                                        ISNULL(K.AdSoyad,'---') KullaniciAdSoyad,
                                        ISNULL(I.Aciklama,'---') IslemAciklamasi,
                                        CASE WHEN I.IslemID=4 THEN IL.Aciklama + ' cari koduna ait etiket bastırıldı.' 
                                             ELSE IL.Aciklama END IslemDetayi ,
                                        IslemTarihi 
                                 FROM ISLEM_LOGLARI IL LEFT JOIN SUBELER S ON IL.Fk_SubeID=S.SubeID 
                                                       LEFT JOIN KULLANICILAR K ON IL.Fk_KullaniciID=K.KullaniciID 
                                                       LEFT JOIN ISLEMLER I ON IL.Fk_IslemID=I.IslemID 
                                 WHERE IslemTarihi BETWEEN @BaslangicTarihi AND @BitisTarihi 
                                 ORDER BY IslemTarihi DESC";

                // The query has one SELECT, so its rows are in the first table. Assigning it
                // replaces every row in the grid, and an empty result leaves the grid empty.
                dgvIslemLoglari.DataSource = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, sqlIslemLoglari).Tables[0];
            }
            catch (Exception ex)
            {
                // Any failure is shown and logged, and the grid keeps the rows it already showed.
                MessageBox.Show("İşlem logları alınırken bir hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // MessageBox.Show waits until the user closes the dialog, so this log entry is
                // written only after that.
                CommonHelper.WriteLog("btnRaporla_Click()", string.Format("HATA: {0}", ex.Message));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the timer. The designer-created controls are disposed by the base
            // class through the form's Controls collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// BeginInit and SuspendLayout are paired with EndInit and ResumeLayout at the end, so
        /// layout is applied once after every property is set. The grid is added before the panel,
        /// so the panel docks first: it takes the top 48 pixels and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle subeAdiHucreStili  = new DataGridViewCellStyle();
            DataGridViewCellStyle tarihHucreStili    = new DataGridViewCellStyle();
            ComponentResourceManager resources       = new ComponentResourceManager(typeof(FrmIslemLoglari));
            this.dgvIslemLoglari             = new DataGridView();
            this.tmrSonIslemTarihleriniGetir = new Timer(this.components);
            this.pnlKriterler                = new Panel();
            this.btnRaporla                  = new Button();
            this.lblTarihAraligi             = new Label();
            this.lblTarihAra                 = new Label();
            this.dtpBaslangicTarihi          = new DateTimePicker();
            this.dtpBitisTarihi              = new DateTimePicker();
            this.clmSubeAdi                  = new DataGridViewTextBoxColumn();
            this.clmKullaniciAdSoyad         = new DataGridViewTextBoxColumn();
            this.clmIslemAciklamasi          = new DataGridViewTextBoxColumn();
            this.clmIslemDetayi              = new DataGridViewTextBoxColumn();
            this.clmIslemTarihi              = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.dgvIslemLoglari).BeginInit();
            this.pnlKriterler.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvIslemLoglari
            // 
            this.dgvIslemLoglari.AllowUserToAddRows = false;
            this.dgvIslemLoglari.AllowUserToDeleteRows = false;
            this.dgvIslemLoglari.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvIslemLoglari.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIslemLoglari.Columns.AddRange(new DataGridViewColumn[] {
                this.clmSubeAdi,
                this.clmKullaniciAdSoyad,
                this.clmIslemAciklamasi,
                this.clmIslemDetayi,
                this.clmIslemTarihi});
            this.dgvIslemLoglari.Dock = DockStyle.Fill;
            this.dgvIslemLoglari.Location = new Point(0, 48);
            this.dgvIslemLoglari.Name = "dgvIslemLoglari";
            this.dgvIslemLoglari.ReadOnly = true;
            this.dgvIslemLoglari.RowHeadersVisible = false;
            this.dgvIslemLoglari.Size = new Size(928, 259);
            this.dgvIslemLoglari.TabIndex = 1;
            // 
            // tmrSonIslemTarihleriniGetir
            // 
            this.tmrSonIslemTarihleriniGetir.Interval = 10000;
            // 
            // pnlKriterler
            // 
            this.pnlKriterler.Controls.Add(this.btnRaporla);
            this.pnlKriterler.Controls.Add(this.lblTarihAraligi);
            this.pnlKriterler.Controls.Add(this.lblTarihAra);
            this.pnlKriterler.Controls.Add(this.dtpBaslangicTarihi);
            this.pnlKriterler.Controls.Add(this.dtpBitisTarihi);
            this.pnlKriterler.Dock = DockStyle.Top;
            this.pnlKriterler.Location = new Point(0, 0);
            this.pnlKriterler.Name = "pnlKriterler";
            this.pnlKriterler.Size = new Size(928, 48);
            this.pnlKriterler.TabIndex = 0;
            // 
            // btnRaporla
            // 
            this.btnRaporla.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.btnRaporla.Image = FenleTro.Properties.Resources.list_icon_16x16;
            this.btnRaporla.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnRaporla.Location = new Point(428, 10);
            this.btnRaporla.Name = "btnRaporla";
            this.btnRaporla.Size = new Size(105, 29);
            this.btnRaporla.TabIndex = 4;
            this.btnRaporla.Text = "Raporla";
            this.btnRaporla.UseVisualStyleBackColor = true;
            this.btnRaporla.Click += new EventHandler(this.btnRaporla_Click);
            // 
            // lblTarihAraligi
            // 
            this.lblTarihAraligi.AutoSize = true;
            this.lblTarihAraligi.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.lblTarihAraligi.Location = new Point(12, 17);
            this.lblTarihAraligi.Name = "lblTarihAraligi";
            this.lblTarihAraligi.Size = new Size(79, 14);
            this.lblTarihAraligi.TabIndex = 0;
            this.lblTarihAraligi.Text = "Tarih Aralığı";
            // 
            // lblTarihAra
            // 
            this.lblTarihAra.AutoSize = true;
            this.lblTarihAra.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.lblTarihAra.Location = new Point(253, 17);
            this.lblTarihAra.Name = "lblTarihAra";
            this.lblTarihAra.Size = new Size(12, 14);
            this.lblTarihAra.TabIndex = 2;
            this.lblTarihAra.Text = "-";
            // 
            // dtpBaslangicTarihi
            // 
            this.dtpBaslangicTarihi.Format = DateTimePickerFormat.Short;
            this.dtpBaslangicTarihi.Location = new Point(97, 13);
            this.dtpBaslangicTarihi.Name = "dtpBaslangicTarihi";
            this.dtpBaslangicTarihi.Size = new Size(150, 22);
            this.dtpBaslangicTarihi.TabIndex = 1;
            // 
            // dtpBitisTarihi
            // 
            this.dtpBitisTarihi.Format = DateTimePickerFormat.Short;
            this.dtpBitisTarihi.Location = new Point(272, 13);
            this.dtpBitisTarihi.Name = "dtpBitisTarihi";
            this.dtpBitisTarihi.Size = new Size(150, 22);
            this.dtpBitisTarihi.TabIndex = 3;
            // 
            // clmSubeAdi
            // 
            this.clmSubeAdi.DataPropertyName = "SubeAdi";
            subeAdiHucreStili.Format = "g";
            subeAdiHucreStili.NullValue = null;
            this.clmSubeAdi.DefaultCellStyle = subeAdiHucreStili;
            this.clmSubeAdi.HeaderText = "ŞUBE";
            this.clmSubeAdi.Name = "clmSubeAdi";
            this.clmSubeAdi.ReadOnly = true;
            // 
            // clmKullaniciAdSoyad
            // 
            this.clmKullaniciAdSoyad.DataPropertyName = "KullaniciAdSoyad";
            this.clmKullaniciAdSoyad.HeaderText = "KULLANICI";
            this.clmKullaniciAdSoyad.Name = "clmKullaniciAdSoyad";
            this.clmKullaniciAdSoyad.ReadOnly = true;
            // 
            // clmIslemAciklamasi
            // 
            this.clmIslemAciklamasi.DataPropertyName = "IslemAciklamasi";
            this.clmIslemAciklamasi.HeaderText = "İŞLEM AÇIKLAMASI";
            this.clmIslemAciklamasi.Name = "clmIslemAciklamasi";
            this.clmIslemAciklamasi.ReadOnly = true;
            // 
            // clmIslemDetayi
            // 
            this.clmIslemDetayi.DataPropertyName = "IslemDetayi";
            this.clmIslemDetayi.HeaderText = "İŞLEM DETAYI";
            this.clmIslemDetayi.Name = "clmIslemDetayi";
            this.clmIslemDetayi.ReadOnly = true;
            // 
            // clmIslemTarihi
            // 
            this.clmIslemTarihi.DataPropertyName = "IslemTarihi";
            tarihHucreStili.Format = "G";
            tarihHucreStili.NullValue = null;
            this.clmIslemTarihi.DefaultCellStyle = tarihHucreStili;
            this.clmIslemTarihi.HeaderText = "İŞLEM TARİHİ";
            this.clmIslemTarihi.Name = "clmIslemTarihi";
            this.clmIslemTarihi.ReadOnly = true;
            // 
            // FrmIslemLoglari
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(928, 307);
            this.Controls.Add(this.dgvIslemLoglari);
            this.Controls.Add(this.pnlKriterler);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmIslemLoglari";
            this.ShowIcon = false;
            this.Text = "İşlem Logları";
            ((ISupportInitialize)this.dgvIslemLoglari).EndInit();
            this.pnlKriterler.ResumeLayout(false);
            this.pnlKriterler.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
