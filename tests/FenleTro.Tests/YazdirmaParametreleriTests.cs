/*
 * Drives the label, document and branch printing-parameter forms and the main form's
 * template-loading and branch-copying handlers from start to finish. Each test checks the user
 * messages collected by TestOrtami.UIdaCalistir and the rows left in the database. Forms run
 * through FormdaCalistir, and handlers are reached by reflection through Cagir. Modal dialogs that
 * those handlers open are driven by a timer armed beforehand with DiyalogdaCalistir, whose
 * exceptions are parked in diyalogHatasi and rethrown by FormdaCalistir after the form closes.
 * Deger and Calistir read and change the tables directly, and Taslak writes throwaway template
 * files in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenleTro.Classes;
using FenleTro.Forms;
using Xunit;
using static FenleTro.Tests.TestOrtami;

namespace FenleTro.Tests
{
    // Ribbon groups "Etiket Yazdırma Parametreleri" and "Evrak Yazdırma Parametreleri". Seeds: label parameters 1 RAF ETİKETİ and
    // 2 YERLİ ÜRÜN RAF ETİKETİ (barcode type 0, templates under C:\Etiketler, which does not exist here), branches 1 KADIKÖY, 2 BEŞİKTAŞ.
    public class YazdirmaParametreleriTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so TestOrtami.Hazirla runs before each of
        /// the four tests.
        /// </summary>
        public YazdirmaParametreleriTests() { TestOrtami.Hazirla(); }

        /// <summary>
        /// Finds a non-public instance method by name and invokes it with two null arguments,
        /// standing in for sender and event args, so the handler must not rely on them. It then
        /// calls TestOrtami.Bekle before returning to the test.
        /// </summary>
        static void Cagir(object nesne, string metod) { nesne.GetType().GetMethod(metod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nesne, new object[] { null, null }); TestOrtami.Bekle(); }

        /// <summary>
        /// Creates and shows the form, runs the test's actions on it and collects the messages
        /// UIdaCalistir records. It passes DialogResult.Yes, the same Yes answer AnaFormda relies
        /// on for the handlers' questions.
        /// </summary>
        static List<string> FormdaCalistir<T>(Func<T> yeni, Action<T> @is) where T : Form
        {
            return TestOrtami.UIdaCalistir(() =>
            {
                T form = yeni();
                form.Show();
                TestOrtami.Bekle();
                // The finally closes the form even when an assertion inside the action fails.
                try { @is(form); }
                finally { form.Close(); }
                // A failure raised inside a dialog is rethrown only here, after the form is
                // closed. The field is cleared first so that the next form run does not see it
                // again.
                if (diyalogHatasi != null) { Exception h = diyalogHatasi; diyalogHatasi = null; throw h; }
            }, DialogResult.Yes);
        }

        /// <summary>
        /// Written by the timer tick in DiyalogdaCalistir and consumed by FormdaCalistir.
        /// </summary>
        static Exception diyalogHatasi;

        /// <summary>Runs <paramref name="is"/> on the first <typeparamref name="T"/> dialog that opens, then closes it.</summary>
        static void DiyalogdaCalistir<T>(Action<T> @is) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread even while a modal dialog runs its own
            // message loop. That is why it must be armed before the call that opens the dialog,
            // since that call blocks until the dialog closes.
            var zamanlayici = new Timer { Interval = 200 };
            zamanlayici.Tick += (s, e) =>
            {
                T diyalog = Application.OpenForms.OfType<T>().FirstOrDefault();
                // Until a dialog of type T is open, each tick does nothing and the timer keeps
                // polling every 200 ms.
                if (diyalog == null) return;
                // Stopping first means the action runs on only one dialog, even if it opens
                // further dialogs.
                zamanlayici.Stop();
                TestOrtami.Bekle();
                try { @is(diyalog); }
                catch (Exception ex) { diyalogHatasi = ex; }
                if (!diyalog.IsDisposed) diyalog.Close();
            };
            zamanlayici.Start();
        }

        /// <summary>Chooses the row whose search text matches in a selection dialog.</summary>
        static Action<FrmYazdirmaSecenekleri> Sec(string aranan)
        {
            return d =>
            {
                // Typing the search text filters the grid, and the assertion requires that the
                // text matches exactly one row. For example, "ETİKETİ 2" matches only the renamed
                // test row and not the seeded "RAF ETİKETİ" or "YERLİ ÜRÜN RAF ETİKETİ".
                Alan<TextEdit>(d, "txtAra").Text = aranan;
                var izgara = Alan<DataGridView>(d, "dgvSecenekler");
                Assert.Equal(1, izgara.Rows.Count);
                // Making a cell of row 0 current is what marks that row as the choice before
                // btnSec is clicked.
                izgara.CurrentCell = izgara.Rows[0].Cells[1];
                Tikla(d, "btnSec");
            };
        }

        static object Deger(string sql, params object[] degerler)
        {
            // The values are bound in order as @P0, @P1 and so on, so each value's position must
            // match the placeholder in the SQL. The query's first column of the first row comes
            // back boxed in its database type.
            SqlHelper.BraneRioConn.CreateParameters(degerler.Length);
            for (int i = 0; i < degerler.Length; i++) SqlHelper.BraneRioConn.AddParameters(i, "@P" + i, degerler[i]);
            return SqlHelper.BraneRioConn.ExecuteScalar(CommandType.Text, sql);
        }

        /// <summary>
        /// Runs an unparameterised batch after sizing the parameter set to zero, the same
        /// CreateParameters-then-execute order that Deger uses.
        /// </summary>
        static void Calistir(string sql) { SqlHelper.BraneRioConn.CreateParameters(0); SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, sql); }

        static string Taslak(string dosyaAdi, string baslik)
        {
            // Eight hex characters of a new Guid keep the file names apart across runs. For
            // example, Taslak("etiket.repx", "Raf") gives %TEMP%\yazdirma17_<8 hex>_etiket.repx.
            string yol = Path.Combine(Path.GetTempPath(), "yazdirma17_" + Guid.NewGuid().ToString("N").Substring(0, 8) + "_" + dosyaAdi);
            // The title goes into the Title attribute as written. The tests later look for this
            // attribute to see whether the designer changed it.
            File.WriteAllText(yol, "<Report Title=\"" + baslik + "\"><Field Name=\"StokKodu\" Caption=\"STOK\" /></Report>");
            return yol;
        }

        static List<string> AnaFormda(string isleyici)
        {
            // GetUninitializedObject creates the main form without running its constructor, so the
            // handler runs on an object whose fields are all at their defaults.
            object anaForm = FormatterServices.GetUninitializedObject(typeof(FrmAnaForm));
            // The handlers' questions are answered Yes; what is left are the messages of the job.
            return TestOrtami.UIdaCalistir(() => Cagir(anaForm, isleyici), DialogResult.Yes).Where(m => !m.Contains("?")).ToList();
        }

        [Fact]
        public void EtiketParametresi_EklenirSecilirTasarlanirGuncellenirSilinir()
        {
            string yol = Taslak("etiket.repx", "Raf");
            int id = 0;
            byte[] tasarlanan = null;
            List<string> mesajlar = FormdaCalistir(() => new FrmYazdirmaParametreleri(), f =>
            {
                Alan<ButtonEdit>(f, "txtAciklama").Text = "TEST ETİKETİ";
                Alan<ButtonEdit>(f, "txtDosyaYolu").Text = yol;
                // The barcode type is set to 1 before adding, and the query at the end filters on
                // BarkodTipi=1, which shows that the update kept it.
                Alan<LookUpEdit>(f, "cmbBarkodTipi").EditValue = (byte)1;
                // The path typed by hand: its file is what is stored.
                Tikla(f, "btnEkle");
                Assert.Equal(File.ReadAllBytes(yol), (byte[])Deger("SELECT Taslak FROM YAZDIRMA_PARAMETRELERI WHERE Aciklama=@P0", "TEST ETİKETİ"));

                Alan<ButtonEdit>(f, "txtAciklama").Text = "TEST";
                // The selector is armed before the button handler opens it. The partial "TEST"
                // typed above is then replaced by the full text inside the selector.
                DiyalogdaCalistir(Sec("TEST ETİKETİ"));
                Cagir(f, "txtAciklama_ButtonClick");
                id = Alan<int>(f, "_YazdirmaParametreID");
                Assert.Equal(yol, Alan<ButtonEdit>(f, "txtDosyaYolu").Text);
                // A loaded record switches the form into update mode, and the Update button shows
                // this.
                Assert.True(Alan<SimpleButton>(f, "btnGuncelle").Visible);

                DiyalogdaCalistir<FrmXtraReportDesigner>(d =>
                {
                    // The designer's title box lives inside the design panel, so it is reached by
                    // two nested field lookups.
                    Alan<TextBox>(Alan<DevExpress.XtraReports.UserDesigner.XRDesignPanel>(d, "xrDesignPanel"), "baslik").Text = "Reyon Etiketi";
                    Tikla(d, "btnKaydet");
                });
                Tikla(f, "btnTasarim");
                // The designed bytes are read from the form after the designer has closed. They
                // are what btnGuncelle then writes to the database, and the query at the end
                // confirms this.
                tasarlanan = Alan<byte[]>(f, "taslak");
                Alan<ButtonEdit>(f, "txtAciklama").Text = "TEST ETİKETİ 2";
                Tikla(f, "btnGuncelle");
            });
            // The three messages appear in the order add, design save and update, with no message
            // from the dialogs in between.
            Assert.Equal(new[] { "Veriler Veritabanına Eklendi", "Taslak kaydedildi.", "Veriler veritabanında güncellendi" }, mesajlar);
            Assert.Contains("Title=\"Reyon Etiketi\"", Encoding.UTF8.GetString(tasarlanan));
            Assert.Equal("TEST ETİKETİ 2", Deger("SELECT Aciklama FROM YAZDIRMA_PARAMETRELERI WHERE YazdirmaParametreID=@P0 AND BarkodTipi=1", id));
            Assert.Equal(tasarlanan, (byte[])Deger("SELECT Taslak FROM YAZDIRMA_PARAMETRELERI WHERE YazdirmaParametreID=@P0", id));

            // "Etiket Taslaklarını Yükle": the seeded templates are missing and skipped; the changed file is read into its row.
            File.WriteAllText(yol, "<Report Title=\"Yeni\" />");
            // Both the success message and the missing-file warning appear, because the seeded
            // rows point under C:\Etiketler.
            Assert.Equal(new[] { "İşlem Başarılı.Tüm dosyalar veritabanına yüklendi.",
                "Bulunamayan taslak dosyası var. Lütfen taslak dosyanızı kontrol ediniz." }, AnaFormda("btnTasarimlariYukle_ItemClick"));
            Assert.Equal(File.ReadAllBytes(yol), (byte[])Deger("SELECT Taslak FROM YAZDIRMA_PARAMETRELERI WHERE YazdirmaParametreID=@P0", id));

            // Its template file gone, the record loads with a warning and an update fails: the stored template stays.
            byte[] saklanan = File.ReadAllBytes(yol);
            File.Delete(yol);
            mesajlar = FormdaCalistir(() => new FrmYazdirmaParametreleri(), f =>
            {
                DiyalogdaCalistir(Sec("ETİKETİ 2"));
                Cagir(f, "txtAciklama_ButtonClick");
                Tikla(f, "btnGuncelle");
                Assert.Equal(saklanan, (byte[])Deger("SELECT Taslak FROM YAZDIRMA_PARAMETRELERI WHERE YazdirmaParametreID=@P0", id));
                Tikla(f, "btnSil");
            });
            // Contains is used because the load warning also appears among the messages.
            Assert.Contains(mesajlar, m => m.StartsWith("Veriler Veritabanında Güncellenemedi"));
            // COUNT(1) comes back as a boxed int, so it compares equal to the literal 0 without
            // conversion.
            Assert.Equal(0, Deger("SELECT COUNT(1) FROM YAZDIRMA_PARAMETRELERI WHERE YazdirmaParametreID=@P0", id));
        }

        [Fact]
        public void EvrakParametresi_EklenirSecilirYuklenirSilinir()
        {
            string yol = Taslak("irsaliye.repx", "İrsaliye");
            int id = 0;
            List<string> mesajlar = FormdaCalistir(() => new FrmEvrakYazdirmaParametreleri(), f =>
            {
                Alan<ButtonEdit>(f, "txtAciklama").Text = "TEST İRSALİYE";
                Alan<ButtonEdit>(f, "txtDosyaYolu").Text = yol;
                // The (byte) cast matches the type stored in the column. Reading it back at the
                // end needs Convert.ToInt32, because a boxed byte never equals the int 4.
                Alan<LookUpEdit>(f, "cmbIslemTipi").EditValue = (byte)4;
                Tikla(f, "btnEkle");
                Assert.Equal(File.ReadAllBytes(yol), (byte[])Deger("SELECT Taslak FROM EVRAK_YAZDIRMA_PARAMETRELERI WHERE Aciklama=@P0", "TEST İRSALİYE"));
                DiyalogdaCalistir(Sec("İRSALİYE"));
                Cagir(f, "txtAciklama_ButtonClick");
                id = Alan<int>(f, "_EvrakYazdirmaParametreID");
                Assert.Equal(yol, Alan<ButtonEdit>(f, "txtDosyaYolu").Text);
            });
            Assert.Equal(new[] { "Veriler Veritabanına Eklendi" }, mesajlar);
            Assert.Equal(4, Convert.ToInt32(Deger("SELECT IslemTipi FROM EVRAK_YAZDIRMA_PARAMETRELERI WHERE EvrakYazdirmaParametreID=@P0", id)));

            File.WriteAllText(yol, "<Report Title=\"Sevk İrsaliyesi\" />");
            // Only the first message is checked, because the seeded document rows may add further
            // warnings.
            Assert.Equal("İşlem Başarılı.Tüm evrak dosyalar veritabanına yüklendi.", AnaFormda("btnEvrakTaslakDosyalariniYukle_ItemClick")[0]);
            Assert.Equal(File.ReadAllBytes(yol), (byte[])Deger("SELECT Taslak FROM EVRAK_YAZDIRMA_PARAMETRELERI WHERE EvrakYazdirmaParametreID=@P0", id));

            byte[] saklanan = File.ReadAllBytes(yol);
            File.Delete(yol);
            FormdaCalistir(() => new FrmEvrakYazdirmaParametreleri(), f =>
            {
                DiyalogdaCalistir(Sec("TEST İRSALİYE"));
                Cagir(f, "txtAciklama_ButtonClick");
                Assert.Equal(id, Alan<int>(f, "_EvrakYazdirmaParametreID"));
                // The selector closed without a choice leaves the loaded row.
                DiyalogdaCalistir<FrmYazdirmaSecenekleri>(d => { });
                Cagir(f, "txtAciklama_ButtonClick");
                Assert.Equal(id, Alan<int>(f, "_EvrakYazdirmaParametreID"));
                // Its template file gone, an update fails and the stored template stays.
                Tikla(f, "btnGuncelle");
                Assert.Equal(saklanan, (byte[])Deger("SELECT Taslak FROM EVRAK_YAZDIRMA_PARAMETRELERI WHERE EvrakYazdirmaParametreID=@P0", id));
                Tikla(f, "btnSil");
            });
            Assert.Equal(0, Deger("SELECT COUNT(1) FROM EVRAK_YAZDIRMA_PARAMETRELERI WHERE EvrakYazdirmaParametreID=@P0", id));
        }

        [Fact]
        public void SubeParametresi_EklenirSecilirSubelereKopyalanir()
        {
            // Counts every branch row, not only those made here.
            Func<object> satirSayisi = () => Deger("SELECT COUNT(1) FROM SUBE_YAZDIRMA_PARAMETRELERI");
            List<string> mesajlar = FormdaCalistir(() => new FrmSubeYazdirmaParametreleri(), f =>
            {
                Alan<LookUpEdit>(f, "cmbSube").EditValue = 1;
                Alan<LookUpEdit>(f, "cmbYazdirmaParametreleri").EditValue = 1;
                Alan<LookUpEdit>(f, "cmbYazdirmaParametreleriYerli").EditValue = 2;
                Alan<ComboBoxEdit>(f, "cmbCokluEtiketTipi").SelectedIndex = 0;
                // This row is not set at the branch. The copy made by the main form is asked about
                // instead and gets NOT_ASSIGNED as its printer.
                Alan<CheckEdit>(f, "chbSubedeAyarlansin").Checked = false;
                Alan<ButtonEdit>(f, "txtYaziciYolu").Text = "Zebra ZD420";
                Tikla(f, "btnEkle");
                DiyalogdaCalistir(Sec("KADIKÖY"));
                // The branch row is chosen by branch name, and the stored printer path coming back
                // shows that the saved row was loaded.
                Cagir(f, "txtId_ButtonClick");
                Assert.Equal("Zebra ZD420", Alan<ButtonEdit>(f, "txtYaziciYolu").Text);
            });
            Assert.Equal("Veriler Veritabanına Eklendi", mesajlar[0]);
            Assert.Equal(1, satirSayisi());

            // Both questions answered Yes: the copy for BEŞİKTAŞ asks for a printer at the branch.
            Assert.Equal("Güncelleme işlemi başarılı.1 adet yeni şube taslağı eklendi.", AnaFormda("btnYazdirmaSubelereUygula_ItemClick").Single());
            Assert.Equal("NOT_ASSIGNED", Deger("SELECT YaziciYolu FROM SUBE_YAZDIRMA_PARAMETRELERI WHERE Fk_Sube=2 AND Fk_YazdirmaParametresi=1 AND Fk_YerliYazdirmaParametresi=2"));
            // A second run finds every branch already holding a row, so nothing is copied.
            Assert.Equal("Taslağı olmayan şube bulunamadı.", AnaFormda("btnYazdirmaSubelereUygula_ItemClick").Single());

            // A third branch, while the two holding the pair differ in a label field: it receives one row, the first one's.
            Calistir("UPDATE SUBE_YAZDIRMA_PARAMETRELERI SET CokluEtiketTipi=1 WHERE Fk_Sube=2; INSERT INTO SUBELER (SubeNo, SubeAdi, DepoSiraNo) VALUES (3, N'ÜSKÜDAR ŞUBE', 4)");
            try
            {
                Assert.Equal("Güncelleme işlemi başarılı.1 adet yeni şube taslağı eklendi.", AnaFormda("btnYazdirmaSubelereUygula_ItemClick").Single());
                // The new branch gets 0, which is branch 1's value, not the 1 now held by branch
                // 2.
                Assert.Equal(0, Convert.ToInt32(Deger("SELECT CokluEtiketTipi FROM SUBE_YAZDIRMA_PARAMETRELERI WHERE Fk_Sube=(SELECT SubeID FROM SUBELER WHERE SubeNo=3)")));
            }
            finally
            {
                // Branch 3 and its rows are removed and branch 2 is restored even if an assertion
                // above fails, because the later steps expect exactly two branches.
                Calistir("DELETE FROM SUBE_YAZDIRMA_PARAMETRELERI WHERE Fk_Sube=(SELECT SubeID FROM SUBELER WHERE SubeNo=3); DELETE FROM SUBELER WHERE SubeNo=3; UPDATE SUBE_YAZDIRMA_PARAMETRELERI SET CokluEtiketTipi=0 WHERE Fk_Sube=2");
            }

            // The same pair again for a branch breaks the unique index (2601).
            mesajlar = FormdaCalistir(() => new FrmSubeYazdirmaParametreleri(), f =>
            {
                Alan<LookUpEdit>(f, "cmbSube").EditValue = 2;
                Alan<LookUpEdit>(f, "cmbYazdirmaParametreleri").EditValue = 1;
                Alan<LookUpEdit>(f, "cmbYazdirmaParametreleriYerli").EditValue = 2;
                Alan<ComboBoxEdit>(f, "cmbCokluEtiketTipi").SelectedIndex = 0;
                // Checking the box here does not avoid the duplicate, since the pair itself is
                // what the index refuses.
                Alan<CheckEdit>(f, "chbSubedeAyarlansin").Checked = true;
                Tikla(f, "btnEkle");
            });
            Assert.Equal(new[] { "Seçili etiket türleri seçili şube için daha önce eklenmiştir!" }, mesajlar);

            // A branch holding the same label with another domestic label cannot receive the copy: the index refuses it, nothing is added.
            Calistir("UPDATE SUBE_YAZDIRMA_PARAMETRELERI SET Fk_YerliYazdirmaParametresi=1 WHERE Fk_Sube=2");
            Assert.StartsWith("Kayıt sırasında hata meydana geldi.", AnaFormda("btnYazdirmaSubelereUygula_ItemClick").Single());
            // The failed copy adds no row, leaving only branch 1's and branch 2's.
            Assert.Equal(2, satirSayisi());
            // The table is emptied so later runs start without branch rows.
            Calistir("DELETE FROM SUBE_YAZDIRMA_PARAMETRELERI");
        }

        [Fact]
        public void DosyaKontrolleri()
        {
            string yol = Taslak("etiket.txt", "x");
            List<string> mesajlar = FormdaCalistir(() => new FrmYazdirmaParametreleri(), f =>
            {
                Alan<ButtonEdit>(f, "txtAciklama").Text = "UZANTI";
                Alan<LookUpEdit>(f, "cmbBarkodTipi").EditValue = (byte)0;
                // A path to a file that does not exist is rejected before its extension is looked
                // at.
                Alan<ButtonEdit>(f, "txtDosyaYolu").Text = yol + ".yok";
                Tikla(f, "btnEkle");
                Alan<ButtonEdit>(f, "txtDosyaYolu").Text = yol;
                // Once the file exists, the .txt extension is refused both by Add and by the
                // design button.
                Tikla(f, "btnEkle");
                Tikla(f, "btnTasarim");
            });
            Assert.Equal(new[] { "Dosya Bulunamadı", "Lütfen geçerli bir uzanti tipi seçiniz", "Lütfen XtraReport dosyası seçiniz." }, mesajlar);

            // A template that is not readable XML is reported and the designer closes.
            File.WriteAllText(yol, "bozuk");
            // The designer is opened directly on the broken file with ShowDialog, and the call
            // returns once the designer closes after its error.
            mesajlar = TestOrtami.UIdaCalistir(() => new FrmXtraReportDesigner(yol).ShowDialog());
            Assert.StartsWith("Taslak dosyası açılamadı.", mesajlar.Single());
            // The file must stay untouched, so opening a broken template never writes over it.
            Assert.Equal("bozuk", File.ReadAllText(yol));
        }
    }
}
