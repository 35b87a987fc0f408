/*
 * Copies the update folder's top-level files, and the files directly inside each of its
 * subfolders, into the application's startup directory. It then extracts every zip there whose
 * name contains GUNCELLEME and deletes it, and finally launches the named application and exits.
 * All of this runs on the UI thread from the Shown handler, so each step calls
 * Application.DoEvents to repaint the log list and progress bar. Log lines are ListBoxItem objects
 * painted in their own brush by the owner-draw handler, and on any failure the close button is
 * re-enabled so the form can be dismissed.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace AldaraOnlineUpdater
{
    public partial class FrmAna : Form
    {
        /// <summary>
        /// Source folder whose contents are copied over the startup directory.
        /// </summary>
        string guncellemeKlasoru = string.Empty;
        /// <summary>
        /// Name of the program to start after updating; left empty by the one-argument constructor,
        /// which means nothing is launched and the form stays open.
        /// </summary>
        string uygulamaIsmi = string.Empty;

        /// <summary>
        /// Pairs a log message with the brush it is drawn in; ToString returns the message so the
        /// list still has text for the item.
        /// </summary>
        public class ListBoxItem
        {
            Brush renk;

            public Brush Renk
            {
                get { return renk; }
                set { renk = value; }
            }

            string mesaj;

            public string Mesaj
            {
                get { return mesaj; }
                set { mesaj = value; }
            }


            public ListBoxItem(Brush renk, string mesaj)
            {
                Renk = renk;
                Mesaj = mesaj;
            }

            public override string ToString()
            {
                return Mesaj;
            }
        }

        public FrmAna(string guncellemeKlasoru)
        {
            this.InitializeComponent();
            this.guncellemeKlasoru = guncellemeKlasoru;
            // Owner drawing is what makes the DrawItem handler run and apply each item's brush;
            // without it items show as plain ToString text.
            lstLoglar.DrawMode = DrawMode.OwnerDrawFixed;
        }

        public FrmAna(string guncellemeKlasoru, string uygulamaIsmi)
        {
            this.InitializeComponent();
            this.guncellemeKlasoru = guncellemeKlasoru;
            this.uygulamaIsmi = uygulamaIsmi;
            lstLoglar.DrawMode = DrawMode.OwnerDrawFixed;
        }

        void GuncellemeIslemleri()
        {
            try
            {
                LogEkle("Uygulama güncellenirken lütfen bekleyiniz...", Brushes.DarkBlue);
                // Blocks the UI thread for five seconds before any file is touched.
                Thread.Sleep(5000);

                DirectoryInfo direktoryIcerik = new DirectoryInfo(this.guncellemeKlasoru);

                int sayi = 0;
                // If the folder holds no files the loop below never runs, so the zero divisor is
                // never used.
                int dosyaSayisi = direktoryIcerik.GetFiles().Length;

                // Klasördeki dosyaları kopyala
                foreach (FileInfo f in direktoryIcerik.GetFiles())
                {
                    if (f.Exists)
                    {
                        string kopyalanacakYeri = Path.Combine(Application.StartupPath, f.Name);
                        LogEkle(String.Format("'{0}' kopyalanıyor...", f.FullName), Brushes.DarkBlue);
                        f.CopyTo(kopyalanacakYeri, true);

                        LogEkle(String.Format("'{0}' kopyalandı.", f.FullName), Brushes.DarkGreen);
                    }

                    // The top-level copy fills 0 to 60; with 3 files the bar goes 20, 40, 60.
                    // Subfolder copying does not advance it, and the bar then jumps to 80.
                    this.pbDurum.Value = (int)(++sayi / (double)dosyaSayisi * 60);
                    Application.DoEvents();
                }

                // Güncelleme klasöründeki klasörleri kopyala
                foreach (DirectoryInfo k in direktoryIcerik.GetDirectories())
                {
                    string kopyalanacakYeri = Path.Combine(Application.StartupPath, k.Name);
                    if (!Directory.Exists(kopyalanacakYeri)) Directory.CreateDirectory(kopyalanacakYeri);

                    // Only files directly inside each subfolder are copied; deeper folders are not
                    // visited.
                    foreach (FileInfo f in k.GetFiles())
                    {
                        string kopyalanacakYeriTam = Path.Combine(kopyalanacakYeri, f.Name);
                        LogEkle(String.Format("'{0}' kopyalanıyor...", f.FullName), Brushes.DarkBlue);
                        f.CopyTo(kopyalanacakYeriTam, true);

                        LogEkle(String.Format("'{0}' kopyalandı.", f.FullName), Brushes.DarkGreen);
                    }
                }

                pbDurum.Value = 80;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                LogEkle(String.Format("Güncelleme sırasında hata oluştu: {0}", ex.Message), Brushes.DarkRed);
                this.ControlBox = true;
                return;
            }

            // Zips just copied from the update folder are found here as well, since they now sit
            // in the startup directory.
            DirectoryInfo uygulamaDizini = new DirectoryInfo(Application.StartupPath);

            // Çıkarma işlemleri
            try
            {
                foreach (FileInfo f in uygulamaDizini.GetFiles("*.zip"))
                {
                    // Contains is a case-sensitive match, so a lowercase name is not extracted.
                    if (f.Name.Contains("GUNCELLEME"))
                    {
                        LogEkle(String.Format("Arşivlenmiş {0} dosyası çıkartılıyor...", f.Name), Brushes.DarkBlue);

                        ArsiviCikart(f.FullName, Application.StartupPath);

                        LogEkle(String.Format("Arşivlenmiş {0} dosyası çıkartıldı.", f.Name), Brushes.DarkGreen);

                        // Deleting after extraction keeps the same archive from being applied on a
                        // later run.
                        f.Delete();

                        LogEkle(String.Format("{0} dosyası silindi.", f.Name), Brushes.DarkGreen);
                    }
                }

                pbDurum.Value = 90;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                LogEkle(String.Format("Dosya çıkarma sırasında hata oluştu: {0}", ex.Message), Brushes.DarkRed);
                this.ControlBox = true;
                return;
            }

            if (!string.IsNullOrEmpty(uygulamaIsmi))
            {
                LogEkle(String.Format("{0} başlatılıyor...", uygulamaIsmi), Brushes.DarkBlue);
                try
                {
                    // Güncelleme işleminden sonra direk çalıştırılacak program
                    Process pro = new Process();
                    // The program is resolved next to the executing assembly rather than through
                    // Application.StartupPath.
                    pro.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), uygulamaIsmi);
                    pro.StartInfo.WorkingDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    pro.Start();

                    pbDurum.Value = 100;
                    Application.DoEvents();

                    Thread.Sleep(1000);

                    // Exit is reached only after a successful launch. When no application name is
                    // given, the form stays open and its close button is shown.
                    Application.Exit();
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // Process.Start raises Win32Exception when the file cannot be found or
                    // started.
                    LogEkle(String.Format("Hata: {0} bulunamadı.", uygulamaIsmi), Brushes.DarkRed);
                    this.ControlBox = true;
                }
                catch (Exception ex)
                {
                    LogEkle("Hata: " + ex.Message, Brushes.DarkRed);
                    this.ControlBox = true;
                }
            }
            else
            {
                this.ControlBox = true;
            }
        }

        /// <summary>
        /// Every entry's resolved path must start with the target folder plus a trailing separator;
        /// the separator keeps a target "app" from matching a sibling such as "app2". An entry that
        /// escapes throws IOException, which the caller's extraction catch turns into a red log
        /// line, leaving files already written in place.
        /// </summary>
        private static void ArsiviCikart(string arsivYolu, string hedefKlasor)
        {
            string hedefTam = Path.GetFullPath(hedefKlasor);
            if (!hedefTam.EndsWith(Path.DirectorySeparatorChar.ToString())) hedefTam += Path.DirectorySeparatorChar;

            ZipFile zip = new ZipFile(arsivYolu);
            try
            {
                foreach (ZipEntry giris in zip)
                {
                    string hedefYol = Path.GetFullPath(Path.Combine(hedefTam, giris.Name));
                    if (!hedefYol.StartsWith(hedefTam, StringComparison.OrdinalIgnoreCase))
                        throw new IOException(String.Format("'{0}' arşiv girdisi hedef klasörün dışında.", giris.Name));

                    if (giris.IsDirectory)
                    {
                        Directory.CreateDirectory(hedefYol);
                        continue;
                    }
                    // Entries that are neither directories nor files are skipped.
                    if (!giris.IsFile) continue;

                    // An archive may list a file without a separate entry for its folder, so the
                    // parent is created first; File.Create overwrites an existing file.
                    Directory.CreateDirectory(Path.GetDirectoryName(hedefYol));
                    using (Stream kaynak = zip.GetInputStream(giris))
                    using (FileStream hedef = File.Create(hedefYol))
                    {
                        kaynak.CopyTo(hedef);
                    }
                }
            }
            finally
            {
                // Closing in finally releases the archive even when the path check throws, so the
                // caller can still delete or retry it.
                zip.Close();
            }
        }

        void LogEkle(string metin, Brush renk)
        {
            lstLoglar.Items.Add(new ListBoxItem(renk, metin));

            int visibleItems = lstLoglar.ClientSize.Height / lstLoglar.ItemHeight;
            // Keeps the newest line in view: a 248-pixel list with 14-pixel items holds 17 rows,
            // so at 20 items TopIndex becomes 4; with fewer items it clamps to 0.
            lstLoglar.TopIndex = Math.Max(lstLoglar.Items.Count - visibleItems + 1, 0);

            Application.DoEvents();
        }

        private void lstLoglar_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0) return; // if negative, there is nothing to draw, leave (happens when removing all items)

            // Every item comes from LogEkle, so the cast yields a ListBoxItem.
            ListBoxItem item = lstLoglar.Items[e.Index] as ListBoxItem; // Get the current item and cast it to ListBoxItem
            e.Graphics.DrawString(item.Mesaj, e.Font, item.Renk, e.Bounds, StringFormat.GenericDefault);
        }

        private void FrmAna_Shown(object sender, EventArgs e)
        {
            // Running from Shown lets the form appear before the synchronous update starts.
            this.GuncellemeIslemleri();
        }
    }
}
