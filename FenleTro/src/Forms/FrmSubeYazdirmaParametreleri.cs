/*
 * Edits rows of SUBE_YAZDIRMA_PARAMETRELERI, each linking a branch to two print-template lookups,
 * a printer path, a multi-label type index and three flags. The constructor fills the lookups. The
 * ID button opens a selection dialog, and DetaylariGetir then loads the chosen row and switches
 * the form from add mode to edit mode. Add and Update check the validation provider and
 * BarkodTipiKontrolu, then write the row, storing "NOT_ASSIGNED" as the path when
 * chbSubedeAyarlansin is checked. _SubeYazdirmaParametreID is the shared key for load, update and
 * delete, and every query first sizes the shared connection's parameter list with CreateParameters
 * and then fills slots by index.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using FenleTro.Classes;
using FenleTro.Properties;
using System.IO;
using System.Data.SqlClient;

#endregion

namespace FenleTro.Forms
{
    public partial class FrmSubeYazdirmaParametreleri : XtraForm
    {
        #region Properties

        /// <summary>
        /// Key of the row last loaded by DetaylariGetir and the target of the WHERE clauses in
        /// Update and Delete; 0 means no row is loaded, both initially and after Temizle.
        /// </summary>
        private int _SubeYazdirmaParametreID;
        /// <summary>
        /// Printer path of the last loaded row that had a real path, set only in DetaylariGetir's
        /// else branch; chbSubedeAyarlansin_CheckedChanged puts it back into the text box when the
        /// box is unchecked.
        /// </summary>
        private string yaziciYolu = string.Empty;

        #endregion

        #region FrmSube Builder

        public FrmSubeYazdirmaParametreleri()
        {
            // Must run first, because the lookup editors that SubeGetir and YazdırmaAciklamaGetir
            // bind to are created inside InitializeComponent.
            InitializeComponent();
            SubeGetir();
            YazdırmaAciklamaGetir();
        }


        #endregion

        #region Events

        private void YazdırmaAciklamaGetir()
        {
            try
            {
                // Both lookups get their own result from the same call; their ValueMember is
                // YazdirmaParametreID, so each EditValue holds that ID, which later goes to the
                // Fk_ columns and to BarkodTipiAl.
                cmbYazdirmaParametreleri.Properties.DataSource = SqlHelper.YazdirmaParametreleriniAl(false);
                cmbYazdirmaParametreleriYerli.Properties.DataSource = SqlHelper.YazdirmaParametreleriniAl(false);
            }
            catch (Exception ex)
            {
                // The error is logged and shown but not rethrown, so the form still opens, with an
                // empty lookup.
                CommonHelper.WriteLog("Veri çekme", ex.Message);
                XtraMessageBox.Show("Açıklama getirilemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
            }
        }

        private void SubeGetir()
        {
            try
            {
                // ValueMember is SubeID and DisplayMember is SubeAdi, so EditValue holds the
                // branch ID written to Fk_Sube.
                cmbSube.Properties.DataSource = SqlHelper.SubeleriAl(false);
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("Veri çekme", ex.Message);
                XtraMessageBox.Show("Sube no ve sube adı getirilemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
            }
        }

        private void txtYaziciYolu_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // Only the chosen printer's name is kept from the dialog; on Cancel the text box
                // keeps its old value.
                PrintDialog pd = new PrintDialog();

                pd.AllowSelection = true;

                if (pd.ShowDialog() == DialogResult.OK)
                {
                    txtYaziciYolu.Text = pd.PrinterSettings.PrinterName;
                }
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("Etiket Türü Yazıcı Seçimi", ex.Message);
                XtraMessageBox.Show("Yazıcı seçimi sırasında hata meydana geldi. " + ex.Message, "Hata", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }

        private void DetaylariGetir()
        {
            IDataReader dataReader = null;


            try
            {
                // Reads one row by key; the three Fk_ values are applied to the lookups below as
                // raw key values.
                const string sql =
                    "SELECT SubeYazdirmaParametreID,YaziciYolu,CokluEtiketTipi,SY.Durum,TartiliUrunEtiketi,AvantajUrunEtiketi,Fk_Sube,Fk_YazdirmaParametresi,Fk_YerliYazdirmaParametresi \r\n                                 FROM SUBE_YAZDIRMA_PARAMETRELERI SY LEFT JOIN SUBELER ON Fk_Sube=SubeID \r\n                                 WHERE SubeYazdirmaParametreID=@SubeYazdirmaParametreID";
                
                // The count given to CreateParameters matches the indices filled after it; here
                // one slot, index 0.
                SqlHelper.BraneRioConn.CreateParameters(1);
                SqlHelper.BraneRioConn.AddParameters(0, "@SubeYazdirmaParametreID", _SubeYazdirmaParametreID);

                dataReader = SqlHelper.BraneRioConn.ExecuteReader(CommandType.Text, sql);

                // Only the first row is read; if the key matches nothing, the fields and the
                // add/edit mode stay as they were.
                if (dataReader.Read())
                {
                    txtId.Text = Convert.ToString(dataReader["SubeYazdirmaParametreID"]);
                    txtYaziciYolu.Text = dataReader["YaziciYolu"].ToString();
                    chbDurum.Checked = Convert.ToBoolean(dataReader["Durum"]);
                    chbTartiliUrunEtiketi.Checked = Convert.ToBoolean(dataReader["TartiliUrunEtiketi"]);
                    chbAvantajUrunEtiketi.Checked = Convert.ToBoolean(dataReader["AvantajUrunEtiketi"]);
                    // The stored number is the combo index 0–3; for example 2 selects "4 (Çoklu
                    // A6)", the same index Add and Update write.
                    cmbCokluEtiketTipi.SelectedIndex = Convert.ToByte(dataReader["CokluEtiketTipi"]);
                    cmbSube.EditValue = dataReader["Fk_Sube"];
                    cmbYazdirmaParametreleri.EditValue = dataReader["Fk_YazdirmaParametresi"];
                    cmbYazdirmaParametreleriYerli.EditValue = dataReader["Fk_YerliYazdirmaParametresi"];

                    // "NOT_ASSIGNED" is the marker written when the path is left to the branch; it
                    // and an empty value both show as a blank read-only path with the box checked.
                    if ((txtYaziciYolu.Text == "NOT_ASSIGNED") || (txtYaziciYolu.Text == ""))
                    {
                        txtYaziciYolu.Text = string.Empty;
                        txtYaziciYolu.ReadOnly = true;
                        chbSubedeAyarlansin.Checked = true;
                    }
                    else
                    {
                        txtYaziciYolu.ReadOnly = false;
                        // Changing Checked fires chbSubedeAyarlansin_CheckedChanged, which puts
                        // the old yaziciYolu into the text box; the next line therefore re-reads
                        // the path and overwrites both the field and the text.
                        chbSubedeAyarlansin.Checked = false;
                        yaziciYolu = txtYaziciYolu.Text = dataReader["YaziciYolu"].ToString();
                    }

                    // Switches to edit mode; Update moves to Add's spot because Add is hidden.
                    btnEkle.Visible = false;
                    btnGuncelle.Visible = true;
                    btnSil.Visible = true;
                    btnGuncelle.Location = btnEkle.Location;
                }
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("Veri çekme", ex.Message);
                XtraMessageBox.Show("Veritabanından veriler çekilemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and on error, so the reader is not left open on the shared
                // connection.
                if (dataReader != null && dataReader.IsClosed == false)
                {
                    dataReader.Close();
                }
            }
        }

        private void btnEkle_Click(object sender, EventArgs e)
        {
            // A printer path is required only when it is not left to the branch.
            if (!chbSubedeAyarlansin.Checked)
            {
                if (txtYaziciYolu.Text.Length == 0)
                {
                    MessageBox.Show("Lütfen Yazıcı yolunu giriniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // Marker stored instead of a path when chbSubedeAyarlansin is checked; DetaylariGetir
            // treats it like an empty path.
            string subedeAyarlansin = "NOT_ASSIGNED";
            // Checks the four IsNotBlank rules set in the designer: branch, both templates and
            // multi-label type.
            if (vpYazdirmaSorgulama.Validate())
            {
                try
                {

                    // Called inside the try block, so database errors from BarkodTipiAl reach the
                    // catch blocks below.
                    if (BarkodTipiKontrolu())
                    {
                        const string sql =
                         "INSERT INTO SUBE_YAZDIRMA_PARAMETRELERI(YaziciYolu,CokluEtiketTipi,Durum,TartiliUrunEtiketi,AvantajUrunEtiketi,Fk_Sube,Fk_YazdirmaParametresi,Fk_YerliYazdirmaParametresi) \r\n                       Values(@YaziciYolu,@CokluEtiketTipi,@Durum,@TartiliUrunEtiketi,@AvantajUrunEtiketi,@Fk_Sube,@Fk_YazdirmaParametreleri,@Fk_YerliYazdirmaParametresi)";

                        // Eight slots, indices 0–7, filled in the order of the VALUES list.
                        SqlHelper.BraneRioConn.CreateParameters(8);

                        if (chbSubedeAyarlansin.Checked)
                        {
                            SqlHelper.BraneRioConn.AddParameters(0, "@YaziciYolu", subedeAyarlansin);
                        }
                        else
                        {
                            SqlHelper.BraneRioConn.AddParameters(0, "@YaziciYolu", txtYaziciYolu.Text);
                        }

                        // The combo's index is stored, not its text, so "Belirtilen Miktar" is
                        // saved as 3.
                        SqlHelper.BraneRioConn.AddParameters(1, "@CokluEtiketTipi", cmbCokluEtiketTipi.SelectedIndex);
                        SqlHelper.BraneRioConn.AddParameters(2, "@Durum", chbDurum.Checked);
                        SqlHelper.BraneRioConn.AddParameters(3, "@TartiliUrunEtiketi", chbTartiliUrunEtiketi.Checked);
                        SqlHelper.BraneRioConn.AddParameters(4, "@AvantajUrunEtiketi", chbAvantajUrunEtiketi.Checked);
                        SqlHelper.BraneRioConn.AddParameters(5, "@Fk_Sube", cmbSube.EditValue);
                        SqlHelper.BraneRioConn.AddParameters(6, "@Fk_YazdirmaParametreleri", cmbYazdirmaParametreleri.EditValue);
                        SqlHelper.BraneRioConn.AddParameters(7, "@Fk_YerliYazdirmaParametresi", cmbYazdirmaParametreleriYerli.EditValue);
                        SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, sql);

                        MessageBox.Show("Veriler Veritabanına Eklendi", "Bilgi", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        // Temizle does not change button visibility, so the form stays in add mode
                        // for the next entry.
                        Temizle();
                    }
                }

                catch (SqlException ex)
                {
                    // SQL Server error 2601 is a duplicate key in a unique index; it is shown as
                    // the entry already existing for this branch, while other SQL errors get the
                    // generic message.
                    if (ex.Number == 2601)
                    {
                        CommonHelper.WriteLog("Veri ekleme", ex.Message);
                        XtraMessageBox.Show("Seçili etiket türleri seçili şube için daha önce eklenmiştir!", "Uyarı",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        CommonHelper.WriteLog("Veri ekleme", ex.Message);
                        XtraMessageBox.Show("Veriler veritabanında eklenemedi! " + ex.Message, "Hata",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                catch (Exception ex)
                {
                    CommonHelper.WriteLog("Veri ekleme", ex.Message);
                    XtraMessageBox.Show("Veriler veritabanında eklenemedi! " + ex.Message, "Hata", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                }
            }
            else
            {
                XtraMessageBox.Show("Boş bırakılamaz! Alanları kontrol ediniz! ", "Uyarı", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }

        private bool BarkodTipiKontrolu()
        {
           // Both lookups are non-blank after validation; if the barcode types differ, for example
           // 1 and 2, the method warns and returns false, and the caller then skips its write.
           byte yerliBarkodTipi = SqlHelper.BarkodTipiAl(Convert.ToInt32(cmbYazdirmaParametreleriYerli.EditValue));
            byte digerBarkodTipi = SqlHelper.BarkodTipiAl(Convert.ToInt32(cmbYazdirmaParametreleri.EditValue));

            if (yerliBarkodTipi != digerBarkodTipi)
            {
                MessageBox.Show("Farklı barkod tipleri girdiniz. Lütfen barkod tiplerini kontrol ediniz.","Uyarı",MessageBoxButtons.OK,MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        private void Temizle()
        {
            // Resets the key to 0 so nothing counts as loaded; path-source checkbox and button
            // visibility are left to callers.
            _SubeYazdirmaParametreID = 0;
            txtId.EditValue = null;
            txtYaziciYolu.EditValue = null;
            // Each checkbox is first nulled and then given a fixed default: Durum on, the two
            // label flags off.
            chbDurum.EditValue = null;
            chbTartiliUrunEtiketi.EditValue = null;
            chbAvantajUrunEtiketi.EditValue = null;
            cmbCokluEtiketTipi.EditValue = null;
            chbDurum.Checked = true;
            chbTartiliUrunEtiketi.Checked = false;
            chbAvantajUrunEtiketi.Checked = false;
            cmbSube.EditValue = null;
            // Setting this to null fires cmbYazdirmaParametreleri_EditValueChanged, which returns
            // at once and leaves the multi-label combo's ReadOnly as it was.
            cmbYazdirmaParametreleri.EditValue = null;
            cmbYazdirmaParametreleriYerli.EditValue = null;
        }

        /// <summary>
        /// Clears the fields and returns the form to add mode.
        /// </summary>
        private void btnFormuTemizle_Click(object sender, EventArgs e)
        {
            Temizle();
            btnEkle.Visible = true;
            btnGuncelle.Visible = false;
            btnSil.Visible = false;
        }

        private void btnSil_Click(object sender, EventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("Verileri silmek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Question);

            // The dialog offers only Yes and No, so any answer that gets past this check is Yes.
            if (result == DialogResult.No)
            {
                return;
            }

            if (result == DialogResult.Yes)
            {
                // Validation is required here as well, though the DELETE uses only
                // _SubeYazdirmaParametreID.
                if (vpYazdirmaSorgulama.Validate())
                {
                    try
                    {
                        const string sql =
                        "Delete From Sube_YAZDIRMA_PARAMETRELERI Where SubeYazdirmaParametreID=@SubeYazdirmaParametreID";
                        SqlHelper.BraneRioConn.CreateParameters(1);
                        SqlHelper.BraneRioConn.AddParameters(0, "@SubeYazdirmaParametreID", _SubeYazdirmaParametreID);
                        // Deletes by the loaded key; the table name differs only in letter case
                        // from the other queries.
                        SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, sql);

                        XtraMessageBox.Show("Veriler veritabanından silindi.", "Bilgi", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                        // After a delete the form goes back to add mode with empty fields.
                        Temizle();
                        btnEkle.Visible = true;
                        btnFormuTemizle.Visible = true;
                        btnGuncelle.Visible = false;
                        btnSil.Visible = false;
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.WriteLog("Veri silme", ex.Message);
                        XtraMessageBox.Show("Veriler veritabanından silinemedi." + ex.Message, "Uyarı",
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    XtraMessageBox.Show("Boş Bırakılamaz! Alanları Kontrol Ediniz! ", "Uyarı", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                }
            }
        }

        private void btnGuncelle_Click(object sender, EventArgs e)
        {
            // Same path check as in btnEkle_Click.
            if (!chbSubedeAyarlansin.Checked)
            {
                if (txtYaziciYolu.Text.Length == 0)
                {
                    MessageBox.Show("Lütfen Yazıcı yolunu giriniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            string subedeAyarlansin = "NOT_ASSIGNED";

            if (vpYazdirmaSorgulama.Validate())
            {
                try
                {
                    if (BarkodTipiKontrolu())
                    {
                        // Besides the edited fields, Synced is set to 0 on every update.
                        const string sql =
                      "Update SUBE_YAZDIRMA_PARAMETRELERI Set YaziciYolu=@YaziciYolu,CokluEtiketTipi=@CokluEtiketTipi,Durum=@Durum,TartiliUrunEtiketi=@TartiliUrunEtiketi,\r\n                                     AvantajUrunEtiketi=@AvantajUrunEtiketi,Fk_Sube=@Fk_Sube,Fk_YazdirmaParametresi=@Fk_YazdirmaParametresi,Fk_YerliYazdirmaParametresi=@Fk_YerliYazdirmaParametresi,Synced=0  \r\n                                     Where SubeYazdirmaParametreID=@SubeYazdirmaParametreID ";

                        // Nine slots: index 0 is the key for WHERE and 1–8 follow the SET list.
                        SqlHelper.BraneRioConn.CreateParameters(9);

                        SqlHelper.BraneRioConn.AddParameters(0, "@SubeYazdirmaParametreID", _SubeYazdirmaParametreID);

                        if (chbSubedeAyarlansin.Checked)
                        {
                            SqlHelper.BraneRioConn.AddParameters(1, "@YaziciYolu", subedeAyarlansin);
                        }
                        else
                        {
                            SqlHelper.BraneRioConn.AddParameters(1, "@YaziciYolu", txtYaziciYolu.Text);
                        }


                        SqlHelper.BraneRioConn.AddParameters(2, "@CokluEtiketTipi", cmbCokluEtiketTipi.SelectedIndex);
                        SqlHelper.BraneRioConn.AddParameters(3, "@Durum", chbDurum.Checked);
                        SqlHelper.BraneRioConn.AddParameters(4, "@TartiliUrunEtiketi", chbTartiliUrunEtiketi.Checked);
                        SqlHelper.BraneRioConn.AddParameters(5, "@AvantajUrunEtiketi", chbAvantajUrunEtiketi.Checked);
                        SqlHelper.BraneRioConn.AddParameters(6, "@Fk_Sube", cmbSube.EditValue);
                        SqlHelper.BraneRioConn.AddParameters(7, "@Fk_YazdirmaParametresi", cmbYazdirmaParametreleri.EditValue);
                        SqlHelper.BraneRioConn.AddParameters(8, "@Fk_YerliYazdirmaParametresi", cmbYazdirmaParametreleriYerli.EditValue);
                        SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, sql);
                        XtraMessageBox.Show("Veriler veritabanında güncellendi", "Uyarı", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                        // After a successful update the form clears and returns to add mode.
                        Temizle();
                        btnEkle.Visible = true;
                        btnGuncelle.Visible = false;
                        btnSil.Visible = false;
                        btnFormuTemizle.Visible = true;
                    }
                }
                catch (SqlException ex)
                {
                    // Duplicate-key error 2601 gets its own message; other SQL errors are shown
                    // without being logged.
                    if (ex.Number == 2601)
                    {
                        CommonHelper.WriteLog("Veri değişimi", ex.Message);
                        XtraMessageBox.Show("Değişim yapılan veri zaten mevcut! " + ex.Message, "Uyarı",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        XtraMessageBox.Show("Veriler veritabanında güncellenemedi! Hata: " + ex.Message, "Uyarı",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                catch (Exception ex)
                {
                    CommonHelper.WriteLog("Veri güncelleme", ex.Message);
                    XtraMessageBox.Show("Veriler Veritabanında Güncellenemedi:Hata" + ex.Message, "Uyarı",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                XtraMessageBox.Show("Boş bırakılamaz! Alanları kontrol ediniz! ", "Uyarı", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }

        private void txtId_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The dialog gets the current key and ID text; after it closes, its
            // SubeYazdirmaParametreID property is read as the selection.
            FrmSubeYazdirmaSecenekleri frmSubeYazdirmaSecenekleri = new FrmSubeYazdirmaSecenekleri(_SubeYazdirmaParametreID, txtId.Text);
            frmSubeYazdirmaSecenekleri.ShowDialog();
            int secilenID = frmSubeYazdirmaSecenekleri.SubeYazdirmaParametreID;

            // Only a positive ID loads a row; 0 or less, for example after cancelling, leaves the
            // form unchanged.
            if (secilenID > 0)
            {
                _SubeYazdirmaParametreID = secilenID;
                DetaylariGetir();
            }
        }

        /// <summary>
        /// Only the "Diğer" template reacts here; the "Yerli" lookup has no such handler.
        /// </summary>
        private void cmbYazdirmaParametreleri_EditValueChanged(object sender, EventArgs e)
        {

            // Temizle sets EditValue to null, which ends up here and must not reach the row
            // lookup.
            if (cmbYazdirmaParametreleri.EditValue == null)
            {
                return;
            }

            // Finds the data-source row for the selected YazdirmaParametreID so its
            // TaslakDosyaYolu column can be read.
            DataRowView rv = cmbYazdirmaParametreleri.Properties.GetDataSourceRowByKeyValue(cmbYazdirmaParametreleri.EditValue) as DataRowView;

            string dosyaYolu = rv["TaslakDosyaYolu"].ToString();

            if (!string.IsNullOrWhiteSpace(dosyaYolu))
            {
                // Upper-casing makes the check case-blind; for example "etiket.prn" gives ".PRN".
                string dosyaTipi = Path.GetExtension(dosyaYolu).ToUpper();

                if (dosyaTipi == ".PRN")
                {
                    // .PRN templates force index 0 ("1 (Tekil Sayfa)") and lock the combo; other
                    // extensions unlock it, and a blank path leaves it as it is.
                    cmbCokluEtiketTipi.SelectedIndex = 0;
                    cmbCokluEtiketTipi.ReadOnly = true;
                }
                else
                {
                    cmbCokluEtiketTipi.ReadOnly = false;
                }
            }

        }

        /// <summary>
        /// Checked clears and locks the path, and unchecked restores the path kept in yaziciYolu;
        /// DetaylariGetir also triggers this by setting Checked.
        /// </summary>
        private void chbSubedeAyarlansin_CheckedChanged(object sender, EventArgs e)
        {
            if (chbSubedeAyarlansin.Checked)
            {
                txtYaziciYolu.ReadOnly = true;
                txtYaziciYolu.Text = string.Empty;
            }
            else
            {
                txtYaziciYolu.ReadOnly = false;
                txtYaziciYolu.Text = yaziciYolu;
            }
        }

        /// <summary>
        /// Empty; the lookups are already filled in the constructor.
        /// </summary>
        private void FrmSubeYazdirmaParametreleri_Load(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
