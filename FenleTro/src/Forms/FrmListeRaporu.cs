/*
 * Provides a reusable report window with a criteria panel above a read-only grid. A subclass calls
 * the protected constructor with a title and a date-range flag, adds columns with KolonEkle, and
 * overrides RaporVerisiAl and, if needed, KriterleriKontrolEt. Raporla validates the criteria and
 * then binds whatever table RaporVerisiAl returns. Print preview and Excel export both work on the
 * grid as it currently stands.
 */
#region KÜTÜPHANELER

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using FenleTro.Classes;

#endregion

namespace FenleTro.Forms
{
    /// <summary>
    /// Şube işlemleri listelerinin ortak formu: üstte kriterler (isteğe bağlı tarih aralığı), Raporla, Yazdır ve
    /// Excel düğmeleri, altta tablo. Türeyen form kolonlarını, kriterlerini ve sorgusunu verir.
    /// </summary>
    public class FrmListeRaporu : XtraForm
    {
        protected PanelControl pnlKriterler;
        protected LabelControl lblTarihAraligi;
        protected DateEdit dtBaslangicTarihi;
        protected DateEdit dtBitisTarihi;
        protected SimpleButton btnRaporla;
        protected SimpleButton btnYazdir;
        protected SimpleButton btnExcel;
        protected GridControl gcRapor;
        protected GridView gvRapor;

        /// <summary>
        /// The public constructor gives a form titled Rapor with the date controls hidden.
        /// </summary>
        public FrmListeRaporu() : this("Rapor", false) { }

        protected FrmListeRaporu(string baslik, bool tarihAraligi)
        {
            InitializeComponent();
            Text = baslik;
            // One flag shows or hides the label and both date editors together.
            // KriterleriKontrolEt reads the start editor's Visible to decide whether the range is
            // checked at all.
            lblTarihAraligi.Visible = dtBaslangicTarihi.Visible = dtBitisTarihi.Visible = tarihAraligi;
            if (tarihAraligi)
            {
                // Tarih aralığı ayın başından sunucunun bugününe kadar açılır.
                DateTime bugun = SqlHelper.GetServerToday(true);
                dtBaslangicTarihi.DateTime = new DateTime(bugun.Year, bugun.Month, 1);
                dtBitisTarihi.DateTime = bugun;
            }
        }

        /// <summary>Kolonu tabloya ekler; bicim verilirse sayı/tarih biçimi olarak uygulanır.</summary>
        protected void KolonEkle(string alan, string baslik, string bicim = "")
        {
            // VisibleIndex is set to the current column count, so columns appear in the order
            // KolonEkle is called. Each column's name is the field name prefixed with clm.
            GridColumn kolon = new GridColumn { Name = "clm" + alan, FieldName = alan, Caption = baslik, Visible = true, VisibleIndex = gvRapor.Columns.Count, Width = 120 };
            kolon.DisplayFormat.FormatString = bicim;
            gvRapor.Columns.Add(kolon);
        }

        /// <summary>Kriterler eksikse uyarır ve false döner.</summary>
        protected virtual bool KriterleriKontrolEt()
        {
            // The check runs only when the range is shown. Full date-times are compared, and only
            // a strictly later start fails, so equal values pass.
            if (dtBaslangicTarihi.Visible && dtBaslangicTarihi.DateTime > dtBitisTarihi.DateTime)
            {
                MessageBox.Show("Başlangıç tarihi bitiş tarihinden sonra olamaz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The base version returns an empty table, so Raporla on a form that does not override it
        /// clears the grid.
        /// </summary>
        protected virtual DataTable RaporVerisiAl() { return new DataTable(); }

        /// <summary>Bitiş gününün tamamı aralığa girer.</summary>
        protected DateTime BitisTarihi { get { return dtBitisTarihi.DateTime.Date.AddDays(1).AddSeconds(-1); } }

        protected void btnRaporla_Click(object sender, EventArgs e)
        {
            if (!KriterleriKontrolEt())
                return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                gcRapor.DataSource = RaporVerisiAl();
            }
            catch (Exception ex)
            {
                // The message includes the form title and the error is logged. Because the
                // assignment never ran, the grid keeps its previous data source.
                MessageBox.Show(Text + " alınırken bir hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog(Name + ".btnRaporla_Click()", string.Format("HATA: {0}", ex.Message));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnYazdir_Click(object sender, EventArgs e)
        {
            // The preview is built from the grid control itself in landscape, so it prints the
            // bound rows and the visible columns.
            PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
            link.Component = gcRapor;
            link.Landscape = true;
            link.ShowPreview();
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog { Filter = "Excel Dosyası|*.xls", FileName = Text + ".xls" };
                // Cancelling the dialog skips the export; the suggested file name is the form
                // title plus .xls.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    gvRapor.ExportToXls(saveFileDialog.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Excel'e aktarım sırasında hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog(Name + ".btnExcel_Click()", string.Format("HATA: {0}", ex.Message));
            }
        }

        private void InitializeComponent()
        {
            this.pnlKriterler = new PanelControl();
            this.lblTarihAraligi = new LabelControl();
            this.dtBaslangicTarihi = new DateEdit();
            this.dtBitisTarihi = new DateEdit();
            this.btnRaporla = new SimpleButton();
            this.btnYazdir = new SimpleButton();
            this.btnExcel = new SimpleButton();
            this.gcRapor = new GridControl();
            this.gvRapor = new GridView();
            this.pnlKriterler.SuspendLayout();
            this.SuspendLayout();

            this.lblTarihAraligi.Location = new Point(12, 16);
            this.lblTarihAraligi.Text = "Tarih Aralığı";
            this.dtBaslangicTarihi.Location = new Point(100, 12);
            this.dtBaslangicTarihi.Size = new Size(110, 22);
            this.dtBitisTarihi.Location = new Point(216, 12);
            this.dtBitisTarihi.Size = new Size(110, 22);

            this.btnRaporla.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRaporla.Image = FenleTro.Properties.Resources.list_icon_16x16;
            this.btnRaporla.Location = new Point(560, 10);
            this.btnRaporla.Size = new Size(100, 28);
            this.btnRaporla.Text = "Raporla";
            this.btnRaporla.Click += new EventHandler(this.btnRaporla_Click);
            this.btnYazdir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnYazdir.Location = new Point(666, 10);
            this.btnYazdir.Size = new Size(80, 28);
            this.btnYazdir.Text = "Yazdır";
            this.btnYazdir.Click += new EventHandler(this.btnYazdir_Click);
            this.btnExcel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExcel.Image = FenleTro.Properties.Resources.excel16;
            this.btnExcel.Location = new Point(752, 10);
            this.btnExcel.Size = new Size(80, 28);
            this.btnExcel.Text = "Excel";
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);

            this.pnlKriterler.Controls.AddRange(new Control[] { this.lblTarihAraligi, this.dtBaslangicTarihi, this.dtBitisTarihi, this.btnRaporla, this.btnYazdir, this.btnExcel });
            this.pnlKriterler.Dock = DockStyle.Top;
            this.pnlKriterler.Size = new Size(844, 48);

            this.gcRapor.Dock = DockStyle.Fill;
            this.gcRapor.MainView = this.gvRapor;
            this.gvRapor.OptionsBehavior.Editable = false;
            this.gvRapor.OptionsView.ShowGroupPanel = false;

            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(844, 461);
            this.Controls.Add(this.gcRapor);
            this.Controls.Add(this.pnlKriterler);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.ShowIcon = false;
            this.pnlKriterler.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
