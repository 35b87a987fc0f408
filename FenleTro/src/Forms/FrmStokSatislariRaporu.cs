using System.Linq;

namespace FenleTro.Forms
{
    /// <summary>Stok kartı bazında satış ve iade toplamları; sorgusu ve kolonları grup raporununkiler, anahtarı stok.</summary>
    public class FrmStokSatislariRaporu : FrmGrupSatislariRaporu
    {
        protected override string Baslik { get { return "Stok Bazında Satış Toplamları"; } }
        protected override string Anahtar { get { return "H.StokKodu, H.StokAdi, H.GrupAdi"; } }

        protected override string[][] Kolonlar
        {
            get { return new[] { new[] { "StokKodu", "Stok Kodu", "" }, new[] { "StokAdi", "Stok Adı", "" }, new[] { "GrupAdi", "Grup Adı", "" } }.Concat(base.Kolonlar.Skip(2)).ToArray(); }
        }
    }
}
