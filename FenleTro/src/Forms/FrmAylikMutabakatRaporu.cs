/*
 * Monthly reconciliation. The base class's MutabakatSorgusu is used as a derived table and its
 * rows are summed per year, month, branch and till. The aliases in Sorgu are the field names that
 * KolonlariEkle binds to grid columns, so a change to one must be made in the other.
 */
namespace FenleTro.Forms
{
    /// <summary>Aylık mutabakat: şube, kasa ve ay başına satış, ödeme tiplerine göre sayılan tutarlar ve fark.</summary>
    public class FrmAylikMutabakatRaporu : FrmMutabakatRaporu
    {
        public FrmAylikMutabakatRaporu() : base("Aylık Mutabakat Raporu") { }

        protected override string Sorgu
        {
            get
            {
                // Fark sums Sayilan-Beklenen row by row, not SUM(Sayilan)-SUM(Beklenen). A row
                // where either side is NULL adds nothing to Fark but still counts in the other
                // total. For example, Sayilan 100 with Beklenen NULL adds 100 to SAYILAN and
                // nothing to FARK. Rows are ordered by year and then month numerically, so they
                // read in time order.
                return @"SELECT YEAR(T.Tarih) Yil, MONTH(T.Tarih) Ay, T.SubeAdi, T.KasaAdi, SUM(T.Beklenen) Beklenen, SUM(T.NakitToplami) NakitToplami,
                                SUM(T.KrediKarti) KrediKarti, SUM(T.Fatura) Fatura, SUM(T.YemekCeki) YemekCeki, SUM(T.Diger) Diger,
                                SUM(T.Sayilan) Sayilan, SUM(T.Sayilan-T.Beklenen) Fark
                         FROM (" + MutabakatSorgusu + @") AS T
                         GROUP BY YEAR(T.Tarih), MONTH(T.Tarih), T.SubeAdi, T.KasaAdi
                         ORDER BY YEAR(T.Tarih), MONTH(T.Tarih), T.SubeAdi, T.KasaAdi";
            }
        }

        protected override void KolonlariEkle()
        {
            Kolon("Yil", "YIL");
            Kolon("Ay", "AY");
            Kolon("SubeAdi", "ŞUBE");
            Kolon("KasaAdi", "KASA");
            Kolon("Beklenen", "BEKLENEN", true);
            Kolon("NakitToplami", "NAKİT", true);
            Kolon("KrediKarti", "KREDİ KARTI", true);
            Kolon("Fatura", "FATURA", true);
            Kolon("YemekCeki", "YEMEK ÇEKİ", true);
            Kolon("Diger", "DİĞER", true);
            Kolon("Sayilan", "SAYILAN", true);
            Kolon("Fark", "FARK", true);
        }
    }
}
