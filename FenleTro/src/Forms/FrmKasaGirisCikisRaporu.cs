/*
 * Wraps the base class's reconciliation query and sums cash in, cash out and bulk withdrawals per
 * day, branch and register.
 */
namespace FenleTro.Forms
{
    /// <summary>Kasa giriş-çıkışları: şube, kasa ve gün başına kasaya giren, kasadan çıkan ve toplu alınan nakit.</summary>
    public class FrmKasaGirisCikisRaporu : FrmMutabakatRaporu
    {
        public FrmKasaGirisCikisRaporu() : base("Kasa Giriş-Çıkış Raporu") { }

        protected override string Sorgu
        {
            get
            {
                // Rows where all three amounts are zero are dropped before grouping, so idle
                // registers do not appear. Net is in minus out and leaves TopluAlinan out; for
                // example, in 500, out 200 and bulk 300 give a Net of 300.
                return @"SELECT T.Tarih, T.SubeAdi, T.KasaAdi, SUM(T.KasaGirisi) KasaGirisi, SUM(T.KasaCikisi) KasaCikisi, SUM(T.TopluAlinan) TopluAlinan, SUM(T.KasaGirisi-T.KasaCikisi) Net
                         FROM (" + MutabakatSorgusu + @") AS T
                         WHERE T.KasaGirisi<>0 OR T.KasaCikisi<>0 OR T.TopluAlinan<>0
                         GROUP BY T.Tarih, T.SubeAdi, T.KasaAdi
                         ORDER BY T.Tarih, T.SubeAdi, T.KasaAdi";
            }
        }

        protected override void KolonlariEkle()
        {
            // The "d" format shows only the short date.
            Kolon("Tarih", "TARİH").DisplayFormat.FormatString = "d";
            Kolon("SubeAdi", "ŞUBE");
            Kolon("KasaAdi", "KASA");
            Kolon("KasaGirisi", "KASAYA GİRİŞ", true);
            Kolon("KasaCikisi", "KASADAN ÇIKIŞ", true);
            Kolon("TopluAlinan", "KASADAN TOPLU ALINAN", true);
            Kolon("Net", "NET (GİRİŞ - ÇIKIŞ)", true);
        }
    }
}
