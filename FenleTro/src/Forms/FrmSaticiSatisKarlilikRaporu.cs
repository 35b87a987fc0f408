namespace FenleTro.Forms
{
    /// <summary>Satıcı firma (stok kartının sto_sat_cari_kod carisi) başına satış, maliyet ve kar.</summary>
    public class FrmSaticiSatisKarlilikRaporu : FrmGunlukSatisKarlilikRaporu1
    {
        protected override string Baslik => "Firma Bazında Satış ve Karlılık Raporu";
        protected override bool MaliyetYontemiSecilir => true;
        protected override string[] GrupKolonlari => new[] { "FirmaKodu|FİRMA KODU", "FirmaUnvani|FİRMA" };
        /// <summary>
        /// Stocks with no supplier code, or sales whose stock card is missing, are grouped under an
        /// empty code and name.
        /// </summary>
        protected override string GrupSecimi => "ISNULL(STO.sto_sat_cari_kod,'') FirmaKodu, ISNULL(CH.cari_unvan1,'') FirmaUnvani";
        protected override string GrupIfadesi => "STO.sto_sat_cari_kod, CH.cari_unvan1";
        protected override string Birlestirmeler => "LEFT JOIN STOKLAR STO ON STO.sto_kod=S.StokKodu LEFT JOIN CARI_HESAPLAR CH ON CH.cari_kod=STO.sto_sat_cari_kod";
    }
}
