/*
 * Drives the analysis screens through their real forms, one test per screen or rule. Calistir
 * hosts each criteria form as an MDI child of a throwaway container, the test fills its controls,
 * looked up by name with Alan, and clicks a button with Tikla. The test then reads the report form
 * that opened. Figures come from the grid's DataSource (Izgara) or from the chart viewer's data
 * table (Grafik). They are checked against fixed numbers, against each other, or against scalar
 * SQL run through Sayi on SqlHelper.UzakMikroConn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.DashboardWin;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FenleTro.Classes;
using FenleTro.Forms;
using Xunit;
using static FenleTro.Tests.TestOrtami;

namespace FenleTro.Tests
{
    /// <summary>Ribbon page "Analizler": fire analysis and the chart screens.</summary>
    public class AnalizlerTests
    {
        /// <summary>
        /// The report range used by most tests; several SQL literals in the asserts spell the same
        /// bounds, so changing these means changing those strings too.
        /// </summary>
        static readonly DateTime Bas = new DateTime(2025, 1, 1), Bit = new DateTime(2026, 12, 13);

        /// <summary>
        /// xUnit builds a new instance for every test, so Hazirla runs before each one.
        /// </summary>
        public AnalizlerTests() { TestOrtami.Hazirla(); }

        /// <summary>Opens the criteria form as the ribbon handler does (MDI child), lets <paramref name="kriter"/> set it,
        /// clicks <paramref name="dugme"/> and hands the newly opened child of type <typeparamref name="TSonuc"/> to
        /// <paramref name="sonuc"/>; returns the message boxes shown.</summary>
        static List<string> Calistir<TSonuc>(Func<Form> ac, Action<Form> kriter, string dugme, Action<TSonuc> sonuc) where TSonuc : Form
        {
            return TestOrtami.UIdaCalistir(() =>
            {
                using (var ana = new Form { IsMdiContainer = true })
                {
                    ana.Show();
                    // The form becomes an MDI child before Show, so it opens inside the container
                    // as it would under the ribbon.
                    Form f = ac();
                    f.MdiParent = ana;
                    f.WindowState = FormWindowState.Maximized;
                    f.Show();
                    kriter(f);
                    Tikla(f, dugme);
                    // The report is the first MDI child of type TSonuc. When the click opened
                    // nothing of that type, for example after a validation message, acilan is null
                    // and sonuc gets null. With TSonuc = Form, even the criteria form itself could
                    // match.
                    TSonuc acilan = ana.MdiChildren.OfType<TSonuc>().FirstOrDefault();
                    // The callback runs while the forms are still open, before the using block
                    // disposes the container.
                    if (sonuc != null) sonuc(acilan);
                }
            });
        }

        /// <summary>
        /// Puts Bas and Bit into the two date editors, the range the SQL literals in the asserts
        /// assume.
        /// </summary>
        static void Tarihler(Form f)
        {
            Alan<DateEdit>(f, "dtBaslangicTarihi").DateTime = Bas;
            Alan<DateEdit>(f, "dtBitisTarihi").DateTime = Bit;
        }

        /// <summary>
        /// Checks every item of each named list; lists not named keep whatever the form gave them.
        /// </summary>
        static void Sec(Form f, params string[] listeler) { foreach (string l in listeler) Alan<CheckedListBoxControl>(f, l).CheckAll(); }

        /// <summary>
        /// Single throws unless exactly one DashboardViewer sits directly on the form.
        /// </summary>
        static DataTable Grafik(Form f)
        {
            Assert.NotNull(f);
            DashboardViewer v = f.Controls.OfType<DashboardViewer>().Single();
            // The rows behind the chart are read by reflection from the viewer's non-public
            // instance field veri.
            var veri = (DataTable)typeof(DashboardViewer).GetField("veri", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(v);
            // When veri is null, the failure message carries the form title and the text of the
            // viewer's first Label.
            Assert.True(veri != null, f.Text + ": " + v.Controls.OfType<Label>().First().Text);
            return veri;
        }

        /// <summary>
        /// The grid named gcRapor must be bound straight to a DataTable, or the cast throws.
        /// </summary>
        static DataTable Izgara(Form f) { Assert.NotNull(f); return (DataTable)Alan<DevExpress.XtraGrid.GridControl>(f, "gcRapor").DataSource; }

        static double Sayi(string sql)
        {
            SqlHelper.UzakMikroConn.CreateParameters(0);
            return Convert.ToDouble(SqlHelper.UzakMikroConn.ExecuteScalar(CommandType.Text, sql));
        }

        /// <summary>
        /// Sums one column over the rows that match a DataTable filter. An empty filter selects
        /// every row, and no match gives 0. Example: rows with Fire 5 and 3 under filter
        /// "StokKodu='DOMATES001'" give 8.
        /// </summary>
        static double Deger(DataTable t, string filtre, string kolon) { return t.Select(filtre).Sum(r => Convert.ToDouble(r[kolon])); }

        static GridView Gorunum(Form f) { return (GridView)Alan<GridControl>(f, "gcRapor").MainView; }

        /// <summary>Net margin over the buy price, the waste cost spread over the units sold.</summary>
        static double NetKar(double girisTutari, double girisMiktari, double cikisTutari, double cikisMiktari, double fireTutari)
        {
            // Unit buy price. A zero girisMiktari gives infinity or NaN rather than an exception,
            // since these are doubles.
            double alis = girisTutari / girisMiktari;
            // Example: buy 100 for 10 gives 10 a unit. Selling 10 for 150 with 20 of waste gives
            // (150 − 20) / 10 = 13, so the margin is (13 − 10) / 10 × 100 = 30. With nothing sold,
            // the sale price counts as 0 and the result is −100.
            return ((cikisMiktari == 0 ? 0 : (cikisTutari - fireTutari) / cikisMiktari) - alis) / alis * 100;
        }

        [Fact]
        public void FireAnalizi_StokVeDepoBazinda_HareketleriVeKalaniVerir()
        {
            DataTable t = null;
            object altNetKar = null;
            var mesajlar = Calistir<FrmFireAnalizRaporu>(() => new FrmFireAnalizSecimi(), f =>
            {
                Sec(f, "clbDepo", "clbGrup");
                Tarihler(f);
                // Analysis type at index 1; the asserts below expect rows keyed by both StokKodu
                // and DepoNo.
                Alan<RadioGroup>(f, "rgAnalizTipi").SelectedIndex = 1;
            }, "btnRaporla", r =>
            {
                t = Izgara(r);
                // The footer value is taken from the view's altOzet dictionary. Single throws
                // unless exactly one summary item is on OrtalamaNetKarYuzdesi.
                altNetKar = Alan<Dictionary<GridSummaryItem, object>>(Gorunum(r), "altOzet").Single(o => o.Key.FieldName == "OrtalamaNetKarYuzdesi").Value;
            });
            // Any message box, even a warning, fails the test.
            Assert.Empty(mesajlar);
            Assert.Equal(5, Deger(t, "StokKodu='DOMATES001' AND DepoNo=2", "Fire"));
            Assert.Equal(3, Deger(t, "StokKodu='DOMATES001' AND DepoNo=3", "Fire"));
            // Five units of waste worth 125 means 25 a unit in depot 2.
            Assert.Equal(125, Deger(t, "StokKodu='DOMATES001' AND DepoNo=2", "FireTutari"));
            // What is left at the end is the stock on hand then, transfers included.
            foreach (DataRow r in t.Select("DepoNo IN (2,4)"))
                Assert.Equal(Sayi(string.Format("SELECT dbo.fn_DepodakiMiktar('{0}',{1},'20261213')", r["StokKodu"], r["DepoNo"])), Convert.ToDouble(r["KalanMiktar"]), 6);
            DataRow d = t.Select("StokKodu='DOMATES001' AND DepoNo=2")[0];
            // The waste rate is waste over units in, times 100: 5 of 50 in would give 10.
            Assert.Equal(Convert.ToDouble(d["Fire"]) / Convert.ToDouble(d["GirisMiktari"]) * 100, Convert.ToDouble(d["FireOrani"]), 6);
            // Net margin in a row and in the footer, which takes the same formula over all rows.
            Func<DataRow, string, double> s = (r, k) => Convert.ToDouble(r[k]);
            Assert.Equal(NetKar(s(d, "GirisTutari"), s(d, "GirisMiktari"), s(d, "CikisTutari"), s(d, "CikisMiktari"), s(d, "FireTutari")), s(d, "OrtalamaNetKarYuzdesi"), 6);
            // The footer figure is NetKar over the column sums of every row, not an average of the
            // row percentages.
            Assert.Equal(NetKar(Deger(t, "", "GirisTutari"), Deger(t, "", "GirisMiktari"), Deger(t, "", "CikisTutari"), Deger(t, "", "CikisMiktari"), Deger(t, "", "FireTutari")), Convert.ToDouble(altNetKar), 6);
        }

        [Fact]
        public void FireAnalizi_StokBazinda_DepolariToplarVeGrupSeciminiUygular()
        {
            DataTable t = null;
            Calistir<FrmFireAnalizRaporu>(() => new FrmFireAnalizSecimi(), f =>
            {
                Sec(f, "clbDepo");
                var grup = Alan<CheckedListBoxControl>(f, "clbGrup");
                // Only the group whose value is R001 stays checked; every other item is unchecked.
                for (int i = 0; i < grup.Items.Count; i++) grup.SetItemChecked(i, Equals(grup.Items[i].Value, "R001"));
                Tarihler(f);
            }, "btnRaporla", r => t = Izgara(r));
            // The exact order is asserted, so the rows must be one per stock, sorted by stock
            // code, with the depots merged.
            Assert.Equal(new[] { "DOMATES001", "ELMA001", "PATATES001" }, t.Rows.Cast<DataRow>().Select(r => (string)r["StokKodu"]).ToArray());
            // 8 is the 5 of depot 2 plus the 3 of depot 3 asserted in the previous test, summed
            // into one row.
            Assert.Equal(8, Deger(t, "StokKodu='DOMATES001'", "Fire"));

            // Grouped by stock: after "collapse all" and "expand all" the print shows every group open, as the screen does.
            bool yazdirilanAcik = false;
            Calistir<FrmFireAnalizRaporu>(() => new FrmFireAnalizSecimi(), f =>
            {
                Sec(f, "clbDepo", "clbGrup");
                Tarihler(f);
                // Analysis type at index 2, the grouped view the print check needs.
                Alan<RadioGroup>(f, "rgAnalizTipi").SelectedIndex = 2;
            }, "btnRaporla", r =>
            {
                // The order matters: collapse, then expand, then print. The print setting is read
                // afterwards, so it must follow the last expand.
                Tikla(r, "btnTumunuKapat");
                Tikla(r, "btnTümünüAc");
                Tikla(r, "btnYazdir");
                yazdirilanAcik = Gorunum(r).OptionsPrint.ExpandAllGroups;
                // Print preview windows are closed before the forms are disposed. ToList copies
                // the list first, so closing does not change the collection being walked.
                foreach (Form o in Application.OpenForms.Cast<Form>().Where(o => o.Text.StartsWith("Baskı Önizleme")).ToList()) o.Close();
            });
            Assert.True(yazdirilanAcik);
        }

        [Fact]
        public void GirisCikisGrafigi_DetayaGoreDashboardVeSorgununSatirlari()
        {
            // islemTipi: depo detayı 0, stok detayı 1, ikisi 2.
            var beklenen = new[] { typeof(DashboardCikisKarsilastirmaDepo), typeof(DashboardCikisKarsilastirmaStok), typeof(DashboardCikisKarsilastirmaDepoStok) };
            // One pass per detail combination, each expecting its own dashboard type from
            // beklenen.
            for (int islemTipi = 0; islemTipi < 3; islemTipi++)
            {
                DataTable t = null;
                object dashboard = null;
                Calistir<FrmGirisCikisKarsilastirmaGrafik>(() => new FrmGirisCikisKarsilastirmaGrafikSecim(), f =>
                {
                    Sec(f, "clbDepo", "clbSrmMerkezi", "clbReyon");
                    Tarihler(f);
                    // islemTipi 0 checks only depot detail, 1 only stock detail, and 2 both.
                    Alan<CheckEdit>(f, "chbDepoDetayi").Checked = islemTipi != 1;
                    Alan<CheckEdit>(f, "chbStokDetayi").Checked = islemTipi != 0;
                }, "btnRaporla", r => { t = Grafik(r); dashboard = r.Controls.OfType<DashboardViewer>().Single().Dashboard; });
                Assert.IsType(beklenen[islemTipi], dashboard);
                Assert.Equal(5, Deger(t, "StokKodu='DOMATES001' AND DepoNo=2", "Fire"));
                // CikisMiktari is compared with a direct sum over STOK_HAREKETLERI using the
                // filters written in this query, for depot 3 and the whole range.
                Assert.Equal(Sayi("SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE sth_tip=1 AND sth_cins<>4 AND sth_cikis_depo_no=3 AND sth_stok_kod='SUCUK001' AND sth_tarih BETWEEN '20250101' AND '20261213'"),
                    Deger(t, "StokKodu='SUCUK001' AND DepoNo=3", "CikisMiktari"), 6);
            }

            // The opening balance is the stock on hand before the chosen start date.
            DataTable t2026 = null;
            Calistir<FrmGirisCikisKarsilastirmaGrafik>(() => new FrmGirisCikisKarsilastirmaGrafikSecim(), f =>
            {
                Sec(f, "clbDepo", "clbSrmMerkezi", "clbReyon");
                Tarihler(f);
                // Moving the start a year on makes the opening balance carry the earlier
                // movements.
                Alan<DateEdit>(f, "dtBaslangicTarihi").DateTime = new DateTime(2026, 1, 1);
                Alan<CheckEdit>(f, "chbDepoDetayi").Checked = Alan<CheckEdit>(f, "chbStokDetayi").Checked = true;
            }, "btnRaporla", r => t2026 = Grafik(r));
            Assert.Equal(Sayi("SELECT dbo.fn_DepodakiMiktar('DOMATES001',1,'20251231')"), Deger(t2026, "StokKodu='DOMATES001' AND DepoNo=1", "Devir"), 6);
            // A non-zero balance keeps the previous equality from passing as 0 = 0.
            Assert.NotEqual(0, Deger(t2026, "StokKodu='DOMATES001' AND DepoNo=1", "Devir"));
        }

        [Fact]
        public void SatisIadeGrafigi_DepoBasinaSatisIadeVeNet()
        {
            // "Tüm Stok Kartları" takes every stock, whatever match mode was chosen before it.
            Func<int, string, DataTable> calistir = (aramaCinsi, aranan) =>
            {
                DataTable sonuc = null;
                Calistir<FrmSatisIadeKarsilastirmaGrafik>(() => new FrmSatisIadeKarsilastirmaGrafikSecim(), f =>
                {
                    Sec(f, "clbDepo", "clbSrmMerkezi", "clbReyon");
                    Tarihler(f);
                    Alan<ComboBoxEdit>(f, "cmbAramaSekli").SelectedIndex = 3;
                    Alan<ComboBoxEdit>(f, "cmbAramaCinsi").SelectedIndex = aramaCinsi;
                    Alan<TextEdit>(f, "txtAramaMetni").Text = aranan;
                    Alan<CheckEdit>(f, "chbTumStokKartlari").Checked = aranan == null;
                }, "btnRaporla", r => sonuc = Grafik(r));
                return sonuc;
            };
            DataTable t = calistir(0, null);
            // With every stock taken, the chart has four rows, one per depot.
            Assert.Equal(4, t.Rows.Count);
            foreach (DataRow r in t.Rows)
                Assert.Equal(Convert.ToDouble(r["SatisTutari"]) - Convert.ToDouble(r["IadeTutari"]), Convert.ToDouble(r["NetTutar"]), 6);
            Assert.True(Deger(t, "DepoNo=2", "SatisTutari") > 0);

            // DOMATES001, which has two barcodes, found by one barcode and by its code: counted once either way.
            DataTable barkodla = calistir(1, "2690000000022"), kodla = calistir(0, "DOMATES001");
            Assert.True(Deger(barkodla, "DepoNo=2", "SatisTutari") > 0);
            // Searching by one barcode must give less than the unfiltered total, which proves the
            // filter applied.
            Assert.True(Deger(barkodla, "DepoNo=2", "SatisTutari") < Deger(t, "DepoNo=2", "SatisTutari"));
            // Equal totals by barcode and by code show the stock's second barcode does not count
            // its sales twice.
            Assert.Equal(Deger(barkodla, "DepoNo=2", "SatisTutari"), Deger(kodla, "DepoNo=2", "SatisTutari"), 6);
        }

        [Fact]
        public void NetSatisGrafigi_AyBasinaSatirlar()
        {
            DataTable t = null;
            Calistir<FrmNetSatisMiktariveTutariKarsilastirmaGrafik>(() => new FrmNetSatisMiktariveTutariKarsilastirmaSecim(), f =>
            {
                Sec(f, "clbDepo", "clbSrmMerkezi", "clbReyon");
                Tarihler(f);
                Alan<ComboBoxEdit>(f, "cmbAramaSekli").SelectedIndex = 3;
                Alan<CheckEdit>(f, "chbTumStokKartlari").Checked = true;
            }, "btnRaporla", r => t = Grafik(r));
            Assert.NotEmpty(t.Rows);
            // YilAyIndex is year × 100 + month, so every row must fall within the months covered
            // by Bas and Bit.
            Assert.All(t.Rows.Cast<DataRow>(), r => Assert.InRange(Convert.ToInt32(r["YilAyIndex"]), 202501, 202612));
            // Quantities sold less returned: 4 DOMATES001 (two barcodes) and 5 SALAM001 in November; January's purchases count for nothing.
            Assert.Equal(9, Deger(t, "DepoNo=2 AND YilAyIndex=202611", "NetSatisMiktari"), 6);
            // A month with only purchases must give zero net sales, not the purchased quantity.
            Assert.Equal(0, Deger(t, "DepoNo=2 AND YilAyIndex=202601", "NetSatisMiktari"), 6);
        }

        [Fact]
        public void SubeKarsilastirma_MagazaAlaniVeMusteriBasina()
        {
            DataTable magaza = null, musteri = null;
            Calistir<FrmMagazaKarsilastirmaGrafik>(() => new FrmSubeKarsilastirmaSecim(), f => { Sec(f, "clbDepo", "clbSrmMerkezi"); Tarihler(f); },
                "btnRaporla", r => magaza = Grafik(r));
            DataRow kadikoy = magaza.Select("DepoNo=2")[0];
            // The store area of depot 2 is 250 in the test data.
            Assert.Equal(250, Convert.ToDouble(kadikoy["MagazaAlani"]));
            // Sales per square metre is net sales over the area: 5000 would give 20.
            Assert.Equal(Convert.ToDouble(kadikoy["NetSatisTutari"]) / 250, Convert.ToDouble(kadikoy["m2BasinaSatis"]), 6);

            Calistir<FrmMusteriKarsilastirmaGrafik>(() => new FrmSubeKarsilastirmaSecim(), f =>
            {
                Sec(f, "clbDepo", "clbSrmMerkezi");
                Tarihler(f);
                // Choice at index 1 in rgSecim makes the customer chart include the
                // MusteriBasinaSatis column.
                Alan<RadioGroup>(f, "rgSecim").SelectedIndex = 1;
            }, "btnRaporla", r => musteri = Grafik(r));
            Assert.Contains("MusteriBasinaSatis", musteri.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.True(Deger(musteri, "DepoNo=2", "NetMusteriSayisi") > 0);

            // Only the responsibility centre SM01, to which the sales of depot 4 belong.
            Calistir<FrmMusteriKarsilastirmaGrafik>(() => new FrmSubeKarsilastirmaSecim(), f =>
            {
                Sec(f, "clbDepo");
                var srm = Alan<CheckedListBoxControl>(f, "clbSrmMerkezi");
                // Only SM01 stays checked, so sales of other responsibility centres must drop out.
                for (int i = 0; i < srm.Items.Count; i++) srm.SetItemChecked(i, Equals(srm.Items[i].Value, "SM01"));
                Tarihler(f);
                Alan<RadioGroup>(f, "rgSecim").SelectedIndex = 1;
            }, "btnRaporla", r => musteri = Grafik(r));
            Assert.True(Deger(musteri, "DepoNo=4", "NetSatisTutari") > 0);
            Assert.True(Deger(musteri, "DepoNo=4", "NetMusteriSayisi") > 0);
            // Depot 2's sales fall outside SM01, so its total must be zero or less.
            Assert.True(Deger(musteri, "DepoNo=2", "NetSatisTutari") <= 0);
        }

        [Fact]
        public void SaticiBazliFire_FireSaticilaraGirisPayinaGoreDagilir()
        {
            DataTable t = null, grafik = null;
            Action<Form> kriter = f => { Sec(f, "clbDepo"); Tarihler(f); };
            // The constructor argument picks waste, as opposed to count differences, for the
            // supplier-based report.
            Calistir<FrmSaticiBazliFireRaporuListe>(() => new FrmSaticiBazliFireRaporu(FireSayimFarki.Fire), kriter, "btnListele", r => t = Izgara(r));
            Assert.NotEmpty(t.Rows);
            // Rows are grouped per stock and depot. Each group's supplier shares must add back up
            // to the Fire value that its rows repeat; for example, 5 split by input shares of 60
            // and 40 gives 3 and 2.
            foreach (var g in t.Rows.Cast<DataRow>().GroupBy(r => r["StokKodu"] + "/" + r["DepoNo"]))
                Assert.Equal(Convert.ToDouble(g.First()["Fire"]), g.Sum(r => Convert.ToDouble(r["FireDagilimi"])), 6);
            Assert.Equal(5, Deger(t, "StokKodu='DOMATES001' AND DepoNo=2", "FireDagilimi"));

            // The same criteria, but btnGrafik opens the depot chart instead of the list.
            Calistir<FrmCariBazliFireRaporuDepoGrafik>(() => new FrmSaticiBazliFireRaporu(FireSayimFarki.Fire), kriter, "btnGrafik", r => grafik = Grafik(r));
            // The chart must distribute the same total as the list.
            Assert.Equal(Deger(t, "", "FireDagilimi"), Deger(grafik, "", "FireDagilimi"), 6);
        }

        [Fact]
        public void SaticiBazliSayimFarki_SayimFarkiGetirDegerleri()
        {
            DataTable t = null;
            Calistir<FrmSaticiBazliFireRaporuListe>(() => new FrmSaticiBazliFireRaporu(FireSayimFarki.SayimFarki), f =>
            {
                Sec(f, "clbDepo");
                Tarihler(f);
                // With depot detail off, each row stands for one stock over all depots.
                Alan<CheckEdit>(f, "chbDepoDetayi").Checked = false;
            }, "btnListele", r => t = Izgara(r));
            Assert.NotEmpty(t.Rows);
            // Each row's Fire must equal the sum of SayimFarkiGetir over all count results of that
            // stock; the query filters on neither depot nor date.
            foreach (DataRow r in t.Rows)
                Assert.Equal(Sayi(string.Format("SELECT SUM(dbo.SayimFarkiGetir(sym_Stokkodu, sym_depono, sym_tarihi)) FROM SAYIM_SONUCLARI WHERE sym_Stokkodu='{0}'", r["StokKodu"])),
                    Convert.ToDouble(r["Fire"]), 6);
        }

        [Fact]
        public void EksikSecimler_UyariVerirVeRaporAcilmaz()
        {
            Form acilan = null;
            // Only groups are checked, with no depot, so the depot warning must show and no report
            // open.
            Assert.Equal(new[] { "En az bir depo seçilmelidir." },
                Calistir<FrmFireAnalizRaporu>(() => new FrmFireAnalizSecimi(), f => Sec(f, "clbGrup"), "btnRaporla", r => acilan = r));
            Assert.Equal(new[] { "Bitiş tarihi başlangıç tarihinden önce olamaz." },
                Calistir<FrmFireAnalizRaporu>(() => new FrmFireAnalizSecimi(), f =>
                {
                    Sec(f, "clbDepo", "clbGrup");
                    Alan<DateEdit>(f, "dtBaslangicTarihi").DateTime = Bit;
                    // The dates are swapped so the end falls before the start.
                    Alan<DateEdit>(f, "dtBitisTarihi").DateTime = Bas;
                }, "btnRaporla", r => acilan = acilan ?? r));
            Assert.Equal(new[] { "En az bir depo seçilmelidir." },
                Calistir<FrmCariBazliFireRaporuDepoGrafik>(() => new FrmSaticiBazliFireRaporu(FireSayimFarki.Fire), f => { }, "btnGrafik", r => acilan = acilan ?? r));
            Assert.Equal(new[] { "Lütfen depo detayı yada stok detayı seçimi yapınız." },
                Calistir<FrmGirisCikisKarsilastirmaGrafik>(() => new FrmGirisCikisKarsilastirmaGrafikSecim(), f => Sec(f, "clbDepo", "clbSrmMerkezi", "clbReyon"), "btnRaporla", r => acilan = acilan ?? r));
            // None of the four runs above may have opened its report form.
            Assert.Null(acilan);
        }

        [Fact]
        public void Kapat_SecimFormunuKapatir()
        {
            foreach (Func<Form> ac in new Func<Form>[] { () => new FrmSubeKarsilastirmaSecim(), () => new FrmSatisIadeKarsilastirmaGrafikSecim(), () => new FrmGirisCikisKarsilastirmaGrafikSecim() })
            {
                Form secim = null;
                bool kapandi = false;
                // Calistir<Form> with a callback that ignores its argument: closing a shown
                // non-modal form disposes it, so IsDisposed tells that btnKapat closed it.
                Calistir<Form>(ac, f => secim = f, "btnKapat", r => kapandi = secim.IsDisposed);
                Assert.True(kapandi);
            }
        }
    }
}
