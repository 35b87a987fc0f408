/*
 * Stock card list built on FrmStokRaporTemel with no date or depot criteria. The query returns one
 * row per stock in the chosen groups, joined to its reyon, group and brand definitions, and
 * KolonlariKur formats the two price columns.
 */
namespace FenleTro.Forms
{
    /// <summary>
    /// Stok kartları: seçilen gruplardaki stokların barkodu, reyonu, ana ve alt grubu, markası, 1 numaralı satış
    /// fiyat listesindeki (tüm depolar) fiyatı ve son alış faturasındaki birim fiyatı.
    /// </summary>
    public class FrmStokKartlariRaporu : FrmStokRaporTemel
    {
        public FrmStokKartlariRaporu()
        {
            Text = "Stok Kartları Raporu";
            // TarihSecimi must be set before KriterleriAyarla, which reads it to hide the date
            // pickers. With depot selection off, RaporuAl does not require a depot.
            TarihSecimi = 0;
            KriterleriAyarla(false);
        }

        protected override string Sorgu()
        {
            // The LEFT JOINs keep stocks whose codes have no definition row, shown as empty text.
            // The barcode is the row with the lowest bar_RECno, and missing prices become 0. The
            // last purchase price is amount over quantity of the latest purchase invoice line by
            // date, then sth_RECno, skipping zero-quantity lines.
            return @"SELECT STO.sto_kod StokKodu, STO.sto_isim StokIsmi,
                            ISNULL((SELECT TOP 1 bar_kodu FROM BARKOD_TANIMLARI WHERE bar_stokkodu = STO.sto_kod ORDER BY bar_RECno), N'') Barkod,
                            ISNULL(RYN.ryn_ismi, N'') Reyon, ISNULL(SAN.san_isim, N'') AnaGrup, ISNULL(STA.sta_isim, N'') AltGrup, ISNULL(MRK.mrk_ismi, N'') Marka,
                            ISNULL((SELECT TOP 1 sfiyat_fiyati FROM STOK_SATIS_FIYAT_LISTELERI WHERE sfiyat_stokkod = STO.sto_kod AND sfiyat_listesirano = 1 AND sfiyat_deposirano = 0), 0) SatisFiyati,
                            ISNULL((SELECT TOP 1 sth_tutar / sth_miktar FROM STOK_HAREKETLERI
                                    WHERE sth_stok_kod = STO.sto_kod AND sth_tip = 0 AND sth_evraktip = 3 AND sth_normal_iade = 0 AND sth_miktar <> 0
                                    ORDER BY sth_tarih DESC, sth_RECno DESC), 0) SonAlisFiyati
                     FROM STOKLAR STO LEFT JOIN STOK_REYONLARI RYN ON RYN.ryn_kod = STO.sto_reyon_kodu
                                      LEFT JOIN STOK_ANA_GRUPLARI SAN ON SAN.san_kod = STO.sto_anagrup_kod
                                      LEFT JOIN STOK_ALT_GRUPLARI STA ON STA.sta_kod = STO.sto_altgrup_kod
                                      LEFT JOIN STOK_MARKALARI MRK ON MRK.mrk_kod = STO.sto_marka_kodu
                     WHERE #KRITER#
                     ORDER BY STO.sto_kod";
        }

        protected override void KolonlariKur()
        {
            Kolon("StokKodu", "STOK KODU");
            Kolon("StokIsmi", "STOK İSMİ");
            Kolon("Barkod", "BARKOD");
            Kolon("Reyon", "REYON");
            Kolon("AnaGrup", "ANA GRUP");
            Kolon("AltGrup", "ALT GRUP");
            Kolon("Marka", "MARKA");
            Kolon("SatisFiyati", "SATIŞ FİYATI", "n2");
            Kolon("SonAlisFiyati", "SON ALIŞ FİYATI", "n2");
        }
    }
}
