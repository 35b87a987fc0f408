/*
 * Drives the nine profitability report forms the way a user would and checks their rows against
 * the seeded sales and purchases. The generic Raporla helper opens any form that derives from
 * FrmGunlukSatisKarlilikRaporu1, fills the same named criteria controls, presses Raporla and
 * returns the grid's DataTable along with every message raised on the UI thread. D and Satir round
 * values and pick single rows so that the facts can compare exact numbers. Ayar flips private
 * static fields of Ayarlar through reflection, and each test that uses it restores the value in a
 * finally block because the field is shared by every later test.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FenleTro.Classes;
using FenleTro.Forms;
using Xunit;
using static FenleTro.Tests.TestOrtami;

namespace FenleTro.Tests
{
    /// <summary>
    /// "Karlılık Raporları" ve "Evrak Kar Analizi" sayfalarının dokuz formu, seed satış ve alışlarına karşı.
    /// 01.12.2026'da tek satış: B-3 faturası (depo 1, 120.01.001): ELMA001 10 x (276 - 8,28) = 267,72 ve DETERJAN001
    /// 10 x (3450 - 103,5) = 3346,50; toplam 3614,22. Son giriş (16.11.2026): ELMA (5200 - 104) / 200 = 25,48,
    /// DETERJAN (19500 - 390) / 60 = 318,50, maliyet 254,80 + 3185 = 3439,80, kar 174,42. Satınalma şartları: ELMA 26
    /// (10.11.2026'dan açık uçlu), DETERJAN 300; maliyet 260 + 3000 = 3260, kar 354,22.
    /// </summary>
    public class KarlilikRaporlariTests
    {

        /// <summary>
        /// Writes a private static field of Ayarlar by name through reflection; if no such field
        /// exists, GetField returns null and SetValue throws a NullReferenceException.
        /// </summary>
        static void Ayar(string alan, object deger) { typeof(Ayarlar).GetField(alan, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, deger); }

        /// <summary>Formu düğmenin yaptığı gibi açar, ölçütleri girer, Raporla'ya basar; tablonun satırlarını ve mesajları döndürür.</summary>
        static DataTable Raporla<TForm>(string baslangic, string bitis, out string[] mesajlar, int maliyet = 0, int[] depolar = null, Action<TForm> ekKontrol = null) where TForm : FrmGunlukSatisKarlilikRaporu1, new()
        {
            // The environment has to be prepared before any form is built.
            TestOrtami.Hazirla();
            DataTable sonuc = null;
            // Everything that touches controls runs inside UIdaCalistir, and the messages it
            // returns are copied into an array for the out parameter.
            mesajlar = TestOrtami.UIdaCalistir(() =>
            {
                TForm form = new TForm();
                form.Show();
                // Gives the freshly shown form a short pause before its controls are filled.
                TestOrtami.Bekle(100);
                Alan<DateEdit>(form, "dtBaslangicTarihi").DateTime = DateTime.Parse(baslangic);
                Alan<DateEdit>(form, "dtBitisTarihi").DateTime = DateTime.Parse(bitis);
                // The index is the cost method: 0 is used for last purchase, 1 for FIFO and 2 for
                // LIFO in the facts below, and -1 leaves nothing selected.
                Alan<ComboBoxEdit>(form, "cmbMaliyetYontemi").SelectedIndex = maliyet;
                CheckedListBoxControl depo = Alan<CheckedListBoxControl>(form, "clbDepolar");
                // A null depolar keeps the form's default depot ticks; any array, even an empty
                // one, sets every item to checked exactly when its Value converted to int is in
                // the array.
                if (depolar != null) for (int i = 0; i < depo.Items.Count; i++) depo.SetItemChecked(i, depolar.Contains(Convert.ToInt32(depo.Items[i].Value)));
                Alan<SimpleButton>(form, "btnRaporla").PerformClick();
                // Stays null when the grid holds no DataTable, which is how the rejected-criteria
                // cases in OlcutKurallari show up.
                sonuc = Alan<GridControl>(form, "gcRapor").DataSource as DataTable;
                // Runs while the form is still open, so checks on the grid view's layout see the
                // live form.
                ekKontrol?.Invoke(form);
                form.Close();
            }).ToArray();
            return sonuc;
        }

        /// <summary>
        /// Shortcut for the happy path: default depots, and the report must not raise any message.
        /// </summary>
        static DataTable Raporla<TForm>(string baslangic, string bitis, int maliyet = 0) where TForm : FrmGunlukSatisKarlilikRaporu1, new()
        {
            string[] mesajlar;
            DataTable dt = Raporla<TForm>(baslangic, bitis, out mesajlar, maliyet);
            Assert.Empty(mesajlar);
            return dt;
        }

        /// <summary>
        /// Rounds to two decimals so that floating sums compare exactly, e.g. a total computed as
        /// 3614.2199999 becomes 3614.22.
        /// </summary>
        static double D(DataRow r, string alan) { return Math.Round(Convert.ToDouble(r[alan]), 2); }

        /// <summary>
        /// Compares by ToString so text and numeric columns match the same way; Single throws when
        /// zero or several rows match.
        /// </summary>
        static DataRow Satir(DataTable dt, string alan, object deger) { return dt.Rows.Cast<DataRow>().Single(r => Equals(r[alan].ToString(), deger.ToString())); }

        [Fact]
        public void SonAlisFiyatinaGoreGunlukKarlilik()
        {
            // A one-day range must give exactly one date row.
            DataRow r = Raporla<FrmGunlukSatisKarlilikRaporu1>("2026-12-01", "2026-12-01").Rows.Cast<DataRow>().Single();
            Assert.Equal(new DateTime(2026, 12, 1), Convert.ToDateTime(r["Tarih"]));
            // Miktar is 10 + 10, and KarYuzdesi is 174.42 / 3614.22 x 100 = 4.826…, which rounds
            // to 4.83.
            Assert.Equal(new[] { 20, 3614.22, 3439.8, 174.42, 4.83 }, new[] { D(r, "Miktar"), D(r, "SatisTutari"), D(r, "MaliyetTutari"), D(r, "KarTutari"), D(r, "KarYuzdesi") });
        }

        [Fact]
        public void SatinAlmaSartinaGoreGunlukKarlilik()
        {
            DataRow r = Raporla<FrmGunlukSatisKarlilikRaporu2>("2026-12-01", "2026-12-01").Rows.Cast<DataRow>().Single();
            // Cost comes from the purchase terms instead of the last entry price, which raises the
            // profit from 174.42 to 354.22.
            Assert.Equal(new[] { 3614.22, 3260, 354.22 }, new[] { D(r, "SatisTutari"), D(r, "MaliyetTutari"), D(r, "KarTutari") });
        }

        [Fact]
        public void SatisHizmetMasrafGunluk()
        {
            // 20.11: satışlar ve 150 hizmet geliri (depo 2); 25.11: yalnız 420 masraf (depo 2, cha_cari_cins 5).
            DataTable dt = Raporla<FrmGunlukSatisKarlilikRaporu3>("2026-11-20", "2026-11-25");
            // One row for each day that has movement, 20.11 first and then 25.11.
            Assert.Equal(2, dt.Rows.Count);
            DataRow satis = dt.Rows[0], masraf = dt.Rows[1];
            Assert.Equal(150, D(satis, "HizmetTutari"));
            // Net profit is gross profit plus the service income.
            Assert.Equal(D(satis, "KarTutari") + 150, D(satis, "NetKarTutari"));
            // A day with only an expense still gets a row, with zero sales and net profit equal to
            // minus the expense.
            Assert.Equal(new[] { 0, 420, -420.0 }, new[] { D(masraf, "SatisTutari"), D(masraf, "MasrafTutari"), D(masraf, "NetKarTutari") });
        }

        [Fact]
        public void GrupBazindaFifoIle()
        {
            // FIFO: 01.12'den önce 41 adet deterjan satılmış; ilk alışın (60 adet, (15000 - 300) / 60 = 245) kalanından.
            DataTable dt = Raporla<FrmReyonSatisKarlilikRaporu>("2026-12-01", "2026-12-01", 1);
            // Assert.Equal compares the sequences in order, so the row order is checked as well.
            Assert.Equal(new[] { "MANAV", "TEMİZLİK" }, dt.Rows.Cast<DataRow>().Select(r => r["ReyonIsmi"].ToString()));
            DataRow temizlik = Satir(dt, "ReyonKodu", "R003");
            // All 10 units come from the 19 left of the first lot: 10 x 245 = 2450, and 3346.50 -
            // 2450 = 896.50.
            Assert.Equal(new[] { 3346.5, 2450, 896.5 }, new[] { D(temizlik, "SatisTutari"), D(temizlik, "MaliyetTutari"), D(temizlik, "KarTutari") });
        }

        [Fact]
        public void GrupStokBazindaDetayliGrupluListeler()
        {
            string[] mesajlar;
            DataTable dt = Raporla<FrmReyonSatisKarlilikRaporu2>("2026-12-01", "2026-12-01", out mesajlar, 0, null,
                f => Assert.Equal(0, Alan<GridView>(f, "gvRapor").Columns["ReyonIsmi"].GroupIndex));
            Assert.Empty(mesajlar);
            // 10 x 25.48, ELMA's last entry unit cost.
            Assert.Equal(254.8, D(Satir(dt, "StokKodu", "ELMA001"), "MaliyetTutari"));
            Assert.Equal("MANAV", Satir(dt, "StokKodu", "ELMA001")["ReyonIsmi"]);
        }

        [Fact]
        public void MusteriBazinda()
        {
            // 01-04.12: B-3 faturası (AHMET YILMAZ) ve 04.12 POS fişleri (carisiz, perakende).
            DataTable dt = Raporla<FrmMusteriSatisKarlilikRaporu>("2026-12-01", "2026-12-04");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(3614.22, D(Satir(dt, "CariUnvani", "AHMET YILMAZ"), "SatisTutari"));
            Assert.Equal(3200.73, D(Satir(dt, "CariUnvani", "PERAKENDE SATIŞLAR"), "SatisTutari"));
        }

        [Fact]
        public void FirmaBazinda()
        {
            // Rows are by supplier: the 3346.50 is DETERJAN's sales and 3185 = 10 x 318.50 is
            // DETERJAN's cost.
            DataTable dt = Raporla<FrmSaticiSatisKarlilikRaporu>("2026-12-01", "2026-12-01");
            Assert.Equal(new[] { 3346.5, 3185 }, new[] { D(Satir(dt, "FirmaUnvani", "PARLAK KİMYA A.Ş."), "SatisTutari"), D(Satir(dt, "FirmaKodu", "320.01.002"), "MaliyetTutari") });
            // ELMA's profit: 267.72 - 254.80 = 12.92.
            Assert.Equal(12.92, D(Satir(dt, "FirmaKodu", "320.01.003"), "KarTutari"));
        }

        [Fact]
        public void StokKartlariBazindaLifoIle()
        {
            // LIFO: son alış (16.11.2026) 60 adet 318,50'den; 10 adet 3185.
            DataTable dt = Raporla<FrmStokSatisKarlilikRaporu>("2026-12-01", "2026-12-01", 2);
            // The order checked is DETERJAN001 first, then ELMA001.
            Assert.Equal(new[] { "DETERJAN001", "ELMA001" }, dt.Rows.Cast<DataRow>().Select(r => r["StokKodu"].ToString()));
            Assert.Equal(3185, D(Satir(dt, "StokKodu", "DETERJAN001"), "MaliyetTutari"));
        }

        [Fact]
        public void EvrakKarAnaliziVeSatisHesaplamaYontemi()
        {
            // 13.12: POS2/11, POS3/11, POS4/7; POS3/11'in faturası yok: fiş bazında (yöntem 0) sayılmaz, yöntem 1'de sayılır.
            DataTable dt = Raporla<FrmEvrakKarAnalizi>("2026-12-13", "2026-12-13");
            // Sorted before comparing, so the row order of the grid does not matter here.
            Assert.Equal(new[] { "POS2/11", "POS4/7" }, dt.Rows.Cast<DataRow>().Select(r => r["EvrakSeri"] + "/" + r["EvrakSira"]).OrderBy(s => s));
            Assert.Equal(1552.2, D(Satir(dt, "EvrakSeri", "POS2"), "SatisTutari"));
            // The setting is static and shared, so the finally block below resets it to 0 even
            // when an assertion fails.
            Ayar("_satisHesaplamaYontemiIndex", (byte)1);
            try
            {
                dt = Raporla<FrmEvrakKarAnalizi>("2026-12-13", "2026-12-13");
                Assert.Equal(1790.1, D(Satir(dt, "EvrakSeri", "POS3"), "SatisTutari"));
            }
            finally { Ayar("_satisHesaplamaYontemiIndex", (byte)0); }
        }

        [Fact]
        public void SatinAlmaSartiTarihAraligiAyari()
        {
            // 04.12, depo 4: DOMATES001 5 adet. Kasım şartı (30) yalnız varsayılan kuralda geçerli; aralık kuralında son
            // giriş 31,85'e düşer: maliyet farkı 5 x 1,85 = 9,25. ELMA'nın açık uçlu şartı iki kuralda da geçerli.
            string[] m;
            // Depot 4 only; this records the cost under the default rule so the next run can be
            // compared with it.
            double varsayilan = D(Raporla<FrmGunlukSatisKarlilikRaporu2>("2026-12-04", "2026-12-04", out m, 0, new[] { 4 }).Rows[0], "MaliyetTutari");
            Ayar("_satinAlmaSartiTarihAraligiAl", true);
            try
            {
                // Rounded again because the sum of two doubles can pick up tiny errors.
                Assert.Equal(Math.Round(varsayilan + 9.25, 2), D(Raporla<FrmGunlukSatisKarlilikRaporu2>("2026-12-04", "2026-12-04", out m, 0, new[] { 4 }).Rows[0], "MaliyetTutari"));
                // The 01.12 invoice keeps the 3260 of SatinAlmaSartinaGoreGunlukKarlilik, because
                // both of its items' terms stay valid under this rule.
                Assert.Equal(3260, D(Raporla<FrmGunlukSatisKarlilikRaporu2>("2026-12-01", "2026-12-01").Rows[0], "MaliyetTutari"));
            }
            finally { Ayar("_satinAlmaSartiTarihAraligiAl", false); }
        }

        [Fact]
        public void OlcutKurallari()
        {
            string[] mesajlar;
            // An empty array unticks every depot; the form refuses to report, so the table stays
            // null and only the depot message is raised.
            Assert.Null(Raporla<FrmStokSatisKarlilikRaporu>("2026-12-01", "2026-12-01", out mesajlar, 0, new int[0]));
            Assert.Equal(new[] { "En az bir depo seçilmelidir." }, mesajlar);
            Assert.Null(Raporla<FrmStokSatisKarlilikRaporu>("2026-12-02", "2026-12-01", out mesajlar));
            Assert.Equal(new[] { "Başlangıç tarihi bitiş tarihinden sonra olamaz." }, mesajlar);
            Assert.Null(Raporla<FrmStokSatisKarlilikRaporu>("2026-12-01", "2026-12-01", out mesajlar, -1));
            Assert.Equal(new[] { "Maliyet yöntemi seçilmelidir." }, mesajlar);
            // Depo süzgeci: 11.12'deki iade (DOMATES001, depo 2) yalnız depo 2'de, eksi miktar ve tutarla.
            DataRow iade = Raporla<FrmStokSatisKarlilikRaporu>("2026-12-11", "2026-12-11", out mesajlar, 0, new[] { 2 }).Rows.Cast<DataRow>().Single();
            // Quantity -1 and amount -39, so the return line is priced at 39 per unit.
            Assert.Equal(new[] { -1, -39.0 }, new[] { D(iade, "Miktar"), D(iade, "SatisTutari") });
            // A depot without movement gives an empty table, not null.
            Assert.Empty(Raporla<FrmStokSatisKarlilikRaporu>("2026-12-11", "2026-12-11", out mesajlar, 0, new[] { 3 }).Rows);
        }
    }
}
