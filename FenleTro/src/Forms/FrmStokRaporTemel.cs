/*
 * Shared base for stock reports. The constructor fills the depot list and group-type combo, and a
 * subclass constructor then calls KriterleriAyarla to show only the criteria it uses. Raporla runs
 * RaporuAl, which validates the selections, expands the placeholders in the subclass's Sorgu,
 * binds six parameters on SqlHelper.UzakMikroConn and executes; Goster then rebuilds the grid
 * through KolonlariKur. Group codes and depot numbers travel as comma-separated strings that
 * dbo.StringListToTableString and dbo.StringListToTableInt split on the server. Print and Excel
 * export work on whatever the grid currently shows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Stok raporlarının ortak formu: tarih, depo ve grup kriterleri; Raporla ERP şirket veritabanında raporun tek
    /// sorgusunu değerleri parametre olarak vererek çalıştırır ve satırları yazdırılabilen, Excel'e aktarılabilen
    /// ızgarada gösterir. Her rapor yalnızca sorgusunu, kolonlarını ve hangi kriterleri kullandığını verir.
    /// Sorgu STOKLAR'ı STO, DEPOLAR'ı DEP diye anar; #GRUP# seçilen grup kolonuyla, #KRITER# seçilen gruplarla,
    /// #GRUP_TABLOSU#/#GRUP_KODU#/#GRUP_ISMI# grubun tanım tablosuyla, #DEPOLAR# seçilen depo listesiyle değişir.
    /// </summary>
    public class FrmStokRaporTemel : XtraForm
    {
        // Grup türleri: başlık, STOKLAR kolonu, tanım tablosu, kod ve isim kolonu (seçim formlarındaki sırayla).
        private static readonly string[,] GrupTurleri =
        {
            { "Reyon", "sto_reyon_kodu", "STOK_REYONLARI", "ryn_kod", "ryn_ismi" },
            { "Sektör", "sto_sektor_kodu", "STOK_SEKTORLERI", "sktr_kod", "sktr_ismi" },
            { "Kategori", "sto_kategori_kodu", "STOK_KATEGORILERI", "ktg_kod", "ktg_isim" },
            { "Ana Grup", "sto_anagrup_kod", "STOK_ANA_GRUPLARI", "san_kod", "san_isim" },
            { "Alt Grup", "sto_altgrup_kod", "STOK_ALT_GRUPLARI", "sta_kod", "sta_isim" },
            { "Ambalaj", "sto_ambalaj_kodu", "STOK_AMBALAJLARI", "amb_kod", "amb_ismi" },
            { "Marka", "sto_marka_kodu", "STOK_MARKALARI", "mrk_kod", "mrk_ismi" },
            { "Model", "sto_model_kodu", "STOK_MODEL_TANIMLARI", "mdl_kodu", "mdl_ismi" },
            { "Üretici", "sto_uretici_kodu", "STOK_URETICILERI", "urt_kod", "urt_ismi" },
            { "Ana Sağlayıcı", "sto_sat_cari_kod", "CARI_HESAPLAR", "cari_kod", "cari_unvan1" }
        };

        protected PanelControl pnlKriterler;
        protected LabelControl lblTarih, lblDepo, lblSecenek;
        protected DateEdit dtBaslangicTarihi, dtBitisTarihi;
        protected CheckedListBoxControlExt clbDepo, clbGrup;
        protected ComboBoxEdit cmbGrupTuru;
        protected RadioGroup rgSecenek;
        protected SimpleButton btnRaporla, btnYazdir, btnDisaAktar, btnKapat;
        protected GridControl gcRapor;
        protected GridView gvRapor;

        /// <summary>0: tarih yok, 1: tek tarih (o günün sonuna kadar), 2: tarih aralığı.</summary>
        protected int TarihSecimi = 2;
        private bool depoSecimi = true;

        public FrmStokRaporTemel()
        {
            InitializeComponent();
            // Both pickers start at the server's current date, so a fresh form reports a single
            // day.
            dtBaslangicTarihi.DateTime = dtBitisTarihi.DateTime = SqlHelper.GetServerToday(true);
            // Each depot item carries DepoNo as its value and Aciklama as its text, and
            // SeciliDegerler later joins the values.
            foreach (DataRow dr in SqlHelper.DepolariAl().Rows)
                clbDepo.Items.Add(dr["DepoNo"], dr["Aciklama"].ToString());
            for (int i = 0; i < GrupTurleri.GetLength(0); i++)
                cmbGrupTuru.Properties.Items.Add(GrupTurleri[i, 0]);
            // Setting the index raises SelectedIndexChanged, wired in InitializeComponent, which
            // loads and checks the Reyon codes.
            cmbGrupTuru.SelectedIndex = 0;
        }

        /// <summary>Kriterleri raporun kullandıklarına göre gösterir; alt formun kurucusu ayarlarını yaptıktan sonra çağırır.</summary>
        protected void KriterleriAyarla(bool depoSecimi, params string[] secenekler)
        {
            lblTarih.Visible = dtBaslangicTarihi.Visible = TarihSecimi > 0;
            dtBitisTarihi.Visible = TarihSecimi == 2;
            if (TarihSecimi == 1) lblTarih.Text = "Tarih";
            // The chained assignment also stores the flag in the field that RaporuAl checks.
            lblDepo.Visible = clbDepo.Visible = this.depoSecimi = depoSecimi;
            // Each item's value is the item count at the moment it is added, so values run 0, 1,
            // ... in the order given and match rgSecenek.SelectedIndex.
            foreach (string s in secenekler) rgSecenek.Properties.Items.Add(new RadioGroupItem(rgSecenek.Properties.Items.Count, s));
            lblSecenek.Visible = rgSecenek.Visible = secenekler.Length > 0;
            if (secenekler.Length > 0) rgSecenek.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads the STOKLAR column of the current group type, e.g. index 3 gives
        /// "STO.sto_anagrup_kod".
        /// </summary>
        protected string GrupKolonu { get { return "STO." + GrupTurleri[cmbGrupTuru.SelectedIndex, 1]; } }

        /// <summary>Raporun sorgusu (#...# yer tutucularıyla).</summary>
        protected virtual string Sorgu() { return ""; }

        /// <summary>Izgaranın kolonları; Kolon(...) ile eklenir.</summary>
        protected virtual void KolonlariKur() { }

        protected void Kolon(string alan, string baslik, string bicim = null, bool toplam = false)
        {
            GridColumn k = new GridColumn { FieldName = alan, Name = "clm" + alan, Caption = baslik, Width = bicim == null ? 160 : 100 };
            // A format starting with n is numeric; anything else, such as dd.MM.yyyy, is treated
            // as a date.
            if (bicim != null) { k.DisplayFormat.FormatType = bicim.StartsWith("n") ? DevExpress.Utils.FormatType.Numeric : DevExpress.Utils.FormatType.DateTime; k.DisplayFormat.FormatString = bicim; }
            // The sum appears in the grid footer, using the column's format or n2 if none is
            // given.
            if (toplam) k.Summary.Add(new GridColumnSummaryItem(SummaryItemType.Sum, alan, "{0:" + (bicim ?? "n2") + "}"));
            gvRapor.Columns.Add(k);
            k.Visible = true;
            k.VisibleIndex = gvRapor.Columns.Count - 1;
        }

        /// <summary>İşaretli değerler virgülle ayrılmış olarak ("Tümünü Seç" ve TANIMSIZ'ın boş kodu hariç).</summary>
        private string SeciliDegerler(CheckedListBoxControlExt liste)
        {
            string degerler = string.Empty;
            // Example: checked items select-all, TANIMSIZ (empty), 01 and 05 give "01,05". Nothing
            // checked gives an empty string.
            foreach (CheckedListBoxItem oge in liste.CheckedItems)
                if (!(oge.Value is SelectAllCheckedListBoxItem) && oge.Value.ToString() != string.Empty)
                    degerler += (degerler.Length > 0 ? "," : "") + oge.Value;
            return degerler;
        }

        /// <summary>Kriterleri denetler, sorguyu çalıştırır ve sonucu döndürür; kriter eksikse uyarır ve null döner.</summary>
        protected DataTable RaporuAl()
        {
            if (depoSecimi && SeciliDegerler(clbDepo).Length == 0)
            {
                MessageBox.Show("En az bir depo seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            // The check counts the TANIMSIZ entry, so checking only TANIMSIZ passes with an empty
            // @Gruplar and @Tanimsiz 1.
            if (!clbGrup.CheckedItems.Exists(o => !(o.Value is SelectAllCheckedListBoxItem)))
            {
                MessageBox.Show("En az bir " + cmbGrupTuru.Text + " seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            // Date order is checked only in range mode, because single-date reports use the start
            // picker alone.
            if (TarihSecimi == 2 && dtBaslangicTarihi.DateTime.Date > dtBitisTarihi.DateTime.Date)
            {
                MessageBox.Show("Başlangıç tarihi bitiş tarihinden büyük olamaz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            int g = cmbGrupTuru.SelectedIndex;
            // #KRITER# becomes a condition that matches codes in @Gruplar or, when TANIMSIZ is
            // checked, an empty code, e.g. (STO.sto_reyon_kodu IN (...@Gruplar...) OR (@Tanimsiz =
            // 1 AND STO.sto_reyon_kodu = N'')). Replace substitutes every occurrence, so a
            // placeholder may appear several times.
            string sorgu = Sorgu()
                .Replace("#KRITER#", "(" + GrupKolonu + " IN (SELECT Value FROM dbo.StringListToTableString(@Gruplar, ',')) OR (@Tanimsiz = 1 AND " + GrupKolonu + " = N''))")
                .Replace("#GRUP#", GrupKolonu)
                .Replace("#GRUP_TABLOSU#", GrupTurleri[g, 2]).Replace("#GRUP_KODU#", GrupTurleri[g, 3]).Replace("#GRUP_ISMI#", GrupTurleri[g, 4])
                .Replace("#DEPOLAR#", "(SELECT Value FROM dbo.StringListToTableInt(@Depolar, ','))");

            // The end is the last moment of the chosen day: 31.01 becomes 01.02 00:00 minus 3 ms,
            // i.e. 23:59:59.997, the last SQL Server datetime value before midnight, so BETWEEN
            // covers the whole day. In single-date mode the start picker supplies the day.
            DateTime bitis = (TarihSecimi == 2 ? dtBitisTarihi : dtBaslangicTarihi).DateTime.Date.AddDays(1).AddMilliseconds(-3);
            // All six parameters are sent whether or not the report's query uses them.
            SqlHelper.UzakMikroConn.CreateParameters(6);
            SqlHelper.UzakMikroConn.AddParameters(0, "@BaslangicTarihi", dtBaslangicTarihi.DateTime.Date);
            SqlHelper.UzakMikroConn.AddParameters(1, "@BitisTarihi", bitis);
            SqlHelper.UzakMikroConn.AddParameters(2, "@Depolar", SeciliDegerler(clbDepo));
            SqlHelper.UzakMikroConn.AddParameters(3, "@Gruplar", SeciliDegerler(clbGrup));
            SqlHelper.UzakMikroConn.AddParameters(4, "@Tanimsiz", clbGrup.CheckedItems.Exists(o => o.Value.ToString() == string.Empty) ? 1 : 0);
            SqlHelper.UzakMikroConn.AddParameters(5, "@Secenek", rgSecenek.SelectedIndex);
            return SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text, sorgu).Tables[0];
        }

        /// <summary>Sonucu gösterir; ızgara yerine başka bir denetim kullanan rapor bunu değiştirir.</summary>
        protected virtual void Goster(DataTable dt)
        {
            // Detaching the data source before clearing the columns, then attaching it after
            // KolonlariKur, rebuilds the grid on every run.
            gcRapor.DataSource = null;
            gvRapor.Columns.Clear();
            KolonlariKur();
            gcRapor.DataSource = dt;
        }

        protected virtual void btnRaporla_Click(object sender, EventArgs e)
        {
            // The cursor is reset before the error box and again at the end, covering both paths.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                DataTable dt = RaporuAl();
                if (dt != null) Goster(dt);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Rapor alınırken bir hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog(Name + ".btnRaporla_Click()", string.Format("HATA: {0}", ex.Message));
            }
            Cursor.Current = Cursors.Default;
        }

        protected virtual void btnYazdir_Click(object sender, EventArgs e)
        {
            PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
            link.Component = gcRapor;
            link.Landscape = true;
            link.ShowPreview();
        }

        /// <summary>
        /// A subclass that shows results in another control overrides this to export that control.
        /// </summary>
        protected virtual void DisaAktar(string dosya) { gvRapor.ExportToXls(dosya); }

        private void btnDisaAktar_Click(object sender, EventArgs e)
        {
            try
            {
                string klasor = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                string dosya = CommonHelper.DosyaKayitDialoguGoster("Excel'e Aktar", klasor, "Excel Dosyası|*.xls");
                // Vazgeçilince klasörün kendisi döner.
                if (dosya != klasor) DisaAktar(dosya);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Excel'e aktarım sırasında hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog(Name + ".btnDisaAktar_Click()", string.Format("HATA: {0}", ex.Message));
            }
        }

        private void cmbGrupTuru_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the group list for the new type: an empty-code TANIMSIZ entry, then each
            // code from the type's definition table shown as "name (code)". All entries are
            // checked so a new report covers every group by default.
            int g = cmbGrupTuru.SelectedIndex;
            CommonHelper.ComboBoxTemizleTumunuSecHaric(clbGrup);
            clbGrup.Items.Add(string.Empty, "TANIMSIZ ()");
            // The SQL is built only from GrupTurleri entries, e.g. Marka gives SELECT mrk_kod Kod,
            // mrk_ismi + ' (' + mrk_kod + ')' Aciklama FROM STOK_MARKALARI ORDER BY mrk_kod.
            SqlHelper.UzakMikroConn.CreateParameters(0);
            string sql = string.Format("SELECT {0} Kod, {1} + ' (' + {0} + ')' Aciklama FROM {2} ORDER BY {0}", GrupTurleri[g, 3], GrupTurleri[g, 4], GrupTurleri[g, 2]);
            foreach (DataRow dr in SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text, sql).Tables[0].Rows)
                clbGrup.Items.Add(dr["Kod"], dr["Aciklama"].ToString());
            clbGrup.CheckAll();
        }

        /// <summary>
        /// The grid is docked Fill and added before the Top-docked criteria panel, so it takes only
        /// the space below the panel. Cells are read-only, and the footer is shown for Kolon
        /// summaries.
        /// </summary>
        private void InitializeComponent()
        {
            Font kalin = new Font("Tahoma", 9F, FontStyle.Bold);
            pnlKriterler = new PanelControl { Dock = DockStyle.Top, Height = 170 };
            lblTarih = new LabelControl { Text = "Tarih Aralığı", Location = new Point(10, 10), Font = kalin };
            dtBaslangicTarihi = new DateEdit { Location = new Point(10, 32), Width = 100 };
            dtBitisTarihi = new DateEdit { Location = new Point(115, 32), Width = 100 };
            lblSecenek = new LabelControl { Text = "Rapor Şekli", Location = new Point(10, 64), Font = kalin };
            rgSecenek = new RadioGroup { Location = new Point(10, 84), Size = new Size(205, 76) };
            lblDepo = new LabelControl { Text = "Depolar", Location = new Point(230, 10), Font = kalin };
            clbDepo = new CheckedListBoxControlExt { Location = new Point(230, 32), Size = new Size(210, 128) };
            cmbGrupTuru = new ComboBoxEdit { Location = new Point(455, 6), Width = 230, DropDownStyle = ComboBoxStyle.DropDownList };
            clbGrup = new CheckedListBoxControlExt { Location = new Point(455, 32), Size = new Size(230, 128) };
            btnRaporla = new SimpleButton { Text = "Raporla", Location = new Point(700, 6), Size = new Size(120, 30), Font = kalin };
            btnYazdir = new SimpleButton { Text = "Yazdır", Location = new Point(700, 44), Size = new Size(120, 30) };
            btnDisaAktar = new SimpleButton { Text = "Excel'e Aktar", Location = new Point(700, 82), Size = new Size(120, 30) };
            btnKapat = new SimpleButton { Text = "Kapat", Location = new Point(700, 120), Size = new Size(120, 30) };
            gcRapor = new GridControl { Dock = DockStyle.Fill };
            gvRapor = new GridView { Name = "gvRapor" };
            gcRapor.MainView = gvRapor;
            gvRapor.OptionsBehavior.Editable = false;
            gvRapor.OptionsView.ShowFooter = true;

            btnRaporla.Click += btnRaporla_Click;
            btnYazdir.Click += btnYazdir_Click;
            btnDisaAktar.Click += btnDisaAktar_Click;
            btnKapat.Click += (s, e) => Close();
            cmbGrupTuru.SelectedIndexChanged += cmbGrupTuru_SelectedIndexChanged;

            pnlKriterler.Controls.AddRange(new Control[] { lblTarih, dtBaslangicTarihi, dtBitisTarihi, lblSecenek, rgSecenek, lblDepo, clbDepo, cmbGrupTuru, clbGrup, btnRaporla, btnYazdir, btnDisaAktar, btnKapat });
            Controls.Add(gcRapor);
            Controls.Add(pnlKriterler);
            Font = new Font("Tahoma", 9F);
            ClientSize = new Size(1000, 600);
            ShowIcon = false;
        }
    }
}
