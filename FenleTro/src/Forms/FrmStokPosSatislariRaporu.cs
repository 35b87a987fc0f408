namespace FenleTro.Forms
{
    /// <summary>Stok kartı bazında satış toplamları, yalnız POS satışları ve iadeleri.</summary>
    public class FrmStokPosSatislariRaporu : FrmStokSatislariRaporu
    {
        protected override string Baslik { get { return "Stok Kartları Bazında Pos Satış Raporu"; } }
        protected override bool SadecePos { get { return true; } }
    }
}
