/*
 * Reports a bonus amount per key for a date range. The constructor sets the default range. Raporla
 * checks the dates, runs Sorgu with them on UzakMikroConn and binds the result to the grid, and
 * the print and Excel buttons output that grid. Subclasses switch the key by overriding Sorgu and
 * the caption properties, which fill SorguSablonu and the grid headers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Prim oranı tanımlı her stok ana grubu için, tarih aralığındaki net satışın (satışlar eksi satış iadeleri,
    /// iskontolar düşülmüş, vergisiz) oran kadarını prim tutarı olarak listeler. FrmDepoPrimTutarlari aynısını
    /// depolar için yapar.
    /// </summary>
    public class FrmGrupPrimTutarlari : XtraForm
    {
        /// <summary>
        /// {0}: hareketin anahtarı, {1}: prim tablosu, {2}: tablodaki anahtar kolonu, {3}: adların katılımı, {4}: ad.
        /// Satış: çıkış (tip 1), normal, satış/perakende faturası (1,4), çıkış deposunda; iade: giriş (tip 0), iade,
        /// (3,13), giriş deposunda. Fire (cins 4) ve sevkler (tip 2) sayılmaz.
        /// </summary>
        protected const string SorguSablonu = @"WITH H AS (
    SELECT {0} Kod,
        SUM(CASE WHEN SH.sth_tip=1 THEN SH.sth_tutar-SH.sth_iskonto1-SH.sth_iskonto2-SH.sth_iskonto3-SH.sth_iskonto4-SH.sth_iskonto5-SH.sth_iskonto6 ELSE 0 END) Satis,
        SUM(CASE WHEN SH.sth_tip=0 THEN SH.sth_tutar-SH.sth_iskonto1-SH.sth_iskonto2-SH.sth_iskonto3-SH.sth_iskonto4-SH.sth_iskonto5-SH.sth_iskonto6 ELSE 0 END) Iade
    FROM STOK_HAREKETLERI SH INNER JOIN STOKLAR S ON S.sto_kod=SH.sth_stok_kod
    WHERE SH.sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi AND SH.sth_cins IN (0,1)
        AND ((SH.sth_tip=1 AND SH.sth_normal_iade=0 AND SH.sth_evraktip IN (1,4)) OR (SH.sth_tip=0 AND SH.sth_normal_iade=1 AND SH.sth_evraktip IN (3,13)))
    GROUP BY {0})
SELECT P.{2} Kod, ISNULL({4},'') Aciklama, P.PrimOrani, ISNULL(H.Satis,0) SatisTutari, ISNULL(H.Iade,0) IadeTutari,
    ISNULL(H.Satis,0)-ISNULL(H.Iade,0) NetSatis, (ISNULL(H.Satis,0)-ISNULL(H.Iade,0))*P.PrimOrani/100 PrimTutari
FROM {1} P LEFT JOIN H ON H.Kod=P.{2} {3}
ORDER BY P.{2}";

        /// <summary>
        /// These captions are read inside InitializeComponent, which this constructor calls before
        /// a subclass constructor body runs.
        /// </summary>
        protected virtual string Baslik { get { return "Grup Bazında Prim Tutarları"; } }
        protected virtual string KodBasligi { get { return "GRUP KODU"; } }
        protected virtual string AdBasligi { get { return "GRUP ADI"; } }
        protected virtual string Sorgu
        {
            // Groups movements by the stock's main group and starts from the rate table, so only
            // groups with a rate appear and a group with no movements shows zeros. Rate 5, sales
            // 1000 and returns 200 give NetSatis 800 and PrimTutari 40; returns above sales give a
            // negative bonus.
            get { return string.Format(SorguSablonu, "S.sto_anagrup_kod", "dbo.AldaraGrupPrimleri", "GrupKodu", "LEFT JOIN STOK_ANA_GRUPLARI A ON A.san_kod=P.GrupKodu", "A.san_isim"); }
        }

        public FrmGrupPrimTutarlari()
        {
            InitializeComponent();
            // The range starts on the first day of the server's current month and ends today.
            DateTime bugun = SqlHelper.GetServerToday(true);
            dtBaslangicTarihi.DateTime = new DateTime(bugun.Year, bugun.Month, 1);
            dtBitisTarihi.DateTime = bugun;
        }

        private void btnRaporla_Click(object sender, EventArgs e)
        {
            // Only the dates are compared, so a one-day range with equal dates is allowed.
            if (dtBaslangicTarihi.DateTime.Date > dtBitisTarihi.DateTime.Date)
            {
                XtraMessageBox.Show("Başlangıç tarihi bitiş tarihinden sonra olamaz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The finally block restores the cursor even when the query fails.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                SqlHelper.UzakMikroConn.CreateParameters(2);
                // The time part is dropped so the range starts at midnight of the first day.
                SqlHelper.UzakMikroConn.AddParameters(0, "@BaslangicTarihi", dtBaslangicTarihi.DateTime.Date);
                // The end day counts in full, up to its last millisecond.
                SqlHelper.UzakMikroConn.AddParameters(1, "@BitisTarihi", dtBitisTarihi.DateTime.Date.AddDays(1).AddMilliseconds(-1));
                // Each run replaces the grid's data; on error the previous result stays.
                gcRapor.DataSource = SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text, Sorgu).Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show("Rapor oluşturulurken hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("btnRaporla_Click()", string.Format("HATA: {0}", ex.Message));
            }
            finally { Cursor.Current = Cursors.Default; }
        }

        private void btnYazdir_Click(object sender, EventArgs e)
        {
            // Opens a landscape print preview of the grid.
            PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
            link.Component = gcRapor;
            link.Landscape = true;
            link.ShowPreview();
        }

        private void btnDisaAktar_Click(object sender, EventArgs e)
        {
            try
            {
                string klasor = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // A result equal to the desktop path is taken as no file chosen, so nothing is
                // exported.
                string dosya = CommonHelper.DosyaKayitDialoguGoster("Excel'e Aktar", klasor, "Excel Dosyası|*.xls");
                if (dosya != klasor) gvRapor.ExportToXls(dosya);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Excel aktarımı sırasında hata meydana geldi. " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Tasarım

        private PanelControl pnlKriterler;
        private LabelControl lblTarihAraligi, lblTire;
        private DateEdit dtBaslangicTarihi, dtBitisTarihi;
        private SimpleButton btnRaporla, btnYazdir, btnDisaAktar;
        private GridControl gcRapor;
        private GridView gvRapor;

        /// <summary>
        /// Every button sits at the same height and size; only the x position, text, image and
        /// handler differ.
        /// </summary>
        private SimpleButton Dugme(string metin, int x, Image resim, EventHandler tiklama)
        {
            SimpleButton b = new SimpleButton { Text = metin, Image = resim, Location = new Point(x, 10), Size = new Size(105, 29) };
            b.Click += tiklama;
            return b;
        }

        /// <summary>
        /// Columns from index 2, the rate onwards, show two decimals, while the footer sums start
        /// at index 3 so the rates themselves are not added up.
        /// </summary>
        private void InitializeComponent()
        {
            pnlKriterler = new PanelControl { Dock = DockStyle.Top, Height = 50 };
            lblTarihAraligi = new LabelControl { Text = "Tarih Aralığı", Location = new Point(12, 17) };
            dtBaslangicTarihi = new DateEdit { Location = new Point(97, 13), Size = new Size(120, 22) };
            lblTire = new LabelControl { Text = "-", Location = new Point(222, 17) };
            dtBitisTarihi = new DateEdit { Location = new Point(235, 13), Size = new Size(120, 22) };
            btnRaporla = Dugme("Raporla", 370, FenleTro.Properties.Resources.list_icon_16x16, btnRaporla_Click);
            btnYazdir = Dugme("Yazdır", 481, null, btnYazdir_Click);
            btnDisaAktar = Dugme("Excel", 592, FenleTro.Properties.Resources.excel16, btnDisaAktar_Click);
            pnlKriterler.Controls.AddRange(new Control[] { lblTarihAraligi, dtBaslangicTarihi, lblTire, dtBitisTarihi, btnRaporla, btnYazdir, btnDisaAktar });

            gcRapor = new GridControl { Dock = DockStyle.Fill };
            gvRapor = new GridView();
            gcRapor.MainView = gvRapor;
            gvRapor.OptionsBehavior.Editable = false;
            gvRapor.OptionsView.ShowGroupPanel = false;
            gvRapor.OptionsView.ShowFooter = true;
            string[,] kolonlar = { { "Kod", KodBasligi }, { "Aciklama", AdBasligi }, { "PrimOrani", "PRİM ORANI (%)" }, { "SatisTutari", "SATIŞ TUTARI" },
                                   { "IadeTutari", "İADE TUTARI" }, { "NetSatis", "NET SATIŞ" }, { "PrimTutari", "PRİM TUTARI" } };
            for (int i = 0; i < kolonlar.GetLength(0); i++)
            {
                GridColumn kolon = new GridColumn { FieldName = kolonlar[i, 0], Caption = kolonlar[i, 1], Visible = true, VisibleIndex = i, Width = i == 1 ? 220 : 110 };
                if (i >= 2)
                {
                    kolon.DisplayFormat.FormatType = FormatType.Numeric;
                    kolon.DisplayFormat.FormatString = "n2";
                }
                // Sales, returns, net sales and bonus are summed in the footer.
                if (i >= 3) kolon.Summary.Add(new GridColumnSummaryItem(SummaryItemType.Sum, kolonlar[i, 0], "{0:n2}"));
                gvRapor.Columns.Add(kolon);
            }

            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 162);
            ClientSize = new Size(900, 450);
            Controls.Add(gcRapor);
            Controls.Add(pnlKriterler);
            Name = GetType().Name;
            Text = Baslik;
            ShowIcon = false;
        }

        #endregion
    }
}
