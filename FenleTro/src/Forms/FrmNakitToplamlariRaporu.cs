/*
 * Totals cash per day, branch and till by wrapping the shared reconciliation query and summing its
 * lira entry, bulk-taken and cash columns.
 */
namespace FenleTro.Forms
{
    /// <summary>Nakit toplamları: şube, kasa ve gün başına lira girişi, kasadan toplu alınanlar ve nakit toplamı.</summary>
    public class FrmNakitToplamlariRaporu : FrmMutabakatRaporu
    {
        public FrmNakitToplamlariRaporu() : base("Nakit Toplamları Raporu") { }

        protected override string Sorgu
        {
            get
            {
                // Rows are grouped on Tarih as stored, so reconciliations with different times on
                // one day stay in separate rows.
                return @"SELECT T.Tarih, T.SubeAdi, T.KasaAdi, SUM(T.LiraGirisToplami) LiraGirisToplami, SUM(T.TopluAlinan) TopluAlinan, SUM(T.NakitToplami) NakitToplami
                         FROM (" + MutabakatSorgusu + @") AS T
                         GROUP BY T.Tarih, T.SubeAdi, T.KasaAdi
                         ORDER BY T.Tarih, T.SubeAdi, T.KasaAdi";
            }
        }

        protected override void KolonlariEkle()
        {
            // Kolon's return value lets the date column use the short date format d.
            Kolon("Tarih", "TARİH").DisplayFormat.FormatString = "d";
            Kolon("SubeAdi", "ŞUBE");
            Kolon("KasaAdi", "KASA");
            Kolon("LiraGirisToplami", "LİRA GİRİŞİ", true);
            Kolon("TopluAlinan", "KASADAN TOPLU ALINAN", true);
            Kolon("NakitToplami", "NAKİT TOPLAMI", true);
        }
    }
}
