/*
 * Collects the filters for a per-depot sales-versus-returns comparison and opens the chart form
 * with the SQL text it assembles. The constructor fills the depot and responsibility-centre lists,
 * and selecting the first grouping type loads the group list through the combo's change handler.
 * The report button checks that each list has a checked item, then swaps the #...# placeholders in
 * a fixed query template for SQL fragments built from the checked values and options. The
 * resulting query, date range, depot list, search pattern and tax flag go to
 * FrmSatisIadeKarsilastirmaGrafik, while the top-N count and the "others" flag are written to
 * Ayarlar before that form is created.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FenleTro.Classes;
using FenleTro.Properties;

namespace FenleTro.Forms
{
    public partial class FrmSatisIadeKarsilastirmaGrafikSecim : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Caption strings for the current grouping type, including singular and plural suffixed
        /// forms. ReyonlariYukle overwrites all four on every grouping change, and they start empty
        /// until the first load.
        /// </summary>
        private string grupTuru = string.Empty;
        private string grupTuruTumu = string.Empty;
        private string grupTuruTekil = string.Empty;
        private string grupTuruCoklu = string.Empty;

        /// <summary>
        /// Order matters: InitializeComponent must run first so the controls and their
        /// designer-wired events exist before any selection is made.
        /// </summary>
        public FrmSatisIadeKarsilastirmaGrafikSecim()
        {
            InitializeComponent();
            // Index 0 is "3", so a top-N count is already selected when the report is first run.
            cmbKayitSayisi.SelectedIndex = 0;
            DepolariYukle();
            SrmMerkezleriniYukle();
            // Selecting an index fires cmbGrupTuru_SelectedIndexChanged, which fills clbReyon
            // through ReyonlariYukle. Without this line the group list would stay empty and the
            // report would stop at the group check.
            cmbGrupTuru.SelectedIndex = 0;
            cmbAramaSekli.SelectedIndex = 0;
            cmbAramaCinsi.SelectedIndex = 0;
            // Both dates default to the server's date rather than the client clock, so the initial
            // range covers a single day.
            DateTime sorguTarihi = SqlHelper.GetServerDate();
            dtBaslangicTarihi.DateTime = sorguTarihi;
            dtBitisTarihi.DateTime = sorguTarihi;
        }

        /// <summary>
        /// Each depot row becomes one checked-list item with DepoNo as its value and Aciklama as
        /// the visible text. Checked values later reach the query only through
        /// CheckedListBoxCommaSeperatedValues.
        /// </summary>
        private void DepolariYukle()
        {
            DataTable dtDepolar = SqlHelper.DepolariAl();
            foreach (DataRow dr in dtDepolar.Rows)
            {
                clbDepo.Items.Add(dr["DepoNo"], dr["Aciklama"].ToString());
            }
        }

        /// <summary>
        /// The ten combo items map one-to-one to cases 0 to 9. Because the editor has text entry
        /// disabled, one of these indices is always selected once the constructor has set it.
        /// </summary>
        private void ReyonlariYukle()
        {
            DataTable dtReyonlar = null;

            // Each case loads a different lookup table but sets the same things: the list label,
            // which the report button reuses in its warning text, and the four caption fields.
            switch (cmbGrupTuru.SelectedIndex)
            {
                case 0://Reyonlar
                    dtReyonlar = SqlHelper.ReyonlariAl();
                    lblReyon.Text = "Reyon";
                    grupTuru = "REYON";
                    grupTuruTumu = "TÜM REYONLARA";
                    grupTuruTekil = " REYONUNA";
                    grupTuruCoklu = " REYONLARINA";
                    break;
                case 1://Sektorler
                    dtReyonlar = SqlHelper.SektorleriAl();
                    lblReyon.Text = "Sektör";
                    grupTuru = "SEKTÖR";
                    grupTuruTumu = "TÜM SEKTÖRLERE";
                    grupTuruTekil = " SEKTÖRÜNE";
                    grupTuruCoklu = " SEKTÖRLERİNE";
                    break;
                case 2://Kategoriler
                    dtReyonlar = SqlHelper.KategorileriAl();
                    lblReyon.Text = "Kategori";
                    grupTuru = "KATEGORİ";
                    grupTuruTumu = "TÜM KATEGORİLERE";
                    grupTuruTekil = " KATEGORİSİNE";
                    grupTuruCoklu = " KATEGORİLERİNE";
                    break;
                case 3://Ana Gruplar
                    dtReyonlar = SqlHelper.AnaGruplariAl();
                    lblReyon.Text = "Ana Grup";
                    grupTuru = "ANA GRUP";
                    grupTuruTumu = "TÜM ANA GRUPLARA";
                    grupTuruTekil = " ANA GRUBUNA";
                    grupTuruCoklu = " ANA GRUPLARINA";
                    break;
                case 4://Alt Gruplar
                    dtReyonlar = SqlHelper.AltGruplariAl();
                    lblReyon.Text = "Alt Grup";
                    grupTuru = "ALT GRUP";
                    grupTuruTumu = "TÜM ALT GRUPLARA";
                    grupTuruTekil = " ALT GRUBUNA";
                    grupTuruCoklu = " ALT GRUPLARINA";
                    break;
                case 5://Ambalajlar
                    dtReyonlar = SqlHelper.AmbalajlariAl();
                    lblReyon.Text = "Ambalaj";
                    grupTuru = "AMBALAJ";
                    grupTuruTumu = "TÜM ALT AMBALAJLARA";
                    grupTuruTekil = " AMBALAJINA";
                    grupTuruCoklu = " AMBALAJLARINA";
                    break;
                case 6://Markalar
                    dtReyonlar = SqlHelper.MarkalariAl();
                    lblReyon.Text = "Marka";
                    grupTuru = "MARKA";
                    grupTuruTumu = "TÜM MARKALARA";
                    grupTuruTekil = " MARKASINA";
                    grupTuruCoklu = " MARKALARINA";
                    break;
                case 7://Modeller
                    dtReyonlar = SqlHelper.ModelleriAl();
                    lblReyon.Text = "Model";
                    grupTuru = "MODEL";
                    grupTuruTumu = "TÜM MODELLERE";
                    grupTuruTekil = " MODELİNE";
                    grupTuruCoklu = " MODELLERİNE";
                    break;
                case 8://Ureticiler
                    dtReyonlar = SqlHelper.UreticileriAl();
                    lblReyon.Text = "Üretici";
                    grupTuru = "ÜRETİCİ";
                    grupTuruTumu = "TÜM ÜRETİCİLERE";
                    grupTuruTekil = " ÜRETİCİSİNE";
                    grupTuruCoklu = " ÜRETİCİLERİNE";
                    break;
                case 9://Cariler
                    dtReyonlar = SqlHelper.CarileriAl();
                    lblReyon.Text = "Ana Sağlayıcı";
                    grupTuru = "ANA SAĞLAYICI";
                    grupTuruTumu = "TÜM ANA SAĞLAYICILARA";
                    grupTuruTekil = " ANA SAĞLAYICISINA";
                    grupTuruCoklu = " ANA SAĞLAYICILARINA";
                    break;
            }

            // Clears the previous grouping's entries before refilling, so switching the type never
            // mixes codes from two lookup tables.
            CommonHelper.ComboBoxTemizleTumunuSecHaric(clbReyon);
            // Added before the loaded rows, this item carries an empty string as its value, so
            // checking it adds an empty quoted entry to the group IN list.
            clbReyon.Items.Add(string.Empty, "TANIMSIZ ()");
            foreach (DataRow dr in dtReyonlar.Rows)
            {
                clbReyon.Items.Add(dr["Kod"], dr["Aciklama"].ToString());
            }
        }

        /// <summary>
        /// Works like the group list: an empty-valued item comes first, followed by one item per
        /// SrmMerKodu with Aciklama as the text. This runs only once, from the constructor.
        /// </summary>
        private void SrmMerkezleriniYukle()
        {
            DataTable dtSrmMerkezleri = SqlHelper.SrmMerkezleriniAl();
            
            clbSrmMerkezi.Items.Add(string.Empty, "TANIMSIZ ()");
            foreach (DataRow dr in dtSrmMerkezleri.Rows)
            {
                clbSrmMerkezi.Items.Add(dr["SrmMerKodu"], dr["Aciklama"].ToString());
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each check returns early with a warning, so the query is built only when the depot,
        /// responsibility-centre and group lists each have at least one checked item.
        /// </summary>
        private void btnRaporla_Click(object sender, EventArgs e)
        {
            if (clbDepo.CheckedItems.Count == 0)
            {
                MessageBox.Show("En az bir depo seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (clbSrmMerkezi.CheckedItems.Count == 0)
            {
                MessageBox.Show("En az bir sorumluluk merkezi seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (clbReyon.CheckedItems.Count == 0)
            {
                MessageBox.Show("En az bir " + lblReyon.Text + " seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            try
            {
                // Placeholders in the template are replaced further down. For every stock and
                // depot pair produced by the ON 1=1 join, sales are summed for moves out of that
                // depot and returns for moves into it. The outer query then totals per depot, with
                // NetTutar computed as sales minus returns.
                string sorgu = @"SELECT DepoNo,
		DepoAdi,
		SUM(SatisTutari) SatisTutari,
		SUM(IadeTutari) IadeTutari,
		SUM(SatisTutari-IadeTutari)  NetTutar
                            FROM
                            (
                            SELECT sto_kod StokKodu,
		                            sto_isim StokIsmi,
		                            dep_no DepoNo,
		                            dep_adi DepoAdi,
		                            (SELECT dbo.fn_DepodakiMiktar(sto_kod,dep_no,'20180711')) Devir,
								
		                            ISNULL((SELECT (CASE WHEN @VergiDahil=1 THEN ISNULL(SUM(sth_tutar-sth_iskonto1-sth_iskonto2-sth_iskonto3-sth_iskonto4-sth_iskonto5-sth_iskonto6+sth_vergi),0) 
ELSE ISNULL(SUM(sth_tutar-sth_iskonto1-sth_iskonto2-sth_iskonto3-sth_iskonto4-sth_iskonto5-sth_iskonto6),0) END) FROM STOK_HAREKETLERI WHERE #TARIH_KRITERI# AND #IADE_KRITERI# AND sth_stok_kod = sto_kod AND sth_giris_depo_no=dep_no AND #SRM_KRITER# AND sth_cins <> 4),0) IadeTutari,
                               
		                            ISNULL((SELECT (CASE WHEN @VergiDahil=1 THEN ISNULL(SUM(sth_tutar-sth_iskonto1-sth_iskonto2-sth_iskonto3-sth_iskonto4-sth_iskonto5-sth_iskonto6+sth_vergi),0) 
ELSE ISNULL(SUM(sth_tutar-sth_iskonto1-sth_iskonto2-sth_iskonto3-sth_iskonto4-sth_iskonto5-sth_iskonto6),0) END) FROM STOK_HAREKETLERI WHERE #TARIH_KRITERI# AND #SATIS_KRITERI# AND  sth_stok_kod = sto_kod AND sth_cikis_depo_no=dep_no AND #SRM_KRITER#  AND sth_cins <> 4),0) SatisTutari
                            FROM STOKLAR LEFT JOIN DEPOLAR ON 1=1 
                                         LEFT JOIN BARKOD_TANIMLARI ON bar_stokkodu=sto_kod AND bar_kodu=(SELECT MIN(B.bar_kodu) FROM BARKOD_TANIMLARI B WHERE B.bar_stokkodu=sto_kod AND B.bar_kodu LIKE @StokAramaMetni)
                            WHERE #ANA_KRITERLER#
                            ) AS HAREKET_TOPLAM_TABLOSU
                            GROUP BY DepoNo,DepoAdi";

                // Each value is wrapped in single quotes, and any embedded quote is doubled. For
                // example, the values A and O'K become 'A','O''K' once the trailing comma is
                // removed.
                string sorumlulukMerkezleri = string.Empty;

                foreach (DevExpress.XtraEditors.Controls.ListBoxItem item in clbSrmMerkezi.CheckedItems)
                {
                    // Items whose value is the text "Tümünü Seç" are skipped, and so are null
                    // values. Only real codes end up in the IN list.
                    if (item.Value != null && item.Value.ToString() != "Tümünü Seç") sorumlulukMerkezleri += "'" + item.Value.ToString().Replace("'", "''") + "',";
                }

                if (sorumlulukMerkezleri.Length > 0) sorumlulukMerkezleri = sorumlulukMerkezleri.Remove(sorumlulukMerkezleri.Length - 1);
                sorgu = sorgu.Replace("#SRM_KRITER#", string.Format(" sth_stok_srm_merkezi IN ({0}) ", sorumlulukMerkezleri));

                // Depot numbers are not inlined here. The query expects a @DepoNumaralari string
                // that it splits on commas.
                string aramaKriteri = " dep_no IN (SELECT Value FROM dbo.StringListToTableInt(@DepoNumaralari,',')) ";
                string grupCinsi = string.Empty;
                // The SQL column for the group filter follows the same index order as
                // ReyonlariYukle, so both switches must be changed together.
                switch (cmbGrupTuru.SelectedIndex)
                {
                    case 0://Reyonlar
                        grupCinsi = "sto_reyon_kodu";
                        break;
                    case 1://Sektorler
                        grupCinsi = "sto_sektor_kodu";
                        break;
                    case 2://Kategoriler
                        grupCinsi = "sto_kategori_kodu";
                        break;
                    case 3://Ana Gruplar
                        grupCinsi = "sto_anagrup_kod";
                        break;
                    case 4://Alt Gruplar
                        grupCinsi = "sto_altgrup_kod";
                        break;
                    case 5://Ambalajlar
                        grupCinsi = "sto_ambalaj_kodu";
                        break;
                    case 6://Markalar
                        grupCinsi = "sto_marka_kodu";
                        break;
                    case 7://Modeller
                        grupCinsi = "sto_model_kodu";
                        break;
                    case 8://Ureticiler
                        grupCinsi = "sto_uretici_kodu";
                        break;
                    case 9://Cariler
                        grupCinsi = "sto_sat_cari_kod";
                        break;
                    default:
                        break;
                }
                // Built the same way as the responsibility-centre list: quoted, with embedded
                // quotes doubled and the last comma removed.
                string reyonlar = string.Empty;
                foreach (DevExpress.XtraEditors.Controls.ListBoxItem item in clbReyon.CheckedItems)
                {
                    if (item.Value != null && item.Value.ToString() != "Tümünü Seç") reyonlar += "'" + item.Value.ToString().Replace("'", "''") + "',";
                }
                if (reyonlar.Length > 0) reyonlar = reyonlar.Remove(reyonlar.Length - 1);

                aramaKriteri += string.Format(" AND {0} IN ({1}) ", grupCinsi, reyonlar);

                string aramaCinsi = string.Empty;
                // With the barcode option chosen, the filter runs against bar_kodu from the LEFT
                // JOIN. That join keeps only the smallest barcode that matches the same pattern.
                switch (cmbAramaCinsi.SelectedIndex)
                {
                    case 0://Stok Kodu
                        aramaCinsi = "sto_kod";
                        break;
                    case 1://Barkodu
                        aramaCinsi = "bar_kodu";
                        break;
                    case 2://Stok İsmi
                        aramaCinsi = "sto_isim";
                        break;
                    default:
                        break;
                }

                // The pattern is passed as @StokAramaMetni, not pasted in. The same parameter also
                // drives the barcode join inside the template.
                aramaKriteri += string.Format(" AND {0} LIKE @StokAramaMetni", aramaCinsi);

                // Text emptied by "Tüm Stok Kartları" yields "%", which matches every stock:
                // "starts with" is used then, whatever the mode shows.
                string aramaMetni = txtAramaMetni.Text.Trim();
                // Wildcards are added by mode. For the text ABC: "starts with" gives ABC%,
                // "contains" gives %ABC%, and "ends with" gives %ABC.
                switch (chbTumStokKartlari.Checked ? 0 : cmbAramaSekli.SelectedIndex)
                {
                    case 0://ile başlar
                        aramaMetni += "%";
                        break;
                    case 1://içerir
                        aramaMetni = "%" + aramaMetni + "%";
                        break;
                    case 2://ile biter
                        aramaMetni = "%" + aramaMetni;
                        break;
                    // Index 3, "equals", falls through here and keeps the trimmed text unchanged,
                    // so LIKE matches it exactly apart from any wildcards the user typed.
                    default:
                        break;
                }

                sorgu = sorgu.Replace("#ANA_KRITERLER#", aramaKriteri);
                // The same date condition is used in both subqueries, so sales and returns always
                // cover the same range.
                sorgu = sorgu.Replace("#TARIH_KRITERI#", " (sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi) ");

                // The POS-only option filters on sth_pos_satis and on move direction alone. The
                // other branch also limits sth_cins and uses sth_normal_iade to separate sales
                // from returns.
                if (chbPos.Checked)
                {
                    sorgu = sorgu.Replace("#SATIS_KRITERI#", "(sth_pos_satis=1) AND (sth_tip=1) AND (#SATIS_EVRAK_TIPI#)");
                    sorgu = sorgu.Replace("#IADE_KRITERI#", "(sth_pos_satis=1) AND (sth_tip=0) AND (#IADE_EVRAK_TIPI#)");
                }
                else
                {
                    // These fragments still contain #SATIS_EVRAK_TIPI# and #IADE_EVRAK_TIPI#, so
                    // the document-type replacements below must run after this block. Otherwise
                    // the raw placeholders would be left in the SQL.
                    sorgu = sorgu.Replace("#SATIS_KRITERI#", "(sth_tip=1) AND (sth_cins IN (0,1)) AND (sth_normal_iade=0) AND (#SATIS_EVRAK_TIPI#)");
                    sorgu = sorgu.Replace("#IADE_KRITERI#", "(sth_tip=0) AND (sth_cins IN (0,1)) AND (sth_normal_iade=1) AND (#IADE_EVRAK_TIPI#)");
                }

                // Both branches restrict sales to document types 1 and 4 and returns to 3 and 13.
                // When the index is 0, each branch also adds a condition on an invoice-link
                // column.
                if (Ayarlar.SatisHesaplamaYontemiIndex == 0)// satış raporu hesaplama metodu fiş bazında ise
                {
                    // The invoice-link column is picked by checking the configured database name
                    // and connection string for the two markers tested here.
                    if (Ayarlar.MikroSysVeritabaniAdi.Contains("V16") ||
                        Ayarlar.MikroSysConnStr.Contains("MikroDesktop"))//V16 Sürümü veya 16.000.000 Sürümü İçin farklı Kontrol Uygulanır.
                    {
                        sorgu = sorgu.Replace("#SATIS_EVRAK_TIPI#", "sth_evraktip IN (1,4) AND sth_fat_uid<>'00000000-0000-0000-0000-000000000000'");
                        sorgu = sorgu.Replace("#IADE_EVRAK_TIPI#", "sth_evraktip IN (3,13) AND sth_fat_uid<>'00000000-0000-0000-0000-000000000000'");
                    }
                    else
                    {
                        sorgu = sorgu.Replace("#SATIS_EVRAK_TIPI#", "sth_evraktip IN (1,4) AND sth_fat_recid_recno>0");
                        sorgu = sorgu.Replace("#IADE_EVRAK_TIPI#", "sth_evraktip IN (3,13) AND sth_fat_recid_recno>0");
                    }
                }
                else//satış raporu hesaplama metodu satır bazında ise 
                {
                    sorgu = sorgu.Replace("#SATIS_EVRAK_TIPI#", "sth_evraktip IN (1,4)");
                    sorgu = sorgu.Replace("#IADE_EVRAK_TIPI#", "sth_evraktip IN (3,13)");
                }

                // Convert.ToInt32 always gets one of the fixed numeric items, because the combo
                // has text entry disabled and an index set in the constructor. These settings are
                // written before the chart form is created.
                Ayarlar.GrafikTopN = Convert.ToInt32(cmbKayitSayisi.Text);
                Ayarlar.GrafikDigerleriniGoster = chbDigerleri.Checked;

                // .Date strips the time part from both pickers. The chart form gets this form's
                // MDI parent, so it opens as a sibling window, maximised.
                FrmSatisIadeKarsilastirmaGrafik grafik = new FrmSatisIadeKarsilastirmaGrafik(sorgu, dtBaslangicTarihi.DateTime.Date, dtBitisTarihi.DateTime.Date, CheckedListBoxCommaSeperatedValues(clbDepo), aramaMetni, chbVergiDahilRaporlama.Checked)
                {
                    MdiParent = MdiParent,
                    WindowState = FormWindowState.Maximized
                };

                grafik.Show();
            }
            catch (Exception ex)
            {
                // Errors from building the query or opening the chart form are shown here, and the
                // selection form stays open.
                MessageBox.Show("Raporlama sırasında hata meydana geldi. Hata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Joins the checked values with a comma after each one, so 1 and 2 give "1,2,". Null
        /// values and "Tümünü Seç" items are skipped, and no quoting is applied.
        /// </summary>
        private string CheckedListBoxCommaSeperatedValues(CheckedListBoxControlExt checkedListBoxControl)
        {
            string result = string.Empty;
            foreach (DevExpress.XtraEditors.Controls.ListBoxItem item in checkedListBoxControl.CheckedItems)
            {
                if (item.Value != null && item.Value.ToString() != "Tümünü Seç") result += item.Value.ToString() + ",";
            }
            return result;
        }

        /// <summary>
        /// Reloads the group list and captions each time the grouping type changes. Any groups
        /// checked earlier are lost.
        /// </summary>
        private void cmbGrupTuru_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReyonlariYukle();
        }

        /// <summary>
        /// When checked, the search text is cleared and locked so the pattern becomes just "%".
        /// Unchecking re-enables editing but does not restore the earlier text.
        /// </summary>
        private void chbTumStokKartlari_CheckedChanged(object sender, EventArgs e)
        {
            if (chbTumStokKartlari.Checked)
            {
                txtAramaMetni.Text = "";
                txtAramaMetni.ReadOnly = true;
                cmbAramaCinsi.Enabled = false;
                cmbAramaSekli.Enabled = false;
            }
            else
            {
                txtAramaMetni.ReadOnly = false;
                cmbAramaCinsi.Enabled = true;
                cmbAramaSekli.Enabled = true;
            }
        }

        private void txtDepoFiltresi_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clbDepo.Items.Count; i++)
            {
                // Both strings are upper-cased with the configured culture, which makes the match
                // case-insensitive under that culture's casing rules. An empty filter matches the
                // first item and scrolls to the top.
                if (clbDepo.Items[i].Description.ToUpper(Ayarlar.LocalCultureInfo).Contains(txtDepoFiltresi.Text.Trim().ToUpper(Ayarlar.LocalCultureInfo)))
                {
                    // This only scrolls the list so the first match is at the top. No item is
                    // hidden or checked.
                    clbDepo.TopIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Same scroll-to-first-match lookup as the depot filter, applied to the
        /// responsibility-centre descriptions.
        /// </summary>
        private void txtSorumlulukFiltresi_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clbSrmMerkezi.Items.Count; i++)
            {
                if (clbSrmMerkezi.Items[i].Description.ToUpper(Ayarlar.LocalCultureInfo).Contains(txtSorumlulukFiltresi.Text.Trim().ToUpper(Ayarlar.LocalCultureInfo)))
                {
                    clbSrmMerkezi.TopIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Same lookup against whichever group list is currently loaded, so its results depend on
        /// the selected grouping type.
        /// </summary>
        private void txtGrupFiltresi_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clbReyon.Items.Count; i++)
            {
                if (clbReyon.Items[i].Description.ToUpper(Ayarlar.LocalCultureInfo).Contains(txtGrupFiltresi.Text.Trim().ToUpper(Ayarlar.LocalCultureInfo)))
                {
                    clbReyon.TopIndex = i;
                    break;
                }
            }
        }
    }
}
