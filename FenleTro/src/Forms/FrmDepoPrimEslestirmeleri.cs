/*
 * Sets up the shared group-bonus form for warehouses: the rate table, its key field DepoNo, the
 * warehouse list taken from SqlHelper.DepolariAl, and the listing query.
 */
using System.Data;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>Her deponun prim oranını (yüzde) dbo.AldaraDepoPrimleri tablosunda tanımlar.</summary>
    public class FrmDepoPrimEslestirmeleri : FrmGrupPrimEslestirmeleri
    {
        protected override string Baslik { get { return "Depo Prim Tanımları"; } }
        protected override string KodBasligi { get { return "Depo :"; } }
        protected override string Tablo { get { return "dbo.AldaraDepoPrimleri"; } }
        protected override string KodAlani { get { return "DepoNo"; } }
        protected override DataTable KaynakAl() { return SqlHelper.DepolariAl(); }
        protected override string ListeSorgusu
        {
            // The LEFT JOIN keeps rates whose warehouse is no longer in DEPOLAR; ISNULL shows
            // these with an empty name. The columns are aliased to the generic names Kod, Aciklama
            // and PrimOrani.
            get { return "SELECT P.DepoNo Kod, ISNULL(D.dep_adi,'') Aciklama, P.PrimOrani FROM dbo.AldaraDepoPrimleri P LEFT JOIN DEPOLAR D ON D.dep_no=P.DepoNo ORDER BY P.DepoNo"; }
        }
    }
}
