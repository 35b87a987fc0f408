/*
 * Supplies stock-card grouping to the base profit report: rows are grouped by S.StokKodu and stock
 * name and joined to STOKLAR, with the cost method selectable.
 */
namespace FenleTro.Forms
{
    /// <summary>Stok kartı başına satış, maliyet ve kar; maliyet son giriş, FIFO veya LIFO.</summary>
    public class FrmStokSatisKarlilikRaporu : FrmGunlukSatisKarlilikRaporu1
    {
        protected override string Baslik => "Stok Kartları Bazında Satış ve Karlılık Raporu";
        protected override bool MaliyetYontemiSecilir => true;
        protected override string[] GrupKolonlari => new[] { "StokKodu|STOK KODU", "StokIsmi|STOK İSMİ" };
        /// <summary>
        /// ISNULL gives an empty name when the LEFT JOIN finds no STOKLAR row.
        /// </summary>
        protected override string GrupSecimi => "S.StokKodu, ISNULL(STO.sto_isim,'') StokIsmi";
        protected override string GrupIfadesi => "S.StokKodu, STO.sto_isim";
        protected override string Birlestirmeler => "LEFT JOIN STOKLAR STO ON STO.sto_kod=S.StokKodu";
    }
}
