/*
 * Sets up the generic definition form for the KASALAR table: its list query, key column, the usage
 * check that blocks deletion, and the three editable fields.
 */
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>Kasa Tanımları: KASALAR (kasa adı, şubesi, durum).</summary>
    public class FrmKasaTanimlari : FrmTanimTemel
    {
        protected override string Baslik { get { return "Kasa Tanımları"; } }
        protected override string Tablo { get { return "KASALAR"; } }
        protected override string AnahtarKolon { get { return "KasaID"; } }
        protected override string ListeSorgusu
        {
            // LEFT JOIN still lists registers whose branch row is missing, with an empty branch
            // name.
            get { return "SELECT K.KasaID, S.SubeAdi [ŞUBE], K.KasaAdi [KASA ADI], K.Durum [AKTİF] FROM KASALAR K LEFT JOIN SUBELER S ON K.Fk_SubeID=S.SubeID ORDER BY S.SubeAdi, K.KasaAdi"; }
        }
        protected override string KullanimSorgusu { get { return "SELECT COUNT(*) FROM KASIYER_MUTABAKATLARI WHERE Fk_KasaID=@ID"; } }
        protected override string KullanimMesaji { get { return "Kasaya ait kasiyer mutabakatları olduğu için kasa silinemez."; } }

        protected override void AlanlariEkle()
        {
            // The branch choice list is cut down to the SubeID and SubeAdi columns, which supply
            // the stored value and the shown text.
            Ekle("Fk_SubeID", "Şube", AlanTuru.Secim, SqlHelper.SubeleriAl(false).DefaultView.ToTable(false, "SubeID", "SubeAdi"));
            Ekle("KasaAdi", "Kasa Adı", AlanTuru.Metin);
            Ekle("Durum", "Aktif", AlanTuru.EvetHayir);
        }
    }
}
