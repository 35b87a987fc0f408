namespace FenleTro.Forms
{
    /// <summary>
    /// Stok bazındaki raporun grup toplamları: seçilen grup türünün her grubunun seçilen her depodaki, seçilen günün
    /// sonundaki miktarı. (Stok bazındaki formdan türemez: ana formun "f is FrmDepodakiStokMiktarlari" denetimi
    /// açık grup formunu stok formu sanardı.)
    /// </summary>
    public class FrmDepodakiStokMiktarlariGrup : FrmStokRaporTemel
    {
        public FrmDepodakiStokMiktarlariGrup()
        {
            Text = "Grup Bazında Depodaki Miktarlar";
            TarihSecimi = 1;
            KriterleriAyarla(true);
        }

        protected override string Sorgu()
        {
            return @"SELECT T.GrupKodu, ISNULL(G.#GRUP_ISMI#, N'TANIMSIZ') GrupAdi, T.DepoNo, T.DepoAdi, SUM(T.Miktar) Miktar
                     FROM (SELECT #GRUP# GrupKodu, DEP.dep_no DepoNo, DEP.dep_adi DepoAdi, dbo.fn_DepodakiMiktar(STO.sto_kod, DEP.dep_no, @BitisTarihi) Miktar
                           FROM STOKLAR STO CROSS JOIN DEPOLAR DEP
                           WHERE DEP.dep_no IN #DEPOLAR# AND #KRITER#) T
                          LEFT JOIN #GRUP_TABLOSU# G ON G.#GRUP_KODU# = T.GrupKodu
                     GROUP BY T.GrupKodu, G.#GRUP_ISMI#, T.DepoNo, T.DepoAdi
                     ORDER BY T.GrupKodu, T.DepoNo";
        }

        protected override void KolonlariKur()
        {
            Kolon("GrupKodu", cmbGrupTuru.Text.ToUpper(Classes.Ayarlar.LocalCultureInfo) + " KODU");
            Kolon("GrupAdi", cmbGrupTuru.Text.ToUpper(Classes.Ayarlar.LocalCultureInfo));
            Kolon("DepoAdi", "DEPO");
            Kolon("Miktar", "MİKTAR", "n2", true);
        }
    }
}
