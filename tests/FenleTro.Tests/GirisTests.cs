/*
 * Checks login, the refused licence path and start-up jobs, partly in-process and partly by
 * launching a copy of the program. LisansServisi starts a Python service on a free loopback port
 * once for the test class. Hazirla makes that service the default web proxy and runs the program's
 * initialization chain once per process. DiyaloglarKapatilarakCalistir runs in-process actions on
 * an STA thread whose timer closes and records each modal dialog, so dialog texts become
 * assertions. The last two tests start a copied program under mono and judge it by the files it
 * leaves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using FenleTro.Classes;
using FenleTro.Forms;
using Microsoft.Win32;
using Xunit;
using static FenleTro.Tests.TestOrtami;

namespace FenleTro.Tests
{
    // Login (FrmGiris), the refused licence check, the main form in "Yönetim Paneli" mode and the
    // start-up jobs of Program.Main, against the SQL stand-in and the licence stand-in
    // (stubs/updateservice, started here and reached as the web proxy).
    public class LisansServisi : IDisposable
    {
        Process servis;

        public int Port { get; private set; }

        public LisansServisi()
        {
            // Port 0 lets the system choose a free port; the listener is stopped at once so that
            // the service can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            string dizin = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test folder until the script is found. The trailing '/' is trimmed
            // so that GetDirectoryName returns the parent folder, not the same one.
            while (!File.Exists(Path.Combine(dizin, "stubs", "updateservice", "updateservice.py")))
                dizin = Path.GetDirectoryName(dizin.TrimEnd('/'));
            servis = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1}", Path.Combine(dizin, "stubs", "updateservice", "updateservice.py"), Port)) { UseShellExecute = false });
            // Polls up to 100 times, 100 ms apart (about ten seconds), and returns on the first
            // accepted connection.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new Exception("lisans servisi başlamadı");
        }

        public void Dispose()
        {
            if (!servis.HasExited) servis.Kill();
        }
    }

    /// <summary>
    /// As a class fixture, one service starts before this class's first test and is disposed after
    /// its last.
    /// </summary>
    public class GirisTests : IClassFixture<LisansServisi>
    {
        readonly LisansServisi lisansServisi;

        public GirisTests(LisansServisi lisansServisi)
        {
            this.lisansServisi = lisansServisi;
        }

        /// <summary>
        /// Static, so initialization happens once per test process; the lock keeps tests running at
        /// the same time from doing it twice.
        /// </summary>
        static readonly object kilit = new object();
        static bool hazir;

        static string ProgramDizini { get { return Application.StartupPath; } }

        // The program reads its settings from Application.StartupPath (under dotnet test, the
        // test host's folder), so the built FenleTro.ini is put there. Error dialogs on the way
        // are closed and fail the test instead of blocking it.
        void Hazirla()
        {
            lock (kilit)
            {
                if (hazir) return;
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FenleTro.ini"), Path.Combine(ProgramDizini, "FenleTro.ini"), true);
                // Every web request of the program then goes to the licence service.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + lisansServisi.Port);
                bool acildi = false;
                List<string> hatalar = DiyaloglarKapatilarakCalistir(() =>
                    acildi = Ayarlar.InitializeSettings() && SqlHelper.OpenBraneRioConn() && Ayarlar.VeritabaniAyarlariGetir() && SqlHelper.CreateRepairUniqueValues() && SqlHelper.OpenMikroSysConn());
                Assert.Empty(hatalar);
                Assert.True(acildi);
                // Set only after the checks pass, so the next test retries a failed setup.
                hazir = true;
            }
        }

        // Runs the action on its own thread with a timer that answers every modal dialog
        // (message boxes, FrmLicencing, FrmSirketBilgisi) with Close, i.e. Cancel; returns
        // "title|text" of each dialog closed.
        static List<string> DiyaloglarKapatilarakCalistir(Action islem)
        {
            var kapatilanlar = new List<string>();
            Exception hata = null;
            var t = new Thread(() =>
            {
                // A Windows Forms timer on the action's thread ticks only while that thread pumps
                // messages. A modal dialog's loop does this, so the timer fires while the action
                // waits on a dialog.
                var zamanlayici = new System.Windows.Forms.Timer { Interval = 100 };
                zamanlayici.Tick += (s, e) =>
                {
                    // The last modal form in OpenForms is taken as the dialog on top.
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
                    if (f == null) return;
                    // Forms with a private msgbox_text field are recorded by that text and others
                    // by type name, e.g. "…|FrmLicencing".
                    FieldInfo metin = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    kapatilanlar.Add(f.Text + "|" + (metin != null ? metin.GetValue(f) : f.GetType().Name));
                    f.Close();
                };
                zamanlayici.Start();
                try { islem(); }
                catch (Exception ex) { hata = ex; }
                zamanlayici.Stop();
            });
            // Windows Forms needs a single-threaded apartment.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // Waits up to three minutes. An exception from the action is rethrown here, on the
            // test's thread, so it fails the test.
            Assert.True(t.Join(180000), "işlem bitmedi");
            if (hata != null) throw new Exception("işlem hatası", hata);
            return kapatilanlar;
        }

        static void Tikla(FrmGiris frm, string kullaniciAdi, string sifre)
        {
            Alan<TextBox>(frm, "txtKullaniciAdi").Text = kullaniciAdi;
            Alan<TextBox>(frm, "txtSifre").Text = sifre;
            Alan<Button>(frm, "btnGiris").PerformClick();
        }

        static int GirisLoguSayisi()
        {
            SqlHelper.BraneRioConn.CreateParameters(0);
            return Convert.ToInt32(SqlHelper.BraneRioConn.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM GIRIS_LOGLARI"));
        }

        [Fact]
        public void YanlisSifreVeBosAlanGirisYaptirmaz()
        {
            Hazirla();
            // Reset so that a successful login would show up as a change.
            Ayarlar.KullaniciId = 0;
            int loglar = GirisLoguSayisi();
            List<string> mesajlar = DiyaloglarKapatilarakCalistir(() =>
            {
                using (var frm = new FrmGiris())
                {
                    frm.Show();
                    // The first database offered must be the DEMO one.
                    Assert.Contains("DEMO", Alan<ComboBox>(frm, "cmbVeritabani").Items.Cast<object>().Select(x => x.ToString()).First());
                    Tikla(frm, "admin", "yanlis");
                    Tikla(frm, "admin", "");
                    Tikla(frm, "", "1234");
                    frm.Hide();
                }
            });

            // Each failure gives one warning, and neither KullaniciId nor the login log may
            // change.
            Assert.Equal(new[] { "Uyarı|Kullanıcı adı veya şifre hatalı.",
                                 "Uyarı|Lütfen kullanıcı adı, şifre ve veritabanı alanlarını doldurunuz.",
                                 "Uyarı|Lütfen kullanıcı adı, şifre ve veritabanı alanlarını doldurunuz." }, mesajlar);
            Assert.Equal(0, Ayarlar.KullaniciId);
            Assert.Equal(loglar, GirisLoguSayisi());
        }

        [Fact]
        public void SeedKullanicisiGirerLisansReddedilirAnaFormYonetimPanelindeAcilir()
        {
            Hazirla();
            int loglar = GirisLoguSayisi();
            string anaBaslik = null;
            // Company data already given, so the check goes on to GetUniqueValue of the stand-in.
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Software\AldaraOtomasyon"))
            {
                k.SetValue("Company", "DEMO TİCARET A.Ş.");
                k.SetValue("Branch", "MERKEZ");
                k.SetValue("TaxNumber", "1234567890");
            }
            // Without the module file the check must ask the service; the file's reappearance
            // below shows that the answer was written.
            File.Delete(UniqueValue.GetModuleFilePath());
            var gorunenSayfalar = new List<string>();
            // Each starts opposite to the expected value, so a run that stops early fails.
            bool tanimlarAdminIcin = false, tanimlarAdminDegilken = true, grupYenidenGorunur = false;
            List<string> mesajlar = DiyaloglarKapatilarakCalistir(() =>
            {
                var frm = new FrmGiris();
                frm.Show();
                Tikla(frm, "admin", "1234");
                // Pumps messages for about 400 ms so that the login finishes and the main form
                // opens; the timer closes any dialogs along the way.
                for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(20); }

                FrmAnaForm ana = Application.OpenForms.OfType<FrmAnaForm>().Single();
                RibbonControl ribbon = Alan<RibbonControl>(ana, "ribbon");
                gorunenSayfalar.AddRange(ribbon.Pages.Cast<RibbonPage>().Where(p => p.Visible).Select(p => p.Text));
                string[] tanimlar = { "btnSube", "btnKullanicilar", "btnKullaniciYetkileri", "btnKullaniciYetkiGruplari" };
                // Logged in as administrator, all four definition buttons must be fully visible.
                tanimlarAdminIcin = tanimlar.All(b => Alan<BarItem>(ana, b).Visibility == BarItemVisibility.Always);

                // The same rules for a user who is not an administrator hide the definition buttons.
                Ayarlar.AdminKullanici = false;
                typeof(FrmAnaForm).GetMethod("YetkileriUygula", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ana, null);
                tanimlarAdminDegilken = tanimlar.Any(b => Alan<BarItem>(ana, b).Visibility == BarItemVisibility.Always);
                Ayarlar.AdminKullanici = true;
                // Applied again (as the rights timer does), the group hidden above shows again.
                typeof(FrmAnaForm).GetMethod("YetkileriUygula", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ana, null);
                grupYenidenGorunur = Alan<RibbonPageGroup>(ana, "rpgKullaniciTanimlari").Visible;

                anaBaslik = ana.Text;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    f.Dispose();
            });

            // The seeded administrator is logged in on DEMO, with one new login log row and
            // stock-report rights.
            Assert.Equal(1, Ayarlar.KullaniciId);
            Assert.True(Ayarlar.AdminKullanici);
            Assert.Equal("DEMO", Ayarlar.VeritabaniKodu);
            Assert.Equal(loglar + 1, GirisLoguSayisi());
            Assert.True(KullaniciYetkileri.StokRaporlari);

            // Refused: the service's answer left the module file (modules 0000), the licence dialog
            // was cancelled and the program runs as the admin panel.
            Assert.True(File.Exists(UniqueValue.GetModuleFilePath()));
            Assert.DoesNotContain(mesajlar, m => m.EndsWith("|FrmSirketBilgisi"));
            Assert.Contains(mesajlar, m => m.EndsWith("|FrmLicencing"));
            Assert.Contains("Uyarı|Lisanssız olarak sadece admin paneli kullanabilirsiniz.", mesajlar);
            Assert.True(Ayarlar.SadeceAyarlariGoster);
            Assert.Contains("(Yönetim Paneli)", anaBaslik);
            Assert.Equal(new[] { "Ayarlar ve Tanımlar" }, gorunenSayfalar);
            Assert.True(tanimlarAdminIcin);
            Assert.False(tanimlarAdminDegilken);
            Assert.True(grupYenidenGorunur);
        }

        // A copy of the program folder, so that the program runs as its own process
        // (Application.StartupPath there); CokluOturum=1 lets it run beside any other copy.
        static string ProgramKopyasi()
        {
            // Each call gets a fresh temporary folder, so copies never share files.
            string program = Path.Combine(Path.GetTempPath(), "fenletro_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(program);
            foreach (string dosya in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(d => d.EndsWith(".dll") || d.EndsWith("FenleTro.exe") || d.EndsWith(".ini")))
                File.Copy(dosya, Path.Combine(program, Path.GetFileName(dosya)));
            File.WriteAllText(Path.Combine(program, "FenleTro.ini"), File.ReadAllText(Path.Combine(program, "FenleTro.ini")).Replace("CokluOturum=0", "CokluOturum=1"));
            return program;
        }

        static Process ProgramiBaslat(string program, string argumanlar)
        {
            var psi = new ProcessStartInfo("mono", "FenleTro.exe " + argumanlar) { WorkingDirectory = program, UseShellExecute = false };
            // MONO_IOMAP=all makes Mono accept paths that differ in letter case or use
            // backslashes.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        [Fact]
        public void RemoveArgumaniLisansDosyasiniSiler()
        {
            Hazirla();
            string program = ProgramKopyasi();
            string lisans = Path.Combine(program, "FenleTro.dat");
            // A dummy licence file is made read-only and hidden, so the program must delete it
            // despite those attributes.
            File.WriteAllText(lisans, "x");
            File.SetAttributes(lisans, FileAttributes.ReadOnly | FileAttributes.Hidden);

            // The program then shows "Lisans bilgisi kaldırıldı." and goes on to the login; it is
            // ended here once the file is gone.
            using (Process p = ProgramiBaslat(program, "remove"))
            {
                // Polls for up to 60 seconds and stops once the file is gone or the program has
                // exited.
                for (int i = 0; i < 600 && File.Exists(lisans) && !p.HasExited; i++) Thread.Sleep(100);
                bool silindi = !File.Exists(lisans);
                if (!p.HasExited) p.Kill();
                Assert.True(silindi, "lisans dosyası silinmedi");
            }
        }

        [Fact]
        public void VeritabaniSurumuYeniyseMerkezKlasoruyleGuncelleyiciBaslar()
        {
            Hazirla();
            string program = ProgramKopyasi();
            string merkez = Path.Combine(program, "merkez guncelleme");
            Directory.CreateDirectory(merkez);
            // The updater is replaced by a script that writes down its arguments.
            File.WriteAllText(Path.Combine(program, "AldaraOnlineUpdater.exe"), "#!/bin/sh\nprintf '%s\\n' \"$@\" > argumanlar.txt\n");
            Process.Start("chmod", "+x \"" + Path.Combine(program, "AldaraOnlineUpdater.exe") + "\"").WaitForExit();

            // Settings 1 and 3 are saved and restored in finally, whatever the program does.
            string eskiSurum = SqlHelper.AyarGetir(1), eskiKlasor = SqlHelper.AyarGetir(3);
            try
            {
                // A newer database version and an existing central folder must make the program
                // start the updater and exit within a minute.
                AyarYaz(1, "9.0.0.0");
                AyarYaz(3, merkez);
                using (Process p = ProgramiBaslat(program, ""))
                    Assert.True(p.WaitForExit(60000), "FenleTro kapanmadı");
            }
            finally
            {
                AyarYaz(1, eskiSurum);
                AyarYaz(3, eskiKlasor);
            }

            string argumanlar = Path.Combine(program, "argumanlar.txt");
            // The script may finish after the program exits, so its output is awaited for up to
            // five seconds.
            for (int i = 0; i < 50 && !File.Exists(argumanlar); i++) Thread.Sleep(100);
            // The updater must receive the central folder and the program's file name, one
            // argument per line.
            Assert.Equal(new[] { merkez, "FenleTro.exe" }, File.ReadAllLines(argumanlar));
        }

        /// <summary>
        /// Writes one AYARLAR value by id, used to set and then restore the version and folder
        /// settings.
        /// </summary>
        static void AyarYaz(int ayarID, string deger)
        {
            SqlHelper.BraneRioConn.CreateParameters(2);
            SqlHelper.BraneRioConn.AddParameters(0, "@AyarID", ayarID);
            SqlHelper.BraneRioConn.AddParameters(1, "@Deger", deger);
            SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "UPDATE AYARLAR SET Deger=@Deger WHERE AyarID=@AyarID");
        }
    }
}
