/*
 * Starts the desktop application by loading settings, refusing a second running copy unless
 * multiple sessions are allowed, and handling the optional remove and r arguments. It then opens
 * both database connections and compares the program version with the database version. Each step
 * must succeed before the next one runs, and only a comparison result of 0 or 1 opens FrmGiris.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using FenleTro.Forms;

namespace FenleTro.Classes
{
    static class Program
    {
        /// <summary>
        /// Uygulamanın ana giriş noktası.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // These two calls must come before any form or message box is created, and the checks
            // below may already show one.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // If the settings cannot be loaded, Main returns before any logging, database or form
            // work.
            if (!Ayarlar.InitializeSettings())
            {
                Application.Exit();
                return;
            }

            // Çoklu oturum kontrolü
            if (!Ayarlar.CokluOturum && Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)).Count() > 1)
            {
                // The process count includes this process, so a count above 1 means another copy
                // with the same executable name is already running.
                MessageBox.Show("Uygulama daha önce çalıştırılmış.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // FindWindow matches a top-level window by its exact title and returns 0 when
                // there is none. A found window is shown and brought to the front.
                int hwnd = PInvokeHelper.FindWindow(null, "BraneRio Merkez");
                if (hwnd != 0)
                {
                    IntPtr ptr = new IntPtr(hwnd);
                    PInvokeHelper.ShowWindow(ptr, 9);
                    PInvokeHelper.SetForegroundWindow(ptr);
                }

                Application.Exit();
                return;
            }

            CommonHelper.WriteLog("Ana Form", "Program başlatıldı...");

            // The single argument remove, in any letter case, deletes the licence file. The
            // read-only attribute is cleared first because a read-only file cannot be deleted this
            // way. Startup then continues as normal.
            if (args.Length == 1 && args[0].ToLower() == "remove")
            {
                try
                {
                    FileInfo fiLicence = new FileInfo(Lisanslama.GetLicenceFilePath());
                    if (fiLicence.Exists)
                    {
                        fiLicence.Attributes &= ~FileAttributes.ReadOnly & ~FileAttributes.Hidden & ~FileAttributes.Archive;
                        fiLicence.Delete();

                        MessageBox.Show("Lisans bilgisi kaldırıldı.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Lisans mevcut değil.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch
                {
                    MessageBox.Show("İşlem sırasında hata meydana geldi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // With the arguments r and a value, the trimmed value is removed once the first
            // connection opens, and the condition below opens that connection again.
            if (args.Length == 2 && args[0].ToLower() == "r")
            {
                if (SqlHelper.OpenBraneRioConn())
                    CommonHelper.RemoveUniqueValue(args[1].Trim());
            }

            // The && chain stops at the first false, so database settings are read only after the
            // first connection opens.
            if (SqlHelper.OpenBraneRioConn() && Ayarlar.VeritabaniAyarlariGetir() && SqlHelper.CreateRepairUniqueValues() && SqlHelper.OpenMikroSysConn())
            {
                // A result of 1 starts the login form after a warning naming both versions. A
                // result of -1 runs GuncellemeAraciniCalistir(false) instead, and any value below
                // -1 ends Main with no form.
                sbyte sonuc = CommonHelper.SurumKarsilastir(CommonHelper.AssemblyVersion, Ayarlar.DbVersion);
                if (sonuc >= 0)
                {
                    if(sonuc == 1)
                    {
                        MessageBox.Show(string.Format("Program sürümü ile veritabanı sürümü uyuşmamaktadır.\r\nProgram sürümü: {0}, Veritabanı Sürümü: {1}\r\nLütfen DMSServer programını çalıştırınız.", CommonHelper.AssemblyVersion, Ayarlar.DbVersion), "Sürümler Uyumsuz", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    Application.Run(new FrmGiris());
                }
                else if (sonuc == -1)
                {
                    CommonHelper.GuncellemeAraciniCalistir(false);
                }
            }
            else
            {
                Application.Exit();
            }
        }
    }

    public enum DataProvider
    {
        Oracle = 0,
        SqlServer = 1,
        OleDb = 2,
        Odbc = 3
    }

    public enum FireSayimFarki
    {
        Fire = 0,
        SayimFarki = 1
    }

    /// <summary>
    /// Numbering starts at 1, so this enum's default value 0 matches no member.
    /// </summary>
    public enum LogIslemTipleri
    {
        StokGuncelleme = 1,
        TeraziAktarimi = 2,
        RafEtiketiBasimi = 3,
        CariKartBasimi = 4
    }
}
