/*
 * Loads every permission definition for the chosen permission group into a grid, lets the user
 * toggle each row's Yetkili flag or all center/branch flags at once through two checkboxes, and
 * saves the grid in one transaction. On first show the group combo is filled, and setting its
 * index to 0 raises the selection handler, which loads the grid. Each Yetkili cell's Tag keeps the
 * value last loaded or saved, so comparing Tag with Value shows whether there are unsaved edits.
 * The kullaniciYetkiDegisimi flag makes the handlers return early while code itself changes
 * checkboxes, cells or the combo selection.
 */
using System;
using System.Windows.Forms;
using System.Data;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    public partial class FrmKullaniciYetkileri : Form
    {

        #region Değişkenler
        /// <summary>
        /// Group whose rows are in the grid; used for inserts and to restore the combo when the
        /// user declines a switch.
        /// </summary>
        int seciliYetkiGrupID;
        /// <summary>
        /// True while code changes controls, so their change handlers skip their own work.
        /// </summary>
        bool kullaniciYetkiDegisimi=false;
        #endregion

        public FrmKullaniciYetkileri()
        {
            InitializeComponent();
        }


        #region Fonksiyonlar
        /// <summary>
        /// Derives the two header checkboxes from the grid: center is ticked only if no
        /// unauthorized row of kind 0 or 1 exists, branch only if none of kind 0 or 2. Example: a
        /// single unticked kind-1 row leaves center unticked and branch ticked. The flag stops
        /// CheckBox_CheckedChanged from rewriting every row in response.
        /// </summary>
        private void CheckBoxlariAyarla()
        {
            //Tüm araç yetkilerinin CheckBox durumlarını ayarla
            kullaniciYetkiDegisimi = true;
            bool merkezYetkisizVar = false;
            bool subeYetkisizVar = false;
            foreach (DataGridViewRow row in dgvKullaniciYetkileri.Rows)
            {
                // Row 31's Yetkili cell is replaced by a text cell after each load, so it is left
                // out of the tally.
                if (row.Index == 31) //Ürün Resimleri web Yetkisi DMS de yok.
                    continue;

                byte yetkiCinsi = Convert.ToByte(row.Cells["clmYetkiCinsi"].FormattedValue); 
                bool yetkili =Convert.ToBoolean(row.Cells["clmYetkili"].FormattedValue);

                if (!yetkili)
                {
                    //Yetki Cinsi 0 ise --> Merkez ve Şube İşlemleridir
                    if (yetkiCinsi == 0)
                    {
                        merkezYetkisizVar = true;
                        subeYetkisizVar = true;
                        // Both flags are already set, so no later row can change the result.
                        break;
                    }
                    else if (yetkiCinsi == 1)
                    {
                        merkezYetkisizVar = true;
                        if (subeYetkisizVar)
                            break;
                        else
                            continue;
                    }
                    else if (yetkiCinsi == 2)
                    {
                        subeYetkisizVar = true;
                        if (merkezYetkisizVar)
                            break;
                    }
                }
            }
            chbTumMerkezIslemleri.Checked = !merkezYetkisizVar;
            chbTumSubeIslemleri.Checked = !subeYetkisizVar;
            kullaniciYetkiDegisimi = false;
        }

        /// <summary>
        /// True when every row's Yetkili value equals the Tag snapshot; an empty grid counts as
        /// saved, so the very first load never prompts.
        /// </summary>
        private bool KayitYapildi()
        {
            foreach(DataGridViewRow row in dgvKullaniciYetkileri.Rows )
            {
                if (Convert.ToBoolean(row.Cells["clmYetkili"].Tag) != Convert.ToBoolean(row.Cells["clmYetkili"].Value))
                    return false;
            }
            return true;
        }

        private void KullaniciGruplariniGetir()
        {
            ///Şifresiz Giriş
            cmbKullaniciGrubu.Items.Clear();
            // Placed first so index 0 picks this entry, with group id 0.
            cmbKullaniciGrubu.Items.Add(new Classes.ListItem("Şifresiz Şube Girişi", 0));

            var kullaniciGruplari = SqlHelper.YetkiGruplariniAl();
            foreach (DataRow dr in kullaniciGruplari.Rows)
            {
                cmbKullaniciGrubu.Items.Add(new Classes.ListItem(dr["Aciklama"].ToString(), dr["YetkiGrupID"]));
            }

            // Changing the index raises cmbKullaniciGrubu_SelectedIndexChanged, which loads the
            // grid.
            cmbKullaniciGrubu.SelectedIndex = 0;
        }

        /// <summary>
        /// Snapshots each Yetkili value into the cell Tag; KayitYapildi compares against this.
        /// </summary>
        private void TaglariOlustur()
        {
            foreach (DataGridViewRow Row in dgvKullaniciYetkileri.Rows)
            {
                Row.Cells["clmYetkili"].Tag = Row.Cells["clmYetkili"].Value;
            }
        }
        #endregion

        #region Olaylar
        private void FrmKullaniciYetkileri_Shown(object sender, EventArgs e)
        {
            KullaniciGruplariniGetir();
            CheckBoxlariAyarla();
        }

        /// <summary>
        /// Rows with KullaniciYetkiID -1 (the query's value for a missing stored row) are inserted
        /// for the selected group; others are updated. Any exception rolls back the whole batch.
        /// </summary>
        private void btnKaydet_Click(object sender, EventArgs e)
        {
            try
            {
                SqlHelper.BraneRioConn.BeginTransaction();
                foreach (DataGridViewRow dr in dgvKullaniciYetkileri.Rows)
                {
                    int kullaniciYetkiId = Convert.ToInt32(dr.Cells["clmKullaniciYetkiID"].Value);
                    int yetkiTanimId = Convert.ToInt32(dr.Cells["clmYetkiTanimID"].Value);
                    // true becomes 1 and false 0.
                    short yetkili = Convert.ToInt16(dr.Cells["clmYetkili"].Value);

                    if (kullaniciYetkiId==-1)
                    {
                        SqlHelper.KullaniciYetkiEkle(seciliYetkiGrupID, yetkiTanimId, yetkili);
                    }
                    else
                    {
                        SqlHelper.KullaniciYetkiGuncelle(kullaniciYetkiId, yetkili);
                    }
                }
                SqlHelper.BraneRioConn.CommitTransaction();
                // Tags are refreshed before the reload so KayitYapildi does not ask about unsaved
                // changes; the reload then brings real ids, so a second save updates instead of
                // inserting again.
                TaglariOlustur();
                Ayarlar.YetkiUygulansin = 1;
                cmbKullaniciGrubu_SelectedIndexChanged(cmbKullaniciGrubu, null);
                MessageBox.Show("Yetkiler başarıyla kaydedildi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                SqlHelper.BraneRioConn.RollBackTransaction();
                MessageBox.Show("Yetkiler kaydedilirken hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rewrites every row from the two checkboxes: kind 0 is granted if either is ticked, kind
        /// 1 follows center, kind 2 follows branch, everything else is cleared. Example: unticking
        /// center while branch stays ticked keeps kind-0 rows granted.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (kullaniciYetkiDegisimi)
                return;

            kullaniciYetkiDegisimi = true;
            foreach (DataGridViewRow row in dgvKullaniciYetkileri.Rows)
            {
                byte yetkiCinsi = Convert.ToByte(row.Cells["clmYetkiCinsi"].Value);
                if (yetkiCinsi == 0)
                {
                    if (chbTumMerkezIslemleri.Checked || chbTumSubeIslemleri.Checked)
                    {
                        row.Cells["clmYetkili"].Value = true;
                        continue;
                    }
                }

                if (yetkiCinsi == 1 && chbTumMerkezIslemleri.Checked)
                    row.Cells["clmYetkili"].Value = true;
                else if (yetkiCinsi == 2 && chbTumSubeIslemleri.Checked)
                    row.Cells["clmYetkili"].Value = true;
                else
                    row.Cells["clmYetkili"].Value = false;
            }
            kullaniciYetkiDegisimi = false;
        }

        private void cmbKullaniciGrubu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reselecting the previous group after a declined switch keeps the unsaved edits.
            if (kullaniciYetkiDegisimi)
                return;

            // Unsaved edits ask for confirmation; on No the combo goes back to seciliYetkiGrupID,
            // with the flag set so that change returns at once.
            if (!KayitYapildi())
            {
                if (MessageBox.Show("Değişiklikleri kaydetmediniz. Kullanıcı değişimine devam ederseniz değişiklikler kaydedilmeyecek. Devam edilsin mi?", "Kayıt Yapılsın mı", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    kullaniciYetkiDegisimi = true;
                    ListItem.ChangeSelectedValue(cmbKullaniciGrubu, seciliYetkiGrupID);
                    kullaniciYetkiDegisimi = false;
                    return;
                }
            }

            // Only reached once the switch is accepted, so the previous id is kept until then.
            seciliYetkiGrupID = Convert.ToInt32((cmbKullaniciGrubu.SelectedItem as FenleTro.Classes.ListItem).Value);
            try
            {
                // The LEFT JOIN returns every definition, giving -1 and 0 where the group has no
                // stored row; ordering by id keeps row positions stable, which the fixed row 31
                // relies on.
                string sql = @"SELECT ISNULL(KY.KullaniciYetkiID,-1) KullaniciYetkiID,
                                        YT.YetkiTanimID,
                                        YT.Aciklama Yetki,
                                        YT.Cinsi YetkiCinsi,
                                        (CASE WHEN YT.Cinsi=1 THEN 'Merkez' 
                                              WHEN YT.Cinsi=2 THEN 'Şube' 
                                              ELSE 'Merkez ve Şube' END) YetkiCinsiAciklama,
                                        ISNULL(KY.Yetkili,0) Yetkili 
                                 FROM KULLANICI_YETKI_TANIMLARI YT LEFT JOIN KULLANICI_YETKILERI KY ON YT.YetkiTanimID=KY.Fk_YetkiTanimID AND 
                                                                                                       KY.Fk_YetkiGrupID=@YetkiGrupID 
                                 ORDER BY YetkiTanimID";

                SqlHelper.BraneRioConn.CreateParameters(1);
                SqlHelper.BraneRioConn.AddParameters(0, "@YetkiGrupID", seciliYetkiGrupID);
                DataSet ds = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, sql);

                DataTable dt = ds.Tables[0];
                dgvKullaniciYetkileri.DataSource = dt;

                DataGridViewTextBoxCell newTextCell = new DataGridViewTextBoxCell();
                //Pasif Görseli Gösterme.
                dgvKullaniciYetkileri["clmYetkili", 31] = newTextCell;
                // Re-derives the header checkboxes for the newly loaded group.
                CheckBoxlariAyarla();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kullanıcılar getirilirken hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("cmbKullanici_SelectedIndexChanged()", string.Format("HATA: {0}", ex.Message));
            }

            // Runs even when loading failed, so the snapshot matches whatever the grid now shows.
            TaglariOlustur();
        }

        /// <summary>
        /// Moving the current cell to the neighbouring column and back ends the edit on the clicked
        /// Yetkili cell, so CellEndEdit runs and the header checkboxes update straight after the
        /// click.
        /// </summary>
        private void dgvKullaniciYetkileri_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            int col = e.ColumnIndex;

            if (row >= 0 && col >= 0)
                if (dgvKullaniciYetkileri.Columns[col].Name == "clmYetkili")
                {
                    dgvKullaniciYetkileri.CurrentCell = dgvKullaniciYetkileri[col - 1, row];
                    dgvKullaniciYetkileri.CurrentCell = dgvKullaniciYetkileri[col, row];
                }
        }

        /// <summary>
        /// Recomputes the header checkboxes after a Yetkili cell edit ends, unless code is making
        /// the change.
        /// </summary>
        private void dgvKullaniciYetkileri_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (kullaniciYetkiDegisimi)
                return;

            int row = e.RowIndex;
            int col = e.ColumnIndex;
            if (row >= 0 && dgvKullaniciYetkileri.Columns[col].Name == "clmYetkili")
                CheckBoxlariAyarla();
        }
        #endregion
    }
}
