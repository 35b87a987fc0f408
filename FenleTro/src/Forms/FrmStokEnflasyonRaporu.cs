/*
 * Price-change report built on FrmStokRaporTemel. Sorgu picks a purchase or sales movement filter
 * from the radio group and inlines it into four correlated subqueries per stock. It returns text
 * whose #KRITER# and #DEPOLAR# placeholders the base form fills in before running it.
 */
namespace FenleTro.Forms
{
    /// <summary>
    /// Seçilen dönemde her stokun seçilen depolardaki ilk ve son alış (alış faturası) ya da satış (fatura ve
    /// perakende satış) birim fiyatı ve aradaki artış; en çok artan başta.
    /// </summary>
    public class FrmStokEnflasyonRaporu : FrmStokRaporTemel
    {
        public FrmStokEnflasyonRaporu()
        {
            Text = "Stok Enflasyon Raporu";
            // Option index 0 is purchase and 1 is sales. Sorgu reads rgSecenek each time Raporla
            // is pressed.
            KriterleriAyarla(true, "Alış Fiyatına Göre", "Satış Fiyatına Göre");
        }

        protected override string Sorgu()
        {
            // The filter carries #DEPOLAR#. Because it is substituted for #H# here, the base
            // form's Replace later expands that placeholder in all four subqueries. Zero-quantity
            // lines are excluded, so the unit price division never divides by zero.
            string hareket = @"SH.sth_stok_kod = STO.sto_kod AND SH.sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi AND SH.sth_miktar <> 0 AND SH.sth_normal_iade = 0 AND "
                + (rgSecenek.SelectedIndex == 0 ? "SH.sth_tip = 0 AND SH.sth_evraktip = 3 AND SH.sth_giris_depo_no IN #DEPOLAR#"
                                                : "SH.sth_tip = 1 AND SH.sth_cins <> 4 AND SH.sth_evraktip IN (1, 4) AND SH.sth_cikis_depo_no IN #DEPOLAR#");
            // First and last prices come from the earliest and latest movement, with ties broken
            // by sth_RECno. Stocks with no matching movement have a null IlkFiyat and are dropped.
            // Example: IlkFiyat 10 and SonFiyat 12.5 give Fark 2.5 and ArtisYuzdesi 25, while a
            // zero first price yields 0 percent.
            return @"SELECT T.*, T.SonFiyat - T.IlkFiyat Fark, CASE WHEN T.IlkFiyat = 0 THEN 0 ELSE (T.SonFiyat - T.IlkFiyat) / T.IlkFiyat * 100 END ArtisYuzdesi
                     FROM (SELECT STO.sto_kod StokKodu, STO.sto_isim StokIsmi,
                                  (SELECT TOP 1 SH.sth_tarih FROM STOK_HAREKETLERI SH WHERE #H# ORDER BY SH.sth_tarih, SH.sth_RECno) IlkTarih,
                                  (SELECT TOP 1 SH.sth_tutar / SH.sth_miktar FROM STOK_HAREKETLERI SH WHERE #H# ORDER BY SH.sth_tarih, SH.sth_RECno) IlkFiyat,
                                  (SELECT TOP 1 SH.sth_tarih FROM STOK_HAREKETLERI SH WHERE #H# ORDER BY SH.sth_tarih DESC, SH.sth_RECno DESC) SonTarih,
                                  (SELECT TOP 1 SH.sth_tutar / SH.sth_miktar FROM STOK_HAREKETLERI SH WHERE #H# ORDER BY SH.sth_tarih DESC, SH.sth_RECno DESC) SonFiyat
                           FROM STOKLAR STO
                           WHERE #KRITER#) T
                     WHERE T.IlkFiyat IS NOT NULL
                     ORDER BY ArtisYuzdesi DESC, T.StokKodu".Replace("#H#", hareket);
        }

        protected override void KolonlariKur()
        {
            Kolon("StokKodu", "STOK KODU");
            Kolon("StokIsmi", "STOK İSMİ");
            Kolon("IlkTarih", "İLK TARİH", "dd.MM.yyyy");
            Kolon("IlkFiyat", "İLK FİYAT", "n2");
            Kolon("SonTarih", "SON TARİH", "dd.MM.yyyy");
            Kolon("SonFiyat", "SON FİYAT", "n2");
            Kolon("Fark", "FARK", "n2");
            Kolon("ArtisYuzdesi", "ARTIŞ %", "n2");
        }
    }
}
