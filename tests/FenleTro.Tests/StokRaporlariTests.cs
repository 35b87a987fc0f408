/*
 * Tests the stock report forms of one ribbon page. Raporla sets the DevExpress date editors, depot
 * checks and optional radio option by field name, clicks the button and returns the bound
 * DataTable. Gruplar chooses a group type and its checked groups. Both helpers depend on every
 * form using the same control field names. Rows are located by stock and depot or by column, and
 * their values are compared with Yakin.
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
    // Ribbon page "Stok Raporları": each button's form opened as its handler does (an MDI child, maximized), the
    // criteria set, Raporla clicked and the rows checked against the seeds (MikroDB_V16_DEMO stocks, movements, orders).
    public class StokRaporlariTests
    {

        /// <summary>
        /// The option index is applied only when rgSecenek has items, so on forms without options
        /// secenek is ignored.
        /// </summary>
        static DataTable Raporla(Form f, DateTime bas, DateTime bit, int[] depolar, int secenek = 0)
        {
            ((DateEdit)Alan(f, "dtBaslangicTarihi")).DateTime = bas;
            ((DateEdit)Alan(f, "dtBitisTarihi")).DateTime = bit;
            // Only depot items whose int Value is in depolar are checked. Every other item keeps
            // its state.
            var clb = (CheckedListBoxControlExt)Alan(f, "clbDepo");
            for (int i = 0; i < clb.Items.Count; i++)
                if (clb.Items[i].Value is int no && depolar.Contains(no)) clb.Items[i].CheckState = CheckState.Checked;
            var rg = (RadioGroup)Alan(f, "rgSecenek");
            if (rg.Properties.Items.Count > 0) rg.SelectedIndex = secenek;
            ((SimpleButton)Alan(f, "btnRaporla")).PerformClick();
            // Returns null when the form refused the criteria and bound no table.
            return ((GridControl)Alan(f, "gcRapor")).DataSource as DataTable;
        }

        // Leaves only the groups with the given codes checked ("" = TANIMSIZ) in the group type with the given index.
        static void Gruplar(Form f, int grupTuru, params string[] kodlar)
        {
            ((ComboBoxEdit)Alan(f, "cmbGrupTuru")).SelectedIndex = grupTuru;
            // Every group is unchecked first, so only the listed codes remain checked. With no
            // codes, nothing is checked.
            var clb = (CheckedListBoxControlExt)Alan(f, "clbGrup");
            clb.UnCheckAll();
            for (int i = 0; i < clb.Items.Count; i++)
                if (kodlar.Contains(clb.Items[i].Value as string)) clb.Items[i].CheckState = CheckState.Checked;
        }

        /// <summary>
        /// Single fails unless exactly one row matches the stock and depot pair.
        /// </summary>
        static DataRow Satir(DataTable t, string stok, int depo) { return t.Rows.Cast<DataRow>().Single(r => (string)r["StokKodu"] == stok && Convert.ToInt32(r["DepoNo"]) == depo); }

        /// <summary>
        /// Convert.ToString turns DBNull into "", which is how a group with no code appears in
        /// Kolon.
        /// </summary>
        static string[] Kolon(DataTable t, string ad) { return t.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[ad])).ToArray(); }

        static readonly DateTime Aralik01 = new DateTime(2026, 12, 1), Aralik13 = new DateTime(2026, 12, 13), Ocak2025 = new DateTime(2025, 1, 1);

        [Fact]
        public void StokKartlari_SecilenGruplarinKartlariFiyatlariyla()
        {
            Assert.Empty(Calistir(ana =>
            {
                var f = Ac(ana, new FrmStokKartlariRaporu());
                Gruplar(f, 0, "R002");
                // The card report gets the same day as both dates and no depots, yet still returns
                // rows.
                DataTable t = Raporla(f, Aralik13, Aralik13, new int[0]);
                // These are the two cards coded R002 in group type 0.
                Assert.Equal(new[] { "SALAM001", "SUCUK001" }, Kolon(t, "StokKodu"));
                DataRow sucuk = t.Rows[1];
                Assert.Equal("8690000000044", sucuk["Barkod"]);
                Assert.Equal("ŞARKÜTERİ", sucuk["AltGrup"]);
                Yakin(280, sucuk["SatisFiyati"]);
                Yakin(234, sucuk["SonAlisFiyati"]);
                // TANIMSIZ picks the cards with no code of the group type.
                Gruplar(f, 0, "");
                Assert.Equal(new[] { "PEYNIR001" }, Kolon(Raporla(f, Aralik13, Aralik13, new int[0]), "StokKodu"));
            }));
        }

        [Fact]
        public void DepodakiMiktarlar_StokVeGrupBazinda()
        {
            Assert.Empty(Calistir(ana =>
            {
                // The later day is passed as the start date, and no message is expected. The next
                // call shows that the first date picks the day of the quantities.
                DataTable t = Raporla(Ac(ana, new FrmDepodakiStokMiktarlari()), Aralik13, Aralik01, new[] { 1, 3 });
                // Sixteen rows cover depots 1 and 3.
                Assert.Equal(16, t.Rows.Count);
                Yakin(672, Satir(t, "ELMA001", 1)["Miktar"]);
                Yakin(107, Satir(t, "ELMA001", 3)["Miktar"]);
                // The quantity at the end of an earlier day, before the December exits.
                t = Raporla(Ac(ana, new FrmDepodakiStokMiktarlari()), new DateTime(2026, 11, 30), Aralik01, new[] { 3 });
                // 117 at the end of the earlier day against 107 on the later day means 10 units
                // left depot 3 between the two days.
                Yakin(117, Satir(t, "ELMA001", 3)["Miktar"]);

                var g = Ac(ana, new FrmDepodakiStokMiktarlariGrup());
                // Group type 3 is filtered to three groups, and each gets one summed row.
                Gruplar(g, 3, "AG01", "AG02", "AG03");
                t = Raporla(g, Aralik13, Aralik01, new[] { 1 });
                Assert.Equal(new[] { "AG01", "AG02", "AG03" }, Kolon(t, "GrupKodu"));
                Assert.Equal("MEYVE SEBZE", t.Rows[0]["GrupAdi"]);
                Yakin(2072, t.Rows[0]["Miktar"]); Yakin(630, t.Rows[1]["Miktar"]); Yakin(390, t.Rows[2]["Miktar"]);
            }));
        }

        [Fact]
        public void HareketGormeyenStoklarVeGruplar()
        {
            Assert.Empty(Calistir(ana =>
            {
                var f = Ac(ana, new FrmHareketGormeyenStoklar());
                // Since 01.12.2026 only ELMA001 and DETERJAN001 moved in depot 1.
                DataTable t = Raporla(f, Aralik01, Aralik01, new[] { 1 }, 0);
                // Six stocks had no movement in depot 1. Row 4, SUCUK001, holds 210.
                Assert.Equal(new[] { "DOMATES001", "PATATES001", "PEYNIR001", "SALAM001", "SUCUK001", "YUMUSATICI001" }, Kolon(t, "StokKodu"));
                Yakin(210, t.Rows[4]["Miktar"]);
                t = Raporla(f, Aralik01, Aralik01, new[] { 1 }, 1);
                // Option 1 groups the unmoved stocks. SALAM001 and SUCUK001 form R002, and the
                // rest fall under the group with no code.
                Assert.Equal(new[] { "", "R002" }, Kolon(t, "GrupKodu"));
                Assert.Equal(2, Convert.ToInt32(t.Rows[1]["StokSayisi"]));
            }));
        }

        [Fact]
        public void StokEnflasyonu_AlisVeSatisFiyatArtisi()
        {
            Assert.Empty(Calistir(ana =>
            {
                var f = Ac(ana, new FrmStokEnflasyonRaporu());
                DataTable t = Raporla(f, Ocak2025, Aralik13, new[] { 1, 2, 3, 4 }, 0);
                DataRow sucuk = t.Rows.Cast<DataRow>().Single(r => (string)r["StokKodu"] == "SUCUK001");
                // The increase is (234 − 180) / 180 = 30%. The last price 234 equals SUCUK001's
                // SonAlisFiyati in the card test, so option 0 follows purchase prices.
                Yakin(180, sucuk["IlkFiyat"]); Yakin(234, sucuk["SonFiyat"]); Yakin(30, sucuk["ArtisYuzdesi"]);
                t = Raporla(f, Ocak2025, Aralik13, new[] { 1, 2, 3, 4 }, 1);
                Assert.Equal("DETERJAN001", t.Rows[0]["StokKodu"]);
                // The increase is (390 − 287.5) / 287.5 ≈ 35.65%.
                Yakin(287.5, t.Rows[0]["IlkFiyat"]); Yakin(390, t.Rows[0]["SonFiyat"]); Yakin(35.65, t.Rows[0]["ArtisYuzdesi"]);
            }));
        }

        [Fact]
        public void GirisCikisKarsilastirma_DevirGirisCikisKalan()
        {
            Assert.Empty(Calistir(ana =>
            {
                DataTable t = Raporla(Ac(ana, new FrmGirisCikisKarsilastirma()), Aralik01, Aralik13, new[] { 2 });
                Assert.Equal(new[] { "DETERJAN001", "DOMATES001", "PATATES001", "PEYNIR001", "SALAM001" }, Kolon(t, "StokKodu"));
                DataRow domates = Satir(t, "DOMATES001", 2);
                // The remaining quantity is the carried-over amount plus entries minus exits: 110
                // + 1 − 5 = 106.
                Yakin(110, domates["Devir"]); Yakin(1, domates["GirisMiktari"]); Yakin(5, domates["CikisMiktari"]); Yakin(106, domates["Kalan"]);
            }));
        }

        [Fact]
        public void StokSiparisTespiti_EldekiSatisVeAcikSiparisler()
        {
            Assert.Empty(Calistir(ana =>
            {
                DataTable t = Raporla(Ac(ana, new FrmStokSiparisAnalizi()), Ocak2025, Aralik13, new[] { 2 });
                DataRow sucuk = Satir(t, "SUCUK001", 2);
                // This checks the on-hand quantity, sales, open orders and last order size for
                // SUCUK001 in depot 2.
                Yakin(25, sucuk["EldekiMiktar"]); Yakin(12, sucuk["SatisMiktari"]); Yakin(45, sucuk["AcikSiparis"]); Yakin(25, sucuk["SonSiparisMiktari"]);
                // The seed's stocks cover their sales, so nothing is to be ordered.
                Assert.All(t.Rows.Cast<DataRow>(), r => Yakin(0, r["OnerilenSiparis"]));
            }));
        }

        [Fact]
        public void PivotRapor_HareketTipineGoreToplamlar()
        {
            Assert.Empty(Calistir(ana =>
            {
                var f = Ac(ana, new FrmPivotRapor());
                Raporla(f, Aralik01, Aralik13, new[] { 1, 2, 3, 4 });
                // The pivot's first child control is read as a DataGridView, with columns named as
                // "direction | Miktar".
                var g = (DataGridView)((Control)Alan(f, "pgcRapor")).Controls[0];
                Func<int, string, string> hucre = (satir, kolon) => Convert.ToString(g.Rows[satir].Cells[kolon].Value);
                Assert.Equal(9, g.Rows.Count);
                Assert.Equal("DOMATES001 - DOMATES SALKIM KG", hucre(0, "Stok"));
                // The total column adds both directions, so 12 out and 1 in give 13.
                Assert.Equal(new[] { "12", "1", "13" }, new[] { hucre(0, "ÇIKIŞ | Miktar"), hucre(0, "GİRİŞ | Miktar"), hucre(0, "Genel Toplam | Miktar") });
                Assert.Equal("Genel Toplam", hucre(8, "Reyon"));
                // Row 8, the ninth row, is the grand total row.
                Assert.Equal("98", hucre(8, "Genel Toplam | Miktar"));
            }));
        }

        [Fact]
        public void BugunGuncellenenStokKartlari_AnaFormunRaporu()
        {
            Assert.Empty(Calistir(_ =>
            {
                // A fresh main form is built here instead of the one Calistir supplies, and it is
                // disposed at the end.
                var ana = new FrmAnaForm();
                // The private ribbon handler is invoked through reflection with a null sender and
                // null arguments.
                typeof(FrmAnaForm).GetMethod("btnBugunGuncellenenStoklar_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ana, new object[] { null, null });
                TestOrtami.Bekle();
                // The viewer child is picked out by its Tag.
                var rapor = ana.MdiChildren.OfType<FrmRaporGoruntuleyici>().Single(x => (string)x.Tag == "BUGUN_EKLENEN_STOKLAR");
                var g = rapor.crystalReportViewer1.Controls.OfType<DataGridView>().Single();
                Assert.Equal(new[] { "DETERJAN001", "DOMATES001", "ELMA001" }, g.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["StokKodu"].Value));
                // The stock and group quantity forms are told apart by the ribbon's single-instance check.
                foreach (string b in new[] { "btnGrupBazindaDepoMiktarlari_ItemClick", "btnStokBazindaDepoMiktarlari_ItemClick" })
                    typeof(FrmAnaForm).GetMethod(b, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ana, new object[] { null, null });
                // One handler call each must leave exactly one form of each type.
                Assert.Single(ana.MdiChildren.OfType<FrmDepodakiStokMiktarlari>());
                Assert.Single(ana.MdiChildren.OfType<FrmDepodakiStokMiktarlariGrup>());
                ana.Dispose();
            }));
        }

        [Fact]
        public void EksikKriterlerUyarilirRaporAlinmaz()
        {
            List<string> mesajlar = Calistir(ana =>
            {
                var f = Ac(ana, new FrmGirisCikisKarsilastirma());
                // No depot is checked, which gives the depot text.
                Assert.Null(Raporla(f, Aralik01, Aralik13, new int[0]));
                // Group type 3 with nothing checked gives the group text.
                Gruplar(f, 3);
                Assert.Null(Raporla(f, Aralik01, Aralik13, new[] { 1 }));
                Gruplar(f, 3, "AG01");
                // Reversed dates give the date text. This form's text differs from the sales
                // forms' "sonra olamaz".
                Assert.Null(Raporla(f, Aralik13, Aralik01, new[] { 1 }));
            });
            Assert.Equal(new[] { "En az bir depo seçilmelidir.", "En az bir Ana Grup seçilmelidir.", "Başlangıç tarihi bitiş tarihinden büyük olamaz." }, mesajlar);
        }
    }
}
