/*
 * Static helpers for a WinForms/DevExpress client: form field checks and resets, number and text
 * formatting, file dialogs, grid layout files, Crystal Reports logon, an updater launcher, and
 * demo/licence file handling. The two largest routines compute an average purchase price per stock
 * code from a remote STOK_HAREKETLERI table through SqlHelper.UzakMikroConn. They write the
 * results into LIFO_GECICI through SqlHelper.BraneRioConn, clearing that table first. Many
 * routines fill SQL placeholders according to Ayarlar: a database name containing "V16" or
 * "MikroDesktop" selects the Guid-based invoice link columns (sth_fat_uid, cha_Guid), and any
 * other name selects the recid/recno columns. The parameters on each shared connection helper are
 * rebuilt with CreateParameters and AddParameters right before every statement that uses them, so
 * that order must be kept whenever a query is added or moved.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using FenleTro.Forms;

namespace FenleTro.Classes {
    /// <summary>
    /// Has no instance state: every member is static, and shared values are read from Ayarlar,
    /// SqlHelper and UniqueValueOperations.
    /// </summary>
    public class CommonHelper {

        #region Methods

        /// <summary>
        /// Returns true as soon as one TextBox that has a Tag holds non-blank text after Trim,
        /// searching nested Panels and GroupBoxes recursively. Untagged TextBoxes and other control
        /// types are ignored, and a container with no controls yields false.
        /// </summary>
        internal static bool AnyFieldHasInfo(Control container) {
            foreach (Control ctrl in container.Controls) {
                if (
                    (ctrl.Tag != null && (ctrl is TextBox) && ctrl.Text.Trim() != "") ||
                    ((ctrl is Panel || ctrl is GroupBox) && AnyFieldHasInfo(ctrl))
                ) return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the product name from the executing assembly's AssemblyProductAttribute, giving an
        /// empty string when the attribute is absent. GuncellemeAraciniCalistir uses it to build
        /// the executable name it passes to the updater.
        /// </summary>
        internal static string AssemblyProduct {
            get {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0) {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        internal static string AssemblyVersion {
            get {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Fills the #CARI_RECNO# and #STOK_RECNO# markers in a stored procedure text with the
        /// column that links current-account and stock moves to their invoice, choosing the Guid or
        /// the recid column by database name. Markers that are not present leave the text
        /// unchanged.
        /// </summary>
        internal static string CariStokKriter(string storedProcedureKodu) {
            if (Ayarlar.MikroSysVeritabaniAdi.Contains("V16") || Ayarlar.MikroSysVeritabaniAdi.Contains("MikroDesktop")) {
                storedProcedureKodu = storedProcedureKodu.Replace("#CARI_RECNO#", "CHH.cha_Guid");
                storedProcedureKodu = storedProcedureKodu.Replace("#STOK_RECNO#", "SH.sth_fat_uid");
            }
            else {
                storedProcedureKodu = storedProcedureKodu.Replace("#CARI_RECNO#", "CHH.cha_RECid_RECno");
                storedProcedureKodu = storedProcedureKodu.Replace("#STOK_RECNO#", "SH.sth_fat_recid_recno");
            }
            return storedProcedureKodu;
        }

        /// <summary>
        /// Removes every item except the one at index 0, walking backwards so removals do not shift
        /// indexes still to be visited. With an empty list the loop starts at -1 and does nothing;
        /// with one item nothing is removed.
        /// </summary>
        internal static void ComboBoxTemizleTumunuSecHaric(CheckedListBoxControlExt clbReyon) {
            for (int i = (clbReyon.Items.Count - 1); i > 0; i--) {
                clbReyon.Items.RemoveAt(i);
            }
        }

        /// <summary>
        /// Strings have both ',' and '.' mapped to the current culture's currency decimal separator
        /// before parsing, so "12,5" and "12.5" both become 12.5. An empty string becomes 0.
        /// Non-string values go straight to Convert.ToDecimal.
        /// </summary>
        internal static decimal ConvertToDecimal(object obj) {
            if (obj is string) {
                char decimalSeparator = Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
                obj = ((string)obj).Replace(',', decimalSeparator);
                obj = ((string)obj).Replace('.', decimalSeparator);
                // Only an exactly empty string is mapped to zero; whitespace is passed on to
                // Convert.ToDecimal as it is.
                if ((string)obj == "") {
                    obj = "0";
                }
            }
            return Convert.ToDecimal(obj);
        }

        /// <summary>
        /// Same separator handling as ConvertToDecimal, but returns a double; for example "3.75"
        /// and "3,75" both give 3.75.
        /// </summary>
        internal static double ConvertToDouble(object obj) {
            if (obj is string) {
                char decimalSeparator = Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
                obj = ((string)obj).Replace(',', decimalSeparator);
                obj = ((string)obj).Replace('.', decimalSeparator);
                if ((string)obj == "") {
                    obj = "0";
                }
            }
            return Convert.ToDouble(obj);
        }

        /// <summary>
        /// Parses through ConvertToDecimal, then formats with exactly two decimals in the current
        /// culture. For example, "12,5" becomes 12.5 and is shown as "12.50" or "12,50" depending
        /// on the culture's separator.
        /// </summary>
        internal static string ConvertToMoneyString(object obj) {
            return string.Format("{0:0.00}", ConvertToDecimal(obj));
        }

        /// <summary>
        /// Resets input controls recursively: TextBoxes are emptied and CheckBoxes unchecked.
        /// ComboBoxes go to their first item, or to -1 when they have no items. DateTimePickers get
        /// the server's date from SqlHelper.GetServerToday, and DataGridViews lose their data
        /// source. A control whose Tag is "SKIP" is left alone, and so is everything inside it.
        /// </summary>
        internal static void ClearControls(Control container) {
            foreach (Control ctrl in container.Controls) {
                if (ctrl.Tag != null && ctrl.Tag.ToString() == "SKIP") continue;
                if (ctrl is TextBox) ctrl.Text = "";
                else if (ctrl is CheckBox) ((CheckBox)ctrl).Checked = false;
                else if (ctrl is ComboBox) ((ComboBox)ctrl).SelectedIndex = (((ComboBox)ctrl).Items.Count > 0) ? 0 : -1;
                else if (ctrl is DateTimePicker) ((DateTimePicker)ctrl).Value = SqlHelper.GetServerToday(true);
                else if (ctrl is DataGridView) ((DataGridView)ctrl).DataSource = null;
                else if (ctrl is Panel || ctrl is GroupBox || ctrl is TabControl || ctrl is TabPage) ClearControls(ctrl);
            }
        }

        /// <summary>
        /// Points every table of a strongly typed report at the server, database and credentials
        /// held in the connection string builder. It also sets the "Provider" logon property to
        /// Ayarlar.RaporProvider when that property exists. Each table needs ApplyLogOnInfo after
        /// its logon info is edited.
        /// </summary>
        internal static void CRApplyLogOnInfo(ReportClass rapor, System.Data.SqlClient.SqlConnectionStringBuilder builder) {
            foreach (Table t in rapor.Database.Tables) {
                CrystalDecisions.Shared.TableLogOnInfo tlInfo = t.LogOnInfo;
                tlInfo.ConnectionInfo.ServerName = builder.DataSource;
                tlInfo.ConnectionInfo.DatabaseName = builder.InitialCatalog;
                tlInfo.ConnectionInfo.UserID = builder.UserID;
                tlInfo.ConnectionInfo.Password = builder.Password;
                // Only the first property named "Provider" is changed; when none exists, the
                // provider stays as the report defines it.
                foreach (CrystalDecisions.Shared.NameValuePair2 nvp in tlInfo.ConnectionInfo.LogonProperties) {
                    if (nvp.Name.ToString() == "Provider") {
                        nvp.Value = Ayarlar.RaporProvider;
                        break;
                    }
                }
                t.ApplyLogOnInfo(tlInfo);
            }
        }

        /// <summary>
        /// Same logon rewriting as the ReportClass overload, for a ReportDocument loaded at run
        /// time.
        /// </summary>
        internal static void CRApplyLogOnInfo(ReportDocument rapor, System.Data.SqlClient.SqlConnectionStringBuilder builder) {
            foreach (Table t in rapor.Database.Tables) {
                CrystalDecisions.Shared.TableLogOnInfo tlInfo = t.LogOnInfo;
                tlInfo.ConnectionInfo.ServerName = builder.DataSource;
                tlInfo.ConnectionInfo.DatabaseName = builder.InitialCatalog;
                tlInfo.ConnectionInfo.UserID = builder.UserID;
                tlInfo.ConnectionInfo.Password = builder.Password;
                foreach (CrystalDecisions.Shared.NameValuePair2 nvp in tlInfo.ConnectionInfo.LogonProperties) {
                    if (nvp.Name.ToString() == "Provider") {
                        nvp.Value = Ayarlar.RaporProvider;
                        break;
                    }
                }
                t.ApplyLogOnInfo(tlInfo);
            }
        }

        /// <summary>
        /// Creates the directory that will hold fileName when it does not exist yet. Any exception,
        /// for example from an invalid path, is swallowed, and false is returned; true means the
        /// folder exists or was created.
        /// </summary>
        internal static bool CreateParentFolder(string fileName) {
            try {
                FileInfo fi = new FileInfo(fileName);
                if (!Directory.Exists(fi.DirectoryName)) {
                    fi.Directory.Create();
                }
                return true;
            }
            catch {
            }
            return false;
        }

        /// <summary>
        /// Restores the local demo file from the copy kept in the database for uniqueID. The stored
        /// value is hex text, decoded by Lisanslama.HexStrToStr and written unchanged into a new
        /// hidden file. Returns true once non-empty data was read, even if writing the file then
        /// fails, because every exception is swallowed.
        /// </summary>
        internal static bool DemoBilgileriniVeritabanindanAl(string uniqueID) {
            bool bulundu = false;
            try {
                string demoBilgi = Lisanslama.HexStrToStr(SqlHelper.DemoVerisiOku(uniqueID));
                if (!string.IsNullOrEmpty(demoBilgi)) {
                    bulundu = true;

                    FileInfo demoFile = new FileInfo(Lisanslama.GetDemoFilePath());
                    if (demoFile.Exists) {
                        // Archive, Hidden and ReadOnly are cleared first because deleting a
                        // read-only file throws.
                        demoFile.Attributes = demoFile.Attributes & ~(FileAttributes.Archive | FileAttributes.Hidden | FileAttributes.ReadOnly);
                        demoFile.Delete();
                    }
                    StreamWriter sw = demoFile.CreateText();
                    sw.Write(demoBilgi);
                    sw.Close();
                    // The Hidden attribute is set only after the writer is closed, so that the
                    // file already exists on disk.
                    demoFile.Attributes |= FileAttributes.Hidden;
                }
            }
            catch {}
            return bulundu;
        }

        /// <summary>
        /// Shows a save dialog that opens in klasor, falling back to the startup folder if that
        /// setter throws. On cancel it returns klasor itself rather than a file path, so callers
        /// cannot tell a cancel from a folder result by its type alone.
        /// </summary>
        internal static string DosyaKayitDialoguGoster(string aciklama, string klasor, string dosyaUzantiFiltresi = "Tüm dosyalar|*.*") {
            SaveFileDialog sfdEvraklar = new System.Windows.Forms.SaveFileDialog();
            sfdEvraklar.Title = aciklama;
            sfdEvraklar.Filter = dosyaUzantiFiltresi;
            try {
                sfdEvraklar.InitialDirectory = klasor;
            }
            catch {
                sfdEvraklar.InitialDirectory = Application.StartupPath;
            }
            if (sfdEvraklar.ShowDialog() != DialogResult.OK) {
                return klasor;
            }
            return sfdEvraklar.FileName;
        }

        /// <summary>
        /// Shows a single-file open dialog that starts in the folder part of yol. When yol cannot
        /// be split into a folder, the dialog starts in the startup folder. If the user cancels,
        /// yol is returned unchanged, so the caller's current value survives.
        /// </summary>
        internal static string DosyaSecimiGoster(string aciklama, string yol, string dosyaUzantiFiltresi = "Tüm dosyalar|*.*") {
            OpenFileDialog ofdEvraklar = new System.Windows.Forms.OpenFileDialog();
            ofdEvraklar.Title = aciklama;
            ofdEvraklar.Filter = dosyaUzantiFiltresi;
            try {
                ofdEvraklar.InitialDirectory = System.IO.Path.GetDirectoryName(yol);
            }
            catch {
                ofdEvraklar.InitialDirectory = Application.StartupPath;
            }
            ofdEvraklar.Multiselect = false;
            if (ofdEvraklar.ShowDialog() != DialogResult.OK) {
                return yol;
            }
            return ofdEvraklar.FileName;
        }

        /// <summary>
        /// Writes a FIFO-style average purchase price for every stock code with net sales in the
        /// date range. The first query sums sales (sth_tip=1, normal) minus returns (sth_tip=0,
        /// return flag set) per stock code. Purchase groups, ordered by date, are then consumed
        /// first by the quantity sold before the start date and afterwards by the range quantity.
        /// The priced quantity is divided by that range quantity and stored in LIFO_GECICI.
        /// </summary>
        internal static void FifoFiyatOrtalamalari(DateTime BaslangicTarihi, DateTime BitisTarihi, bool VergiDahil) {
            try {
                SqlHelper.UzakMikroConn.CreateParameters(2);
                SqlHelper.UzakMikroConn.AddParameters(0, "@BaslangicTarihi", BaslangicTarihi.Date);
                // The end bound is pushed to 23:59:59 of BitisTarihi so the whole last day falls
                // inside BETWEEN.
                SqlHelper.UzakMikroConn.AddParameters(1, "@BitisTarihi", BitisTarihi.Date.AddHours(23).AddMinutes(59).AddSeconds(59));
                string sorgu = @"SELECT T.StokKodu,SUM(T.Miktar) Miktar 
                                 FROM
                                 (
                                     SELECT SH_ANA.sth_stok_kod StokKodu,SUM(SH_ANA.sth_miktar) Miktar 
			                         FROM STOK_HAREKETLERI SH_ANA 
			                         WHERE SH_ANA.sth_tip=1 AND SH_ANA.sth_cins IN (0,1) AND 
                                           SH_ANA.sth_normal_iade=0 AND #SATIS_EVRAK_TIPI# AND 
				                           (SH_ANA.sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi) 
			                         GROUP BY SH_ANA.sth_stok_kod 
                                     UNION ALL 
                                     SELECT SH_ANA.sth_stok_kod StokKodu,SUM(SH_ANA.sth_miktar)*-1 Miktar 
			                         FROM STOK_HAREKETLERI SH_ANA 
			                         WHERE SH_ANA.sth_tip=0 AND SH_ANA.sth_cins IN (0,1) AND 
                                           SH_ANA.sth_normal_iade=1 AND #IADE_EVRAK_TIPI# AND 
				                           (SH_ANA.sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi) 
			                         GROUP BY SH_ANA.sth_stok_kod 
                                 ) AS T 
                                 GROUP BY T.StokKodu";
                // Index 0 counts only sales and returns that are linked to an invoice, using the
                // link column that fits the database; any other index counts every document of
                // types 1,4 and 3,13.
                if (Ayarlar.SatisHesaplamaYontemiIndex == 0) {
                    if (Ayarlar.MikroSysVeritabaniAdi.Contains("V16") || Ayarlar.MikroSysVeritabaniAdi.Contains("MikroDesktop")) {
                        sorgu = sorgu.Replace("#SATIS_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (1,4) AND SH_ANA.sth_fat_uid<>'00000000-0000-0000-0000-000000000000'");
                        sorgu = sorgu.Replace("#IADE_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (3,13) AND SH_ANA.sth_fat_uid<>'00000000-0000-0000-0000-000000000000'");
                    }
                    else {
                        sorgu = sorgu.Replace("#SATIS_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (1,4) AND SH_ANA.sth_fat_recid_recno>0");
                        sorgu = sorgu.Replace("#IADE_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (3,13) AND SH_ANA.sth_fat_recid_recno>0");
                    }
                }
                else {
                    sorgu = sorgu.Replace("#SATIS_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (1,4)");
                    sorgu = sorgu.Replace("#IADE_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (3,13)");
                }
                DataTable dt = SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text, sorgu).Tables[0];

                // The table is emptied before any row is inserted, so after a successful run it
                // holds only this run's results.
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "DELETE FROM LIFO_GECICI");
                foreach (DataRow dr in dt.Rows) {
                    string stokKodu = dr["StokKodu"].ToString();
                    // The absolute value is taken because net returns give a negative sum; for
                    // example, 5 sold and 8 returned yields -3, which is priced as 3 units.
                    double miktar = Math.Abs(Convert.ToDouble(dr["Miktar"]));
                    double kalanUrunAdedi = miktar;
                    double ortalamaAlisFiyati = 0;

                    // A zero net quantity cannot be spread over purchase groups, so a per-group
                    // unit price is fetched directly instead.
                    if (miktar == 0) {
                        if (Ayarlar.MikroSysVeritabaniAdi.Contains("V16") || Ayarlar.MikroSysVeritabaniAdi.Contains("MikroDesktop")) {
                            // Each purchase group's row is its net amount (with tax when
                            // @VergiDahil is 1) divided by its quantity. ExecuteScalar takes the
                            // first row, which the ORDER BY makes the earliest group. The
                            // sth_miktar>0 filter keeps every divisor positive.
                            sorgu = @"SELECT (CASE WHEN @VergiDahil=1 THEN ISNULL(SUM(SH_ALIS.sth_tutar-SH_ALIS.sth_iskonto1-SH_ALIS.sth_iskonto2-SH_ALIS.sth_iskonto3-SH_ALIS.sth_iskonto4-SH_ALIS.sth_iskonto5-SH_ALIS.sth_iskonto6+SH_ALIS.sth_vergi),0) 
                                               ELSE ISNULL(SUM(SH_ALIS.sth_tutar-SH_ALIS.sth_iskonto1-SH_ALIS.sth_iskonto2-SH_ALIS.sth_iskonto3-SH_ALIS.sth_iskonto4-SH_ALIS.sth_iskonto5-SH_ALIS.sth_iskonto6),0) END)/SUM(SH_ALIS.sth_miktar) toplam 
                              FROM STOK_HAREKETLERI SH_ALIS 
			                  WHERE SH_ALIS.sth_stok_kod=@StokKodu AND SH_ALIS.sth_tarih<=@BitisTarihi AND SH_ALIS.sth_tip=0 AND SH_ALIS.sth_normal_iade=0 AND SH_ALIS.sth_miktar>0 AND 
			                        (SH_ALIS.sth_evraktip IN (3,12,13) AND SH_ALIS.sth_cins in (0,1,10,11,13,16))
                              GROUP BY SH_ALIS.sth_tarih,
                                       SH_ALIS.sth_fat_uid,
                                       SH_ALIS.sth_tip,
                                       SH_ALIS.sth_normal_iade,
                                       SH_ALIS.sth_cins,
                                       SH_ALIS.sth_evraktip 
			                  ORDER BY SH_ALIS.sth_tarih,
                                       SH_ALIS.sth_fat_uid";
                        }
                        else {
                            sorgu = @"SELECT (CASE WHEN @VergiDahil=1 THEN ISNULL(SUM(SH_ALIS.sth_tutar-SH_ALIS.sth_iskonto1-SH_ALIS.sth_iskonto2-SH_ALIS.sth_iskonto3-SH_ALIS.sth_iskonto4-SH_ALIS.sth_iskonto5-SH_ALIS.sth_iskonto6+SH_ALIS.sth_vergi),0) 
                                               ELSE ISNULL(SUM(SH_ALIS.sth_tutar-SH_ALIS.sth_iskonto1-SH_ALIS.sth_iskonto2-SH_ALIS.sth_iskonto3-SH_ALIS.sth_iskonto4-SH_ALIS.sth_iskonto5-SH_ALIS.sth_iskonto6),0) END)/SUM(SH_ALIS.sth_miktar) toplam 
                              FROM STOK_HAREKETLERI SH_ALIS 
			                  WHERE SH_ALIS.sth_stok_kod=@StokKodu AND SH_ALIS.sth_tarih<=@BitisTarihi AND SH_ALIS.sth_tip=0 AND SH_ALIS.sth_normal_iade=0 AND SH_ALIS.sth_miktar>0 AND 
			                        (SH_ALIS.sth_evraktip IN (3,12,13) AND SH_ALIS.sth_cins in (0,1,10,11,13,16))
                              GROUP BY SH_ALIS.sth_tarih,
                                       SH_ALIS.sth_fat_recid_dbcno,
                                       SH_ALIS.sth_fat_recid_recno,
                                       SH_ALIS.sth_tip,
                                       SH_ALIS.sth_normal_iade,
                                       SH_ALIS.sth_cins,
                                       SH_ALIS.sth_evraktip 
			                  ORDER BY SH_ALIS.sth_tarih,
                                       SH_ALIS.sth_fat_recid_dbcno,
                                       SH_ALIS.sth_fat_recid_recno";
                        }
                        // Rewrites the literal "(3,12,13)" and "(0,1,10,11,13,16)" lists in the
                        // query into the document types and kinds enabled by
                        // Ayarlar.SonGirisHesaplamaYontemi.
                        sorgu = SorguSonGirisTipleriniDuzenle(sorgu);
                        SqlHelper.UzakMikroConn.CreateParameters(3);
                        SqlHelper.UzakMikroConn.AddParameters(0, "@VergiDahil", VergiDahil);
                        SqlHelper.UzakMikroConn.AddParameters(1, "@StokKodu", stokKodu);
                        SqlHelper.UzakMikroConn.AddParameters(2, "@BitisTarihi", BitisTarihi.Date.AddHours(23).AddMinutes(59).AddSeconds(59));
                        object toplam = SqlHelper.UzakMikroConn.ExecuteScalar(CommandType.Text, sorgu);
                        // A NULL or DBNull result from a stock with no qualifying purchases
                        // becomes 0, which sends it to the AldaraAlisToplami fallback below.
                        ortalamaAlisFiyati = (toplam == null) || (toplam == DBNull.Value) ? 0 : Convert.ToDouble(toplam);
                    }
                    else {
                        if (Ayarlar.MikroSysVeritabaniAdi.Contains("V16") || Ayarlar.MikroSysVeritabaniAdi.Contains("MikroDesktop")) {
                            // Loads every incoming group (sth_tip=0, kind not 9) up to the end of
                            // the range, one row per date and invoice link. Each row has its
                            // quantity and net amount; the order makes the walk below
                            // oldest-first.
                            sorgu = @"SELECT SH_ALIS.sth_tip,
                                             SH_ALIS.sth_normal_iade,
                                             SH_ALIS.sth_cins,
                                             SH_ALIS.sth_evraktip,
                                             SUM(SH_ALIS.sth_miktar) toplam_miktar,
			                                 (CASE WHEN @VergiDahil=1 THEN ISNULL(SUM(SH_ALIS.sth_tutar-SH_ALIS.sth_iskonto1-SH_ALIS.sth_iskonto2-SH_ALIS.sth_iskonto3-SH_ALIS.sth_iskonto4-SH_ALIS.sth_iskonto5-SH_ALIS.sth_iskonto6+SH_ALIS.sth_vergi),0) 
                                                   ELSE ISNULL(SUM(SH_ALIS.sth_tutar-SH_ALIS.sth_iskonto1-SH_ALIS.sth_iskonto2-SH_ALIS.sth_iskonto3-SH_ALIS.sth_iskonto4-SH_ALIS.sth_iskonto5-SH_ALIS.sth_iskonto6),0) END) fatura_tutari 
                              FROM STOK_HAREKETLERI SH_ALIS 
			                  WHERE SH_ALIS.sth_stok_kod=@StokKodu AND SH_ALIS.sth_tarih<=@BitisTarihi AND SH_ALIS.sth_tip=0 AND SH_ALIS.sth_cins NOT IN (9) 
                              GROUP BY SH_ALIS.sth_tarih,
                                       SH_ALIS.sth_fat_uid,
                                       SH_ALIS.sth_tip,
                                       SH_ALIS.sth_normal_iade,
                                       SH_ALIS.sth_cins,
                                       SH_ALIS.sth_evraktip 
			                  ORDER BY SH_ALIS.sth_tarih,
                                       SH_ALIS.sth_fat_uid";
                        }
                        else {
                            sorgu = @"SELECT SH_ALIS.sth_tip,
                                             SH_ALIS.sth_normal_iade,
                                             SH_ALIS.sth_cins,
                                             SH_ALIS.sth_evraktip,
                                             SUM(SH_ALIS.sth_miktar) toplam_miktar,
			                                 (CASE WHEN @VergiDahil=1 THEN ISNULL(SUM(SH_ALIS.sth_tutar-SH_ALIS.sth_iskonto1-SH_ALIS.sth_iskonto2-SH_ALIS.sth_iskonto3-SH_ALIS.sth_iskonto4-SH_ALIS.sth_iskonto5-SH_ALIS.sth_iskonto6+SH_ALIS.sth_vergi),0) 
                                                   ELSE ISNULL(SUM(SH_ALIS.sth_tutar-SH_ALIS.sth_iskonto1-SH_ALIS.sth_iskonto2-SH_ALIS.sth_iskonto3-SH_ALIS.sth_iskonto4-SH_ALIS.sth_iskonto5-SH_ALIS.sth_iskonto6),0) END) fatura_tutari 
                              FROM STOK_HAREKETLERI SH_ALIS 
			                  WHERE SH_ALIS.sth_stok_kod=@StokKodu AND SH_ALIS.sth_tarih<=@BitisTarihi AND SH_ALIS.sth_tip=0 AND SH_ALIS.sth_cins NOT IN (9) 
                              GROUP BY SH_ALIS.sth_tarih,
                                       SH_ALIS.sth_fat_recid_dbcno,
                                       SH_ALIS.sth_fat_recid_recno,
                                       SH_ALIS.sth_tip,
                                       SH_ALIS.sth_normal_iade,
                                       SH_ALIS.sth_cins,
                                       SH_ALIS.sth_evraktip 
			                  ORDER BY SH_ALIS.sth_tarih,
                                       SH_ALIS.sth_fat_recid_dbcno,
                                       SH_ALIS.sth_fat_recid_recno";
                        }
                        SqlHelper.UzakMikroConn.CreateParameters(3);
                        SqlHelper.UzakMikroConn.AddParameters(0, "@VergiDahil", VergiDahil);
                        SqlHelper.UzakMikroConn.AddParameters(1, "@StokKodu", stokKodu);
                        SqlHelper.UzakMikroConn.AddParameters(2, "@BitisTarihi", BitisTarihi.Date.AddHours(23).AddMinutes(59).AddSeconds(59));
                        DataTable dtAlis = SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text, sorgu).Tables[0];
                        if (dtAlis.Rows.Count > 0) {
                            // Total quantity of all outgoing moves before the start date. These
                            // units are treated as already drawn from the oldest purchase groups.
                            sorgu = @"SELECT SUM(SH_ANA.sth_miktar) 
                                      FROM STOK_HAREKETLERI SH_ANA 
                                      WHERE SH_ANA.sth_stok_kod=@StokKodu AND SH_ANA.sth_tarih<@BaslangicTarihi AND SH_ANA.sth_tip=1 AND SH_ANA.sth_cins NOT IN (9)";
                            SqlHelper.UzakMikroConn.CreateParameters(2);
                            SqlHelper.UzakMikroConn.AddParameters(0, "@StokKodu", dr["StokKodu"].ToString());
                            SqlHelper.UzakMikroConn.AddParameters(1, "@BaslangicTarihi", BaslangicTarihi.Date);
                            object satisToplam = SqlHelper.UzakMikroConn.ExecuteScalar(CommandType.Text, sorgu);
                            double satisMiktar = (satisToplam == null) || (satisToplam == DBNull.Value) ? 0 : Convert.ToDouble(satisToplam);
                            foreach (DataRow drA in dtAlis.Rows) {
                                byte tip = Convert.ToByte(drA["sth_tip"]);
                                byte normalIade = Convert.ToByte(drA["sth_normal_iade"]);
                                byte cins = Convert.ToByte(drA["sth_cins"]);
                                byte evrakTip = Convert.ToByte(drA["sth_evraktip"]);
                                double grupMiktari = Convert.ToDouble(drA["toplam_miktar"]);
                                double faturaTutari = Convert.ToDouble(drA["fatura_tutari"]);
                                double digerMiktar = 0;
                                // Earlier outgoing quantity is removed from groups in date order.
                                // For example, with 15 sold before the range and groups of 10 and
                                // 20 units, the first group is fully consumed (satisMiktar 5 left)
                                // and 15 units remain available in the second.
                                if (satisMiktar > 0) {
                                    if (satisMiktar >= grupMiktari) {
                                        digerMiktar = 0;
                                        satisMiktar -= grupMiktari;
                                    }
                                    else {
                                        digerMiktar = grupMiktari - satisMiktar;
                                        satisMiktar = 0;
                                    }
                                }
                                else digerMiktar = grupMiktari;
                                // Only non-return groups of purchase documents 3 or 13 with kinds
                                // 0, 1, 13 or 16, or document 12 with kind 11 and a positive
                                // amount, supply a price. Other groups still use up earlier sales
                                // above.
                                if (digerMiktar > 0 && normalIade == 0) {
                                    if (((evrakTip == 3 || evrakTip == 13) && (cins == 0 || cins == 1 || cins == 13 || cins == 16)) || (evrakTip == 12 && cins == 11 && faturaTutari > 0)) {
                                        // Continuing the example, a second group of 20 units
                                        // costing 120 gives a unit price of 6. With 12 units to
                                        // price, 12 are taken, kalanUrunAdedi falls to 0, and 72
                                        // is added.
                                        double alisFiyat = faturaTutari / grupMiktari;
                                        double kullanilanMiktar = 0;
                                        if (digerMiktar >= kalanUrunAdedi) kullanilanMiktar = kalanUrunAdedi; else kullanilanMiktar = digerMiktar;
                                        kalanUrunAdedi -= kullanilanMiktar;
                                        ortalamaAlisFiyati += alisFiyat * kullanilanMiktar;
                                    }
                                }
                                // The walk stops once the range quantity is fully priced; groups
                                // left over are not read.
                                if (kalanUrunAdedi <= 0) break;
                            }
                        }
                    }
                    // Fallback for stocks that the group walk or the zero-quantity query could not
                    // price. Here @BitisTarihi is passed as given, without moving it to the end of
                    // the day.
                    if (ortalamaAlisFiyati == 0) {
                        SqlHelper.UzakMikroConn.CreateParameters(4);
                        SqlHelper.UzakMikroConn.AddParameters(0, "@Miktar", miktar);
                        SqlHelper.UzakMikroConn.AddParameters(1, "@StokKodu", dr["StokKodu"].ToString());
                        SqlHelper.UzakMikroConn.AddParameters(2, "@VergiDahil", VergiDahil);
                        SqlHelper.UzakMikroConn.AddParameters(3, "@BitisTarihi", BitisTarihi);
                        ortalamaAlisFiyati = Convert.ToDouble(SqlHelper.UzakMikroConn.ExecuteScalar(CommandType.Text, "SELECT ISNULL(dbo.AldaraAlisToplami(@Miktar,@StokKodu,@VergiDahil,@BitisTarihi),0)"));
                    }
                    // Stocks whose price is still 0 get no row in LIFO_GECICI.
                    if (ortalamaAlisFiyati != 0) {
                        SqlHelper.BraneRioConn.CreateParameters(2);
                        SqlHelper.BraneRioConn.AddParameters(0, "@StokKodu", dr["StokKodu"]);
                        // The accumulated total is divided by the range quantity, for example 72 /
                        // 12 = 6. When miktar is 0, the value already is a unit price and is
                        // stored as it is.
                        SqlHelper.BraneRioConn.AddParameters(1, "@OrtalamaAlisFiyati", (miktar == 0) ? ortalamaAlisFiyati : ortalamaAlisFiyati / miktar);
                        SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, @"INSERT INTO LIFO_GECICI(StokKodu,OrtalamaAlisFiyati) 
                                                                                           VALUES(@StokKodu,@OrtalamaAlisFiyati)");
                    }
                }
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a text listing the Tag of every tagged TextBox whose Text is exactly empty and
        /// every tagged ComboBox with no selection. Each Tag is preceded by "\n\r". Whitespace-only
        /// text counts as filled here, unlike in AnyFieldHasInfo, which trims. Returns an empty
        /// string when nothing is missing.
        /// </summary>
        internal static string GetEmptyFieldDescriptions(Control container) {
            string descriptions = string.Empty;
            foreach (Control ctrl in container.Controls) {
                if (ctrl.Tag != null) {
                    if ((ctrl is TextBox && ctrl.Text == "") ||
                        (ctrl is ComboBox && ((ComboBox)ctrl).SelectedIndex < 0)) {
                        descriptions += "\n\r" + ctrl.Tag.ToString();
                        // A tagged empty field is reported once, and the container check below is
                        // skipped for it.
                        continue;
                    }
                }
                if (ctrl is Panel || ctrl is GroupBox) {
                    // Panels and GroupBoxes are searched recursively unless their own Tag is
                    // "SKIP".
                    if (ctrl.Tag == null || (ctrl.Tag != null && ctrl.Tag.ToString() != "SKIP")) {
                        descriptions += GetEmptyFieldDescriptions(ctrl);
                    }
                }
            }
            return descriptions;
        }

        /// <summary>
        /// Starts AldaraOnlineUpdater.exe from the startup folder with two quoted arguments. The
        /// first is the update source (Ayarlar.UpdateDir when online, Ayarlar.MerkezGuncellemeYolu
        /// otherwise), and the second is the product name with ".exe" appended. Returns true once
        /// the process has started.
        /// </summary>
        internal static bool GuncellemeAraciniCalistir(bool isOnline) {
            try {
                Process proc = new Process();
                proc.StartInfo.FileName = Path.Combine(Application.StartupPath, "AldaraOnlineUpdater.exe");
                proc.StartInfo.WorkingDirectory = Application.StartupPath;
                proc.StartInfo.Arguments = string.Format("\"{0}\" \"{1}.exe\"", isOnline ? Ayarlar.UpdateDir : Ayarlar.MerkezGuncellemeYolu, AssemblyProduct);
                proc.Start();
                // Short pause after starting the updater before control goes back to the caller.
                Thread.Sleep(100);
                return true;
            }
            catch (Win32Exception) {
                MessageBox.Show("Güncelleme aracı bulunamadı.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // For a non-online update, FrmGiris is run here with its own message loop. The
                // method returns false only after that form closes.
                if (!isOnline) Application.Run(new Forms.FrmGiris());

                return false;
            }
            catch (Exception ex) {
                MessageBox.Show("Bilinmeyen bir hata nedeniyle güncelleme aracı başlatılamadı.\r\n" + "Hata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                if (!isOnline) Application.Run(new Forms.FrmGiris());

                return false;
            }
        }

        /// <summary>
        /// Posts the day's collected payments as collection receipts. Each payment row either
        /// creates a receipt or adds its amount to the receipt already found for the same date,
        /// depot, account kind and account code. The grand total is then posted to the branch cash
        /// account, with account kind 4, in the same create-or-increase way. A null table does
        /// nothing, not even the branch entry.
        /// </summary>
        internal static void HasilatDekontuEkle(DateTime tarih, int subeID, int depoNo, DataTable dtOdemeler) {
            try {
                double dovizKuru = SqlHelper.DovizKuruAl(1, tarih);
                if (dtOdemeler != null) {
                    double subeKasaMeblag = 0;
                    foreach (DataRow dr in dtOdemeler.Rows) {
                        byte kasaHesapCinsi = Convert.ToByte(dr["KasaHesapCinsi"]);
                        string kasaHesapKodu = dr["KasaHesapKodu"].ToString();
                        double meblag = Convert.ToDouble(dr["Meblag"]);
                        // The series number is the date's yyyyMMdd digits read as one integer.
                        int evrakSeri = Convert.ToInt32(string.Format("{0:yyyyMMdd}", tarih));
                        EvrakPrimaryKey evrakNoGuid = SqlHelper.HasilatDekontuKayitNoAl(tarih, depoNo, kasaHesapCinsi, kasaHesapKodu);
                        // A key with no record number and an all-zero Guid counts as "no receipt
                        // yet", so a new one is inserted; any other key has its amount increased.
                        if (evrakNoGuid.MikroRecNo <= 0 && evrakNoGuid.MikroGuid.ToString()=="00000000-0000-0000-0000-000000000000") {
                            SqlHelper.HasilatDekontuEkle(tarih, 0, depoNo, kasaHesapCinsi, kasaHesapKodu, meblag, dovizKuru, evrakSeri);
                        }
                        else {
                            SqlHelper.HasilatDekontuMeblagArtir(evrakNoGuid, meblag);
                        }
                        subeKasaMeblag += meblag;
                    }
                    string subeKasaKodu = SqlHelper.SubeKasaKoduAl(subeID);
                    // Without a configured branch cash code, one is built from the depot number
                    // padded to three digits; depot 7 gives "H007".
                    subeKasaKodu = string.IsNullOrEmpty(subeKasaKodu) ? string.Format("H{0}", depoNo.ToString().PadLeft(3, '0')) : subeKasaKodu;
                    EvrakPrimaryKey evrakNoGuidSube = SqlHelper.HasilatDekontuKayitNoAl(tarih, depoNo, 4, subeKasaKodu);
                    if (evrakNoGuidSube.MikroRecNo <= 0 && evrakNoGuidSube.MikroGuid.ToString() == "00000000-0000-0000-0000-000000000000") {
                        SqlHelper.HasilatDekontuEkle(tarih, 1, depoNo, 4, subeKasaKodu, subeKasaMeblag, dovizKuru, 0);
                    }
                    else {
                        SqlHelper.HasilatDekontuMeblagArtir(evrakNoGuidSube, subeKasaMeblag);
                    }
                }
            }
            catch (Exception ex) {
                // The error is written to the daily log file before it is rethrown to the caller.
                CommonHelper.WriteLog("HasilatDekontuEkle()", string.Format("HATA: {0}", ex.Message));
                throw ex;
            }
        }

        /// <summary>
        /// Matches the exact runtime type only; a form of a derived type does not count.
        /// </summary>
        internal static bool IsThereAnyOpenForm(Type formType) {
            foreach (object f in Application.OpenForms) {
                if (((Form)f).GetType() == formType) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For each stock code, finds the latest matching move up to the end date and asks
        /// AldaraAlisToplami for the total at that date. The total is divided by the quantity.
        /// </summary>
        internal static void LifoFiyatOrtalamalari(DateTime BaslangicTarihi, DateTime BitisTarihi, bool VergiDahil) {
            // Parameters for the net-sales query, which is the same one used in
            // FifoFiyatOrtalamalari, with the end bound moved to 23:59:59.
            try {
                SqlHelper.UzakMikroConn.CreateParameters(2);
                SqlHelper.UzakMikroConn.AddParameters(0, "@BaslangicTarihi", BaslangicTarihi.Date);
                SqlHelper.UzakMikroConn.AddParameters(1, "@BitisTarihi", BitisTarihi.Date.AddHours(23).AddMinutes(59).AddSeconds(59));
                string sorgu = @"SELECT T.StokKodu,SUM(T.Miktar) Miktar 
                                 FROM
                                 (
                                     SELECT SH_ANA.sth_stok_kod StokKodu,SUM(SH_ANA.sth_miktar) Miktar 
			                         FROM STOK_HAREKETLERI SH_ANA 
			                         WHERE SH_ANA.sth_tip=1 AND SH_ANA.sth_cins IN (0,1) AND 
                                           SH_ANA.sth_normal_iade=0 AND #SATIS_EVRAK_TIPI# AND 
				                           (SH_ANA.sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi) 
			                         GROUP BY SH_ANA.sth_stok_kod 
                                     UNION ALL 
                                     SELECT SH_ANA.sth_stok_kod StokKodu,SUM(SH_ANA.sth_miktar)*-1 Miktar 
			                         FROM STOK_HAREKETLERI SH_ANA 
			                         WHERE SH_ANA.sth_tip=0 AND SH_ANA.sth_cins IN (0,1) AND 
                                           SH_ANA.sth_normal_iade=1 AND #IADE_EVRAK_TIPI# AND 
				                           (SH_ANA.sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi) 
			                         GROUP BY SH_ANA.sth_stok_kod 
                                 ) AS T 
                                 GROUP BY T.StokKodu";
                if (Ayarlar.SatisHesaplamaYontemiIndex == 0) {
                    if (Ayarlar.MikroSysVeritabaniAdi.Contains("V16") || Ayarlar.MikroSysVeritabaniAdi.Contains("MikroDesktop")) {
                        sorgu = sorgu.Replace("#SATIS_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (1,4) AND SH_ANA.sth_fat_uid<>'00000000-0000-0000-0000-000000000000'");
                        sorgu = sorgu.Replace("#IADE_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (3,13) AND SH_ANA.sth_fat_uid<>'00000000-0000-0000-0000-000000000000'");
                    }
                    else {
                        sorgu = sorgu.Replace("#SATIS_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (1,4) AND SH_ANA.sth_fat_recid_recno>0");
                        sorgu = sorgu.Replace("#IADE_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (3,13) AND SH_ANA.sth_fat_recid_recno>0");
                    }
                }
                else {
                    sorgu = sorgu.Replace("#SATIS_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (1,4)");
                    sorgu = sorgu.Replace("#IADE_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (3,13)");
                }
                DataTable dt = SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text, sorgu).Tables[0];

                // LIFO_GECICI is cleared here as well; both price routines share the table, so the
                // last one to run determines its content.
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "DELETE FROM LIFO_GECICI");
                foreach (DataRow dr in dt.Rows) {
                    // Latest sale or return date of this stock up to the end of the range, with
                    // the same document filters as the outer query. Every stock code in dt had at
                    // least one such move in the range, so MAX finds a date.
                    sorgu = @"SELECT MAX(T.SonSatisTarihi) 
                              FROM 
                              (
                                  SELECT MAX(SH_ANA.sth_tarih) SonSatisTarihi
			                      FROM STOK_HAREKETLERI SH_ANA 
			                      WHERE SH_ANA.sth_tip=1 AND SH_ANA.sth_cins IN (0,1) AND 
                                        SH_ANA.sth_normal_iade=0 AND #SATIS_EVRAK_TIPI# AND 
				                        SH_ANA.sth_stok_kod=@StokKodu AND SH_ANA.sth_tarih<=@BitisTarihi 
                                  UNION ALL 
                                  SELECT MAX(SH_ANA.sth_tarih) SonSatisTarihi
			                      FROM STOK_HAREKETLERI SH_ANA 
			                      WHERE SH_ANA.sth_tip=0 AND SH_ANA.sth_cins IN (0,1) AND 
                                        SH_ANA.sth_normal_iade=1 AND #IADE_EVRAK_TIPI# AND 
				                        SH_ANA.sth_stok_kod=@StokKodu AND SH_ANA.sth_tarih<=@BitisTarihi 
                              ) AS T";
                    if (Ayarlar.SatisHesaplamaYontemiIndex == 0) {
                        if (Ayarlar.MikroSysVeritabaniAdi.Contains("V16") || Ayarlar.MikroSysVeritabaniAdi.Contains("MikroDesktop")) {
                            sorgu = sorgu.Replace("#SATIS_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (1,4) AND SH_ANA.sth_fat_uid<>'00000000-0000-0000-0000-000000000000'");
                            sorgu = sorgu.Replace("#IADE_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (3,13) AND SH_ANA.sth_fat_uid<>'00000000-0000-0000-0000-000000000000'");
                        }
                        else {
                            sorgu = sorgu.Replace("#SATIS_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (1,4) AND SH_ANA.sth_fat_recid_recno>0");
                            sorgu = sorgu.Replace("#IADE_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (3,13) AND SH_ANA.sth_fat_recid_recno>0");
                        }
                    }
                    else {
                        sorgu = sorgu.Replace("#SATIS_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (1,4)");
                        sorgu = sorgu.Replace("#IADE_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (3,13)");
                    }
                    SqlHelper.UzakMikroConn.CreateParameters(2);
                    SqlHelper.UzakMikroConn.AddParameters(0, "@StokKodu", dr["StokKodu"].ToString());
                    SqlHelper.UzakMikroConn.AddParameters(1, "@BitisTarihi", BitisTarihi.Date.AddHours(23).AddMinutes(59).AddSeconds(59));
                    DateTime sonSatisTarihi = Convert.ToDateTime(SqlHelper.UzakMikroConn.ExecuteScalar(CommandType.Text, sorgu));
                    double miktar = Math.Abs(Convert.ToDouble(dr["Miktar"]));
                    SqlHelper.UzakMikroConn.CreateParameters(4);
                    SqlHelper.UzakMikroConn.AddParameters(0, "@Miktar", miktar);
                    SqlHelper.UzakMikroConn.AddParameters(1, "@StokKodu", dr["StokKodu"].ToString());
                    SqlHelper.UzakMikroConn.AddParameters(2, "@VergiDahil", VergiDahil);
                    // The purchase total is computed as of the last sale or return date, not as of
                    // BitisTarihi.
                    SqlHelper.UzakMikroConn.AddParameters(3, "@BitisTarihi", sonSatisTarihi);
                    double alisToplami = Convert.ToDouble(SqlHelper.UzakMikroConn.ExecuteScalar(CommandType.Text, "SELECT ISNULL(dbo.AldaraAlisToplami(@Miktar,@StokKodu,@VergiDahil,@BitisTarihi),0)"));
                    SqlHelper.BraneRioConn.CreateParameters(2);
                    SqlHelper.BraneRioConn.AddParameters(0, "@StokKodu", dr["StokKodu"]);
                    // Unlike the FIFO routine, a row is inserted for every stock, with 0 when the
                    // quantity is 0.
                    SqlHelper.BraneRioConn.AddParameters(1, "@OrtalamaAlisFiyati", (miktar == 0) ? 0 : alisToplami / miktar);
                    SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, @"INSERT INTO LIFO_GECICI(StokKodu,OrtalamaAlisFiyati) 
                                                                                       VALUES(@StokKodu,@OrtalamaAlisFiyati)");
                }
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Gelen belirtilen uzunluktan fazla metni belirtilen uzunlukta keser ve geriye döndürür
        /// </summary>
        /// <param name="orjinalMetin">Orjinal metin</param>
        /// <param name="sonucUzunlugu">Sonuçta elde edilmesi istenen metin uzunluğu</param>
        /// <param name="trim">Trim işlemi uygulanılacak mı ?</param>
        /// <returns>Orjinal metinden, belirtilen uzunluk kadar metin döndürür</returns>
        public static string MetniKes(string orjinalMetin, int sonucUzunlugu, bool trim = false) {
            // Trimming happens before the length check, so the limit applies to the trimmed text.
            string metin = trim ? orjinalMetin.Trim() : orjinalMetin;
            // A length of 0 means "no limit": the text comes back whole, trimmed if requested.
            if (sonucUzunlugu == 0) return metin;
            return metin.Length <= sonucUzunlugu ? metin : metin.Substring(0, sonucUzunlugu);
        }

        /// <summary>
        /// Truncates to at most uzunluk characters; shorter text is returned as it is.
        /// </summary>
        internal static string MetinUzunluguAyarla(string metin, int uzunluk) {
            return (metin.Length > uzunluk) ? metin.Substring(0, uzunluk) : metin;
        }

        /// <summary>
        /// Cuts a fixed-width field of exactly uzunluk characters starting at baslangic, padding
        /// with spaces on the right, or on the left when sagBosluk is false. For example, "ABCDEF"
        /// from 4 with width 4 gives "EF  ". A start past the end yields width spaces.
        /// </summary>
        internal static string MetinUzunluguAyarla(string metin, int baslangic, int uzunluk, bool sagBosluk = true) {
            string yeniMetin = string.Empty;
            if (metin.Length >= (baslangic + uzunluk))
                yeniMetin = metin.Substring(baslangic, uzunluk);
            else if (metin.Length > baslangic)
                yeniMetin = metin.Substring(baslangic);

            return sagBosluk ? yeniMetin.PadRight(uzunluk) : yeniMetin.PadLeft(uzunluk);
        }

        /// <summary>
        /// Kills every process with the given name. It waits up to 10 seconds for each one to
        /// become idle, then up to 10 seconds for it to exit.
        /// </summary>
        internal static void IslemiSonlandir(string islemIsmi) {
            Process[] pr = Process.GetProcessesByName(islemIsmi);
            for (int i = 0; i < pr.Length; i++) {
                try {
                    // WaitForInputIdle throws for a process with no message loop; that case is
                    // ignored and the process is killed anyway.
                    pr[i].WaitForInputIdle(10000);
                }
                catch { }
                pr[i].Kill();
                pr[i].WaitForExit(10000);
            }
        }

        /// <summary>
        /// Loads a grid layout from the Layouts folder under the startup path, adding the "Default"
        /// prefix to the file name for the default layout. When the file does not exist, the grid
        /// keeps its current layout.
        /// </summary>
        internal static void RestoreLayoutFromXmlFile(GridView gridView, string fileName, bool defaultLayout = false) {
            string tamYol = System.IO.Path.Combine(Application.StartupPath, @"Layouts\", defaultLayout ? "Default" + fileName : fileName);
            if (System.IO.File.Exists(tamYol))
                gridView.RestoreLayoutFromXml(tamYol, DevExpress.Utils.OptionsLayoutBase.FullLayout);
            // DoEvents lets the form process pending messages after the layout change.
            Application.DoEvents();
        }

        /// <summary>
        /// Deletes the user's saved layout and reapplies the "Default"-prefixed file, if it exists.
        /// </summary>
        internal static void RemoveLayoutFile(GridView gridView, string fileName) {
            string tamYol = System.IO.Path.Combine(Application.StartupPath, @"Layouts\", fileName);
            if (System.IO.File.Exists(tamYol)) System.IO.File.Delete(tamYol);
            CommonHelper.RestoreLayoutFromXmlFile(gridView, fileName, true);
        }

        /// <summary>
        /// Saves the full grid layout under Layouts, with the "Default" prefix for the default
        /// layout. CreateParentFolder makes sure the Layouts folder exists first; its result is not
        /// checked.
        /// </summary>
        internal static void SaveLayoutToXml(GridView gridView, string fileName, bool defaultLayout = false) {
            Application.DoEvents();
            string tamYol = System.IO.Path.Combine(Application.StartupPath, @"Layouts\", defaultLayout ? "Default" + fileName : fileName);
            CommonHelper.CreateParentFolder(tamYol);
            gridView.SaveLayoutToXml(tamYol, DevExpress.Utils.OptionsLayoutBase.FullLayout);
        }

        /// <summary>
        /// Applies a reset code for the demo. After hex decoding and Lisanslama.EnDeCrypt, the code
        /// must be 18 characters: a start date (yyyyMMdd), an end date (yyyyMMdd) and two digits
        /// for the number of demo days. Within that window by server time, it deletes the demo and
        /// licence files and the database unique value, then creates a new demo of that many days.
        /// </summary>
        internal static void RemoveUniqueValue(string code) {
            try {
                Lisanslama lisanslama = new Lisanslama();
                string kodOzu = lisanslama.EnDeCrypt(Lisanslama.HexStrToStr(code));
                if (kodOzu.Length != 18) {
                    MessageBox.Show("Geçersiz kod girişi yaptınız. İşleminiz iptal edildi.", "Geçersiz Kod", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                DateTime baslangicTarihi = new DateTime(Convert.ToInt32(kodOzu.Substring(0, 4)), Convert.ToInt32(kodOzu.Substring(4, 2)), Convert.ToInt32(kodOzu.Substring(6, 2)));
                // The end date covers its whole day, up to 23:59:59.
                DateTime bitisTarihi = (new DateTime(Convert.ToInt32(kodOzu.Substring(8, 4)), Convert.ToInt32(kodOzu.Substring(12, 2)), Convert.ToInt32(kodOzu.Substring(14, 2)))).AddHours(23).AddMinutes(59).AddSeconds(59);
                int demoGunSayisi = Convert.ToInt32(kodOzu.Substring(16, 2));
                DateTime sqlSunucuTarihi = SqlHelper.ServerTarihiniAl();

                // The window check uses the SQL server's clock, not the local machine's.
                if (sqlSunucuTarihi >= baslangicTarihi && sqlSunucuTarihi <= bitisTarihi) {
                    FileInfo finfoDemo = new FileInfo(Lisanslama.GetDemoFilePath());
                    if (finfoDemo.Exists) {
                        finfoDemo.Attributes = finfoDemo.Attributes & ~(FileAttributes.Archive | FileAttributes.Hidden | FileAttributes.ReadOnly);
                        finfoDemo.Delete();
                    }
                    FileInfo finfo = new FileInfo(Lisanslama.GetLicenceFilePath());
                    if (finfo.Exists) {
                        finfo.Attributes = finfo.Attributes & ~(FileAttributes.Archive | FileAttributes.Hidden | FileAttributes.ReadOnly);
                        finfo.Delete();
                    }

                    // The reduced fingerprint identifies both the database row to delete and the
                    // new demo record.
                    string oncekiUniqueID = lisanslama.ReducedFingerPrintValue;
                    RemoveUniqueValueDB(oncekiUniqueID);
                    YeniDemoOlustur(lisanslama, oncekiUniqueID, false, finfoDemo, demoGunSayisi);
                    MessageBox.Show("Sıfırlama işleminiz tamamlandı.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else MessageBox.Show("Girilen kod zaman aşımına uğramıştır. İşleminiz iptal edildi.", "Geçersiz Kod", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (FormatException) {
                MessageBox.Show("Geçersiz kod girişi yaptınız. İşleminiz iptal edildi.", "Geçersiz Kod", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex) {
                MessageBox.Show("Bilinmeyen hata meydana geldi.\r\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Deletes the UNIQUE_VALUES row for uniqueID with the UNIQUE_VALUES_D_U trigger turned off
        /// around the DELETE. Any error is swallowed.
        /// </summary>
        private static void RemoveUniqueValueDB(string uniqueID) {
            try {
                SqlHelper.BraneRioConn.CreateParameters(0);
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, @"DISABLE TRIGGER UNIQUE_VALUES_D_U ON UNIQUE_VALUES");
                SqlHelper.BraneRioConn.CreateParameters(1);
                SqlHelper.BraneRioConn.AddParameters(0, "@UniqueID", uniqueID);
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, @"DELETE FROM UNIQUE_VALUES WHERE UniqueID=@UniqueID");
                SqlHelper.BraneRioConn.CreateParameters(0);
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, @"ENABLE TRIGGER UNIQUE_VALUES_D_U ON UNIQUE_VALUES");
            }
            catch {
            }
        }

        /// <summary>
        /// Reverses the string's UTF-16 characters in place order; for example, "abc" becomes
        /// "cba".
        /// </summary>
        internal static string ReverseString(string s) {
            char[] charArray = s.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }

        /// <summary>
        /// Returns what follows the last "_Updates\" marker, whose length is 9 characters. For
        /// example, "C:\x_Updates\a\b.dll" gives "a\b.dll". Without the marker it returns an empty
        /// string.
        /// </summary>
        private static string SadeceDosyaIsminiAl(string dosyaYolu) {
            int i = dosyaYolu.LastIndexOf("_Updates\\");
            return (i >= 0) ? dosyaYolu.Substring(i + 9) : string.Empty;
        }

        /// <summary>
        /// Colors rows from baslangicSatirIndexi up to, but not including, satirOffset, which is an
        /// end index and not a count. For example, (2, 5) colors rows 2, 3 and 4.
        /// </summary>
        internal static void SatirRenklendir(DataGridView dataGridView, int baslangicSatirIndexi, int satirOffset, Color renk) {
            for (int i = baslangicSatirIndexi; i < satirOffset; i++) {
                dataGridView.Rows[i].DefaultCellStyle.BackColor = renk;
            }
        }

        /// <summary>
        /// Turns the seven-flag setting Ayarlar.SonGirisHesaplamaYontemi into document-type and
        /// kind lists. These replace the literal "(3,12,13)" and "(0,1,10,11,13,16)" text in sorgu,
        /// so only queries containing those exact fragments change. An empty setting leaves the
        /// query as it is.
        /// </summary>
        internal static string SorguSonGirisTipleriniDuzenle(string sorgu) {
            string hesaplamaDurumu = Ayarlar.SonGirisHesaplamaYontemi;
            // "0" and "1" are shorthands for "1111000" and "1100000". Any other non-empty value is
            // indexed up to position 6, so it must be at least seven characters.
            if (hesaplamaDurumu == "0") hesaplamaDurumu = "1111000";
            else if (hesaplamaDurumu == "1") hesaplamaDurumu = "1100000";

            if (!string.IsNullOrEmpty(hesaplamaDurumu)) {
                string evrakTipleri = string.Empty;
                string cinsler = string.Empty;
                string ilaveSorgu = string.Empty;

                // When flag 0 is off and flag 1 is on, both types 3 and 13 are included,
                // restricted by an extra invoice-link condition. That condition is appended after
                // the type list.
                if (hesaplamaDurumu[0] == '0' && hesaplamaDurumu[1] == '1') {
                    evrakTipleri += "3,13,";
                    ilaveSorgu = " AND " + (Ayarlar.MikroSysVeritabaniAdi.Contains("V16") || Ayarlar.MikroSysVeritabaniAdi.Contains("MikroDesktop") ? "sth_fat_uid<>'00000000-0000-0000-0000-000000000000'" : "sth_fat_recid_recno>0");
                }
                else {
                    if (hesaplamaDurumu[0] == '1') evrakTipleri += "13,";
                    if (hesaplamaDurumu[1] == '1') evrakTipleri += "3,";
                }

                if (hesaplamaDurumu[0] == '1' || hesaplamaDurumu[1] == '1') cinsler += "0,1,13,16,";
                if (hesaplamaDurumu[2] == '1' || hesaplamaDurumu[3] == '1' || hesaplamaDurumu[5] == '1' || hesaplamaDurumu[6] == '1') evrakTipleri += "12,";
                if (hesaplamaDurumu[2] == '1') cinsler += "11,";
                if (hesaplamaDurumu[3] == '1') cinsler += "10,";
                if (hesaplamaDurumu[4] == '1') { evrakTipleri += "6,"; cinsler += "3,"; }
                if (hesaplamaDurumu[5] == '1') { evrakTipleri += "7,"; cinsler += "7,"; }
                if (hesaplamaDurumu[6] == '1') cinsler += "8,";

                // The trailing comma is removed and the list wrapped in parentheses. For
                // "1100000", evrakTipleri "13,3," becomes "(13,3)" and cinsler becomes
                // "(0,1,13,16)".
                if (evrakTipleri.Length > 0) evrakTipleri = "(" + evrakTipleri.Substring(0, evrakTipleri.Length - 1) + ")";
                if (cinsler.Length > 0) cinsler = "(" + cinsler.Substring(0, cinsler.Length - 1) + ")";
                sorgu = sorgu.Replace("(0,1,10,11,13,16)", cinsler);
                sorgu = sorgu.Replace("(3,12,13)", evrakTipleri + ilaveSorgu);
            }
            return sorgu;
        }

        /// <summary>
        /// Sürüm Karşılaştırma Metodu surum1 > surum2 is 1, surum1 < surum2 is -1, surum1 = surum2 is 0
        /// </summary>
        /// <param name="surum1"></param>
        /// <param name="surum2"></param>
        /// <returns></returns>
        internal static sbyte SurumKarsilastir(string surum1, string surum2) {
            string[] arySurum1 = surum1.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            string[] arySurum2 = surum2.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            for (byte i = 0; i < 4; i++) {
                int surum1HaneDegeri = i < arySurum1.Length ? Convert.ToInt32(arySurum1[i]) : 0;
                int surum2HaneDegeri = i < arySurum2.Length ? Convert.ToInt32(arySurum2[i]) : 0;
                if (surum1HaneDegeri > surum2HaneDegeri) return 1;
                else if (surum1HaneDegeri < surum2HaneDegeri) return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills the #SATIS_EVRAK_TIPI# and #IADE_EVRAK_TIPI# markers of a stored procedure text by
        /// the same rules as the inline queries.
        /// </summary>
        internal static string StoredProcedureEvrakTipiAyarla(string storedProcedureSorgusu) {
            if (Ayarlar.SatisHesaplamaYontemiIndex == 0) {
                if (Ayarlar.MikroSysVeritabaniAdi.Contains("V16") || Ayarlar.MikroSysVeritabaniAdi.Contains("MikroDesktop")) {
                    // Each quote is written four times here, so it survives two levels of SQL
                    // quote doubling; the recid branch has no quotes and needs no escaping.
                    storedProcedureSorgusu = storedProcedureSorgusu.Replace("#SATIS_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (1,4) AND SH_ANA.sth_fat_uid<>''''00000000-0000-0000-0000-000000000000''''");
                    storedProcedureSorgusu = storedProcedureSorgusu.Replace("#IADE_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (3,13) AND SH_ANA.sth_fat_uid<>''''00000000-0000-0000-0000-000000000000''''");
                }
                else {
                    storedProcedureSorgusu = storedProcedureSorgusu.Replace("#SATIS_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (1,4) AND SH_ANA.sth_fat_recid_recno>0");
                    storedProcedureSorgusu = storedProcedureSorgusu.Replace("#IADE_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (3,13) AND SH_ANA.sth_fat_recid_recno>0");
                }
            }
            else {
                storedProcedureSorgusu = storedProcedureSorgusu.Replace("#SATIS_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (1,4)");
                storedProcedureSorgusu = storedProcedureSorgusu.Replace("#IADE_EVRAK_TIPI#", "SH_ANA.sth_evraktip IN (3,13)");
            }
            return storedProcedureSorgusu;
        }

        /// <summary>
        /// Returns the parsed Guid, or default(Guid) for empty, whitespace-only or unparsable text.
        /// A null argument also ends in default(Guid), because the Trim call is inside the try
        /// block.
        /// </summary>
        internal static Guid StringToGuid(string text) {
            Guid result;
            try {
                result = string.IsNullOrEmpty(text.Trim()) ? default(Guid) : new Guid(text);
            }
            catch {
                result = default(Guid);
            }
            return result;
        }

        /// <summary>
        /// Replaces the twelve Turkish letters Ç, Ğ, İ, Ö, Ş, Ü (upper and lower case, with dotless
        /// ı) by their plain ASCII letters; other characters are kept.
        /// </summary>
        internal static string TurkceKarakterDonustur(string metin) {
            return metin.Replace("Ç", "C").Replace("ç", "c").Replace("Ğ", "G").Replace("ğ", "g").Replace("İ", "I").Replace("ı", "i").Replace("Ö", "O").Replace("ö", "o").Replace("Ş", "S").Replace("ş", "s").Replace("Ü", "U").Replace("ü", "u");
        }

        /// <summary>
        /// Appends one tab-separated line (server timestamp, method name, message) to a daily file
        /// in the Log folder. The file is named from the server's date, and the folder is created
        /// if it is missing. Opening the file is outside the try, so an error there reaches the
        /// caller; errors while writing are swallowed.
        /// </summary>
        internal static void WriteLog(string MethodName, string LogMessage) {
            if (!Directory.Exists(string.Format(@"{0}\Log", Application.StartupPath))) {
                Directory.CreateDirectory(string.Format(@"{0}\Log", Application.StartupPath));
            }
            StreamWriter sw = new StreamWriter(string.Format(@"{0}\Log\Log{1:yyyyMMdd}.txt", Application.StartupPath, SqlHelper.GetServerToday(false)), true);
            try {
                sw.WriteLine("{0:dd.MM.yyyy HH:mm:ss}\t{1}\t{2}", SqlHelper.GetServerDate(), MethodName, LogMessage);
            }
            catch {
            }
            finally {
                sw.Close();
                sw.Dispose();
            }
        }

        /// <summary>
        /// Sets the demo end to the server's current date and time plus demoGunSayisi days.
        /// </summary>
        private static void YeniDemoOlustur(Lisanslama lisanslama, string uniqueID, bool dbDemoBulundu, FileInfo demoDosyasi, int demoGunSayisi) {
            YeniDemoOlustur(lisanslama, uniqueID, dbDemoBulundu, demoDosyasi, SqlHelper.ServerTarihiniAl().AddDays(demoGunSayisi));
        }

        /// <summary>
        /// Stores the end date in UniqueValueOperations.EndDate and builds the demo text: the end
        /// time as 14 digits (yyyyMMddHHmmss) followed by uniqueID. The text goes through
        /// Lisanslama.EnDeCrypt and is written to a new hidden demo file. A hex-encoded copy is
        /// saved to the database only when dbDemoBulundu is false.
        /// </summary>
        private static void YeniDemoOlustur(Lisanslama lisanslama, string uniqueID, bool dbDemoBulundu, FileInfo demoDosyasi, DateTime demoBitisTarihi) {
            UniqueValueOperations.EndDate = demoBitisTarihi;
            // EndDate is read back after it is set, so the file and the shared state hold the same
            // value.
            string kodOzu = string.Format("{0:yyyyMMddHHmmss}{1}", UniqueValueOperations.EndDate, uniqueID);
            string enDeCrypt = lisanslama.EnDeCrypt(kodOzu);
            if (demoDosyasi.Exists) {
                demoDosyasi.Attributes = demoDosyasi.Attributes & ~(FileAttributes.Archive | FileAttributes.Hidden | FileAttributes.ReadOnly);
                demoDosyasi.Delete();
            }
            StreamWriter sw = demoDosyasi.CreateText();
            sw.Write(enDeCrypt);
            sw.Close();
            demoDosyasi.Attributes |= FileAttributes.Hidden;
            if (!dbDemoBulundu) {
                SqlHelper.DemoVerisiYaz(uniqueID, Lisanslama.StrToHexStr(enDeCrypt));
            }
        }

        #endregion Methods
    }
}
