/*
 * Definition screen for order groups on the shared definition form base. It supplies the table,
 * key column, list query and one text field, Aciklama. The list shows how many stocks each group
 * has.
 */
namespace FenleTro.Forms
{
    /// <summary>Sipariş Grubu Tanımları: SIPARIS_GRUPLARI (grup bazında sipariş miktarları raporunun grupları).</summary>
    public class FrmSiparisGruplari : FrmTanimTemel
    {
        protected override string Baslik { get { return "Sipariş Grubu Tanımları"; } }
        protected override string Tablo { get { return "SIPARIS_GRUPLARI"; } }
        protected override string AnahtarKolon { get { return "SiparisGrupID"; } }
        protected override string ListeSorgusu
        {
            // The correlated COUNT gives each group's number of SIPARIS_STOKLARI rows, which is 0
            // for an empty group.
            get { return "SELECT G.SiparisGrupID, G.Aciklama [SİPARİŞ GRUBU], (SELECT COUNT(*) FROM SIPARIS_STOKLARI S WHERE S.Fk_SiparisGrupID=G.SiparisGrupID) [STOK SAYISI] FROM SIPARIS_GRUPLARI G ORDER BY G.Aciklama"; }
        }
        protected override string KullanimSorgusu { get { return "SELECT COUNT(*) FROM SIPARIS_STOKLARI WHERE Fk_SiparisGrupID=@ID"; } }
        protected override string KullanimMesaji { get { return "Gruba tanımlı stoklar olduğu için grup silinemez."; } }

        protected override void AlanlariEkle()
        {
            Ekle("Aciklama", "Grup Adı", AlanTuru.Metin);
        }
    }
}
