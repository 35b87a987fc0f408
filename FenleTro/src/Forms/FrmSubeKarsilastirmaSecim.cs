using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenleTro.Classes;
using DevExpress.XtraEditors.Controls;
using System.Data.SqlClient;

namespace FenleTro.Forms
{
    public partial class FrmSubeKarsilastirmaSecim : XtraForm
    {
        string grupTuru = string.Empty, grupTuruTumu = string.Empty, grupTuruTekil = string.Empty, grupTuruCoklu = string.Empty;

        public FrmSubeKarsilastirmaSecim()
        {
            InitializeComponent();

            cmbKayitSayisi.SelectedIndex = 0;

            DepolariYukle();
            SrmMerkezleriniYukle();

            DateTime now = SqlHelper.GetServerDate();

            dtBaslangicTarihi.DateTime = now;
            dtBitisTarihi.DateTime = now;
        }

        void DepolariYukle()
        {
            DataTable dt = SqlHelper.DepolariAl();

            foreach (DataRow row in dt.Rows)
                clbDepo.Items.Add(row["DepoNo"], row["Aciklama"].ToString());
        }

        void SrmMerkezleriniYukle()
        {
            DataTable dt = SqlHelper.SrmMerkezleriniAl();

            clbSrmMerkezi.Items.Add(string.Empty, "TANIMSIZ ()");

            foreach (DataRow row in dt.Rows)
                clbSrmMerkezi.Items.Add(row["SrmMerKodu"], row["Aciklama"].ToString());
        }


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

            try
            {


                string sorgu = @"SELECT DepoNo,
		DepoAdi,
		SUM(SatisTutari-IadeTutari) NetSatisTutari,
		#MAGAZA_KRITERI#
		#MUSTERI_KRITERI#
                            FROM
                            (
                            SELECT dep_no DepoNo,
		                            dep_adi DepoAdi,
		                            ISNULL((SELECT (CASE WHEN @VergiDahil=1 THEN ISNULL(SUM(sth_tutar-sth_iskonto1-sth_iskonto2-sth_iskonto3-sth_iskonto4-sth_iskonto5-sth_iskonto6+sth_vergi),0) 
ELSE ISNULL(SUM(sth_tutar-sth_iskonto1-sth_iskonto2-sth_iskonto3-sth_iskonto4-sth_iskonto5-sth_iskonto6),0) END) FROM STOK_HAREKETLERI WHERE #TARIH_KRITERI#  AND  #IADE_KRITERI# AND sth_giris_depo_no=dep_no AND  #SRM_KRITER#  AND sth_cins <> 4),0) IadeTutari,
		                            ISNULL((SELECT (CASE WHEN @VergiDahil=1 THEN ISNULL(SUM(sth_tutar-sth_iskonto1-sth_iskonto2-sth_iskonto3-sth_iskonto4-sth_iskonto5-sth_iskonto6+sth_vergi),0) 
ELSE ISNULL(SUM(sth_tutar-sth_iskonto1-sth_iskonto2-sth_iskonto3-sth_iskonto4-sth_iskonto5-sth_iskonto6),0) END) FROM STOK_HAREKETLERI WHERE #TARIH_KRITERI#  AND #SATIS_KRITERI# AND  sth_cikis_depo_no=dep_no AND  #SRM_KRITER#   AND sth_cins <> 4),0) SatisTutari #MUSTERI_SAYISI_KRITERI#
                            FROM DEPOLAR 
                            WHERE  dep_no IN (SELECT Value FROM dbo.StringListToTableInt(@DepoNumaralari,','))
                            ) AS HAREKET_TOPLAM_TABLOSU LEFT JOIN #ALDARA_DB_NAME#.dbo.SUBELER ON DepoNo=DepoSiraNo
							GROUP BY DepoNo,DepoAdi,SubeID,MagazaAlani
                            #TOPLAM_KRITERI#";


                sorgu = sorgu.Replace("#ALDARA_DB_NAME#", SqlHelper.BraneRioConn.Connection.Database);

                string sorumlulukKriteri = string.Empty;
                foreach (ListBoxItem item in clbSrmMerkezi.CheckedItems)
                    if (item.Value != null && item.Value.ToString() != "Tümünü Seç")
                        sorumlulukKriteri += "'" + item.Value.ToString().Replace("'", "''") + "',";

                if (sorumlulukKriteri.Length > 0)
                    sorumlulukKriteri = sorumlulukKriteri.Remove(sorumlulukKriteri.Length - 1);

                sorgu = sorgu.Replace("#SRM_KRITER#", string.Format(" sth_stok_srm_merkezi IN ({0}) ", sorumlulukKriteri));


                string sorguKriteriKismi = " dep_no IN (SELECT Value FROM dbo.StringListToTableInt(@DepoNumaralari,',')) ";
                sorgu = sorgu.Replace("#ANA_KRITERLER#", sorguKriteriKismi);

                if (rgSecim.SelectedIndex == 0)
                {
                    sorgu = sorgu.Replace("#MAGAZA_KRITERI#", @"MagazaAlani,
		CASE WHEN MagazaAlani = 0 THEN 0 ELSE (SUM(SatisTutari-IadeTutari)/MagazaAlani) END m2BasinaSatis");
                    sorgu = sorgu.Replace("#MUSTERI_KRITERI#", "");
                    sorgu = sorgu.Replace("#MUSTERI_SAYISI_KRITERI#", "");
                }
                else if (rgSecim.SelectedIndex == 1)
                {
                    sorgu = sorgu.Replace("#MUSTERI_KRITERI#", @"SUM(SatisMusteriSayisi-IadeMusteriSayisi) NetMusteriSayisi,
		CASE WHEN SUM(SatisMusteriSayisi-IadeMusteriSayisi) = 0 THEN 0 ELSE (SUM(SatisTutari-IadeTutari)/SUM(SatisMusteriSayisi-IadeMusteriSayisi)) END MusteriBasinaSatis");
                    sorgu = sorgu.Replace("#MUSTERI_SAYISI_KRITERI#", @",
		                            (SELECT COUNT(*) FROM (SELECT DISTINCT sth_evraktip,sth_evrakno_seri,sth_evrakno_sira,sth_belge_no FROM STOK_HAREKETLERI WHERE #TARIH_KRITERI#  AND #IADE_KRITERI# AND sth_giris_depo_no=dep_no AND  sth_stok_srm_merkezi IN (" + sorumlulukKriteri + @")  AND sth_cins <> 4) AS IMS) IadeMusteriSayisi,
									(SELECT COUNT(*) FROM (SELECT DISTINCT sth_evraktip,sth_evrakno_seri,sth_evrakno_sira,sth_belge_no FROM STOK_HAREKETLERI WHERE  #TARIH_KRITERI# AND #SATIS_KRITERI# AND  sth_cikis_depo_no=dep_no AND  sth_stok_srm_merkezi IN (" + sorumlulukKriteri + @")   AND sth_cins <> 4) AS SMS) SatisMusteriSayisi ");
                    sorgu = sorgu.Replace("#MAGAZA_KRITERI#", "");
                }

                sorgu = sorgu.Replace("#TARIH_KRITERI#", " (sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi) ");

                if(chbPos.Checked)
                {
                    sorgu = sorgu.Replace("#SATIS_KRITERI#", @"(sth_pos_satis=1) AND (sth_tip=1) AND (#SATIS_EVRAK_TIPI#)");
                    sorgu = sorgu.Replace("#IADE_KRITERI#", @"(sth_pos_satis=1) AND (sth_tip=0) AND (#IADE_EVRAK_TIPI#)");
                }
                else
                {
                    sorgu = sorgu.Replace("#SATIS_KRITERI#", @"(sth_tip=1) AND (sth_cins IN (0,1)) AND (sth_normal_iade=0) AND (#SATIS_EVRAK_TIPI#)");
                    sorgu = sorgu.Replace("#IADE_KRITERI#", @"(sth_tip=0) AND (sth_cins IN (0,1)) AND (sth_normal_iade=1) AND (#IADE_EVRAK_TIPI#)");
                }

                if (Ayarlar.SatisHesaplamaYontemiIndex == 0)
                {
                    if (Ayarlar.MikroSysVeritabaniAdi.Contains("V16") || Ayarlar.MikroSysConnStr.Contains("MikroDesktop"))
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
                else
                {
                    sorgu = sorgu.Replace("#SATIS_EVRAK_TIPI#", "sth_evraktip IN (1,4)");
                    sorgu = sorgu.Replace("#IADE_EVRAK_TIPI#", "sth_evraktip IN (3,13)");
                }

                if (chbToplamSifirOlanGizlensin.Checked)
                    sorgu = sorgu.Replace("#TOPLAM_KRITERI#", " HAVING SUM(SatisTutari-IadeTutari)<>0");
                else
                    sorgu = sorgu.Replace("#TOPLAM_KRITERI#", "");


                Ayarlar.GrafikTopN = Convert.ToInt32(cmbKayitSayisi.Text);
                Ayarlar.GrafikDigerleriniGoster = chbDigerleri.Checked;


                switch (rgSecim.SelectedIndex)
                {
                    case 0:
                        new FrmMagazaKarsilastirmaGrafik(sorgu, dtBaslangicTarihi.DateTime.Date, dtBitisTarihi.DateTime.Date, CheckedListBoxCommaSeperatedValues(clbDepo), chbVergiDahilRaporlama.Checked) { MdiParent = this.MdiParent, WindowState = FormWindowState.Maximized }.Show();

                        break;
                    case 1:
                        new FrmMusteriKarsilastirmaGrafik(sorgu, dtBaslangicTarihi.DateTime.Date, dtBitisTarihi.DateTime.Date, CheckedListBoxCommaSeperatedValues(clbDepo), chbVergiDahilRaporlama.Checked) { MdiParent = this.MdiParent, WindowState = FormWindowState.Maximized }.Show();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Raporlama sırasında hata meydana geldi. Hata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private string CheckedListBoxCommaSeperatedValues(CheckedListBoxControlExt checkedListBoxControl)
        {
            string degerler = string.Empty;

            foreach (ListBoxItem item in checkedListBoxControl.CheckedItems)
                if (item.Value != null && item.Value.ToString() != "Tümünü Seç")
                    degerler += item.Value.ToString() + ",";

            return degerler;
        }

        private void txtDepoFiltresi_TextChanged(object sender, EventArgs e)
        {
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
            for (int i = 0; i < clbSrmMerkezi.Items.Count; i++)
            {
                if (clbSrmMerkezi.Items[i].Description.ToUpper(Ayarlar.LocalCultureInfo).Contains(txtSorumlulukFiltresi.Text.Trim().ToUpper(Ayarlar.LocalCultureInfo)))
                {
                    clbSrmMerkezi.TopIndex = i;
                    break;
                }
            }
        }
    }
}
