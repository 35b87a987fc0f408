/*
 * Configures the user definition screen on FrmTanimTemel. The list joins each user to its
 * permission group. A delete guard blocks removing the logged-in account. The edit fields cover
 * the user name, a masked password, a group choice and two yes/no flags.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>Kullanıcı Tanımları: KULLANICILAR (kullanıcı adı, şifre, ad soyad, yetki grubu, yönetici, durum).</summary>
    public class FrmKullanicilar : FrmTanimTemel
    {
        protected override string Baslik { get { return "Kullanıcı Tanımları"; } }
        protected override string Tablo { get { return "KULLANICILAR"; } }
        protected override string AnahtarKolon { get { return "KullaniciID"; } }
        protected override string ListeSorgusu
        {
            get
            {
                // The LEFT JOIN keeps users with no group, or with a group id that matches no row,
                // in the list; ISNULL shows them as '---'.
                return @"SELECT K.KullaniciID, K.KullaniciAdi [KULLANICI ADI], K.AdSoyad [AD SOYAD], ISNULL(G.Aciklama,'---') [YETKİ GRUBU], K.Admin [YÖNETİCİ], K.Durum [AKTİF]
                         FROM KULLANICILAR K LEFT JOIN KULLANICI_YETKI_GRUPLARI G ON K.Fk_YetkiGrupID=G.YetkiGrupID ORDER BY K.KullaniciAdi";
            }
        }
        /// <summary>Giriş yapmış kullanıcı kendi kaydını silemez.</summary>
        protected override bool Silinebilir()
        {
            // SeciliAnahtar is converted to int and compared with Ayarlar.KullaniciId. Any other
            // key returns true at once; a match shows an error and returns false.
            if (Convert.ToInt32(SeciliAnahtar) != Ayarlar.KullaniciId) return true;
            XtraMessageBox.Show("Giriş yapmış olduğunuz kullanıcı silinemez.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        protected override void AlanlariEkle()
        {
            Ekle("KullaniciAdi", "Kullanıcı Adı", AlanTuru.Metin);
            ((TextEdit)Ekle("Sifre", "Şifre", AlanTuru.Metin).Editor).PasswordChar = '*';
            Ekle("AdSoyad", "Ad Soyad", AlanTuru.Metin);
            Ekle("Fk_YetkiGrupID", "Yetki Grubu", AlanTuru.Secim, SqlHelper.YetkiGruplariniAl());
            // Admin starts as false through Varsayilan; Durum gets no default here.
            Ekle("Admin", "Yönetici", AlanTuru.EvetHayir).Varsayilan = false;
            Ekle("Durum", "Aktif", AlanTuru.EvetHayir);
        }
    }
}
