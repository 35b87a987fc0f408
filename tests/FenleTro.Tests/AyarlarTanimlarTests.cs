/*
 * Drives the settings and definition forms of the main form's admin-panel mode by calling their
 * button handlers, then checks the database rows and the message texts the handlers produced.
 * AnaFormda builds the main form on the UI thread as the seeded administrator and returns the
 * messages shown. Ac calls a ribbon handler by reflection and returns the child form it opened.
 * Doldur and Esit read the same "Kolon=değer|..." strings, one to fill editors and one to compare
 * a row, so one string serves both data entry and the check. Tests that change shared rows put
 * them back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using FenleTro.Classes;
using FenleTro.Forms;
using Xunit;
using static FenleTro.Tests.TestOrtami;

namespace FenleTro.Tests
{
    // Ribbon page "Ayarlar ve Tanımlar" of the program as it runs unlicensed ("Yönetim Paneli"): the main form is built
    // after the seeded administrator's login, each button's handler is invoked and the form it opens is used.
    public class AyarlarTanimlarTests
    {
        /// <summary>
        /// Esit parses expected decimals with this culture, so "120,5" compares as 120.5 on any
        /// machine.
        /// </summary>
        static readonly CultureInfo Tr = new CultureInfo("tr-TR");
        // Answered "Yes" by TestOrtami.UIdaCalistir.
        const string Soru = "Verileri silmek istediğinize emin misiniz?";

        static void Yaz(string sql, params object[] adDeger)
        {
            SqlHelper.BraneRioConn.CreateParameters(adDeger.Length / 2);
            for (int i = 0; i < adDeger.Length; i += 2) SqlHelper.BraneRioConn.AddParameters(i / 2, (string)adDeger[i], adDeger[i + 1]);
            SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, sql);
        }

        // The main form in "Yönetim Paneli" mode; afterwards every form is disposed (closing the main form would exit).
        static List<string> AnaFormda(Action<FrmAnaForm> @is)
        {
            TestOrtami.Hazirla();
            Ayarlar.KullaniciId = 1; // the administrator, whatever user an earlier test logged in
            // The flag is saved for the finally below; true makes the main form open in the
            // settings-only mode whose page holds the buttons clicked here.
            bool sadeceAyarlar = Ayarlar.SadeceAyarlariGoster;
            Ayarlar.SadeceAyarlariGoster = true;
            try
            {
                // The returned list holds the texts of the message boxes shown during the action.
                // Questions are answered Yes, so the confirmation text Soru appears among them and
                // the tests filter it out.
                return TestOrtami.UIdaCalistir(() =>
                {
                    var ana = new FrmAnaForm();
                    try
                    {
                        ana.Show();
                        TestOrtami.Bekle();
                        @is(ana);
                    }
                    finally
                    {
                        // The open forms are copied to a list first, because disposing a form
                        // removes it from Application.OpenForms during the loop.
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                    }
                }, DialogResult.Yes);
            }
            finally { Ayarlar.SadeceAyarlariGoster = sadeceAyarlar; }
        }

        // Clicks the ribbon button (its handler) and returns the MDI child it opened.
        static T Ac<T>(FrmAnaForm ana, string buton) where T : Form
        {
            // The handler is found by the ribbon item's field name plus "_ItemClick" and called
            // with a null sender and null arguments. An unknown name makes GetMethod return null,
            // and the call then throws.
            typeof(FrmAnaForm).GetMethod(buton + "_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ana, new object[] { null, null });
            TestOrtami.Bekle();
            // Single fails unless the click opened exactly one child of type T. Each AnaFormda run
            // starts from a new main form, so no earlier child remains.
            return ana.MdiChildren.OfType<T>().Single();
        }

        // "Kolon=değer|..." into the definition form's editors (named after their columns).
        static void Doldur(Form f, string degerler)
        {
            // Pairs are split on '|' and then on '=', so values may contain neither. An empty
            // value is allowed: "KasaHesapKodu=" clears that editor.
            foreach (string[] kv in degerler.Split('|').Select(x => x.Split('=')))
            {
                // Controls.Find searches nested containers by Name, and Single requires exactly
                // one editor per column.
                Control c = f.Controls.Find(kv[0], true).Single();
                // Check boxes treat "1" as checked and anything else as unchecked. Lookups get an
                // integer key, so their value must parse as int. Other editors get the text as
                // written.
                if (c is CheckEdit) ((CheckEdit)c).Checked = kv[1] == "1";
                else if (c is LookUpEdit) ((LookUpEdit)c).EditValue = int.Parse(kv[1]);
                else c.Text = kv[1];
            }
        }

        /// <summary>
        /// "7" becomes the int 7 and "ayse" stays a string, so the query parameter fits a numeric
        /// or a text column.
        /// </summary>
        static object Deger(string v) { int i; return int.TryParse(v, out i) ? (object)i : v; }

        /// <summary>
        /// Compares each pair with the row by the stored value's runtime type. A bool is compared
        /// with "1". Text or DBNull is compared as a string; DBNull reads as "", so
        /// "KasaHesapKodu=" accepts NULL. Anything else is compared as a decimal, so
        /// "MagazaAlani=120,5" matches 120.5.
        /// </summary>
        static void Esit(string degerler, DataRow dr)
        {
            foreach (string[] kv in degerler.Split('|').Select(x => x.Split('=')))
            {
                object v = dr[kv[0]];
                if (v is bool) Assert.Equal(kv[1] == "1", v);
                else if (v is string || v is DBNull) Assert.Equal(kv[1], Convert.ToString(v));
                else Assert.Equal(decimal.Parse(kv[1], Tr), Convert.ToDecimal(v));
            }
        }

        // Clicks the record's list row, which loads it.
        static void Sec(Form f, object anahtar)
        {
            var dgv = (DataGridView)Alan(f, "dgvListe");
            // Equals also compares types, so the key must be boxed as the same type that the
            // grid's first cell holds.
            int satir = dgv.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.Equals(anahtar)).Index;
            // The click handler is declared on FrmTanimTemel, so it is looked up there and invoked
            // on the derived form for column 1 of the found row.
            typeof(FrmTanimTemel).GetMethod("dgvListe_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { dgv, new DataGridViewCellEventArgs(1, satir) });
        }

        /// <summary>
        /// Each row gives the button, the table, the key column, a column that identifies the new
        /// row, the values to add and the values to change. The SIPARIS_GRUPLARI and
        /// SIPARIS_STOKLARI rows lack the identifying column in their added values, so the row with
        /// the highest key is taken as the new one.
        /// </summary>
        [Theory]
        [InlineData("btnSube", "SUBELER", "SubeID", "SubeNo", "SubeNo=7|SubeAdi=ÜSKÜDAR ŞUBE|DepoSiraNo=4|MagazaAlani=120,5|Durum=1", "SubeAdi=ÜSKÜDAR MERKEZ|DepoSiraNo=1|Durum=0")]
        [InlineData("btnKasaTanimlari", "KASALAR", "KasaID", "KasaAdi", "KasaAdi=KASA 9|Fk_SubeID=2|Durum=1", "KasaAdi=KASA 9|Fk_SubeID=1|Durum=0")]
        [InlineData("btnOdemeTipleri", "ODEME_TIPLERI", "OdemeTipID", "OdemeTipID", "OdemeTipID=9|Aciklama=HEDİYE ÇEKİ|Fk_OdemeGrupID=5|HasilatDekontunaYaz=1|KasaHesapCinsi=0|KasaHesapKodu=120.01.009", "Aciklama=HEDİYE KARTI|HasilatDekontunaYaz=0|KasaHesapKodu=")]
        [InlineData("btnKullanicilar", "KULLANICILAR", "KullaniciID", "KullaniciAdi", "KullaniciAdi=ayse|Sifre=abc1|AdSoyad=Ayşe Yılmaz|Fk_YetkiGrupID=1|Admin=0", "AdSoyad=Ayşe Kaya|Admin=1")]
        [InlineData("btnKullaniciYetkiGruplari", "KULLANICI_YETKI_GRUPLARI", "YetkiGrupID", "Aciklama", "Aciklama=KASİYERLER", "Aciklama=KASA SORUMLULARI")]
        [InlineData("btnSiparisGruplari", "SIPARIS_GRUPLARI", "SiparisGrupID", "SiparisGrupID", "Aciklama=DONDURMA", "Aciklama=DONDURMA VE TATLI")]
        [InlineData("btnSiparisStoklari", "SIPARIS_STOKLARI", "SiparisStokID", "SiparisStokID", "Fk_SiparisGrupID=3|StokKodu=PATATES001", "Fk_SiparisGrupID=3|StokKodu=DETERJAN001")]
        public void Tanim_SatirEklenirDegistirilirSilinir(string buton, string tablo, string anahtar, string bulmaKolonu, string ekle, string degistir)
        {
            object id = null;
            List<string> mesajlar = AnaFormda(ana =>
            {
                var f = Ac<FrmTanimTemel>(ana, buton);
                Doldur(f, ekle);
                Tikla(f, "btnEkle");
                // Finds the entry for the identifying column; "SubeNo=7" becomes SUBELER WHERE
                // SubeNo=7 with the int 7.
                string bul = ekle.Split('|').FirstOrDefault(x => x.StartsWith(bulmaKolonu + "="));
                // Single requires the identifying value to match exactly one row; the MAX fallback
                // relies on the new row having the highest key.
                DataRow dr = bul != null
                    ? Brane("SELECT * FROM " + tablo + " WHERE " + bulmaKolonu + "=@V", "@V", Deger(bul.Substring(bul.IndexOf('=') + 1))).Rows.Cast<DataRow>().Single()
                    : Brane("SELECT * FROM " + tablo + " WHERE " + anahtar + "=(SELECT MAX(" + anahtar + ") FROM " + tablo + ")").Rows[0];
                Esit(ekle, dr);
                id = dr[anahtar];

                Sec(f, id);
                Assert.True(((Button)Alan(f, "btnGuncelle")).Visible);
                // Text before the first '=' names the first column, e.g. "SubeNo". A lookup is
                // compared by its EditValue and any other editor by its text.
                string ilk = ekle.Split('=')[0];
                Control c = f.Controls.Find(ilk, true).Single();
                Assert.Equal(dr[ilk].ToString(), Convert.ToString(c is LookUpEdit ? ((LookUpEdit)c).EditValue : c.Text));
                // Editors keep the loaded values, so only the columns in degistir change; the row
                // is then read again by key.
                Doldur(f, degistir);
                Tikla(f, "btnGuncelle");
                Esit(degistir, Brane("SELECT * FROM " + tablo + " WHERE " + anahtar + "=@ID", "@ID", id).Rows[0]);

                // The record is selected again so that btnSil acts on this row after the update.
                Sec(f, id);
                Tikla(f, "btnSil");
            });
            // The three results must appear in this order; every confirmation question is dropped
            // first.
            Assert.Equal(new[] { "Veriler Veritabanına Eklendi", "Veriler veritabanında güncellendi", "Veriler veritabanından silindi." }, mesajlar.Where(m => m != Soru));
            Assert.Empty(Brane("SELECT * FROM " + tablo + " WHERE " + anahtar + "=@ID", "@ID", id).Rows);
        }

        [Fact]
        public void Tanim_HataliVeyaKullanilanKayitKaydedilmezSilinmez()
        {
            int subeSayisi = Brane("SELECT * FROM SUBELER").Rows.Count, stokSayisi = Brane("SELECT * FROM SIPARIS_STOKLARI").Rows.Count;
            List<string> mesajlar = AnaFormda(ana =>
            {
                var sube = Ac<FrmSube>(ana, "btnSube");
                Doldur(sube, "SubeNo=8|DepoSiraNo=4|MagazaAlani=10");
                Tikla(sube, "btnEkle");
                // Editors keep earlier values, so this attempt has a name but the non-numeric
                // SubeNo "8a". The next attempt changes only SubeNo, to the existing 1.
                Doldur(sube, "SubeAdi=YENİ|SubeNo=8a");
                Tikla(sube, "btnEkle");
                Doldur(sube, "SubeNo=1");
                Tikla(sube, "btnEkle");
                Sec(sube, 1);
                Tikla(sube, "btnSil");

                var odeme = Ac<FrmOdemeTipleri>(ana, "btnOdemeTipleri");
                // This payment type is written to the revenue slip but has no account code, so it
                // is refused and OdemeTipID 8 is never saved.
                Doldur(odeme, "OdemeTipID=8|Aciklama=ÇEK|Fk_OdemeGrupID=5|KasaHesapCinsi=0|HasilatDekontunaYaz=1");
                Tikla(odeme, "btnEkle");

                var stok = Ac<FrmSiparisStoklari>(ana, "btnSiparisStoklari");
                // First an unknown stock code, then a code already in group 1; the group kept from
                // this line applies to both.
                Doldur(stok, "Fk_SiparisGrupID=1|StokKodu=YOK001");
                Tikla(stok, "btnEkle");
                Doldur(stok, "StokKodu=SUCUK001");
                Tikla(stok, "btnEkle");

                // Record 1 of each form is in use: the group has users, the user is the one logged
                // in, and the cashbox has cashier reconciliations.
                foreach (var ac in new Func<FrmTanimTemel>[] { () => Ac<FrmKullaniciYetkiGruplari>(ana, "btnKullaniciYetkiGruplari"), () => Ac<FrmKullanicilar>(ana, "btnKullanicilar"), () => Ac<FrmKasaTanimlari>(ana, "btnKasaTanimlari") })
                {
                    FrmTanimTemel f = ac();
                    Sec(f, 1);
                    Tikla(f, "btnSil");
                }
            });
            // Texts starting with "Girilen veri zaten mevcut!" carry more after that prefix, so
            // they are cut to it. Distinct then keeps each text once, in first-seen order.
            Assert.Equal(new[] {
                "Boş bırakılamaz! Alanları kontrol ediniz! (Şube Adı)", "Şube No alanına geçerli bir sayı giriniz.",
                "Girilen veri zaten mevcut!", "Şubeye tanımlı kasalar olduğu için şube silinemez.",
                "Hasılat dekontuna yazılacak ödeme tipi için hesap kodu giriniz.",
                "Stok kodu bulunamadı: YOK001", "Bu stok seçilen grupta zaten tanımlı.",
                "Bu gruba bağlı kullanıcılar olduğu için grup silinemez.", "Giriş yapmış olduğunuz kullanıcı silinemez.",
                "Kasaya ait kasiyer mutabakatları olduğu için kasa silinemez." },
                mesajlar.Where(m => m != Soru).Select(m => m.StartsWith("Girilen veri zaten mevcut!") ? "Girilen veri zaten mevcut!" : m).Distinct());
            Assert.Equal(subeSayisi, Brane("SELECT * FROM SUBELER").Rows.Count);
            Assert.Equal(stokSayisi, Brane("SELECT * FROM SIPARIS_STOKLARI").Rows.Count);
            Assert.Empty(Brane("SELECT * FROM ODEME_TIPLERI WHERE OdemeTipID=8").Rows);
        }

        [Fact]
        public void SifreDegistirilir_YeniSifreyleGirilir()
        {
            // Both start opposite to the expected result, so a run that never reaches the checks
            // fails.
            bool yeniyle = false, eskiyle = true;
            try
            {
                List<string> mesajlar = AnaFormda(ana =>
                {
                    var f = Ac<FrmSifreDegistirme>(ana, "btnSifreDegistirme");
                    // The attempts are: a wrong old password, a mismatched repeat, an empty new
                    // password, and finally a valid change from 1234 to 5678.
                    foreach (string[] s in new[] { new[] { "yanlis", "5678", "5678" }, new[] { "1234", "5678", "5679" }, new[] { "1234", "", "" }, new[] { "1234", "5678", "5678" } })
                    {
                        ((TextEdit)Alan(f, "txtEskiSifre")).Text = s[0];
                        ((TextEdit)Alan(f, "txtYeniSifre")).Text = s[1];
                        ((TextEdit)Alan(f, "txtYeniSifreTekrar")).Text = s[2];
                        Tikla(f, "btnKaydet");
                    }
                    Assert.True(f.IsDisposed);
                });
                // The list is compared unfiltered, so none of these steps may ask a question.
                Assert.Equal(new[] { "Eski şifrenizi yanlış girdiniz.", "Yeni şifre ile tekrarı aynı değil.", "Boş bırakılamaz! Alanları kontrol ediniz! ", "Şifreniz değiştirildi." }, mesajlar);
                eskiyle = FrmGiris.KullaniciDogrula("admin", "1234");
                yeniyle = FrmGiris.KullaniciDogrula("admin", "5678");
            }
            finally { Yaz("UPDATE KULLANICILAR SET Sifre='1234' WHERE KullaniciID=1"); }
            // Asserted only after the reset to '1234', the password other tests log in with.
            Assert.False(eskiyle);
            Assert.True(yeniyle);
        }

        [Fact]
        public void GenelAyarlar_KaydedilirVeProgramaOkunur()
        {
            // Every setting is saved so that the finally can write each value back.
            DataTable eski = Brane("SELECT AyarID, Deger FROM AYARLAR");
            try
            {
                List<string> mesajlar = AnaFormda(ana =>
                {
                    var f = Ac<FrmGeneralSettings>(ana, "btnGenelAyarlar");
                    Assert.Equal("DEMO TİCARET A.Ş.", f.Controls["ayar2"].Text);
                    Assert.Equal(0, ((LookUpEdit)f.Controls["ayar7"]).EditValue);
                    // "12" is neither 0, 1 nor seven digits of 0 and 1, so the first save is
                    // refused. "1100000" below is accepted.
                    f.Controls["ayar5"].Text = "12";
                    Tikla(f, "btnKaydet");
                    f.Controls["ayar2"].Text = "YENİ ŞİRKET LTD.";
                    f.Controls["ayar5"].Text = "1100000";
                    ((LookUpEdit)f.Controls["ayar7"]).EditValue = 1;
                    ((CheckEdit)f.Controls["ayar6"]).Checked = true;
                    Tikla(f, "btnKaydet");
                });
                Assert.Equal(new[] { "Son giriş hesaplama yöntemi 0, 1 ya da 0 ve 1'lerden oluşan 7 haneli bir değer olmalıdır.",
                                     "Ayarlar kaydedildi. Son giriş maliyeti seçimi programın bir sonraki açılışında uygulanır." }, mesajlar);
                // The second save must reach both AYARLAR and the static Ayarlar values for ayar2,
                // ayar5, ayar7 (index 1) and ayar6. Setting 14 stays "0".
                Assert.Equal("YENİ ŞİRKET LTD.", SqlHelper.AyarGetir(2));
                Assert.Equal("YENİ ŞİRKET LTD.", Ayarlar.SirketIsmi);
                Assert.Equal("1100000", Ayarlar.SonGirisHesaplamaYontemi);
                Assert.Equal(1, Ayarlar.SatisHesaplamaYontemiIndex);
                Assert.True(Ayarlar.SatinAlmaSartiTarihAraligiAl);
                Assert.Equal("0", SqlHelper.AyarGetir(14));
            }
            finally
            {
                // Each value is written back, then Ayarlar reloads them so that later tests see
                // the original settings.
                foreach (DataRow dr in eski.Rows) Yaz("UPDATE AYARLAR SET Deger=@D WHERE AyarID=@A", "@D", dr["Deger"], "@A", dr["AyarID"]);
                Ayarlar.VeritabaniAyarlariGetir();
            }
        }

        [Fact]
        public void YetkiAlininca_ButonYetkiYenilemesindeGizlenir()
        {
            // A user of group 1 (YÖNETİCİLER) who is not an administrator; the group loses "Kasa Tanımları".
            TestOrtami.Hazirla();
            // Without admin rights, the group's permissions decide what is shown; the rights are
            // loaded again for that state.
            Ayarlar.AdminKullanici = false;
            KullaniciYetkileri.YetkileriGetir();
            BarItemVisibility once = BarItemVisibility.Never, sonra = BarItemVisibility.Always, odemeSonra = BarItemVisibility.Never;
            try
            {
                List<string> mesajlar = AnaFormda(ana =>
                {
                    once = ((BarItem)Alan(ana, "btnKasaTanimlari")).Visibility;
                    var f = Ac<FrmKullaniciYetkileri>(ana, "btnKullaniciYetkileri");
                    ListItem.ChangeSelectedValue((ComboBox)Alan(f, "cmbKullaniciGrubu"), 1);
                    TestOrtami.Bekle(100);
                    var dgv = (DataGridView)Alan(f, "dgvKullaniciYetkileri");
                    // Right 14 is the one behind btnKasaTanimlari, as the visibility checks below
                    // show.
                    dgv.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["clmYetkiTanimID"].Value) == 14).Cells["clmYetkili"].Value = false;
                    Tikla(f, "btnKaydet");
                    // tmrYetkiKontrolu (5 s) reloads the permissions and applies them.
                    TestOrtami.Bekle(6000);
                    sonra = ((BarItem)Alan(ana, "btnKasaTanimlari")).Visibility;
                    odemeSonra = ((BarItem)Alan(ana, "btnOdemeTipleri")).Visibility;
                });
                Assert.Equal(new[] { "Yetkiler başarıyla kaydedildi." }, mesajlar);
            }
            finally
            {
                // All rights of group 1, the admin state and the loaded rights are put back
                // whatever the outcome.
                Yaz("UPDATE KULLANICI_YETKILERI SET Yetkili=1 WHERE Fk_YetkiGrupID=1");
                Ayarlar.AdminKullanici = true;
                KullaniciYetkileri.YetkileriGetir();
            }
            // Only the removed right's button is hidden; btnOdemeTipleri stays visible.
            Assert.Equal(BarItemVisibility.Always, once);
            Assert.NotEqual(BarItemVisibility.Always, sonra);
            Assert.Equal(BarItemVisibility.Always, odemeSonra);
            Assert.Equal(0, Ayarlar.YetkiUygulansin);
        }

        [Fact]
        public void YetkiEkrani_VazgecilenGrupDegisimiDegisikligiKorurSatirBasligiHataVermez()
        {
            object grup = null;
            bool yetkili = true;
            // The question is closed, i.e. declined.
            List<string> mesajlar = TestOrtami.Calistir(ana =>
            {
                var f = TestOrtami.Ac(ana, new FrmKullaniciYetkileri());
                var cmb = (ComboBox)Alan(f, "cmbKullaniciGrubu");
                var dgv = (DataGridView)Alan(f, "dgvKullaniciYetkileri");
                ListItem.ChangeSelectedValue(cmb, 1);
                TestOrtami.Bekle(100);
                DataGridViewRow satir = dgv.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["clmYetkiTanimID"].Value) == 14);
                satir.Cells["clmYetkili"].Value = false;
                // Switching to group 0 with the unsaved change raises the question. It is
                // declined, so the combo must stay on group 1 and the cell unticked.
                ListItem.ChangeSelectedValue(cmb, 0);
                TestOrtami.Bekle(100);
                grup = ((ListItem)cmb.SelectedItem).Value;
                yetkili = Convert.ToBoolean(satir.Cells["clmYetkili"].Value);
                // A click on a row header comes with column index -1 (Mono's grid raises no such click; the handler is called as .NET's would).
                typeof(FrmKullaniciYetkileri).GetMethod("dgvKullaniciYetkileri_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { dgv, new DataGridViewCellEventArgs(-1, 0) });
            });
            // The question is the only message, so the row-header click shows no error.
            Assert.Single(mesajlar);
            Assert.Equal("1", Convert.ToString(grup));
            Assert.False(yetkili);
        }

        [Fact]
        public void Bakim_YediGundenEskiLoglariSiler()
        {
            TestOrtami.Hazirla();
            DateTime sinir = SqlHelper.GetServerDate().AddDays(-7);
            // Other older rows are put back afterwards.
            DataTable eskiGiris = Brane("SELECT Fk_SubeID, Fk_KullaniciID, VeritabaniKodu, GirisTarihi FROM GIRIS_LOGLARI WHERE GirisTarihi<@T", "@T", sinir);
            DataTable eskiIslem = Brane("SELECT Fk_SubeID, Fk_KullaniciID, Fk_IslemID, Aciklama, IslemTarihi FROM ISLEM_LOGLARI WHERE IslemTarihi<@T", "@T", sinir);
            // Each table gets one marked row an hour before the limit and one an hour after it;
            // only the older row may be removed.
            Yaz("INSERT INTO GIRIS_LOGLARI (Fk_SubeID, Fk_KullaniciID, VeritabaniKodu, GirisTarihi) VALUES (0, 1, 'BAKIM', @Eski), (0, 1, 'BAKIM', @Yeni); " +
                  "INSERT INTO ISLEM_LOGLARI (Fk_SubeID, Fk_KullaniciID, Fk_IslemID, Aciklama, IslemTarihi) VALUES (1, 1, 1, 'BAKIM', @Eski), (1, 1, 1, 'BAKIM', @Yeni)",
                  "@Eski", sinir.AddHours(-1), "@Yeni", sinir.AddHours(1));
            List<string> islemler = null;
            try
            {
                // Empty: the maintenance run must show no message boxes.
                Assert.Empty(AnaFormda(ana =>
                {
                    // The ribbon's "Bakım" button, as shown on the only page of the "Yönetim Paneli".
                    IEnumerable<Control> Icindekiler(Control c) => c.Controls.Cast<Control>().SelectMany(x => Icindekiler(x).Prepend(x));
                    // Every nested control of the ribbon is searched, each one before its
                    // children, for the single visible button labelled "Bakım".
                    Icindekiler(Alan<RibbonControl>(ana, "ribbon")).OfType<Button>().Single(b => b.Visible && b.Text == "Bakım").PerformClick();
                    TestOrtami.Bekle();
                    var f = ana.MdiChildren.OfType<FrmBakim>().Single();
                    // The run button starts disabled; both cleanup options are ticked before it is
                    // clicked.
                    Assert.False(((Button)Alan(f, "btnBakimYap")).Enabled);
                    ((CheckBox)Alan(f, "chbGirisLoglariniTemizle")).Checked = true;
                    ((CheckBox)Alan(f, "chbIslemLoglariniTemizle")).Checked = true;
                    Tikla(f, "btnBakimYap");
                    islemler = ((ListBox)Alan(f, "lstYapilanIslemler")).Items.Cast<string>().ToList();
                }));
                // Each log kind reports its start and end in this order. Of the marked rows, only
                // the one after the limit remains in each table.
                Assert.Equal(new[] { "Giriş logları siliniyor...", "Giriş logları silindi.", "İşlem logları siliniyor...", "İşlem logları silindi." }, islemler);
                Assert.Empty(Brane("SELECT * FROM GIRIS_LOGLARI WHERE GirisTarihi<@T", "@T", sinir).Rows);
                Assert.Empty(Brane("SELECT * FROM ISLEM_LOGLARI WHERE IslemTarihi<@T", "@T", sinir).Rows);
                Assert.Single(Brane("SELECT * FROM GIRIS_LOGLARI WHERE VeritabaniKodu='BAKIM'").Rows);
                Assert.Single(Brane("SELECT * FROM ISLEM_LOGLARI WHERE Aciklama='BAKIM'").Rows);
            }
            finally
            {
                // Marked rows are removed and the older rows saved above are inserted again with
                // their values.
                Yaz("DELETE FROM GIRIS_LOGLARI WHERE VeritabaniKodu='BAKIM'; DELETE FROM ISLEM_LOGLARI WHERE Aciklama='BAKIM'");
                foreach (DataRow dr in eskiGiris.Rows)
                    Yaz("INSERT INTO GIRIS_LOGLARI (Fk_SubeID, Fk_KullaniciID, VeritabaniKodu, GirisTarihi) VALUES (@S, @K, @V, @T)", "@S", dr[0], "@K", dr[1], "@V", dr[2], "@T", dr[3]);
                foreach (DataRow dr in eskiIslem.Rows)
                    Yaz("INSERT INTO ISLEM_LOGLARI (Fk_SubeID, Fk_KullaniciID, Fk_IslemID, Aciklama, IslemTarihi) VALUES (@S, @K, @I, @A, @T)", "@S", dr[0], "@K", dr[1], "@I", dr[2], "@A", dr[3], "@T", dr[4]);
            }
        }
    }
}
