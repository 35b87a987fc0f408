/*
 * Groups the daily sales and profitability base report by reyon. The base report receives only SQL
 * fragments for the selected, grouped and joined columns, along with the "field|caption" list of
 * group columns.
 */
namespace FenleTro.Forms
{
    /// <summary>Reyon (grup) başına satış, maliyet ve kar; reyonu olmayan stoklar bir arada.</summary>
    public class FrmReyonSatisKarlilikRaporu : FrmGunlukSatisKarlilikRaporu1
    {
        protected override string Baslik => "Grup Bazında Satış ve Karlılık Raporu";
        protected override bool MaliyetYontemiSecilir => true;
        protected override string[] GrupKolonlari => new[] { "ReyonKodu|GRUP KODU", "ReyonIsmi|GRUP" };
        /// <summary>
        /// ISNULL places stocks with no reyon under an empty code and the name TANIMSIZ. The LEFT
        /// JOINs keep them in the result.
        /// </summary>
        protected override string GrupSecimi => "ISNULL(STO.sto_reyon_kodu,'') ReyonKodu, ISNULL(RYN.ryn_ismi,'TANIMSIZ') ReyonIsmi";
        protected override string GrupIfadesi => "STO.sto_reyon_kodu, RYN.ryn_ismi";
        protected override string Birlestirmeler => "LEFT JOIN STOKLAR STO ON STO.sto_kod=S.StokKodu LEFT JOIN STOK_REYONLARI RYN ON RYN.ryn_kod=STO.sto_reyon_kodu";
    }
}
