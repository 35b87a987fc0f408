/*
 * Report of stock quantity per stock and warehouse at the end of the chosen day. The #DEPOLAR# and
 * #KRITER# markers in the query are left for the base report class to fill with the selected
 * warehouses and group criteria before it runs.
 */
namespace FenleTro.Forms
{
    /// <summary>
    /// Seçilen gruplardaki her stokun seçilen her depodaki, seçilen günün sonundaki miktarı (dbo.fn_DepodakiMiktar).
    /// </summary>
    public class FrmDepodakiStokMiktarlari : FrmStokRaporTemel
    {
        public FrmDepodakiStokMiktarlari()
        {
            Text = "Stok Bazında Depodaki Miktarlar";
            TarihSecimi = 1;
            KriterleriAyarla(true);
        }

        protected override string Sorgu()
        {
            // The CROSS JOIN gives one row for every stock and selected warehouse pair, including
            // pairs with no stock at all. For example, 3 stocks and 2 warehouses give 6 rows, each
            // quantity computed by the function at @BitisTarihi.
            return @"SELECT STO.sto_kod StokKodu, STO.sto_isim StokIsmi, DEP.dep_no DepoNo, DEP.dep_adi DepoAdi,
                            dbo.fn_DepodakiMiktar(STO.sto_kod, DEP.dep_no, @BitisTarihi) Miktar
                     FROM STOKLAR STO CROSS JOIN DEPOLAR DEP
                     WHERE DEP.dep_no IN #DEPOLAR# AND #KRITER#
                     ORDER BY STO.sto_kod, DEP.dep_no";
        }

        protected override void KolonlariKur()
        {
            Kolon("StokKodu", "STOK KODU");
            Kolon("StokIsmi", "STOK İSMİ");
            Kolon("DepoAdi", "DEPO");
            // DepoNo is returned by the query but gets no column here; only the warehouse name is
            // shown.
            Kolon("Miktar", "MİKTAR", "n2", true);
        }
    }
}
