/*
 * Base for cashier reconciliation reports. The constructor builds the controls, lets the subclass
 * add its columns, fills the branch list behind an "all branches" entry, and sets both dates to
 * the server's today. Subclasses wrap MutabakatSorgusu in their own Sorgu. Raporla binds four
 * parameters on the shared SqlHelper.BraneRioConn, runs the query and shows the first table with
 * summed amount columns. Excel export writes the grid to a chosen file.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenleTro.Classes;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FenleTro.Forms
{
    /// <summary>
    /// Kasiyer mutabakatı raporlarının ortak formu: şube ve tarih aralığı seçilir, türeyen formun sorgusu çalışır,
    /// satırlar ızgarada dip toplamlarıyla gösterilir ve Excel'e aktarılabilir. Türeyen form yalnız sorguyu ve
    /// kolonları verir.
    /// </summary>
    public abstract class FrmMutabakatRaporu : XtraForm
    {
        /// <summary>
        /// Her mutabakatın (Z/X raporu satırları hariç) tutarları: nakit (lira girişi + kasadan toplu alınanlar),
        /// ödeme grubuna göre ödemeler (2 kredi kartı, 3 fatura, 4 yemek çeki, 5 diğer), sayılan toplam ve beklenen
        /// (satış toplamı + kasaya giriş - kasadan çıkış). Türeyen sorgular bunu "M" adıyla gruplar.
        /// </summary>
        protected const string MutabakatSorgusu = @"SELECT M.*, M.NakitToplami+M.KrediKarti+M.Fatura+M.YemekCeki+M.Diger Sayilan, M.SatisToplami+M.KasaGirisi-M.KasaCikisi Beklenen
                 FROM (
                     SELECT KM.KasiyerMutabakatID, KM.Tarih, KM.KasiyerAdi, S.SubeID, S.SubeAdi, K.KasaAdi, KM.SatisToplami, KM.LiraGirisToplami,
                            KM.KasadanTopluAlinan+KM.KasadanTopluAlinan2+KM.KasadanTopluAlinan3+KM.KasadanTopluAlinan4+KM.KasadanTopluAlinan5 TopluAlinan,
                            KM.LiraGirisToplami+KM.KasadanTopluAlinan+KM.KasadanTopluAlinan2+KM.KasadanTopluAlinan3+KM.KasadanTopluAlinan4+KM.KasadanTopluAlinan5 NakitToplami,
                            KM.KasaGirisi, KM.KasaCikisi,
                            ISNULL((SELECT SUM(MOG.Tutar) FROM MUTABAKAT_ODEME_GIRISLERI MOG INNER JOIN ODEME_TIPLERI OT ON MOG.Fk_OdemeTipID=OT.OdemeTipID WHERE MOG.Fk_KasiyerMutabakatID=KM.KasiyerMutabakatID AND OT.Fk_OdemeGrupID=2),0) KrediKarti,
                            ISNULL((SELECT SUM(MOG.Tutar) FROM MUTABAKAT_ODEME_GIRISLERI MOG INNER JOIN ODEME_TIPLERI OT ON MOG.Fk_OdemeTipID=OT.OdemeTipID WHERE MOG.Fk_KasiyerMutabakatID=KM.KasiyerMutabakatID AND OT.Fk_OdemeGrupID=3),0) Fatura,
                            ISNULL((SELECT SUM(MOG.Tutar) FROM MUTABAKAT_ODEME_GIRISLERI MOG INNER JOIN ODEME_TIPLERI OT ON MOG.Fk_OdemeTipID=OT.OdemeTipID WHERE MOG.Fk_KasiyerMutabakatID=KM.KasiyerMutabakatID AND OT.Fk_OdemeGrupID=4),0) YemekCeki,
                            ISNULL((SELECT SUM(MOG.Tutar) FROM MUTABAKAT_ODEME_GIRISLERI MOG INNER JOIN ODEME_TIPLERI OT ON MOG.Fk_OdemeTipID=OT.OdemeTipID WHERE MOG.Fk_KasiyerMutabakatID=KM.KasiyerMutabakatID AND OT.Fk_OdemeGrupID=5),0) Diger
                     FROM KASIYER_MUTABAKATLARI KM INNER JOIN KASALAR K ON KM.Fk_KasaID=K.KasaID
                                                   INNER JOIN SUBELER S ON K.Fk_SubeID=S.SubeID
                     WHERE (@SubeID=-1 OR S.SubeID=@SubeID) AND (KM.RaporZX=0) AND (KM.Tarih BETWEEN @BaslangicTarihi AND @BitisTarihi)
                 ) AS M";

        protected ComboBox cmbSube;
        protected DateEdit dtBaslangicTarihi;
        protected DateEdit dtBitisTarihi;
        protected SimpleButton btnRaporla;
        protected SimpleButton btnExceleAktar;
        protected GridControl gcRapor;
        protected GridView gvRapor;

        protected FrmMutabakatRaporu(string baslik)
        {
            InitializeComponent();
            Text = baslik;
            // KolonlariEkle is a virtual call made from the base constructor, before the subclass
            // constructor body runs. Overrides should therefore rely only on gvRapor and Kolon,
            // not on fields the subclass sets in its own constructor.
            KolonlariEkle();

            // This item carries -1, which the query's @SubeID=-1 test treats as no branch filter.
            cmbSube.Items.Add(new ListItem("Tüm Şubeler", -1));
            // If loading the branches or the server date fails, the error is logged and shown, the
            // combo still holds the -1 item, and the dates are left unset.
            try
            {
                foreach (DataRow dr in SqlHelper.SubeleriAl(false).Rows)
                    cmbSube.Items.Add(new ListItem(dr["SubeAdi"].ToString(), dr["SubeID"]));
                dtBaslangicTarihi.DateTime = SqlHelper.GetServerToday(true);
                dtBitisTarihi.DateTime = SqlHelper.GetServerToday(true);
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog(Name + "()", string.Format("HATA: {0}", ex.Message));
                MessageBox.Show("Şubeler alınırken bir hata meydana geldi.\r\nHata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Because this runs after the try block, the all-branches item is selected even when
            // loading failed.
            cmbSube.SelectedIndex = 0;
        }

        /// <summary>@SubeID, @BaslangicTarihi, @BitisTarihi ve @AltLimit parametrelerini alan rapor sorgusu.</summary>
        protected abstract string Sorgu { get; }

        /// <summary>Izgaranın kolonlarını <see cref="Kolon"/> ile ekler.</summary>
        protected abstract void KolonlariEkle();

        protected GridColumn Kolon(string alan, string baslik, bool tutar = false)
        {
            // Amount columns are 100 wide and get n2 format plus a Sum summary; the footer that
            // shows it is enabled in InitializeComponent. Other columns are 130 wide and
            // unformatted.
            GridColumn kolon = new GridColumn { Name = "clm" + alan, FieldName = alan, Caption = baslik, Visible = true, Width = tutar ? 100 : 130 };
            if (tutar)
            {
                kolon.DisplayFormat.FormatString = "n2";
                kolon.Summary.Add(new GridColumnSummaryItem(SummaryItemType.Sum, alan, "{0:n2}"));
            }
            gvRapor.Columns.Add(kolon);
            // Returning the column lets the caller adjust it further, for example by giving a date
            // column its own format.
            return kolon;
        }

        private void btnRaporla_Click(object sender, EventArgs e)
        {
            // Only the dates are compared, so the same day with different times passes.
            if (dtBaslangicTarihi.DateTime.Date > dtBitisTarihi.DateTime.Date)
            {
                MessageBox.Show("Başlangıç tarihi bitiş tarihinden sonra olamaz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Four parameter slots are created on the shared connection before each run; the
                // indices 0 to 3 below must stay within that count.
                SqlHelper.BraneRioConn.CreateParameters(4);
                SqlHelper.BraneRioConn.AddParameters(0, "@SubeID", Convert.ToInt32(((ListItem)cmbSube.SelectedItem).Value));
                SqlHelper.BraneRioConn.AddParameters(1, "@BaslangicTarihi", dtBaslangicTarihi.DateTime.Date);
                // The end bound is midnight of the next day minus 3 ms, which is 23:59:59.997.
                // That is the last value SQL Server datetime holds for the day, so BETWEEN covers
                // the whole end day.
                SqlHelper.BraneRioConn.AddParameters(2, "@BitisTarihi", dtBitisTarihi.DateTime.Date.AddDays(1).AddMilliseconds(-3));
                // @AltLimit comes from settings. MutabakatSorgusu does not use it, so only
                // subclass queries that reference it are affected.
                SqlHelper.BraneRioConn.AddParameters(3, "@AltLimit", Ayarlar.KasiyerAcikAltLimit);
                // Tables[0] takes the first result set; ExpandAllGroups opens any grouping a
                // subclass sets up.
                gcRapor.DataSource = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, Sorgu).Tables[0];
                gvRapor.ExpandAllGroups();
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog(Name + ".btnRaporla_Click()", string.Format("HATA: {0}", ex.Message));
                // The exception is caught, so the cursor reset below still runs after an error.
                MessageBox.Show("Rapor alınırken bir hata meydana geldi.\r\nHata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnExceleAktar_Click(object sender, EventArgs e)
        {
            string klasor = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string dosya = CommonHelper.DosyaKayitDialoguGoster("Excel'e Aktar", klasor, "Excel Dosyası|*.xls");
            // A result equal to the starting folder is treated as cancel, and nothing is exported.
            if (dosya != klasor)
                gvRapor.ExportToXls(dosya);
        }

        private void InitializeComponent()
        {
            PanelControl pnlKriterler = new PanelControl();
            LabelControl lblSube = new LabelControl();
            LabelControl lblTarih = new LabelControl();
            cmbSube = new ComboBox();
            dtBaslangicTarihi = new DateEdit();
            dtBitisTarihi = new DateEdit();
            btnRaporla = new SimpleButton();
            btnExceleAktar = new SimpleButton();
            gcRapor = new GridControl();
            gvRapor = new GridView();
            SuspendLayout();

            lblSube.Location = new Point(12, 15);
            lblSube.Text = "Şube";
            cmbSube.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSube.Location = new Point(52, 11);
            cmbSube.Name = "cmbSube";
            cmbSube.Size = new Size(180, 22);
            lblTarih.Location = new Point(248, 15);
            lblTarih.Text = "Tarih Aralığı";
            dtBaslangicTarihi.Location = new Point(330, 11);
            dtBaslangicTarihi.Name = "dtBaslangicTarihi";
            dtBaslangicTarihi.Size = new Size(110, 22);
            dtBitisTarihi.Location = new Point(446, 11);
            dtBitisTarihi.Name = "dtBitisTarihi";
            dtBitisTarihi.Size = new Size(110, 22);
            btnRaporla.Image = Properties.Resources.list_icon_16x16;
            btnRaporla.Location = new Point(570, 8);
            btnRaporla.Name = "btnRaporla";
            btnRaporla.Size = new Size(105, 29);
            btnRaporla.Text = "Raporla";
            btnRaporla.Click += btnRaporla_Click;
            btnExceleAktar.Image = Properties.Resources.excel16;
            btnExceleAktar.Location = new Point(681, 8);
            btnExceleAktar.Name = "btnExceleAktar";
            btnExceleAktar.Size = new Size(120, 29);
            btnExceleAktar.Text = "Excel'e Aktar";
            btnExceleAktar.Click += btnExceleAktar_Click;
            pnlKriterler.Controls.AddRange(new Control[] { lblSube, cmbSube, lblTarih, dtBaslangicTarihi, dtBitisTarihi, btnRaporla, btnExceleAktar });
            pnlKriterler.Dock = DockStyle.Top;
            pnlKriterler.Size = new Size(900, 46);

            gcRapor.Dock = DockStyle.Fill;
            gcRapor.MainView = gvRapor;
            gcRapor.Name = "gcRapor";
            gvRapor.Name = "gvRapor";
            gvRapor.OptionsBehavior.Editable = false;
            gvRapor.OptionsView.ShowFooter = true;
            gvRapor.OptionsView.ShowGroupPanel = false;

            ClientSize = new Size(900, 500);
            Controls.Add(gcRapor);
            Controls.Add(pnlKriterler);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 162);
            ShowIcon = false;
            ResumeLayout(false);
        }
    }
}
