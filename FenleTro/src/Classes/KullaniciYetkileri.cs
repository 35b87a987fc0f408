/*
 * Holds the logged-in user's permission flags as static properties. YetkileriGetir sets them:
 * Ayarla first gives every flag the admin setting. For a non-admin it then reads one row per
 * permission definition for the user's group and sets each flag by matching the definition code to
 * the property name. It must run after the BraneRio connection is open and after Ayarlar holds the
 * admin flag and group id. Forms read the flags afterwards and cannot set them.
 */
using System;
using System.Data;

namespace FenleTro.Classes
{
    /// <summary>
    /// Giriş yapan kullanıcının yetkileri. Değerler Ayarlar.YetkiGrupId grubunun
    /// KULLANICI_YETKILERI satırlarından okunur; yönetici kullanıcı her yetkiye sahiptir.
    /// </summary>
    public static class KullaniciYetkileri
    {
        /// <summary>
        /// Every flag has a private setter and is written only by Ayarla. Until YetkileriGetir
        /// runs, all flags are false, the default for bool.
        /// </summary>
        internal static bool SubeTakipRaporlari { get; private set; }
        internal static bool FiyatDegisikligi { get; private set; }
        internal static bool StokRaporlari { get; private set; }
        internal static bool PosSatisRaporlari { get; private set; }
        internal static bool SatisKarlilikRaporlari { get; private set; }
        internal static bool Analizler { get; private set; }
        internal static bool KasiyerMutabakatiEkleme { get; private set; }
        internal static bool KasiyerMutabakatiGuncelleme { get; private set; }
        internal static bool KasiyerMutabakatiSilme { get; private set; }
        internal static bool KasiyerMutabakatiRaporlama { get; private set; }
        internal static bool MutabakatHasilatDagilimDekontu { get; private set; }
        internal static bool PrimDagilimRaporlari { get; private set; }
        internal static bool SiparisGrubuTanimlari { get; private set; }
        internal static bool KasaTanimlari { get; private set; }
        internal static bool OdemeTipleri { get; private set; }
        internal static bool PrimTanimlari { get; private set; }
        internal static bool KasayaCariAktarimi { get; private set; }
        internal static bool DepodakiStokMiktarlari { get; private set; }
        internal static bool GirisCikisKarsilastirma { get; private set; }

        /// <summary>
        /// Yetkileri yeniden yükler. Tanımın Kod kolonu özelliğin adıdır; grubun satırı olmayan
        /// tanım yetkisiz sayılır. Okuma hatasında bütün yetkiler kapalı kalır.
        /// </summary>
        internal static void YetkileriGetir()
        {
            // Setting every flag to the admin value first gives an admin all permissions. For
            // anyone else all flags start false, so a failed query below leaves everything off,
            // not the previous user's values.
            Ayarla(_ => Ayarlar.AdminKullanici);

            if (Ayarlar.AdminKullanici)
                return;

            try
            {
                // The LEFT JOIN gives every definition a row. A definition with no row for this
                // group gets Yetkili 0 through ISNULL. The group is matched inside the JOIN
                // condition, not in WHERE, so those unmatched definitions are kept.
                string sql = @"SELECT YT.Kod, ISNULL(KY.Yetkili,0) Yetkili
                               FROM KULLANICI_YETKI_TANIMLARI YT LEFT JOIN KULLANICI_YETKILERI KY ON YT.YetkiTanimID=KY.Fk_YetkiTanimID AND
                                                                                                     KY.Fk_YetkiGrupID=@YetkiGrupID";

                // The group id is set on the shared BraneRio connection just before the query,
                // which uses it immediately.
                SqlHelper.BraneRioConn.CreateParameters(1);
                SqlHelper.BraneRioConn.AddParameters(0, "@YetkiGrupID", Ayarlar.YetkiGrupId);
                DataTable dt = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, sql).Tables[0];

                // For each property name, the rows are scanned and the first row whose Kod equals
                // it, ignoring case, decides the value. A property with no matching Kod stays
                // false, and rows whose Kod matches no property are ignored.
                Ayarla(kod =>
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (string.Equals(dr["Kod"].ToString(), kod, StringComparison.OrdinalIgnoreCase))
                            return Convert.ToBoolean(dr["Yetkili"]);
                    }
                    return false;
                });
            }
            catch (Exception ex)
            {
                // The failure is only logged. No message is shown, so the user simply finds every
                // non-admin permission off.
                CommonHelper.WriteLog("YetkileriGetir()", string.Format("HATA: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Each property is assigned by passing its own name to yetkili. That name is also the Kod
        /// looked up in the database, so a new permission needs a property, a line here and a
        /// definition with the same Kod.
        /// </summary>
        private static void Ayarla(Func<string, bool> yetkili)
        {
            SubeTakipRaporlari = yetkili("SubeTakipRaporlari");
            FiyatDegisikligi = yetkili("FiyatDegisikligi");
            StokRaporlari = yetkili("StokRaporlari");
            PosSatisRaporlari = yetkili("PosSatisRaporlari");
            SatisKarlilikRaporlari = yetkili("SatisKarlilikRaporlari");
            Analizler = yetkili("Analizler");
            KasiyerMutabakatiEkleme = yetkili("KasiyerMutabakatiEkleme");
            KasiyerMutabakatiGuncelleme = yetkili("KasiyerMutabakatiGuncelleme");
            KasiyerMutabakatiSilme = yetkili("KasiyerMutabakatiSilme");
            KasiyerMutabakatiRaporlama = yetkili("KasiyerMutabakatiRaporlama");
            MutabakatHasilatDagilimDekontu = yetkili("MutabakatHasilatDagilimDekontu");
            PrimDagilimRaporlari = yetkili("PrimDagilimRaporlari");
            SiparisGrubuTanimlari = yetkili("SiparisGrubuTanimlari");
            KasaTanimlari = yetkili("KasaTanimlari");
            OdemeTipleri = yetkili("OdemeTipleri");
            PrimTanimlari = yetkili("PrimTanimlari");
            KasayaCariAktarimi = yetkili("KasayaCariAktarimi");
            DepodakiStokMiktarlari = yetkili("DepodakiStokMiktarlari");
            GirisCikisKarsilastirma = yetkili("GirisCikisKarsilastirma");
        }
    }
}
