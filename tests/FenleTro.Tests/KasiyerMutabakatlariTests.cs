/*
 * Exercises the cashier reconciliation forms and the reports built on them, against the seeded
 * reconciliations of three tills. Each test runs its UI work inside Calistir, opens every form
 * through Ac on the supplied main window, and gets back the list of messages shown. Report forms
 * share one shape: Raporla sets their date range and branch combo, clicks Raporla and reads the
 * grid's DataTable. The data-entry tests then confirm the outcome directly in the databases
 * through Brane queries and SqlHelper.UzakMikroConn. The posting test flags the 01-02.07
 * reconciliations as written to the revenue voucher, and the last test relies on the 29.06
 * reconciliations already being in that state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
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
    // Ribbon page "Kasiyer Mutabakatları": each button's form opened as its handler does (an MDI child, maximized), the
    // criteria set, its button clicked and the rows checked against the BRANERIO seeds: reconciliations
    // of three tills on 29-30.06.2026 (posted) and 1-2.07.2026 (not posted, one Z/X report row).
    public class KasiyerMutabakatlariTests
    {
        /// <summary>
        /// Fixed seed dates shared by all facts.
        /// </summary>
        static readonly DateTime Haziran01 = new DateTime(2026, 6, 1), Haziran29 = new DateTime(2026, 6, 29), Haziran30 = new DateTime(2026, 6, 30),
            Temmuz01 = new DateTime(2026, 7, 1), Temmuz02 = new DateTime(2026, 7, 2), Temmuz31 = new DateTime(2026, 7, 31);

        /// <summary>
        /// Works for any FrmMutabakatRaporu subclass, because each one is driven through the same
        /// control names; -1 is the default branch value used when a test does not restrict
        /// branches.
        /// </summary>
        static DataTable Raporla(FrmMutabakatRaporu f, DateTime bas, DateTime bit, int subeID = -1)
        {
            ((DateEdit)Alan(f, "dtBaslangicTarihi")).DateTime = bas;
            ((DateEdit)Alan(f, "dtBitisTarihi")).DateTime = bit;
            // Selects the combo item whose value equals subeID.
            ListItem.ChangeSelectedValue((ComboBox)Alan(f, "cmbSube"), subeID);
            ((SimpleButton)Alan(f, "btnRaporla")).PerformClick();
            // Null when the form left no DataTable on the grid, as happens when it rejects its
            // criteria.
            return ((GridControl)Alan(f, "gcRapor")).DataSource as DataTable;
        }

        /// <summary>
        /// Throws unless exactly one row satisfies the condition.
        /// </summary>
        static DataRow Satir(DataTable t, Func<DataRow, bool> kosul) { return t.Rows.Cast<DataRow>().Single(kosul); }

        [Fact]
        public void KasiyerAciklari_LimitUstuFarklarKasiyereGore()
        {
            // An empty message list means the whole flow ran without raising any message.
            Assert.Empty(Calistir(ana =>
            {
                // KasiyerAcikAltLimit=10 (FenleTro.ini): ALİ's -5 of 30.06 stays out, the Z/X row is never counted.
                DataTable t = Raporla(Ac(ana, new FrmKasiyerAciklariRaporu(null)), Haziran01, Temmuz31);
                // MEHMET KAYA appears twice because two of his reconciliations are over the limit;
                // the names are checked in row order.
                Assert.Equal(new[] { "ALİ DEMİR", "AYŞE YILMAZ", "MEHMET KAYA", "MEHMET KAYA" }, t.Rows.Cast<DataRow>().Select(r => (string)r["KasiyerAdi"]));
                Yakin(-40, t.Rows[0]["Fark"]);
                DataRow ayse = t.Rows[1];
                // Fark is Sayilan minus Beklenen: 5970 - 6100 = -130.
                Yakin(6100, ayse["Beklenen"]); Yakin(5970, ayse["Sayilan"]); Yakin(-130, ayse["Fark"]);
                Yakin(-20, t.Rows[2]["Fark"]); Yakin(25, t.Rows[3]["Fark"]);
            }));
        }

        [Fact]
        public void NakitVeKasaGirisCikis_SubeKasaVeGunToplamlari()
        {
            Assert.Empty(Calistir(ana =>
            {
                // Kadıköy (SubeID 1) only, 01.07.2026.
                DataTable t = Raporla(Ac(ana, new FrmNakitToplamlariRaporu()), Temmuz01, Temmuz01, 1);
                // One row for each of Kadıköy's two tills.
                Assert.Equal(2, t.Rows.Count);
                DataRow kasa1 = Satir(t, r => (string)r["KasaAdi"] == "KASA 1");
                // Cash total is lira entries plus bulk cash taken: 1200 + 1500 = 2700.
                Yakin(1200, kasa1["LiraGirisToplami"]); Yakin(1500, kasa1["TopluAlinan"]); Yakin(2700, kasa1["NakitToplami"]);
                Yakin(900, Satir(t, r => (string)r["KasaAdi"] == "KASA 2")["NakitToplami"]);

                // 29-30.06: Beşiktaş's till had no money in or out, so only Kadıköy's two tills.
                t = Raporla(Ac(ana, new FrmKasaGirisCikisRaporu()), Haziran29, Haziran30);
                Assert.Equal(2, t.Rows.Count);
                DataRow giris = Satir(t, r => (string)r["KasaAdi"] == "KASA 1");
                // Net is entries minus exits, 200 - 50 = 150; the 1000 bulk amount is not part of
                // it.
                Yakin(200, giris["KasaGirisi"]); Yakin(50, giris["KasaCikisi"]); Yakin(1000, giris["TopluAlinan"]); Yakin(150, giris["Net"]);
                Yakin(100, Satir(t, r => (string)r["KasaAdi"] == "KASA 2")["Net"]);
            }));
        }

        [Fact]
        public void AylikMutabakatVeGenelSatisToplamlari()
        {
            Assert.Empty(Calistir(ana =>
            {
                DataTable t = Raporla(Ac(ana, new FrmAylikMutabakatRaporu()), Haziran01, Temmuz31);
                // Six rows over the June-July range.
                Assert.Equal(6, t.Rows.Count);
                // Beşiktaş in July: 1.07 and 2.07 without the Z/X row of 2.07.
                DataRow besiktas = Satir(t, r => Convert.ToInt32(r["Ay"]) == 7 && ((string)r["SubeAdi"]).StartsWith("BEŞ"));
                Yakin(6300, besiktas["Beklenen"]); Yakin(3100, besiktas["NakitToplami"]); Yakin(3100, besiktas["KrediKarti"]);
                // Counted is cash plus card plus meal vouchers, 3100 + 3100 + 60 = 6260, and the
                // difference is 6260 - 6300 = -40.
                Yakin(60, besiktas["YemekCeki"]); Yakin(6260, besiktas["Sayilan"]); Yakin(-40, besiktas["Fark"]);
                Yakin(-5, Satir(t, r => Convert.ToInt32(r["Ay"]) == 6 && ((string)r["SubeAdi"]).StartsWith("BEŞ"))["Fark"]);

                // Four rows for the two days in July.
                t = Raporla(Ac(ana, new FrmGenelSatisToplamlari(null)), Temmuz01, Temmuz02);
                Assert.Equal(4, t.Rows.Count);
                DataRow kadikoy = Satir(t, r => Convert.ToDateTime(r["Tarih"]) == Temmuz01 && ((string)r["SubeAdi"]).StartsWith("KAD"));
                Yakin(8500, kadikoy["SatisToplami"]); Yakin(3600, kadikoy["NakitToplami"]); Yakin(4500, kadikoy["KrediKarti"]);
                // Counted here also includes invoice and other payments: 3600 + 4500 + 150 + 320 +
                // 25 = 8595.
                Yakin(150, kadikoy["Fatura"]); Yakin(320, kadikoy["YemekCeki"]); Yakin(25, kadikoy["Diger"]); Yakin(8595, kadikoy["Sayilan"]);
            }));
        }

        [Fact]
        public void HasilatDagilimDekontu_DekontlarYazilirMutabakatlarIsaretlenir()
        {
            // Collects the messages so that both transfer results can be checked after the UI work
            // ends.
            List<string> mesajlar = Calistir(ana =>
            {
                var f = Ac(ana, new FrmMutabakatHasilatDagilimDekontu());
                ((DateTimePicker)Alan(f, "dtpBaslangicTarihi")).Value = Temmuz01;
                ((DateTimePicker)Alan(f, "dtpBitisTarihi")).Value = Temmuz02;
                var dgv = (DataGridView)Alan(f, "dgvAktarilmayanOdemeler");
                // Four reconciliations in the range are still unposted before the transfer.
                Assert.Equal(4, dgv.Rows.Count);
                ((Button)Alan(f, "btnAktar")).PerformClick();
                // After a successful transfer the grid no longer lists them.
                Assert.Equal(0, dgv.Rows.Count);
                // Nothing is left to post: a second transfer writes nothing.
                ((Button)Alan(f, "btnAktar")).PerformClick();
            });
            // The second click still reports success even though there was nothing to write.
            Assert.Equal(new[] { "Aktarım başarıyla tamamlandı.", "Aktarım başarıyla tamamlandı." }, mesajlar);

            // Parameters are declared by count and then filled by index before the query runs, so
            // this order must be kept.
            SqlHelper.UzakMikroConn.CreateParameters(2);
            SqlHelper.UzakMikroConn.AddParameters(0, "@Bas", Temmuz01);
            SqlHelper.UzakMikroConn.AddParameters(1, "@Bit", Temmuz02);
            var satirlar = SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text,
                "SELECT cha_tip, cha_tarihi, cha_cari_cins, cha_kod, cha_depono, cha_meblag FROM CARI_HESAP_HAREKETLERI WHERE cha_evrak_tip=34 AND cha_tarihi BETWEEN @Bas AND @Bit")
                .Tables[0].Rows.Cast<DataRow>().ToList();
            // Looks up one posted line by date, depot and account code; Single also proves that no
            // line was written twice by the second transfer.
            Func<DateTime, int, string, double> meblag = (tarih, depo, kod) => Convert.ToDouble(satirlar.Single(r =>
                Convert.ToDateTime(r["cha_tarihi"]) == tarih && Convert.ToInt32(r["cha_depono"]) == depo && (string)r["cha_kod"] == kod)["cha_meblag"]);
            // Kadıköy (depot 2) 1.07: cash, card, invoice and meal voucher lines ("DİĞER" is not posted) and the branch till total.
            Assert.Equal(16, satirlar.Count);
            Assert.Equal(3600, meblag(Temmuz01, 2, "K001"), 2);
            Assert.Equal(4500, meblag(Temmuz01, 2, "B001"), 2);
            Assert.Equal(150, meblag(Temmuz01, 2, "120.01.002"), 2);
            Assert.Equal(320, meblag(Temmuz01, 2, "120.01.001"), 2);
            // The branch till line sums only the posted lines: 3600 + 4500 + 150 + 320 = 8570,
            // leaving out the 25 of "DİĞER".
            Assert.Equal(8570, meblag(Temmuz01, 2, "H002"), 2);
            // Beşiktaş (depot 3) 2.07 without the Z/X row.
            Assert.Equal(2760, meblag(Temmuz02, 3, "H003"), 2);
            // Total of all cha_tip 1 lines in the range.
            Assert.Equal(19330, satirlar.Where(r => Convert.ToInt32(r["cha_tip"]) == 1).Sum(r => Convert.ToDouble(r["cha_meblag"])), 2);

            // Every reconciliation in the range must now be flagged as written to the voucher.
            Assert.Equal(0, Brane("SELECT KasiyerMutabakatID FROM KASIYER_MUTABAKATLARI WHERE HasilatDekontunaYazildi=0 AND Tarih BETWEEN @Bas AND @Bit", "@Bas", Temmuz01, "@Bit", Temmuz02).Rows.Count);
        }

        [Fact]
        public void Mutabakatlar_EklenirDegistirilirSilinir()
        {
            // A day without seeded reconciliations, so the list starts empty and the new record is
            // the only row.
            DateTime gun = new DateTime(2026, 7, 3);
            int id = 0;
            List<string> mesajlar = Calistir(ana =>
            {
                var f = Ac(ana, new FrmKasiyerMutabakatlari());
                ((DateEdit)Alan(f, "dtBaslangicTarihi")).DateTime = gun;
                ((DateEdit)Alan(f, "dtBitisTarihi")).DateTime = gun;
                ((SimpleButton)Alan(f, "btnListele")).PerformClick();
                var liste = (DataGridView)Alan(f, "dgvMutabakatlar");
                Assert.Equal(0, liste.Rows.Count);

                var tutarlar = (Dictionary<string, TextEdit>)Alan(f, "tutarlar");
                var odemeler = (DataTable)Alan(f, "dtOdemeler");
                // Till with value 2 is chosen.
                ListItem.ChangeSelectedValue((ComboBox)Alan(f, "cmbKasa"), 2);
                ((DateEdit)Alan(f, "dtTarih")).DateTime = gun;
                ((TextEdit)Alan(f, "txtKasiyerAdi")).Text = "ZEYNEP AK";
                tutarlar["SatisToplami"].Text = "1000";
                tutarlar["LiraGirisToplami"].Text = "400";
                tutarlar["KasaGirisi"].Text = "50";
                // Payment amounts are decimal cells in the form's payment table; type 1 gets 600.
                odemeler.Select("OdemeTipID=1")[0]["Tutar"] = 600m;
                ((SimpleButton)Alan(f, "btnKaydet")).PerformClick();
                Assert.Equal(1, liste.Rows.Count);
                // The new record's key is read from the form's private field after saving.
                id = (int)Alan(f, "kasiyerMutabakatID");

                // Choosing the row in the list loads it back; the change replaces its payments.
                ((SimpleButton)Alan(f, "btnYeni")).PerformClick();
                liste.Rows[0].Selected = true;
                Assert.Equal("ZEYNEP AK", ((TextEdit)Alan(f, "txtKasiyerAdi")).Text);
                // Compared as decimal, the same type that was stored.
                Assert.Equal(600m, odemeler.Select("OdemeTipID=1")[0]["Tutar"]);
                tutarlar["LiraGirisToplami"].Text = "450";
                odemeler.Select("OdemeTipID=3")[0]["Tutar"] = 20m;
                ((SimpleButton)Alan(f, "btnKaydet")).PerformClick();

                DataRow km = Brane("SELECT * FROM KASIYER_MUTABAKATLARI WHERE KasiyerMutabakatID=@ID", "@ID", id).Rows[0];
                Assert.Equal(2, Convert.ToInt32(km["Fk_KasaID"]));
                Yakin(1000, km["SatisToplami"]); Yakin(450, km["LiraGirisToplami"]); Yakin(50, km["KasaGirisi"]);
                // Sorted by payment type: 600 for type 1 and the added 20 for type 3, so the edit
                // replaced the payment rows and did not duplicate them.
                Assert.Equal(new[] { 600.0, 20.0 }, Brane("SELECT Tutar FROM MUTABAKAT_ODEME_GIRISLERI WHERE Fk_KasiyerMutabakatID=@ID ORDER BY Fk_OdemeTipID", "@ID", id)
                    .Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["Tutar"])));

                // The confirmation is answered with no (closed): nothing is deleted; then the deletion itself.
                ((SimpleButton)Alan(f, "btnSil")).PerformClick();
                Assert.Equal(1, liste.Rows.Count);
                // Calls the private delete routine directly, skipping the confirmation.
                f.GetType().GetMethod("MutabakatiSil", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { id });
                Assert.Equal(0, liste.Rows.Count);
            });
            // Two save confirmations and the delete question, in that order.
            Assert.Equal(new[] { "Mutabakat kaydedildi.", "Mutabakat kaydedildi.", "Seçili mutabakat ve ödemeleri silinecek. Emin misiniz?" }, mesajlar);
            // Deleting removes the payment rows as well as the header.
            Assert.Equal(0, Brane("SELECT Fk_KasiyerMutabakatID FROM MUTABAKAT_ODEME_GIRISLERI WHERE Fk_KasiyerMutabakatID=@ID", "@ID", id).Rows.Count);
            Assert.Equal(0, Brane("SELECT KasiyerMutabakatID FROM KASIYER_MUTABAKATLARI WHERE KasiyerMutabakatID=@ID", "@ID", id).Rows.Count);
        }

        [Fact]
        public void Mutabakatlar_EksikHataliYinelenenAktarilmisVeYetkisiz()
        {
            // A private static permission property; it is switched off for a single save and
            // restored in finally.
            PropertyInfo ekleme = typeof(KullaniciYetkileri).GetProperty("KasiyerMutabakatiEkleme", BindingFlags.NonPublic | BindingFlags.Static);
            List<string> mesajlar = Calistir(ana =>
            {
                var f = Ac(ana, new FrmKasiyerMutabakatlari());
                var kaydet = (SimpleButton)Alan(f, "btnKaydet");
                var kasa = (ComboBox)Alan(f, "cmbKasa");
                var tutarlar = (Dictionary<string, TextEdit>)Alan(f, "tutarlar");
                // With no till chosen, the first check fails on the till.
                kaydet.PerformClick();
                ListItem.ChangeSelectedValue(kasa, 1);
                // Now the cashier name is missing.
                kaydet.PerformClick();
                ((TextEdit)Alan(f, "txtKasiyerAdi")).Text = "AYŞE YILMAZ";
                tutarlar["SatisToplami"].Text = "abc";
                // An amount that does not parse is refused.
                kaydet.PerformClick();
                tutarlar["SatisToplami"].Text = "100";
                ((DateEdit)Alan(f, "dtTarih")).DateTime = Temmuz01;
                // AYŞE already has a reconciliation on till 1 for 01.07, so this save is a
                // duplicate.
                kaydet.PerformClick();
                ((DateEdit)Alan(f, "dtTarih")).DateTime = new DateTime(2026, 7, 6);
                // A fresh date passes the duplicate check, so only the missing permission stops
                // the save.
                ekleme.SetValue(null, false);
                try { kaydet.PerformClick(); }
                finally { ekleme.SetValue(null, true); }

                // AYŞE's reconciliation of 29.06 is posted to the voucher.
                ((DateEdit)Alan(f, "dtBaslangicTarihi")).DateTime = ((DateEdit)Alan(f, "dtBitisTarihi")).DateTime = Haziran29;
                ((SimpleButton)Alan(f, "btnListele")).PerformClick();
                var liste = (DataGridView)Alan(f, "dgvMutabakatlar");
                liste.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["KasiyerAdi"].Value == "AYŞE YILMAZ").Selected = true;
                // Changing a record that is already posted to the voucher is refused, and deleting
                // it in the next step is refused as well.
                kaydet.PerformClick();
                ((SimpleButton)Alan(f, "btnSil")).PerformClick();

                var rapor = Ac(ana, new FrmNakitToplamlariRaporu());
                // A start date after the end date leaves the report table null.
                Assert.Null(Raporla(rapor, Temmuz02, Temmuz01));
            });
            // One message for each refused step, in the order the steps were taken.
            Assert.Equal(new[] { "Lütfen kasa seçiniz.", "Lütfen kasiyer adını giriniz.", "Satış Toplamı alanına geçerli bir tutar giriniz.",
                "Bu kasa ve günde bu kasiyerin mutabakatı zaten girilmiş.", "Kasiyer mutabakatı ekleme yetkiniz bulunmamaktadır.",
                "Hasılat dağılım dekontuna aktarılmış mutabakat değiştirilemez.", "Hasılat dağılım dekontuna aktarılmış mutabakat silinemez.",
                "Başlangıç tarihi bitiş tarihinden sonra olamaz." }, mesajlar);
            // No refused save wrote a record for 06.07.
            Assert.Equal(0, Brane("SELECT KasiyerMutabakatID FROM KASIYER_MUTABAKATLARI WHERE Tarih=@Tarih", "@Tarih", new DateTime(2026, 7, 6)).Rows.Count);
        }
    }
}
