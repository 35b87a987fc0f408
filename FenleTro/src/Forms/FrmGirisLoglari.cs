/*
 * Shows a read-only grid of login log entries within a chosen date range. The constructor sets
 * both date pickers to the date returned by the server, and clicking the report button runs a
 * query on the SqlHelper connection and binds its first result table to the grid. Errors are shown
 * in a message box and written to the log.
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
    public class FrmGirisLoglari : Form
    {
        private IContainer components;
        private DataGridView dgvGirisLoglari;
        private Timer tmrSonIslemTarihleriniGetir;
        private Panel pnlKriterler;
        private Label lblTarihAraligi;
        private Label lblTarihAra;
        private DateTimePicker dtpBaslangicTarihi;
        private DateTimePicker dtpBitisTarihi;
        private Button btnRaporla;
        private DataGridViewTextBoxColumn clmSubeAdi;
        private DataGridViewTextBoxColumn clmKullaniciAdSoyad;
        private DataGridViewTextBoxColumn clmVeritabaniKodu;
        private DataGridViewTextBoxColumn clmGirisTarihi;

        public FrmGirisLoglari()
        {
            InitializeComponent();
            // Both pickers start on the same day, so the first report covers a single day.
            dtpBaslangicTarihi.Value = SqlHelper.GetServerToday(true);
            dtpBitisTarihi.Value     = SqlHelper.GetServerToday(true);
        }

        private void btnRaporla_Click(object sender, EventArgs e)
        {
            try
            {
                // The count of 2 matches the indices 0 and 1 used on the next two lines.
                SqlHelper.BraneRioConn.CreateParameters(2);
                SqlHelper.BraneRioConn.AddParameters(0, "@BaslangicTarihi", dtpBaslangicTarihi.Value.Date);
                // Moves the end bound to the last millisecond of the chosen day so BETWEEN covers
                // that whole day, e.g. 5 March becomes 5 March 23:59:59.999.
                SqlHelper.BraneRioConn.AddParameters(1, "@BitisTarihi", dtpBitisTarihi.Value.Date.AddDays(1).AddMilliseconds(-1));

                // LEFT JOINs keep log rows whose branch or user has no match, and ISNULL shows
                // '---' for them; the newest entries come first.
                string sqlGirisLoglari = @"SELECT ISNULL(S.SubeAdi,'---') SubeAdi,
                                        ISNULL(K.AdSoyad,'---') KullaniciAdSoyad,
                                        ISNULL(GL.VeritabaniKodu,'---') VeritabaniKodu,
                                        GirisTarihi 
                                 FROM GIRIS_LOGLARI GL LEFT JOIN SUBELER S ON GL.Fk_SubeID=S.SubeID 
                                                       LEFT JOIN KULLANICILAR K ON GL.Fk_KullaniciID=K.KullaniciID 
                                 WHERE GirisTarihi BETWEEN @BaslangicTarihi AND @BitisTarihi 
                                 ORDER BY GirisTarihi DESC";

                // The grid columns bind by DataPropertyName to these column aliases.
                dgvGirisLoglari.DataSource = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, sqlGirisLoglari).Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show("Giriş logları alınırken bir hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("btnRaporla_Click()", string.Format("HATA: {0}", ex.Message));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle subeAdiHucreStili  = new DataGridViewCellStyle();
            DataGridViewCellStyle tarihHucreStili    = new DataGridViewCellStyle();
            ComponentResourceManager resources       = new ComponentResourceManager(typeof(FrmGirisLoglari));
            this.dgvGirisLoglari             = new DataGridView();
            this.clmSubeAdi                  = new DataGridViewTextBoxColumn();
            this.clmKullaniciAdSoyad         = new DataGridViewTextBoxColumn();
            this.clmVeritabaniKodu           = new DataGridViewTextBoxColumn();
            this.clmGirisTarihi              = new DataGridViewTextBoxColumn();
            this.tmrSonIslemTarihleriniGetir = new Timer(this.components);
            this.pnlKriterler                = new Panel();
            this.btnRaporla                  = new Button();
            this.lblTarihAraligi             = new Label();
            this.lblTarihAra                 = new Label();
            this.dtpBaslangicTarihi          = new DateTimePicker();
            this.dtpBitisTarihi              = new DateTimePicker();
            ((ISupportInitialize)this.dgvGirisLoglari).BeginInit();
            this.pnlKriterler.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvGirisLoglari
            // 
            this.dgvGirisLoglari.AllowUserToAddRows = false;
            this.dgvGirisLoglari.AllowUserToDeleteRows = false;
            this.dgvGirisLoglari.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGirisLoglari.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGirisLoglari.Columns.AddRange(new DataGridViewColumn[] {
                this.clmSubeAdi,
                this.clmKullaniciAdSoyad,
                this.clmVeritabaniKodu,
                this.clmGirisTarihi});
            this.dgvGirisLoglari.Dock = DockStyle.Fill;
            this.dgvGirisLoglari.Location = new Point(0, 48);
            this.dgvGirisLoglari.Name = "dgvGirisLoglari";
            this.dgvGirisLoglari.ReadOnly = true;
            this.dgvGirisLoglari.RowHeadersVisible = false;
            this.dgvGirisLoglari.Size = new Size(792, 259);
            this.dgvGirisLoglari.TabIndex = 1;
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
            // clmVeritabaniKodu
            // 
            this.clmVeritabaniKodu.DataPropertyName = "VeritabaniKodu";
            this.clmVeritabaniKodu.HeaderText = "VERİTABANI";
            this.clmVeritabaniKodu.Name = "clmVeritabaniKodu";
            this.clmVeritabaniKodu.ReadOnly = true;
            // 
            // clmGirisTarihi
            // 
            this.clmGirisTarihi.DataPropertyName = "GirisTarihi";
            tarihHucreStili.Format = "G";
            tarihHucreStili.NullValue = null;
            this.clmGirisTarihi.DefaultCellStyle = tarihHucreStili;
            this.clmGirisTarihi.HeaderText = "GİRİŞ TARİHİ";
            this.clmGirisTarihi.Name = "clmGirisTarihi";
            this.clmGirisTarihi.ReadOnly = true;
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
            this.pnlKriterler.Size = new Size(792, 48);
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
            // FrmGirisLoglari
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(792, 307);
            this.Controls.Add(this.dgvGirisLoglari);
            this.Controls.Add(this.pnlKriterler);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmGirisLoglari";
            this.ShowIcon = false;
            this.Text = "Giriş Logları";
            ((ISupportInitialize)this.dgvGirisLoglari).EndInit();
            this.pnlKriterler.ResumeLayout(false);
            this.pnlKriterler.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
