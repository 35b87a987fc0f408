/*
 * Lists the customer and supplier account movements in a date range for the shared list report
 * form. The constructor declares the report columns by field, caption and format, and
 * RaporVerisiAl returns a table whose column aliases match those fields.
 */
using System.Data;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Tarih aralığındaki müşteri ve satıcı cari hesap hareketleri (cha_cari_cins 0): borç ve alacak tutarlarıyla.
    /// </summary>
    public class FrmTarihBazindaCariHareketleri : FrmListeRaporu
    {
        public FrmTarihBazindaCariHareketleri() : base("Tarih Bazında Cari Hareketleri", true)
        {
            Name = "FrmTarihBazindaCariHareketleri";
            // "d" shows the short date and "n2" shows two decimals.
            KolonEkle("Tarih", "TARİH", "d");
            KolonEkle("CariKodu", "CARİ KODU");
            KolonEkle("CariUnvani", "CARİ ÜNVANI");
            KolonEkle("EvrakNo", "EVRAK NO");
            KolonEkle("Borc", "BORÇ", "n2");
            KolonEkle("Alacak", "ALACAK", "n2");
        }

        /// <summary>
        /// Each movement fills exactly one of Borc and Alacak, and the other is 0. The LEFT JOIN
        /// keeps movements without an account card, and their title becomes an empty string.
        /// </summary>
        protected override DataTable RaporVerisiAl()
        {
            SqlHelper.UzakMikroConn.CreateParameters(2);
            // Only the date part is used, so the inclusive BETWEEN starts at midnight of the first
            // day.
            SqlHelper.UzakMikroConn.AddParameters(0, "@BaslangicTarihi", dtBaslangicTarihi.DateTime.Date);
            SqlHelper.UzakMikroConn.AddParameters(1, "@BitisTarihi", BitisTarihi);
            // cha_tip 0 borç, 1 alacak.
            return SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text,
                @"SELECT CHA.cha_tarihi Tarih, CHA.cha_kod CariKodu, ISNULL(CAR.cari_unvan1, '') CariUnvani,
                         CHA.cha_evrakno_seri + '-' + CAST(CHA.cha_evrakno_sira AS nvarchar(10)) EvrakNo,
                         CASE WHEN CHA.cha_tip = 0 THEN CHA.cha_meblag ELSE 0 END Borc,
                         CASE WHEN CHA.cha_tip = 1 THEN CHA.cha_meblag ELSE 0 END Alacak
                  FROM CARI_HESAP_HAREKETLERI CHA LEFT JOIN CARI_HESAPLAR CAR ON CAR.cari_kod = CHA.cha_kod
                  WHERE CHA.cha_cari_cins = 0 AND CHA.cha_tarihi BETWEEN @BaslangicTarihi AND @BitisTarihi
                  ORDER BY CHA.cha_tarihi, CHA.cha_kod, CHA.cha_RECno").Tables[0];
        }
    }
}
