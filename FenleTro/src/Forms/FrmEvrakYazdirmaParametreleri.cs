/*
 * Edits the EVRAK_YAZDIRMA_PARAMETRELERI rows, each of which ties a document type from a fixed
 * lookup to a description, a template file path, the file's bytes and an active flag. Picking an
 * entry through the description box's button loads that row by ID and switches the form to update
 * and delete mode, while clearing, updating or deleting returns it to add mode. The handlers share
 * _EvrakYazdirmaParametreID, which picks the row for select, update, delete and the duplicate-path
 * check, and taslak, which holds the bytes that insert and update store. Every query goes through
 * SqlHelper.BraneRioConn, whose parameter list is set up with CreateParameters before each
 * command.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using FenleTro.Classes;
using FenleTro;

namespace FenleTro.Forms
{
    /// <summary>
    /// Settings form for one EVRAK_YAZDIRMA_PARAMETRELERI row at a time. An ID of 0 means a new
    /// entry, and then only Ekle is shown. A nonzero ID means a loaded row, and then Güncelle and
    /// Sil replace Ekle.
    /// </summary>
    public class FrmEvrakYazdirmaParametreleri : DevExpress.XtraEditors.XtraForm
    {
            /// <summary>
            /// Template file contents written to the Taslak column on insert and update. They are
            /// read from the path in the box when Ekle or Güncelle is pressed, so the stored bytes
            /// are the file on disk at that moment. Temizle does not reset this field.
            /// </summary>
            byte[] taslak;
            /// <summary>
            /// Key of the loaded row. It is 0 while adding, and the duplicate-path check in
            /// txtDosyaYolu_Leave uses it to skip the row itself.
            /// </summary>
            int _EvrakYazdirmaParametreID = 0;
            
        /// <summary>
        /// Holds the validation provider created in InitializeComponent, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblAciklama;
        private DevExpress.XtraEditors.LabelControl lblDosyaYolu;
        private DevExpress.XtraEditors.LabelControl lblDurum;
        private DevExpress.XtraEditors.ButtonEdit txtAciklama;
        private DevExpress.XtraEditors.ButtonEdit txtDosyaYolu;
        private DevExpress.XtraEditors.CheckEdit chbDurum;
        /// <summary>
        /// Carries IsNotBlank rules on txtAciklama, txtDosyaYolu and cmbIslemTipi but none on
        /// chbDurum. Its Validate call gates insert, update and delete, and it returns false when
        /// any of the three is blank.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider vpEvrakYazdirmaSorgulama;
        private DevExpress.XtraEditors.LabelControl lblIslemTipi;
        /// <summary>
        /// Shows the Aciklama column and yields the byte Id as EditValue. Its rows come from
        /// IslemTipiGetir, not from the designer.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbIslemTipi;
        /// <summary>
        /// Visibility follows the path's extension in EvrakYazdirmaParametreGetir and
        /// txtDosyaYolu_Leave. Temizle turns it on regardless.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnTasarim;
        private DevExpress.XtraEditors.SimpleButton btnEkle;
        private DevExpress.XtraEditors.SimpleButton btnSil;
        private DevExpress.XtraEditors.SimpleButton btnFormuTemizle;
        /// <summary>
        /// Its designer position sits below the button row. EvrakYazdirmaParametreGetir moves it
        /// onto Ekle's position when a row is loaded.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnGuncelle;

        /// <summary>
        /// The form opens in add mode, because the designer hides Güncelle and Sil.
        /// </summary>
        public FrmEvrakYazdirmaParametreleri()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates cmbIslemTipi. Called earlier, the
            // DataSource assignment would hit a null control and end in the catch.
            IslemTipiGetir();
        }

        /// <summary>
        /// Fills the type lookup from an in-memory table of 19 entries, Id 0 to 18, with no
        /// database call. A failure is only logged and shown, which leaves the lookup empty.
        /// </summary>
        private void IslemTipiGetir() 
        {
            try
            {
                DataTable dt = new DataTable();
                // Id is typed as byte because a loaded row's IslemTipi is converted with
                // Convert.ToByte before being set as EditValue. The lookup matches ValueMember by
                // value and type. These Ids are the values stored in the IslemTipi column, so
                // existing numbers must not be reordered.
                dt.Columns.Add("Id", typeof(byte));
                dt.Columns.Add("Aciklama", typeof(string));
                dt.Rows.Add(0, "Toptan Alış İrsaliyesi");
                dt.Rows.Add(1, "Perakende Alış İrsaliyesi");
                dt.Rows.Add(2, "Açık Toptan Alış Faturası");
                dt.Rows.Add(3, "Açık Perakende Alış Faturası");
                dt.Rows.Add(4, "Kapalı Toptan Alış Faturası");
                dt.Rows.Add(5, "Kapalı Perakende Alış Faturası");
                dt.Rows.Add(6, "Toptan Satış İrsaliyesi");
                dt.Rows.Add(7, "Perakende Satış İrsaliyesi");
                dt.Rows.Add(8, "Toptan İade Çıkış İrsaliyesi");
                dt.Rows.Add(9, "Toptan İade Satış Faturası");
                dt.Rows.Add(10, "Fire Çıkışı Ambar Fişi");
                dt.Rows.Add(11, "Sarf Çıkışı Ambar Fişi");
                dt.Rows.Add(12, "Sayım Sonuçları Giriş Fişi");
                dt.Rows.Add(13, "Depolar Arası Sevk Fişi ");
                dt.Rows.Add(14, "Depolar Arası Satış Fişi");
                dt.Rows.Add(15, "Depolar Arası Nakliye Fişi");
                dt.Rows.Add(16, "Depolar Arası Sipariş Fişi");
                dt.Rows.Add(17, "Mal Kabul Verilen Sipariş Fişi");
                dt.Rows.Add(18, "Normal Alınan Sipariş Fişi");

                // Once the source is set, EditValue resolves to a row by Id. For example, a stored
                // IslemTipi of 6 displays as "Toptan Satış İrsaliyesi".
                cmbIslemTipi.Properties.DataSource = dt;
            }
            catch (Exception hata)
            {
                CommonHelper.WriteLog("Veri çekme", hata.Message);
                XtraMessageBox.Show("Açıklama getirilemedi! " + hata.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
        }
            
        /// <summary>
        /// Opens a file picker for the template, starting near the current path. On OK it puts the
        /// chosen path in the box and loads the file's bytes into taslak. Any failure, including an
        /// unreadable file, is logged and shown.
        /// </summary>
        private void txtDosyaYolu_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                FileInfo fi=null;
                // FileInfo throws on an empty or malformed path. In that case fi stays null and
                // the dialog opens in the Taslaklar folder under the application directory.
                try
                {
                    fi = new FileInfo(txtDosyaYolu.Text);
                }
                catch
                {}
                OpenFileDialog dialog = new OpenFileDialog();
                // FileInfo resolves a bare name such as "a.repx" against the current working
                // directory, so the dialog then opens there rather than in Taslaklar.
                dialog.InitialDirectory = fi==null?Path.Combine(Application.StartupPath, "Taslaklar"):fi.Directory.ToString();
                // The first filter entry is the default one and covers both .repx and .rpt, the
                // same two extensions that btnEkle_Click accepts.
                dialog.Filter = "Yazdırma taslakları|*.repx;*.rpt|Xtra Report Dosyası|*.repx|Crystal Report Dosyası|*.rpt";
                // Cancelling leaves both the path text and taslak as they were.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtDosyaYolu.Text = dialog.FileName;
                    // The bytes are read at selection time; Ekle and Güncelle read the file again
                    // before storing it.
                    taslak = File.ReadAllBytes(txtDosyaYolu.Text);

                }
            }
            catch (Exception hata)
            {
                CommonHelper.WriteLog("Evrak Dosya Yolu Seçimi", hata.Message);

                XtraMessageBox.Show("Dosya seçimi sırasında hata meydana geldi. " + hata.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens the selection form with the current ID and description text, then reads back its
        /// EvrakYazdirmaParametreID once it closes.
        /// </summary>
        private void txtAciklama_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FrmEvrakYazdirmaSecenekleri frmEvrakYazdirmaAciklamaSecimi = new FrmEvrakYazdirmaSecenekleri(_EvrakYazdirmaParametreID, this.txtAciklama.Text);
            frmEvrakYazdirmaAciklamaSecimi.ShowDialog();
            // The selection dialog hands back the chosen ID. A value of 0 or below means nothing
            // was picked, and the form is left as it is.
            int secilenID = frmEvrakYazdirmaAciklamaSecimi.EvrakYazdirmaParametreID;
            // A form shown with ShowDialog is not disposed when it closes. The ID is read first
            // and the form is then disposed here.
            frmEvrakYazdirmaAciklamaSecimi.Dispose();
            if (secilenID > 0)
            {
                _EvrakYazdirmaParametreID = secilenID;
                EvrakYazdirmaParametreGetir();
            }
        }

        /// <summary>
        /// Loads the row for _EvrakYazdirmaParametreID into the controls and switches to edit mode.
        /// The Taslak column is not selected, so taslak is refilled from the file at
        /// TaslakDosyaYolu, not from the stored bytes.
        /// </summary>
        private void EvrakYazdirmaParametreGetir()
        {
            // Declared outside the try so the finally block can close the reader even when Read or
            // a conversion throws.
            IDataReader dr = null;
            try
            {
                string sqlstr = @"SELECT EvrakYazdirmaParametreID, 
                                        Aciklama, 
                                        IslemTipi, 
                                        TaslakDosyaYolu, 
                                        Durum
                                 FROM EVRAK_YAZDIRMA_PARAMETRELERI
                                 WHERE EvrakYazdirmaParametreID = @EvrakYazdirmaParametreID";
                // The parameter list is shared on the connection helper, so it is rebuilt before
                // each command.
                SqlHelper.BraneRioConn.CreateParameters(1);
                SqlHelper.BraneRioConn.AddParameters(0, "@EvrakYazdirmaParametreID", _EvrakYazdirmaParametreID);
                dr = SqlHelper.BraneRioConn.ExecuteReader(CommandType.Text, sqlstr);
                // No row for the ID leaves the fields and buttons unchanged.
                if (dr.Read())
                {
                    _EvrakYazdirmaParametreID = Convert.ToInt32(dr["EvrakYazdirmaParametreID"]);
                    // A NULL or out-of-range IslemTipi makes Convert.ToByte throw. The outer catch
                    // then shows the message, and the controls after this line keep their earlier
                    // values.
                    this.cmbIslemTipi.EditValue = Convert.ToByte(dr["IslemTipi"]);
                    this.txtAciklama.Text = dr["Aciklama"].ToString();
                    this.txtDosyaYolu.Text = dr["TaslakDosyaYolu"].ToString();
                    // A NULL Durum likewise throws here, after description and path are already
                    // filled but before the buttons switch to edit mode.
                    chbDurum.Checked = Convert.ToBoolean(dr["Durum"]);
                    // A missing or unreadable template only shows a message. The fields stay
                    // filled with the database values so the path can still be corrected.
                    try
                    {
                        taslak = File.ReadAllBytes(txtDosyaYolu.Text);
                    }
                    catch (Exception hata)
                    {
                        XtraMessageBox.Show("Taslak dosyası çekilirken hata meydana geldi. Lütfen taslak dosyanızı kontrol ediniz. Hata: " + hata.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    // Only .repx templates can be opened in the designer, so the Tasarım button
                    // follows the extension. ToUpper makes the test case-insensitive.
                    if (Path.GetExtension(txtDosyaYolu.Text).ToUpper() == ".REPX")
                    {
                        btnTasarim.Visible = true;
                    }
                    else
                    {
                        btnTasarim.Visible = false;
                    }
                    // Ekle is hidden only after every field loaded, so a conversion failure above
                    // leaves the buttons in their earlier state.
                    btnEkle.Visible = false;
                    btnGuncelle.Visible = true;
                    btnSil.Visible = true;
                    // Ekle is hidden, so Güncelle takes its place in the button row.
                    btnGuncelle.Location = btnEkle.Location;
                }
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("Veri çekme", ex.Message);
                XtraMessageBox.Show("Veritabanından veriler çekilemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            finally
            {
                // Closing in finally releases the reader whether Read found a row, found none, or
                // an exception was caught.
                if (dr != null && !dr.IsClosed) dr.Close();
            }
        }

        /// <summary>
        /// Inserts a new row after these steps in order: the not-blank rules, the file existing on
        /// disk, then an extension of .repx or .rpt in any case. Each failing step shows its own
        /// message and stops.
        /// </summary>
        private void btnEkle_Click(object sender, EventArgs e)
        {
            // Taken before validation. For "C:\T\a.Rpt" this gives ".Rpt", which passes once
            // upper-cased, while "a.txt" gives ".txt" and is rejected.
            string dosyaUzanti = Path.GetExtension(txtDosyaYolu.Text);
            // The validation rules require Açıklama, Dosya Yolu and İşlem Tipi to be non-blank.
            if (vpEvrakYazdirmaSorgulama.Validate())
            {
                
                    if (!File.Exists(txtDosyaYolu.Text))
                    {
                        XtraMessageBox.Show("Dosya Bulunamadı", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (dosyaUzanti.ToUpper() != ".REPX" && dosyaUzanti.ToUpper() != ".RPT")
                    {
                        XtraMessageBox.Show("Lütfen geçerli bir uzanti tipi seçiniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        try
                        {
                            string sqlstr = @"INSERT INTO EVRAK_YAZDIRMA_PARAMETRELERI(Aciklama,IslemTipi,TaslakDosyaYolu,Taslak,Durum) 
                                     VALUES(@Aciklama,@IslemTipi,@TaslakDosyaYolu,@Taslak,@Durum)";
                            SqlHelper.BraneRioConn.CreateParameters(5);
                            SqlHelper.BraneRioConn.AddParameters(0, "@Aciklama", txtAciklama.Text);
                            // EditValue is the byte Id from the lookup, so the stored IslemTipi is
                            // that number, for example 6.
                            SqlHelper.BraneRioConn.AddParameters(1, "@IslemTipi", cmbIslemTipi.EditValue);
                            SqlHelper.BraneRioConn.AddParameters(2, "@TaslakDosyaYolu", txtDosyaYolu.Text);
                            // Read again here so the stored bytes match the file at the moment of
                            // saving, even if it changed since it was picked.
                            taslak = File.ReadAllBytes(txtDosyaYolu.Text);
                            SqlHelper.BraneRioConn.AddParameters(3, "@Taslak", taslak);
                            SqlHelper.BraneRioConn.AddParameters(4, "@Durum", chbDurum.Checked);
                            SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, sqlstr);
                            MessageBox.Show("Veriler Veritabanına Eklendi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // The new row's ID is not read back. Temizle sets the ID to 0, so the
                            // form stays in add mode.
                            Temizle();
                        }
                        catch (Exception ex)
                        {
                            // Handles both a failed file read and a failed insert. Either way
                            // nothing has been cleared, so the user can correct the fields and
                            // retry.
                            CommonHelper.WriteLog("Veri ekleme", ex.Message);
                            XtraMessageBox.Show("Veriler veritabanında eklenemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        }
                    }

            }
            else
            {
                XtraMessageBox.Show("Boş bırakılamaz! Alanları kontrol ediniz! ", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Resets the fields to a new-entry state. Setting Durum to null and then to Checked leaves
        /// a new entry active by default. Button visibility is set by the callers.
        /// </summary>
        private void Temizle()
        {
            // Tasarım is shown even though the path is about to be emptied. Pressing it then hits
            // the missing-file message in btnTasarim_Click.
            btnTasarim.Visible = true;
            txtAciklama.EditValue = null;
            txtDosyaYolu.EditValue = null;
            chbDurum.EditValue = null;
            cmbIslemTipi.EditValue = null;
            // With ID 0, the duplicate-path check in txtDosyaYolu_Leave counts every existing row
            // again.
            _EvrakYazdirmaParametreID = 0;
            chbDurum.Checked = true;
            
        }

        /// <summary>
        /// Returns to add mode, clearing the fields and swapping Güncelle and Sil back for Ekle.
        /// </summary>
        private void btnFormuTemizle_Click(object sender, EventArgs e)
        { 
            Temizle();
            btnEkle.Visible = true;
            btnGuncelle.Visible = false;
            btnSil.Visible = false;
        }

        /// <summary>
        /// Deletes the loaded row after a Yes/No confirmation. On success it returns to add mode,
        /// and on failure the fields stay filled.
        /// </summary>
        private void btnSil_Click(object sender, EventArgs e)
        {
            DialogResult bSil = XtraMessageBox.Show("Verileri silmek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any answer other than Yes, including closing the box, ends here without deleting.
            if (bSil == DialogResult.No) return;
            if (bSil == DialogResult.Yes)
            {
                // Deletion goes by ID alone, but the form fields must still pass validation first.
                if (vpEvrakYazdirmaSorgulama.Validate())
                {
                    try
                    {
                        string sqlstr = "DELETE FROM EVRAK_YAZDIRMA_PARAMETRELERI WHERE EvrakYazdirmaParametreID=@EvrakYazdirmaParametreID";
                        SqlHelper.BraneRioConn.CreateParameters(1);
                        // The row to delete comes only from _EvrakYazdirmaParametreID, not from
                        // the visible fields.
                        SqlHelper.BraneRioConn.AddParameters(0, "@EvrakYazdirmaParametreID", _EvrakYazdirmaParametreID);
                        SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, sqlstr);
                        XtraMessageBox.Show ("Veriler veritabanından silindi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The ID is reset after deleting, so a further Sil or Güncelle cannot
                        // target the removed row.
                        Temizle();
                        btnEkle.Visible = true;
                        btnFormuTemizle.Visible = true;
                        btnGuncelle.Visible = false;
                        btnSil.Visible = false;
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.WriteLog("Veri silme", ex.Message);
                        XtraMessageBox.Show("Veriler veritabanından silinemedi." + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    XtraMessageBox.Show("Boş Bırakılamaz! Alanları Kontrol Ediniz! ", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Writes every field back to the row for _EvrakYazdirmaParametreID. The only checks before
        /// the write are the not-blank rules. A file that cannot be read ends in the general
        /// Exception handler, and the fields stay as typed.
        /// </summary>
        private void btnGuncelle_Click(object sender, EventArgs e)
        {
            if (vpEvrakYazdirmaSorgulama.Validate())
            {
                
                    try
                    {
                        // The @BarkodTipi parameter fills the IslemTipi column. The parameter name
                        // and the column name differ, so keep both in step when renaming.
                        string sqlstr = @"UPDATE EVRAK_YAZDIRMA_PARAMETRELERI
                                       SET 
                                           Aciklama = @Aciklama, 
                                           IslemTipi = @BarkodTipi, 
                                           TaslakDosyaYolu = @TaslakDosyaYolu, 
                                           Taslak = @Taslak, 
                                           Durum = @Durum
                                     WHERE EvrakYazdirmaParametreID = @EvrakYazdirmaParametreID";
                        // CreateParameters sets the parameter count first. Each AddParameters
                        // index must stay below that count, so change the count whenever a
                        // parameter is added or removed.
                        SqlHelper.BraneRioConn.CreateParameters(6);
                        // Each index must match one placeholder in sqlstr. All six placeholders
                        // here have exactly one entry each.
                        SqlHelper.BraneRioConn.AddParameters(0, "@EvrakYazdirmaParametreID", _EvrakYazdirmaParametreID);
                        SqlHelper.BraneRioConn.AddParameters(1, "@Aciklama", txtAciklama.Text);
                        SqlHelper.BraneRioConn.AddParameters(2, "@BarkodTipi", cmbIslemTipi.EditValue);
                        SqlHelper.BraneRioConn.AddParameters(3, "@TaslakDosyaYolu", txtDosyaYolu.Text);
                        // A missing template file fails the update, so no other file's bytes are
                        // stored in this row.
                        taslak = File.ReadAllBytes(txtDosyaYolu.Text);
                        SqlHelper.BraneRioConn.AddParameters(4, "@Taslak", taslak);
                        SqlHelper.BraneRioConn.AddParameters(5, "@Durum", chbDurum.Checked);
                        // The template bytes are stored again on every update, even when only the
                        // description or status changed.
                        SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, sqlstr);
                        XtraMessageBox.Show("Veriler veritabanında güncellendi", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // After a successful update the form returns to add mode.
                        Temizle();
                        btnEkle.Visible = true;
                        btnGuncelle.Visible = false;
                        btnSil.Visible = false;
                        btnFormuTemizle.Visible = true;
                    }
                    catch (SqlException sqlEx)
                    {
                        // 2601 is the SQL Server error number for a duplicate key in a unique
                        // index. Only this SqlException branch writes to the log; other SQL errors
                        // are only shown.
                        if (sqlEx.Number == 2601)
                        {
                            CommonHelper.WriteLog("Veri değişimi", sqlEx.Message);
                            XtraMessageBox.Show("Değişim yapılan veri zaten mevcut! " + sqlEx.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            XtraMessageBox.Show("Veriler veritabanında güncellenemedi! Hata: " + sqlEx.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }


                    }
                    catch (Exception ex)
                    {
                        // Reached for failures that are not SQL errors, such as a failed file read
                        // or a parameter error.
                        CommonHelper.WriteLog("Veri güncelleme", ex.Message);
                        XtraMessageBox.Show("Veriler Veritabanında Güncellenemedi:Hata" + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                
            }
            else
            {
                XtraMessageBox.Show("Boş bırakılamaz! Alanları kontrol ediniz! ", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens the report designer for an existing .repx template. Afterwards it refreshes taslak
        /// from disk, and it does not touch the database.
        /// </summary>
        private void btnTasarim_Click(object sender, EventArgs e)
        {
                if (!File.Exists(txtDosyaYolu.Text))
                {
                    XtraMessageBox.Show("Dosya Bulunamadı . Lütfen bir dosya seçiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Upper-casing makes ".repx" and ".REPX" both pass, while ".rpt" is refused
                    // because only XtraReport files open in the designer.
                    if (Path.GetExtension(txtDosyaYolu.Text).ToUpper() != ".REPX")
                    {
                        XtraMessageBox.Show("Lütfen XtraReport dosyası seçiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // The path is trimmed for the designer. The existence and extension checks
                        // above use the untrimmed text.
                        FrmXtraReportDesigner frmReportDesigner = new FrmXtraReportDesigner(txtDosyaYolu.Text.Trim());
                        // ShowDialog blocks until the designer closes, so the read below sees
                        // whatever the designer saved.
                        frmReportDesigner.ShowDialog();
                        // The file is read again after the designer closes, so changes saved in
                        // the designer reach the Taslak column on the next insert or update.
                        taslak = File.ReadAllBytes(txtDosyaYolu.Text);
                    }
                }
            
        }

        /// <summary>
        /// Runs every time focus leaves the path box. It first sets Tasarım for the extension, then
        /// asks the database whether any other row already uses the same path text.
        /// </summary>
        private void txtDosyaYolu_Leave(object sender, EventArgs e)
        {
            // An empty or extensionless path gives an empty extension here, which hides Tasarım.
            if (Path.GetExtension(this.txtDosyaYolu.Text).ToUpper() == ".REPX")
            {
                btnTasarim.Visible = true;
            }
            else
            {
                btnTasarim.Visible = false;
            }
            string strSQl = @"SELECT COUNT(1) 
                             FROM EVRAK_YAZDIRMA_PARAMETRELERI 
                             WHERE TaslakDosyaYolu=@TaslakDosyaYolu AND 
                                   EvrakYazdirmaParametreID<>@EvrakYazdirmaParametreID";
            // Two parameters, index 0 for the ID and index 1 for the path, matching the two
            // placeholders in strSQl.
            SqlHelper.BraneRioConn.CreateParameters(2);
            SqlHelper.BraneRioConn.AddParameters(0, "@EvrakYazdirmaParametreID",_EvrakYazdirmaParametreID);
            // The comparison uses the raw text. "C:\T\a.repx" and "c:\t\a.repx" are distinct
            // parameter values, and whether they match depends on the column's collation in the
            // database.
            SqlHelper.BraneRioConn.AddParameters(1, "@TaslakDosyaYolu", this.txtDosyaYolu.Text);
            // Counts other rows that point to the same file path. Excluding the current ID lets a
            // loaded row keep its own path. With ID 0 no identity row matches, so every existing
            // row counts.
            if (Convert.ToInt32(SqlHelper.BraneRioConn.ExecuteScalar(CommandType.Text, strSQl)) > 0)
            {
                XtraMessageBox.Show("Bu dosya başka parametrede kullanılıyor. Lütfen farklı bir dosya seçiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Blanking the path makes the not-blank validation rule fail, so the shared file
                // cannot be saved without choosing another.
                txtDosyaYolu.Text = string.Empty;
                return;
            }
        }

        /// <summary>
        /// Releases the designer-created components, among them the validation provider, before the
        /// base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the click, button-click and Leave handlers. It
        /// also attaches the three not-blank validation rules and sets the initial visibility: Sil
        /// and Güncelle hidden, Ekle and Tasarım shown, Durum checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEvrakYazdirmaParametreleri));
            this.lblAciklama = new DevExpress.XtraEditors.LabelControl();
            this.lblDosyaYolu = new DevExpress.XtraEditors.LabelControl();
            this.lblDurum = new DevExpress.XtraEditors.LabelControl();
            this.txtAciklama = new DevExpress.XtraEditors.ButtonEdit();
            this.txtDosyaYolu = new DevExpress.XtraEditors.ButtonEdit();
            this.chbDurum = new DevExpress.XtraEditors.CheckEdit();
            this.vpEvrakYazdirmaSorgulama = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.cmbIslemTipi = new DevExpress.XtraEditors.LookUpEdit();
            this.lblIslemTipi = new DevExpress.XtraEditors.LabelControl();
            this.btnTasarim = new DevExpress.XtraEditors.SimpleButton();
            this.btnEkle = new DevExpress.XtraEditors.SimpleButton();
            this.btnSil = new DevExpress.XtraEditors.SimpleButton();
            this.btnFormuTemizle = new DevExpress.XtraEditors.SimpleButton();
            this.btnGuncelle = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtAciklama.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDosyaYolu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbDurum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vpEvrakYazdirmaSorgulama)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIslemTipi.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAciklama
            // 
            this.lblAciklama.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblAciklama.Location = new System.Drawing.Point(12, 28);
            this.lblAciklama.Name = "lblAciklama";
            this.lblAciklama.Size = new System.Drawing.Size(52, 13);
            this.lblAciklama.TabIndex = 0;
            this.lblAciklama.Text = "Açıklama";
            // 
            // lblDosyaYolu
            // 
            this.lblDosyaYolu.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblDosyaYolu.Location = new System.Drawing.Point(12, 55);
            this.lblDosyaYolu.Name = "lblDosyaYolu";
            this.lblDosyaYolu.Size = new System.Drawing.Size(62, 13);
            this.lblDosyaYolu.TabIndex = 2;
            this.lblDosyaYolu.Text = "Dosya Yolu";
            // 
            // lblDurum
            // 
            this.lblDurum.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblDurum.Location = new System.Drawing.Point(12, 109);
            this.lblDurum.Name = "lblDurum";
            this.lblDurum.Size = new System.Drawing.Size(38, 13);
            this.lblDurum.TabIndex = 7;
            this.lblDurum.Text = "Durum";
            // 
            // txtAciklama
            // 
            this.txtAciklama.Location = new System.Drawing.Point(89, 24);
            this.txtAciklama.Name = "txtAciklama";
            this.txtAciklama.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F10), serializableAppearanceObject1, "", null, null, true)});
            this.txtAciklama.Size = new System.Drawing.Size(240, 20);
            this.txtAciklama.TabIndex = 1;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Boş Bırakılamaz!";
            this.vpEvrakYazdirmaSorgulama.SetValidationRule(this.txtAciklama, conditionValidationRule1);
            this.txtAciklama.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtAciklama_ButtonClick);
            // 
            // txtDosyaYolu
            // 
            this.txtDosyaYolu.Location = new System.Drawing.Point(89, 51);
            this.txtDosyaYolu.Name = "txtDosyaYolu";
            this.txtDosyaYolu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F10), serializableAppearanceObject2, "", null, null, true)});
            this.txtDosyaYolu.Size = new System.Drawing.Size(240, 20);
            this.txtDosyaYolu.TabIndex = 3;
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "Boş Bırakılamaz!";
            this.vpEvrakYazdirmaSorgulama.SetValidationRule(this.txtDosyaYolu, conditionValidationRule2);
            this.txtDosyaYolu.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtDosyaYolu_ButtonClick);
            this.txtDosyaYolu.Leave += new System.EventHandler(this.txtDosyaYolu_Leave);
            // 
            // chbDurum
            // 
            this.chbDurum.EditValue = true;
            this.chbDurum.Location = new System.Drawing.Point(89, 105);
            this.chbDurum.Name = "chbDurum";
            this.chbDurum.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chbDurum.Properties.Caption = "";
            this.chbDurum.Size = new System.Drawing.Size(100, 19);
            this.chbDurum.TabIndex = 8;
            // 
            // cmbIslemTipi
            // 
            this.cmbIslemTipi.Location = new System.Drawing.Point(89, 78);
            this.cmbIslemTipi.Name = "cmbIslemTipi";
            this.cmbIslemTipi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbIslemTipi.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Aciklama", "Açıklama")});
            this.cmbIslemTipi.Properties.DisplayMember = "Aciklama";
            this.cmbIslemTipi.Properties.NullText = "Seçim Yapınız";
            this.cmbIslemTipi.Properties.ValueMember = "Id";
            this.cmbIslemTipi.Size = new System.Drawing.Size(240, 20);
            this.cmbIslemTipi.TabIndex = 6;
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "Seçim Yapınız.";
            this.vpEvrakYazdirmaSorgulama.SetValidationRule(this.cmbIslemTipi, conditionValidationRule3);
            // 
            // lblIslemTipi
            // 
            this.lblIslemTipi.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblIslemTipi.Location = new System.Drawing.Point(12, 82);
            this.lblIslemTipi.Name = "lblIslemTipi";
            this.lblIslemTipi.Size = new System.Drawing.Size(55, 13);
            this.lblIslemTipi.TabIndex = 5;
            this.lblIslemTipi.Text = "İşlem Tipi";
            // 
            // btnTasarim
            // 
            this.btnTasarim.Location = new System.Drawing.Point(335, 49);
            this.btnTasarim.Name = "btnTasarim";
            this.btnTasarim.Size = new System.Drawing.Size(60, 23);
            this.btnTasarim.TabIndex = 4;
            this.btnTasarim.Text = "Tasarım";
            this.btnTasarim.Click += new System.EventHandler(this.btnTasarim_Click);
            // 
            // btnEkle
            // 
            this.btnEkle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnEkle.Appearance.Options.UseFont = true;
            this.btnEkle.Image = global::FenleTro.Properties.Resources.ok_icon;
            this.btnEkle.Location = new System.Drawing.Point(12, 138);
            this.btnEkle.Name = "btnEkle";
            this.btnEkle.Size = new System.Drawing.Size(105, 29);
            this.btnEkle.TabIndex = 9;
            this.btnEkle.Text = "Ekle";
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // btnSil
            // 
            this.btnSil.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnSil.Appearance.Options.UseFont = true;
            this.btnSil.Image = global::FenleTro.Properties.Resources.delete_icon;
            this.btnSil.Location = new System.Drawing.Point(244, 138);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(105, 29);
            this.btnSil.TabIndex = 11;
            this.btnSil.Text = "Sil";
            this.btnSil.Visible = false;
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // btnFormuTemizle
            // 
            this.btnFormuTemizle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnFormuTemizle.Appearance.Options.UseFont = true;
            this.btnFormuTemizle.Image = global::FenleTro.Properties.Resources.delete_icon;
            this.btnFormuTemizle.Location = new System.Drawing.Point(128, 138);
            this.btnFormuTemizle.Name = "btnFormuTemizle";
            this.btnFormuTemizle.Size = new System.Drawing.Size(105, 29);
            this.btnFormuTemizle.TabIndex = 10;
            this.btnFormuTemizle.Text = "Form Temizle";
            this.btnFormuTemizle.Click += new System.EventHandler(this.btnFormuTemizle_Click);
            // 
            // btnGuncelle
            // 
            this.btnGuncelle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnGuncelle.Appearance.Options.UseFont = true;
            this.btnGuncelle.Image = global::FenleTro.Properties.Resources.ok_icon;
            this.btnGuncelle.Location = new System.Drawing.Point(9, 184);
            this.btnGuncelle.Name = "btnGuncelle";
            this.btnGuncelle.Size = new System.Drawing.Size(105, 29);
            this.btnGuncelle.TabIndex = 12;
            this.btnGuncelle.Text = "Güncelle";
            this.btnGuncelle.Visible = false;
            this.btnGuncelle.Click += new System.EventHandler(this.btnGuncelle_Click);
            // 
            // FrmEvrakYazdirmaParametreleri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 233);
            this.Controls.Add(this.btnTasarim);
            this.Controls.Add(this.cmbIslemTipi);
            this.Controls.Add(this.lblIslemTipi);
            this.Controls.Add(this.btnGuncelle);
            this.Controls.Add(this.btnFormuTemizle);
            this.Controls.Add(this.btnSil);
            this.Controls.Add(this.btnEkle);
            this.Controls.Add(this.lblDurum);
            this.Controls.Add(this.lblDosyaYolu);
            this.Controls.Add(this.lblAciklama);
            this.Controls.Add(this.txtAciklama);
            this.Controls.Add(this.txtDosyaYolu);
            this.Controls.Add(this.chbDurum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmEvrakYazdirmaParametreleri";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Evrak Yazdırma Parametreleri";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.txtAciklama.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDosyaYolu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbDurum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vpEvrakYazdirmaSorgulama)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIslemTipi.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
