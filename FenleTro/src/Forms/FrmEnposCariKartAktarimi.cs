/*
 * Supplies the target-specific parts of the base account-card transfer form. The sector code,
 * numeric-only filter and last-update time are read from Ayarlar, and the new time is written back
 * through Ayarlar. A SQL Server connection is opened from the configured connection string, and
 * each account is saved to the MUSTERI table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FenleTro.Classes;
using FenleTro.Veritabani;

namespace FenleTro.Forms
{
    /// <summary>
    /// Cari kartları Enpos kasa veritabanına (MUSTERI) aktarır; bağlantı ayarlardaki EnposConnectionString'dir.
    /// </summary>
    public class FrmEnposCariKartAktarimi : FrmCariKartAktarimi
    {
        public FrmEnposCariKartAktarimi(bool otomatik) : base(otomatik, "Enpos Cari Kart Aktarımı")
        {
            Name = "FrmEnposCariKartAktarimi";
        }

        protected override string SektorKodu { get { return Ayarlar.EnposMusteriAktarilacakSektorKodu; } }
        protected override bool SadeceNumerikKodlar { get { return Ayarlar.EnposMusteriSadeceNumerikKodlariAktar; } }
        protected override DateTime SonGuncellemeTarihi { get { return Ayarlar.EnposSonGuncellemeTarihi; } }
        protected override void SonGuncellemeTarihiYaz(DateTime tarih) { Ayarlar.SonGuncellemeTarihiGuncelleEnpos(tarih); }

        /// <summary>
        /// On any failure the error is shown and logged and null is returned instead of a
        /// connection, so no exception leaves this method.
        /// </summary>
        protected override DBManager PosBaglantisiAc()
        {
            try
            {
                DBManager pos = new DBManager(DataProvider.SqlServer, Ayarlar.EnposConnectionString);
                pos.Open();
                return pos;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Enpos veritabanı bağlantısı açılamadı.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("OpenEnposConn()", string.Format("HATA: {0}", ex.Message));
                return null;
            }
        }

        protected override void CariKaydet(DBManager pos, string kod, string unvan)
        {
            // Both parameters are set once and stay on the connection for the insert below, so the
            // fallback runs with the same code and title.
            pos.CreateParameters(2);
            pos.AddParameters(0, "@Kod", kod);
            pos.AddParameters(1, "@Unvan", unvan);
            // ExecuteNonQuery returns the number of rows changed, so 0 means no MUSTERI row has
            // this code yet and a new row is inserted.
            if (pos.ExecuteNonQuery(CommandType.Text, "UPDATE MUSTERI SET UNVAN=@Unvan, GUNCELLEME_TARIHI=GETDATE() WHERE MUSTERI_KODU=@Kod") == 0)
                pos.ExecuteNonQuery(CommandType.Text, "INSERT INTO MUSTERI (MUSTERI_KODU, UNVAN, GUNCELLEME_TARIHI) VALUES (@Kod, @Unvan, GETDATE())");
        }
    }
}
