/*
 * Profit report form: it builds signed sales and return rows from STOK_HAREKETLERI, attaches a
 * unit cost to each, and aggregates quantity, sales, cost, profit and profit percent per group.
 * Virtual members shape the report: GrupKolonlari and OlcuKolonlari drive the grid columns;
 * GrupSecimi, GrupIfadesi and Birlestirmeler shape the SQL; and BirimMaliyetIfadesi supplies the
 * cost expression. SorguOlustur wraps SatirlarSorgusu as the derived table S. When FIFO or LIFO is
 * chosen, btnRaporla first fills the averages, then binds the three parameters and shows the
 * result.
 */
#region KÜTÜPHANELER

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using FenleTro.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace FenleTro.Forms
{
    /// <summary>
    /// Satış ve karlılık raporlarının temeli: seçilen tarih ve depolardaki satışlar eksi satış iadeleri, her satırın
    /// maliyeti (miktar x birim maliyet) ve karı. Bu form günlük gruplar ve birim maliyeti satış günündeki son giriş
    /// maliyetinden (dbo.AldaraSonGirisMaliyeti) alır; diğer karlılık raporları gruplamayı veya maliyet yöntemini değiştirir.
    /// </summary>
    public class FrmGunlukSatisKarlilikRaporu1 : XtraForm
    {
        protected PanelControl pnlKriterler;
        protected LabelControl lblTarih, lblDepo, lblMaliyetYontemi;
        protected DateEdit dtBaslangicTarihi, dtBitisTarihi;
        protected CheckedListBoxControl clbDepolar;
        protected ComboBoxEdit cmbMaliyetYontemi;
        protected SimpleButton btnRaporla, btnYazdir, btnDisaAktar, btnKapat;
        protected GridControl gcRapor;
        protected GridView gvRapor;

        /// <summary>
        /// Virtual members run here during construction, so derived overrides already decide the
        /// columns, the title and whether the cost method controls are shown. Every depot starts
        /// checked.
        /// </summary>
        public FrmGunlukSatisKarlilikRaporu1()
        {
            InitializeComponent();
            Text = Baslik;
            // Each "Alan|BAŞLIK" entry splits into field and caption: "KarTutari|KAR TUTARI" gives
            // field KarTutari with caption KAR TUTARI; an entry without '|' throws
            // IndexOutOfRangeException.
            foreach (string kolon in GrupKolonlari.Concat(OlcuKolonlari)) KolonEkle(kolon.Split('|')[0], kolon.Split('|')[1]);
            lblMaliyetYontemi.Visible = cmbMaliyetYontemi.Visible = MaliyetYontemiSecilir;
            dtBaslangicTarihi.DateTime = dtBitisTarihi.DateTime = SqlHelper.GetServerToday(true);
            foreach (DataRow row in SqlHelper.DepolariAl().Rows) clbDepolar.Items.Add(row["DepoNo"], row["Aciklama"].ToString());
            clbDepolar.CheckAll();
        }

        #region Raporun tanımı (türeyen formlar değiştirir)

        protected virtual string Baslik => "Son Alış Fiyatına Göre Satış ve Karlılık Raporu";

        /// <summary>"Alan|BAŞLIK" çiftleri: gruplanan alanlar, sonra toplanan alanlar.</summary>
        protected virtual string[] GrupKolonlari => new[] { "Tarih|TARİH" };
        /// <summary>
        /// Field names must equal the aliases SorguOlustur returns: Miktar, SatisTutari,
        /// MaliyetTutari, KarTutari and KarYuzdesi.
        /// </summary>
        protected virtual string[] OlcuKolonlari => new[] { "Miktar|MİKTAR", "SatisTutari|SATIŞ TUTARI", "MaliyetTutari|MALİYET TUTARI", "KarTutari|KAR TUTARI", "KarYuzdesi|KAR %" };

        /// <summary>Gruplanan alanlar (takma adlarıyla), GROUP BY ifadeleri ve gereken birleştirmeler; satırlar S takma adıyla.</summary>
        protected virtual string GrupSecimi => "CAST(S.Tarih AS DATE) Tarih";
        /// <summary>
        /// Used for both GROUP BY and ORDER BY, so it must cover every non-aggregated expression in
        /// GrupSecimi, or SQL Server rejects the query.
        /// </summary>
        protected virtual string GrupIfadesi => "CAST(S.Tarih AS DATE)";
        /// <summary>
        /// Inserted after the S alias and before GROUP BY, so it must consist of complete JOIN
        /// clauses whose aliases GrupSecimi can then reference.
        /// </summary>
        protected virtual string Birlestirmeler => string.Empty;

        /// <summary>Maliyet yöntemi seçimi (son giriş, FIFO, LIFO) gösterilsin mi.</summary>
        protected virtual bool MaliyetYontemiSecilir => false;

        /// <summary>
        /// Bir satış satırının (SH_ANA) birim maliyeti. FIFO ve LIFO, raporun aralığı için CommonHelper'ın doldurduğu
        /// LIFO_GECICI tablosundaki stok ortalamasını kullanır.
        /// </summary>
        protected virtual string BirimMaliyetIfadesi()
        {
            // Indexes 1 and 2 (FIFO, LIFO) both read LIFO_GECICI, in the database named by the
            // BraneRio connection string, with one correlated lookup per movement row. The table
            // must already be filled for the same range when the query runs, which btnRaporla does
            // beforehand.
            if (MaliyetYontemiSecilir && cmbMaliyetYontemi.SelectedIndex > 0)
                return "ISNULL((SELECT TOP 1 LG.OrtalamaAlisFiyati FROM [" + new SqlConnectionStringBuilder(Ayarlar.BraneRioConnStr).InitialCatalog + "].dbo.LIFO_GECICI LG WHERE LG.StokKodu=SH_ANA.sth_stok_kod),0)";
            // Index 0, or a form without the method choice, uses the last entry cost on the
            // movement's date. ISNULL turns a missing cost into 0, so such a line counts its whole
            // amount as profit.
            return "ISNULL(dbo.AldaraSonGirisMaliyeti(SH_ANA.sth_stok_kod,SH_ANA.sth_tarih),0)";
        }

        /// <summary>
        /// Satış (çıkış) ve satış iadesi (giriş, eksi işaretli) satırları: Tarih, EvrakSeri, EvrakSira, StokKodu, CariKodu,
        /// DepoNo, Miktar, Tutar (iskontolar düşülmüş, vergisiz) ve BirimMaliyet. Parametreler: @BaslangicTarihi,
        /// @BitisTarihi, @DepoNumaralari.
        /// </summary>
        protected string SatirlarSorgusu()
        {
            // Sign example: a sale of 5 units for 100 and a return of 2 units for 40 give rows
            // with Miktar 5, Tutar 100 and Miktar -2, Tutar -40, which sum to 3 and 60. The depot
            // is the exit depot for sales and the entry depot for returns, and it is matched
            // against the @DepoNumaralari list.
            string sorgu = @"SELECT SH_ANA.sth_tarih Tarih, SH_ANA.sth_evrakno_seri EvrakSeri, SH_ANA.sth_evrakno_sira EvrakSira, SH_ANA.sth_stok_kod StokKodu, SH_ANA.sth_cari_kodu CariKodu,
                                    (CASE WHEN SH_ANA.sth_tip=1 THEN SH_ANA.sth_cikis_depo_no ELSE SH_ANA.sth_giris_depo_no END) DepoNo,
                                    (CASE WHEN SH_ANA.sth_tip=1 THEN 1 ELSE -1 END)*SH_ANA.sth_miktar Miktar,
                                    (CASE WHEN SH_ANA.sth_tip=1 THEN 1 ELSE -1 END)*(SH_ANA.sth_tutar-SH_ANA.sth_iskonto1-SH_ANA.sth_iskonto2-SH_ANA.sth_iskonto3-SH_ANA.sth_iskonto4-SH_ANA.sth_iskonto5-SH_ANA.sth_iskonto6) Tutar,
                                    #BIRIM_MALIYET# BirimMaliyet
                             FROM STOK_HAREKETLERI SH_ANA
                             WHERE SH_ANA.sth_cins IN (0,1) AND SH_ANA.sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi AND
                                   (CASE WHEN SH_ANA.sth_tip=1 THEN SH_ANA.sth_cikis_depo_no ELSE SH_ANA.sth_giris_depo_no END) IN (SELECT Value FROM dbo.StringListToTableInt(@DepoNumaralari,',')) AND
                                   ((SH_ANA.sth_tip=1 AND SH_ANA.sth_normal_iade=0 AND #SATIS_EVRAK_TIPI#) OR (SH_ANA.sth_tip=0 AND SH_ANA.sth_normal_iade=1 AND #IADE_EVRAK_TIPI#))";
            // Satış hesaplama yöntemi 0 (fiş bazında): yalnız faturası kesilmiş hareketler, CommonHelper'ın FIFO sorgusundaki gibi.
            string faturaKriteri = string.Empty;
            // The two branches check different invoice link columns: databases whose name contains
            // "V16" or "MikroDesktop" test sth_fat_uid, and others test sth_fat_recid_recno>0. The
            // same filter is appended to both the sales and the return conditions.
            if (Ayarlar.SatisHesaplamaYontemiIndex == 0)
                faturaKriteri = Ayarlar.MikroSysVeritabaniAdi.Contains("V16") || Ayarlar.MikroSysVeritabaniAdi.Contains("MikroDesktop") ? " AND SH_ANA.sth_fat_uid<>'00000000-0000-0000-0000-000000000000'" : " AND SH_ANA.sth_fat_recid_recno>0";
            return sorgu.Replace("#SATIS_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (1,4)" + faturaKriteri)
                        .Replace("#IADE_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (3,13)" + faturaKriteri)
                        .Replace("#BIRIM_MALIYET#", BirimMaliyetIfadesi());
        }

        protected virtual string SorguOlustur()
        {
            // KarYuzdesi is computed on the group sums, not averaged from lines: sales 200 and
            // cost 150 give profit 50 and a percent of 25. A group whose sales sum is 0 gets 0
            // instead of a division error.
            return "SELECT " + GrupSecimi + @", SUM(S.Miktar) Miktar, SUM(S.Tutar) SatisTutari, SUM(S.Miktar*S.BirimMaliyet) MaliyetTutari, SUM(S.Tutar-S.Miktar*S.BirimMaliyet) KarTutari,
                           (CASE WHEN SUM(S.Tutar)=0 THEN 0 ELSE SUM(S.Tutar-S.Miktar*S.BirimMaliyet)*100/SUM(S.Tutar) END) KarYuzdesi
                    FROM (" + SatirlarSorgusu() + ") S " + Birlestirmeler + @"
                    GROUP BY " + GrupIfadesi + @"
                    ORDER BY " + GrupIfadesi;
        }

        #endregion

        private void KolonEkle(string alan, string baslik)
        {
            // VisibleIndex is taken before the add, so columns appear in the order of
            // GrupKolonlari followed by OlcuKolonlari.
            GridColumn kolon = new GridColumn { Name = "clm" + alan, FieldName = alan, Caption = baslik, VisibleIndex = gvRapor.Columns.Count, Visible = true, Width = 120 };
            // Matching on the field plus '|' requires an exact name, so a grouped field whose name
            // is only a prefix of a measure is not treated as a measure.
            bool olcu = OlcuKolonlari.Any(o => o.StartsWith(alan + "|"));
            // Non-measure fields other than Tarih get no format and show their raw values.
            kolon.DisplayFormat.FormatType = olcu ? FormatType.Numeric : (alan == "Tarih" ? FormatType.DateTime : FormatType.None);
            kolon.DisplayFormat.FormatString = olcu ? "#,##0.00" : (alan == "Tarih" ? "dd.MM.yyyy" : string.Empty);
            // Yüzde toplanmaz; diğer ölçüler altta ve grup altlarında toplanır.
            if (olcu && alan != "KarYuzdesi")
            {
                kolon.Summary.Add(new GridColumnSummaryItem(SummaryItemType.Sum, alan, "{0:#,##0.00}"));
                gvRapor.GroupSummary.Add(new GridGroupSummaryItem(SummaryItemType.Sum, alan, kolon, "{0:#,##0.00}"));
            }
            gvRapor.Columns.Add(kolon);
        }

        private void btnRaporla_Click(object sender, EventArgs e)
        {
            // The checked values become the @DepoNumaralari list, so at least one is needed for
            // the depot condition to match anything.
            if (clbDepolar.CheckedItemsCount == 0) { MessageBox.Show("En az bir depo seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }
            if (dtBaslangicTarihi.DateTime.Date > dtBitisTarihi.DateTime.Date) { MessageBox.Show("Başlangıç tarihi bitiş tarihinden sonra olamaz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }
            // Only reached when the method combo is shown; an index below 0 means nothing is
            // selected.
            if (MaliyetYontemiSecilir && cmbMaliyetYontemi.SelectedIndex < 0) { MessageBox.Show("Maliyet yöntemi seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                DateTime baslangic = dtBaslangicTarihi.DateTime.Date, bitis = dtBitisTarihi.DateTime.Date;
                // Must run before the query executes, because index 1 or 2 makes the cost
                // expression read LIFO_GECICI for this same range.
                if (MaliyetYontemiSecilir && cmbMaliyetYontemi.SelectedIndex == 1) CommonHelper.FifoFiyatOrtalamalari(baslangic, bitis, false);
                else if (MaliyetYontemiSecilir && cmbMaliyetYontemi.SelectedIndex == 2) CommonHelper.LifoFiyatOrtalamalari(baslangic, bitis, false);

                // The query text is rebuilt on every click, so a changed cost method or changed
                // settings take effect without reopening the form.
                string sorgu = SorguOlustur();
                SqlHelper.UzakMikroConn.CreateParameters(3);
                SqlHelper.UzakMikroConn.AddParameters(0, "@BaslangicTarihi", baslangic);
                // The end day is stretched to 23:59:59, so 05.03 becomes 05.03 23:59:59 and
                // BETWEEN includes all of that day's movements.
                SqlHelper.UzakMikroConn.AddParameters(1, "@BitisTarihi", bitis.AddHours(23).AddMinutes(59).AddSeconds(59));
                // Item values are the DepoNo values added in the constructor, joined as "1,2,5".
                SqlHelper.UzakMikroConn.AddParameters(2, "@DepoNumaralari", string.Join(",", clbDepolar.CheckedItems.Select(i => i.Value.ToString())));
                gcRapor.DataSource = SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text, sorgu).Tables[0];
            }
            catch (Exception ex)
            {
                // Reset before the message box so the dialog does not show the wait cursor; the
                // line after the catch resets it again on the success path.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Rapor oluşturulurken hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("btnRaporla_Click()", string.Format("HATA : {0}", ex.Message));
            }
            Cursor.Current = Cursors.Default;
        }

        private PrintableComponentLink YazdirmaBagi()
        {
            PrintableComponentLink bag = new PrintableComponentLink(new PrintingSystem());
            bag.Component = gcRapor;
            bag.Landscape = true;
            bag.Margins.Left = bag.Margins.Top = bag.Margins.Right = bag.Margins.Bottom = 5;
            return bag;
        }

        private void btnYazdir_Click(object sender, EventArgs e) { YazdirmaBagi().ShowPreview(); }

        private void btnDisaAktar_Click(object sender, EventArgs e)
        {
            try
            {
                string klasor = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                string dosya = CommonHelper.DosyaKayitDialoguGoster("Excel'e Aktar", klasor, "Excel Dosyası|*.xls");
                // A returned path equal to the desktop starting folder is taken as no file chosen,
                // and nothing is exported; errors from both the dialog and the export reach the
                // catch.
                if (dosya != klasor) gvRapor.ExportToXls(dosya);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Dışa aktarma sırasında hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("btnDisaAktar_Click()", string.Format("HATA : {0}", ex.Message));
            }
        }

        private void btnKapat_Click(object sender, EventArgs e) { Close(); }

        /// <summary>
        /// cmbMaliyetYontemi starts at index 0, the last entry cost, so forms that show the combo
        /// report by that method unless it is changed. Name takes the runtime type's name, so each
        /// derived form gets its own name.
        /// </summary>
        private void InitializeComponent()
        {
            Font kalin = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 162);
            pnlKriterler = new PanelControl { Dock = DockStyle.Top, Height = 96 };
            lblTarih = new LabelControl { Text = "Tarih Aralığı", Font = kalin, Location = new Point(12, 14), AutoSize = true };
            dtBaslangicTarihi = new DateEdit { Name = "dtBaslangicTarihi", Location = new Point(110, 10), Size = new Size(110, 22) };
            dtBitisTarihi = new DateEdit { Name = "dtBitisTarihi", Location = new Point(226, 10), Size = new Size(110, 22) };
            lblMaliyetYontemi = new LabelControl { Text = "Maliyet", Font = kalin, Location = new Point(12, 48), AutoSize = true };
            cmbMaliyetYontemi = new ComboBoxEdit { Name = "cmbMaliyetYontemi", Location = new Point(110, 44), Size = new Size(226, 22), DropDownStyle = ComboBoxStyle.DropDownList };
            cmbMaliyetYontemi.Items.AddRange(new object[] { "Son Giriş Maliyeti", "FIFO", "LIFO" });
            cmbMaliyetYontemi.SelectedIndex = 0;
            lblDepo = new LabelControl { Text = "Depolar", Font = kalin, Location = new Point(350, 14), AutoSize = true };
            clbDepolar = new CheckedListBoxControl { Name = "clbDepolar", Location = new Point(420, 8), Size = new Size(250, 80) };
            btnRaporla = new SimpleButton { Name = "btnRaporla", Text = "Raporla", Font = kalin, Image = FenleTro.Properties.Resources.list_icon_16x16, ImageAlign = ContentAlignment.MiddleLeft, Location = new Point(690, 8), Size = new Size(110, 29) };
            btnYazdir = new SimpleButton { Name = "btnYazdir", Text = "Yazdır", Location = new Point(690, 48), Size = new Size(110, 29) };
            btnDisaAktar = new SimpleButton { Name = "btnDisaAktar", Text = "Excel'e Aktar", Image = FenleTro.Properties.Resources.excel16, ImageAlign = ContentAlignment.MiddleLeft, Location = new Point(810, 48), Size = new Size(110, 29) };
            btnKapat = new SimpleButton { Name = "btnKapat", Text = "Kapat", Location = new Point(810, 8), Size = new Size(110, 29) };
            btnRaporla.Click += btnRaporla_Click;
            btnYazdir.Click += btnYazdir_Click;
            btnDisaAktar.Click += btnDisaAktar_Click;
            btnKapat.Click += btnKapat_Click;
            pnlKriterler.Controls.AddRange(new Control[] { lblTarih, dtBaslangicTarihi, dtBitisTarihi, lblMaliyetYontemi, cmbMaliyetYontemi, lblDepo, clbDepolar, btnRaporla, btnYazdir, btnDisaAktar, btnKapat });

            gcRapor = new GridControl { Name = "gcRapor", Dock = DockStyle.Fill };
            gvRapor = new GridView { Name = "gvRapor", GridControl = gcRapor };
            gcRapor.MainView = gvRapor;
            gvRapor.OptionsBehavior.Editable = false;
            gvRapor.OptionsView.ShowFooter = true;
            gvRapor.OptionsView.ShowGroupPanel = false;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(940, 500);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 162);
            Controls.Add(gcRapor);
            Controls.Add(pnlKriterler);
            Name = GetType().Name;
            ShowIcon = false;
        }
    }
}
