/*
 * Expense report over a date range. The constructor defines five grid columns, and RaporVerisiAl,
 * overridden from FrmListeRaporu, runs one grouped query on the ERP database with the start and
 * end dates as parameters.
 */
using System.Data;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Tarih aralığındaki masraf hareketlerinin (cha_cari_cins 5) sorumluluk merkezi ve masraf hesabı bazında toplamı.
    /// </summary>
    public class FrmSrmMerkeziMasrafRaporu : FrmListeRaporu
    {
        public FrmSrmMerkeziMasrafRaporu() : base("Sorumluluk Merkezi Masraf Raporu", true)
        {
            Name = "FrmSrmMerkeziMasrafRaporu";
            KolonEkle("SrmMerKodu", "SRM. MERKEZİ KODU");
            KolonEkle("SrmMerAdi", "SRM. MERKEZİ");
            KolonEkle("MasrafKodu", "MASRAF KODU");
            KolonEkle("HareketSayisi", "HAREKET SAYISI");
            KolonEkle("Tutar", "TUTAR", "n2");
        }

        protected override DataTable RaporVerisiAl()
        {
            // Both parameters are set on the shared connection immediately before ExecuteDataSet,
            // and the start date is truncated to midnight.
            SqlHelper.UzakMikroConn.CreateParameters(2);
            SqlHelper.UzakMikroConn.AddParameters(0, "@BaslangicTarihi", dtBaslangicTarihi.DateTime.Date);
            SqlHelper.UzakMikroConn.AddParameters(1, "@BitisTarihi", BitisTarihi);
            // The LEFT JOIN keeps movements whose responsibility-centre code has no definition
            // row, and they show as TANIMSIZ. The query returns one row per centre and expense
            // code, with the movement count and the sum of amounts.
            return SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text,
                @"SELECT CHA.cha_srmrkkodu SrmMerKodu, ISNULL(SOM.som_isim, 'TANIMSIZ') SrmMerAdi, CHA.cha_kod MasrafKodu,
                         COUNT(*) HareketSayisi, SUM(CHA.cha_meblag) Tutar
                  FROM CARI_HESAP_HAREKETLERI CHA LEFT JOIN SORUMLULUK_MERKEZLERI SOM ON SOM.som_kod = CHA.cha_srmrkkodu
                  WHERE CHA.cha_cari_cins = 5 AND CHA.cha_tarihi BETWEEN @BaslangicTarihi AND @BitisTarihi
                  GROUP BY CHA.cha_srmrkkodu, SOM.som_isim, CHA.cha_kod
                  ORDER BY CHA.cha_srmrkkodu, CHA.cha_kod").Tables[0];
        }
    }
}
