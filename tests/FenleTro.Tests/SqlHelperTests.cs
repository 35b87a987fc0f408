/*
 * Tests settings loading and the SqlHelper queries on the BRANERIO and remote connections. Each
 * test first calls Hazirla, which copies the sample INI, loads the settings and opens BRANERIO.
 * Ayarlar and SqlHelper are used through static members, so tests that share them are placed in
 * the "Veritabani" collection, whose classes xUnit does not run in parallel.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenleTro.Classes;
using Xunit;

namespace FenleTro.Tests
{
    /// <summary>
    /// Ayarlar, SqlHelper ve BRANERIO: örnek FenleTro.ini ile SQL stand-in'e (127.0.0.1:1433) karşı.
    /// </summary>
    [Collection("Veritabani")]
    public class SqlHelperTests
    {
        /// <summary>
        /// Ayarlar INI'yi Application.StartupPath'te arar; dotnet test altında bu, test host'un
        /// klasörüdür. Örnek INI test çıktısından oraya kopyalanır, ayarlar okunur ve BRANERIO açılır.
        /// </summary>
        internal static void Hazirla()
        {
            // Passing true overwrites an INI left from an earlier run, so the sample's values are
            // always the ones read.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FenleTro.ini"), Path.Combine(Application.StartupPath, "FenleTro.ini"), true);
            Assert.True(Ayarlar.InitializeSettings());
            Assert.True(SqlHelper.OpenBraneRioConn());
        }

        [Fact]
        public void AyarlarOrnekIniVeAyarSatirlarindanOkunur()
        {
            Hazirla();

            Assert.Contains("Initial Catalog=BRANERIO", Ayarlar.BraneRioConnStr);
            Assert.Equal("MikroDB_V16", Ayarlar.MikroSysVeritabaniAdi);
            Assert.True(Ayarlar.VeritabaniAyarlariGetir());
            // A result of 0 means the assembly version equals the DbVersion read by
            // VeritabaniAyarlariGetir.
            Assert.Equal(0, CommonHelper.SurumKarsilastir(CommonHelper.AssemblyVersion, Ayarlar.DbVersion));
            Assert.Equal("DEMO TİCARET A.Ş.", Ayarlar.SirketIsmi);
            // For 99 the test expects an empty string, not null.
            Assert.Equal(string.Empty, SqlHelper.AyarGetir(99));
            Assert.True(SqlHelper.OpenMikroSysConn());
        }

        [Fact]
        public void DepolarVeGrupListesiAyaraGoreSiralanir()
        {
            Hazirla();
            Assert.True(Ayarlar.InitializeUzakMikroConnStr("DEMO"));
            Assert.True(SqlHelper.OpenUzakMikroConn());
            // SecimKodaGoreSirali is static, so its old value is restored in the finally block and
            // other tests keep the original order.
            bool eskiAyar = Ayarlar.SecimKodaGoreSirali;
            try
            {
                Ayarlar.SecimKodaGoreSirali = true;
                DataTable depolar = SqlHelper.DepolariAl();
                // With code order the depots come as 1, 2, 3, 4, read here from column 0.
                Assert.Equal(new[] { 1, 2, 3, 4 }, depolar.Rows.Cast<DataRow>().Select(r => (int)r[0]));
                Assert.Equal("MERKEZ DEPO (1)", depolar.Rows[0]["Aciklama"]);
                Assert.Equal(new[] { "M01", "M02" }, SqlHelper.MarkalariAl().Rows.Cast<DataRow>().Select(r => (string)r["Kod"]));

                Ayarlar.SecimKodaGoreSirali = false;
                // With description order the depots come as 3, 2, 1, 4, and brands are sorted by
                // Aciklama.
                Assert.Equal(new[] { 3, 2, 1, 4 }, SqlHelper.DepolariAl().Rows.Cast<DataRow>().Select(r => (int)r["DepoNo"]));
                Assert.Equal(new[] { "PARLAK", "YAYLA" }, SqlHelper.MarkalariAl().Rows.Cast<DataRow>().Select(r => (string)r["Aciklama"]));
            }
            finally
            {
                Ayarlar.SecimKodaGoreSirali = eskiAyar;
            }
        }

        [Fact]
        public void UniqueValuesIkiKezKurulurVeKayitSilinemez()
        {
            Hazirla();
            // The second call must also succeed, so creating or repairing runs on a table that
            // already exists.
            Assert.True(SqlHelper.CreateRepairUniqueValues());
            Assert.True(SqlHelper.CreateRepairUniqueValues());

            // A fresh key is used each run because the rows cannot be deleted afterwards.
            string uniqueID = "TEST-" + Guid.NewGuid().ToString("N");
            SqlHelper.DemoVerisiYaz(uniqueID, "41424344");
            Assert.Equal("41424344", SqlHelper.DemoVerisiOku(uniqueID));

            SqlHelper.BraneRioConn.CreateParameters(1);
            SqlHelper.BraneRioConn.AddParameters(0, "@UniqueID", uniqueID);
            // The DELETE must throw, and the value must still read back the same afterwards.
            Assert.ThrowsAny<Exception>(() => SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "DELETE FROM UNIQUE_VALUES WHERE UniqueID=@UniqueID"));
            Assert.Equal("41424344", SqlHelper.DemoVerisiOku(uniqueID));
        }
    }
}
