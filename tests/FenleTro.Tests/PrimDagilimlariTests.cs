/*
 * Tests the forms that store bonus rates per group and per depot, and the reports that turn those
 * rates into bonus amounts, against the remote database reached through SqlHelper.UzakMikroConn.
 * Each test opens a form through FormdaCalistir, finds its controls by field name with Alan and
 * clicks buttons with Tikla. It then compares the collected message texts and the rows read back
 * with Oran. Tests that write a rate put the seeded value back with direct SQL before their
 * assertions, because the other tests expect the seeded rates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FenleTro.Classes;
using FenleTro.Forms;
using Xunit;
using static FenleTro.Tests.TestOrtami;

namespace FenleTro.Tests
{
    // Page "Prim Dağılımları" and group "Prim Tanımları": the bonus-rate definitions of groups and depots (ERP tables
    // dbo.AldaraGrupPrimleri / dbo.AldaraDepoPrimleri) and the bonus amounts they give. Seeded rates: AG01 2.5, AG02 1.5,
    // depot 2 1, depot 3 2, depot 4 0.5 (AG03 and depot 1 have none).
    public class PrimDagilimlariTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the environment is prepared again before
        /// each one.
        /// </summary>
        public PrimDagilimlariTests() { TestOrtami.Hazirla(); }

        /// <summary>
        /// Reads one stored rate by code. The table and column names become part of the SQL text,
        /// and only the code is passed as a parameter. The parameter set is held on the shared
        /// connection, so it is rebuilt before every command. The Kurallar test expects null when
        /// the code has no row.
        /// </summary>
        static object Oran(string tablo, string kodAlani, object kod)
        {
            SqlHelper.UzakMikroConn.CreateParameters(1);
            SqlHelper.UzakMikroConn.AddParameters(0, "@Kod", kod);
            return SqlHelper.UzakMikroConn.ExecuteScalar(CommandType.Text, "SELECT PrimOrani FROM " + tablo + " WHERE " + kodAlani + "=@Kod");
        }

        // Opens the form as the ribbon handler does (shown, maximized), runs the work on it and closes it.
        static List<string> FormdaCalistir<T>(Func<T> yeni, Action<T> @is) where T : Form
        {
            // The returned list is what UIdaCalistir collects while the work runs, and the tests
            // compare it with the message texts the forms should show.
            return TestOrtami.UIdaCalistir(() =>
            {
                T form = yeni();
                form.Show();
                form.WindowState = FormWindowState.Maximized;
                TestOrtami.Bekle();
                // The finally block closes the form even when an assertion inside the work throws,
                // so a failing test leaves no form open.
                try { @is(form); }
                finally { form.Close(); }
            });
        }

        [Fact]
        public void GrupPrimTanimi_EklenirOkunurOnaysizSilinmez()
        {
            // Values are copied out of the lambda and asserted only after the form is closed and
            // the cleanup below has run.
            bool guncellemeModu = false; string okunan = null; int listede = 0;
            List<string> mesajlar = FormdaCalistir(() => new FrmGrupPrimEslestirmeleri(), f =>
            {
                Alan<LookUpEdit>(f, "cmbKod").EditValue = "AG03";
                // The rate is typed with a comma decimal separator and is stored as 3.25, so the
                // form parses it under a comma-decimal culture.
                Alan<TextEdit>(f, "txtPrimOrani").Text = "3,25";
                Tikla(f, "btnEkle");
                // Three rows are expected: the seeded AG01 and AG02 plus the new AG03.
                listede = ((DataTable)Alan<GridControl>(f, "gcPrimler").DataSource).Rows.Count;
                Assert.Equal(3.25, Convert.ToDouble(Oran("dbo.AldaraGrupPrimleri", "GrupKodu", "AG03")));
                // Picking the group again reads the stored rate back and offers update and delete.
                Alan<LookUpEdit>(f, "cmbKod").EditValue = "AG03";
                okunan = Alan<TextEdit>(f, "txtPrimOrani").Text;
                guncellemeModu = Alan<SimpleButton>(f, "btnGuncelle").Visible && !Alan<SimpleButton>(f, "btnEkle").Visible;
                // The test helper closes the confirmation without "Yes": only an explicit "Yes" deletes.
                Tikla(f, "btnSil");
            });
            // The rate is still 3.25 after btnSil, which shows that the declined confirmation
            // deleted nothing.
            Assert.Equal(3.25, Convert.ToDouble(Oran("dbo.AldaraGrupPrimleri", "GrupKodu", "AG03")));
            SqlHelper.UzakMikroConn.CreateParameters(0);
            // AG03 is removed before any assertion can fail, because
            // Kurallar_HataliGirisVeTarihAraligi expects AG03 to have no rate.
            SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, "DELETE FROM dbo.AldaraGrupPrimleri WHERE GrupKodu='AG03'");
            // Only two texts appear, so selecting the group again and reading it back shows no
            // message.
            Assert.Equal(new[] { "Veriler Veritabanına Eklendi", "Verileri silmek istediğinize emin misiniz?" }, mesajlar);
            Assert.Equal(3, listede);
            Assert.Equal("3,25", okunan);
            Assert.True(guncellemeModu);
        }

        [Fact]
        public void DepoPrimTanimi_Guncellenir()
        {
            string okunan = null;
            List<string> mesajlar = FormdaCalistir(() => new FrmDepoPrimEslestirmeleri(), f =>
            {
                // Depots are keyed by an int depot number, while groups are keyed by string codes.
                Alan<LookUpEdit>(f, "cmbKod").EditValue = 2;
                // Expects "1", the seeded rate of depot 2 shown without decimals.
                okunan = Alan<TextEdit>(f, "txtPrimOrani").Text;
                Alan<TextEdit>(f, "txtPrimOrani").Text = "1,75";
                Tikla(f, "btnGuncelle");
            });
            double yeni = Convert.ToDouble(Oran("dbo.AldaraDepoPrimleri", "DepoNo", 2));
            SqlHelper.UzakMikroConn.CreateParameters(0);
            // Restores the seeded rate of 1, which DepoPrimTutarlari_TanimliDepolarinPrimi needs
            // for its 60.45.
            SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, "UPDATE dbo.AldaraDepoPrimleri SET PrimOrani=1 WHERE DepoNo=2");
            Assert.Equal(new[] { "Veriler veritabanında güncellendi" }, mesajlar);
            Assert.Equal("1", okunan);
            Assert.Equal(1.75, yeni);
        }

        // 01.08.2026-13.12.2026: net sales = sales (invoice and POS, less discounts, without VAT) minus sales returns.
        static DataTable Raporla(Func<FrmGrupPrimTutarlari> yeni)
        {
            DataTable sonuc = null;
            List<string> mesajlar = FormdaCalistir(yeni, f =>
            {
                Alan<DateEdit>(f, "dtBaslangicTarihi").DateTime = new DateTime(2026, 8, 1);
                Alan<DateEdit>(f, "dtBitisTarihi").DateTime = new DateTime(2026, 12, 13);
                Tikla(f, "btnRaporla");
                sonuc = (DataTable)Alan<GridControl>(f, "gcRapor").DataSource;
            });
            // A valid range must produce a grid without any message.
            Assert.Empty(mesajlar);
            return sonuc;
        }

        /// <summary>
        /// Amounts are compared to two decimals and bonuses to three. NetSatis must equal sales
        /// minus returns.
        /// </summary>
        static void SatirKontrol(DataRow r, string kod, double satis, double iade, double prim)
        {
            Assert.Equal(kod, Convert.ToString(r["Kod"]));
            Assert.Equal(satis, Convert.ToDouble(r["SatisTutari"]), 2);
            Assert.Equal(iade, Convert.ToDouble(r["IadeTutari"]), 2);
            Assert.Equal(satis - iade, Convert.ToDouble(r["NetSatis"]), 2);
            Assert.Equal(prim, Convert.ToDouble(r["PrimTutari"]), 3);
        }

        [Fact]
        public void GrupPrimTutarlari_TanimliGruplarinPrimi()
        {
            DataTable t = Raporla(() => new FrmGrupPrimTutarlari());
            // Only groups with a rate are listed, so AG03 does not appear.
            Assert.Equal(2, t.Rows.Count);
            // Each bonus is net sales times the rate over 100. For AG01, (1547.70 − 39.00) × 2.5 /
            // 100 = 37.7175, which matches 37.718 at three decimals. For AG02, 11111.88 × 1.5 /
            // 100 = 166.678.
            SatirKontrol(t.Rows[0], "AG01", 1547.70, 39.00, 37.718);
            Assert.Equal("MEYVE SEBZE", t.Rows[0]["Aciklama"]);
            SatirKontrol(t.Rows[1], "AG02", 11111.88, 0, 166.678);
        }

        [Fact]
        public void DepoPrimTutarlari_TanimliDepolarinPrimi()
        {
            DataTable t = Raporla(() => new FrmDepoPrimTutarlari());
            // Depot 1 has no rate, which leaves depots 2, 3 and 4.
            Assert.Equal(3, t.Rows.Count);
            // The expected bonuses work out as follows. Depot 2 gives (6084 − 39) × 1 / 100 =
            // 60.45. Depot 3 gives (6892.47 − 390) × 2 / 100 = 130.049. Depot 4 gives 6628.05 ×
            // 0.5 / 100 = 33.140.
            SatirKontrol(t.Rows[0], "2", 6084.00, 39.00, 60.45);
            SatirKontrol(t.Rows[1], "3", 6892.47, 390.00, 130.049);
            SatirKontrol(t.Rows[2], "4", 6628.05, 0, 33.140);
        }

        [Fact]
        public void Kurallar_HataliGirisVeTarihAraligi()
        {
            List<string> mesajlar = FormdaCalistir(() => new FrmGrupPrimEslestirmeleri(), f =>
            {
                // Clicking Ekle with no entry gives the "Boş bırakılamaz" text.
                Tikla(f, "btnEkle");
                Alan<LookUpEdit>(f, "cmbKod").EditValue = "AG03";
                // A rate of 150 is outside 0 to 100, so it is refused, and the final assertion
                // checks that nothing was stored.
                Alan<TextEdit>(f, "txtPrimOrani").Text = "150";
                Tikla(f, "btnEkle");
            });
            mesajlar.AddRange(FormdaCalistir(() => new FrmDepoPrimTutarlari(), f =>
            {
                Alan<DateEdit>(f, "dtBaslangicTarihi").DateTime = new DateTime(2026, 12, 2);
                // The end date is one day before the start date, so the report is refused with the
                // date message.
                Alan<DateEdit>(f, "dtBitisTarihi").DateTime = new DateTime(2026, 12, 1);
                Tikla(f, "btnRaporla");
            }));
            Assert.Equal(new[] { "Boş bırakılamaz! Alanları kontrol ediniz! ", "Prim oranı 0 ile 100 arasında bir sayı olmalıdır.", "Başlangıç tarihi bitiş tarihinden sonra olamaz." }, mesajlar);
            Assert.Null(Oran("dbo.AldaraGrupPrimleri", "GrupKodu", "AG03"));
        }

        [Fact]
        public void BaslangicBetikleri_HerAcilistaCalisirTanimlarKalir()
        {
            // Runs both definition scripts again as raw EXEC text. The seeded rates must survive,
            // so running the scripts does not overwrite rows that already exist.
            foreach (string betik in new[] { Properties.Resources.AldaraGrupPrimleri, Properties.Resources.AldaraDepoPrimleri })
            {
                SqlHelper.UzakMikroConn.CreateParameters(1);
                SqlHelper.UzakMikroConn.AddParameters(0, "@AlterSPQuery", betik);
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, "EXEC(@AlterSPQuery)");
            }
            Assert.Equal(2.5, Convert.ToDouble(Oran("dbo.AldaraGrupPrimleri", "GrupKodu", "AG01")));
            Assert.Equal(0.5, Convert.ToDouble(Oran("dbo.AldaraDepoPrimleri", "DepoNo", 4)));
        }
    }
}
