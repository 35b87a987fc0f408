/*
 * Rolls the base reconciliation query up to one row per day and branch, summing sales and each
 * payment type, and defines grid columns matching those result columns.
 */
namespace FenleTro.Forms
{
    /// <summary>Genel satış toplamları: şube ve gün başına satış toplamı ve ödeme tiplerine göre tahsilat.</summary>
    public class FrmGenelSatisToplamlari : FrmMutabakatRaporu
    {
        public FrmGenelSatisToplamlari(FrmAnaForm anaForm) : base("Genel Satış Toplamları") { }

        /// <summary>
        /// MutabakatSorgusu is wrapped as a subquery, so it must return Tarih, SubeAdi and the
        /// seven summed columns under exactly these names.
        /// </summary>
        protected override string Sorgu
        {
            get
            {
                return @"SELECT T.Tarih, T.SubeAdi, SUM(T.SatisToplami) SatisToplami, SUM(T.NakitToplami) NakitToplami, SUM(T.KrediKarti) KrediKarti,
                                SUM(T.Fatura) Fatura, SUM(T.YemekCeki) YemekCeki, SUM(T.Diger) Diger, SUM(T.Sayilan) Sayilan
                         FROM (" + MutabakatSorgusu + @") AS T
                         GROUP BY T.Tarih, T.SubeAdi
                         ORDER BY T.Tarih, T.SubeAdi";
            }
        }

        protected override void KolonlariEkle()
        {
            // The "d" format shows Tarih as a short date without its time.
            Kolon("Tarih", "TARİH").DisplayFormat.FormatString = "d";
            Kolon("SubeAdi", "ŞUBE");
            Kolon("SatisToplami", "SATIŞ TOPLAMI", true);
            Kolon("NakitToplami", "NAKİT", true);
            Kolon("KrediKarti", "KREDİ KARTI", true);
            Kolon("Fatura", "FATURA", true);
            Kolon("YemekCeki", "YEMEK ÇEKİ", true);
            Kolon("Diger", "DİĞER", true);
            Kolon("Sayilan", "TAHSİLAT TOPLAMI", true);
        }
    }
}
