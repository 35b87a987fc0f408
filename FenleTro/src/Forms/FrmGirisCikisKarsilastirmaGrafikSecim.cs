/*
 * Collects the filters for an in/out comparison chart and opens the chart form with them. The
 * constructor fills the warehouse and responsibility-centre lists, picks defaults and sets both
 * dates to the database server's date. Changing the group type reloads the third list and the
 * wording fields for that grouping. The report button validates the selections, fills placeholders
 * in one SQL text with IN lists and column names, then hands the query, dates, warehouse list and
 * search pattern to the chart form. The three filter boxes only scroll their lists to the first
 * matching entry; they do not hide any items.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    public partial class FrmGirisCikisKarsilastirmaGrafikSecim : DevExpress.XtraEditors.XtraForm
    {
        // 0 ise sadece DEPO BAZLI
        // 1 ise sadece STOK BAZLI
        // 2 ise hem DEPO hem STOK BAZLI
        int islemTipi;
        /// <summary>
        /// Set together in ReyonlariYukle to the upper-case wording for the chosen group type, for
        /// example "SEKTÖR", "TÜM SEKTÖRLERE", " SEKTÖRÜNE" and " SEKTÖRLERİNE" for index 1.
        /// </summary>
        string grupTuru = string.Empty;
        string grupTuruTumu = string.Empty;
        string grupTuruTekil = string.Empty;
        string grupTuruCoklu = string.Empty;

        public FrmGirisCikisKarsilastirmaGrafikSecim()
        {
            InitializeComponent();
            // Index 0 is "3", so the chart defaults to three records; the combo's text is parsed
            // as an integer when reporting.
            cmbKayitSayisi.SelectedIndex = 0;
            DepolariYukle();
            SrmMerkezleriniYukle();
            // Changing the index from its initial state raises SelectedIndexChanged, which runs
            // ReyonlariYukle; that is how the group list gets its first fill.
            cmbGrupTuru.SelectedIndex = 0;
            cmbAramaSekli.SelectedIndex = 0;
            cmbAramaCinsi.SelectedIndex = 0;
            // Both dates come from the server, not the local clock, so the default range is the
            // server's current day.
            DateTime currSqlServerDateTime = SqlHelper.GetServerDate();
            dtBaslangicTarihi.DateTime = currSqlServerDateTime;
            dtBitisTarihi.DateTime = currSqlServerDateTime;
        }

        void DepolariYukle()
        {
            DataTable dt = SqlHelper.DepolariAl();
            foreach (DataRow dr in dt.Rows)
            {
                // The warehouse number is the item value used in the query, and the description is
                // what the user sees and what the filter box searches.
                clbDepo.Items.Add(dr["DepoNo"], dr["Aciklama"].ToString());
            }
        }

        void ReyonlariYukle()
        {
            DataTable dt = null;
            // The cases follow the item order of cmbGrupTuru and must stay in step with the column
            // switch in btnRaporla_Click.
            switch (cmbGrupTuru.SelectedIndex)
            {
                case 0:
                    dt = SqlHelper.ReyonlariAl();
                    lblReyon.Text = ("Reyon");
                    grupTuru = "REYON";
                    grupTuruTumu = "TÜM REYONLARA";
                    grupTuruTekil = " REYONUNA";
                    grupTuruCoklu = " REYONLARINA";
                    break;
                case 1:
                    dt = SqlHelper.SektorleriAl();
                    lblReyon.Text = ("Sektör");
                    grupTuru = "SEKTÖR";
                    grupTuruTumu = "TÜM SEKTÖRLERE";
                    grupTuruTekil = " SEKTÖRÜNE";
                    grupTuruCoklu = " SEKTÖRLERİNE";
                    break;
                case 2:
                    dt = SqlHelper.KategorileriAl();
                    lblReyon.Text = ("Kategori");
                    grupTuru = "KATEGORİ";
                    grupTuruTumu = "TÜM KATEGORİLERE";
                    grupTuruTekil = " KATEGORİSİNE";
                    grupTuruCoklu = " KATEGORİLERİNE";
                    break;
                case 3:
                    dt = SqlHelper.AnaGruplariAl();
                    lblReyon.Text = ("Ana Grup");
                    grupTuru = "ANA GRUP";
                    grupTuruTumu = "TÜM ANA GRUPLARA";
                    grupTuruTekil = " ANA GRUBUNA";
                    grupTuruCoklu = " ANA GRUPLARINA";
                    break;
                case 4:
                    dt = SqlHelper.AltGruplariAl();
                    lblReyon.Text = ("Alt Grup");
                    grupTuru = "ALT GRUP";
                    grupTuruTumu = "TÜM ALT GRUPLARA";
                    grupTuruTekil = " ALT GRUBUNA";
                    grupTuruCoklu = " ALT GRUPLARINA";
                    break;
                case 5:
                    dt = SqlHelper.AmbalajlariAl();
                    lblReyon.Text = ("Ambalaj");
                    grupTuru = "AMBALAJ";
                    grupTuruTumu = "TÜM ALT AMBALAJLARA";
                    grupTuruTekil = " AMBALAJINA";
                    grupTuruCoklu = " AMBALAJLARINA";
                    break;
                case 6:
                    dt = SqlHelper.MarkalariAl();
                    lblReyon.Text = ("Marka");
                    grupTuru = "MARKA";
                    grupTuruTumu = "TÜM MARKALARA";
                    grupTuruTekil = " MARKASINA";
                    grupTuruCoklu = " MARKALARINA";
                    break;
                case 7:
                    dt = SqlHelper.ModelleriAl();
                    lblReyon.Text = ("Model");
                    grupTuru = "MODEL";
                    grupTuruTumu = "TÜM MODELLERE";
                    grupTuruTekil = " MODELİNE";
                    grupTuruCoklu = " MODELLERİNE";
                    break;
                case 8:
                    dt = SqlHelper.UreticileriAl();
                    lblReyon.Text = ("Üretici");
                    grupTuru = "ÜRETİCİ";
                    grupTuruTumu = "TÜM ÜRETİCİLERE";
                    grupTuruTekil = " ÜRETİCİSİNE";
                    grupTuruCoklu = " ÜRETİCİLERİNE";
                    break;
                case 9:
                    dt = SqlHelper.CarileriAl();
                    lblReyon.Text = ("Ana Sağlayıcı");
                    grupTuru = "ANA SAĞLAYICI";
                    grupTuruTumu = "TÜM ANA SAĞLAYICILARA";
                    grupTuruTekil = " ANA SAĞLAYICISINA";
                    grupTuruCoklu = " ANA SAĞLAYICILARINA";
                    break;
            }
            // Runs before the items are added, because this method runs again each time the group
            // type changes.
            CommonHelper.ComboBoxTemizleTumunuSecHaric(clbReyon);
            // The undefined entry has an empty-string value, so checking it puts '' in the IN list
            // and matches stocks whose group code is empty.
            clbReyon.Items.Add(string.Empty, "TANIMSIZ ()");
            foreach (DataRow dr in dt.Rows)
            {
                clbReyon.Items.Add(dr["Kod"], dr["Aciklama"].ToString());
            }
        }

        void SrmMerkezleriniYukle()
        {
            DataTable dt = SqlHelper.SrmMerkezleriniAl();
            // As in the group list, the undefined entry's empty value becomes '' in the
            // responsibility-centre IN list.
            clbSrmMerkezi.Items.Add(string.Empty, "TANIMSIZ ()");
            foreach (DataRow dr in dt.Rows)
            {
                clbSrmMerkezi.Items.Add(dr["SrmMerKodu"], dr["Aciklama"].ToString());
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        private void btnRaporla_Click(object sender, EventArgs e)
        {
            // Each of the three lists needs at least one checked item, or the method shows a
            // warning and returns before any query is built.
            if (clbDepo.CheckedItems.Count == 0)
            {
                MessageBox.Show("En az bir depo seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (clbSrmMerkezi.CheckedItems.Count == 0)
            {
                MessageBox.Show("En az bir sorumluluk merkezi seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (clbReyon.CheckedItems.Count == 0)
            {
                MessageBox.Show("En az bir " + lblReyon.Text + " seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // Both boxes give type 2; if neither is checked the user is told and the method
                // returns, leaving islemTipi unchanged.
                if (chbDepoDetayi.Checked && chbStokDetayi.Checked)
                {
                    islemTipi = 2;
                }
                else if (chbDepoDetayi.Checked)
                {
                    islemTipi = 0;
                }
                else if (chbStokDetayi.Checked)
                {
                    islemTipi = 1;
                }
                else if (!chbDepoDetayi.Checked && !chbStokDetayi.Checked)
                {
                    MessageBox.Show("Lütfen depo detayı yada stok detayı seçimi yapınız.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // STOKLAR is joined to every row of DEPOLAR (ON 1=1), so each stock gets one row
                // per warehouse, and the warehouse filter in #ANA_KRITERLER# narrows it. Devir is
                // the stock held just before the start date; entries (sth_tip 0) count into the
                // warehouse, exits (sth_tip 1) count out, and exits with sth_cins 4 are counted as
                // Fire instead. For example Devir 10, entries 50, exits 30 and Fire 2 give Kalan
                // 28; FireOrani is 0 when there are no entries, which avoids dividing by zero.
                string query = @"SELECT *,
                                    StokKodu + ' — ' + StokIsmi StokKoduStokIsmi,
                                    Devir+GirisMiktari-CikisMiktari-Fire Kalan,
                                    CASE WHEN GirisMiktari=0 THEN 0 ELSE (Fire/GirisMiktari)*100 END FireOrani 
                            FROM
                            (
                            SELECT sto_kod StokKodu,
                                    sto_isim StokIsmi,
                                    dep_no DepoNo,
                                    dep_adi DepoAdi,
                                    (SELECT dbo.fn_DepodakiMiktar(sto_kod,dep_no,DATEADD(MILLISECOND, -3, @BaslangicTarihi))) Devir,
                                    ISNULL((SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE #TARIH_KRITERI# AND sth_stok_kod = sto_kod AND sth_giris_depo_no=dep_no AND #SRM_KRITER# AND sth_tip = 0 AND sth_cins <> 4),0) GirisMiktari,
                                    ISNULL((SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE #TARIH_KRITERI# AND sth_stok_kod = sto_kod AND sth_cikis_depo_no=dep_no AND #SRM_KRITER# AND sth_tip = 1 AND sth_cins <> 4),0) CikisMiktari,
                                    ISNULL((SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE #TARIH_KRITERI# AND sth_stok_kod = sto_kod AND sth_cikis_depo_no=dep_no AND #SRM_KRITER# AND sth_tip = 1 AND sth_cins=4),0) Fire 
                            FROM STOKLAR LEFT JOIN DEPOLAR ON 1=1 
                                         LEFT JOIN BARKOD_TANIMLARI ON bar_stokkodu=sto_kod AND bar_kodu=(SELECT MIN(B.bar_kodu) FROM BARKOD_TANIMLARI B WHERE B.bar_stokkodu=sto_kod AND B.bar_kodu LIKE @StokAramaMetni)
                            WHERE #ANA_KRITERLER#
                            ) AS HAREKET_TOPLAM_TABLOSU";

                // Sorumluluk merkezi
                string sorumlulukMerkezleri = string.Empty;
                // Builds a quoted list such as 'A','B' by appending each value with a trailing
                // comma and then cutting the last comma; items with a null value or the "Tümünü
                // Seç" value are skipped.
                foreach (DevExpress.XtraEditors.Controls.ListBoxItem selectedItem in clbSrmMerkezi.CheckedItems)
                {
                    if (selectedItem.Value != null && selectedItem.Value.ToString() != "Tümünü Seç")
                    {
                        // Single quotes are doubled because the value is placed inside an SQL
                        // string literal, so O'K becomes 'O''K'.
                        sorumlulukMerkezleri += "'" + selectedItem.Value.ToString().Replace("'", "''") + "',";
                    }
                }
                if (sorumlulukMerkezleri.Length > 0)
                {
                    sorumlulukMerkezleri = sorumlulukMerkezleri.Remove(sorumlulukMerkezleri.Length - 1);
                }
                // The same responsibility-centre condition is written into all three movement
                // subqueries, since the placeholder appears in each of them.
                query = query.Replace("#SRM_KRITER#", string.Format(" sth_stok_srm_merkezi IN ({0}) ", sorumlulukMerkezleri));

                // Ana kriterler
                string anaKriterler = " dep_no IN (SELECT Value FROM dbo.StringListToTableInt(@DepoNumaralari,',')) "; // Depolar

                // Reyon - sektör - kategori kriteri
                string reyonKolonu = string.Empty;
                // Maps each group type to its stock column in the same index order as cmbGrupTuru,
                // so the checked codes are compared with the matching column.
                switch (cmbGrupTuru.SelectedIndex)
                {
                    case 0:
                        reyonKolonu = "sto_reyon_kodu";
                        break;
                    case 1:
                        reyonKolonu = "sto_sektor_kodu";
                        break;
                    case 2:
                        reyonKolonu = "sto_kategori_kodu";
                        break;
                    case 3:
                        reyonKolonu = "sto_anagrup_kod";
                        break;
                    case 4:
                        reyonKolonu = "sto_altgrup_kod";
                        break;
                    case 5:
                        reyonKolonu = "sto_ambalaj_kodu";
                        break;
                    case 6:
                        reyonKolonu = "sto_marka_kodu";
                        break;
                    case 7:
                        reyonKolonu = "sto_model_kodu";
                        break;
                    case 8:
                        reyonKolonu = "sto_uretici_kodu";
                        break;
                    case 9:
                        reyonKolonu = "sto_sat_cari_kod";
                        break;
                }

                string reyon = string.Empty;
                foreach (DevExpress.XtraEditors.Controls.ListBoxItem selectedItem in clbReyon.CheckedItems)
                {
                    if (selectedItem.Value != null && selectedItem.Value.ToString() != "Tümünü Seç")
                    {
                        reyon += "'" + selectedItem.Value.ToString().Replace("'", "''") + "',";
                    }
                }
                if (reyon.Length > 0)
                {
                    reyon = reyon.Remove(reyon.Length - 1);
                }

                // Reuses the quoting scheme from the responsibility-centre list, so codes such as
                // K1 and K2 become sto_reyon_kodu IN ('K1','K2') when the group type is Reyon.
                anaKriterler += string.Format(" AND {0} IN ({1}) ", reyonKolonu, reyon);

                // Stok arama kriteri
                string anaKolon = string.Empty;
                // Index order follows cmbAramaCinsi: Stok Kodu, Barkodu, Stok İsmi. bar_kodu comes
                // from the BARKOD_TANIMLARI left join, which keeps only the lowest barcode that
                // matches the search, so a stock with several barcodes still yields one row.
                switch (cmbAramaCinsi.SelectedIndex)
                {
                    case 0:
                        anaKolon = "sto_kod";
                        break;
                    case 1:
                        anaKolon = "bar_kodu";
                        break;
                    case 2:
                        anaKolon = "sto_isim";
                        break;
                }
                // The pattern is passed as @StokAramaMetni rather than written into the SQL, and
                // the barcode join uses the same parameter.
                anaKriterler += string.Format(" AND {0} LIKE @StokAramaMetni", anaKolon);
                string aramaMetni = txtAramaMetni.Text.Trim();

                // Wildcards follow cmbAramaSekli, e.g. ABC becomes ABC% for "starts with", %ABC%
                // for "contains" and %ABC for "ends with". With "Tüm Stok Kartları" checked the
                // text is empty and "starts with" is used whatever the mode shows, so the pattern
                // is %, which matches every non-null value.
                switch (chbTumStokKartlari.Checked ? 0 : cmbAramaSekli.SelectedIndex)
                {
                    // Index 3, "değerine eşittir", matches no case, so the text gets no wildcards
                    // and LIKE acts as an exact comparison.
                    case 0:
                        aramaMetni = aramaMetni + "%";
                        break;
                    case 1:
                        aramaMetni = "%" + aramaMetni + "%";
                        break;
                    case 2:
                        aramaMetni = "%" + aramaMetni;
                        break;
                }

                query = query.Replace("#ANA_KRITERLER#", anaKriterler);

                // Both ends of the range are parameters; they are filled from the date editors'
                // .Date values, which are passed to the chart form along with the query.
                query = query.Replace("#TARIH_KRITERI#", " sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi");

                // Ayarlar.GrafikTopN and Ayarlar.GrafikDigerleriniGoster are set before the chart
                // form is created. The combo only allows its listed numbers, so Convert.ToInt32
                // always gets a numeric string.
                Ayarlar.GrafikTopN = Convert.ToInt32(cmbKayitSayisi.Text);

                Ayarlar.GrafikDigerleriniGoster = chbDigerleri.Checked;

                // The warehouse numbers go to the chart form as a comma-separated string, for the
                // @DepoNumaralari parameter that StringListToTableInt splits on commas.
                FrmGirisCikisKarsilastirmaGrafik frm = new FrmGirisCikisKarsilastirmaGrafik(islemTipi, query, dtBaslangicTarihi.DateTime.Date, dtBitisTarihi.DateTime.Date, CheckedListBoxCommaSeperatedValues(clbDepo), aramaMetni);
                // The chart opens as a maximized child of the same MDI parent as this form, which
                // stays open for another run.
                frm.MdiParent = MdiParent;
                frm.WindowState = FormWindowState.Maximized;
                frm.Show();
            }
            catch (Exception ex)
            {
                // Any exception raised while building the query or opening the chart form ends up
                // here as an error message, and no chart is shown.
                MessageBox.Show("Raporlama sırasında hata meydana geldi. Hata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike the IN lists, the values are not quoted and the trailing comma stays; with
        /// warehouses 1 and 3 checked the result is "1,3,".
        /// </summary>
        string CheckedListBoxCommaSeperatedValues(CheckedListBoxControlExt checkedListBoxControl)
        {
            string commaSeperatedSelectedValues = string.Empty;
            foreach (DevExpress.XtraEditors.Controls.ListBoxItem selectedItem in checkedListBoxControl.CheckedItems)
            {
                if (selectedItem.Value != null && selectedItem.Value.ToString() != "Tümünü Seç")
                {
                    commaSeperatedSelectedValues += selectedItem.Value.ToString() + ",";
                }
            }

            return commaSeperatedSelectedValues;
        }

        private void cmbGrupTuru_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReyonlariYukle();
        }

        private void chbTumStokKartlari_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box clears and locks the search text so the pattern becomes "%".
            // Unchecking it unlocks the controls but does not restore the text that was cleared.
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
            // Scrolls so that the first item whose description contains the text becomes the top
            // row. Matching is case-insensitive through culture-aware upper-casing, which matters
            // for Turkish letters such as i and İ. An empty filter matches item 0, so clearing the
            // box scrolls back to the top.
            for (int i = 0; i < clbDepo.Items.Count; i++)
            {
                if (clbDepo.Items[i].Description.ToUpper(Ayarlar.LocalCultureInfo).Contains(txtDepoFiltresi.Text.Trim().ToUpper(Ayarlar.LocalCultureInfo)))
                {
                    clbDepo.TopIndex = i;
                    break;
                }
            }
        }

        private void txtSorumlulukFiltresi_TextChanged(object sender, EventArgs e)
        {
            // Same scroll-to-first-match search as the warehouse filter, applied to the
            // responsibility-centre list.
            for (int i = 0; i < clbSrmMerkezi.Items.Count; i++)
            {
                if (clbSrmMerkezi.Items[i].Description.ToUpper(Ayarlar.LocalCultureInfo).Contains(txtSorumlulukFiltresi.Text.Trim().ToUpper(Ayarlar.LocalCultureInfo)))
                {
                    clbSrmMerkezi.TopIndex = i;
                    break;
                }
            }
        }

        private void txtGrupFiltresi_TextChanged(object sender, EventArgs e)
        {
            // Same search on the group list; after a group-type change it searches the newly
            // loaded items.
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
