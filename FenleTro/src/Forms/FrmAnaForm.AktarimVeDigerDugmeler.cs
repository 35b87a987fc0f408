/*
 * Ribbon button handlers for the main MDI form. One handler copies branch print settings to every
 * branch with a single INSERT...SELECT. Another reads each active document template file from disk
 * into its database row. The rest open transfer dialogs modally or show report forms as
 * single-instance MDI children. Every database call goes through the shared SqlHelper.BraneRioConn
 * object: the parameter count is declared with CreateParameters, each parameter is filled by index
 * with AddParameters, and only then is the command executed.
 */
using FenleTro.Classes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace FenleTro.Forms
{
    public partial class FrmAnaForm : RibbonForm
    {

        private void btnYazdirmaSubelereUygula_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nothing happens if the user answers No, and no message is shown.
            if (XtraMessageBox.Show("Girilen şube parametreleri tüm şubelere uygulansın mı?", "Kopyalama İşlemi",
                                         MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Yes makes every copied row carry the literal NOT_ASSIGNED. No passes an empty
                // string, which the CASE in the query reads as keeping each source row's own
                // YaziciYolu.
                string YaziciYolu = XtraMessageBox.Show("Şube yazıcı yolları boş bırakılsın mı?\r\nEvet'i seçerseniz şube program açılışında yazıcı seçimi yaptırılır.", "Kopyalama İşlemi",
                                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ? "NOT_ASSIGNED" : string.Empty;
                try
                {
                    // Cross join of every existing settings row with every branch, keeping pairs
                    // where the branch lacks that print-parameter/local-parameter combination.
                    // When several branches hold the same combination, only the row with the
                    // lowest ID is copied, so a branch receives one row for each pair.
                    string sql = @"INSERT INTO dbo.SUBE_YAZDIRMA_PARAMETRELERI
                                                (Fk_Sube,
                                                 Fk_YazdirmaParametresi,
                                                 Fk_YerliYazdirmaParametresi,
                                                 YaziciYolu,
                                                 CokluEtiketTipi,
                                                 TartiliUrunEtiketi,
                                                 AvantajUrunEtiketi,
                                                 Durum
                                                )
                                                       SELECT DISTINCT SB.SubeID,
                                                              SYP2.Fk_YazdirmaParametresi,
                                                              SYP2.Fk_YerliYazdirmaParametresi,
                                                              CASE WHEN @YaziciYolu='' THEN SYP2.YaziciYolu ELSE @YaziciYolu END YaziciYolu,
                                                              SYP2.CokluEtiketTipi,
                                                              SYP2.TartiliUrunEtiketi,
                                                              SYP2.AvantajUrunEtiketi,
                                                              SYP2.Durum
                                                       FROM SUBE_YAZDIRMA_PARAMETRELERI SYP2,
                                                            SUBELER SB
                                                       WHERE SYP2.Fk_Sube <> SB.SubeID
                                                             AND SYP2.SubeYazdirmaParametreID = (SELECT MIN(SYP4.SubeYazdirmaParametreID) FROM SUBE_YAZDIRMA_PARAMETRELERI SYP4
                                                                                                WHERE SYP4.Fk_YazdirmaParametresi = SYP2.Fk_YazdirmaParametresi
                                                                                                      AND SYP4.Fk_YerliYazdirmaParametresi = SYP2.Fk_YerliYazdirmaParametresi)
                                                             AND NOT EXISTS
                                                (
                                                    SELECT 1
                                                    FROM SUBE_YAZDIRMA_PARAMETRELERI SYP3
                                                    WHERE SB.SubeID = SYP3.Fk_Sube
                                                          AND SYP3.Fk_YazdirmaParametresi = SYP2.Fk_YazdirmaParametresi
                                                          AND SYP3.Fk_YerliYazdirmaParametresi = SYP2.Fk_YerliYazdirmaParametresi
                                                )";

                    // The single parameter is declared and filled before execution because the
                    // query text refers to @YaziciYolu.
                    SqlHelper.BraneRioConn.CreateParameters(1);
                    SqlHelper.BraneRioConn.AddParameters(0, "@YaziciYolu", YaziciYolu);

                    // count is the number of inserted rows. Example: branches 1, 2 and 3, where
                    // only branch 1 holds combinations A and B, gives the pairs (2,A), (2,B),
                    // (3,A) and (3,B), so count is 4.
                    int count = SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, sql);

                    // Zero means every branch already holds every existing combination, or the
                    // table had no rows to copy from.
                    if (count > 0)
                    {
                        XtraMessageBox.Show("Güncelleme işlemi başarılı." + count + " adet yeni şube taslağı eklendi.", "Bilgi",
                                                          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        XtraMessageBox.Show("Taslağı olmayan şube bulunamadı.", "Bilgi",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    // The insert is a single statement. Any error, including a database error, is
                    // only reported here and is not rethrown.
                    XtraMessageBox.Show("Kayıt sırasında hata meydana geldi.\nHata: " + ex.Message, "Hata",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        #region MS.DosyaBakimi Ana Event'ler

        /// <summary>
        /// Opens the transfer form modally, so the main form is blocked until it closes. The false
        /// argument is passed as it stands.
        /// </summary>
        private void btnEnposCariIslemleri_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmEnposCariKartAktarimi frm = new FrmEnposCariKartAktarimi(false);
            frm.ShowDialog();
        }
        /// <summary>
        /// Same modal pattern as the handler above, for the other transfer form.
        /// </summary>
        private void btnIBMCariIslemleri_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmIBMCariKartAktarimi frmIBM = new FrmIBMCariKartAktarimi(false);
            frmIBM.ShowDialog();
        }

        private void btnEvrakTaslakDosyalariniYukle_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The user is asked before any file is read, because every active template's stored
            // bytes will be overwritten.
            DialogResult result = MessageBox.Show("Tüm evrak taslak dosyaları tekrar veritabanına yüklenecektir, devam edilsin mi?",
                                     "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                try
                {
                    // Only rows with Durum = 1 are reloaded. Inactive rows keep whatever Taslak
                    // they already hold.
                    string sql = @"SELECT EvrakYazdirmaParametreID,TaslakDosyaYolu
                                       FROM EVRAK_YAZDIRMA_PARAMETRELERI
                                       WHERE Durum = 1";
                    DataTable dt = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, sql).Tables[0];
                    // Set when at least one template file is missing, so a warning can follow the
                    // success message.
                    bool dosyaBulunamadi = false;

                    foreach (DataRow row in dt.Rows)
                    {
                        // Declared outside the inner try so the catch can still log the path that
                        // failed.
                        string TaslakDosyaYolu = string.Empty;

                        // Per-row try so one missing file does not stop the remaining templates
                        // from loading; only a missing file or folder is handled here, any other
                        // error leaves the loop and reaches the outer catch, leaving earlier rows
                        // already updated.
                        try
                        {
                            int EvrakYazdirmaParametreID = Convert.ToInt32(row["EvrakYazdirmaParametreID"]);
                            TaslakDosyaYolu = Convert.ToString(row["TaslakDosyaYolu"]);
                            // The whole file is read into memory and becomes the new value of the
                            // Taslak column.
                            byte[] binaryData = File.ReadAllBytes(TaslakDosyaYolu);

                            string sqlUpdateCommand = @"Update EVRAK_YAZDIRMA_PARAMETRELERI Set Taslak=@Taslak Where EvrakYazdirmaParametreID=@EvrakYazdirmaParametreID ";

                            // The parameters are set up again for every row, so each UPDATE
                            // carries that row's ID and bytes.
                            SqlHelper.BraneRioConn.CreateParameters(2);

                            SqlHelper.BraneRioConn.AddParameters(0, "@EvrakYazdirmaParametreID", EvrakYazdirmaParametreID);
                            SqlHelper.BraneRioConn.AddParameters(1, "@Taslak", binaryData);

                            // One UPDATE runs per row, matched by primary key. The affected-row
                            // count is not checked.
                            SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, sqlUpdateCommand);
                        }
                        catch (Exception dosyaHatasi) when (dosyaHatasi is FileNotFoundException || dosyaHatasi is DirectoryNotFoundException)
                        {
                            dosyaBulunamadi = true;
                            // The missing path is logged under the label btnTasarimlariYukle() as
                            // written, and the loop moves on to the next row.
                            CommonHelper.WriteLog("btnTasarimlariYukle()", string.Format("Taslak dosyası bulunamadı : {0}", TaslakDosyaYolu));
                        }
                    }

                    // This message appears even when some files were missing. In that case the
                    // extra warning below follows it.
                    MessageBox.Show("İşlem Başarılı.Tüm evrak dosyalar veritabanına yüklendi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    if (dosyaBulunamadi)
                    {
                        MessageBox.Show("Bulunamayan evrak taslak dosyası var. Lütfen evrak taslak dosyanızı kontrol ediniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception)
                {

                    // The error message is shown and then the exception is rethrown, so it leaves
                    // this event handler. Rows updated before the failure stay updated.
                    MessageBox.Show("Taslak evrak dosyaları veritabanına yüklenemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    throw;
                }
            }
            else if (result == DialogResult.No)
            {
                // With YesNo buttons the only other result is No, so this branch covers the cancel
                // case.
                MessageBox.Show("İşlem iptal edildi.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        
        /// <summary>
        /// Single-instance report: if an MDI child of this type is already open, it is brought to
        /// the front and no new form is created.
        /// </summary>
        private void btnStokSiparisAnalizi_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form childForm in MdiChildren)
            {

                if (childForm is FrmStokSiparisAnalizi)
                {
                    childForm.Activate();
                    return;
                }


            }


            // Setting MdiParent before Show makes the report open inside the main window.
            FrmStokSiparisAnalizi frm = new FrmStokSiparisAnalizi
            {
                MdiParent = this
            };

            frm.Show();
            // The window is maximized after Show, as each report handler here does.
            frm.WindowState = FormWindowState.Maximized;

           

        }

        /// <summary>
        /// Same single-instance MDI pattern, for the pivot report.
        /// </summary>
        private void btnPivotRapor_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form childForm in MdiChildren)
            {

                if (childForm is FrmPivotRapor)
                {
                    childForm.Activate();
                    return;
                }


            }

           
            FrmPivotRapor frm = new FrmPivotRapor
            {
                MdiParent = this
            };

            frm.Show();
            frm.WindowState = FormWindowState.Maximized;

        }

        /// <summary>
        /// Same single-instance MDI pattern, for the group sales pie report.
        /// </summary>
        private void btnGrupSatisPieRapor_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form childForm in MdiChildren)
            {

                if (childForm is FrmGrupSatisPieRapor)
                {
                    childForm.Activate();
                    return;
                }


            }


            FrmGrupSatisPieRapor frm = new FrmGrupSatisPieRapor
            {
                MdiParent = this
            };

            frm.Show();
            frm.WindowState = FormWindowState.Maximized;

        }
        #endregion

        /// <summary>
        /// The Load handler is empty, so the form does no extra work when it loads.
        /// </summary>
        private void FrmAnaForm_Load(object sender, EventArgs e)
        {
            
        }

        #region Base Methods
        ///Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components. When disposing is false,
            // only the base cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class is always called, whatever path the checks above take.
            base.Dispose(disposing);
        }
        #endregion
    }
}
