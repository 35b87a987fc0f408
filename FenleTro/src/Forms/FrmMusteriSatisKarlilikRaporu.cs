/*
 * Turns FrmGunlukSatisKarlilikRaporu1 into a per-customer report. It overrides the grouping
 * columns, the select and group expressions and the join, and makes the cost method selectable.
 */
namespace FenleTro.Forms
{
    /// <summary>Müşteri (satış hareketinin carisi) başına satış, maliyet ve kar; carisiz (perakende) satışlar bir arada.</summary>
    public class FrmMusteriSatisKarlilikRaporu : FrmGunlukSatisKarlilikRaporu1
    {
        protected override string Baslik => "Müşteri Bazında Satış ve Karlılık Raporu";
        protected override bool MaliyetYontemiSecilir => true;
        protected override string[] GrupKolonlari => new[] { "CariKodu|CARİ KODU", "CariUnvani|MÜŞTERİ" };
        /// <summary>
        /// Rows with a blank CariKodu get the title PERAKENDE SATIŞLAR instead of an account title.
        /// </summary>
        protected override string GrupSecimi => "S.CariKodu, (CASE WHEN S.CariKodu='' THEN 'PERAKENDE SATIŞLAR' ELSE ISNULL(CH.cari_unvan1,'') END) CariUnvani";
        protected override string GrupIfadesi => "S.CariKodu, CH.cari_unvan1";
        protected override string Birlestirmeler => "LEFT JOIN CARI_HESAPLAR CH ON CH.cari_kod=S.CariKodu";
    }
}
