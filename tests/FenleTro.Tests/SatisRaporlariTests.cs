/*
 * Tests the sales report forms of one ribbon page. Each test runs inside Calistir, which supplies
 * the main form, and Ac opens a report form under it. For the grid reports, Raporla fills the
 * date, VAT and depot controls by field name, clicks the button and returns the bound DataTable,
 * whose values are checked with Yakin. Assert.Empty on Calistir's result means the run showed no
 * message, while the Kurallar test compares the collected texts. Two reports show their data in
 * another window instead, a report viewer child or a modal preview, and are read from those
 * windows' own controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FenleTro.Forms;
using Xunit;
using static FenleTro.Tests.TestOrtami;

namespace FenleTro.Tests
{
    // Ribbon page "Satış Raporları": each button's form opened as its handler does (an MDI child, maximized), the
    // criteria set, Raporla clicked and the rows checked against the seeds (MikroDB_V16_DEMO POS and invoice sales).
    public class SatisRaporlariTests
    {
        /// <summary>
        /// These are the range bounds shared by the tests.
        /// </summary>
        static readonly DateTime Aralik01 = new DateTime(2026, 12, 1), Aralik10 = new DateTime(2026, 12, 10), Aralik13 = new DateTime(2026, 12, 13);

        // Sets the range and the depots (none = none checked) and clicks Raporla; returns the grid's rows.
        static DataTable Raporla(FrmGrupSatislariRaporu f, DateTime bas, DateTime bit, bool vergiDahil, params int[] depolar)
        {
            ((DateTimePicker)Alan(f, "dtpBaslangicTarihi")).Value = bas;
            ((DateTimePicker)Alan(f, "dtpBitisTarihi")).Value = bit;
            ((CheckEdit)Alan(f, "chbVergiDahil")).Checked = vergiDahil;
            // Only items whose Value is an int listed in depolar are checked. Every other item
            // keeps the state it already had.
            var clb = (CheckedListBoxControlExt)Alan(f, "clbDepo");
            for (int i = 0; i < clb.Items.Count; i++)
                if (clb.Items[i].Value is int no && depolar.Contains(no)) clb.Items[i].CheckState = CheckState.Checked;
            ((SimpleButton)Alan(f, "btnRaporla")).PerformClick();
            // Using `as` gives null when the form bound no table, which is how a refused report
            // shows up.
            return ((GridControl)Alan(f, "gcRapor")).DataSource as DataTable;
        }

        /// <summary>
        /// Single fails on zero or several matches, so each lookup also asserts the key is unique.
        /// Equals compares boxed values, so deger must have the column's type.
        /// </summary>
        static DataRow Satir(DataTable t, string kolon, object deger) { return t.Rows.Cast<DataRow>().Single(r => Equals(r[kolon], deger)); }

        [Fact]
        public void GrupVeStokSatislari_DepoVeTarihAraligindakiSatisVeIadeler()
        {
            Assert.Empty(Calistir(ana =>
            {
                // Depots 1 (invoice sales) and 2 (POS), 01-13.12.2026, without VAT.
                DataTable t = Raporla(Ac(ana, new FrmGrupSatislariRaporu()), Aralik01, Aralik13, false, 1, 2);
                // Three groups have sales in depots 1 and 2.
                Assert.Equal(3, t.Rows.Count);
                DataRow meyve = Satir(t, "GrupKodu", "AG01");
                // The net amount is sales minus returns: 471.3 − 39 = 432.3.
                Yakin(19, meyve["SatisMiktari"]); Yakin(471.3, meyve["SatisTutari"]); Yakin(39, meyve["IadeTutari"]); Yakin(432.3, meyve["NetTutar"]);
                Yakin(4828.5, Satir(t, "GrupKodu", "AG03")["SatisTutari"]);

                t = Raporla(Ac(ana, new FrmStokSatislariRaporu()), Aralik01, Aralik13, false, 1, 2);
                Assert.Equal(6, t.Rows.Count);
                DataRow deterjan = Satir(t, "StokKodu", "DETERJAN001");
                Assert.Equal("TEMİZLİK ÜRÜNLERİ", deterjan["GrupAdi"]);
                Yakin(14, deterjan["SatisMiktari"]); Yakin(4828.5, deterjan["SatisTutari"]);
                // A NetMiktar of −1 means more DOMATES001 was returned than sold in the range, by
                // one unit.
                Yakin(-1, Satir(t, "StokKodu", "DOMATES001")["NetMiktar"]);
            }));
        }

        [Fact]
        public void GrupVeStokPosSatislari_YalnizPosSatislari()
        {
            Assert.Empty(Calistir(ana =>
            {
                // The invoice sale of depot 1 (01.12) drops out.
                DataTable t = Raporla(Ac(ana, new FrmGrupPosSatislariRaporu()), Aralik01, Aralik13, false, 1, 2);
                // Without the invoice sale, AG01 falls from 19 to 9 units and AG03 from 4828.5 to
                // 1482.
                Yakin(9, Satir(t, "GrupKodu", "AG01")["SatisMiktari"]);
                Yakin(1482, Satir(t, "GrupKodu", "AG03")["SatisTutari"]);

                // With VAT: 1560 - 78 discount + 296.4 VAT.
                t = Raporla(Ac(ana, new FrmStokPosSatislariRaporu()), Aralik01, Aralik13, true, 1, 2);
                // ELMA001 has no POS sale in the range, so it has no row.
                Assert.Equal(5, t.Rows.Count);
                Assert.DoesNotContain(t.Rows.Cast<DataRow>(), r => (string)r["StokKodu"] == "ELMA001");
                Yakin(1778.4, Satir(t, "StokKodu", "DETERJAN001")["SatisTutari"]);
                Yakin(-39.39, Satir(t, "StokKodu", "DOMATES001")["NetTutar"]);
            }));
        }

        [Fact]
        public void GunlukPosSatisVeKdvToplamlari_Prosedurlerden()
        {
            Assert.Empty(Calistir(ana =>
            {
                // Depots 2 and 3; the sales of depot 3 on 13.12 have no invoice and are left out.
                DataTable t = Raporla(Ac(ana, new FrmGunlukPosSatisToplamlari()), Aralik01, Aralik13, false, 2, 3);
                Assert.Equal(6, t.Rows.Count);
                // Rows are identified by depot and date together.
                Assert.DoesNotContain(t.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["DepoNo"]) == 3 && (DateTime)r["Tarih"] == Aralik13);
                DataRow r10 = t.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["DepoNo"]) == 2 && (DateTime)r["Tarih"] == Aralik10);
                // FisSayisi of 1 means the day's 1849.38 came from a single receipt.
                Yakin(1849.38, r10["SatisTutari"]); Yakin(1, r10["FisSayisi"]);
                // Across depots 2 and 3, only one row falls on the 11th, and it carries only the
                // 39 return, giving a net of −39.
                Yakin(-39, t.Rows.Cast<DataRow>().Single(r => (DateTime)r["Tarih"] == new DateTime(2026, 12, 11))["NetTutar"]);

                // Every depot, 10-13.12: one row per day, depot and VAT rate.
                t = Raporla(Ac(ana, new FrmGunlukPosVergiToplamlari()), Aralik10, Aralik13, false, 1, 2, 3, 4);
                // Ten rows are expected from the combinations of day, depot and VAT rate in those
                // four days.
                Assert.Equal(10, t.Rows.Count);
                DataRow r20 = t.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["DepoNo"]) == 2 && (DateTime)r["Tarih"] == Aralik13 && Convert.ToInt32(r["VergiOrani"]) == 20);
                // The figures check out as 1482 × 20 / 100 = 296.4 and 1482 + 296.4 = 1778.4, the
                // same total the POS stock report gave with VAT.
                Yakin(1482, r20["Matrah"]); Yakin(296.4, r20["Vergi"]); Yakin(1778.4, r20["Toplam"]);
            }));
        }

        [Fact]
        public void HaftalikGunlukSatislar_CrystalRaporuGoruntuleyicide()
        {
            Assert.Empty(Calistir(ana =>
            {
                // This form uses standard WinForms DateTimePicker, CheckBox and Button controls,
                // so it is driven here directly instead of through Raporla.
                var f = Ac(ana, new FrmHaftalikGunlukSatislar());
                ((DateTimePicker)Alan(f, "dtpBaslangicTarihi")).Value = Aralik10;
                ((DateTimePicker)Alan(f, "dtpBitisTarihi")).Value = Aralik13;
                ((CheckBox)Alan(f, "chbTumDepolar")).Checked = true;
                ((Button)Alan(f, "btnRaporla")).PerformClick();
                // Bekle lets the viewer child open before MdiChildren is read.
                TestOrtami.Bekle();
                var rpr = ana.MdiChildren.OfType<FrmRaporGoruntuleyici>().Single();
                Assert.Equal("HAFTALIK / GÜNLÜK SATIŞ TOPLAMLARI RAPORU", rpr.Text);
                // The viewer's data is read from its "izgara" field through Alan.
                var t = (DataTable)((DataGridView)Alan(rpr.crystalReportViewer1, "izgara")).DataSource;
                // Every row must fall inside the chosen range.
                Assert.True(t.Rows.Cast<DataRow>().All(r => (DateTime)r["Tarih"] >= Aralik10 && (DateTime)r["Tarih"] <= Aralik13));
                Yakin(1849.38, t.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["DepoNo"]) == 2 && (DateTime)r["Tarih"] == Aralik10)["SatisTutari"]);
                Yakin(39, t.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["DepoNo"]) == 2 && (DateTime)r["Tarih"] == new DateTime(2026, 12, 11))["IadeTutari"]);
            }));
        }

        [Fact]
        public void GrupSatisPieRapor_GrupSatisPieRepxOnizlemesi()
        {
            var satirlar = new List<string[]>();
            Assert.Empty(Calistir(ana =>
            {
                var f = Ac(ana, new FrmGrupSatisPieRapor());
                ((DateTimePicker)Alan(f, "dtpBaslangicTarihi")).Value = Aralik01;
                ((DateTimePicker)Alan(f, "dtpBitisTarihi")).Value = Aralik13;
                ((LookUpEdit)Alan(f, "clbDepo")).EditValue = 3;
                // The preview is modal: read its rows and close it.
                var zamanlayici = new Timer { Interval = 100 };
                // The WinForms Timer ticks on the UI thread, and the modal loop keeps pumping
                // messages while PerformClick is blocked, so the tick can find the preview. It
                // checks every 100 ms and does nothing until the window exists. It stops before
                // reading, so the rows are recorded once. Closing the preview lets PerformClick
                // return.
                zamanlayici.Tick += (s, e) =>
                {
                    Form on = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text.StartsWith("Baskı Önizleme"));
                    if (on == null) return;
                    zamanlayici.Stop();
                    satirlar.Add(new[] { on.Text });
                    var g = on.Controls.OfType<DataGridView>().Single();
                    satirlar.Add(g.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());
                    // Cells hold strings, so the expected amounts below are formatted with "n2"
                    // under the same culture.
                    foreach (DataGridViewRow r in g.Rows) satirlar.Add(r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray());
                    on.Close();
                };
                zamanlayici.Start();
                ((Button)Alan(f, "btnRaporla")).PerformClick();
            }));
            Assert.Equal("Baskı Önizleme - Grup Satış Raporu", satirlar[0][0]);
            Assert.Equal(new[] { "Ana Grup", "Tutar" }, satirlar[1]);
            // Five entries are expected: the title, the header row and three data rows.
            Assert.Equal(5, satirlar.Count);
            Assert.Contains(satirlar, r => r[0] == "ET VE SÜT ÜRÜNLERİ" && r[1] == 1684.8.ToString("n2"));
            Assert.Contains(satirlar, r => r[0] == "MEYVE SEBZE" && r[1] == 312.0.ToString("n2"));
        }

        [Fact]
        public void Kurallar_DepoSecilmedenVeTersTarihleRaporAlinmaz()
        {
            DataTable t1 = null, t2 = null;
            List<string> mesajlar = Calistir(ana =>
            {
                var f = Ac(ana, new FrmGrupSatislariRaporu());
                t1 = Raporla(f, Aralik01, Aralik13, false);
                t2 = Raporla(Ac(ana, new FrmGunlukPosVergiToplamlari()), Aralik13, Aralik01, false, 2);
                // The VAT option is hidden on the VAT totals form, even though Raporla sets it.
                Assert.False(((CheckEdit)Alan(ana.MdiChildren.OfType<FrmGunlukPosVergiToplamlari>().Single(), "chbVergiDahil")).Visible);
            });
            Assert.Null(t1);
            Assert.Null(t2);
            // The texts come in the order the two refused reports ran, and neither form bound a
            // table.
            Assert.Equal(new[] { "En az bir depo seçilmelidir.", "Başlangıç tarihi bitiş tarihinden sonra olamaz." }, mesajlar);
        }
    }
}
