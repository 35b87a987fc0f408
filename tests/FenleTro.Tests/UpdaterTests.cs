/*
 * Checks the updater executable from outside and through its window. The first test builds a
 * temporary application folder holding the updater, its libraries and a start script. It runs the
 * updater under mono with an update folder and checks three things: plain files are copied over,
 * the zip is extracted and not left behind, and the script is started. The other test creates the
 * window on its own STA thread. It pumps messages until the close box appears, which marks a
 * finished run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AldaraOnlineUpdater;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace FenleTro.Tests
{
    public class UpdaterTests
    {
        static string YeniKlasor()
        {
            // A Guid in the name keeps each run's folder separate.
            string yol = Path.Combine(Path.GetTempPath(), "updtest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(yol);
            return yol;
        }

        [Fact]
        public void GuncellemeKlasoruKopyalanirZipAcilirVeProgramBaslatilir()
        {
            string uygulama = YeniKlasor(), guncelleme = YeniKlasor();
            string testDizini = AppDomain.CurrentDomain.BaseDirectory;
            // The updater runs from the application folder as its working directory, so it needs
            // its libraries beside it.
            foreach (string dosya in Directory.GetFiles(testDizini, "AldaraOnlineUpdater.exe").Concat(Directory.GetFiles(testDizini, "*.dll")))
                File.Copy(dosya, Path.Combine(uygulama, Path.GetFileName(dosya)));
            // The script leaves a marker file, so the restart can be seen.
            File.WriteAllText(Path.Combine(uygulama, "Baslat.sh"), "#!/bin/sh\necho calisti > baslatildi.txt\n");
            // Makes the script executable, and waits for that to finish before the updater runs.
            Process.Start("chmod", "+x \"" + Path.Combine(uygulama, "Baslat.sh") + "\"").WaitForExit();

            File.WriteAllText(Path.Combine(guncelleme, "a.txt"), "yeni a");
            Directory.CreateDirectory(Path.Combine(guncelleme, "alt"));
            File.WriteAllText(Path.Combine(guncelleme, "alt", "b.txt"), "yeni b");
            // The zip's entry is expected to be extracted into the application folder and the zip
            // itself not copied there.
            using (var zip = new ZipOutputStream(File.Create(Path.Combine(guncelleme, "X_GUNCELLEME.zip"))))
            {
                zip.PutNextEntry(new ZipEntry("c.txt"));
                byte[] icerik = System.Text.Encoding.UTF8.GetBytes("zipten c");
                zip.Write(icerik, 0, icerik.Length);
            }

            // Arguments are the update folder and the program to start after updating.
            var psi = new ProcessStartInfo("mono", string.Format("AldaraOnlineUpdater.exe \"{0}\" \"Baslat.sh\"", guncelleme))
            {
                WorkingDirectory = uygulama,
                UseShellExecute = false
            };
            using (Process p = Process.Start(psi))
            {
                Assert.True(p.WaitForExit(60000), "güncelleyici kapanmadı");
                Assert.Equal(0, p.ExitCode);
            }

            Assert.Equal("yeni a", File.ReadAllText(Path.Combine(uygulama, "a.txt")));
            Assert.Equal("yeni b", File.ReadAllText(Path.Combine(uygulama, "alt", "b.txt")));
            Assert.Equal("zipten c", File.ReadAllText(Path.Combine(uygulama, "c.txt")));
            Assert.False(File.Exists(Path.Combine(uygulama, "X_GUNCELLEME.zip")));
            // The script may run after the updater exits, so the marker is polled for up to 50 ×
            // 100 ms = 5 s.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(uygulama, "baslatildi.txt")); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(Path.Combine(uygulama, "baslatildi.txt")), "program yeniden başlatılmadı");
        }

        /// <summary>Shows the updater window and pumps its messages until its close button is shown (30 s at most).</summary>
        static FrmAna Calistir(Func<FrmAna> yeni)
        {
            FrmAna form = null;
            Exception hata = null;
            var t = new Thread(() =>
            {
              try
              {
                form = yeni();
                form.Show();
                DateTime son = DateTime.Now.AddSeconds(30);
                // ControlBox is the finish signal; the loop also stops after 30 s, so Join below
                // cannot hang.
                while (!form.ControlBox && DateTime.Now < son)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
              }
              catch (Exception ex) { hata = ex; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            // Exceptions thrown on the UI thread are carried back and fail the test here.
            Assert.Null(hata);
            return form;
        }

        [Fact]
        public void HataylaYaDaBaslatilacakProgramsizBitinceKapatmaDugmesiAcilir()
        {
            // A folder that does not exist must end in a logged error and an enabled close box.
            FrmAna form = Calistir(() => new FrmAna(Path.Combine(Path.GetTempPath(), "yok_" + Guid.NewGuid().ToString("N")), "Baslat.sh"));
            Assert.True(form.ControlBox);
            var liste = (ListBox)typeof(FrmAna).GetField("lstLoglar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.Contains(liste.Items.Cast<object>(), i => i.ToString().StartsWith("Güncelleme sırasında hata oluştu:"));

            // Started with the update folder alone: nothing to start afterwards, the window can be closed.
            Assert.True(Calistir(() => new FrmAna(YeniKlasor())).ControlBox);
        }
    }
}
