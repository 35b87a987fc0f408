/*
 * Single window for cashier reconciliations: a date-range list and an editor panel. Selecting a
 * list row loads that record through MutabakatGetir, and Yeni clears the editor for a new record.
 * Saving validates amounts and permissions, refuses transferred or duplicate records, then writes
 * the header and replaces its payment rows in one transaction. Every command runs on the shared
 * SqlHelper.BraneRioConn, so its parameters are rebuilt with Parametreler right before each
 * command. kasiyerMutabakatID ties the editor to a record, with 0 meaning new.
 */
using DevExpress.XtraEditors;
using FenleTro.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FenleTro.Forms
{
    /// <summary>
    /// Kasiyer mutabakatları ve kasa giriş-çıkışları: bir kasanın bir günündeki kasiyer mutabakatı (satış toplamı,
    /// sayılan nakit, kasadan toplu alınanlar, kasaya giriş ve kasadan çıkış, ödeme tiplerine göre tutarlar)
    /// eklenir, değiştirilir ve silinir; KasiyerMutabakatiEkleme/Guncelleme/Silme yetkilerine göre. Hasılat dağılım
    /// dekontuna aktarılmış mutabakat değiştirilemez ve silinemez.
    /// </summary>
    public class FrmKasiyerMutabakatlari : XtraForm
    {
        /// <summary>KASIYER_MUTABAKATLARI'nın tutar kolonları ve etiketleri.</summary>
        private static readonly string[,] TutarAlanlari =
        {
            { "SatisToplami", "Satış Toplamı" }, { "LiraGirisToplami", "Sayılan Nakit (TL)" },
            { "KasadanTopluAlinan", "Kasadan Toplu Alınan 1" }, { "KasadanTopluAlinan2", "Kasadan Toplu Alınan 2" },
            { "KasadanTopluAlinan3", "Kasadan Toplu Alınan 3" }, { "KasadanTopluAlinan4", "Kasadan Toplu Alınan 4" },
            { "KasadanTopluAlinan5", "Kasadan Toplu Alınan 5" }, { "KasaGirisi", "Kasaya Giriş" }, { "KasaCikisi", "Kasadan Çıkış" }
        };

        /// <summary>
        /// Amount editors keyed by KASIYER_MUTABAKATLARI column name, one for each TutarAlanlari
        /// row. They are created in InitializeComponent and read by column name when loading and
        /// saving.
        /// </summary>
        private readonly Dictionary<string, TextEdit> tutarlar = new Dictionary<string, TextEdit>();
        /// <summary>
        /// Payment grid source with one row per active non-cash payment type. The rows are created
        /// once in the constructor; afterwards only their Tutar values change.
        /// </summary>
        private readonly DataTable dtOdemeler = new DataTable();
        /// <summary>
        /// ID of the record in the editor. 0 means new, which selects INSERT over UPDATE and
        /// decides which permission is checked on save.
        /// </summary>
        private int kasiyerMutabakatID;
        /// <summary>
        /// True while Listele rebinds the list, so that SelectionChanged does not load a record
        /// mid-refresh.
        /// </summary>
        private bool listeleniyor;

        private DateEdit dtBaslangicTarihi;
        private DateEdit dtBitisTarihi;
        private SimpleButton btnListele;
        private DataGridView dgvMutabakatlar;
        private ComboBox cmbKasa;
        private DateEdit dtTarih;
        private TextEdit txtKasiyerAdi;
        private CheckEdit chkRaporZX;
        private DataGridView dgvOdemeler;
        private SimpleButton btnYeni;
        private SimpleButton btnKaydet;
        private SimpleButton btnSil;

        /// <summary>
        /// InitializeComponent must run first because it creates the amount editors in tutarlar.
        /// Yeni runs outside the try, so the editor starts blank even when loading registers or
        /// payment types fails.
        /// </summary>
        public FrmKasiyerMutabakatlari()
        {
            InitializeComponent();
            try
            {
                Parametreler();
                // Only active registers (Durum=1) whose branch exists are offered. Each item shows
                // "branch / register" and carries KasaID as its value.
                foreach (DataRow dr in SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, "SELECT K.KasaID, S.SubeAdi, K.KasaAdi FROM KASALAR K INNER JOIN SUBELER S ON K.Fk_SubeID=S.SubeID WHERE K.Durum=1 ORDER BY S.SubeAdi, K.KasaAdi").Tables[0].Rows)
                    cmbKasa.Items.Add(new ListItem(dr["SubeAdi"] + " / " + dr["KasaAdi"], dr["KasaID"]));

                // Nakit (0) sayılan nakit alanından girilir; ızgarada öteki etkin ödeme tipleri.
                Parametreler();
                // The payment rows are fixed here, so a payment type added or deactivated later
                // appears or disappears only when the form is reopened.
                DataTable dt = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, "SELECT OdemeTipID, Aciklama FROM ODEME_TIPLERI WHERE OdemeTipID<>0 AND Durum=1 ORDER BY OdemeTipID").Tables[0];
                dtOdemeler.Columns.Add("OdemeTipID", typeof(int));
                dtOdemeler.Columns.Add("Aciklama", typeof(string));
                dtOdemeler.Columns.Add("Tutar", typeof(decimal));
                foreach (DataRow dr in dt.Rows)
                    dtOdemeler.Rows.Add(dr["OdemeTipID"], dr["Aciklama"], 0m);
                dgvOdemeler.DataSource = dtOdemeler;

                // Both ends of the range start at the server's current day, so the first list
                // shows today's records.
                dtBaslangicTarihi.DateTime = dtBitisTarihi.DateTime = SqlHelper.GetServerToday(true);
                Listele();
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("FrmKasiyerMutabakatlari()", string.Format("HATA: {0}", ex.Message));
                MessageBox.Show("Kasalar ve ödeme tipleri alınırken bir hata meydana geldi.\r\nHata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Yeni();
        }

        /// <summary>BraneRioConn'un parametrelerini ad, değer çiftlerinden kurar.</summary>
        private static void Parametreler(params object[] adDeger)
        {
            // Arguments alternate name and value, so the parameter count is half the argument
            // count. For example, ("@ID", 7) builds one parameter @ID=7 at index 0, and no
            // arguments build none.
            SqlHelper.BraneRioConn.CreateParameters(adDeger.Length / 2);
            for (int i = 0; i < adDeger.Length; i += 2)
                SqlHelper.BraneRioConn.AddParameters(i / 2, (string)adDeger[i], adDeger[i + 1]);
        }

        private void Listele()
        {
            listeleniyor = true;
            try
            {
                // The end bound is the chosen day plus one day minus 3 ms; the 10th becomes the
                // 10th at 23:59:59.997. This lets BETWEEN include records with a time of day on
                // the last date.
                Parametreler("@BaslangicTarihi", dtBaslangicTarihi.DateTime.Date, "@BitisTarihi", dtBitisTarihi.DateTime.Date.AddDays(1).AddMilliseconds(-3));
                dgvMutabakatlar.DataSource = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text,
                    @"SELECT KM.KasiyerMutabakatID, KM.Tarih, S.SubeAdi, K.KasaAdi, KM.KasiyerAdi, KM.RaporZX, KM.SatisToplami, KM.HasilatDekontunaYazildi
                      FROM KASIYER_MUTABAKATLARI KM INNER JOIN KASALAR K ON KM.Fk_KasaID=K.KasaID INNER JOIN SUBELER S ON K.Fk_SubeID=S.SubeID
                      WHERE KM.Tarih BETWEEN @BaslangicTarihi AND @BitisTarihi
                      ORDER BY KM.Tarih, S.SubeAdi, K.KasaAdi, KM.KasiyerAdi").Tables[0];
                // No row stays selected after rebinding, so no record is loaded until the user
                // picks one.
                dgvMutabakatlar.ClearSelection();
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("FrmKasiyerMutabakatlari.Listele()", string.Format("HATA: {0}", ex.Message));
                MessageBox.Show("Mutabakatlar listelenirken bir hata meydana geldi.\r\nHata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            listeleniyor = false;
        }

        /// <summary>Izgaraya alan, başlık ve biçim üçlüleriyle kolon ekler; boş başlıklı kolon gizlidir.</summary>
        private static void Kolonlar(DataGridView dgv, params string[] alanBaslikBicim)
        {
            // Arguments come in triples of field, header and format. With automatic columns off,
            // only these appear. A hidden column such as KasiyerMutabakatID stays bound, so
            // SelectionChanged can still read the ID from it.
            dgv.AutoGenerateColumns = false;
            for (int i = 0; i < alanBaslikBicim.Length; i += 3)
            {
                // The transfer flag is the only field shown as a check box.
                DataGridViewColumn kolon = alanBaslikBicim[i] == "HasilatDekontunaYazildi" ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                kolon.Name = kolon.DataPropertyName = alanBaslikBicim[i];
                kolon.HeaderText = alanBaslikBicim[i + 1];
                kolon.Visible = alanBaslikBicim[i + 1].Length > 0;
                kolon.DefaultCellStyle.Format = alanBaslikBicim[i + 2];
                dgv.Columns.Add(kolon);
            }
        }

        /// <summary>
        /// Resets the editor to a blank new record: ID 0, no register, the list's end date, and
        /// zero amounts and payments. Delete stays disabled until a record is loaded or saved.
        /// </summary>
        private void Yeni()
        {
            kasiyerMutabakatID = 0;
            cmbKasa.SelectedIndex = -1;
            dtTarih.DateTime = dtBitisTarihi.DateTime.Date;
            txtKasiyerAdi.Text = string.Empty;
            chkRaporZX.Checked = false;
            foreach (TextEdit txt in tutarlar.Values)
                txt.Text = "0";
            foreach (DataRow dr in dtOdemeler.Rows)
                dr["Tutar"] = 0m;
            btnSil.Enabled = false;
        }

        private void MutabakatGetir(int id)
        {
            try
            {
                Parametreler("@ID", id);
                DataTable dt = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, "SELECT * FROM KASIYER_MUTABAKATLARI WHERE KasiyerMutabakatID=@ID").Tables[0];
                // If the record no longer exists, the method returns without touching the editor.
                if (dt.Rows.Count == 0)
                    return;
                DataRow km = dt.Rows[0];
                // Yeni clears leftover values and zeroes the ID, so the ID has to be set after it.
                Yeni();
                kasiyerMutabakatID = id;
                ListItem.ChangeSelectedValue(cmbKasa, km["Fk_KasaID"]);
                dtTarih.DateTime = Convert.ToDateTime(km["Tarih"]);
                txtKasiyerAdi.Text = km["KasiyerAdi"].ToString();
                chkRaporZX.Checked = Convert.ToInt32(km["RaporZX"]) != 0;
                foreach (KeyValuePair<string, TextEdit> alan in tutarlar)
                    alan.Value.Text = Convert.ToDecimal(km[alan.Key]).ToString("0.00");

                Parametreler("@ID", id);
                // Payments are summed per type. A type with no row in dtOdemeler matches nothing
                // in Select and is skipped.
                foreach (DataRow dr in SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, "SELECT Fk_OdemeTipID, SUM(Tutar) Tutar FROM MUTABAKAT_ODEME_GIRISLERI WHERE Fk_KasiyerMutabakatID=@ID GROUP BY Fk_OdemeTipID").Tables[0].Rows)
                    foreach (DataRow odeme in dtOdemeler.Select("OdemeTipID=" + Convert.ToInt32(dr["Fk_OdemeTipID"])))
                        odeme["Tutar"] = Convert.ToDecimal(dr["Tutar"]);
                btnSil.Enabled = true;
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("FrmKasiyerMutabakatlari.MutabakatGetir()", string.Format("HATA: {0}", ex.Message));
                MessageBox.Show("Mutabakat alınırken bir hata meydana geldi.\r\nHata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static bool Aktarildi(int id)
        {
            Parametreler("@ID", id);
            object deger = SqlHelper.BraneRioConn.ExecuteScalar(CommandType.Text, "SELECT HasilatDekontunaYazildi FROM KASIYER_MUTABAKATLARI WHERE KasiyerMutabakatID=@ID");
            // A missing record or a NULL flag counts as not transferred; only a stored true blocks
            // editing and deleting.
            return deger != null && deger != DBNull.Value && Convert.ToBoolean(deger);
        }

        private static void Uyar(string mesaj)
        {
            MessageBox.Show(mesaj, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnListele_Click(object sender, EventArgs e)
        {
            Listele();
            // Listing clears the selection, so the editor is reset to match.
            Yeni();
        }

        private void btnYeni_Click(object sender, EventArgs e)
        {
            dgvMutabakatlar.ClearSelection();
            Yeni();
        }

        private void dgvMutabakatlar_SelectionChanged(object sender, EventArgs e)
        {
            // Ignores the changes fired by Listele's rebinding and the empty selection that
            // follows ClearSelection.
            if (listeleniyor || dgvMutabakatlar.SelectedRows.Count == 0)
                return;
            MutabakatGetir(Convert.ToInt32(dgvMutabakatlar.SelectedRows[0].Cells["KasiyerMutabakatID"].Value));
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // Commits a payment cell still in edit so its value reaches dtOdemeler before
            // validation.
            dgvOdemeler.EndEdit();
            if (cmbKasa.SelectedItem == null)
            {
                Uyar("Lütfen kasa seçiniz.");
                return;
            }
            if (txtKasiyerAdi.Text.Trim().Length == 0)
            {
                Uyar("Lütfen kasiyer adını giriniz.");
                return;
            }

            Dictionary<string, decimal> degerler = new Dictionary<string, decimal>();
            for (int i = 0; i < TutarAlanlari.GetLength(0); i++)
            {
                string metin = tutarlar[TutarAlanlari[i, 0]].Text.Trim();
                decimal deger = 0;
                // An empty field counts as 0. Text that does not parse in the current culture, or
                // a negative value, stops the save and focuses that field. Under a Turkish
                // culture, "1.250,75" parses to 1250.75.
                if ((metin.Length > 0 && !decimal.TryParse(metin, NumberStyles.Number, CultureInfo.CurrentCulture, out deger)) || deger < 0)
                {
                    Uyar(TutarAlanlari[i, 1] + " alanına geçerli bir tutar giriniz.");
                    tutarlar[TutarAlanlari[i, 0]].Focus();
                    return;
                }
                degerler.Add(TutarAlanlari[i, 0], deger);
            }
            foreach (DataRow dr in dtOdemeler.Rows)
                if (dr["Tutar"] != DBNull.Value && Convert.ToDecimal(dr["Tutar"]) < 0)
                {
                    Uyar(dr["Aciklama"] + " tutarı eksi olamaz.");
                    return;
                }

            bool yeni = kasiyerMutabakatID == 0;
            // A new record needs the add permission; an existing one needs the update permission.
            if (yeni ? !KullaniciYetkileri.KasiyerMutabakatiEkleme : !KullaniciYetkileri.KasiyerMutabakatiGuncelleme)
            {
                Uyar(yeni ? "Kasiyer mutabakatı ekleme yetkiniz bulunmamaktadır." : "Kasiyer mutabakatı güncelleme yetkiniz bulunmamaktadır.");
                return;
            }

            // The item's value is the KasaID stored when the combo was filled.
            int kasaID = Convert.ToInt32(((ListItem)cmbKasa.SelectedItem).Value);
            DateTime tarih = dtTarih.DateTime.Date;
            string kasiyerAdi = txtKasiyerAdi.Text.Trim();
            byte raporZX = (byte)(chkRaporZX.Checked ? 1 : 0);
            bool islemAcik = false;
            try
            {
                // Transfer status is read from the database rather than the list, so a record
                // transferred after listing is still refused.
                if (!yeni && Aktarildi(kasiyerMutabakatID))
                {
                    Uyar("Hasılat dağılım dekontuna aktarılmış mutabakat değiştirilemez.");
                    return;
                }
                Parametreler("@ID", kasiyerMutabakatID, "@KasaID", kasaID, "@Tarih", tarih, "@KasiyerAdi", kasiyerAdi, "@RaporZX", raporZX);
                // Allows one record per register, day, cashier name and Z/X flag. The record's own
                // ID is excluded so re-saving it is not flagged; a new record passes @ID 0.
                if (Convert.ToInt32(SqlHelper.BraneRioConn.ExecuteScalar(CommandType.Text,
                    "SELECT COUNT(*) FROM KASIYER_MUTABAKATLARI WHERE Fk_KasaID=@KasaID AND Tarih=@Tarih AND KasiyerAdi=@KasiyerAdi AND RaporZX=@RaporZX AND KasiyerMutabakatID<>@ID")) > 0)
                {
                    Uyar("Bu kasa ve günde bu kasiyerin mutabakatı zaten girilmiş.");
                    return;
                }

                // From here the header and its payment rows are written as one unit. islemAcik
                // tells the catch block whether there is a transaction to roll back.
                SqlHelper.BraneRioConn.BeginTransaction();
                islemAcik = true;

                List<object> p = new List<object> { "@ID", kasiyerMutabakatID, "@Fk_KasaID", kasaID, "@Tarih", tarih, "@KasiyerAdi", kasiyerAdi, "@RaporZX", raporZX };
                foreach (KeyValuePair<string, decimal> alan in degerler)
                {
                    p.Add("@" + alan.Key);
                    p.Add(alan.Value);
                }
                // The column list and the parameter names both come from the degerler keys, so
                // INSERT columns and values line up. Replace puts '@' before every name after the
                // first, and the SQL literal supplies the first. For example, "SatisToplami,
                // LiraGirisToplami" becomes "@SatisToplami, @LiraGirisToplami".
                string kolonlar = string.Join(", ", degerler.Keys);
                Parametreler(p.ToArray());
                // SELECT SCOPE_IDENTITY() in the same batch returns the new row's identity. It
                // becomes the editor's ID, so the payment rows and later saves refer to it.
                if (yeni)
                    kasiyerMutabakatID = Convert.ToInt32(SqlHelper.BraneRioConn.ExecuteScalar(CommandType.Text,
                        "INSERT INTO KASIYER_MUTABAKATLARI (Fk_KasaID, Tarih, KasiyerAdi, RaporZX, " + kolonlar + ") VALUES (@Fk_KasaID, @Tarih, @KasiyerAdi, @RaporZX, @" + kolonlar.Replace(", ", ", @") + "); SELECT SCOPE_IDENTITY()"));
                else
                    SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text,
                        "UPDATE KASIYER_MUTABAKATLARI SET Fk_KasaID=@Fk_KasaID, Tarih=@Tarih, KasiyerAdi=@KasiyerAdi, RaporZX=@RaporZX, " + string.Join(", ", new List<string>(degerler.Keys).ConvertAll(k => k + "=@" + k)) + " WHERE KasiyerMutabakatID=@ID");

                Parametreler("@ID", kasiyerMutabakatID);
                // Payment rows are replaced wholesale: every existing row for the record is
                // deleted and each non-zero grid amount is inserted again, so cleared amounts
                // disappear.
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "DELETE FROM MUTABAKAT_ODEME_GIRISLERI WHERE Fk_KasiyerMutabakatID=@ID");
                foreach (DataRow dr in dtOdemeler.Rows)
                {
                    decimal tutar = dr["Tutar"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["Tutar"]);
                    if (tutar == 0)
                        continue;
                    Parametreler("@ID", kasiyerMutabakatID, "@OdemeTipID", dr["OdemeTipID"], "@Tutar", tutar);
                    SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "INSERT INTO MUTABAKAT_ODEME_GIRISLERI (Fk_KasiyerMutabakatID, Fk_OdemeTipID, Tutar) VALUES (@ID, @OdemeTipID, @Tutar)");
                }
                SqlHelper.BraneRioConn.CommitTransaction();
                // Cleared right after the commit so that a later exception does not try to roll
                // back a finished transaction.
                islemAcik = false;
                btnSil.Enabled = true;
                MessageBox.Show("Mutabakat kaydedildi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The saved ID is restored after the list refresh, so the editor stays on this
                // record and a further save updates it instead of inserting.
                int kaydedilen = kasiyerMutabakatID;
                Listele();
                kasiyerMutabakatID = kaydedilen;
            }
            catch (Exception ex)
            {
                // On failure the transaction is undone. A new record's ID is cleared because the
                // INSERT that produced it was rolled back, so the next save inserts again.
                if (islemAcik)
                    SqlHelper.BraneRioConn.RollBackTransaction();
                if (yeni)
                    kasiyerMutabakatID = 0;
                CommonHelper.WriteLog("FrmKasiyerMutabakatlari.btnKaydet_Click()", string.Format("HATA: {0}", ex.Message));
                MessageBox.Show("Mutabakat kaydedilirken bir hata meydana geldi.\r\nHata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSil_Click(object sender, EventArgs e)
        {
            // Deleting needs a loaded record, the delete permission and an untransferred record. A
            // failed status check aborts, and the user must confirm before anything is removed.
            if (kasiyerMutabakatID == 0)
            {
                Uyar("Lütfen silinecek mutabakatı seçiniz.");
                return;
            }
            if (!KullaniciYetkileri.KasiyerMutabakatiSilme)
            {
                Uyar("Kasiyer mutabakatı silme yetkiniz bulunmamaktadır.");
                return;
            }
            try
            {
                if (Aktarildi(kasiyerMutabakatID))
                {
                    Uyar("Hasılat dağılım dekontuna aktarılmış mutabakat silinemez.");
                    return;
                }
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("FrmKasiyerMutabakatlari.btnSil_Click()", string.Format("HATA: {0}", ex.Message));
                MessageBox.Show("Mutabakat silinirken bir hata meydana geldi.\r\nHata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("Seçili mutabakat ve ödemeleri silinecek. Emin misiniz?", "Onay", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                MutabakatiSil(kasiyerMutabakatID);
        }

        private void MutabakatiSil(int id)
        {
            try
            {
                SqlHelper.BraneRioConn.BeginTransaction();
                try
                {
                    Parametreler("@ID", id);
                    // Payment rows are removed before the header row they reference. The header
                    // DELETE also requires HasilatDekontunaYazildi=0.
                    SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "DELETE FROM MUTABAKAT_ODEME_GIRISLERI WHERE Fk_KasiyerMutabakatID=@ID");
                    Parametreler("@ID", id);
                    SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "DELETE FROM KASIYER_MUTABAKATLARI WHERE KasiyerMutabakatID=@ID AND HasilatDekontunaYazildi=0");
                    SqlHelper.BraneRioConn.CommitTransaction();
                }
                catch
                {
                    // Any failure rolls back both deletes and rethrows, so the outer catch logs
                    // and reports it. The list and editor refresh only after a commit.
                    SqlHelper.BraneRioConn.RollBackTransaction();
                    throw;
                }
                Listele();
                Yeni();
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("FrmKasiyerMutabakatlari.MutabakatiSil()", string.Format("HATA: {0}", ex.Message));
                MessageBox.Show("Mutabakat silinirken bir hata meydana geldi.\r\nHata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the layout in code: a criteria bar on top, the list filling the middle and an
        /// editor panel docked on the right. It also creates one TextEdit per TutarAlanlari row and
        /// registers it in tutarlar. The satir helper stacks label and field rows 28 px apart from
        /// y=10, so 4 header rows and 9 amount rows put the payment grid at y=374 and the buttons
        /// 150 px lower, at 524.
        /// </summary>
        private void InitializeComponent()
        {
            PanelControl pnlKriterler = new PanelControl();
            Panel pnlMutabakat = new Panel();
            dtBaslangicTarihi = new DateEdit();
            dtBitisTarihi = new DateEdit();
            btnListele = new SimpleButton();
            dgvMutabakatlar = new DataGridView();
            cmbKasa = new ComboBox();
            dtTarih = new DateEdit();
            txtKasiyerAdi = new TextEdit();
            chkRaporZX = new CheckEdit();
            dgvOdemeler = new DataGridView();
            btnYeni = new SimpleButton();
            btnKaydet = new SimpleButton();
            btnSil = new SimpleButton();
            SuspendLayout();

            pnlKriterler.Controls.Add(new LabelControl { Text = "Tarih Aralığı", Location = new Point(12, 15) });
            dtBaslangicTarihi.Location = new Point(100, 11);
            dtBaslangicTarihi.Size = new Size(110, 22);
            dtBitisTarihi.Location = new Point(216, 11);
            dtBitisTarihi.Size = new Size(110, 22);
            btnListele.Image = Properties.Resources.list_icon_16x16;
            btnListele.Location = new Point(340, 8);
            btnListele.Size = new Size(105, 29);
            btnListele.Text = "Listele";
            btnListele.Click += btnListele_Click;
            pnlKriterler.Controls.AddRange(new Control[] { dtBaslangicTarihi, dtBitisTarihi, btnListele });
            pnlKriterler.Dock = DockStyle.Top;
            pnlKriterler.Size = new Size(1000, 46);

            dgvMutabakatlar.AllowUserToAddRows = false;
            dgvMutabakatlar.AllowUserToDeleteRows = false;
            dgvMutabakatlar.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvMutabakatlar.Dock = DockStyle.Fill;
            dgvMutabakatlar.MultiSelect = false;
            dgvMutabakatlar.Name = "dgvMutabakatlar";
            dgvMutabakatlar.ReadOnly = true;
            dgvMutabakatlar.RowHeadersVisible = false;
            dgvMutabakatlar.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMutabakatlar.SelectionChanged += dgvMutabakatlar_SelectionChanged;
            Kolonlar(dgvMutabakatlar, "KasiyerMutabakatID", "", "", "Tarih", "TARİH", "d", "SubeAdi", "ŞUBE", "", "KasaAdi", "KASA", "",
                "KasiyerAdi", "KASİYER", "", "RaporZX", "Z/X", "", "SatisToplami", "SATIŞ TOPLAMI", "n2", "HasilatDekontunaYazildi", "AKTARILDI", "");

            // Sağda mutabakat bilgileri: etiket ve alan satırları alt alta.
            int y = 10;
            Action<string, Control> satir = (etiket, alan) =>
            {
                pnlMutabakat.Controls.Add(new LabelControl { Text = etiket, Location = new Point(10, y + 4) });
                alan.Location = new Point(170, y);
                alan.Size = new Size(200, 22);
                pnlMutabakat.Controls.Add(alan);
                y += 28;
            };
            cmbKasa.DropDownStyle = ComboBoxStyle.DropDownList;
            satir("Şube / Kasa", cmbKasa);
            satir("Tarih", dtTarih);
            satir("Kasiyer", txtKasiyerAdi);
            chkRaporZX.Text = "Z/X raporu";
            satir("", chkRaporZX);
            for (int i = 0; i < TutarAlanlari.GetLength(0); i++)
            {
                TextEdit txt = new TextEdit { Name = "txt" + TutarAlanlari[i, 0], TextAlign = HorizontalAlignment.Right };
                tutarlar.Add(TutarAlanlari[i, 0], txt);
                satir(TutarAlanlari[i, 1], txt);
            }
            dgvOdemeler.AllowUserToAddRows = false;
            dgvOdemeler.AllowUserToDeleteRows = false;
            dgvOdemeler.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvOdemeler.Location = new Point(10, y);
            dgvOdemeler.Name = "dgvOdemeler";
            dgvOdemeler.RowHeadersVisible = false;
            Kolonlar(dgvOdemeler, "OdemeTipID", "", "", "Aciklama", "ÖDEME TİPİ", "", "Tutar", "TUTAR", "n2");
            dgvOdemeler.Columns["Aciklama"].ReadOnly = true;
            dgvOdemeler.Size = new Size(360, 140);
            y += 150;
            btnYeni.Location = new Point(10, y);
            btnYeni.Size = new Size(110, 29);
            btnYeni.Text = "Yeni";
            btnYeni.Click += btnYeni_Click;
            btnKaydet.Image = Properties.Resources.ok_icon;
            btnKaydet.Location = new Point(135, y);
            btnKaydet.Size = new Size(110, 29);
            btnKaydet.Text = "Kaydet";
            btnKaydet.Click += btnKaydet_Click;
            btnSil.Image = Properties.Resources.delete_icon;
            btnSil.Location = new Point(260, y);
            btnSil.Size = new Size(110, 29);
            btnSil.Text = "Sil";
            btnSil.Click += btnSil_Click;
            pnlMutabakat.Controls.AddRange(new Control[] { dgvOdemeler, btnYeni, btnKaydet, btnSil });
            pnlMutabakat.AutoScroll = true;
            pnlMutabakat.Dock = DockStyle.Right;
            pnlMutabakat.Width = 390;

            ClientSize = new Size(1000, 620);
            Controls.Add(dgvMutabakatlar);
            Controls.Add(pnlMutabakat);
            Controls.Add(pnlKriterler);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 162);
            Name = "FrmKasiyerMutabakatlari";
            ShowIcon = false;
            Text = "Kasiyer Mutabakatları ve Kasa Giriş-Çıkışları";
            ResumeLayout(false);
        }
    }
}
