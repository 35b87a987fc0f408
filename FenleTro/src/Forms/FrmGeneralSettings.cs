/*
 * Edits general settings through a map from AYARLAR ids to editor controls. InitializeComponent
 * registers each setting with AyarEkle, which lays it out and records its caption, and the
 * constructor then loads every value. Saving checks two settings, writes them all in one
 * transaction with an update-or-insert per id, and reloads Ayarlar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Genel Ayarlar: SqlHelper.AyarGetir'in okuduğu AYARLAR satırları. Kaydedince Ayarlar yeniden okunur; son giriş
    /// maliyeti fonksiyonu (14) programın sonraki açılışında kurulur.
    /// </summary>
    public class FrmGeneralSettings : XtraForm
    {
        /// <summary>AyarID → ayarı düzenleyen kontrol.</summary>
        private readonly Dictionary<int, Control> ayarlar = new Dictionary<int, Control>();

        public FrmGeneralSettings()
        {
            // InitializeComponent must run first because AyarlariGetir only reads settings already
            // registered in the dictionary.
            InitializeComponent();
            AyarlariGetir();
        }

        private void AyarlariGetir()
        {
            try
            {
                foreach (KeyValuePair<int, Control> ayar in ayarlar)
                {
                    string deger = SqlHelper.AyarGetir(ayar.Key);
                    // Checkboxes treat only "1" as checked, and the lookup gets 0 for an empty
                    // value.
                    if (ayar.Value is CheckEdit) ((CheckEdit)ayar.Value).Checked = deger == "1";
                    else if (ayar.Value is LookUpEdit) ((LookUpEdit)ayar.Value).EditValue = deger == "" ? 0 : Convert.ToInt32(deger);
                    else ayar.Value.Text = deger;
                }
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("Veri çekme", ex.Message);
                XtraMessageBox.Show("Ayarlar veritabanından çekilemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Inverse of the loading step: checkboxes become "1" or "0", the lookup its value or "0"
        /// when nothing is chosen, and text editors their trimmed text; an unregistered id throws
        /// KeyNotFoundException.
        /// </summary>
        private string Deger(int ayarID)
        {
            Control c = ayarlar[ayarID];
            if (c is CheckEdit) return ((CheckEdit)c).Checked ? "1" : "0";
            if (c is LookUpEdit) return Convert.ToString(((LookUpEdit)c).EditValue ?? 0);
            return c.Text.Trim();
        }

        /// <summary>
        /// Son giriş hesaplama yöntemi "0", "1" ya da yedi haneli 0/1 dizisidir (CommonHelper.SorguSonGirisTipleriniDuzenle).
        /// </summary>
        private void btnKaydet_Click(object sender, EventArgs e)
        {
            string yontem = Deger(5);
            // Accepted examples are "0", "1" or "1010011"; "2", "01" or "10100112" are refused
            // before anything is written.
            if (!(yontem == "0" || yontem == "1" || (yontem.Length == 7 && yontem.All(c => c == '0' || c == '1'))))
            {
                XtraMessageBox.Show("Son giriş hesaplama yöntemi 0, 1 ya da 0 ve 1'lerden oluşan 7 haneli bir değer olmalıdır.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (Deger(2) == "")
            {
                XtraMessageBox.Show("Şirket adı boş bırakılamaz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // One transaction covers all rows, so a failing statement rolls back every change.
                // The rethrow reaches the outer catch, which logs and reports it, so Ayarlar is
                // reloaded only after a commit.
                SqlHelper.BraneRioConn.BeginTransaction();
                try
                {
                    foreach (int ayarID in ayarlar.Keys)
                    {
                        SqlHelper.BraneRioConn.CreateParameters(3);
                        SqlHelper.BraneRioConn.AddParameters(0, "@AyarID", ayarID);
                        SqlHelper.BraneRioConn.AddParameters(1, "@Deger", Deger(ayarID));
                        // The caption is stored only when the row has to be inserted; an existing
                        // row keeps its Aciklama.
                        SqlHelper.BraneRioConn.AddParameters(2, "@Aciklama", ayarBasliklari[ayarID]);
                        // Satırı olmayan ayar eklenir.
                        if (SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "UPDATE AYARLAR SET Deger=@Deger WHERE AyarID=@AyarID") == 0)
                            SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "INSERT INTO AYARLAR (AyarID, Aciklama, Deger) VALUES (@AyarID, @Aciklama, @Deger)");
                    }
                    SqlHelper.BraneRioConn.CommitTransaction();
                }
                catch
                {
                    SqlHelper.BraneRioConn.RollBackTransaction();
                    throw;
                }
                CommonHelper.WriteLog("Genel Ayarlar", "Ayarlar kaydedildi.");
                Ayarlar.VeritabaniAyarlariGetir();
                XtraMessageBox.Show("Ayarlar kaydedildi. Son giriş maliyeti seçimi programın bir sonraki açılışında uygulanır.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("Genel Ayarlar", ex.Message);
                XtraMessageBox.Show("Ayarlar kaydedilemedi! " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Tasarım

        private IContainer components;
        private readonly Dictionary<int, string> ayarBasliklari = new Dictionary<int, string>();
        private SimpleButton btnKaydet;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void AyarEkle(int ayarID, string baslik, Control kontrol)
        {
            // Rows are stacked 30 pixels apart in registration order, so the first is at y 14 and
            // the fourth at 104; the button and client height use the same count.
            int y = 14 + ayarlar.Count * 30;
            // A checkbox shows its own caption, while other editors get a label on the left.
            if (!(kontrol is CheckEdit))
                Controls.Add(new LabelControl { Text = baslik + " :", Location = new Point(12, y + 4), AutoSize = true });
            else
                kontrol.Text = baslik;
            kontrol.Location = new Point(230, y);
            kontrol.Name = "ayar" + ayarID;
            Controls.Add(kontrol);
            // Dictionary.Add throws on a repeated id, so each id can be registered only once.
            ayarlar.Add(ayarID, kontrol);
            ayarBasliklari.Add(ayarID, baslik);
        }

        /// <summary>
        /// Registration order sets screen order and save order, not the ids; with eight settings
        /// the button sits at y 254 and the client area is 300 high.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 162);
            DataTable satisYontemleri = new DataTable();
            satisYontemleri.Columns.Add("Id", typeof(int));
            satisYontemleri.Columns.Add("Aciklama", typeof(string));
            satisYontemleri.Rows.Add(0, "Faturalaşmış satışlar");
            satisYontemleri.Rows.Add(1, "Tüm satışlar (irsaliyeler dahil)");
            LookUpEdit lkpSatis = new LookUpEdit { Size = new Size(320, 22) };
            lkpSatis.Properties.DisplayMember = "Aciklama";
            lkpSatis.Properties.ValueMember = "Id";
            lkpSatis.Properties.DataSource = satisYontemleri;

            AyarEkle(2, "Şirket adı", new TextEdit { Size = new Size(320, 22) });
            AyarEkle(3, "Merkez güncelleme klasörü", new TextEdit { Size = new Size(320, 22) });
            AyarEkle(4, "Şube güncelleme klasörü", new TextEdit { Size = new Size(320, 22) });
            AyarEkle(0, "Güncelleme servisi adresi", new TextEdit { Size = new Size(320, 22) });
            AyarEkle(5, "Son giriş hesaplama yöntemi", new TextEdit { Size = new Size(100, 22) });
            AyarEkle(7, "Satış hesaplama yöntemi", lkpSatis);
            AyarEkle(6, "Satın alma şartlarında tarih aralığı kullanılsın", new CheckEdit { AutoSize = true });
            AyarEkle(14, "Son giriş maliyetinde Aldara yöntemi kullanılsın", new CheckEdit { AutoSize = true });

            btnKaydet = new SimpleButton { Name = "btnKaydet", Text = "Kaydet", Location = new Point(450, 14 + ayarlar.Count * 30), Size = new Size(100, 27) };
            btnKaydet.Click += btnKaydet_Click;
            Controls.Add(btnKaydet);
            ClientSize = new Size(566, 60 + ayarlar.Count * 30);
            Name = "FrmGeneralSettings";
            Text = "Genel Ayarlar";
            ShowIcon = false;
        }

        #endregion
    }
}
