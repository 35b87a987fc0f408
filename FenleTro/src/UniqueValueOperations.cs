/*
 * Decides at startup whether the program runs licensed, on a timed trial, or in settings-only
 * mode, and it can also pull an application update. ValueControl drives the check. It first asks
 * the remote service through GetServiceUniqueValue, then reads the local licence and module files,
 * and then works out the trial end date from a hidden demo file that is mirrored in the
 * UNIQUE_VALUES table. ChangeEndDate writes both copies of that date. The static endDate and
 * secondValueExisting fields carry the trial state from ValueControl to later EndDateControl
 * calls. GetServiceUniqueValue may download files and hand them to the external updater through
 * CopyFile and GuncellemeAraciniCalistir.
 */
namespace FenleTro
{
    using DevExpress.XtraEditors;
    using FenleTro.Classes;
    using FenleTro.Forms;
    using FenleTro.UpdateService;
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Management;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Holds only static members, so all callers in the process share one end date, one trial flag
    /// and one service proxy.
    /// </summary>
    internal class UniqueValueOperations
    {
        /// <summary>
        /// Passed as the first argument of every web-service call in this class.
        /// </summary>
        internal const string SERI_NO = "YOUR_SERIAL_NO";
        internal const short APP_ID = 3;
        /// <summary>
        /// A single proxy shared by all calls; the AldaraUpdateService property resets its Url on
        /// every access.
        /// </summary>
        private static AldaraUpdateWebService aldaraUpdateService = new AldaraUpdateWebService();
        /// <summary>
        /// Starting end date, with the time set to the last second of the day; it stays in force
        /// until ValueControl or ChangeEndDate replaces it.
        /// </summary>
        private static DateTime endDate = new DateTime(1899, 12, 30, 23, 59, 59);
        /// <summary>
        /// Update files are written under this folder, keeping their sub-folders, and the folder is
        /// deleted again when no update is launched.
        /// </summary>
        internal static string UPDATE_DIR = Path.Combine(Application.StartupPath, "Updates");
        /// <summary>
        /// True while the program runs on the trial period. It makes EndDateControl act and keeps
        /// the licence code out of service requests.
        /// </summary>
        private static bool secondValueExisting = false;

        /// <summary>
        /// Turns a day count into an absolute end date counted from the database server's clock, so
        /// a trial of 30 days ends 30 days after the server's current time. It does nothing unless
        /// Ayarlar.DemoVarmi is true.
        /// </summary>
        private static void ChangeEndDate(UniqueValue localUniqueValue, string uniqueID, bool dbDateInfoFound, FileInfo dateFileInfo, int dayCount)
        {
            if (Ayarlar.DemoVarmi)
            {
                ChangeEndDate(localUniqueValue, uniqueID, dbDateInfoFound, dateFileInfo, SqlHelper.GetServerDate().AddDays((double)dayCount));
            }
        }

        /// <summary>
        /// Stores a new trial end in memory, in the hidden demo file and, when the database did not
        /// already hold it, in UNIQUE_VALUES. It does nothing unless Ayarlar.DemoVarmi is true, so
        /// endDate keeps its old value in that case.
        /// </summary>
        private static void ChangeEndDate(UniqueValue localUniqueValue, string uniqueID, bool dbDateInfoFound, FileInfo dateFileInfo, DateTime _endDate)
        {
            if (Ayarlar.DemoVarmi)
            {
                endDate = _endDate;
                // The plain text is 14 digits of date and time followed by the machine ID.
                // ValueControl later runs EnDeCrypt on the file contents and expects this same
                // layout back: it takes the date from the first 14 characters and compares the
                // rest with the ID.
                string s = string.Format("{0:yyyyMMddHHmmss}{1}", endDate, uniqueID);
                string value = localUniqueValue.EnDeCrypt(s);
                if (dateFileInfo.Exists)
                {
                    // Hidden or read-only attributes are cleared first, because otherwise the
                    // delete and the rewrite could fail on the hidden file.
                    dateFileInfo.Attributes &= ~(FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.Archive);
                    dateFileInfo.Delete();
                }
                StreamWriter writer = dateFileInfo.CreateText();
                writer.Write(value);
                writer.Close();
                dateFileInfo.Attributes |= FileAttributes.Hidden;
                // The old row is deleted before the new one is written, so the table keeps one
                // demo row per machine ID; the row stores the cipher text in hex form.
                if (!dbDateInfoFound)
                {
                    RemoveUniqueValueDB(uniqueID);
                    SqlHelper.DemoVerisiYaz(uniqueID, UniqueValue.StrToHexStr(value));
                }
            }
        }

        /// <summary>
        /// Downloads one update file and writes it below UPDATE_DIR. Any failure is logged and
        /// rethrown, so the download loop in GetServiceUniqueValue stops and that method's catch
        /// returns 1.
        /// </summary>
        private static void CopyFile(string servisDosyaYolu)
        {
            FileStream stream = null;
            byte[] file = null;
            try
            {
                // The service path is cut down to its part after the update-folder marker, and
                // that relative part may include sub-folders.
                string sadeceDosyaIsminiAl = SadeceDosyaIsminiAl(servisDosyaYolu);
                CommonHelper.WriteLog("CopyFile()", string.Format("{0} kopyalanıyor...", sadeceDosyaIsminiAl));
                // The whole file comes back as one byte array and is written in a single call.
                file = AldaraUpdateService.GetFile(SERI_NO, servisDosyaYolu);
                string path = Path.Combine(UPDATE_DIR, sadeceDosyaIsminiAl);
                // A file name from the service that leads outside the update folder is refused.
                if (!Path.GetFullPath(path).StartsWith(Path.GetFullPath(UPDATE_DIR) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                    throw new IOException(string.Format("'{0}' güncelleme klasörünün dışında.", sadeceDosyaIsminiAl));
                if (!string.IsNullOrEmpty(path))
                {
                    CommonHelper.CreateParentFolder(path);
                    stream = new FileStream(path, FileMode.Create);
                    stream.Write(file, 0, file.Length);
                    CommonHelper.WriteLog("CopyFile()", string.Format("{0} kopyalandı.", sadeceDosyaIsminiAl));
                }
            }
            catch (Exception exception)
            {
                CommonHelper.WriteLog("CopyFile()", string.Format("HATA: {0}", exception.Message));
                throw;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                    file = null;
                }
            }
        }

        /// <summary>
        /// Copies the demo record for this machine from the database into the hidden demo file, so
        /// the database copy wins over a local one. It returns true as soon as the table holds a
        /// non-empty value, even if rewriting the file fails afterwards, because every error is
        /// swallowed.
        /// </summary>
        internal static bool GetDateInfoFromDB(string uniqueID)
        {
            bool hasdata = false;
            try
            {
                // The table stores the demo text as hex; it is turned back into the same text that
                // ChangeEndDate wrote to the file.
                string s = UniqueValue.HexStrToStr(SqlHelper.DemoVerisiOku(uniqueID));
                if (!string.IsNullOrEmpty(s))
                {
                    hasdata = true;
                    FileInfo info = new FileInfo(UniqueValue.GetDemoFilePath());
                    if (info.Exists)
                    {
                        info.Attributes &= ~(FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.Archive);
                        info.Delete();
                    }
                    StreamWriter writer = info.CreateText();
                    writer.Write(s);
                    writer.Close();
                    info.Attributes |= FileAttributes.Hidden;
                }
            }
            catch
            {
            }
            // False means no usable row was found, and the caller then pushes its local file into
            // the database.
            return hasdata;
        }

        /// <summary>
        /// Meant for repeated checks while the program is running. It only does something during a
        /// trial (secondValueExisting) whose end, measured by the server clock, has already passed.
        /// </summary>
        internal static void EndDateControl()
        {
            if (secondValueExisting && (SqlHelper.GetServerDate() > endDate))
            {
                MessageBox.Show("Deneme süresi sona ermiştir. Lütfen lisans kodu giriniz.", "Deneme Süresi Sona Erdi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                FrmLicencing licencing = new FrmLicencing(false, true);
                licencing.ShowDialog();
                // If no licence is entered the program exits. Otherwise the trial flag is cleared,
                // so later calls stay silent.
                if (!licencing.lisansDurumu)
                {
                    Application.Exit();
                }
                else
                {
                    secondValueExisting = false;
                }
            }
        }

        /// <summary>
        /// Talks to the licence service and returns 0, 1 or 2. It returns 0 when the service
        /// answers but company data is missing or the reply is empty, and 2 when an update has been
        /// started and the program told to exit. It returns 1 in every other case, including an
        /// unreachable service or an exception. Only the first check (ilkKontrol) acts on the
        /// reply.
        /// </summary>
        private static byte GetServiceUniqueValue(UniqueValue localUniqueValue, string uniqueID, FileInfo demoDosyasi, string kod, string kod2, string modulesCode, bool guncellemeKontrolu, bool ilkKontrol = false)
        {
            try
            {
                // If the service cannot be reached, the whole exchange is skipped and the method
                // returns 1, so the local files decide alone.
                if (AldaraUpdateService.IsAlive())
                {
                    string str5;
                    DateTime time;
                    string company = string.Empty;
                    string branch = string.Empty;
                    string taxNumber = string.Empty;
                    // Company, branch and tax number are kept under a sub-key of the current
                    // user's Software key. The sub-key is created empty on first run.
                    RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
                    RegistryKey subKey = key.OpenSubKey("AldaraOtomasyon");
                    if (subKey == null)
                    {
                        subKey = key.CreateSubKey("AldaraOtomasyon");
                    }
                    else
                    {
                        company = (string)subKey.GetValue("Company");
                        branch = (string)subKey.GetValue("Branch");
                        taxNumber = (string)subKey.GetValue("TaxNumber");
                    }
                    // Any missing value brings up the company form. Company and branch are
                    // required, and a blank tax number is still accepted and saved.
                    if ((string.IsNullOrEmpty(company) || string.IsNullOrEmpty(branch)) || string.IsNullOrEmpty(taxNumber))
                    {
                        FrmSirketBilgisi sirketBilgisi = new FrmSirketBilgisi(company, branch, taxNumber);
                        sirketBilgisi.ShowDialog();
                        company = sirketBilgisi.SirketIsmi;
                        branch = sirketBilgisi.SubeIsmi;
                        taxNumber = sirketBilgisi.SirketVkn;
                        if (string.IsNullOrEmpty(company) || string.IsNullOrEmpty(branch))
                        {
                            return 0;
                        }
                        // The sub-key is opened again with write access, because the earlier
                        // OpenSubKey call without a flag is read-only and SetValue would fail on
                        // it.
                        subKey = key.OpenSubKey("AldaraOtomasyon", true);
                        subKey.SetValue("Company", company);
                        subKey.SetValue("Branch", branch);
                        subKey.SetValue("TaxNumber", taxNumber);
                    }
                    Machine machineInfo = FingerPrint.GetMachineInfo();
                    // The machine fingerprint from UniqueValue replaces the code that FingerPrint
                    // returned, so the service sees the same ID that the local files are checked
                    // against.
                    machineInfo.MachineCode = localUniqueValue.FingerPrintValue;
                    machineInfo.CompanyName = company;
                    machineInfo.BranchName = branch;
                    machineInfo.TaxNumber = taxNumber;
                    PresentValue presentValue = null;
                    presentValue = new PresentValue();
                    presentValue.ApplicationID = 3;
                    // During a trial no licence code is sent; the second code (the module string)
                    // is always sent.
                    presentValue.Code = secondValueExisting ? string.Empty : kod;
                    presentValue.Code2 = kod2;
                    presentValue.CurrentVersion = CommonHelper.AssemblyVersion;
                    // DateTime.MinValue, which ValueControl sets for a demo file of another
                    // machine, is sent as the base date instead.
                    presentValue.Date = (endDate == DateTime.MinValue) ? new DateTime(1899, 12, 30) : endDate;
                    presentValue.Modules = modulesCode;
                    presentValue.ControlOnly = ilkKontrol;
                    string uniqueValue = AldaraUpdateService.GetUniqueValue(SERI_NO, machineInfo, presentValue);
                    // The reply is a semicolon-separated list. Field 0 is a status, field 1 a
                    // number, field 2 a licence code or a yyyyMMdd date, field 3 a yyyyMMdd date
                    // that limits updates, field 4 the module code, and field 5 a message for
                    // status 5.
                    string[] strArray = uniqueValue.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    // Replies with fewer than four fields on the first check are ignored, and the
                    // method returns 1.
                    if (ilkKontrol && (strArray.Length >= 4))
                    {
                        FileInfo info = new FileInfo(UniqueValue.GetLicenceFilePath());
                        int num2 = 0;
                        int num3 = 0;
                        int num4 = 0;
                        // The local licence file is always removed first, so after this block only
                        // status 1 leaves a licence behind.
                        if (info.Exists)
                        {
                            info.Attributes &= ~(FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.Archive);
                            info.Delete();
                        }
                        // Statuses 0 and 3 reset the trial end to the base date, and status 5 does
                        // the same and also shows field 5. All of these go through ChangeEndDate,
                        // so they only take effect under the demo setting.
                        if ((strArray[0] == "0") || (strArray[0] == "3"))
                        {
                            ChangeEndDate(localUniqueValue, uniqueID, false, demoDosyasi, new DateTime(1899, 12, 30));
                        }
                        else if (strArray[0] == "1")
                        {
                            // Dashes are stripped from the code before it is stored, and this
                            // value also becomes the code saved with the temp code below.
                            kod = strArray[2].Replace("-", "");
                            localUniqueValue.AddLicence(kod);
                        }
                        else if (strArray[0] == "2")
                        {
                            // Field 2 is read as yyyyMMdd and the time is set to 23:59:59.
                            // Unparsable digits stay 0, so the DateTime constructor throws and the
                            // catch below logs it.
                            str5 = strArray[2].ToString().Substring(0, 4);
                            int.TryParse(str5, out num2);
                            str5 = strArray[2].ToString().Substring(4, 2);
                            int.TryParse(str5, out num3);
                            str5 = strArray[2].ToString().Substring(6, 2);
                            int.TryParse(str5, out num4);
                            time = new DateTime(num2, num3, num4, 23, 59, 59);
                            ChangeEndDate(localUniqueValue, uniqueID, false, demoDosyasi, time);
                        }
                        else if (strArray[0] == "5")
                        {
                            ChangeEndDate(localUniqueValue, uniqueID, false, demoDosyasi, new DateTime(1899, 12, 30));
                            MessageBox.Show(strArray[5], "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        // The module file is replaced by the module code from the reply, whatever
                        // the status was.
                        modulesCode = strArray[4];
                        FileInfo info2 = new FileInfo(UniqueValue.GetModuleFilePath());
                        if (info2.Exists)
                        {
                            info2.Attributes &= ~(FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.Archive);
                            info2.Delete();
                        }
                        localUniqueValue.AddModuleInfo(modulesCode);
                        // Updates are only looked for when the caller asks for date control.
                        if (guncellemeKontrolu)
                        {
                            num2 = 0;
                            num3 = 0;
                            num4 = 0;
                            // Field 3 is parsed like field 2. Updates are allowed only while the
                            // server date is on or before the last second of that day.
                            str5 = strArray[3].ToString().Substring(0, 4);
                            int.TryParse(str5, out num2);
                            str5 = strArray[3].ToString().Substring(4, 2);
                            int.TryParse(str5, out num3);
                            str5 = strArray[3].ToString().Substring(6, 2);
                            int.TryParse(str5, out num4);
                            time = new DateTime(num2, num3, num4, 23, 59, 59);
                            if (SqlHelper.GetServerDate() <= time)
                            {
                                UpdateInfo applicationUpdateInfo = AldaraUpdateService.GetApplicationUpdateInfo(SERI_NO, 3);
                                if (((applicationUpdateInfo != null) && (applicationUpdateInfo.Version != CommonHelper.AssemblyVersion)) && (MessageBox.Show("Güncelleme bulundu, şimdi uygulansın mı?", "Güncelleme Yapılsın mı", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                                {
                                    long num5 = 0L;
                                    // When the temp-code table can be prepared and field 1 parses
                                    // as a long, that number is stored together with the licence
                                    // code before the download starts.
                                    if (SqlHelper.CreateTempCodes() && long.TryParse(strArray[1], out num5))
                                    {
                                        SqlHelper.TempCodeYaz(num5, kod);
                                    }
                                    if (!Directory.Exists(UPDATE_DIR))
                                    {
                                        Directory.CreateDirectory(UPDATE_DIR);
                                    }
                                    foreach (string str7 in applicationUpdateInfo.FileList)
                                    {
                                        CopyFile(str7);
                                    }
                                    // A successful launch ends the program and returns 2, so
                                    // ValueControl stops at once.
                                    if (GuncellemeAraciniCalistir(true))
                                    {
                                        Application.Exit();
                                        return 2;
                                    }
                                }
                            }
                            // Reached when no update was needed, the user declined, or the updater
                            // did not start; the downloaded files are removed.
                            if (Directory.Exists(UPDATE_DIR))
                            {
                                Directory.Delete(UPDATE_DIR, true);
                            }
                        }
                    }
                    else if (uniqueValue == string.Empty)
                    {
                        return 0;
                    }
                }
            }
            catch (Exception exception)
            {
                CommonHelper.WriteLog("Service()", string.Format("EXCEPTION: {0}", exception.Message));
            }
            // Exceptions are only logged, so a failed exchange looks the same to the caller as a
            // successful one.
            return 1;
        }

        /// <summary>
        /// Starts the external updater and returns true once the process has started. When isOnline
        /// is false and the start fails, it runs the login form in its place.
        /// </summary>
        internal static bool GuncellemeAraciniCalistir(bool isOnline)
        {
            try
            {
                // The two quoted arguments are the folder with the new files (the download folder
                // when online, otherwise Ayarlar.MerkezGuncellemeYolu) and the program's
                // executable name built from the assembly product name.
                new Process { StartInfo = { FileName = Path.Combine(Application.StartupPath, "AldaraOnlineUpdater.exe"), WorkingDirectory = Application.StartupPath, Arguments = string.Format("\"{0}\" \"{1}.exe\"", isOnline ? UPDATE_DIR : Ayarlar.MerkezGuncellemeYolu, CommonHelper.AssemblyProduct) } }.Start();
                // Waits briefly after starting the updater and before the caller exits the
                // program.
                Thread.Sleep(100);
                return true;
            }
            catch (Win32Exception)
            {
                MessageBox.Show("Güncelleme aracı bulunamadı.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The offline path has no other form running yet, so the login form is started
                // with Application.Run to keep the program going.
                if (!isOnline)
                {
                    Application.Run(new FrmGiris());
                }
                return false;
            }
            catch (Exception exception)
            {
                MessageBox.Show("Bilinmeyen bir hata nedeniyle güncelleme aracı başlatılamadı.\r\nHata: " + exception.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (!isOnline)
                {
                    Application.Run(new FrmGiris());
                }
                return false;
            }
        }

        /// <summary>
        /// Applies a reset code. The code is hex text that EnDeCrypt turns into 18 characters: a
        /// yyyyMMdd start date, a yyyyMMdd end date and two digits for the number of new trial
        /// days.
        /// </summary>
        internal static void RemoveUniqueValue(string code)
        {
            try
            {
                UniqueValue value2 = new UniqueValue();
                string str = value2.EnDeCrypt(UniqueValue.HexStrToStr(code));
                // Example layout: 8 start digits, then 8 end digits, then "30", for 18 characters
                // in total. Any other length is refused before any parsing.
                if (str.Length != 0x12)
                {
                    MessageBox.Show("Geçersiz kod girişi yaptınız. İşleminiz iptal edildi.", "Geçersiz Kod", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // The start date begins at midnight and the end date runs to 23:59:59, so the
                    // code works on both boundary days, inclusive.
                    DateTime time = new DateTime(Convert.ToInt32(str.Substring(0, 4)), Convert.ToInt32(str.Substring(4, 2)), Convert.ToInt32(str.Substring(6, 2)));
                    DateTime time2 = new DateTime(Convert.ToInt32(str.Substring(8, 4)), Convert.ToInt32(str.Substring(12, 2)), Convert.ToInt32(str.Substring(14, 2))).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0);
                    // Substring(16, 2) gives the new trial length, which ChangeEndDate adds to the
                    // server date. For example, "30" means the trial ends 30 days from now.
                    int index = Convert.ToInt32(str.Substring(0x10, 2));
                    DateTime serverDate = SqlHelper.GetServerDate();
                    // Outside the window the code is rejected as expired, and nothing is changed.
                    if ((serverDate >= time) && (serverDate <= time2))
                    {
                        // All demo rows for every machine are cleared, and then the local demo and
                        // licence files are deleted.
                        SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "TRUNCATE TABLE UNIQUE_VALUES");
                        FileInfo info = new FileInfo(UniqueValue.GetDemoFilePath());
                        if (info.Exists)
                        {
                            info.Attributes &= ~(FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.Archive);
                            info.Delete();
                        }
                        FileInfo info2 = new FileInfo(UniqueValue.GetLicenceFilePath());
                        if (info2.Exists)
                        {
                            info2.Attributes &= ~(FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.Archive);
                            info2.Delete();
                        }
                        string uniqueID = value2.ReducedFingerPrintValue;
                        RemoveUniqueValueDB(uniqueID);
                        // The deleted demo file is written again with the new end date, and
                        // because false is passed the database row is written again too.
                        ChangeEndDate(value2, uniqueID, false, info, index);
                        MessageBox.Show("Sıfırlama işleminiz tamamlandı.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Girilen kod zaman aşımına uğramıştır. İşleminiz iptal edildi.", "Geçersiz Kod", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (FormatException)
            {
                // Non-digit characters in the decrypted text make Convert.ToInt32 throw
                // FormatException, and that case gets the same message as a wrong length.
                MessageBox.Show("Geçersiz kod girişi yaptınız. İşleminiz iptal edildi.", "Geçersiz Kod", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Bilinmeyen hata meydana geldi.\r\nHata: " + exception.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Deletes the demo row for one machine ID. Errors are swallowed, so callers continue
        /// either way.
        /// </summary>
        private static void RemoveUniqueValueDB(string uniqueID)
        {
            try
            {
                SqlHelper.BraneRioConn.CreateParameters(0);
                // The trigger named UNIQUE_VALUES_D_U on the table is switched off around the
                // delete and switched back on afterwards.
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "DISABLE TRIGGER UNIQUE_VALUES_D_U ON UNIQUE_VALUES");
                SqlHelper.BraneRioConn.CreateParameters(1);
                SqlHelper.BraneRioConn.AddParameters(0, "@UniqueID", uniqueID);
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "DELETE FROM UNIQUE_VALUES WHERE UniqueID=@UniqueID");
                // CreateParameters is called before each statement to set the parameter count for
                // that statement (0 or 1).
                SqlHelper.BraneRioConn.CreateParameters(0);
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "ENABLE TRIGGER UNIQUE_VALUES_D_U ON UNIQUE_VALUES");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the path after the last "_Updates\" marker, which is 9 characters long. For
        /// example, "a_Updates\bin\x.dll" gives "bin\x.dll"; a path without the marker gives an
        /// empty string.
        /// </summary>
        private static string SadeceDosyaIsminiAl(string dosyaYolu)
        {
            int index = dosyaYolu.LastIndexOf("_Updates\\");
            if (index >= 0)
            {
                return dosyaYolu.Substring(index + 9);
            }
            return string.Empty;
        }

        /// <summary>
        /// Main licence check, which returns whether the program may run fully. The order matters.
        /// The service is asked first, because it may rewrite the licence, module and demo files.
        /// Then the local files are read, then the trial is checked, then the licence form is shown
        /// if needed, then the service is asked a second time if the first reply had no data, and
        /// finally the module settings are applied.
        /// </summary>
        internal static bool ValueControl(bool dateControl = true)
        {
            string uniqueID;
            string str3;
            string str4;
            bool lisansDurumuTekrar = false;
            bool lisanslimi = false;
            byte num = 0;
            UniqueValue localUniqueValue = new UniqueValue();
            uniqueID = localUniqueValue.ReducedFingerPrintValue;
            FileInfo demoDosyasi = new FileInfo(UniqueValue.GetDemoFilePath());
            str3 = string.Empty;
            str4 = string.Empty;
            // Default module string, used when there is no module file or it cannot be read.
            string str5 = "FFFF";
            try
            {
                // The first call is the control call, and it may start an update. A result of 2
                // means the program is already exiting.
                num = GetServiceUniqueValue(localUniqueValue, uniqueID, demoDosyasi, str3, str4, str5, dateControl, true);
                if (num == 2)
                {
                    return false;
                }
                // The licence file text loses one trailing CRLF and is hex-encoded before
                // IsLicenceValid checks it; an invalid file is deleted.
                FileInfo info = new FileInfo(UniqueValue.GetLicenceFilePath());
                if (info.Exists)
                {
                    lisansDurumuTekrar = true;
                    StreamReader reader = info.OpenText();
                    str3 = reader.ReadToEnd();
                    if ((str3.Length >= 4) && (str3.Substring(str3.Length - 2, 2) == "\r\n"))
                    {
                        str3 = str3.Remove(str3.Length - 2);
                    }
                    str3 = UniqueValue.StrToHexStr(str3);
                    reader.Close();
                    lisanslimi = localUniqueValue.IsLicenceValid(str3);
                    if (!lisanslimi)
                    {
                        str3 = string.Empty;
                        info.Attributes &= ~(FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.Archive);
                        info.Delete();
                    }
                }
                else
                {
                    lisanslimi = false;
                }
            }
            catch
            {
                lisanslimi = false;
            }
            // The module file is handled the same way. If GetModulesString gives nothing back, the
            // file is deleted and the module string becomes empty.
            FileInfo info2 = new FileInfo(UniqueValue.GetModuleFilePath());
            if (info2.Exists)
            {
                StreamReader reader2 = info2.OpenText();
                str4 = reader2.ReadToEnd();
                if ((str4.Length >= 4) && (str4.Substring(str4.Length - 2, 2) == "\r\n"))
                {
                    str4 = str4.Remove(str4.Length - 2);
                }
                str4 = UniqueValue.StrToHexStr(str4);
                reader2.Close();
                str5 = localUniqueValue.GetModulesString(str4);
                if (string.IsNullOrEmpty(str5))
                {
                    str4 = string.Empty;
                    info2.Attributes &= ~(FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.Archive);
                    info2.Delete();
                }
            }
            // Without a valid licence the trial decides. When dateControl is false, the trial is
            // skipped and the licence form is shown.
            if (!lisanslimi)
            {
                if (dateControl)
                {
                    // The database copy is written to the local file first, so the file read below
                    // reflects the database whenever it has a row.
                    bool hasdata = GetDateInfoFromDB(uniqueID);
                    try
                    {
                        if (demoDosyasi.Exists)
                        {
                            StreamReader reader3 = demoDosyasi.OpenText();
                            string pass = reader3.ReadToEnd();
                            if ((pass.Length >= 4) && (pass.Substring(pass.Length - 2, 2) == "\r\n"))
                            {
                                pass = pass.Remove(pass.Length - 2);
                            }
                            string localHash = localUniqueValue.EnDeCrypt(pass);
                            reader3.Close();
                            // If the database had no row, the local file is uploaded so both
                            // copies match.
                            if (!hasdata)
                            {
                                RemoveUniqueValueDB(uniqueID);
                                SqlHelper.DemoVerisiYaz(uniqueID, UniqueValue.StrToHexStr(pass));
                            }
                            // At least 15 characters are needed: 14 date digits plus at least one
                            // character of machine ID.
                            if (localHash.Length < 15)
                            {
                                MessageBox.Show("Demo bilgileriniz geçersizdir.", "Geçersiz Demo Bilgileri", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }
                            else if (localHash.Substring(14) == uniqueID)
                            {
                                // The first 14 characters are parsed as yyyyMMddHHmmss into the
                                // trial end.
                                int year = Convert.ToInt32(localHash.Substring(0, 4));
                                int month = Convert.ToInt32(localHash.Substring(4, 2));
                                int day = Convert.ToInt32(localHash.Substring(6, 2));
                                int hour = Convert.ToInt32(localHash.Substring(8, 2));
                                int minute = Convert.ToInt32(localHash.Substring(10, 2));
                                int second = Convert.ToInt32(localHash.Substring(12, 2));
                                endDate = new DateTime(year, month, day, hour, minute, second);
                            }
                            else
                            {
                                // A demo file that belongs to another machine sets the end to the
                                // earliest date, so the trial counts as expired.
                                endDate = DateTime.MinValue;
                                MessageBox.Show("Demo bilgileriniz geçersizdir.", "Geçersiz Demo Bilgileri", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            // With no demo file a new 30-day trial is started; this only takes
                            // effect under the demo setting.
                            ChangeEndDate(localUniqueValue, uniqueID, hasdata, demoDosyasi, 30);
                        }
                    }
                    catch (Exception exception)
                    {
                        CommonHelper.WriteLog("ValueControl()", string.Format("HATA: {0}", exception.Message));
                        MessageBox.Show("Demo bilgileri okunurken hata meydana geldi. Hata:" + exception.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                // The trial is still running while the server date has not passed endDate.
                if (dateControl && (SqlHelper.GetServerDate() <= endDate))
                {
                    lisanslimi = true;
                    secondValueExisting = true;
                    // Days left, rounded up. For example, an end 3 days and 5 hours away gives
                    // Days 3 and so 4, which shows the warning for 4 days. Warnings appear at 7
                    // days or fewer.
                    int num4 = (endDate - SqlHelper.GetServerDate()).Days + 1;
                    if (num4 == 0)
                    {
                        MessageBox.Show("Deneme süresi bugün dolacaktır.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (num4 <= 7)
                    {
                        MessageBox.Show(string.Format("Deneme süresi {0} gün içinde dolacaktır.", num4), "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    if (dateControl)
                    {
                        MessageBox.Show("Deneme süresi sona ermiştir.", "Deneme Süresi Sona Erdi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        secondValueExisting = false;
                    }
                    // The licence form's result becomes the return value. The first argument tells
                    // the form whether a licence file existed before the check.
                    FrmLicencing licencing = new FrmLicencing(lisansDurumuTekrar, false);
                    licencing.ShowDialog();
                    lisanslimi = licencing.lisansDurumu;
                }
            }
            // A 0 from the first call means no usable reply, so the service is asked again and
            // this time gets the licence and module codes that were just read.
            if (num == 0)
            {
                GetServiceUniqueValue(localUniqueValue, uniqueID, demoDosyasi, str3, str4, str5, dateControl);
            }
            // The module string is applied whether or not the program is licensed.
            ModulYonetimi.DegerleriAyarla(str5);
            // Equal to "not licensed and the server date is past endDate". In that case the
            // program is switched to showing only settings.
            if (!(lisanslimi || !(SqlHelper.GetServerDate() > endDate)))
            {
                Ayarlar.SadeceAyarlariGoster = true;
                MessageBox.Show("Lisanssız olarak sadece admin paneli kullanabilirsiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return lisanslimi;
        }

        /// <summary>
        /// Looks up a customer by tax number through the service. On error it shows the message and
        /// returns an empty string.
        /// </summary>
        internal static string TaxCustomer(string TaxNumber)
        {
            string str = "";
            try
            {
                str = AldaraUpdateService.GetCustomer(SERI_NO, TaxNumber);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Bilinmeyen hata meydana geldi.\r\nHata: " + exception.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return str;
        }

        /// <summary>
        /// Every get and set sets the service Url again. When a debugger is attached, a different
        /// host is used.
        /// </summary>
        internal static AldaraUpdateWebService AldaraUpdateService
        {
            get
            {
                aldaraUpdateService.Url = "http://portal.update-host.example:3891/Service.asmx";
                if (Debugger.IsAttached)
                    aldaraUpdateService.Url = "http://192.168.2.192:3891/Service.asmx";
                return aldaraUpdateService;
            }
            set
            {
                aldaraUpdateService = value;
                aldaraUpdateService.Url = "http://portal.update-host.example:3891/Service.asmx";
                if (Debugger.IsAttached)
                    aldaraUpdateService.Url = "http://192.168.2.192:3891/Service.asmx";
            }
        }

        public static DateTime EndDate
        {
            get
            {
                return endDate;
            }
            set
            {
                endDate = value;
            }
        }

        /// <summary>
        /// Read and written from outside as well, and it shares the same flag that EndDateControl
        /// and the service requests use.
        /// </summary>
        internal static bool SecondValueExisting
        {
            get
            {
                return secondValueExisting;
            }
            set
            {
                secondValueExisting = value;
            }
        }
    }
}
