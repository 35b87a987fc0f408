/*
 * Builds a sales-and-returns report for the chosen depots and date range, grouped by a key, and
 * shows it in a grid that can be previewed for printing or exported to Excel. The constructor
 * reads the virtual members (title, tax checkbox visibility, column list) to build the grid.
 * Subclasses change the report by overriding those members together with Anahtar and SadecePos, or
 * by replacing VeriAl. On Raporla the checked depots and the dates are validated, VeriAl runs the
 * query, and its table becomes the grid's data source.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Ana grup bazında satış ve iade miktarları ve tutarları (KDV dahil ya da hariç), seçilen depolar ve tarih
    /// aralığı için. Bu sayfanın diğer raporları bu formdan türer: sorguyu ve kolonları değiştirirler.
    /// </summary>
    public class FrmGrupSatislariRaporu : XtraForm
    {
        private PanelControl pnlKriterler;
        private LabelControl lblTarihAraligi, lblTarihAra, lblDepolar;
        private DateTimePicker dtpBaslangicTarihi, dtpBitisTarihi;
        private CheckEdit chbVergiDahil;
        private CheckedListBoxControlExt clbDepo;
        private SimpleButton btnRaporla, btnYazdir, btnDisaAktar;
        private GridControl gcRapor;
        private GridView gvRapor;

        // Satır başına satış/iade ayrımı; iade, satışın yapıldığı depoya giriş olarak kaydedilir.
        private const string sqlSatislar = @"SELECT #ANAHTAR#, SUM(H.SatisMiktari) SatisMiktari, SUM(H.SatisTutari) SatisTutari,
                   SUM(H.IadeMiktari) IadeMiktari, SUM(H.IadeTutari) IadeTutari, SUM(H.SatisMiktari-H.IadeMiktari) NetMiktar, SUM(H.SatisTutari-H.IadeTutari) NetTutar
            FROM (SELECT S.sto_kod StokKodu, S.sto_isim StokAdi, ISNULL(SAG.san_kod, N'') GrupKodu, ISNULL(SAG.san_isim, N'') GrupAdi,
                         (CASE WHEN SH.sth_tip=1 THEN SH.sth_miktar ELSE 0 END) SatisMiktari,
                         (CASE WHEN SH.sth_tip=0 THEN SH.sth_miktar ELSE 0 END) IadeMiktari,
                         (CASE WHEN SH.sth_tip=1 THEN 1 ELSE 0 END)*(SH.sth_tutar-SH.sth_iskonto1-SH.sth_iskonto2-SH.sth_iskonto3-SH.sth_iskonto4-SH.sth_iskonto5-SH.sth_iskonto6+(CASE WHEN @VergiDahil=1 THEN SH.sth_vergi ELSE 0 END)) SatisTutari,
                         (CASE WHEN SH.sth_tip=0 THEN 1 ELSE 0 END)*(SH.sth_tutar-SH.sth_iskonto1-SH.sth_iskonto2-SH.sth_iskonto3-SH.sth_iskonto4-SH.sth_iskonto5-SH.sth_iskonto6+(CASE WHEN @VergiDahil=1 THEN SH.sth_vergi ELSE 0 END)) IadeTutari
                  FROM STOK_HAREKETLERI SH INNER JOIN STOKLAR S ON S.sto_kod=SH.sth_stok_kod
                       LEFT JOIN STOK_ANA_GRUPLARI SAG ON SAG.san_kod=S.sto_anagrup_kod
                  WHERE SH.sth_cins IN (0,1) AND (@SadecePos=0 OR SH.sth_pos_satis=1) AND SH.sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi AND
                        ((SH.sth_tip=1 AND SH.sth_normal_iade=0 AND SH.sth_evraktip IN (1,4)) OR (SH.sth_tip=0 AND SH.sth_normal_iade=1 AND SH.sth_evraktip IN (3,13))) AND
                        (CASE WHEN SH.sth_tip=1 THEN SH.sth_cikis_depo_no ELSE SH.sth_giris_depo_no END) IN (SELECT Value FROM dbo.StringListToTableInt(@DepoNumaralari, ','))) H
            GROUP BY #ANAHTAR#
            ORDER BY #ANAHTAR#";

        /// <summary>
        /// Virtual members of the actual derived type run while this base constructor executes, so
        /// overrides of Baslik, VergiSecimi and Kolonlar must return fixed data and must not depend
        /// on fields set in a derived constructor.
        /// </summary>
        public FrmGrupSatislariRaporu()
        {
            InitializeComponent();
            Text = Baslik;
            chbVergiDahil.Visible = VergiSecimi;
            // Kolon: alan, başlık, biçim; "n" ile başlayan biçimdeki kolonların alt toplamı alınır.
            foreach (string[] k in Kolonlar)
            {
                // Columns with an empty format are 200 wide and formatted ones 110 wide; FieldName
                // must equal a column name of VeriAl's result table, or the column stays empty.
                GridColumn kolon = new GridColumn { Name = "clm" + k[0], FieldName = k[0], Caption = k[1], Width = k[2] == "" ? 200 : 110 };
                if (k[2] != "")
                {
                    // Format choice by example: "dd.MM.yyyy" contains "yy" and becomes a date
                    // format, while "n2" and "0" are numeric; only formats starting with "n" also
                    // get a footer sum, so "0" shows a number without a total.
                    kolon.DisplayFormat.FormatType = k[2].Contains("yy") ? FormatType.DateTime : FormatType.Numeric;
                    kolon.DisplayFormat.FormatString = k[2];
                    if (k[2].StartsWith("n")) kolon.Summary.Add(new GridColumnSummaryItem(SummaryItemType.Sum, k[0], "{0:" + k[2] + "}"));
                }
                gvRapor.Columns.Add(kolon);
                kolon.Visible = true;
            }
            foreach (DataRow dr in SqlHelper.DepolariAl().Rows) clbDepo.Items.Add(dr["DepoNo"], dr["Aciklama"] + "");
            // Both ends default to the server's current day, so a first click reports today only.
            dtpBaslangicTarihi.Value = SqlHelper.GetServerToday(true);
            dtpBitisTarihi.Value = SqlHelper.GetServerToday(true);
        }

        protected virtual string Baslik { get { return "Grup Bazında Satış Toplamları"; } }
        protected virtual bool VergiSecimi { get { return true; } }
        protected virtual bool SadecePos { get { return false; } }
        /// <summary>Raporun gruplandığı kolonlar (sorgudaki H tablosunun alanları).</summary>
        protected virtual string Anahtar { get { return "H.GrupKodu, H.GrupAdi"; } }

        protected virtual string[][] Kolonlar
        {
            get
            {
                // Each entry is {field, caption, format}: the two key columns come first, then the
                // six measures the query returns, each summed in the footer with n2.
                return new[] { new[] { "GrupKodu", "Grup Kodu", "" }, new[] { "GrupAdi", "Grup Adı", "" } }.Concat(new[] {
                    new[] { "SatisMiktari", "Satış Miktarı", "n2" }, new[] { "SatisTutari", "Satış Tutarı", "n2" },
                    new[] { "IadeMiktari", "İade Miktarı", "n2" }, new[] { "IadeTutari", "İade Tutarı", "n2" },
                    new[] { "NetMiktar", "Net Miktar", "n2" }, new[] { "NetTutar", "Net Tutar", "n2" } }).ToArray();
            }
        }

        /// <summary>depoNumaralari: "2,3" biçiminde; bitis: bitiş gününün 23:59:59'u.</summary>
        protected virtual DataTable VeriAl(string depoNumaralari, DateTime baslangic, DateTime bitis, bool vergiDahil)
        {
            // The shared UzakMikroConn parameter set is sized first and then filled by index, so
            // the count passed here must equal the number of AddParameters calls made before
            // ExecuteDataSet.
            SqlHelper.UzakMikroConn.CreateParameters(5);
            SqlHelper.UzakMikroConn.AddParameters(0, "@DepoNumaralari", depoNumaralari);
            SqlHelper.UzakMikroConn.AddParameters(1, "@BaslangicTarihi", baslangic);
            SqlHelper.UzakMikroConn.AddParameters(2, "@BitisTarihi", bitis);
            SqlHelper.UzakMikroConn.AddParameters(3, "@VergiDahil", vergiDahil);
            SqlHelper.UzakMikroConn.AddParameters(4, "@SadecePos", SadecePos);
            // Anahtar replaces every #ANAHTAR# (select list, GROUP BY and ORDER BY), so it may
            // name only columns of the inner H table: StokKodu, StokAdi, GrupKodu or GrupAdi. In H
            // a movement counts as a sale when sth_tip=1, using sth_cikis_depo_no as its depot,
            // and as a return when sth_tip=0, using sth_giris_depo_no. Its amount is sth_tutar
            // minus the six discounts, plus sth_vergi when @VergiDahil=1. Example: tutar 100,
            // iskonto1 10 and vergi 18 give 90, or 108 with tax; a matching return in the same
            // group brings NetTutar to 0.
            return SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text, sqlSatislar.Replace("#ANAHTAR#", Anahtar)).Tables[0];
        }

        private void btnRaporla_Click(object sender, EventArgs e)
        {
            // Null values and items whose value is the "Tümünü Seç" text are left out; the rest
            // are joined as "2,3" for dbo.StringListToTableInt.
            string depoNumaralari = string.Join(",", clbDepo.CheckedItems.Where(i => i.Value != null && i.Value.ToString() != "Tümünü Seç").Select(i => i.Value.ToString()));
            if (depoNumaralari == "") { MessageBox.Show("En az bir depo seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            if (dtpBaslangicTarihi.Value.Date > dtpBitisTarihi.Value.Date) { MessageBox.Show("Başlangıç tarihi bitiş tarihinden sonra olamaz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The end date is stretched to the last second of its day: 05.03 becomes 05.03
                // 23:59:59, so BETWEEN includes every movement of that day.
                gcRapor.DataSource = VeriAl(depoNumaralari, dtpBaslangicTarihi.Value.Date, dtpBitisTarihi.Value.Date.AddDays(1).AddSeconds(-1), chbVergiDahil.Checked);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Rapor oluşturulurken hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("btnRaporla_Click()", string.Format("HATA : {0}", ex.Message));
            }
            // Reached after both success and a caught error, so the wait cursor is reset in both
            // cases.
            Cursor.Current = Cursors.Default;
        }

        private void btnYazdir_Click(object sender, EventArgs e)
        {
            // Landscape preview of the grid as it is displayed, footer sums included.
            PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem()) { Component = gcRapor, Landscape = true };
            link.ShowPreview();
        }

        private void btnDisaAktar_Click(object sender, EventArgs e)
        {
            string klasor = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string dosya = CommonHelper.DosyaKayitDialoguGoster("Excel'e Aktar", klasor, "Excel Dosyası|*.xls");
            // A returned path equal to the starting desktop folder is taken as no file chosen, and
            // the method ends without exporting.
            if (dosya == klasor) return;
            // Exports the view, so the shown columns, their formats and the footer sums go to the
            // .xls file.
            try { gvRapor.ExportToXls(dosya); }
            catch (Exception ex)
            {
                MessageBox.Show("Excel aktarımı sırasında hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("btnDisaAktar_Click()", string.Format("HATA : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Controls are built in code. The criteria panel is added after the grid, so it docks to
        /// the top first and the grid fills the rest. AcceptButton lets Enter run the report.
        /// </summary>
        private void InitializeComponent()
        {
            Font yazi = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 162);
            pnlKriterler = new PanelControl { Dock = DockStyle.Top, Height = 150 };
            lblTarihAraligi = new LabelControl { Text = "Tarih Aralığı", Location = new Point(12, 17), AutoSize = true, Font = yazi };
            dtpBaslangicTarihi = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(100, 13), Size = new Size(120, 22) };
            lblTarihAra = new LabelControl { Text = "-", Location = new Point(226, 17), AutoSize = true, Font = yazi };
            dtpBitisTarihi = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(240, 13), Size = new Size(120, 22) };
            chbVergiDahil = new CheckEdit { Text = "KDV Dahil Raporla", Location = new Point(100, 45), Size = new Size(200, 22) };
            lblDepolar = new LabelControl { Text = "Depolar", Location = new Point(380, 17), AutoSize = true, Font = yazi };
            clbDepo = new CheckedListBoxControlExt { Location = new Point(445, 13), Size = new Size(280, 125) };
            btnRaporla = new SimpleButton { Text = "Raporla", Location = new Point(740, 13), Size = new Size(130, 29), Font = yazi, Image = Properties.Resources.list_icon_16x16, ImageAlign = ContentAlignment.MiddleLeft };
            btnYazdir = new SimpleButton { Text = "Yazdır", Location = new Point(740, 48), Size = new Size(130, 29), Font = yazi };
            btnDisaAktar = new SimpleButton { Text = "Excel'e Aktar", Location = new Point(740, 83), Size = new Size(130, 29), Font = yazi, Image = Properties.Resources.excel16, ImageAlign = ContentAlignment.MiddleLeft };
            btnRaporla.Click += btnRaporla_Click;
            btnYazdir.Click += btnYazdir_Click;
            btnDisaAktar.Click += btnDisaAktar_Click;
            pnlKriterler.Controls.AddRange(new Control[] { lblTarihAraligi, dtpBaslangicTarihi, lblTarihAra, dtpBitisTarihi, chbVergiDahil, lblDepolar, clbDepo, btnRaporla, btnYazdir, btnDisaAktar });
            gcRapor = new GridControl { Dock = DockStyle.Fill };
            gvRapor = new GridView { Name = "gvRapor" };
            gcRapor.MainView = gvRapor;
            gvRapor.OptionsBehavior.Editable = false;
            gvRapor.OptionsView.ShowFooter = true;
            gvRapor.OptionsView.ShowGroupPanel = false;
            Controls.Add(gcRapor);
            Controls.Add(pnlKriterler);
            AcceptButton = btnRaporla;
            ClientSize = new Size(1000, 560);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 162);
            ShowIcon = false;
        }
    }
}
