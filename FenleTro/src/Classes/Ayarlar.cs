/*
 * Holds the program's settings as static values that the whole process shares. Some come from
 * FenleTro.ini in the startup folder, some come from the database through SqlHelper, and some are
 * set at runtime by other code. InitializeSettings is the main loader. It reads the INI sections
 * top to bottom, checks the IBM address code against Genius3 when that transfer is active, and
 * builds two connection strings from the MikroSysBaglanti section. VeritabaniAyarlariGetir fills
 * the company and update values and sets the URL of the shared update service. The Guncelle
 * methods write a value to its field and to the INI together, so memory and file match.
 */
using FenleTro.UpdateService;
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FenleTro.Classes
{
    /// <summary>
    /// Every member is static, so each value is shared process-wide and lasts until it is
    /// overwritten or the process ends.
    /// </summary>
    public class Ayarlar
    {
        /// <summary>
        /// Only InitializeSettings assigns this: first the trimmed INI value, then BRANERIO if that
        /// value is blank. It is null until then.
        /// </summary>
        internal static string AldaraVeritabaniAdi
        {
            get;
            private set;
        }

        /// <summary>
        /// No loader in this class touches these two fields, so they keep false and 50 unless other
        /// code changes them.
        /// </summary>
        internal static bool GrafikDigerleriniGoster = false;
        internal static int GrafikTopN = 50;

        /// <summary>
        /// The getter returns the one instance made by the field initializer. A replacement set
        /// here has no Url from VeritabaniAyarlariGetir unless that method runs again afterwards.
        /// </summary>
        internal static AldaraUpdateWebService AldaraUpdateService
        {
            get
            {
                return _aldaraUpdateService;
            }
            set
            {
                _aldaraUpdateService = value;
            }
        }

        /// <summary>
        /// Read-only from outside. It is -1 before loading, and also when the INI value is missing
        /// or is not a valid short.
        /// </summary>
        internal static short EnPosSubeNo
        {
            get
            {
                return _enPosSubeNo;
            }
        }

        internal static bool SadeceAyarlariGoster
        {
            get
            {
                return _sadeceAyarlariGoster;
            }
            set
            {
                _sadeceAyarlariGoster = value;
            }
        }

        /// <summary>
        /// Nothing in this class loads this or the other session values below. They keep their
        /// field defaults (0, empty, false, -1) until other code assigns them.
        /// </summary>
        internal static int KullaniciId
        {
            get
            {
                return _kullaniciId;
            }
            set
            {
                _kullaniciId = value;
            }
        }

        internal static string KullaniciAdSoyad
        {
            get
            {
                return _kullaniciAdSoyad;
            }
            set
            {
                _kullaniciAdSoyad = value;
            }
        }

        internal static bool AdminKullanici
        {
            get
            {
                return _adminKullanici;
            }
            set
            {
                _adminKullanici = value;
            }
        }

        internal static int YetkiGrupId
        {
            get
            {
                return _yetkiGrupId;
            }
            set
            {
                _yetkiGrupId = value;
            }
        }

        /// <summary>
        /// True only when the INI value is exactly "1". Values such as "true" or " 1" give false,
        /// because the read value is not trimmed.
        /// </summary>
        internal static bool CokluOturum
        {
            get
            {
                return _cokluOturum;
            }
            set
            {
                _cokluOturum = value;
            }
        }

        internal static string ChangeLog
        {
            get
            {
                return _changeLog;
            }
            set
            {
                _changeLog = value;
            }
        }

        /// <summary>
        /// A mutable field, fixed to the Updates folder under the startup path when the type
        /// initializes.
        /// </summary>
        internal static string UpdateDir = Path.Combine(Application.StartupPath, "Updates");

        internal static string VeritabaniKodu///Aktif veritabanının kodu // 1 2 3 gibi
        {
            get
            {
                return _veritabaniKodu;
            }
            set
            {
                _veritabaniKodu = value;
            }
        }

        /// <summary>
        /// Built with useUserOverride false, so number and date formats follow the stock tr-TR
        /// rules and ignore the user's regional changes.
        /// </summary>
        internal static CultureInfo LocalCultureInfo///Tr- Dili
        {
            get
            {
                return _localCultureInfo;
            }
        }

        /// <summary>
        /// A fixed path to 1.dat in the startup folder. Nothing in this class reads or writes that
        /// file.
        /// </summary>
        public static string DenemeSurumuGizlemeDosyaYolu
        {
            get
            {
                return _denemeSurumuGizlemeDosyaYolu;
            }
        }

        internal static string MikroSysVeritabaniAdi
        {
            get
            {
                return _mikroSysVeritabaniAdi;
            }
        }

        /// <summary>
        /// Stays empty until InitializeSettings gets through its connection section without an
        /// exception.
        /// </summary>
        internal static string MikroSysConnStr
        {
            get
            {
                return _mikroSysConnStr;
            }
        }

        internal static string BraneRioConnStr
        {
            get
            {
                return _braneRioConnStr;
            }
        }

        /// <summary>
        /// Read and trimmed whether or not the IBM transfer is active.
        /// </summary>
        internal static string Genius3ConnectionString
        {
            get;
            private set;
        }

        /// <summary>
        /// Trimmed when read, so an INI value of " 100 " is stored as "100".
        /// </summary>
        internal static string IBMMusteriAktarilacakSektorKodu
        {
            get;
            private set;
        }

        internal static bool IBMMusteriSadeceNumerikKodlariAktar
        {
            get
            {
                return _ibmMusteriSadeceNumerikKodlariAktar;
            }
            set
            {
                _ibmMusteriSadeceNumerikKodlariAktar = value;
            }
        }

        /// <summary>
        /// May differ from the INI text the user entered: when that text is not an existing Genius3
        /// location code, InitializeSettings replaces it with the code looked up by description.
        /// </summary>
        internal static string AdresKodu
        {
            get;
            private set;
        }

        internal static DateTime IBMSonGuncellemeTarihi
        {
            ///Burdaki gun 1899 30 12 şeklinde duruyor
            get
            {
                // Returns the stored moment minus one second. A stored 10:00:00 gives 09:59:59,
                // and the 1899-12-30 fallback gives 1899-12-29 23:59:59.
                return _ibmSonGuncellemeTarihi.AddSeconds(-1);///En son yazdığı tarihi 
            }
        }

        internal static bool IBMAktif
        {
            get
            {
                return _ibmAktif;
            }
            set
            {
                _ibmAktif = value;
            }
        }

        internal static string EnposConnectionString
        {
            get;
            private set;
        }

        internal static string EnposMusteriAktarilacakSektorKodu
        {
            get;
            private set;
        }

        internal static bool EnposMusteriSadeceNumerikKodlariAktar
        {
            get
            {
                return _enposMusteriSadeceNumerikKodlariAktar;
            }
            set
            {
                _enposMusteriSadeceNumerikKodlariAktar = value;
            }
        }

        internal static DateTime EnposSonGuncellemeTarihi
        {
            get
            {
                // Same one-second offset as the IBM date. After SonGuncellemeTarihiGuncelleEnpos
                // stores 08:30:00, this returns 08:29:59.
                return _enposSonGuncellemeTarihi.AddSeconds(-1);
            }
        }

        internal static bool EnposAktif
        {
            get
            {
                return _enposAktif;
            }
            set
            {
                _enposAktif = value;
            }
        }

        /// <summary>
        /// Empty until InitializeUzakMikroConnStr succeeds. Each successful call replaces it.
        /// </summary>
        internal static string UzakMikroConnStr
        {
            get
            {
                return _uzakMikroConnStr;
            }
        }

        /// <summary>
        /// Keeps the field default SQLNCLI10 unless the INI Raporlar section has a non-empty
        /// Provider.
        /// </summary>
        internal static string RaporProvider
        {
            get
            {
                return _raporProvider;
            }
        }

        /// <summary>
        /// Zero when the INI value is missing or does not parse.
        /// </summary>
        internal static decimal KasiyerAcikAltLimit
        {
            get
            {
                return _kasiyerAcikAltLimit;
            }
        }

        internal static bool SecimKodaGoreSirali//Secimlerin kodlarının sırasına göre listelenmesi
        {
            get
            {
                return _secimKodaGoreSirali;
            }
            set
            {
                _secimKodaGoreSirali = value;
            }
        }

        /// <summary>
        /// This and the four properties after it stay empty until VeritabaniAyarlariGetir succeeds.
        /// </summary>
        internal static string DbVersion
        {
            get
            {
                return _dBVersion;
            }
        }

        internal static string SirketIsmi
        {
            get
            {
                return _sirketIsmi;
            }
        }

        internal static string MerkezGuncellemeYolu
        {
            get
            {
                return _merkezGuncellemeYolu;
            }
        }

        internal static string SubeGuncellemeYolu
        {
            get
            {
                return _subeGuncellemeYolu;
            }
        }

        internal static string SonGirisHesaplamaYontemi
        {
            get
            {
                return _sonGirisHesaplamaYontemi;
            }
        }

        /// <summary>
        /// An auto-property that defaults to false. No method here sets it.
        /// </summary>
        internal static bool DemoVarmi { get; set; }

        internal static bool SatinAlmaSartiTarihAraligiAl
        {
            get
            {
                return _satinAlmaSartiTarihAraligiAl;
            }
        }

        /// <summary>
        /// Zero when database setting 7 is missing or out of byte range. For example, "300" fails
        /// to parse and gives 0.
        /// </summary>
        public static byte SatisHesaplamaYontemiIndex
        {
            get
            {
                return _satisHesaplamaYontemiIndex;
            }
        }///veritaban ayalarından 7 indexteki Seçim kodu=7, Kampanya Etiketi=9 şeklinde 10 seçeneği içeriyor


        /// <summary>
        /// A public mutable field starting at 0. Nothing in this class reads or changes it.
        /// </summary>
        internal static byte YetkiUygulansin = 0;

        /// <summary>
        /// Catalog name comes from AldaraVeritabaniAdi, not from the INI catalog key. That
        /// property must be set and defaulted before this is called. Otherwise the string has an
        /// empty Initial Catalog.
        /// </summary>
        private static string GetBraneRioConnStr(IniFile iniDosyasi)
        {////Datayı oluşturan yer (Branerio)
            // INI values go in untrimmed. For example, a DataSource of SRV and the catalog
            // BRANERIO give "Data Source=SRV;Initial Catalog=BRANERIO;User ID=...;Password=...".
            StringBuilder dMSConnStr = new StringBuilder();

            dMSConnStr.Append(string.Format("Data Source={0}", iniDosyasi.IniReadValue("MikroSysBaglanti", "DataSource")));
            dMSConnStr.Append(string.Format(";Initial Catalog={0}",AldaraVeritabaniAdi));
            dMSConnStr.Append(string.Format(";User ID={0}", iniDosyasi.IniReadValue("MikroSysBaglanti", "UserID")));
            dMSConnStr.Append(string.Format(";Password={0}", iniDosyasi.IniReadValue("MikroSysBaglanti", "Password")));

            return dMSConnStr.ToString();
        }

        private static string GetMikroSysConnStr(IniFile iniDosyasi)
        {
            StringBuilder mSysConnStr = new StringBuilder();

            // Stored before the string is built, so MikroSysVeritabaniAdi holds the same untrimmed
            // catalog name the string uses.
            _mikroSysVeritabaniAdi = iniDosyasi.IniReadValue("MikroSysBaglanti", "InitialCatalog");

            mSysConnStr.Append(string.Format("Data Source={0}", iniDosyasi.IniReadValue("MikroSysBaglanti", "DataSource")));
            mSysConnStr.Append(string.Format(";Initial Catalog={0}", _mikroSysVeritabaniAdi));
            mSysConnStr.Append(string.Format(";User ID={0}", iniDosyasi.IniReadValue("MikroSysBaglanti", "UserID")));
            mSysConnStr.Append(string.Format(";Password={0}", iniDosyasi.IniReadValue("MikroSysBaglanti", "Password")));

            return mSysConnStr.ToString();////Mikroyu db sini connection string için geri döndürüyor
        }

        /// <summary>
        /// Changes the field first and then writes the INI. There is no catch, so an exception from
        /// the write reaches the caller with the field already changed.
        /// </summary>
        internal static void ChangeLogGuncelle(string changeLog)
        {
            IniFile iniDosyasi = new IniFile(Application.StartupPath + @"\FenleTro.ini");

            _changeLog = changeLog;
            iniDosyasi.IniWriteValue("GenelAyarlar", "ChangeLog", changeLog);
        }

        /// <summary>
        /// Returns true only when every section is read without an exception. Any throw skips all
        /// later assignments, so later settings keep their field defaults.
        /// </summary>
        internal static bool InitializeSettings()
        {
            try
            {
                IniFile iniDosyasi = new IniFile(Application.StartupPath + @"\FenleTro.ini");

                #region GENEL AYARLAR
                // As with every flag in this method, only the exact text "1" counts as on.
                _cokluOturum = iniDosyasi.IniReadValue("GenelAyarlar", "CokluOturum") == "1";
                _changeLog = iniDosyasi.IniReadValue("GenelAyarlar", "ChangeLog");
                // Trimmed here. The blank-name fallback is applied further down, in the Enpos
                // section.
                AldaraVeritabaniAdi = iniDosyasi.IniReadValue("GenelAyarlar", "InitialCatalog").Trim();
                #endregion
                #region IBM CARİ KART AKTARIMI
                _ibmAktif = iniDosyasi.IniReadValue("IBMCariKartAktarimi", "Aktif") == "1";//İbm Aktif mi Değil mi false true
                Genius3ConnectionString = iniDosyasi.IniReadValue("IBMCariKartAktarimi", "Genius3ConnectionString").Trim();
                IBMMusteriAktarilacakSektorKodu = iniDosyasi.IniReadValue("IBMCariKartAktarimi", "MusteriAktarilacakSektorKodu").Trim();
                _ibmMusteriSadeceNumerikKodlariAktar = iniDosyasi.IniReadValue("IBMCariKartAktarimi", "MusteriSadeceNumerikKodlariAktar") == "1";
                AdresKodu = iniDosyasi.IniReadValue("IBMCariKartAktarimi", "AdresKodu").Trim();
                // The address code is checked against Genius3 only when IBM transfer is on. When
                // it is off, AdresKodu is stored as read, even if empty.
                if (_ibmAktif)
                {
                    SqlHelper.OpenGenius3Conn();

                    // Keeps the user's original text so the error below can show it after
                    // AdresKodu has been replaced by the lookup result.
                    string girilenAdresKodu = AdresKodu;

                    // Any exception thrown here is caught at the bottom of this method, which then
                    // returns false.
                    if (string.IsNullOrEmpty(AdresKodu))
                    {
                        throw new Exception("IBM otomatik cari kart aktarımı aktif iken adres kodu boş bırakılamaz.");
                    }
                    else if (!SqlHelper.Genius3LokasyonKoduMevcut(AdresKodu))
                    {
                        // Treats the entered text as a location description and looks up its code.
                        // For example, if the description maps to code "12", AdresKodu becomes
                        // "12", and the INI rewrite lets the next start pass the existence check
                        // directly.
                        AdresKodu = SqlHelper.Genius3LokasyonKoduGetirByAciklama(AdresKodu);
                        // Only a found code is written; when the lookup gives nothing, the next
                        // check throws and the INI keeps what the user entered.
                        if (!string.IsNullOrEmpty(AdresKodu))
                            iniDosyasi.IniWriteValue("IBMCariKartAktarimi", "AdresKodu", AdresKodu);
                    }
                    // Reached after a successful check or after the description lookup. It throws
                    // only when the lookup returned nothing.
                    if (string.IsNullOrEmpty(AdresKodu))
                    {
                        throw new Exception(string.Format("Ayarlarda girilen adres kodu ({0}) bulunamadı.", girilenAdresKodu));
                    }
                    // Reached only when the code was valid or was resolved.
                    SqlHelper.CloseGenius3Conn();
                }

                long ibmTicksValue;

                // The INI holds a raw tick count, written by SonGuncellemeTarihiGuncelleIbm. Text
                // that is not a long uses the fallback date below.
                if (long.TryParse(iniDosyasi.IniReadValue("IBMCariKartAktarimi", "SonGuncellemeTarihi"), out ibmTicksValue))
                {
                    // A tick count outside the DateTime range makes this constructor throw
                    // ArgumentOutOfRangeException, which the catch turns into a false return. The
                    // result has DateTimeKind.Unspecified.
                    _ibmSonGuncellemeTarihi = new DateTime(ibmTicksValue);
                }
                else
                {
                    _ibmSonGuncellemeTarihi = new DateTime(1899, 12, 30);
                }

                #endregion
                #region ENPOS CARİ KART AKTARIMI
                // Unlike the IBM section, the Enpos values are stored without any database check.
                EnposConnectionString = iniDosyasi.IniReadValue("EnposCariKartAktarimi", "EnposConnectionString").Trim();
                EnposMusteriAktarilacakSektorKodu = iniDosyasi.IniReadValue("EnposCariKartAktarimi", "MusteriAktarilacakSektorKodu").Trim();
                _enposMusteriSadeceNumerikKodlariAktar = iniDosyasi.IniReadValue("EnposCariKartAktarimi", "MusteriSadeceNumerikKodlariAktar") == "1";
                _enposAktif = iniDosyasi.IniReadValue("EnposCariKartAktarimi", "Aktif") == "1";////Enposdan aktarım aktifmi değil mi
                // This default is applied after the IBM block but before
                // GetBraneRioConnStr. The IBM block does not read the name, so the name
                // the connection string uses is always non-blank. If the connection string is
                // built before this line, an empty INI value would give an empty Initial Catalog.
                AldaraVeritabaniAdi = string.IsNullOrWhiteSpace(AldaraVeritabaniAdi) ? "BRANERIO" : AldaraVeritabaniAdi;
                long enposTicksValue;

                // Uses the same tick format and the same fallback date as the IBM section.
                if (long.TryParse(iniDosyasi.IniReadValue("EnposCariKartAktarimi", "SonGuncellemeTarihi"), out enposTicksValue))
                {
                    _enposSonGuncellemeTarihi = new DateTime(enposTicksValue);
                }
                else
                {
                    _enposSonGuncellemeTarihi = new DateTime(1899, 12, 30);
                }
                #endregion
                #region BAĞLANTI AYARLARI


                // Must run before GetBraneRioConnStr is used for anything that needs
                // _mikroSysVeritabaniAdi, because GetMikroSysConnStr sets that field as a side
                // effect. Both strings share the DataSource, UserID and Password of the
                // MikroSysBaglanti section and differ only in the catalog.
                _mikroSysConnStr = GetMikroSysConnStr(iniDosyasi);////Mikroyu db sini connection string için geri döndürüyor

                // Uses AldaraVeritabaniAdi, which is already defaulted at this point.
                _braneRioConnStr = GetBraneRioConnStr(iniDosyasi);
                #endregion

                #region RAPORLAR
                _secimKodaGoreSirali = iniDosyasi.IniReadValue("Raporlar", "SecimKodaGoreSirali") == "1";
                // Reads the key twice: once to test for empty and once to store it.
                if (!string.IsNullOrEmpty(iniDosyasi.IniReadValue("Raporlar", "Provider")))
                {
                    _raporProvider = iniDosyasi.IniReadValue("Raporlar", "Provider");
                }
                // TryParse always assigns its out field, so text that does not parse resets the
                // limit to 0. It parses with the current thread culture, so "1,5" and "1.5" can
                // mean different things on different machines.
                decimal.TryParse(iniDosyasi.IniReadValue("Raporlar", "KasiyerAcikAltLimit"), out _kasiyerAcikAltLimit);
                #endregion

                #region INTER KASA AKTARIMI
                // Values outside the short range, such as 40000, fail to parse and give -1, the
                // same as a missing key.
                if (!short.TryParse(iniDosyasi.IniReadValue("InterKasaAktarimi", "EnPosSubeNo"), out _enPosSubeNo))
                {
                    _enPosSubeNo = -1;
                }
                #endregion

                return true;
            }
            catch (Exception hata)
            {
                // Only shows the message and logs the error. The method returns false and leaves
                // it to the caller to close the program.
                MessageBox.Show("Ayarlar okunurken bir hata meydana geldi. Program kapatılacak.\nHata: " + hata.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("InitializeSettings()", string.Format("HATA: {0}", hata.Message));
                return false;
            }
        }

        /// <summary>
        /// Reads the INI file again by itself and does not depend on InitializeSettings having run.
        /// </summary>
        internal static bool InitializeUzakMikroConnStr(string veritabaniKodu)///Dinazikmikro syncte adı aynı olduğundan bağlatı amacıyla verilir
        {
            try
            {
                IniFile iniDosyasi = new IniFile(Application.StartupPath + @"\FenleTro.ini");
                StringBuilder mSysConnStr = new StringBuilder();

                mSysConnStr.Append(string.Format("Data Source={0}", iniDosyasi.IniReadValue("MikroSysBaglanti", "DataSource")));
                // Appends an underscore and the code to the untrimmed INI catalog. For example,
                // catalog MIKRO and code 2 give Initial Catalog=MIKRO_2.
                mSysConnStr.Append(string.Format(";Initial Catalog={0}_{1}", iniDosyasi.IniReadValue("MikroSysBaglanti", "InitialCatalog"), veritabaniKodu));
                mSysConnStr.Append(string.Format(";User ID={0}", iniDosyasi.IniReadValue("MikroSysBaglanti", "UserID")));
                mSysConnStr.Append(string.Format(";Password={0}", iniDosyasi.IniReadValue("MikroSysBaglanti", "Password")));

                // Assigned only after the whole string is built, so a failure keeps the previous
                // value.
                _uzakMikroConnStr = mSysConnStr.ToString();
                return true;
            }
            catch (Exception hata)
            {
                MessageBox.Show("Uzak bağlantı ayarları okunurken bir hata meydana geldi geldi. Program kapatılacak.\nHata: " + hata.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("InitializeUzakMikroConnStr()", string.Format("HATA: {0}", hata.Message));
                return false;
            }
        }

        /// <summary>
        /// Reads settings keyed 0 to 7 through SqlHelper.AyarGetir. An exception on any key leaves
        /// that key and the later ones at their previous values, and the method returns false.
        /// </summary>
        internal static bool VeritabaniAyarlariGetir()
        {
            try
            {
                _dBVersion = SqlHelper.AyarGetir(1);
                _sirketIsmi = SqlHelper.AyarGetir(2);
                _merkezGuncellemeYolu = SqlHelper.AyarGetir(3);
                _subeGuncellemeYolu = SqlHelper.AyarGetir(4);
                _sonGirisHesaplamaYontemi = SqlHelper.AyarGetir(5);
                // Only the exact string "1" turns this on.
                _satinAlmaSartiTarihAraligiAl = SqlHelper.AyarGetir(6) == "1";
                // A failed parse sets the index to 0 through the out field.
                byte.TryParse(SqlHelper.AyarGetir(7), out _satisHesaplamaYontemiIndex);
                string serviceUrl = SqlHelper.AyarGetir(0);
                // With a debugger attached, a fixed address replaces whatever the database
                // returned.
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    serviceUrl = "http://192.168.2.192:9130/Service.asmx";
                }
                // An empty URL in the database falls back to the built-in public address. The Url
                // is set on the shared service instance, so every caller of AldaraUpdateService
                // sees the change.
                _aldaraUpdateService.Url = (string.IsNullOrEmpty(serviceUrl) ? "http://updates.example:9130/Service.asmx" : serviceUrl);

                return true;
            }
            catch (Exception hata)
            {
                MessageBox.Show("Ayarlar okunurken bir hata meydana geldi. Program kapatılacak.\nHata: " + hata.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("VeritabaniAyarlariGetir()", string.Format("HATA: {0}", hata.Message));
                return false;
            }
        }

        /// <summary>
        /// Writes the tick count so InitializeSettings can read back the exact same moment. The
        /// IbmSonGuncellemeTarihi property still returns it minus one second.
        /// </summary>
        internal static void SonGuncellemeTarihiGuncelleIbm(DateTime sonGuncellemeTarihi)
        {
            IniFile iniDosyasi = new IniFile(Application.StartupPath + @"\FenleTro.ini");

            _ibmSonGuncellemeTarihi = sonGuncellemeTarihi;
            // Only ticks are saved, so the DateTimeKind is lost: a Utc value is reloaded as
            // Unspecified.
            iniDosyasi.IniWriteValue("IBMCariKartAktarimi", "SonGuncellemeTarihi", sonGuncellemeTarihi.Ticks.ToString());
        }

        /// <summary>
        /// Same as the IBM version, but for the EnposCariKartAktarimi section and the Enpos field.
        /// </summary>
        internal static void SonGuncellemeTarihiGuncelleEnpos(DateTime sonGuncellemeTarihi)
        {
            IniFile iniDosyasi = new IniFile(Application.StartupPath + @"\FenleTro.ini");

            _enposSonGuncellemeTarihi = sonGuncellemeTarihi;
            iniDosyasi.IniWriteValue("EnposCariKartAktarimi", "SonGuncellemeTarihi", sonGuncellemeTarihi.Ticks.ToString());
        }

        /// <summary>
        /// Created when the type initializes. Its Url stays unset until VeritabaniAyarlariGetir
        /// runs.
        /// </summary>
        private static AldaraUpdateWebService _aldaraUpdateService = new AldaraUpdateWebService();
        private static bool _sadeceAyarlariGoster = false;
        private static int _kullaniciId = 0;
        private static string _kullaniciAdSoyad = string.Empty;
        private static bool _adminKullanici = false;
        private static int _yetkiGrupId = -1;
        private static string _veritabaniKodu = string.Empty;
        /// <summary>
        /// Readonly with no setter on its property, so the culture cannot be swapped at runtime.
        /// </summary>
        private static readonly CultureInfo _localCultureInfo = new CultureInfo("tr-TR", false);
        private static readonly string _denemeSurumuGizlemeDosyaYolu = Path.Combine(Application.StartupPath, "1.dat");
        private static bool _cokluOturum = false;
        private static string _changeLog = string.Empty;
        private static string _mikroSysVeritabaniAdi = string.Empty;
        private static string _mikroSysConnStr = string.Empty;
        private static string _braneRioConnStr = string.Empty;
        private static bool _ibmMusteriSadeceNumerikKodlariAktar = false;
        /// <summary>
        /// Takes the clock time at type initialization. That value stays only until
        /// InitializeSettings runs, which replaces it with the INI date or the fallback.
        /// </summary>
        private static DateTime _ibmSonGuncellemeTarihi = DateTime.Now;
        private static bool _ibmAktif = false;
        private static bool _enposMusteriSadeceNumerikKodlariAktar = false;
        /// <summary>
        /// Same as the IBM date above: DateTime.Now until InitializeSettings assigns it.
        /// </summary>
        private static DateTime _enposSonGuncellemeTarihi = DateTime.Now;
        private static bool _enposAktif = false;
        private static string _uzakMikroConnStr = string.Empty;
        /// <summary>
        /// The default report provider, kept unless the INI gives a non-empty one.
        /// </summary>
        private static string _raporProvider = "SQLNCLI10";
        private static decimal _kasiyerAcikAltLimit = 0;
        private static bool _secimKodaGoreSirali = false;
        private static string _dBVersion = string.Empty;
        /// <summary>
        /// Matches the failure value that InitializeSettings assigns, so "not configured" reads as
        /// -1 both before and after loading.
        /// </summary>
        private static short _enPosSubeNo = -1;
        private static string _sirketIsmi = string.Empty;
        private static string _merkezGuncellemeYolu = string.Empty;
        private static string _subeGuncellemeYolu = string.Empty;
        private static string _sonGirisHesaplamaYontemi = string.Empty;
        private static bool _satinAlmaSartiTarihAraligiAl = false;
        private static byte _satisHesaplamaYontemiIndex = 0;
    }
}
