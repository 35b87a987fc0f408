/*
 * Keeps four static DBManager connections and the queries the program runs on them. Each Open
 * method takes a connection string from Ayarlar and passes it to BaglantiAc, which reuses,
 * replaces or opens the connection. Query helpers use the connection properties directly, so the
 * matching Open call must have succeeded first. Each helper calls CreateParameters with its count,
 * fills the slots by index with AddParameters, then runs an Execute call. The parameters are set
 * on the shared connection object, so these steps must run together with no other query on that
 * connection in between.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FenleTro.Veritabani;

namespace FenleTro.Classes
{
    /// <summary>
    /// Programın veritabanı bağlantıları (BRANERIO, Mikro sistem, Mikro şirket, Genius3) ve bu
    /// bağlantılar üzerinde çalışan ortak sorgular. Değerler parametre olarak gönderilir.
    /// </summary>
    public static class SqlHelper
    {
        #region Bağlantılar

        /// <summary>
        /// Each connection property is null until its Open method has run once. Only the Open
        /// methods assign them, through BaglantiAc.
        /// </summary>
        public static DBManager BraneRioConn { get; private set; }

        public static DBManager UzakMikroConn { get; private set; }

        public static DBManager MikroSysConn { get; private set; }

        public static DBManager Genius3Conn { get; private set; }

        /// <summary>
        /// Bağlantı metni değişmemişse var olan bağlantıyı kullanır, açıksa yeniden açmaz.
        /// Hata olursa mesaj gösterir, log yazar ve false döner.
        /// </summary>
        private static bool BaglantiAc(ref DBManager baglanti, string connectionString, string baglantiAdi)
        {
            try
            {
                // A DBManager is replaced only when its connection string differs, for example
                // after settings are edited. The old one is closed first.
                if (baglanti == null || baglanti.ConnectionString != connectionString)
                {
                    if (baglanti != null)
                        baglanti.Close();
                    // The new object is written through ref before Open runs. If Open then throws,
                    // the caller still stores this unopened object, and the next Open call reuses
                    // it because its string matches.
                    baglanti = new DBManager(DataProvider.SqlServer, connectionString);
                }
                baglanti.Open();
                return true;
            }
            catch (Exception hata)
            {
                MessageBox.Show(string.Format("{0} veritabanı bağlantısı açılamadı.\nHata: {1}", baglantiAdi, hata.Message), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The log source is built from the name, so "BraneRio" gives "OpenBraneRioConn()",
                // matching the wrapper methods' names.
                CommonHelper.WriteLog(string.Format("Open{0}Conn()", baglantiAdi), string.Format("HATA: {0}", hata.Message));
                return false;
            }
        }

        public static bool OpenBraneRioConn()
        {
            // Properties cannot be passed by ref, so each wrapper copies the property to a local,
            // lets BaglantiAc replace it, and writes it back, whether the open succeeded or
            // failed.
            DBManager baglanti = BraneRioConn;
            bool sonuc = BaglantiAc(ref baglanti, Ayarlar.BraneRioConnStr, "BraneRio");
            BraneRioConn = baglanti;
            return sonuc;
        }

        public static bool OpenMikroSysConn()
        {
            DBManager baglanti = MikroSysConn;
            bool sonuc = BaglantiAc(ref baglanti, Ayarlar.MikroSysConnStr, "MikroSys");
            MikroSysConn = baglanti;
            return sonuc;
        }

        public static bool OpenUzakMikroConn()
        {
            DBManager baglanti = UzakMikroConn;
            bool sonuc = BaglantiAc(ref baglanti, Ayarlar.UzakMikroConnStr, "UzakMikro");
            UzakMikroConn = baglanti;
            return sonuc;
        }

        public static bool OpenGenius3Conn()
        {
            DBManager baglanti = Genius3Conn;
            bool sonuc = BaglantiAc(ref baglanti, Ayarlar.Genius3ConnectionString, "Genius3");
            Genius3Conn = baglanti;
            return sonuc;
        }

        public static void CloseGenius3Conn()
        {
            // The property is kept after closing. A later OpenGenius3Conn with the same string
            // reuses this object and opens it again.
            if (Genius3Conn != null)
                Genius3Conn.Close();
        }

        #endregion

        #region Tarih

        /// <summary>
        /// Sunucunun o anki tarih-saati. Çağıranın hazırladığı parametre listesine dokunmaz.
        /// </summary>
        public static DateTime GetServerDate()
        {
            // GETDATE is the SQL Server's clock, not this computer's, so dates stay consistent
            // across clients. CreateParameters is not called here.
            return Convert.ToDateTime(BraneRioConn.ExecuteScalar(CommandType.Text, "SELECT GETDATE()"));
        }

        /// <summary>
        /// Günün başlangıcı (00:00). true: sunucunun günü; false: bu bilgisayarın saatine göre gün
        /// (bağlantı açılmadan önce de çalışır; log dosyası adı için kullanılır).
        /// </summary>
        public static DateTime GetServerToday(bool sunucuTarihi)
        {
            // With true, a server time of 23:40 gives that day at 00:00, even if this computer's
            // clock has already passed midnight.
            return sunucuTarihi ? GetServerDate().Date : DateTime.Today;
        }

        public static DateTime ServerTarihiniAl()
        {
            // Returns the same value as GetServerDate.
            return GetServerDate();
        }

        /// <summary>
        /// Merkezdeki stok kartlarında yapılan son değişikliğin tarihi; hiç kayıt yoksa DateTime.MinValue.
        /// </summary>
        public static DateTime SonUzakKayitTarihiniAl()
        {
            // MAX over an empty table, or over only NULL dates, returns NULL. That comes back as
            // DBNull and becomes DateTime.MinValue.
            object sonuc = UzakMikroConn.ExecuteScalar(CommandType.Text, "SELECT MAX(sto_lastup_date) FROM STOKLAR");
            return (sonuc == null || sonuc == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(sonuc);
        }

        #endregion

        #region Ayarlar ve lisans tabloları

        /// <summary>
        /// AYARLAR tablosundaki satırın değeri; satır yoksa veya değer boşsa "".
        /// </summary>
        public static string AyarGetir(int ayarID)
        {
            BraneRioConn.CreateParameters(1);
            BraneRioConn.AddParameters(0, "@AyarID", ayarID);
            object deger = BraneRioConn.ExecuteScalar(CommandType.Text, "SELECT Deger FROM AYARLAR WHERE AyarID=@AyarID");
            // Any stored value is returned as its ToString text. Callers convert numbers and flags
            // themselves.
            return (deger == null || deger == DBNull.Value) ? string.Empty : deger.ToString();
        }

        /// <summary>
        /// The trigger text is sent as a parameter and run with EXEC below. SQL Server requires
        /// CREATE TRIGGER to be the first statement of its batch, so it cannot follow IF directly.
        /// EXEC runs it as a batch of its own. Once in place, any DELETE or UPDATE on the table
        /// raises an error and is rolled back.
        /// </summary>
        private const string UniqueValuesTetikleyicisi =
            @"CREATE TRIGGER UNIQUE_VALUES_D_U ON UNIQUE_VALUES FOR DELETE, UPDATE AS
BEGIN
    RAISERROR('UNIQUE_VALUES kayitlari silinemez ve degistirilemez.', 16, 1)
    ROLLBACK TRANSACTION
END";

        /// <summary>
        /// UNIQUE_VALUES tablosunu ve silme/güncellemeyi engelleyen UNIQUE_VALUES_D_U tetikleyicisini
        /// yoksa oluşturur, tetikleyici kapalı kalmışsa açar. Tekrar çalıştırılabilir.
        /// </summary>
        public static bool CreateRepairUniqueValues()
        {
            try
            {
                BraneRioConn.CreateParameters(0);
                // The table must exist before the trigger step, because the trigger is created on
                // it.
                BraneRioConn.ExecuteNonQuery(CommandType.Text, "IF OBJECT_ID('UNIQUE_VALUES') IS NULL CREATE TABLE UNIQUE_VALUES (UniqueID nvarchar(50) NOT NULL PRIMARY KEY, UniqueValue nvarchar(max) NOT NULL)");
                BraneRioConn.CreateParameters(1);
                BraneRioConn.AddParameters(0, "@Tetikleyici", UniqueValuesTetikleyicisi);
                BraneRioConn.ExecuteNonQuery(CommandType.Text, "IF OBJECT_ID('UNIQUE_VALUES_D_U') IS NULL EXEC(@Tetikleyici)");
                BraneRioConn.CreateParameters(0);
                // Runs every time, even right after creation. Enabling an already enabled trigger
                // changes nothing, which is what makes the method safe to repeat.
                BraneRioConn.ExecuteNonQuery(CommandType.Text, "ENABLE TRIGGER UNIQUE_VALUES_D_U ON UNIQUE_VALUES");
                return true;
            }
            catch (Exception hata)
            {
                MessageBox.Show("Lisans tablosu oluşturulurken bir hata meydana geldi. Program kapatılacak.\nHata: " + hata.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("CreateRepairUniqueValues()", string.Format("HATA: {0}", hata.Message));
                return false;
            }
        }

        /// <summary>
        /// Bu makineye ait deneme bilgisi (hex metin); yoksa "".
        /// </summary>
        public static string DemoVerisiOku(string uniqueID)
        {
            BraneRioConn.CreateParameters(1);
            BraneRioConn.AddParameters(0, "@UniqueID", uniqueID);
            // A missing row and a NULL value both give "", so callers cannot tell the two apart.
            object deger = BraneRioConn.ExecuteScalar(CommandType.Text, "SELECT UniqueValue FROM UNIQUE_VALUES WHERE UniqueID=@UniqueID");
            return (deger == null || deger == DBNull.Value) ? string.Empty : deger.ToString();
        }

        public static void DemoVerisiYaz(string uniqueID, string deger)
        {
            BraneRioConn.CreateParameters(2);
            BraneRioConn.AddParameters(0, "@UniqueID", uniqueID);
            BraneRioConn.AddParameters(1, "@UniqueValue", deger);
            // There is only an insert. A second call for the same UniqueID fails on the primary
            // key, and the trigger rolls back any UPDATE or DELETE, so each id's value can be
            // written only once.
            BraneRioConn.ExecuteNonQuery(CommandType.Text, "INSERT INTO UNIQUE_VALUES (UniqueID, UniqueValue) VALUES (@UniqueID, @UniqueValue)");
        }

        public static bool CreateTempCodes()
        {
            try
            {
                BraneRioConn.CreateParameters(0);
                // The table has no key, so the same TempCodeID and Kod pair can be inserted many
                // times. Failures are only logged, unlike CreateRepairUniqueValues, which also
                // shows a message.
                BraneRioConn.ExecuteNonQuery(CommandType.Text, "IF OBJECT_ID('TEMP_CODES') IS NULL CREATE TABLE TEMP_CODES (TempCodeID bigint NOT NULL, Kod nvarchar(100) NOT NULL)");
                return true;
            }
            catch (Exception hata)
            {
                CommonHelper.WriteLog("CreateTempCodes()", string.Format("HATA: {0}", hata.Message));
                return false;
            }
        }

        public static void TempCodeYaz(long tempCodeID, string kod)
        {
            BraneRioConn.CreateParameters(2);
            BraneRioConn.AddParameters(0, "@TempCodeID", tempCodeID);
            // Kod is NOT NULL in the table, so a null code is stored as an empty string.
            BraneRioConn.AddParameters(1, "@Kod", kod ?? string.Empty);
            BraneRioConn.ExecuteNonQuery(CommandType.Text, "INSERT INTO TEMP_CODES (TempCodeID, Kod) VALUES (@TempCodeID, @Kod)");
        }

        #endregion

        #region BRANERIO listeleri

        /// <summary>
        /// SUBELER: SubeID, SubeNo, SubeAdi, DepoSiraNo. sadeceAktifler true ise yalnız Durum=1 olanlar.
        /// </summary>
        public static DataTable SubeleriAl(bool sadeceAktifler)
        {
            BraneRioConn.CreateParameters(1);
            BraneRioConn.AddParameters(0, "@SadeceAktifler", sadeceAktifler);
            // The bool goes in as a bit. With false, @SadeceAktifler=0 is true for every row and
            // all branches come back. With true, only rows with Durum=1 remain.
            return BraneRioConn.ExecuteDataSet(CommandType.Text, "SELECT SubeID, SubeNo, SubeAdi, DepoSiraNo FROM SUBELER WHERE @SadeceAktifler=0 OR Durum=1 ORDER BY SubeNo").Tables[0];
        }

        /// <summary>
        /// YAZDIRMA_PARAMETRELERI: YazdirmaParametreID, Aciklama, TaslakDosyaYolu, BarkodTipi.
        /// </summary>
        public static DataTable YazdirmaParametreleriniAl(bool sadeceAktifler)
        {
            BraneRioConn.CreateParameters(1);
            BraneRioConn.AddParameters(0, "@SadeceAktifler", sadeceAktifler);
            // Uses the same @SadeceAktifler=0 OR Durum=1 filter as SubeleriAl.
            return BraneRioConn.ExecuteDataSet(CommandType.Text, "SELECT YazdirmaParametreID, Aciklama, TaslakDosyaYolu, BarkodTipi FROM YAZDIRMA_PARAMETRELERI WHERE @SadeceAktifler=0 OR Durum=1 ORDER BY Aciklama").Tables[0];
        }

        public static byte BarkodTipiAl(int yazdirmaParametreID)
        {
            BraneRioConn.CreateParameters(1);
            BraneRioConn.AddParameters(0, "@YazdirmaParametreID", yazdirmaParametreID);
            object deger = BraneRioConn.ExecuteScalar(CommandType.Text, "SELECT BarkodTipi FROM YAZDIRMA_PARAMETRELERI WHERE YazdirmaParametreID=@YazdirmaParametreID");
            // Gives 0 both for an unknown id and for a NULL barcode type.
            return (deger == null || deger == DBNull.Value) ? (byte)0 : Convert.ToByte(deger);
        }

        public static DataTable YetkiGruplariniAl()
        {
            BraneRioConn.CreateParameters(0);
            // CreateParameters(0) clears the parameter slots first, so values left from an earlier
            // query are not sent with this one.
            return BraneRioConn.ExecuteDataSet(CommandType.Text, "SELECT YetkiGrupID, Aciklama FROM KULLANICI_YETKI_GRUPLARI ORDER BY Aciklama").Tables[0];
        }

        /// <summary>
        /// Açık BRANERIO işlemine (transaction) dahil olur.
        /// </summary>
        public static void KullaniciYetkiEkle(int yetkiGrupID, int yetkiTanimID, short yetkili)
        {
            BraneRioConn.CreateParameters(3);
            BraneRioConn.AddParameters(0, "@Fk_YetkiGrupID", yetkiGrupID);
            BraneRioConn.AddParameters(1, "@Fk_YetkiTanimID", yetkiTanimID);
            // Any non-zero short counts as granted, so 1 and -1 both store true.
            BraneRioConn.AddParameters(2, "@Yetkili", yetkili != 0);
            BraneRioConn.ExecuteNonQuery(CommandType.Text, "INSERT INTO KULLANICI_YETKILERI (Fk_YetkiGrupID, Fk_YetkiTanimID, Yetkili) VALUES (@Fk_YetkiGrupID, @Fk_YetkiTanimID, @Yetkili)");
        }

        public static void KullaniciYetkiGuncelle(int kullaniciYetkiID, short yetkili)
        {
            BraneRioConn.CreateParameters(2);
            BraneRioConn.AddParameters(0, "@KullaniciYetkiID", kullaniciYetkiID);
            BraneRioConn.AddParameters(1, "@Yetkili", yetkili != 0);
            // An id that matches no row updates nothing and raises no error.
            BraneRioConn.ExecuteNonQuery(CommandType.Text, "UPDATE KULLANICI_YETKILERI SET Yetkili=@Yetkili WHERE KullaniciYetkiID=@KullaniciYetkiID");
        }

        /// <summary>
        /// Ödeme tipinin hasılat dekontunda kullanılacak hesap cinsi ve kodu; tanımlı değilse 0 ve "".
        /// </summary>
        public static void KasaHesapCinsiKoduAl(int odemeTipID, out byte kasaHesapCinsi, out string kasaHesapKodu)
        {
            // Both outputs get their defaults before the query, so they are assigned even when no
            // row is found.
            kasaHesapCinsi = 0;
            kasaHesapKodu = string.Empty;

            BraneRioConn.CreateParameters(1);
            BraneRioConn.AddParameters(0, "@OdemeTipID", odemeTipID);
            DataTable dt = BraneRioConn.ExecuteDataSet(CommandType.Text, "SELECT KasaHesapCinsi, KasaHesapKodu FROM ODEME_TIPLERI WHERE OdemeTipID=@OdemeTipID").Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["KasaHesapCinsi"] != DBNull.Value)
                    kasaHesapCinsi = Convert.ToByte(dt.Rows[0]["KasaHesapCinsi"]);
                // A NULL KasaHesapKodu is DBNull, whose ToString is "", so no separate null check
                // is needed.
                kasaHesapKodu = dt.Rows[0]["KasaHesapKodu"].ToString();
            }
        }

        /// <summary>
        /// Şubenin kasa hesap kodu; tanımlı değilse "".
        /// </summary>
        public static string SubeKasaKoduAl(int subeID)
        {
            BraneRioConn.CreateParameters(1);
            BraneRioConn.AddParameters(0, "@SubeID", subeID);
            object deger = BraneRioConn.ExecuteScalar(CommandType.Text, "SELECT KasaHesapKodu FROM SUBELER WHERE SubeID=@SubeID");
            return (deger == null || deger == DBNull.Value) ? string.Empty : deger.ToString();
        }

        #endregion

        #region Mikro seçim listeleri

        /// <summary>
        /// Seçim listeleri için sıralama: ayara göre koda ya da açıklamaya göre.
        /// </summary>
        private static DataTable SecimListesiAl(string kodKolonu, string aciklamaKolonu, string tablo, string kodAdi)
        {
            string sql = string.Format("SELECT {0} AS {3}, {1} AS Aciklama FROM {2} ORDER BY {4}",
                kodKolonu, aciklamaKolonu, tablo, kodAdi, Ayarlar.SecimKodaGoreSirali ? kodKolonu : aciklamaKolonu);
            UzakMikroConn.CreateParameters(0);
            return UzakMikroConn.ExecuteDataSet(CommandType.Text, sql).Tables[0];
        }

        /// <summary>
        /// DepoNo (int) ve "Depo adı (no)" biçiminde Aciklama.
        /// </summary>
        public static DataTable DepolariAl()
        {
            // dep_no is cast to text so it can be joined with the name. Depot 3 named Merkez shows
            // as "Merkez (3)". The sort column follows the same setting as SecimListesiAl.
            string sql = "SELECT dep_no AS DepoNo, dep_adi + ' (' + CAST(dep_no AS nvarchar(10)) + ')' AS Aciklama FROM DEPOLAR ORDER BY " + (Ayarlar.SecimKodaGoreSirali ? "dep_no" : "dep_adi");
            UzakMikroConn.CreateParameters(0);
            return UzakMikroConn.ExecuteDataSet(CommandType.Text, sql).Tables[0];
        }

        /// <summary>
        /// Every list but SrmMerkezleriniAl names its code column Kod. That one uses SrmMerKodu, so
        /// its consumers bind to a different name.
        /// </summary>
        public static DataTable ReyonlariAl() { return SecimListesiAl("ryn_kod", "ryn_ismi", "STOK_REYONLARI", "Kod"); }

        public static DataTable SektorleriAl() { return SecimListesiAl("sktr_kod", "sktr_ismi", "STOK_SEKTORLERI", "Kod"); }

        public static DataTable KategorileriAl() { return SecimListesiAl("ktg_kod", "ktg_isim", "STOK_KATEGORILERI", "Kod"); }

        public static DataTable AnaGruplariAl() { return SecimListesiAl("san_kod", "san_isim", "STOK_ANA_GRUPLARI", "Kod"); }

        public static DataTable AltGruplariAl() { return SecimListesiAl("sta_kod", "sta_isim", "STOK_ALT_GRUPLARI", "Kod"); }

        public static DataTable AmbalajlariAl() { return SecimListesiAl("amb_kod", "amb_ismi", "STOK_AMBALAJLARI", "Kod"); }

        public static DataTable MarkalariAl() { return SecimListesiAl("mrk_kod", "mrk_ismi", "STOK_MARKALARI", "Kod"); }

        public static DataTable ModelleriAl() { return SecimListesiAl("mdl_kodu", "mdl_ismi", "STOK_MODEL_TANIMLARI", "Kod"); }

        public static DataTable UreticileriAl() { return SecimListesiAl("urt_kod", "urt_ismi", "STOK_URETICILERI", "Kod"); }

        public static DataTable CarileriAl() { return SecimListesiAl("cari_kod", "cari_unvan1", "CARI_HESAPLAR", "Kod"); }

        public static DataTable SrmMerkezleriniAl() { return SecimListesiAl("som_kod", "som_isim", "SORUMLULUK_MERKEZLERI", "SrmMerKodu"); }

        #endregion

        #region Hasılat dağılım dekontu (Mikro)

        private static bool GuidKullanilir
        {
            // Contains is case-sensitive. The database name decides whether dekont rows are
            // identified by cha_Guid or by cha_RECno in the lookup and update below.
            get { return Ayarlar.MikroSysVeritabaniAdi.Contains("V16") || Ayarlar.MikroSysVeritabaniAdi.Contains("MikroDesktop"); }
        }

        /// <summary>
        /// Döviz cinsinin verilen tarihteki (yoksa ondan önceki son) kuru; kur yoksa 0.
        /// </summary>
        public static double DovizKuruAl(int dovizNo, DateTime tarih)
        {
            UzakMikroConn.CreateParameters(2);
            UzakMikroConn.AddParameters(0, "@DovizNo", dovizNo);
            UzakMikroConn.AddParameters(1, "@Tarih", tarih.Date);
            // TOP 1 with dov_tarih descending picks the latest rate on or before the date. With
            // rates on days 1 and 3, asking for day 2 gives day 1's rate. The time part is dropped
            // with .Date.
            object deger = UzakMikroConn.ExecuteScalar(CommandType.Text, "SELECT TOP 1 dov_fiyat1 FROM DOVIZ_KURLARI WHERE dov_no=@DovizNo AND dov_tarih<=@Tarih ORDER BY dov_tarih DESC");
            return (deger == null || deger == DBNull.Value) ? 0 : Convert.ToDouble(deger);
        }

        private const string DekontTablosu = "CARI_HESAP_HAREKETLERI";

        /// <summary>Hasılat dağılım dekontu satırlarının evrak tipi.</summary>
        private const byte HasilatDekontuEvrakTipi = 34;

        /// <summary>
        /// O günün, depo, hesap cinsi ve hesap kodu için yazılmış dekont satırı. Bulunamazsa
        /// MikroRecNo 0 ve MikroGuid Guid.Empty olur.
        /// </summary>
        public static EvrakPrimaryKey HasilatDekontuKayitNoAl(DateTime tarih, int depoNo, byte kasaHesapCinsi, string kasaHesapKodu)
        {
            EvrakPrimaryKey anahtar = new EvrakPrimaryKey();
            UzakMikroConn.CreateParameters(5);
            UzakMikroConn.AddParameters(0, "@EvrakTip", HasilatDekontuEvrakTipi);
            UzakMikroConn.AddParameters(1, "@Tarih", tarih.Date);
            UzakMikroConn.AddParameters(2, "@DepoNo", depoNo);
            UzakMikroConn.AddParameters(3, "@CariCins", kasaHesapCinsi);
            UzakMikroConn.AddParameters(4, "@Kod", kasaHesapKodu);
            // With several matching rows, ORDER BY cha_RECno returns the lowest record number. The
            // time of day is dropped, so any row dated that day matches.
            DataTable dt = UzakMikroConn.ExecuteDataSet(CommandType.Text,
                "SELECT TOP 1 cha_RECno, cha_Guid FROM " + DekontTablosu + " WHERE cha_evrak_tip=@EvrakTip AND cha_tarihi=@Tarih AND cha_depono=@DepoNo AND cha_cari_cins=@CariCins AND cha_kod=@Kod ORDER BY cha_RECno").Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Only one key field is filled, chosen by GuidKullanilir. The other keeps its
                // default.
                if (GuidKullanilir)
                    anahtar.MikroGuid = (Guid)dt.Rows[0]["cha_Guid"];
                else
                    anahtar.MikroRecNo = Convert.ToInt32(dt.Rows[0]["cha_RECno"]);
            }
            return anahtar;
        }

        /// <summary>
        /// Dekonta yeni satır yazar. tip 0: ödeme satırı (evrakSira = yyyyMMdd), 1: şube kasası toplamı.
        /// Açık UzakMikro işlemine (transaction) dahil olur.
        /// </summary>
        public static void HasilatDekontuEkle(DateTime tarih, int tip, int depoNo, byte kasaHesapCinsi, string kasaHesapKodu, double meblag, double dovizKuru, int evrakSira)
        {
            UzakMikroConn.CreateParameters(10);
            // A fresh Guid goes into every row. cha_RECno is not given here.
            UzakMikroConn.AddParameters(0, "@Guid", Guid.NewGuid());
            UzakMikroConn.AddParameters(1, "@EvrakTip", HasilatDekontuEvrakTipi);
            UzakMikroConn.AddParameters(2, "@Tip", tip);
            UzakMikroConn.AddParameters(3, "@Tarih", tarih.Date);
            UzakMikroConn.AddParameters(4, "@EvrakSira", evrakSira);
            UzakMikroConn.AddParameters(5, "@CariCins", kasaHesapCinsi);
            UzakMikroConn.AddParameters(6, "@Kod", kasaHesapKodu);
            UzakMikroConn.AddParameters(7, "@DepoNo", depoNo);
            UzakMikroConn.AddParameters(8, "@Meblag", meblag);
            UzakMikroConn.AddParameters(9, "@Kur", dovizKuru);
            UzakMikroConn.ExecuteNonQuery(CommandType.Text,
                "INSERT INTO " + DekontTablosu + " (cha_Guid, cha_evrak_tip, cha_tip, cha_tarihi, cha_evrakno_sira, cha_cari_cins, cha_kod, cha_depono, cha_meblag, cha_d_kur) VALUES (@Guid, @EvrakTip, @Tip, @Tarih, @EvrakSira, @CariCins, @Kod, @DepoNo, @Meblag, @Kur)");
        }

        public static void HasilatDekontuMeblagArtir(EvrakPrimaryKey anahtar, double meblag)
        {
            UzakMikroConn.CreateParameters(3);
            UzakMikroConn.AddParameters(0, "@Meblag", meblag);
            UzakMikroConn.AddParameters(1, "@Guid", anahtar.MikroGuid);
            UzakMikroConn.AddParameters(2, "@RecNo", anahtar.MikroRecNo);
            UzakMikroConn.ExecuteNonQuery(CommandType.Text,
                "UPDATE " + DekontTablosu + " SET cha_meblag=cha_meblag+@Meblag WHERE " + (GuidKullanilir ? "cha_Guid=@Guid" : "cha_RECno=@RecNo"));
        }

        #endregion

        #region Genius3

        /// <summary>
        /// Genius3 LOCATION tablosunda bu kodda bir lokasyon var mı.
        /// </summary>
        public static bool Genius3LokasyonKoduMevcut(string lokasyonKodu)
        {
            Genius3Conn.CreateParameters(1);
            Genius3Conn.AddParameters(0, "@Kod", lokasyonKodu);
            // COUNT(1) always returns one number, so the result is never null, and any count above
            // zero means the code exists.
            return Convert.ToInt32(Genius3Conn.ExecuteScalar(CommandType.Text, "SELECT COUNT(1) FROM LOCATION WHERE CODE=@Kod")) > 0;
        }

        /// <summary>
        /// Açıklaması verilen lokasyonun kodu; bulunamazsa "".
        /// </summary>
        public static string Genius3LokasyonKoduGetirByAciklama(string aciklama)
        {
            Genius3Conn.CreateParameters(1);
            Genius3Conn.AddParameters(0, "@Aciklama", aciklama);
            // TOP 1 without ORDER BY: when several locations share the name, which code comes back
            // is not fixed.
            object deger = Genius3Conn.ExecuteScalar(CommandType.Text, "SELECT TOP 1 CODE FROM LOCATION WHERE NAME=@Aciklama");
            return (deger == null || deger == DBNull.Value) ? string.Empty : deger.ToString();
        }

        #endregion
    }
}
