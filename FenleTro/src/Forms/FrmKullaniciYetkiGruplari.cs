/*
 * Sets up the permission-group definition screen on FrmTanimTemel. It supplies the table, the key
 * column, a list sorted by description, one text field, and a count of the users linked to a
 * group.
 */
namespace FenleTro.Forms
{
    /// <summary>Yetki Grupları: KULLANICI_YETKI_GRUPLARI. Grubun yetkileri Kullanıcı Yetkileri ekranında verilir.</summary>
    public class FrmKullaniciYetkiGruplari : FrmTanimTemel
    {
        protected override string Baslik { get { return "Yetki Grupları"; } }
        protected override string Tablo { get { return "KULLANICI_YETKI_GRUPLARI"; } }
        protected override string AnahtarKolon { get { return "YetkiGrupID"; } }
        protected override string ListeSorgusu { get { return "SELECT YetkiGrupID, Aciklama [YETKİ GRUBU] FROM KULLANICI_YETKI_GRUPLARI ORDER BY Aciklama"; } }
        protected override string KullanimSorgusu { get { return "SELECT COUNT(*) FROM KULLANICILAR WHERE Fk_YetkiGrupID=@ID"; } }
        protected override string KullanimMesaji { get { return "Bu gruba bağlı kullanıcılar olduğu için grup silinemez."; } }

        protected override void AlanlariEkle()
        {
            Ekle("Aciklama", "Grup Adı", AlanTuru.Metin);
        }
    }
}
