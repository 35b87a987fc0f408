/*
 * Configures the payment-type definition screen. The list decodes group numbers into names, and a
 * usage count runs over MUTABAKAT_ODEME_GIRISLERI. The fixed choice lists are built in memory, and
 * Dogrula blocks saving a type that is posted to the revenue voucher without an account code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FenleTro.Forms
{
    /// <summary>
    /// Ödeme Tipleri: ODEME_TIPLERI. Numarayı kullanıcı verir (0 nakit); ödeme grubu hasılat dağılım dekontundaki
    /// toplamı, hesap cinsi ve kodu dekontta yazılacak Mikro hesabını belirler.
    /// </summary>
    public class FrmOdemeTipleri : FrmTanimTemel
    {
        protected override string Baslik { get { return "Ödeme Tipleri"; } }
        protected override string Tablo { get { return "ODEME_TIPLERI"; } }
        protected override string AnahtarKolon { get { return "OdemeTipID"; } }
        protected override string ListeSorgusu
        {
            get
            {
                // OdemeTipID is selected twice, once bare for the key and once captioned NO for
                // display. Any group number other than 1 to 4 shows as Diğer.
                return @"SELECT OdemeTipID, OdemeTipID [NO], Aciklama [AÇIKLAMA],
                                (CASE Fk_OdemeGrupID WHEN 1 THEN 'Nakit' WHEN 2 THEN 'Kredi Kartı' WHEN 3 THEN 'Fatura' WHEN 4 THEN 'Yemek Çeki' ELSE 'Diğer' END) [ÖDEME GRUBU],
                                HasilatDekontunaYaz [HASILAT DEKONTUNA YAZ], KasaHesapCinsi [HESAP CİNSİ], KasaHesapKodu [HESAP KODU], Durum [AKTİF]
                         FROM ODEME_TIPLERI ORDER BY OdemeTipID";
            }
        }
        protected override string KullanimSorgusu { get { return "SELECT COUNT(*) FROM MUTABAKAT_ODEME_GIRISLERI WHERE Fk_OdemeTipID=@ID"; } }
        protected override string KullanimMesaji { get { return "Bu ödeme tipiyle girilmiş mutabakatlar olduğu için silinemez."; } }

        /// <summary>
        /// Arguments must come in value, text pairs: Liste(1, "Nakit", 2, "Kredi Kartı") gives the
        /// rows (1, Nakit) and (2, Kredi Kartı).
        /// </summary>
        private static DataTable Liste(params object[] degerMetin)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Id", typeof(int));
            dt.Columns.Add("Aciklama", typeof(string));
            for (int i = 0; i < degerMetin.Length; i += 2) dt.Rows.Add(degerMetin[i], degerMetin[i + 1]);
            return dt;
        }

        /// <summary>Hasılat dekontuna yazılan tip, dekontta kullanılacak hesabın kodu olmadan kaydedilmez.</summary>
        protected override bool Dogrula(object[] degerler)
        {
            // Indices 3 and 5 match the positions of HasilatDekontunaYaz and KasaHesapKodu among
            // the Ekle calls below, so the two lists must stay in step. A null or DBNull code
            // converts to "" and counts as empty.
            if (Convert.ToBoolean(degerler[3]) && Convert.ToString(degerler[5]) == "")
            {
                XtraMessageBox.Show("Hasılat dekontuna yazılacak ödeme tipi için hesap kodu giriniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        protected override void AlanlariEkle()
        {
            Ekle("OdemeTipID", "Ödeme Tipi No", AlanTuru.Tamsayi);
            Ekle("Aciklama", "Açıklama", AlanTuru.Metin);
            Ekle("Fk_OdemeGrupID", "Ödeme Grubu", AlanTuru.Secim, Liste(1, "Nakit", 2, "Kredi Kartı", 3, "Fatura", 4, "Yemek Çeki", 5, "Diğer"));
            Ekle("HasilatDekontunaYaz", "Hasılat dekontuna yaz", AlanTuru.EvetHayir);
            // The account-type values skip 1, so the stored number is 0, 2, 3 or 4.
            Ekle("KasaHesapCinsi", "Hesap Cinsi", AlanTuru.Secim, Liste(0, "Cari Hesap", 2, "Banka", 3, "Hizmet", 4, "Kasa"));
            Ekle("KasaHesapKodu", "Hesap Kodu", AlanTuru.Metin, null, false);
            Ekle("Durum", "Aktif", AlanTuru.EvetHayir);
        }
    }
}
