namespace FenleTro.Forms
{
    /// <summary>Her satış ve satış iadesi evrakının (seri, sıra, tarih, depo) tutarı, maliyeti ve karı.</summary>
    public class FrmEvrakKarAnalizi : FrmGunlukSatisKarlilikRaporu1
    {
        protected override string Baslik => "Evrak Kar Analizi";
        protected override bool MaliyetYontemiSecilir => true;
        protected override string[] GrupKolonlari => new[] { "Tarih|TARİH", "EvrakSeri|SERİ", "EvrakSira|SIRA", "DepoNo|DEPO", "CariKodu|CARİ KODU" };
        protected override string GrupSecimi => "CAST(S.Tarih AS DATE) Tarih, S.EvrakSeri, S.EvrakSira, S.DepoNo, S.CariKodu";
        protected override string GrupIfadesi => "CAST(S.Tarih AS DATE), S.EvrakSeri, S.EvrakSira, S.DepoNo, S.CariKodu";
    }
}
