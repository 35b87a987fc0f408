/*
 * Extends the first daily profitability report with service income and expenses. The shared
 * sales-row query is wrapped so that each sale row contributes its amount and its cost.
 * Current-account movements of kind 3 or 5 contribute service income or expense. All of it is
 * summed per calendar day.
 */
namespace FenleTro.Forms
{
    /// <summary>
    /// Günlük satış, maliyet ve brüt kar (son giriş maliyetiyle), aynı günün hizmet gelirleri (cari hareketlerinde
    /// cha_cari_cins 3) ve masrafları (cha_cari_cins 5), net kar = brüt kar + hizmet - masraf.
    /// </summary>
    public class FrmGunlukSatisKarlilikRaporu3 : FrmGunlukSatisKarlilikRaporu1
    {
        protected override string Baslik => "Satış, Hizmet, Masraf ve Karlılık Raporu";
        /// <summary>
        /// Each entry pairs an alias returned by SorguOlustur (before '|') with its upper-case
        /// caption (after '|').
        /// </summary>
        protected override string[] OlcuKolonlari => new[] { "SatisTutari|SATIŞ TUTARI", "MaliyetTutari|MALİYET TUTARI", "KarTutari|BRÜT KAR", "HizmetTutari|HİZMET GELİRİ", "MasrafTutari|MASRAF", "NetKarTutari|NET KAR" };

        protected override string SorguOlustur()
        {
            // UNION ALL with zero-filled columns lets a single GROUP BY per day produce all six
            // measures, and CAST(0 AS FLOAT) fixes the column types for the union. For example,
            // sales 1000, cost 700, service 50 and expense 80 give a gross profit of 300 and a net
            // of 270. CAST to DATE drops the time of day. Movements are filtered by the date range
            // and by the depot numbers in the comma list @DepoNumaralari.
            return @"SELECT G.Tarih, SUM(G.Tutar) SatisTutari, SUM(G.Maliyet) MaliyetTutari, SUM(G.Tutar-G.Maliyet) KarTutari, SUM(G.Hizmet) HizmetTutari, SUM(G.Masraf) MasrafTutari,
                            SUM(G.Tutar-G.Maliyet+G.Hizmet-G.Masraf) NetKarTutari
                     FROM (SELECT CAST(S.Tarih AS DATE) Tarih, S.Tutar, S.Miktar*S.BirimMaliyet Maliyet, CAST(0 AS FLOAT) Hizmet, CAST(0 AS FLOAT) Masraf FROM (" + SatirlarSorgusu() + @") S
                           UNION ALL
                           SELECT CAST(CHH.cha_tarihi AS DATE), 0, 0, (CASE WHEN CHH.cha_cari_cins=3 THEN CHH.cha_meblag ELSE 0 END), (CASE WHEN CHH.cha_cari_cins=5 THEN CHH.cha_meblag ELSE 0 END)
                           FROM CARI_HESAP_HAREKETLERI CHH
                           WHERE CHH.cha_cari_cins IN (3,5) AND CHH.cha_tarihi BETWEEN @BaslangicTarihi AND @BitisTarihi AND
                                 CHH.cha_depono IN (SELECT Value FROM dbo.StringListToTableInt(@DepoNumaralari,','))) G
                     GROUP BY G.Tarih
                     ORDER BY G.Tarih";
        }
    }
}
