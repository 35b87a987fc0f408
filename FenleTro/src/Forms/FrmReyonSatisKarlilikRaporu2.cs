namespace FenleTro.Forms
{
    /// <summary>Reyon (grup) ve stok başına satış, maliyet ve kar; tablo reyona göre gruplanır, grup altlarında toplamlar.</summary>
    public class FrmReyonSatisKarlilikRaporu2 : FrmReyonSatisKarlilikRaporu
    {
        public FrmReyonSatisKarlilikRaporu2() { gvRapor.Columns["ReyonIsmi"].GroupIndex = 0; }

        protected override string Baslik => "Grup/Stok Bazında Detaylı Karlılık Raporu";
        protected override string[] GrupKolonlari => new[] { "ReyonIsmi|GRUP", "StokKodu|STOK KODU", "StokIsmi|STOK İSMİ" };
        protected override string GrupSecimi => "ISNULL(RYN.ryn_ismi,'TANIMSIZ') ReyonIsmi, S.StokKodu, ISNULL(STO.sto_isim,'') StokIsmi";
        protected override string GrupIfadesi => "RYN.ryn_ismi, S.StokKodu, STO.sto_isim";
    }
}
