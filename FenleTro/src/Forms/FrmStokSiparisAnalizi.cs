/*
 * Order suggestion report built on FrmStokRaporTemel with date-range and depot criteria. The query
 * pairs each stock in the chosen groups with each selected depot and computes stock on hand,
 * period sales, open purchase orders and the last order for each pair. Example: sales 120, on hand
 * 30 and open orders 50 give a suggestion of 40; if on hand plus open orders exceed sales, the
 * suggestion is 0.
 */
namespace FenleTro.Forms
{
    /// <summary>
    /// Sipariş tespiti: seçilen depolarda her stokun eldeki miktarı (dbo.AldaraSiparisEldekiMiktar), seçilen dönemdeki
    /// satışı, açık (teslim alınmamış) satınalma siparişi ve son siparişi (dbo.AldaraSonSiparisMiktari); önerilen
    /// sipariş, dönem satışının eldeki ve açık siparişle karşılanmayan kısmıdır.
    /// </summary>
    public class FrmStokSiparisAnalizi : FrmStokRaporTemel
    {
        public FrmStokSiparisAnalizi()
        {
            Text = "Stok Sipariş Tespit Raporu";
            KriterleriAyarla(true);
            // This is set after KriterleriAyarla, which changes the label text only in single-date
            // mode.
            lblTarih.Text = "Satış Dönemi";
        }

        protected override string Sorgu()
        {
            // CROSS JOIN makes one row per stock and depot, and pairs with neither sales nor open
            // orders are dropped. Period sales exclude sth_cins 4 lines and returns. Open orders
            // count only lines with undelivered quantity.
            return @"SELECT T.*, CASE WHEN T.SatisMiktari - T.EldekiMiktar - T.AcikSiparis > 0 THEN T.SatisMiktari - T.EldekiMiktar - T.AcikSiparis ELSE 0 END OnerilenSiparis
                     FROM (SELECT STO.sto_kod StokKodu, STO.sto_isim StokIsmi, DEP.dep_no DepoNo, DEP.dep_adi DepoAdi,
                                  dbo.AldaraSiparisEldekiMiktar(STO.sto_kod, DEP.dep_no) EldekiMiktar,
                                  ISNULL((SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE sth_stok_kod = STO.sto_kod AND sth_cikis_depo_no = DEP.dep_no AND sth_tip = 1
                                                 AND sth_cins <> 4 AND sth_normal_iade = 0 AND sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi), 0) SatisMiktari,
                                  ISNULL((SELECT SUM(sip_miktar - sip_teslim_miktar) FROM SIPARISLER WHERE sip_stok_kod = STO.sto_kod AND sip_depono = DEP.dep_no
                                                 AND sip_tip = 1 AND sip_miktar > sip_teslim_miktar), 0) AcikSiparis,
                                  dbo.AldaraSonSiparisMiktari(STO.sto_kod, DEP.dep_no) SonSiparisMiktari
                           FROM STOKLAR STO CROSS JOIN DEPOLAR DEP
                           WHERE DEP.dep_no IN #DEPOLAR# AND #KRITER#) T
                     WHERE T.SatisMiktari <> 0 OR T.AcikSiparis <> 0
                     ORDER BY T.StokKodu, T.DepoNo";
        }

        protected override void KolonlariKur()
        {
            Kolon("StokKodu", "STOK KODU");
            Kolon("StokIsmi", "STOK İSMİ");
            Kolon("DepoAdi", "DEPO");
            Kolon("EldekiMiktar", "ELDEKİ", "n2");
            Kolon("SatisMiktari", "DÖNEM SATIŞI", "n2", true);
            Kolon("AcikSiparis", "AÇIK SİPARİŞ", "n2", true);
            Kolon("SonSiparisMiktari", "SON SİPARİŞ", "n2");
            // Footer totals sum across all depot rows.
            Kolon("OnerilenSiparis", "ÖNERİLEN SİPARİŞ", "n2", true);
        }
    }
}
