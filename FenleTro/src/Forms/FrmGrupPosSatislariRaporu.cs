namespace FenleTro.Forms
{
    /// <summary>Grup bazında satış toplamları, yalnız POS satışları ve iadeleri.</summary>
    public class FrmGrupPosSatislariRaporu : FrmGrupSatislariRaporu
    {
        protected override string Baslik { get { return "Grup Bazında Pos Satış Raporu"; } }
        protected override bool SadecePos { get { return true; } }
    }
}
