/*
 * Defines the branch table for the shared definition form. It supplies the table, the key, the
 * list and usage queries, and six editable fields, and the base form does all loading and saving.
 */
using System.Data;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>Şube Tanımı: SUBELER (numara, ad, Mikro deposu, mağaza alanı, kasa hesabı, durum).</summary>
    public class FrmSube : FrmTanimTemel
    {
        protected override string Baslik { get { return "Şube Tanımı"; } }
        protected override string Tablo { get { return "SUBELER"; } }
        protected override string AnahtarKolon { get { return "SubeID"; } }
        protected override string ListeSorgusu
        {
            // SubeID comes first because the base form hides column 0 and reads it as the key of a
            // clicked row.
            get { return "SELECT SubeID, SubeNo [ŞUBE NO], SubeAdi [ŞUBE ADI], DepoSiraNo [DEPO NO], MagazaAlani [MAĞAZA ALANI (m²)], KasaHesapKodu [KASA HESAP KODU], Durum [AKTİF] FROM SUBELER ORDER BY SubeNo"; }
        }
        /// <summary>
        /// The base form runs this count before a delete and refuses the delete when any KASALAR
        /// row points at the branch.
        /// </summary>
        protected override string KullanimSorgusu { get { return "SELECT COUNT(*) FROM KASALAR WHERE Fk_SubeID=@ID"; } }
        protected override string KullanimMesaji { get { return "Şubeye tanımlı kasalar olduğu için şube silinemez."; } }

        protected override void AlanlariEkle()
        {
            Ekle("SubeNo", "Şube No", AlanTuru.Tamsayi);
            Ekle("SubeAdi", "Şube Adı", AlanTuru.Metin);
            // The options table from DepolariAl must have the value in column 0 and the shown text
            // in column 1.
            Ekle("DepoSiraNo", "Depo", AlanTuru.Secim, SqlHelper.DepolariAl());
            Ekle("MagazaAlani", "Mağaza Alanı (m²)", AlanTuru.Ondalik);
            Ekle("KasaHesapKodu", "Kasa Hesap Kodu", AlanTuru.Metin, null, false);
            Ekle("Durum", "Aktif", AlanTuru.EvetHayir);
        }
    }
}
