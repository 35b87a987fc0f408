/*
 * Drives the branch-operations forms the way a user would and checks what they show and write
 * against the seeded databases. Each test opens a form through FormdaCalistir, which runs the form
 * on TestOrtami's STA thread. It sets inputs on controls that Alan reaches by reflection, clicks
 * buttons with Tikla, and reads the grid's bound DataTable afterwards. Message boxes are closed
 * automatically, and their texts come back in order so they can be asserted. The two price tests
 * run inside SeedleriKoru, because the price rows and stock change dates they alter are shared
 * with every other test.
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
using FenleTro.Veritabani;
using Xunit;
using static FenleTro.Tests.TestOrtami;

namespace FenleTro.Tests
{
    // Page "Şube İşlemleri". Seeds: branch logs in BRANERIO (KADIKÖY stock update 13.12.2026 09:16, BEŞİKTAŞ 01.12.2026),
    // order groups 1 ŞARKÜTERİ / 2 MEYVE SEBZE / 3 BOŞ GRUP, ERP sale price lists, customer/expense movements, and the
    // till databases GENIUS3 (LOCATION, CUSTOMER) and ENPOS (MUSTERI).
    public class SubeIslemleriTests
    {
        /// <summary>
        /// Hazirla returns at once after its first run, so only the first test pays for opening the
        /// databases and logging in.
        /// </summary>
        public SubeIslemleriTests() { TestOrtami.Hazirla(); }

        static List<string> FormdaCalistir<T>(Func<T> yeni, Action<T> @is) where T : Form
        {
            return TestOrtami.UIdaCalistir(() =>
            {
                T form = yeni();
                form.Show();
                // Lets the form's load and layout handlers fill lookups and grids before the
                // action reads them.
                TestOrtami.Bekle();
                try { @is(form); }
                finally { form.Close(); }
            });
        }

        /// <summary>
        /// Reads the grid's bound table directly, not its displayed rows. The name defaults to
        /// gcRapor, the report grid of most forms.
        /// </summary>
        static DataTable Tablo(Form form, string grid = "gcRapor") { return (DataTable)Alan<GridControl>(form, grid).DataSource; }

        static void Tarihler(Form form, DateTime baslangic, DateTime bitis)
        {
            Alan<DateEdit>(form, "dtBaslangicTarihi").DateTime = baslangic;
            Alan<DateEdit>(form, "dtBitisTarihi").DateTime = bitis;
        }

        static object Deger(DBManager db, string sql, params object[] degerler)
        {
            db.CreateParameters(degerler.Length);
            for (int i = 0; i < degerler.Length; i++) db.AddParameters(i, "@P" + i, degerler[i]);
            return db.ExecuteScalar(CommandType.Text, sql);
        }

        [Fact]
        public void SonGuncellemeTarihleri_HerTarihKendiBasligininAltinda()
        {
            object[] kadikoy = null;
            // Each grid row is flattened to its cell values by column index. First throws if the
            // branch row is missing, which fails the test.
            FormdaCalistir(() => new FrmSonGuncellemelerRaporu(), f =>
                kadikoy = Alan<DataGridView>(f, "dgvSonIslemTarihleri").Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).First(r => (string)r[0] == "KADIKÖY ŞUBE"));
            // Islem 1, 2 and 3 under the stock, till and scale headers; no query reads a label date.
            Assert.Equal(new DateTime(2026, 12, 13, 9, 16, 0), kadikoy[1]);
            Assert.Equal(new DateTime(2026, 12, 12, 18, 0, 0), kadikoy[2]);
            Assert.Equal(new DateTime(2026, 12, 13, 10, 0, 0), kadikoy[3]);
            Assert.Null(kadikoy[4]);
        }

        [Fact]
        public void GirisVeIslemLoglari_Listelenir()
        {
            DataTable islemler = null;
            FormdaCalistir(() => new FrmIslemLoglari(), f =>
            {
                Alan<DateTimePicker>(f, "dtpBaslangicTarihi").Value = new DateTime(2026, 11, 30);
                Alan<DateTimePicker>(f, "dtpBitisTarihi").Value = new DateTime(2026, 12, 12);
                Alan<Button>(f, "btnRaporla").PerformClick();
                islemler = (DataTable)Alan<DataGridView>(f, "dgvIslemLoglari").DataSource;
            });
            // Compared as a sequence, so the order the grid returns counts, not just the set.
            Assert.Equal(new[] { "Terazi Aktarımı", "Stok Güncelleme", "Terazi Aktarımı" }, islemler.Rows.Cast<DataRow>().Select(r => r["IslemAciklamasi"].ToString()));
            // The login log report is expected to raise no message box at all.
            Assert.Empty(FormdaCalistir(() => new FrmGirisLoglari(), f => Alan<Button>(f, "btnRaporla").PerformClick()));
        }

        [Fact]
        public void AktarilmayanStokKartlari_SubeninSonGuncellemesindenSonraDegisenler()
        {
            DataTable dt = null;
            FormdaCalistir(() => new FrmAktarilmayanStokKartlari(), f => { Tikla(f, "btnRaporla"); dt = Tablo(f); });
            // Stock codes the grid lists for one branch, in grid order.
            Func<string, string[]> stoklar = sube => dt.Rows.Cast<DataRow>().Where(r => (string)r["SubeAdi"] == sube).Select(r => (string)r["StokKodu"]).ToArray();
            // KADIKÖY last took the cards on 13.12.2026 09:16, BEŞİKTAŞ on 01.12.2026 08:00 (other tests may mark cards changed now).
            SqlHelper.UzakMikroConn.CreateParameters(0);
            // The expected list is read from the stock table with the same cut-off, so it tracks
            // the current data. Because it is ordered by sto_kod, the grid must list the codes in
            // that order.
            Assert.Equal(SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text, "SELECT sto_kod FROM STOKLAR WHERE sto_lastup_date > '2026-12-13T09:16:00' ORDER BY sto_kod").Tables[0]
                .Rows.Cast<DataRow>().Select(r => (string)r[0]), stoklar("KADIKÖY ŞUBE"));
            Assert.Contains("SUCUK001", stoklar("BEŞİKTAŞ ŞUBE"));
            // xUnit's Subset checks that the second set lies inside the first. The branch with the
            // earlier cut-off must list every card listed for the later one.
            Assert.Subset(new HashSet<string>(stoklar("BEŞİKTAŞ ŞUBE")), new HashSet<string>(stoklar("KADIKÖY ŞUBE")));
            foreach (string sube in new[] { "KADIKÖY ŞUBE", "BEŞİKTAŞ ŞUBE" })
            {
                Assert.DoesNotContain("PEYNIR001", stoklar(sube));
                Assert.DoesNotContain("YUMUSATICI001", stoklar(sube));
            }
        }

        [Fact]
        public void GrupBazindaSiparisler_SubeVeDepoBasinaMiktarlar()
        {
            DataTable dt = null, bos = null;
            // The first click runs with no group chosen and yields the single message asserted
            // below.
            List<string> mesajlar = FormdaCalistir(() => new FrmSiparisMiktarlari(), f =>
            {
                Tikla(f, "btnRaporla");
                Alan<LookUpEdit>(f, "lkpSiparisGrubu").EditValue = 1;
                Tikla(f, "btnRaporla");
                dt = Tablo(f);
                // Group 3 has no items, so the report must come back empty, not keep the previous
                // group's rows.
                Alan<LookUpEdit>(f, "lkpSiparisGrubu").EditValue = 3;
                Tikla(f, "btnRaporla");
                bos = Tablo(f);
            });
            Assert.Equal(new[] { "Sipariş grubu seçilmelidir." }, mesajlar);
            // Only rows for depots 2 and 3 are counted, six in all.
            Assert.Equal(6, dt.Rows.Cast<DataRow>().Count(r => new[] { 2, 3 }.Contains(Convert.ToInt32(r["DepoNo"]))));
            // Single also fails the test if the stock appears twice for depot 2.
            DataRow sucuk = dt.Rows.Cast<DataRow>().Single(r => (string)r["StokKodu"] == "SUCUK001" && Convert.ToInt32(r["DepoNo"]) == 2);
            Assert.Equal("KADIKÖY ŞUBE", sucuk["SubeAdi"]);
            // Open purchase orders of depot 2: 20 (SAS-2) + 25 (SAS-4); the last one is 25. The customer order is not counted.
            Assert.Equal(45.0, Convert.ToDouble(sucuk["BekleyenSiparis"]));
            Assert.Equal(25.0, Convert.ToDouble(sucuk["SonSiparisMiktari"]));
            Assert.Equal(0, bos.Rows.Count);
        }

        /// <summary>
        /// Reads one seeded price by stock code and price list number through Deger.
        /// </summary>
        static double Fiyat(string stok, int liste)
        {
            return Convert.ToDouble(Deger(SqlHelper.UzakMikroConn, "SELECT sfiyat_fiyati FROM STOK_SATIS_FIYAT_LISTELERI WHERE sfiyat_stokkod=@P0 AND sfiyat_listesirano=@P1", stok, liste));
        }

        // Puts back the prices and change dates of the stocks a write test changes: other pages' tests read the seeds.
        static void SeedleriKoru(Action @is, params string[] stoklar)
        {
            DBManager db = SqlHelper.UzakMikroConn;
            // Builds a quoted IN list. For example, "SUCUK001","SALAM001" becomes
            // 'SUCUK001','SALAM001'.
            string liste = string.Join(",", stoklar.Select(k => "'" + k + "'"));
            // Clears the parameter list, since the snapshot queries take no parameters.
            db.CreateParameters(0);
            // The snapshot covers every price list row of the given stocks, taken before the
            // action runs. The restore puts back each of these rows by record number.
            DataTable fiyatlar = db.ExecuteDataSet(CommandType.Text, "SELECT sfiyat_RECno, sfiyat_fiyati, sfiyat_lastup_date FROM STOK_SATIS_FIYAT_LISTELERI WHERE sfiyat_stokkod IN (" + liste + ")").Tables[0];
            DataTable kartlar = db.ExecuteDataSet(CommandType.Text, "SELECT sto_kod, sto_lastup_date FROM STOKLAR WHERE sto_kod IN (" + liste + ")").Tables[0];
            // The restore sits in finally, so it runs even when an assertion inside the action
            // fails.
            try { @is(); }
            finally
            {
                // The SELECT's column order (record number, price, date) is what maps ItemArray
                // onto @P0, @P1 and @P2.
                foreach (DataRow r in fiyatlar.Rows) Deger(db, "UPDATE STOK_SATIS_FIYAT_LISTELERI SET sfiyat_fiyati=@P1, sfiyat_lastup_date=@P2 WHERE sfiyat_RECno=@P0", r.ItemArray);
                // sto_kod maps to @P0 and the saved change date to @P1, in the SELECT's column
                // order.
                foreach (DataRow r in kartlar.Rows) Deger(db, "UPDATE STOKLAR SET sto_lastup_date=@P1 WHERE sto_kod=@P0", r.ItemArray);
            }
        }

        /// <summary>
        /// Only checks items. Codes not in the list are ignored, and nothing is unchecked.
        /// </summary>
        static void StokIsaretle(Form f, params string[] stoklar)
        {
            CheckedListBoxControlExt clb = Alan<CheckedListBoxControlExt>(f, "clbStoklar");
            for (int i = 0; i < clb.Items.Count; i++)
                if (stoklar.Contains(Convert.ToString(clb.Items[i].Value))) clb.Items[i].CheckState = CheckState.Checked;
        }

        [Fact]
        public void TopluFiyatDegisikligi_SecilenStoklarinListeFiyatiDegisir()
        {
            SeedleriKoru(() =>
            {
                List<string> mesajlar = FormdaCalistir(() => new FrmTopluFiyatDegisikligi(), f =>
                {
                    // Applying with no stock checked gives the first expected message.
                    Alan<TextEdit>(f, "txtOran").Text = "10";
                    Tikla(f, "btnUygula");
                    StokIsaretle(f, "SUCUK001", "SALAM001");
                    // A non-numeric rate gives the second message. The valid rate at 163 then
                    // changes the two checked stocks.
                    Alan<TextEdit>(f, "txtOran").Text = "abc";
                    Tikla(f, "btnUygula");
                    Alan<TextEdit>(f, "txtOran").Text = "10";
                    Tikla(f, "btnUygula");
                    // The form's own price grid must already show the new list-1 price before it
                    // closes.
                    Assert.Equal(308.0, Tablo(f, "gcFiyatlar").Rows.Cast<DataRow>().Where(r => (string)r["StokKodu"] == "SUCUK001").Select(r => Convert.ToDouble(r["Fiyat"])).Single());
                });
                Assert.Equal(new[] { "En az bir stok seçilmelidir.", "Değişim oranı sıfırdan farklı ve -100'den büyük bir sayı olmalıdır.", "2 fiyat değiştirildi." }, mesajlar);
                Assert.Equal(308.0, Fiyat("SUCUK001", 1));
                Assert.Equal(85.8, Fiyat("SALAM001", 1));
                // The same stock's list-2 price and an unchecked stock's list-1 price keep their
                // seeded values.
                Assert.Equal(260.0, Fiyat("SUCUK001", 2));
                Assert.Equal(117.0, Fiyat("YUMUSATICI001", 1));
                // The changed stock cards are marked changed, so the branches take the new price.
                Assert.True(Convert.ToDateTime(Deger(SqlHelper.UzakMikroConn, "SELECT sto_lastup_date FROM STOKLAR WHERE sto_kod=@P0", "SALAM001")) > new DateTime(2026, 6, 15));
            }, "SUCUK001", "SALAM001");
        }

        [Fact]
        public void EvrakFiyatDegisikligi_EvrakinStoklariDegisir()
        {
            SeedleriKoru(() =>
            {
                string[] liste = null;
                List<string> mesajlar = FormdaCalistir(() => new FrmEvrakFiyatDegisikligi(), f =>
                {
                    // Choosing the document checks its stocks in the list.
                    Alan<LookUpEdit>(f, "lkpEvrak").EditValue = "A-12";
                    // The select-all item is checked too, so it is dropped, leaving only stock
                    // codes in list order.
                    liste = Enumerable.Range(0, Alan<CheckedListBoxControlExt>(f, "clbStoklar").Items.Count).Select(i => Alan<CheckedListBoxControlExt>(f, "clbStoklar").Items[i])
                        .Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)).Where(v => v != "Tümünü Seç").ToArray();
                    Alan<TextEdit>(f, "txtOran").Text = "-10";
                    Tikla(f, "btnUygula");
                });
                Assert.Equal(new[] { "DOMATES001", "ELMA001", "PATATES001" }, liste);
                Assert.Equal(new[] { "3 fiyat değiştirildi." }, mesajlar);
                Assert.Equal(21.6, Fiyat("ELMA001", 1));
                Assert.Equal(24.75, Fiyat("DOMATES001", 1));
                Assert.Equal(14.85, Fiyat("PATATES001", 1));
            }, "ELMA001", "DOMATES001", "PATATES001");
        }

        [Fact]
        public void TarihBazindaCariHareketleri_AraliktakiCariHareketler()
        {
            DataTable dt = null;
            List<string> mesajlar = FormdaCalistir(() => new FrmTarihBazindaCariHareketleri(), f =>
            {
                // Start after end must be refused with a message, and no report is built.
                Tarihler(f, new DateTime(2026, 11, 10), new DateTime(2026, 11, 1));
                Tikla(f, "btnRaporla");
                Tarihler(f, new DateTime(2026, 11, 1), new DateTime(2026, 11, 10));
                Tikla(f, "btnRaporla");
                dt = Tablo(f);
            });
            Assert.Equal(new[] { "Başlangıç tarihi bitiş tarihinden sonra olamaz." }, mesajlar);
            // Each row is joined as code|debit|credit. Converting to double makes the comparison
            // independent of the column's numeric type.
            Assert.Equal(new[] { "120.01.002|4500|0", "320.01.001|0|12000" }, dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r["CariKodu"], Convert.ToDouble(r["Borc"]), Convert.ToDouble(r["Alacak"]))));
        }

        [Fact]
        public void SrmMerkeziMasrafRaporu_MerkezVeMasrafBazindaToplam()
        {
            DataTable dt = null;
            FormdaCalistir(() => new FrmSrmMerkeziMasrafRaporu(), f =>
            {
                Tarihler(f, new DateTime(2026, 11, 1), new DateTime(2026, 11, 30));
                Tikla(f, "btnRaporla");
                dt = Tablo(f);
            });
            // One row per cost centre and expense code, with its movement count and total.
            Assert.Equal(new[] { "SM01|770.01.001|2|2400", "SM01|770.01.002|1|420", "SM02|770.01.001|1|2750" },
                dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r["SrmMerKodu"], r["MasrafKodu"], r["HareketSayisi"], Convert.ToDouble(r["Tutar"]))));
        }

        [Fact]
        public void IBMVeEnposCariKartAktarimi_DegisenSektorKartlariKasayaGider()
        {
            // Both cut-offs are reset first because each transfer moves them forward, as asserted
            // further down. Without the reset, a rerun would find fewer changed cards.
            Ayarlar.SonGuncellemeTarihiGuncelleEnpos(new DateTime(2026, 12, 1));
            Ayarlar.SonGuncellemeTarihiGuncelleIbm(new DateTime(2026, 12, 1));
            DataTable listelenen = null;
            List<string> mesajlar = TestOrtami.UIdaCalistir(() =>
            {
                var f = new FrmEnposCariKartAktarimi(false);
                // Shown fires inside ShowDialog's modal loop. The grid is captured before the
                // transfer, Aktar is clicked twice, and Close ends the dialog.
                f.Shown += (s, e) => { listelenen = Tablo(f, "gcCariler"); Tikla(f, "btnAktar"); Tikla(f, "btnAktar"); f.Close(); };
                f.ShowDialog();
                // The setting is static, so it is reset in finally to keep it from reaching other
                // tests.
                Ayarlar.IBMMusteriSadeceNumerikKodlariAktar = true;
                // Nothing here closes this dialog, so it has to close on its own, or the UI
                // thread's 120 s wait fails.
                try { new FrmIBMCariKartAktarimi(true).ShowDialog(); }
                finally { Ayarlar.IBMMusteriSadeceNumerikKodlariAktar = false; }
            });
            // Sector S01 changed after 01.12.2026: 120.01.001, 120.01.002, 1001 (1002 is older, 1003 is another sector).
            Assert.Equal(new[] { "1001", "120.01.001", "120.01.002" }, listelenen.Rows.Cast<DataRow>().Select(r => (string)r["CariKodu"]));
            Assert.Equal(new[] { "3 cari kart aktarıldı.", "Aktarılacak cari kart yok." }, mesajlar);
            // A separate connection to the till database, closed by using even when an assertion
            // fails.
            using (var enpos = new SqlHelperBaglanti(Ayarlar.EnposConnectionString))
            {
                Assert.Equal(3, Convert.ToInt32(Deger(enpos.Db, "SELECT COUNT(*) FROM MUSTERI")));
                Assert.Equal("AHMET YILMAZ", Deger(enpos.Db, "SELECT UNVAN FROM MUSTERI WHERE MUSTERI_KODU=@P0", "120.01.001"));
            }
            Assert.True(Ayarlar.EnposSonGuncellemeTarihi > new DateTime(2026, 12, 1));
            // IBM, numeric codes only: just 1001, updated in place and tied to the location of address code 1001.
            using (var g3 = new SqlHelperBaglanti(Ayarlar.Genius3ConnectionString))
            {
                Assert.Equal(1, Convert.ToInt32(Deger(g3.Db, "SELECT COUNT(*) FROM CUSTOMER")));
                // Name and location key are joined in SQL so one scalar checks both columns.
                Assert.Equal("ZEYNEP KARA|1", Deger(g3.Db, "SELECT NAME + '|' + CAST(FK_LOCATION AS nvarchar(10)) FROM CUSTOMER WHERE CODE=@P0", "1001"));
            }
            Assert.True(Ayarlar.IBMSonGuncellemeTarihi > new DateTime(2026, 12, 1));
        }

        /// <summary>
        /// Opens a DBManager on any connection string and closes it on Dispose, so a using block
        /// releases it on every path.
        /// </summary>
        sealed class SqlHelperBaglanti : IDisposable
        {
            public readonly DBManager Db;
            public SqlHelperBaglanti(string baglanti) { Db = new DBManager(DataProvider.SqlServer, baglanti); Db.Open(); }
            public void Dispose() { Db.Close(); }
        }
    }
}
