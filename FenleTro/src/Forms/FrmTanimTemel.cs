/*
 * Provides the shared insert, update and delete screen for definition tables. A derived form
 * supplies the table, key column, list query and usage query through overridable properties, and
 * declares its fields in AlanlariEkle by calling Ekle, which creates one editor per column on the
 * top panel. Clicking a grid row loads that record and stores its key in SeciliAnahtar, which
 * switches the buttons to update and delete; Temizle sets it back to null and insert mode. Saving
 * checks the values through Degerler and Dogrula, builds INSERT or UPDATE text from the field
 * columns with parameter values, and after every successful write the form is cleared and the list
 * reloaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Bir BRANERIO tablosunun satırlarını ekleyen, güncelleyen ve silen tanım formlarının ortak gövdesi
    /// (FrmYazdirmaParametreleri'nin düzeni). Türeyen form tabloyu, alanlarını ve listeleme sorgusunu verir;
    /// listeden bir satır seçilince alanlara yüklenir ve form güncelleme/silme moduna geçer.
    /// </summary>
    public class FrmTanimTemel : XtraForm
    {
        /// <summary>
        /// The type picks the editor in Ekle and the parsing in Degerler: Metin, Tamsayi and
        /// Ondalik get a TextEdit, EvetHayir a CheckEdit and Secim a LookUpEdit.
        /// </summary>
        protected enum AlanTuru { Metin, Tamsayi, Ondalik, EvetHayir, Secim }

        /// <summary>
        /// Kolon is both the database column and the parameter name, and the field's position in
        /// Alanlar is the index of its value in the array Degerler returns.
        /// </summary>
        protected class Alan
        {
            public string Kolon, Baslik;
            public AlanTuru Tur;
            /// <summary>
            /// Ekle clears this for EvetHayir fields, because an unchecked box is a valid value.
            /// </summary>
            public bool Zorunlu = true;
            /// <summary>Evet/hayır alanının yeni kayıttaki değeri.</summary>
            public bool Varsayilan = true;
            public Control Editor;
        }

        protected virtual string Baslik { get { return ""; } }
        /// <summary>
        /// Tablo and AnahtarKolon are written straight into the SELECT, UPDATE, INSERT and DELETE
        /// text, so they must be plain column and table names.
        /// </summary>
        protected virtual string Tablo { get { return ""; } }
        protected virtual string AnahtarKolon { get { return ""; } }
        /// <summary>İlk kolonu anahtar olan (gizlenir) listeleme sorgusu; diğer kolonların adları başlıktır.</summary>
        protected virtual string ListeSorgusu { get { return ""; } }
        /// <summary>Silinecek kaydı kullanan satırları sayan sorgu (@ID); sonuç sıfırdan büyükse silinmez.</summary>
        protected virtual string KullanimSorgusu { get { return null; } }
        protected virtual string KullanimMesaji { get { return "Bu kayıt başka tanımlarda kullanıldığı için silinemez."; } }

        /// <summary>
        /// Filled only by Ekle, in declaration order; that order fixes each field's row on the
        /// panel and the column order of the INSERT.
        /// </summary>
        protected readonly List<Alan> Alanlar = new List<Alan>();
        /// <summary>Yüklü kaydın anahtarı; null iken form ekleme modundadır.</summary>
        protected object SeciliAnahtar;

        public FrmTanimTemel()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer the method stops here, so no fields are built and no query runs.
            if (DesignMode) return;
            Text = Baslik;
            try
            {
                // Fields must exist before Temizle, because Temizle and DuzenlemeModu iterate
                // Alanlar.
                AlanlariEkle();
                Temizle();
                Listele();
            }
            catch (Exception ex)
            {
                // On failure the form stays open, keeping any fields that were added before the
                // exception.
                CommonHelper.WriteLog("Veri çekme", ex.Message);
                XtraMessageBox.Show("Veritabanından veriler çekilemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>Alanları Ekle(...) ile tanımlar.</summary>
        protected virtual void AlanlariEkle() { }

        /// <summary>
        /// Returns the new Alan so a derived form can adjust it, for example its Varsayilan. For
        /// example, the sixth field (satir 5) gets its label at y 166 and its editor at y 162, and
        /// the panel grows to 24 + 6 × 30 = 204 pixels.
        /// </summary>
        protected Alan Ekle(string kolon, string baslik, AlanTuru tur, DataTable secenekler = null, bool zorunlu = true)
        {
            Control editor;
            if (tur == AlanTuru.EvetHayir)
                editor = new CheckEdit { Text = baslik, Checked = true, AutoSize = true };
            else if (tur == AlanTuru.Secim)
            {
                // The options table needs at least two columns: column 0 is the stored value and
                // column 1 the shown text.
                LookUpEdit lkp = new LookUpEdit { Width = 260 };
                lkp.Properties.NullText = "";
                lkp.Properties.DisplayMember = secenekler.Columns[1].ColumnName;
                lkp.Properties.ValueMember = secenekler.Columns[0].ColumnName;
                lkp.Properties.DataSource = secenekler;
                editor = lkp;
            }
            else
                editor = new TextEdit { Width = tur == AlanTuru.Metin ? 260 : 120 };
            editor.Name = kolon;

            // The row index is the field count before this one is added, so the first field sits
            // on row 0 and each field is 30 pixels below the previous one.
            int satir = Alanlar.Count;
            // A CheckEdit shows its own caption, so it gets no separate label.
            if (tur != AlanTuru.EvetHayir)
                pnlTanim.Controls.Add(new LabelControl { Text = baslik + " :", Location = new Point(12, 16 + satir * 30), AutoSize = true });
            editor.Location = new Point(170, 12 + satir * 30);
            pnlTanim.Controls.Add(editor);
            // The panel only grows. With one or two fields the formula gives 54 or 84, so the
            // designed height of 84 stays.
            pnlTanim.Height = Math.Max(pnlTanim.Height, 24 + (satir + 1) * 30);

            Alan alan = new Alan { Kolon = kolon, Baslik = baslik, Tur = tur, Zorunlu = zorunlu && tur != AlanTuru.EvetHayir, Editor = editor };
            Alanlar.Add(alan);
            return alan;
        }

        protected void Listele()
        {
            // Each query here first calls CreateParameters with the number of parameters that
            // follow and then fills each index with AddParameters; the list query takes none.
            SqlHelper.BraneRioConn.CreateParameters(0);
            dgvListe.DataSource = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, ListeSorgusu).Tables[0];
            // The first column of ListeSorgusu is the key. It is hidden but still read by
            // dgvListe_CellClick.
            if (dgvListe.Columns.Count > 0) dgvListe.Columns[0].Visible = false;
            // After a refresh no row appears selected, which matches the cleared editors.
            dgvListe.ClearSelection();
        }

        private void dgvListe_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the header is clicked, so there is no record to load.
            if (e.RowIndex < 0) return;
            KayitGetir(dgvListe.Rows[e.RowIndex].Cells[0].Value);
        }

        /// <summary>Kaydı tablodan okur, alanlara yükler ve formu güncelleme moduna alır.</summary>
        protected void KayitGetir(object anahtar)
        {
            try
            {
                SqlHelper.BraneRioConn.CreateParameters(1);
                SqlHelper.BraneRioConn.AddParameters(0, "@ID", anahtar);
                // Every field's Kolon must be a column of the table, or the row indexer below
                // throws and the catch reports it.
                DataTable dt = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, "SELECT * FROM " + Tablo + " WHERE " + AnahtarKolon + "=@ID").Tables[0];
                // If the key no longer exists, the editors, the key and the mode stay as they
                // were.
                if (dt.Rows.Count == 0) return;
                foreach (Alan a in Alanlar)
                {
                    object deger = dt.Rows[0][a.Kolon];
                    if (a.Tur == AlanTuru.Ondalik && deger != DBNull.Value)
                        deger = Convert.ToDecimal(deger).ToString("0.##", Ayarlar.LocalCultureInfo);
                    Yaz(a.Editor, deger);
                }
                // The key and the update mode are set only after all editors were written, so a
                // failure partway through leaves SeciliAnahtar as it was.
                SeciliAnahtar = anahtar;
                DuzenlemeModu(true);
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("Veri çekme", ex.Message);
                XtraMessageBox.Show("Veritabanından veriler çekilemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void DuzenlemeModu(bool duzenleme)
        {
            // Ekle and Güncelle share one location, so only one of them is visible at a time, and
            // Sil appears together with Güncelle.
            btnEkle.Visible = !duzenleme;
            btnGuncelle.Visible = duzenleme;
            btnSil.Visible = duzenleme;
            // Anahtarı kullanıcının girdiği tablolarda (ODEME_TIPLERI) anahtar yalnız eklerken yazılır.
            foreach (Alan a in Alanlar.Where(x => x.Kolon == AnahtarKolon))
                ((TextEdit)a.Editor).Properties.ReadOnly = duzenleme;
        }

        /// <summary>
        /// Alanların değerleri; boş zorunlu alan ya da sayı olmayan bir sayı alanı varsa mesaj gösterir ve null döner.
        /// </summary>
        private object[] Degerler()
        {
            // Builds one value per field in Alanlar order. For example, with a Tamsayi field, "15"
            // gives the int 15, while "-4" or a number with a fraction part stops the save with a
            // message.
            object[] degerler = new object[Alanlar.Count];
            for (int i = 0; i < Alanlar.Count; i++)
            {
                Alan a = Alanlar[i];
                object deger = Oku(a.Editor);
                string metin = Convert.ToString(deger).Trim();
                // A null or whitespace-only value fails a required field. The first failing field
                // ends the loop, so only one message is shown.
                if (a.Zorunlu && (deger == null || metin == ""))
                {
                    XtraMessageBox.Show("Boş bırakılamaz! Alanları kontrol ediniz! (" + a.Baslik + ")", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                if (a.Tur == AlanTuru.Tamsayi || a.Tur == AlanTuru.Ondalik)
                {
                    decimal sayi = 0;
                    // An empty optional number skips this check, and sayi stays 0.
                    if (metin != "" && (!decimal.TryParse(metin, NumberStyles.Number, Ayarlar.LocalCultureInfo, out sayi) || sayi < 0 || (a.Tur == AlanTuru.Tamsayi && sayi != decimal.Truncate(sayi))))
                    {
                        XtraMessageBox.Show(a.Baslik + " alanına geçerli bir sayı giriniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                    // An empty optional number is therefore written as 0. Tamsayi values become
                    // int and Ondalik values stay decimal.
                    deger = a.Tur == AlanTuru.Tamsayi ? (object)(int)sayi : sayi;
                }
                else if (a.Tur == AlanTuru.Metin)
                    deger = metin;
                // Secim and EvetHayir values are kept as read: the lookup's EditValue and the
                // checkbox's bool.
                degerler[i] = deger;
            }
            // Derived rules receive the already converted values, indexed like Alanlar.
            return Dogrula(degerler) ? degerler : null;
        }

        /// <summary>
        /// The CheckEdit and LookUpEdit tests come before the TextEdit fallback, matching the three
        /// editor kinds Ekle creates.
        /// </summary>
        private static object Oku(Control c)
        {
            if (c is CheckEdit) return ((CheckEdit)c).Checked;
            if (c is LookUpEdit) return ((LookUpEdit)c).EditValue;
            return ((TextEdit)c).EditValue;
        }

        /// <summary>
        /// The lookup gets null instead of DBNull, so an empty column shows the blank NullText.
        /// </summary>
        private static void Yaz(Control c, object deger)
        {
            if (c is CheckEdit) ((CheckEdit)c).EditValue = deger;
            else if (c is LookUpEdit) ((LookUpEdit)c).EditValue = deger == DBNull.Value ? null : deger;
            else ((TextEdit)c).EditValue = deger;
        }

        /// <summary>Türeyen formun ek kuralları; uymayan değerde mesaj gösterip false döner.</summary>
        protected virtual bool Dogrula(object[] degerler) { return true; }

        private void Kaydet(bool ekle)
        {
            // On update the key column is left out of SET, so a key typed by the user is only ever
            // written on insert.
            List<Alan> yazilacak = Alanlar.Where(a => ekle || a.Kolon != AnahtarKolon).ToList();
            // For FrmSube an insert names six columns and six parameters; an update sets the same
            // six columns and adds WHERE SubeID=@ID, because the key is not one of its fields.
            string sqlCommand = ekle
                ? "INSERT INTO " + Tablo + " (" + string.Join(",", yazilacak.Select(a => a.Kolon)) + ") VALUES (" + string.Join(",", yazilacak.Select(a => "@" + a.Kolon)) + ")"
                : "UPDATE " + Tablo + " SET " + string.Join(",", yazilacak.Select(a => a.Kolon + "=@" + a.Kolon)) + " WHERE " + AnahtarKolon + "=@ID";
            try
            {
                object[] degerler = Degerler();
                // A null result means Degerler or Dogrula has already shown its message, so
                // nothing is written.
                if (degerler == null) return;
                // An update needs one extra slot for @ID, which goes last at index
                // yazilacak.Count.
                SqlHelper.BraneRioConn.CreateParameters(yazilacak.Count + (ekle ? 0 : 1));
                for (int i = 0; i < yazilacak.Count; i++)
                    SqlHelper.BraneRioConn.AddParameters(i, "@" + yazilacak[i].Kolon, degerler[Alanlar.IndexOf(yazilacak[i])]);
                if (!ekle) SqlHelper.BraneRioConn.AddParameters(yazilacak.Count, "@ID", SeciliAnahtar);
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, sqlCommand);

                XtraMessageBox.Show(ekle ? "Veriler Veritabanına Eklendi" : "Veriler veritabanında güncellendi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Clearing before reloading returns the form to insert mode with the refreshed
                // list.
                Temizle();
                Listele();
            }
            catch (SqlException sqlex) when (sqlex.Number == 2601 || sqlex.Number == 2627)
            {
                // SQL Server raises 2601 for a duplicate key in a unique index and 2627 for a
                // primary key or unique constraint, so these get their own "already exists"
                // message.
                CommonHelper.WriteLog(ekle ? "Veri ekleme" : "Veri değişimi", sqlex.Message);
                XtraMessageBox.Show("Girilen veri zaten mevcut! " + sqlex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog(ekle ? "Veri ekleme" : "Veri güncelleme", ex.Message);
                XtraMessageBox.Show("Veriler veritabanına kaydedilemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnEkle_Click(object sender, EventArgs e) { Kaydet(true); }

        private void btnGuncelle_Click(object sender, EventArgs e) { Kaydet(false); }

        private void btnSil_Click(object sender, EventArgs e)
        {
            // Nothing is queried unless the user confirms with Yes.
            if (XtraMessageBox.Show("Verileri silmek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                // The usage check runs inside try, so its query errors are logged and shown like
                // delete errors.
                if (!Silinebilir()) return;
                SqlHelper.BraneRioConn.CreateParameters(1);
                SqlHelper.BraneRioConn.AddParameters(0, "@ID", SeciliAnahtar);
                // SeciliAnahtar is set here, because Sil is visible only in update mode.
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "DELETE FROM " + Tablo + " WHERE " + AnahtarKolon + "=@ID");
                XtraMessageBox.Show("Veriler veritabanından silindi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Temizle();
                Listele();
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("Veri silme", ex.Message);
                XtraMessageBox.Show("Veriler veritabanından silinemedi." + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>Kayıt başka tanımlarda kullanılıyorsa (KullanimSorgusu) mesaj gösterir ve false döner.</summary>
        protected virtual bool Silinebilir()
        {
            // A null usage query means the record can always be deleted.
            if (KullanimSorgusu == null) return true;
            SqlHelper.BraneRioConn.CreateParameters(1);
            SqlHelper.BraneRioConn.AddParameters(0, "@ID", SeciliAnahtar);
            // The COUNT result is converted to int; zero allows the delete, and any higher count
            // shows KullanimMesaji and blocks it.
            if (Convert.ToInt32(SqlHelper.BraneRioConn.ExecuteScalar(CommandType.Text, KullanimSorgusu)) == 0) return true;
            XtraMessageBox.Show(KullanimMesaji, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        protected void Temizle()
        {
            foreach (Alan a in Alanlar)
                Yaz(a.Editor, a.Tur == AlanTuru.EvetHayir ? (object)a.Varsayilan : null);
            SeciliAnahtar = null;
            DuzenlemeModu(false);
        }

        private void btnFormuTemizle_Click(object sender, EventArgs e) { Temizle(); }

        #region Tasarım

        private IContainer components;
        private PanelControl pnlTanim;
        private SimpleButton btnEkle, btnGuncelle, btnSil, btnFormuTemizle;
        private DataGridView dgvListe;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// dgvListe is added before pnlTanim, so the panel docks to the top first and the grid
        /// fills the remaining space. Name takes the runtime type, so each derived form carries its
        /// own name.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            pnlTanim = new PanelControl { Dock = DockStyle.Top, Height = 84 };
            btnEkle = new SimpleButton { Name = "btnEkle", Text = "Ekle", Location = new Point(460, 12), Size = new Size(100, 27) };
            btnEkle.Click += btnEkle_Click;
            btnGuncelle = new SimpleButton { Name = "btnGuncelle", Text = "Güncelle", Location = btnEkle.Location, Size = btnEkle.Size, Visible = false };
            btnGuncelle.Click += btnGuncelle_Click;
            btnSil = new SimpleButton { Name = "btnSil", Text = "Sil", Location = new Point(566, 12), Size = btnEkle.Size, Visible = false };
            btnSil.Click += btnSil_Click;
            btnFormuTemizle = new SimpleButton { Name = "btnFormuTemizle", Text = "Formu Temizle", Location = new Point(460, 45), Size = new Size(206, 27) };
            btnFormuTemizle.Click += btnFormuTemizle_Click;
            pnlTanim.Controls.AddRange(new Control[] { btnEkle, btnGuncelle, btnSil, btnFormuTemizle });

            dgvListe = new DataGridView
            {
                Name = "dgvListe", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersVisible = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            dgvListe.CellClick += dgvListe_CellClick;

            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 162);
            ClientSize = new Size(800, 450);
            Controls.Add(dgvListe);
            Controls.Add(pnlTanim);
            Name = GetType().Name;
            ShowIcon = false;
        }

        #endregion
    }
}
