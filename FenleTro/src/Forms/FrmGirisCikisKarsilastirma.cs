/*
 * Defines a stock movement report on FrmStokRaporTemel. The constructor sets the title and
 * criteria. Sorgu returns SQL that uses @BaslangicTarihi, @BitisTarihi and the #DEPOLAR# and
 * #KRITER# markers without filling them itself, and KolonlariKur maps the query's aliases to grid
 * columns.
 */
namespace FenleTro.Forms
{
    /// <summary>
    /// Seçilen dönemde her stokun seçilen her depoya giren (giriş ve gelen sevk) ve çıkan (çıkış ve giden sevk)
    /// miktarları, dönem başındaki devri ve kalanı; dönemde hareketi olanlar.
    /// </summary>
    public class FrmGirisCikisKarsilastirma : FrmStokRaporTemel
    {
        public FrmGirisCikisKarsilastirma()
        {
            Text = "Giriş Çıkış Karşılaştırma";
            KriterleriAyarla(true);
        }

        protected override string Sorgu()
        {
            // The CROSS JOIN pairs every matching stock with every chosen depot, and the outer
            // WHERE drops pairs with no movement in the period even when their Devir is not zero.
            // Devir is taken 3 ms before the start, the step of SQL Server's datetime, so a
            // movement exactly at the start counts in the period rather than in Devir. Transfers
            // (tip 2) count as an entry for the receiving depot and an exit for the sending one.
            // Devir 10, entries 5 and exits 3 give Kalan 12.
            return @"SELECT T.*, T.Devir + T.GirisMiktari - T.CikisMiktari Kalan
                     FROM (SELECT STO.sto_kod StokKodu, STO.sto_isim StokIsmi, DEP.dep_no DepoNo, DEP.dep_adi DepoAdi,
                                  dbo.fn_DepodakiMiktar(STO.sto_kod, DEP.dep_no, DATEADD(MILLISECOND, -3, @BaslangicTarihi)) Devir,
                                  ISNULL((SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE sth_stok_kod = STO.sto_kod AND sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi
                                                                                      AND sth_tip IN (0, 2) AND sth_giris_depo_no = DEP.dep_no), 0) GirisMiktari,
                                  ISNULL((SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE sth_stok_kod = STO.sto_kod AND sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi
                                                                                      AND sth_tip IN (1, 2) AND sth_cikis_depo_no = DEP.dep_no), 0) CikisMiktari
                           FROM STOKLAR STO CROSS JOIN DEPOLAR DEP
                           WHERE DEP.dep_no IN #DEPOLAR# AND #KRITER#) T
                     WHERE T.GirisMiktari <> 0 OR T.CikisMiktari <> 0
                     ORDER BY T.StokKodu, T.DepoNo";
        }

        protected override void KolonlariKur()
        {
            // DepoNo is selected and used for ordering but gets no column of its own.
            Kolon("StokKodu", "STOK KODU");
            Kolon("StokIsmi", "STOK İSMİ");
            Kolon("DepoAdi", "DEPO");
            Kolon("Devir", "DEVİR", "n2", true);
            Kolon("GirisMiktari", "GİRİŞ", "n2", true);
            Kolon("CikisMiktari", "ÇIKIŞ", "n2", true);
            Kolon("Kalan", "KALAN", "n2", true);
        }
    }
}
