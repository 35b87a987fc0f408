/*
 * Lists stocks, or stock groups, that have had no movement in the selected depots since the chosen
 * date. The shared Stoklar query gives each stock its last movement date in those depots, a 0/1
 * Hareketli flag for movement on or after the date, and its quantity summed across the depots.
 * Sorgu then either keeps the stocks flagged 0 or groups them and keeps only fully idle groups.
 * KolonlariKur builds the grid columns for whichever view was chosen.
 */
namespace FenleTro.Forms
{
    /// <summary>
    /// Seçilen günden bu yana seçilen depolarda hiç hareket görmemiş stoklar (son hareket tarihi ve o depolardaki
    /// miktarıyla) ya da hiçbir stoku hareket görmemiş gruplar.
    /// </summary>
    public class FrmHareketGormeyenStoklar : FrmStokRaporTemel
    {
        // Seçilen gruplardaki her stok: seçilen depolardaki son hareketi, o günden bu yana hareketi olup olmadığı, miktarı.
        private const string Stoklar = @"SELECT STO.sto_kod StokKodu, STO.sto_isim StokIsmi, #GRUP# GrupKodu,
                            (SELECT MAX(sth_tarih) FROM STOK_HAREKETLERI
                             WHERE sth_stok_kod = STO.sto_kod AND (sth_giris_depo_no IN #DEPOLAR# OR sth_cikis_depo_no IN #DEPOLAR#)) SonHareketTarihi,
                            CASE WHEN EXISTS (SELECT 1 FROM STOK_HAREKETLERI
                                              WHERE sth_stok_kod = STO.sto_kod AND sth_tarih >= @BaslangicTarihi
                                                AND (sth_giris_depo_no IN #DEPOLAR# OR sth_cikis_depo_no IN #DEPOLAR#)) THEN 1 ELSE 0 END Hareketli,
                            (SELECT SUM(dbo.fn_DepodakiMiktar(STO.sto_kod, DEP.dep_no, @BitisTarihi)) FROM DEPOLAR DEP WHERE DEP.dep_no IN #DEPOLAR#) Miktar
                     FROM STOKLAR STO
                     WHERE #KRITER#";

        public FrmHareketGormeyenStoklar()
        {
            Text = "Hareket Görmeyen Gruplar/Stoklar";
            TarihSecimi = 1;
            // Sorgu and KolonlariKur treat rgSecenek index 0 as the stock-level view and any other
            // index as the group view.
            KriterleriAyarla(true, "Stok Bazında", "Grup Bazında");
            // The date is a lower bound: a movement dated on or after it (sth_tarih >=
            // @BaslangicTarihi) makes a stock count as moved.
            lblTarih.Text = "Bu Tarihten Beri";
        }

        protected override string Sorgu()
        {
            // Stock view: keeps each stock whose Hareketli flag is 0. The last movement date may
            // be older than the chosen date, or NULL if the stock never moved in these depots.
            if (rgSecenek.SelectedIndex == 0)
                return "SELECT T.StokKodu, T.StokIsmi, T.GrupKodu, T.SonHareketTarihi, T.Miktar FROM (" + Stoklar + ") T WHERE T.Hareketli = 0 ORDER BY T.StokKodu";
            // LEFT JOIN keeps stocks whose group code has no row in the group table, shown under
            // 'TANIMSIZ'. HAVING SUM(Hareketli)=0 keeps a group only if none of its stocks moved;
            // for example, flags 0, 0, 1 sum to 1 and drop the group. COUNT(*) counts every stock
            // in the group, and MAX ignores NULL last dates.
            return @"SELECT T.GrupKodu, ISNULL(G.#GRUP_ISMI#, N'TANIMSIZ') GrupAdi, COUNT(*) StokSayisi, MAX(T.SonHareketTarihi) SonHareketTarihi, SUM(T.Miktar) Miktar
                     FROM (" + Stoklar + @") T LEFT JOIN #GRUP_TABLOSU# G ON G.#GRUP_KODU# = T.GrupKodu
                     GROUP BY T.GrupKodu, G.#GRUP_ISMI#
                     HAVING SUM(T.Hareketli) = 0
                     ORDER BY T.GrupKodu";
        }

        protected override void KolonlariKur()
        {
            // Must branch on the same index as Sorgu so that the column fields match the selected
            // query's aliases.
            if (rgSecenek.SelectedIndex == 0)
            {
                Kolon("StokKodu", "STOK KODU");
                Kolon("StokIsmi", "STOK İSMİ");
                Kolon("GrupKodu", cmbGrupTuru.Text.ToUpper(Classes.Ayarlar.LocalCultureInfo));
            }
            else
            {
                Kolon("GrupKodu", cmbGrupTuru.Text.ToUpper(Classes.Ayarlar.LocalCultureInfo) + " KODU");
                Kolon("GrupAdi", cmbGrupTuru.Text.ToUpper(Classes.Ayarlar.LocalCultureInfo));
                Kolon("StokSayisi", "STOK SAYISI", "n0", true);
            }
            // Columns common to both views; both queries return SonHareketTarihi and Miktar.
            Kolon("SonHareketTarihi", "SON HAREKET TARİHİ", "dd.MM.yyyy");
            Kolon("Miktar", "MİKTAR", "n2", true);
        }
    }
}
