using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Günlük satış ve karlılık; birim maliyet satış gününde geçerli son satınalma şartının brüt fiyatı, şartı olmayan
    /// stokta son giriş maliyeti. "Satın alma şartı tarih aralığı" ayarı şartı, dbo.AldaraSonGirisMaliyeti'ndeki gibi,
    /// başlangıç-bitiş aralığına göre seçtirir.
    /// </summary>
    public class FrmGunlukSatisKarlilikRaporu2 : FrmGunlukSatisKarlilikRaporu1
    {
        protected override string Baslik => "Satın Alma Şartına Göre Satış ve Karlılık Raporu";

        protected override string BirimMaliyetIfadesi()
        {
            string sart = "(SELECT TOP 1 SAS.sas_brut_fiyat FROM SATINALMA_SARTLARI SAS WHERE SAS.sas_stok_kod=SH_ANA.sth_stok_kod AND (SAS.sas_bitis_tarih<=@Tarih OR SAS.sas_basla_tarih<=@Tarih) ORDER BY (CASE WHEN SAS.sas_bitis_tarih>SAS.sas_basla_tarih THEN SAS.sas_bitis_tarih ELSE SAS.sas_basla_tarih END) DESC)";
            if (Ayarlar.SatinAlmaSartiTarihAraligiAl)
            {
                sart = sart.Replace("(SAS.sas_bitis_tarih<=@Tarih OR SAS.sas_basla_tarih<=@Tarih)", "((SAS.sas_bitis_tarih='18991230' AND SAS.sas_basla_tarih<=@Tarih) OR (@Tarih BETWEEN SAS.sas_basla_tarih AND SAS.sas_bitis_tarih))");
                sart = sart.Replace("ORDER BY (CASE WHEN SAS.sas_bitis_tarih>SAS.sas_basla_tarih THEN SAS.sas_bitis_tarih ELSE SAS.sas_basla_tarih END)", "ORDER BY SAS.sas_evrak_tarih");
            }
            return "ISNULL(" + sart.Replace("@Tarih", "SH_ANA.sth_tarih") + "," + base.BirimMaliyetIfadesi() + ")";
        }
    }
}
