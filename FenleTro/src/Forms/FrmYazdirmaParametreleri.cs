/*
 * Edits print-template records in the YAZDIRMA_PARAMETRELERI table: a description, a barcode type,
 * a template file path, an active flag and the template file's bytes. The form starts in add mode;
 * picking a record through the description field's button loads it and switches to update/delete
 * mode, and _YazdirmaParametreID holds the loaded record's key (0 when none). Every query goes
 * through the shared SqlHelper.BraneRioConn in three steps: set the parameter count, fill the
 * parameters by index, then run the query. The template file is read from disk when it is picked,
 * loaded, edited in the designer, and again just before each insert or update.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;
using FenleTro.Classes;
using FenleTro.Properties;

namespace FenleTro.Forms
{
    public partial class FrmYazdirmaParametreleri : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Bytes of the template file that insert and update write to the Taslak column. Insert
        /// and update read them again from the path shown, so the stored bytes are that file.
        /// </summary>
        private byte[] taslak;
        /// <summary>
        /// Key of the loaded record; 0 means none is loaded. It is set when a record is chosen,
        /// used as the key by update, delete and the duplicate-path check, and reset to 0 by
        /// Temizle.
        /// </summary>
        private int _YazdirmaParametreID = 0;
        public FrmYazdirmaParametreleri()
        {
            InitializeComponent();

            // The barcode list is filled before the form is shown, so the lookup can show a loaded
            // record's barcode type.
            BarkodTipiGetir();
        }
        void BarkodTipiGetir()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                // Id is a byte column because the combo's ValueMember is "Id". Its EditValue is
                // therefore a byte, which matches the Convert.ToByte used when a record is loaded
                // and the value written as @BarkodTipi.
                dt.Columns.Add("Id", typeof(byte));
                dt.Columns.Add("Aciklama", typeof(string));

                dt.Rows.Add(0, "Ean13");
                dt.Rows.Add(1, "Ean8");
                dt.Rows.Add(2, "Ascii");
                dt.Rows.Add(3, "Upca");
                dt.Rows.Add(4, "Upce");
                dt.Rows.Add(5, "Code39");
                // 255 is outside the 0 to 5 range so that this entry cannot clash with any single
                // barcode type.
                dt.Rows.Add(255, "Tümü");

                cmbBarkodTipi.Properties.DataSource = dt;
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("Veri çekme", ex.Message);
                DevExpress.XtraEditors.XtraMessageBox.Show("Açıklama getirilemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void txtDosyaYolu_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                FileInfo fi = null;
                // FileInfo throws for an empty or malformed path, for example when the field is
                // still blank. The exception is swallowed, so fi stays null and the dialog opens
                // in the Taslaklar folder under the application directory.
                try { fi = new FileInfo(txtDosyaYolu.Text); }
                catch { }
                OpenFileDialog dia = new OpenFileDialog();
                // When the field holds a usable path, the dialog opens in that file's folder, even
                // if the file itself no longer exists.
                dia.InitialDirectory = fi == null ? Path.Combine(Application.StartupPath, "Taslaklar") : fi.Directory.ToString();
                dia.Filter = "Yazdırma taslakları|*.repx;*.rpt;*.prn|Xtra Report Dosyası|*.repx|Crystal Report Dosyası|*.rpt|PRN Dosyası|*.prn";
                if (dia.ShowDialog() == DialogResult.OK)
                {
                    txtDosyaYolu.Text = dia.FileName;
                    // The file is read as soon as it is chosen, so taslak matches the newly picked
                    // path.
                    this.taslak = File.ReadAllBytes(this.txtDosyaYolu.Text);
                }
                // The dialog is disposed only on the normal path. If ReadAllBytes throws, control
                // jumps to the catch block first.
                dia.Dispose();
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("Etiket Türü Dosya Yolu Seçimi", ex.Message);
                DevExpress.XtraEditors.XtraMessageBox.Show("Dosya seçimi sırasında hata meydana geldi. " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void txtAciklama_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The chooser dialog gets the current key and description. After it closes, its
            // YazdirmaParametreID is read back, so the dialog must not be disposed before that
            // read.
            FrmYazdirmaSecenekleri frm = new FrmYazdirmaSecenekleri(_YazdirmaParametreID, txtAciklama.Text);
            frm.ShowDialog();

            int secilenID = frm.YazdirmaParametreID;
            frm.Dispose();

            // A key of 0 or below counts as no choice, and the form keeps its current state and
            // record.
            if (secilenID > 0)
            {
                _YazdirmaParametreID = secilenID;
                YazdirmaParametreGetir();
            }
        }
        private void YazdirmaParametreGetir()
        {
            System.Data.IDataReader reader = null;
            try
            {
                string sqlCommand = @"Select YazdirmaParametreID,Aciklama,BarkodTipi,TaslakDosyaYolu,Durum From YAZDIRMA_PARAMETRELERI 
                                 Where YazdirmaParametreID=@YazdirmaParametreID";
                // The ID parameter uses the key just assigned by the chooser, not anything typed
                // into the form.
                SqlHelper.BraneRioConn.CreateParameters(1);
                SqlHelper.BraneRioConn.AddParameters(0, "@YazdirmaParametreID", _YazdirmaParametreID);

                reader = SqlHelper.BraneRioConn.ExecuteReader(System.Data.CommandType.Text, sqlCommand);

                // If no row matches, the fields and buttons are left as they were, so the form
                // stays in its current mode.
                if (reader.Read())
                {
                    _YazdirmaParametreID = Convert.ToInt32(reader["YazdirmaParametreID"]);
                    // A NULL BarkodTipi makes Convert.ToByte throw. The rest of the fields are
                    // then not filled, and the outer catch reports the error.
                    cmbBarkodTipi.EditValue = Convert.ToByte(reader["BarkodTipi"]);
                    txtAciklama.Text = reader["Aciklama"].ToString();
                    txtDosyaYolu.Text = reader["TaslakDosyaYolu"].ToString();
                    chbDurum.Checked = Convert.ToBoolean(reader["Durum"]);
                    // If the template file cannot be read, the record still loads; an update then
                    // fails until the path names a readable file.
                    try
                    {
                        this.taslak = File.ReadAllBytes(this.txtDosyaYolu.Text);
                    }
                    catch (Exception ex)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Taslak dosyası çekilirken hata meydana geldi. Lütfen taslak dosyanızı kontrol ediniz. Hata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // The extension check ignores case: "a.Repx" becomes ".REPX" and shows the
                    // Design button, while ".rpt" and ".prn" hide it.
                    if (Path.GetExtension(txtDosyaYolu.Text).ToUpper() == ".REPX")
                    {
                        btnTasarim.Visible = true;
                    }
                    else
                    {
                        btnTasarim.Visible = false;
                    }

                    btnEkle.Visible = false;
                    btnGuncelle.Visible = true;
                    btnSil.Visible = true;
                    // The Update button is moved to the Add button's place, from (9,184) to
                    // (12,138), so it takes the slot Add leaves empty.
                    btnGuncelle.Location = btnEkle.Location;

                }
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("Veri çekme", ex.Message);
                DevExpress.XtraEditors.XtraMessageBox.Show("Veritabanından veriler çekilemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally { if (reader != null && !reader.IsClosed) { reader.Close(); } }
        }
        private void btnEkle_Click(object sender, EventArgs e)
        {
            // A path with no extension gives an empty string here, which fails the extension check
            // below.
            string fileExtension = Path.GetExtension(txtDosyaYolu.Text);

            // Validate checks the three IsNotBlank rules set in the designer, on the description,
            // the file path and the barcode type. The existence and extension checks run only
            // after all three pass.
            if (vpYazdirmaSorgulama.Validate())
            {
                // The file at the path is read again at save time, so it must still exist when
                // Add is pressed.
                if (!System.IO.File.Exists(txtDosyaYolu.Text))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Dosya Bulunamadı", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // ToUpper makes the check ignore case, so only .repx, .rpt and .prn are accepted.
                // These match the file dialog's filter.
                if (!(fileExtension.ToUpper() == ".REPX" || fileExtension.ToUpper() == ".RPT" || fileExtension.ToUpper() == ".PRN"))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Lütfen geçerli bir uzanti tipi seçiniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    string sqlCommand = @"Insert into YAZDIRMA_PARAMETRELERI(Aciklama,BarkodTipi,TaslakDosyaYolu,Taslak,Durum) 
                       Values(@Aciklama,@BarkodTipi,@TaslakDosyaYolu,@Taslak,@Durum)";
                    // The count passed to CreateParameters (5) must cover indices 0 to 4 below. A
                    // mismatch would leave a slot unset or go past the end.
                    SqlHelper.BraneRioConn.CreateParameters(5);
                    SqlHelper.BraneRioConn.AddParameters(0, "@Aciklama", txtAciklama.Text);
                    // A null EditValue cannot reach this point, because the IsNotBlank rule on the
                    // combo must pass first.
                    SqlHelper.BraneRioConn.AddParameters(1, "@BarkodTipi", cmbBarkodTipi.EditValue);
                    SqlHelper.BraneRioConn.AddParameters(2, "@TaslakDosyaYolu", txtDosyaYolu.Text);
                    // This stores the file at the path as it is now.
                    taslak = File.ReadAllBytes(txtDosyaYolu.Text);
                    SqlHelper.BraneRioConn.AddParameters(3, "@Taslak", taslak);
                    SqlHelper.BraneRioConn.AddParameters(4, "@Durum", chbDurum.Checked);
                    SqlHelper.BraneRioConn.ExecuteNonQuery(System.Data.CommandType.Text, sqlCommand);

                    MessageBox.Show("Veriler Veritabanına Eklendi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // Temizle resets the key to 0 after a successful insert. Add stays visible, so
                    // the form is ready for the next new record.
                    Temizle();
                }
                catch (Exception ex)
                {
                    CommonHelper.WriteLog("Veri ekleme", ex.Message);
                    DevExpress.XtraEditors.XtraMessageBox.Show("Veriler veritabanında eklenemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Boş bırakılamaz! Alanları kontrol ediniz! ", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void Temizle()
        {
            // Temizle leaves the Add, Update and Delete buttons alone; each caller sets them for
            // the mode it wants. The Design button is shown again regardless of the cleared path.
            btnTasarim.Visible = true;
            txtAciklama.EditValue = null;
            txtDosyaYolu.EditValue = null;
            // Setting the check box to null and then Checked to true leaves it ticked. This
            // matches the designer's default EditValue of true, so a cleared form adds active
            // records.
            chbDurum.EditValue = null;
            cmbBarkodTipi.EditValue = null;
            // With the key at 0, the duplicate-path check on leaving the path field compares
            // against every record whose key is not 0.
            _YazdirmaParametreID = 0;
            chbDurum.Checked = true;
        }

        private void btnFormuTemizle_Click(object sender, EventArgs e)
        {
            Temizle();
            btnEkle.Visible = true;
            btnGuncelle.Visible = false;
            btnSil.Visible = false;
        }

        private void btnSil_Click(object sender, EventArgs e)
        {
            DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show("Verileri silmek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.No)
                return;

            // Both answers are handled by the checks on dr; only Yes goes on to delete.
            if (dr == DialogResult.Yes)
            {
                // Delete needs all three field rules to pass, even though only
                // _YazdirmaParametreID is used in the query.
                if (vpYazdirmaSorgulama.Validate())
                {
                    try
                    {
                        string sqlCommand = @"Delete From YAZDIRMA_PARAMETRELERI Where YazdirmaParametreID=@YazdirmaParametreID";
                        SqlHelper.BraneRioConn.CreateParameters(1);
                        // The delete uses the stored key, not the field contents, so editing the
                        // fields after loading does not change which row is removed.
                        SqlHelper.BraneRioConn.AddParameters(0, "@YazdirmaParametreID", _YazdirmaParametreID);
                        SqlHelper.BraneRioConn.ExecuteNonQuery(System.Data.CommandType.Text, sqlCommand);

                        DevExpress.XtraEditors.XtraMessageBox.Show("Veriler veritabanından silindi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        Temizle();

                        btnEkle.Visible = true;
                        // Form Temizle is set visible again even though no code in this form hides
                        // it.
                        btnFormuTemizle.Visible = true;
                        btnGuncelle.Visible = false;
                        btnSil.Visible = false;
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.WriteLog("Veri silme", ex.Message);
                        DevExpress.XtraEditors.XtraMessageBox.Show("Veriler veritabanından silinemedi." + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Boş Bırakılamaz! Alanları Kontrol Ediniz! ", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnGuncelle_Click(object sender, EventArgs e)
        {
            if (vpYazdirmaSorgulama.Validate())
            {
                try
                {
                    string sqlCommand = @"Update YAZDIRMA_PARAMETRELERI Set Aciklama=@Aciklama,BarkodTipi=@BarkodTipi,TaslakDosyaYolu=@TaslakDosyaYolu,Taslak=@Taslak,Durum=@Durum Where YazdirmaParametreID=@YazdirmaParametreID ";
                    // Six parameters, indices 0 to 5; the key is at index 0 and the five columns
                    // follow in SET order.
                    SqlHelper.BraneRioConn.CreateParameters(6);
                    SqlHelper.BraneRioConn.AddParameters(0, "@YazdirmaParametreID", _YazdirmaParametreID);
                    SqlHelper.BraneRioConn.AddParameters(1, "@Aciklama", txtAciklama.Text);
                    SqlHelper.BraneRioConn.AddParameters(2, "@BarkodTipi", cmbBarkodTipi.EditValue);
                    SqlHelper.BraneRioConn.AddParameters(3, "@TaslakDosyaYolu", txtDosyaYolu.Text);
                    // A missing template file fails the update, so no other file's bytes are
                    // stored in this record.
                    taslak = File.ReadAllBytes(txtDosyaYolu.Text);
                    SqlHelper.BraneRioConn.AddParameters(4, "@Taslak", taslak);
                    SqlHelper.BraneRioConn.AddParameters(5, "@Durum", chbDurum.Checked);
                    SqlHelper.BraneRioConn.ExecuteNonQuery(System.Data.CommandType.Text, sqlCommand);

                    // After the main row is saved, each SUBE_YAZDIRMA_PARAMETRELERI row that
                    // points to this record gets Synced set to 0. The two updates run as separate
                    // calls, so if the second fails the first stays applied.
                    sqlCommand = "Update SUBE_YAZDIRMA_PARAMETRELERI Set Synced=0 Where Fk_YazdirmaParametresi=@YazdirmaParametreID ";
                    SqlHelper.BraneRioConn.CreateParameters(1);
                    SqlHelper.BraneRioConn.AddParameters(0, "@YazdirmaParametreID", _YazdirmaParametreID);
                    SqlHelper.BraneRioConn.ExecuteNonQuery(System.Data.CommandType.Text, sqlCommand);

                    DevExpress.XtraEditors.XtraMessageBox.Show("Veriler veritabanında güncellendi", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Temizle();
                    btnEkle.Visible = true;
                    btnGuncelle.Visible = false;
                    btnSil.Visible = false;
                    btnFormuTemizle.Visible = true;
                }
                catch (SqlException sqlex)
                {
                    // 2601 is SQL Server's error number for a duplicate key in a unique index. It
                    // gets its own message; any other SqlException falls to the else branch, which
                    // is not logged.
                    if (sqlex.Number == 2601)
                    {
                        CommonHelper.WriteLog("Veri değişimi", sqlex.Message);
                        DevExpress.XtraEditors.XtraMessageBox.Show("Değişim yapılan veri zaten mevcut! " + sqlex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        DevExpress.XtraEditors.XtraMessageBox.Show("Veriler veritabanında güncellenemedi! Hata: " + sqlex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    CommonHelper.WriteLog("Veri güncelleme", ex.Message);
                    DevExpress.XtraEditors.XtraMessageBox.Show("Veriler Veritabanında Güncellenemedi:Hata" + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Boş bırakılamaz! Alanları kontrol ediniz! ", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The designer edits the .repx file on disk, not taslak. That is why the bytes are read
        /// back from the path after the designer closes.
        /// </summary>
        private void btnTasarim_Click(object sender, EventArgs e)
        {
            // The designer needs an existing file. This checks the untrimmed text, while the
            // designer is given the trimmed text.
            if (!System.IO.File.Exists(txtDosyaYolu.Text))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Dosya Bulunamadı . Lütfen bir dosya seçiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only XtraReport (.repx) files are opened in the designer; .rpt and .prn are refused.
            if (Path.GetExtension(txtDosyaYolu.Text).ToUpper() != ".REPX")
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Lütfen XtraReport dosyası seçiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FrmXtraReportDesigner frm = new FrmXtraReportDesigner(txtDosyaYolu.Text.Trim());
            // ShowDialog blocks until the designer closes, so the read below sees the file as
            // saved by the designer.
            frm.ShowDialog();
            frm.Dispose();

            //Dosya designer ekranındayken boyutu değiştiği için tekrar Arraye aktarıyoruz.
            this.taslak = System.IO.File.ReadAllBytes(this.txtDosyaYolu.Text);
        }
        private void txtDosyaYolu_Leave(object sender, EventArgs e)
        {
            // The same case-insensitive .repx rule as on load decides whether the Design button
            // shows once the user leaves the path field.
            if (Path.GetExtension(txtDosyaYolu.Text).ToUpper() == ".REPX")
            {
                btnTasarim.Visible = true;
            }
            else
            {
                btnTasarim.Visible = false;
            }

            // The query counts other records that use the same path. For a new record the key is
            // 0, so every record with a non-zero key is counted. For a loaded record, its own row
            // is excluded.
            string sqlCommand = @"SELECT COUNT(1) 
                                    FROM YAZDIRMA_PARAMETRELERI 
                                    WHERE TaslakDosyaYolu=@TaslakDosyaYolu AND YazdirmaParametreID<>@YazdirmaParametreID";
            SqlHelper.BraneRioConn.CreateParameters(2);
            SqlHelper.BraneRioConn.AddParameters(0, "@YazdirmaParametreID", _YazdirmaParametreID);
            SqlHelper.BraneRioConn.AddParameters(1, "@TaslakDosyaYolu", txtDosyaYolu.Text);
            // COUNT returns an int, so the unboxing cast holds. A count above 0 only shows a
            // warning; the path is kept and saving is not blocked here.
            if (((int)SqlHelper.BraneRioConn.ExecuteScalar(System.Data.CommandType.Text, sqlCommand)) > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Bu dosya başka parametrede kullanılıyor. Lütfen farklı bir dosya seçiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
