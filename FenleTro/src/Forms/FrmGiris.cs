/*
 * Logs a user in and starts the main form. The constructor fills the database list from the Mikro
 * system connection. The login button checks the fields and verifies the credentials on the
 * BraneRio connection, which fills the static Ayarlar user fields. It then stores the chosen
 * database code, writes a login log row, loads permissions, checks the license and swaps this form
 * for FrmAnaForm. Every query here first sizes the shared connection's parameter list with
 * CreateParameters, then fills slots by index, then executes, so the three calls must stay
 * together and in that order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Kullanıcı girişi. Kullanıcı adı ve şifre BraneRio KULLANICILAR tablosundan, şirket
    /// veritabanı Mikro sistem veritabanının VERI_TABANLARI listesinden seçilir. Başarılı girişte
    /// giriş logu yazılır, yetkiler yüklenir, lisans kontrolü yapılır ve ana form açılır; bu form
    /// gizlenir ve uygulama ana form kapanana kadar çalışır.
    /// </summary>
    public partial class FrmGiris : XtraForm
    {
        /// <summary>
        /// Merkez programının girişleri şube kaydına bağlı değildir; Giriş Logları raporunda şube
        /// '---' görünür.
        /// </summary>
        private const int MERKEZ_SUBE_ID = 0;

        public FrmGiris()
        {
            InitializeComponent();
            Text = string.Format("{0} v{1} - Kullanıcı Girişi", CommonHelper.AssemblyProduct, CommonHelper.AssemblyVersion);
            // The list is loaded before the form is shown; if loading fails the combo stays empty
            // and btnGiris_Click refuses to log in because no item is selected.
            VeritabanlariniGetir();
        }

        #region Methods

        private void VeritabanlariniGetir()
        {
            try
            {
                // Clearing first keeps a repeated call from adding the same databases twice.
                cmbVeritabani.Items.Clear();

                SqlHelper.MikroSysConn.CreateParameters(0);
                DataTable dt = SqlHelper.MikroSysConn.ExecuteDataSet(CommandType.Text, "SELECT db_kod, db_isim FROM VERI_TABANLARI ORDER BY db_kod").Tables[0];

                foreach (DataRow dr in dt.Rows)
                {
                    // Each item shows "code - name" but carries only db_kod as its value, which
                    // btnGiris_Click later copies into Ayarlar.VeritabaniKodu.
                    cmbVeritabani.Items.Add(new ListItem(string.Format("{0} - {1}", dr["db_kod"], dr["db_isim"]), dr["db_kod"].ToString()));
                }

                // The first database in code order is preselected; an empty table leaves nothing
                // selected.
                if (cmbVeritabani.Items.Count > 0)
                    cmbVeritabani.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Errors are shown and logged but not rethrown, so the login form still opens.
                MessageBox.Show("Veritabanları alınırken hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("VeritabanlariniGetir()", string.Format("HATA: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Kullanıcı adı ve şifre doğruysa Ayarlar'daki kullanıcı bilgilerini doldurur.
        /// </summary>
        internal static bool KullaniciDogrula(string kullaniciAdi, string sifre)
        {
            // Durum=1 limits the match to active users, so a disabled account fails the same way
            // as a wrong password; if several rows match, only the first is used.
            string sql = @"SELECT KullaniciID, AdSoyad, Fk_YetkiGrupID, Admin
                           FROM KULLANICILAR
                           WHERE KullaniciAdi=@KullaniciAdi AND Sifre=@Sifre AND Durum=1";

            SqlHelper.BraneRioConn.CreateParameters(2);
            SqlHelper.BraneRioConn.AddParameters(0, "@KullaniciAdi", kullaniciAdi);
            SqlHelper.BraneRioConn.AddParameters(1, "@Sifre", sifre);
            DataTable dt = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, sql).Tables[0];

            // On a failed match Ayarlar is left untouched.
            if (dt.Rows.Count == 0)
                return false;

            DataRow dr = dt.Rows[0];
            // Convert throws on a NULL column, and the exception reaches the catch in
            // btnGiris_Click, which ends the login attempt.
            Ayarlar.KullaniciId = Convert.ToInt32(dr["KullaniciID"]);
            Ayarlar.KullaniciAdSoyad = dr["AdSoyad"].ToString();
            Ayarlar.YetkiGrupId = Convert.ToInt32(dr["Fk_YetkiGrupID"]);
            Ayarlar.AdminKullanici = Convert.ToBoolean(dr["Admin"]);
            return true;
        }

        /// <summary>
        /// Reads Ayarlar.KullaniciId and Ayarlar.VeritabaniKodu, so it must run after
        /// KullaniciDogrula has succeeded and the database code has been stored; a failed insert is
        /// only logged and the login carries on.
        /// </summary>
        private static void GirisLoguYaz()
        {
            try
            {
                SqlHelper.BraneRioConn.CreateParameters(3);
                SqlHelper.BraneRioConn.AddParameters(0, "@SubeID", MERKEZ_SUBE_ID);
                SqlHelper.BraneRioConn.AddParameters(1, "@KullaniciID", Ayarlar.KullaniciId);
                SqlHelper.BraneRioConn.AddParameters(2, "@VeritabaniKodu", Ayarlar.VeritabaniKodu);
                // GETDATE stamps the row with the database server's clock, not the client's.
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, @"INSERT INTO GIRIS_LOGLARI (Fk_SubeID, Fk_KullaniciID, VeritabaniKodu, GirisTarihi)
                                                                          VALUES (@SubeID, @KullaniciID, @VeritabaniKodu, GETDATE())");
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("GirisLoguYaz()", string.Format("HATA: {0}", ex.Message));
            }
        }

        #endregion

        #region Events

        private void btnGiris_Click(object sender, EventArgs e)
        {
            // Only the user name is trimmed for this check, so a password made of spaces counts as
            // filled in.
            if (txtKullaniciAdi.Text.Trim() == string.Empty || txtSifre.Text == string.Empty || cmbVeritabani.SelectedItem == null)
            {
                MessageBox.Show("Lütfen kullanıcı adı, şifre ve veritabanı alanlarını doldurunuz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                if (!KullaniciDogrula(txtKullaniciAdi.Text.Trim(), txtSifre.Text))
                {
                    MessageBox.Show("Kullanıcı adı veya şifre hatalı.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Only the password is cleared, so the user keeps the typed name and can
                    // retry.
                    txtSifre.Text = string.Empty;
                    txtSifre.Focus();
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kullanıcı bilgileri kontrol edilirken hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("btnGiris_Click()", string.Format("HATA: {0}", ex.Message));
                // A lookup error ends the attempt before the database code, login log or
                // permissions are handled.
                return;
            }

            // The database code is stored only after the credentials have been accepted.
            Ayarlar.VeritabaniKodu = ((ListItem)cmbVeritabani.SelectedItem).Value.ToString();
            GirisLoguYaz();
            CommonHelper.WriteLog("Giriş", string.Format("{0} giriş yaptı. Veritabanı: {1}", Ayarlar.KullaniciAdSoyad, Ayarlar.VeritabaniKodu));

            // Permissions load after KullaniciDogrula has set the user fields in Ayarlar.
            KullaniciYetkileri.YetkileriGetir();

            // Lisans yoksa program Yönetim Paneli olarak açılır (SadeceAyarlariGoster). false dönüp
            // bu bayrak kapalıysa çevrimiçi güncelleme başlatılmış ve uygulama kapanıyordur.
            if (!UniqueValueOperations.ValueControl() && !Ayarlar.SadeceAyarlariGoster)
            {
                Close();
                return;
            }

            try
            {
                // If creating or showing FrmAnaForm throws, this form is already hidden and the
                // catch closes it.
                Hide();
                FrmAnaForm frmAnaForm = new FrmAnaForm();
                frmAnaForm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ana form açılırken hata meydana geldi. Program kapatılacak.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("btnGiris_Click()", string.Format("HATA: {0}", ex.Message));
                Close();
            }
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
