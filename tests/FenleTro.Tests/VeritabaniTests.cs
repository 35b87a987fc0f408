/*
 * Exercises DBManager directly against the local SQL Server demo database. Each test opens its own
 * instance through Ac and closes it in finally. The tests cover typed results of a parameterised
 * query, how a parameter list stays with later commands until CreateParameters replaces it, and a
 * rolled-back insert. They also cover the unique-index error number and running a script passed in
 * a parameter through EXEC. Objects a test creates get Guid-based names and are dropped in
 * finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FenleTro.Classes;
using FenleTro.Veritabani;
using Xunit;

namespace FenleTro.Tests
{
    // DBManager against the SQL Server stand-in (stubs/sqlserver) and its MikroDB_V16_DEMO seed.
    public class VeritabaniTests
    {
        const string MikroBaglanti = "Data Source=localhost;Initial Catalog=MikroDB_V16_DEMO;User ID=sa;Password=sa";

        static DBManager Ac()
        {
            // Each call opens a new, independent connection.
            DBManager db = new DBManager(DataProvider.SqlServer, MikroBaglanti);
            db.Open();
            return db;
        }

        [Fact]
        public void ParametreliSorguTohumSatirlariniTurleriyleDondururVeListeSonrakiKomutaKalir()
        {
            DBManager db = Ac();
            try
            {
                db.CreateParameters(4);
                db.AddParameters(0, "@DepoNo", 2);
                db.AddParameters(1, "@BaslangicTarihi", new DateTime(2026, 12, 1));
                // An end time of 23:59:59 keeps the whole last day inside BETWEEN.
                db.AddParameters(2, "@BitisTarihi", new DateTime(2026, 12, 13, 23, 59, 59));
                // The count at 569 leaves out the customer condition and also expects 6. So a null
                // here must leave the customer filter off.
                db.AddParameters(3, "@CariKodu", null);
                DataTable dt = db.ExecuteDataSet(CommandType.Text,
                    @"SELECT sth_stok_kod, sth_miktar, sth_tarih, sth_pos_satis, sth_fat_uid, sth_tip
                      FROM STOK_HAREKETLERI
                      WHERE sth_cikis_depo_no=@DepoNo AND sth_tip=1 AND sth_pos_satis=1 AND
                            (sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi) AND (@CariKodu IS NULL OR sth_cari_kodu=@CariKodu)
                      ORDER BY sth_RECno").Tables[0];

                Assert.Equal(6, dt.Rows.Count);
                DataRow ilk = dt.Rows[0];
                Assert.Equal("SALAM001", ilk["sth_stok_kod"]);
                // The asserts also check the CLR types: float maps to double, bit to bool,
                // uniqueidentifier to Guid and tinyint to byte.
                Assert.Equal(2.0, ilk["sth_miktar"]);
                Assert.Equal(new DateTime(2026, 12, 4), ilk["sth_tarih"]);
                Assert.Equal(true, ilk["sth_pos_satis"]);
                Assert.Equal(new Guid("A1B2C3D4-0000-0000-0000-000000000048"), ilk["sth_fat_uid"]);
                Assert.Equal((byte)1, ilk["sth_tip"]);

                // No CreateParameters in between: the same list goes with the next command.
                Assert.Equal(6, db.ExecuteScalar(CommandType.Text,
                    "SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_cikis_depo_no=@DepoNo AND sth_tip=1 AND sth_pos_satis=1 AND sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi"));
                // The reader uses @DepoNo from the same four-parameter list.
                using (IDataReader dr = db.ExecuteReader(CommandType.Text, "SELECT dep_adi FROM DEPOLAR WHERE dep_no=@DepoNo"))
                {
                    Assert.True(dr.Read());
                    Assert.Equal("KADIKÖY MAĞAZA", dr.GetString(0));
                }
            }
            finally
            {
                db.Close();
            }
        }

        [Fact]
        public void GeriAlinanIslemSatirBirakmaz()
        {
            DBManager db = Ac();
            try
            {
                const string sayim = "SELECT COUNT(*) FROM CARI_HESAP_HAREKETLERI WHERE cha_kod=N'K_GERIAL'";
                db.CreateParameters(0);
                // The count before the transaction is the baseline both later counts refer to.
                int once = Convert.ToInt32(db.ExecuteScalar(CommandType.Text, sayim));

                db.BeginTransaction();
                db.CreateParameters(2);
                db.AddParameters(0, "@Guid", Guid.NewGuid());
                db.AddParameters(1, "@Tarih", new DateTime(2026, 12, 13));
                int eklenen = db.ExecuteNonQuery(CommandType.Text,
                    @"INSERT INTO CARI_HESAP_HAREKETLERI (cha_Guid, cha_evrak_tip, cha_tip, cha_tarihi, cha_cari_cins, cha_kod, cha_depono, cha_meblag)
                      VALUES (@Guid, 34, 0, @Tarih, 4, N'K_GERIAL', 2, 100)");
                Assert.Equal(1, eklenen);
                // Inside the transaction, the connection sees its own uncommitted row.
                Assert.Equal(once + 1, Convert.ToInt32(db.ExecuteScalar(CommandType.Text, sayim)));
                db.RollBackTransaction();

                // After rollback the count is back to the baseline, so the insert left nothing
                // behind.
                Assert.Equal(once, Convert.ToInt32(db.ExecuteScalar(CommandType.Text, sayim)));
            }
            finally
            {
                db.Close();
            }
        }

        [Fact]
        public void TekrarlananAnahtar2601HatasiVerir()
        {
            string tablo = "VT_TEST_" + Guid.NewGuid().ToString("N");
            DBManager db = Ac();
            try
            {
                // @Kod is bound once and serves both inserts; the second repeats the value on
                // purpose.
                db.CreateParameters(1);
                db.AddParameters(0, "@Kod", "A");
                db.ExecuteNonQuery(CommandType.Text, "CREATE TABLE " + tablo + " (ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Kod nvarchar(25) NOT NULL)");
                db.ExecuteNonQuery(CommandType.Text, "CREATE UNIQUE INDEX NDX_" + tablo + " ON " + tablo + " (Kod)");
                db.ExecuteNonQuery(CommandType.Text, "INSERT INTO " + tablo + " (Kod) VALUES (@Kod)");

                // A duplicate in a unique index raises SQL Server error 2601. The first row stays,
                // as the count at 627 checks.
                SqlException hata = Assert.Throws<SqlException>(() => db.ExecuteNonQuery(CommandType.Text, "INSERT INTO " + tablo + " (Kod) VALUES (@Kod)"));
                Assert.Equal(2601, hata.Number);
                Assert.Equal(1, db.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM " + tablo));
            }
            finally
            {
                // Dropping in finally keeps the table from outliving a failed assertion.
                db.ExecuteNonQuery(CommandType.Text, "DROP TABLE " + tablo);
                db.Close();
            }
        }

        [Fact]
        public void ParametredekiBetikExecIleFonksiyonOlusturur()
        {
            string fonksiyon = "dbo.VT_TEST_" + Guid.NewGuid().ToString("N");
            DBManager db = Ac();
            try
            {
                db.CreateParameters(1);
                db.AddParameters(0, "@AlterSPQuery", "CREATE FUNCTION " + fonksiyon + "(@StokKodu nvarchar(25)) RETURNS float AS BEGIN RETURN (SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE sth_stok_kod=@StokKodu AND sth_tip=2) END");
                // EXEC runs the text as its own batch, which CREATE FUNCTION needs, since it must
                // be the only statement in its batch.
                db.ExecuteNonQuery(CommandType.Text, "EXEC(@AlterSPQuery)");

                // A new one-parameter list replaces the previous one, so @AlterSPQuery is not sent
                // with the call.
                db.CreateParameters(1);
                db.AddParameters(0, "@StokKodu", "ELMA001");
                // Transfers of ELMA001 in the seed: 20+20 (2025-07), 20+20+20 (2026-11).
                Assert.Equal(100.0, Convert.ToDouble(db.ExecuteScalar(CommandType.Text, "SELECT " + fonksiyon + "(@StokKodu)")));
            }
            finally
            {
                db.ExecuteNonQuery(CommandType.Text, "DROP FUNCTION " + fonksiyon);
                db.Close();
            }
        }
    }
}
