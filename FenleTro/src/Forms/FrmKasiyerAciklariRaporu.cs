/*
 * Lists each reconciliation whose counted-minus-expected difference reaches the configured lower
 * limit in absolute value, grouped by cashier with a total difference per group.
 */
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Kasiyer açıkları: tarih aralığındaki her mutabakatın farkı (sayılan - beklenen); mutlak değeri
    /// Raporlar/KasiyerAcikAltLimit ayarından küçük olmayanlar, kasiyere göre gruplanıp toplanır.
    /// </summary>
    public class FrmKasiyerAciklariRaporu : FrmMutabakatRaporu
    {
        public FrmKasiyerAciklariRaporu(FrmAnaForm anaForm) : base("Kasiyer Açıkları Raporu")
        {
            // Shows the configured lower limit in the title with two decimals.
            Text += string.Format(" (Alt Limit: {0:n2})", Ayarlar.KasiyerAcikAltLimit);
        }

        protected override string Sorgu
        {
            get
            {
                // Fark is counted minus expected, so a shortage is negative. For example, expected
                // 1000 and counted 950 give -50, which is listed when @AltLimit is 50 or less.
                // Sayilan<>Beklenen also drops exact matches when the limit is 0.
                return @"SELECT T.KasiyerAdi, T.Tarih, T.SubeAdi, T.KasaAdi, T.Beklenen, T.Sayilan, T.Sayilan-T.Beklenen Fark
                         FROM (" + MutabakatSorgusu + @") AS T
                         WHERE ABS(T.Sayilan-T.Beklenen)>=@AltLimit AND T.Sayilan<>T.Beklenen
                         ORDER BY T.KasiyerAdi, T.Tarih, T.SubeAdi, T.KasaAdi";
            }
        }

        protected override void KolonlariEkle()
        {
            // GroupIndex 0 groups the grid by cashier; the group summary added below totals Fark
            // within each cashier.
            Kolon("KasiyerAdi", "KASİYER").GroupIndex = 0;
            Kolon("Tarih", "TARİH").DisplayFormat.FormatString = "d";
            Kolon("SubeAdi", "ŞUBE");
            Kolon("KasaAdi", "KASA");
            Kolon("Beklenen", "BEKLENEN", true);
            Kolon("Sayilan", "SAYILAN", true);
            Kolon("Fark", "FARK", true);
            gvRapor.GroupSummary.Add(new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Fark", null, "(Toplam Fark: {0:n2})"));
        }
    }
}
