/*
 * IBM variant of the customer card transfer. It supplies the settings the base class reads (sector
 * code, numeric-only filter, last update date), opens and closes the Genius3 connection, and
 * writes each customer into CUSTOMER.
 */
using System;
using System.Data;
using FenleTro.Classes;
using FenleTro.Veritabani;

namespace FenleTro.Forms
{
    /// <summary>
    /// Cari kartları IBM kasa yazılımının Genius3 veritabanına (CUSTOMER) aktarır; adresleri ayarlardaki lokasyona bağlanır.
    /// </summary>
    public class FrmIBMCariKartAktarimi : FrmCariKartAktarimi
    {
        public FrmIBMCariKartAktarimi(bool otomatik) : base(otomatik, "IBM Cari Kart Aktarımı")
        {
            Name = "FrmIBMCariKartAktarimi";
        }

        protected override string SektorKodu { get { return Ayarlar.IBMMusteriAktarilacakSektorKodu; } }
        protected override bool SadeceNumerikKodlar { get { return Ayarlar.IBMMusteriSadeceNumerikKodlariAktar; } }
        protected override DateTime SonGuncellemeTarihi { get { return Ayarlar.IBMSonGuncellemeTarihi; } }
        protected override void SonGuncellemeTarihiYaz(DateTime tarih) { Ayarlar.SonGuncellemeTarihiGuncelleIbm(tarih); }

        protected override DBManager PosBaglantisiAc()
        {
            // Returns null when the Genius3 connection cannot be opened.
            return SqlHelper.OpenGenius3Conn() ? SqlHelper.Genius3Conn : null;
        }

        protected override void PosBaglantisiKapat(DBManager pos) { SqlHelper.CloseGenius3Conn(); }

        /// <summary>
        /// Upsert keyed on CODE: an UPDATE that reports zero affected rows is followed by an
        /// INSERT. One parameter set serves both statements. The location ID is looked up by
        /// Ayarlar.AdresKodu; if no LOCATION row matches, the subquery yields NULL.
        /// </summary>
        protected override void CariKaydet(DBManager pos, string kod, string unvan)
        {
            pos.CreateParameters(3);
            pos.AddParameters(0, "@Kod", kod);
            pos.AddParameters(1, "@Unvan", unvan);
            pos.AddParameters(2, "@AdresKodu", Ayarlar.AdresKodu);
            if (pos.ExecuteNonQuery(CommandType.Text, "UPDATE CUSTOMER SET NAME=@Unvan, FK_LOCATION=(SELECT ID FROM LOCATION WHERE CODE=@AdresKodu), UPDATE_DATE=GETDATE() WHERE CODE=@Kod") == 0)
                pos.ExecuteNonQuery(CommandType.Text, "INSERT INTO CUSTOMER (CODE, NAME, FK_LOCATION, UPDATE_DATE) VALUES (@Kod, @Unvan, (SELECT ID FROM LOCATION WHERE CODE=@AdresKodu), GETDATE())");
        }
    }
}
