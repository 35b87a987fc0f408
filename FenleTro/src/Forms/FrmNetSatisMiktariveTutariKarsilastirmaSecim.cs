#region
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using FenleTro.Classes;
#endregion
namespace FenleTro.Forms
{
    public partial class FrmNetSatisMiktariveTutariKarsilastirmaSecim : XtraForm
    {
        string grupTuru = string.Empty, grupTuruTumu = string.Empty, grupTuruTekil = string.Empty, grupTuruCoklu = string.Empty;

        #region Constructor
        public FrmNetSatisMiktariveTutariKarsilastirmaSecim()
        {
            InitializeComponent();
            DepolariYukle();
            SrmMerkezleriniYukle();
            cmbGrupTuru.SelectedIndex = 0;
            cmbAramaSekli.SelectedIndex = 0;
            cmbAramaCinsi.SelectedIndex = 0;

            DateTime sunucuTarihi = SqlHelper.GetServerDate();
            dtBaslangicTarihi.DateTime = sunucuTarihi;
            dtBitisTarihi.DateTime = sunucuTarihi;
        }

        private void DepolariYukle()
        {
            var dt = SqlHelper.DepolariAl();
            foreach (DataRow dr in dt.Rows)
            {
                clbDepo.Items.Add(dr["DepoNo"], dr["Aciklama"] + "");
            }
        }

        private void ReyonlariYukle()
        {
            DataTable dt = null;
            switch (cmbGrupTuru.SelectedIndex)
            {
                case 0:
                    dt = SqlHelper.ReyonlariAl();
                    lblReyon.Text = "Reyon";
                    grupTuru = "REYON";
                    grupTuruTumu = "TÜM REYONLARA";
                    grupTuruTekil = " REYONUNA";
                    grupTuruCoklu = " REYONLARINA";
                    break;
                case 1:
                    dt = SqlHelper.SektorleriAl();
                    lblReyon.Text = "Sektör";
                    grupTuru = "SEKTÖR";
                    grupTuruTumu = "TÜM SEKTÖRLERE";
                    grupTuruTekil = " SEKTÖRÜNE";
                    grupTuruCoklu = " SEKTÖRLERİNE";
                    break;
                case 2:
                    dt = SqlHelper.KategorileriAl();
                    lblReyon.Text = "Kategori";
                    grupTuru = "KATEGORİ";
                    grupTuruTumu = "TÜM KATEGORİLERE";
                    grupTuruTekil = " KATEGORİSİNE";
                    grupTuruCoklu = " KATEGORİLERİNE";
                    break;
                case 3:
                    dt = SqlHelper.AnaGruplariAl();
                    lblReyon.Text = "Ana Grup";
                    grupTuru = "ANA GRUP";
                    grupTuruTumu = "TÜM ANA GRUPLARA";
                    grupTuruTekil = " ANA GRUBUNA";
                    grupTuruCoklu = " ANA GRUPLARINA";
                    break;
                case 4:
                    dt = SqlHelper.AltGruplariAl();
                    lblReyon.Text = "Alt Grup";
                    grupTuru = "ALT GRUP";
                    grupTuruTumu = "TÜM ALT GRUPLARA";
                    grupTuruTekil = " ALT GRUBUNA";
                    grupTuruCoklu = " ALT GRUPLARINA";
                    break;
                case 5:
                    dt = SqlHelper.AmbalajlariAl();
                    lblReyon.Text = "Ambalaj";
                    grupTuru = "AMBALAJ";
                    grupTuruTumu = "TÜM ALT AMBALAJLARA";
                    grupTuruTekil = " AMBALAJINA";
                    grupTuruCoklu = " AMBALAJLARINA";
                    break;
                case 6:
                    dt = SqlHelper.MarkalariAl();
                    lblReyon.Text = "Marka";
                    grupTuru = "MARKA";
                    grupTuruTumu = "TÜM MARKALARA";
                    grupTuruTekil = " MARKASINA";
                    grupTuruCoklu = " MARKALARINA";
                    break;
                case 7:
                    dt = SqlHelper.ModelleriAl();
                    lblReyon.Text = "Model";
                    grupTuru = "MODEL";
                    grupTuruTumu = "TÜM MODELLERE";
                    grupTuruTekil = " MODELİNE";
                    grupTuruCoklu = " MODELLERİNE";
                    break;
                case 8:
                    dt = SqlHelper.UreticileriAl();
                    lblReyon.Text = "Üretici";
                    grupTuru = "ÜRETİCİ";
                    grupTuruTumu = "TÜM ÜRETİCİLERE";
                    grupTuruTekil = " ÜRETİCİSİNE";
                    grupTuruCoklu = " ÜRETİCİLERİNE";
                    break;
                case 9:
                    dt = SqlHelper.CarileriAl();
                    lblReyon.Text = "Ana Sağlayıcı";
                    grupTuru = "ANA SAĞLAYICI";
                    grupTuruTumu = "TÜM ANA SAĞLAYICILARA";
                    grupTuruTekil = " ANA SAĞLAYICISINA";
                    grupTuruCoklu = " ANA SAĞLAYICILARINA";
                    break;
            }
            CommonHelper.ComboBoxTemizleTumunuSecHaric(clbReyon);
            clbReyon.Items.Add(string.Empty, "TANIMSIZ ()");
            foreach (DataRow dr in dt.Rows)
            {
                clbReyon.Items.Add(dr["Kod"], dr["Aciklama"] + "");
            }
        }

        private void SrmMerkezleriniYukle()
        {
            var dt = SqlHelper.SrmMerkezleriniAl();
            clbSrmMerkezi.Items.Add(string.Empty, "TANIMSIZ ()");
            foreach (DataRow dr in dt.Rows)
            {
                clbSrmMerkezi.Items.Add(dr["SrmMerKodu"], dr["Aciklama"] + "");
            }
        }
        #endregion

        #region Eventler

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnRaporla_Click(object sender, EventArgs e)
        {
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
                string query = @"WITH AYLAR AS
(
	SELECT TOP (DATEDIFF(MONTH, @BaslangicTarihi, @BitisTarihi)+1) 
  AyIndex = MONTH(DATEADD(MONTH, number, @BaslangicTarihi)),
  Yil  = YEAR(DATEADD(MONTH, number, @BaslangicTarihi))
  FROM [master].dbo.spt_values 
  WHERE [type] = N'P' ORDER BY number
)
SELECT DepoNo,
		DepoAdi,
		Yil,AyIndex,
		CASE WHEN AyIndex=1 THEN 'Ocak' 
		     WHEN AyIndex=2 THEN 'Subat' 
			 WHEN AyIndex=3 THEN 'Mart' 
		     WHEN AyIndex=4 THEN 'Nisan'
			 WHEN AyIndex=5 THEN 'Mayıs' 
		     WHEN AyIndex=6 THEN 'Haziran'
			 WHEN AyIndex=7 THEN 'Temmuz'
			 WHEN AyIndex=8 THEN 'Ağustos' 
		     WHEN AyIndex=9 THEN 'Eylül' 
			 WHEN AyIndex=10 THEN 'Ekim' 
		     WHEN AyIndex=11 THEN 'Kasım'
			 WHEN AyIndex=12 THEN 'Aralık' 
			 END Ay, 
CONVERT(NVARCHAR(4),Yil)+' '+
		CASE WHEN AyIndex=1 THEN 'Ocak' 
		     WHEN AyIndex=2 THEN 'Subat' 
			 WHEN AyIndex=3 THEN 'Mart' 
		     WHEN AyIndex=4 THEN 'Nisan'
			 WHEN AyIndex=5 THEN 'Mayıs' 
		     WHEN AyIndex=6 THEN 'Haziran'
			 WHEN AyIndex=7 THEN 'Temmuz'
			 WHEN AyIndex=8 THEN 'Ağustos' 
		     WHEN AyIndex=9 THEN 'Eylül' 
			 WHEN AyIndex=10 THEN 'Ekim' 
		     WHEN AyIndex=11 THEN 'Kasım'
			 WHEN AyIndex=12 THEN 'Aralık' 
			 END YilAy, 
			 Yil*100+AyIndex YilAyIndex,
		SUM(SatisTutari) SatisTutari,
		SUM(IadeTutari) IadeTutari,
		SUM(SatisTutari-IadeTutari)  NetSatisTutari,
		Sum(GirisMiktari) GirisMiktari,
		SUM(CikisMiktari) CikisMiktari,
		SUM(CikisMiktari - GirisMiktari) NetSatisMiktari
                            FROM
                            (
                            SELECT sto_kod StokKodu,
		                            sto_isim StokIsmi,
		                            dep_no DepoNo,
		                            dep_adi DepoAdi,
									Yil,
									AyIndex,
		                            (SELECT dbo.fn_DepodakiMiktar(sto_kod,dep_no,DATEADD(MILLISECOND, -3, @BaslangicTarihi))) Devir,
								
		                            ISNULL((SELECT (CASE WHEN @VergiDahil=1 THEN ISNULL(SUM(sth_tutar-sth_iskonto1-sth_iskonto2-sth_iskonto3-sth_iskonto4-sth_iskonto5-sth_iskonto6+sth_vergi),0) 
ELSE ISNULL(SUM(sth_tutar-sth_iskonto1-sth_iskonto2-sth_iskonto3-sth_iskonto4-sth_iskonto5-sth_iskonto6),0) END) FROM STOK_HAREKETLERI WHERE  DATEPART(year,sth_tarih)=Yil AND  DATEPART(month,sth_tarih)=AyIndex AND #TARIH_KRITERI# AND #IADE_KRITERI# AND sth_stok_kod = sto_kod AND sth_giris_depo_no=dep_no AND  #SRM_KRITER#  AND sth_cins <> 4),0) IadeTutari,
                               
		                            ISNULL((SELECT (CASE WHEN @VergiDahil=1 THEN ISNULL(SUM(sth_tutar-sth_iskonto1-sth_iskonto2-sth_iskonto3-sth_iskonto4-sth_iskonto5-sth_iskonto6+sth_vergi),0) 
ELSE ISNULL(SUM(sth_tutar-sth_iskonto1-sth_iskonto2-sth_iskonto3-sth_iskonto4-sth_iskonto5-sth_iskonto6),0) END) FROM STOK_HAREKETLERI WHERE  DATEPART(year,sth_tarih)=Yil AND  DATEPART(month,sth_tarih)=AyIndex  AND #TARIH_KRITERI# AND #SATIS_KRITERI# AND  sth_stok_kod = sto_kod AND sth_cikis_depo_no=dep_no AND  #SRM_KRITER#   AND sth_cins <> 4),0) SatisTutari,
  ISNULL((SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE DATEPART(year,sth_tarih)=Yil AND  DATEPART(month,sth_tarih)=AyIndex AND #TARIH_KRITERI# AND sth_stok_kod = sto_kod AND sth_giris_depo_no=dep_no AND  #SRM_KRITER#  AND #IADE_KRITERI# AND sth_cins <> 4),0) GirisMiktari,
		                            ISNULL((SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE DATEPART(year,sth_tarih)=Yil AND  DATEPART(month,sth_tarih)=AyIndex AND  #TARIH_KRITERI# AND sth_stok_kod = sto_kod AND sth_cikis_depo_no=dep_no AND  #SRM_KRITER# AND #SATIS_KRITERI# AND sth_cins <> 4),0) CikisMiktari,
		                            ISNULL((SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE DATEPART(year,sth_tarih)=Yil AND  DATEPART(month,sth_tarih)=AyIndex AND #TARIH_KRITERI# AND sth_stok_kod = sto_kod AND sth_cikis_depo_no=dep_no AND  #SRM_KRITER#  AND sth_tip = 1 AND sth_cins=4),0) Fire 
                            FROM STOKLAR LEFT JOIN DEPOLAR ON 1=1 
                                         LEFT JOIN BARKOD_TANIMLARI ON bar_stokkodu=sto_kod AND bar_kodu=(SELECT MIN(B.bar_kodu) FROM BARKOD_TANIMLARI B WHERE B.bar_stokkodu=sto_kod AND B.bar_kodu LIKE @StokAramaMetni)
										 INNER JOIN AYLAR ON 1=1 
                            WHERE #ANA_KRITERLER#
                            ) AS HAREKET_TOPLAM_TABLOSU
							GROUP BY DepoNo,DepoAdi,Yil,AyIndex
                            #TOPLAM_KRITERI#";
                // SRM MERKEZI FİLTRELEMESİ
                string sorumlulukMerkezleri = string.Empty;
                foreach (DevExpress.XtraEditors.Controls.ListBoxItem item in clbSrmMerkezi.CheckedItems)
                {
                    if (item.Value != null && item.Value.ToString() != "Tümünü Seç") sorumlulukMerkezleri = sorumlulukMerkezleri + "'" + item.Value.ToString().Replace("'", "''") + "',";
                }
                if (sorumlulukMerkezleri.Length > 0) sorumlulukMerkezleri = sorumlulukMerkezleri.Remove(sorumlulukMerkezleri.Length - 1);
                query = query.Replace("#SRM_KRITER#", string.Format(" sth_stok_srm_merkezi IN ({0}) ", sorumlulukMerkezleri));
                // ANA KRİTERLER
                string anaKriterler = " dep_no IN (SELECT Value FROM dbo.StringListToTableInt(@DepoNumaralari,',')) ";
                string grupAdi = string.Empty;
                switch (cmbGrupTuru.SelectedIndex)
                {
                    case 0:
                        grupAdi = "sto_reyon_kodu";
                        break;
                    case 1:
                        grupAdi = "sto_sektor_kodu";
                        break;
                    case 2:
                        grupAdi = "sto_kategori_kodu";
                        break;
                    case 3:
                        grupAdi = "sto_anagrup_kod";
                        break;
                    case 4:
                        grupAdi = "sto_altgrup_kod";
                        break;
                    case 5:
                        grupAdi = "sto_ambalaj_kodu";
                        break;
                    case 6:
                        grupAdi = "sto_marka_kodu";
                        break;
                    case 7:
                        grupAdi = "sto_model_kodu";
                        break;
                    case 8:
                        grupAdi = "sto_uretici_kodu";
                        break;
                    case 9:
                        grupAdi = "sto_sat_cari_kod";
                        break;
                }
                string gruplar = string.Empty;
                foreach (DevExpress.XtraEditors.Controls.ListBoxItem item in clbReyon.CheckedItems)
                {
                    if (item.Value != null && item.Value.ToString() != "Tümünü Seç") gruplar = gruplar + "'" + item.Value.ToString().Replace("'", "''") + "',";
                }
                if (gruplar.Length > 0) gruplar = gruplar.Remove(gruplar.Length - 1);
                anaKriterler += string.Format(" AND {0} IN ({1}) ", grupAdi, gruplar);
                string aramaCinsi = string.Empty;
                switch (cmbAramaCinsi.SelectedIndex)
                {
                    case 0:
                        aramaCinsi = "sto_kod";
                        break;
                    case 1:
                        aramaCinsi = "bar_kodu";
                        break;
                    case 2:
                        aramaCinsi = "sto_isim";
                        break;
                }
                anaKriterler += string.Format(" AND {0} LIKE @StokAramaMetni", aramaCinsi);
                string aramaMetni = txtAramaMetni.Text.Trim();
                // "Tüm Stok Kartları" empties the text; "starts with" then gives %, whatever the mode shows.
                switch (chbTumStokKartlari.Checked ? 0 : cmbAramaSekli.SelectedIndex)
                {
                    case 0:
                        aramaMetni = aramaMetni + "%";
                        break;
                    case 1:
                        aramaMetni = "%" + aramaMetni + "%";
                        break;
                    case 2:
                        aramaMetni = "%" + aramaMetni;
                        break;
                    case 3:
                        break;
                }
                query = query.Replace("#ANA_KRITERLER#", anaKriterler);
                query = query.Replace("#TARIH_KRITERI#", " (sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi) ");
                // POS SATIŞLARI İSE DİĞERLERİ KULLANILMIYOR
                if (chbPos.Checked)
                {
                    query = query.Replace("#SATIS_KRITERI#", "(sth_pos_satis=1) AND (sth_tip=1) AND (#SATIS_EVRAK_TIPI#)");
                    query = query.Replace("#IADE_KRITERI#", "(sth_pos_satis=1) AND (sth_tip=0) AND (#IADE_EVRAK_TIPI#)");
                }
                else
                {
                    query = query.Replace("#SATIS_KRITERI#", "(sth_tip=1) AND (sth_cins IN (0,1)) AND (sth_normal_iade=0) AND (#SATIS_EVRAK_TIPI#)");
                    query = query.Replace("#IADE_KRITERI#", "(sth_tip=0) AND (sth_cins IN (0,1)) AND (sth_normal_iade=1) AND (#IADE_EVRAK_TIPI#)");
                }

                // SATIŞ FATURASI SEÇİLMİŞSE
                if (Ayarlar.SatisHesaplamaYontemiIndex == 0)
                {
                    if (Ayarlar.MikroSysVeritabaniAdi.Contains("V16") || Ayarlar.MikroSysConnStr.Contains("MikroDesktop"))
                    {
                        query = query.Replace("#SATIS_EVRAK_TIPI#", "sth_evraktip IN (1,4) AND sth_fat_uid<>'00000000-0000-0000-0000-000000000000'");
                        query = query.Replace("#IADE_EVRAK_TIPI#", "sth_evraktip IN (3,13) AND sth_fat_uid<>'00000000-0000-0000-0000-000000000000'");
                    }
                    else
                    {
                        query = query.Replace("#SATIS_EVRAK_TIPI#", "sth_evraktip IN (1,4) AND sth_fat_recid_recno>0");
                        query = query.Replace("#IADE_EVRAK_TIPI#", "sth_evraktip IN (3,13) AND sth_fat_recid_recno>0");
                    }
                }
                // FATURA SATIRI SEÇİLMİŞSE
                else
                {
                    query = query.Replace("#SATIS_EVRAK_TIPI#", "sth_evraktip IN (1,4)");
                    query = query.Replace("#IADE_EVRAK_TIPI#", "sth_evraktip IN (3,13)");
                }

                // TOPLAMLARI SIFIR OLANLARI GİZLE
                if (chbToplamSifirOlanGizlensin.Checked)
                {
                    query = query.Replace("#TOPLAM_KRITERI#", " HAVING SUM(CikisMiktari - GirisMiktari)<>0 OR SUM(SatisTutari-IadeTutari)<>0");
                }
                else
                {
                    query = query.Replace("#TOPLAM_KRITERI#", "");
                }

                // REPORU OLUŞTUR
                Form raporForm = new FrmNetSatisMiktariveTutariKarsilastirmaGrafik(query, dtBaslangicTarihi.DateTime.Date, dtBitisTarihi.DateTime.Date, CheckedListBoxCommaSeperatedValues(clbDepo), aramaMetni, chbVergiDahilRaporlama.Checked);
                raporForm.MdiParent = MdiParent;
                raporForm.WindowState = FormWindowState.Maximized;
                raporForm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Raporlama sırasında hata meydana geldi. Hata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private string CheckedListBoxCommaSeperatedValues(CheckedListBoxControlExt checkedListBoxControl)
        {
            string value = string.Empty;
            foreach (DevExpress.XtraEditors.Controls.ListBoxItem item in checkedListBoxControl.CheckedItems)
            {
                if (item.Value != null && item.Value.ToString() != "Tümünü Seç") value = value + item.Value + ",";
            }

            return value;
        }

        /// <summary>
        /// Seçilen Grup Türüne göre listeyi hazırlar
        /// </summary>
        private void cmbGrupTuru_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReyonlariYukle();
        }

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
                if (clbDepo.Items[i].Description.ToUpper(Ayarlar.LocalCultureInfo).Contains(txtDepoFiltresi.Text.Trim().ToUpper(Ayarlar.LocalCultureInfo)))
                {
                    clbDepo.TopIndex = i;
                    return;
                }
            }
        }

        private void txtSorumlulukFiltresi_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clbSrmMerkezi.Items.Count; i++)
            {
                if (clbSrmMerkezi.Items[i].Description.ToUpper(Ayarlar.LocalCultureInfo).Contains(txtSorumlulukFiltresi.Text.Trim().ToUpper(Ayarlar.LocalCultureInfo)))
                {
                    clbSrmMerkezi.TopIndex = i;
                    return;
                }
            }
        }

        private void txtGrupFiltresi_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clbReyon.Items.Count; i++)
            {
                if (clbReyon.Items[i].Description.ToUpper(Ayarlar.LocalCultureInfo).Contains(txtGrupFiltresi.Text.Trim().ToUpper(Ayarlar.LocalCultureInfo)))
                {
                    clbReyon.TopIndex = i;
                    return;
                }
            }
        }         

        #endregion
    }
}
