/*
 * Main ribbon window that prepares its databases while it is being built. The constructor sets the
 * title and status-bar captions, opens the UzakMikroConn connection, runs the embedded update
 * script on BraneRioConn, and then rebuilds the SQL functions and procedures held as resources. If
 * the connection does not open, the application is told to exit and no SQL runs. A failing update
 * script throws out of the constructor, while a failing object script is only logged and leaves
 * later scripts unrun. UniqueValueOperations.SecondValueExisting is changed for a while during
 * construction and put back before it returns. SurumDegisiklikleriGoruntule shows the change-log
 * window once for each new assembly version.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraBars;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using FenleTro.Classes;
namespace FenleTro.Forms
{
    public partial class FrmAnaForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Fields
        private bool lisansKontroluCalisiyor;
        /// <summary>
        /// Designer component container that holds non-visual parts such as the two timers.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpSubeIslemleri;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSubeTakipRaporlari;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem btnSonGuncellemelerRaporu;
        private DevExpress.XtraBars.BarButtonItem btnGirisLoglari;
        private DevExpress.XtraBars.BarButtonItem btnIslemLoglari;
        private DevExpress.XtraBars.BarButtonItem btnAktarilmayanStokKartlari;
        private DevExpress.XtraBars.BarButtonItem btnGrupBazindaSiparisler;
        private DevExpress.XtraBars.BarButtonItem btnTopluFiyatDegisikligi;
        private DevExpress.XtraBars.BarButtonItem btnTarihBazindaCariHareketleri;
        private DevExpress.XtraBars.BarButtonItem btnSrmMerkeziMasrafRaporu;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSubeIslemleri;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDigerRaporlar;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpStokRaporlari;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgStokListeleri;
        private DevExpress.XtraBars.BarButtonItem btnStokKartlariRaporu;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgMiktarsalRaporlar;
        private DevExpress.XtraBars.BarButtonItem btnBugunGuncellenenStoklar;
        private DevExpress.XtraBars.BarButtonItem btnStokBazindaDepoMiktarlari;
        private DevExpress.XtraBars.BarButtonItem btnGrupBazindaDepoMiktarlari;
        private DevExpress.XtraBars.BarButtonItem btnHareketGormeyenStoklar;
        private DevExpress.XtraBars.BarButtonItem btnGirisCikisKarsilastirma;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpSatisRaporlari;
        private DevExpress.XtraBars.BarButtonItem btnGrupSatislariRaporu;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgGenelSatisRaporlari;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgPosSatisRaporlari;
        private DevExpress.XtraBars.BarButtonItem btnStokSatislariRaporu;
        private DevExpress.XtraBars.BarButtonItem btnHaftalikGunlukSatisRaporu;
        private DevExpress.XtraBars.BarButtonItem btnGenelPosSatisRaporu;
        private DevExpress.XtraBars.BarButtonItem btnStokPosSatisRaporu;
        private DevExpress.XtraBars.BarButtonItem btnGunlukPosSatisToplamlari;
        private DevExpress.XtraBars.BarButtonItem btnGunlukPosVergiToplamlari;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpSatisKarlilikRaporlari;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgTarihBazindaAnalizler;
        private DevExpress.XtraBars.BarButtonItem btnSatisHizmetMasrafKarlilikRaporu;
        private DevExpress.XtraBars.BarButtonItem btnGunlukSatisKarlilikRaporu1;
        private DevExpress.XtraBars.BarButtonItem btnGunlukSatisKarlilikRaporu2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgGrupBazindaAnalizler;
        private DevExpress.XtraBars.BarButtonItem btnReyonSatisKarlilikRaporu;
        private DevExpress.XtraBars.BarButtonItem btnMusteriSatisKarlilikRaporu;
        private DevExpress.XtraBars.BarButtonItem btnStokSatisKarlilikRaporu;
        private DevExpress.XtraBars.BarButtonItem btnReyonSatisKarlilikRaporu2;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpKasiyerMutabakatlari;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgMutabakatIslemleri;
        private DevExpress.XtraBars.BarButtonItem btnKasiyerMutabakatlari;
        private DevExpress.XtraBars.BarButtonItem btnMutabakatHasilatDagilimDekontu;
        private DevExpress.XtraBars.BarButtonItem btnKasiyerAciklariRaporu;
        private DevExpress.XtraBars.BarButtonItem btnNakitToplamlari;
        private DevExpress.XtraBars.BarButtonItem btnKasaGirisCikisRaporu;
        private DevExpress.XtraBars.BarButtonItem btnAylikMutabakatRaporu;
        private DevExpress.XtraBars.BarButtonItem btnGenelSatisToplamlari;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgMutabakatRaporları;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpPrimDagilimlari;
        private DevExpress.XtraBars.BarButtonItem btnGrupPrimTutarlari;
        private DevExpress.XtraBars.BarButtonItem btnDepoPrimTutarlari;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgPrimDagilimlari;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpAyarlarTanimlar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSifreDegistirme;
        private DevExpress.XtraBars.BarButtonItem btnSifreDegistirme;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem btnSube;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSubeTanimlari;
        private DevExpress.XtraBars.BarButtonItem btnKasaTanimlari;
        private DevExpress.XtraBars.BarButtonItem btnOdemeTipleri;
        private DevExpress.XtraBars.BarButtonItem btnKullanicilar;
        private DevExpress.XtraBars.BarButtonItem btnKullaniciYetkiGruplari;
        private DevExpress.XtraBars.BarButtonItem btnKullaniciYetkileri;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgKullaniciTanimlari;
        private DevExpress.XtraBars.BarButtonItem btnSiparisGruplari;
        private DevExpress.XtraBars.BarButtonItem btnSiparisStoklari;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSiparisTanimlari;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgGrupPrimTanimlari;
        private DevExpress.XtraBars.BarButtonItem btnGrupPrimTanimlari;
        private DevExpress.XtraBars.BarButtonItem btnDepoPrimTanimlari;
        /// <summary>
        /// Status-bar item whose designer caption gets the user's full name appended in the
        /// constructor; it is hidden when there is no name.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem bsiKullanici;
        /// <summary>
        /// Status-bar item whose designer caption gets Ayarlar.VeritabaniKodu appended, with no
        /// check for an empty value.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem bsiVeritabani;
        /// <summary>
        /// Enabled in the constructor from the SecondValueExisting value saved on entry, or when
        /// Ayarlar.SadeceAyarlariGoster is set.
        /// </summary>
        private System.Windows.Forms.Timer tmrLisansKontrolu;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Shown only when SecondValueExisting is still true after the hide-file check, or in the
        /// settings-only mode.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnLisansAl;
        private DevExpress.XtraBars.BarButtonItem btnHakkinda;
        private DevExpress.XtraBars.BarButtonItem btnCikis;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgAnalizler;
        private DevExpress.XtraBars.BarButtonItem btnEvrakKarAnalizi;
        private DevExpress.XtraBars.BarButtonItem btnSaticiSatisKarlilikRaporu;
        private System.Windows.Forms.Timer tmrYetkiKontrolu;
        private DevExpress.XtraBars.BarButtonItem btnEvrakFiyatDegisikligi;
        private DevExpress.XtraBars.BarButtonItem btnYazdirmaParametreleri;
        private DevExpress.XtraBars.BarButtonItem btnSubeYazdirmaParametreleri;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEtiketYazdirmaParametreleri;
        private DevExpress.XtraBars.BarButtonItem btnTasarimlariYukle;
        private DevExpress.XtraBars.BarButtonItem btnFireAnalizi;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpAnalizler;
        private DevExpress.XtraBars.BarButtonItem btnCikisKarsilastirmaGrafik;
        private DevExpress.XtraBars.BarButtonItem btnSatisKarsilastirmaGrafik;
        private DevExpress.XtraBars.BarButtonItem btnGirisCikisKarsilastirmaGrafik;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgGrafikler;
        private DevExpress.XtraBars.BarButtonItem btnNetSatisKarsilastirma;
        private DevExpress.XtraBars.BarButtonItem btnSubeKarsilastirma;
        private DevExpress.XtraBars.BarButtonItem btnGenelAyarlar;
        private DevExpress.XtraBars.BarButtonItem btnBakim;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgGenelAyarlar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem btnYazdirmaSubelereUygula;
        private DevExpress.XtraBars.BarButtonItem btnFireRaporuCariBazli;
        private DevExpress.XtraBars.BarButtonItem btnSayimFarkiRaporuCariBazli;
        private DevExpress.XtraBars.BarButtonItem btnStokEnflasyonRaporu;
        private DevExpress.XtraBars.BarSubItem mnYardim;
        private DevExpress.XtraBars.BarButtonItem btnUzaktanDestek;
        private DevExpress.XtraBars.BarButtonItem btnSorunBildir;
        private DevExpress.XtraBars.BarButtonItem btnIBMCariIslemleri;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgCariIslemleri;
        private DevExpress.XtraBars.BarButtonItem btnEnposCariIslemleri;
        private DevExpress.XtraBars.BarButtonItem btnEvrakYazdirmaParametreleri;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEvrakYazdirmaParametreleri;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem btnEvrakTaslakDosyalariniYukle;
        private DevExpress.XtraBars.BarButtonItem btnStokSiparisAnalizi;
        private DevExpress.XtraBars.BarButtonItem btnPivotRapor;
        private DevExpress.XtraBars.BarButtonItem btnGrupSatisPieRapor;
        #endregion

        #region Constructors
        /// <summary>
        /// The order of the steps matters: controls first, then captions, then the connection, then
        /// the update script, then the SQL objects, then the flag-driven visibility.
        /// </summary>
        public FrmAnaForm()
        {
            // This must run first, because every later step reads or writes designer controls such
            // as bsiKullanici, btnLisansAl and tmrLisansKontrolu.
            InitializeComponent();

            // The value is saved here because the next check may clear the static flag; the timer
            // and the restore further down use this saved copy.
            bool tmpUniqueValueExists = UniqueValueOperations.SecondValueExisting;

            // When a file exists at this path, the flag is cleared so that the title drops the
            // trial suffix and btnLisansAl can be hidden.
            if (File.Exists(Ayarlar.DenemeSurumuGizlemeDosyaYolu))
            {
                UniqueValueOperations.SecondValueExisting = false;
            }

            if (!UniqueValueOperations.SecondValueExisting)
            {
                if (Ayarlar.SadeceAyarlariGoster)
                {
                    Text = String.Format("{0} v{1} (Yönetim Paneli)", CommonHelper.AssemblyProduct, CommonHelper.AssemblyVersion.Remove(CommonHelper.AssemblyVersion.Length - 2));
                }
                else
                {
                    Text = String.Format("{0} v{1}", CommonHelper.AssemblyProduct, CommonHelper.AssemblyVersion.Remove(CommonHelper.AssemblyVersion.Length - 2));
                }
            }
            else
            {
                // Reached only when the flag is still set after the hide-file check, so the title
                // carries the "(Deneme Sürümü)" suffix.
                Text = String.Format("{0} v{1} (Deneme Sürümü)", CommonHelper.AssemblyProduct, CommonHelper.AssemblyVersion.Remove(CommonHelper.AssemblyVersion.Length - 2));
            }

            #region -- Kullanıcı --
            if (string.IsNullOrEmpty(Ayarlar.KullaniciAdSoyad))
            {
                // With no name the item is hidden, so a bare designer caption never appears.
                bsiKullanici.Visibility = BarItemVisibility.Never;
            }
            else
            {
                // += keeps the designer caption as a label prefix, so the name follows it.
                bsiKullanici.Caption += Ayarlar.KullaniciAdSoyad;
            }
            #endregion

            #region -- Veritabanı --
            bsiVeritabani.Caption += Ayarlar.VeritabaniKodu;
            #endregion

            // Builds the connection string from the database code; it must run before
            // OpenUzakMikroConn, which connects with it.
            Ayarlar.InitializeUzakMikroConnStr(Ayarlar.VeritabaniKodu);

            // When the connection fails, Application.Exit is called and the return skips the
            // update script, the object scripts and the visibility settings.
            if (!SqlHelper.OpenUzakMikroConn())
            {
                Application.Exit();
                return;
            }

            // GuncellemeleriYap rethrows on failure, so an exception here ends construction and
            // CreateMikroObjects never runs.
            GuncellemeleriYap();
            CreateMikroObjects();

            // Read after the flag may have been cleared, so the hide file hides this button unless
            // the settings-only mode is on.
            btnLisansAl.Visibility = (UniqueValueOperations.SecondValueExisting || Ayarlar.SadeceAyarlariGoster) ? BarItemVisibility.Always : BarItemVisibility.Never;
            // Uses the value saved on entry, so the hide file changes the title and the button but
            // not whether the timer runs.
            tmrLisansKontrolu.Enabled = (tmpUniqueValueExists || Ayarlar.SadeceAyarlariGoster);

            // Puts the static flag back, so code outside the constructor sees the value it had
            // before the hide-file check.
            UniqueValueOperations.SecondValueExisting = tmpUniqueValueExists;

            // A second start fails because the index already exists; the empty catch also silences
            // any other error from this statement.
            try
            {
                string query = @"CREATE UNIQUE INDEX NDX_SUBE_YAZDIRMA_PARAMETRELERI_001
                                 ON SUBE_YAZDIRMA_PARAMETRELERI (Fk_Sube, Fk_YazdirmaParametresi)";

                // Sized to zero before a text command that takes no parameters, following the
                // CreateParameters count and AddParameters index pattern used here.
                SqlHelper.BraneRioConn.CreateParameters(0);
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, query);
            }
            catch
            {
                // Gözü yememesi için try catch (İndex var ise bir daha eklenmeyecek)
            }
        }
        #endregion

        #region Methods
        private void CreateMikroObjects()
        {
            try
            {
                string query = FenleTro.Properties.Resources.GunlukPosSatisToplamlari;
                // CariStokKriter edits the query text before it runs; the same call is applied to
                // the next script too.
                query = CommonHelper.CariStokKriter(query);
                SqlHelper.BraneRioConn.CreateParameters(1);
                SqlHelper.BraneRioConn.AddParameters(0, "@AlterSPQuery", query);
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "EXEC(@AlterSPQuery)");

                query = FenleTro.Properties.Resources.GunlukPosVergiToplamlari;
                query = CommonHelper.CariStokKriter(query);
                SqlHelper.BraneRioConn.CreateParameters(1);
                SqlHelper.BraneRioConn.AddParameters(0, "@AlterSPQuery", query);
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "EXEC(@AlterSPQuery)");



                // This script has placeholders that are filled in by the branch below before it is
                // sent.
                query = FenleTro.Properties.Resources.AldaraAlisToplami;


                // The branch is chosen by whether the system database name contains "V16" or the
                // connection string contains the other marker text.
                if (Ayarlar.MikroSysVeritabaniAdi.Contains("V16") || Ayarlar.MikroSysConnStr.Contains("MikroDesktop"))
                {
                    // The comma is part of the replacement, so "#KRITER_DBCNO#" becomes
                    // "SH_ALIS.sth_DBCno," and the column list stays valid when a single key
                    // column replaces "#KRITER_RECNO#".
                    query = query.Replace("#KRITER_DBCNO#", "SH_ALIS.sth_DBCno,");
                    query = query.Replace("#KRITER_RECNO#", "SH_ALIS.sth_fat_uid");
                    // The record key type must match the column chosen above: UNIQUEIDENTIFIER for
                    // sth_fat_uid, INTEGER for the recid pair.
                    query = query.Replace("#KAYIT_NO_VERI_TIPI#", "UNIQUEIDENTIFIER");
                }
                else
                {
                    query = query.Replace("#KRITER_DBCNO#", "SH_ALIS.sth_fat_recid_dbcno,");
                    query = query.Replace("#KRITER_RECNO#", "SH_ALIS.sth_fat_recid_recno");
                    query = query.Replace("#KAYIT_NO_VERI_TIPI#", "INTEGER");
                }

                SqlHelper.UzakMikroConn.CreateParameters(0);
                // The function is dropped first so the CREATE in the script does not fail because
                // the object already exists; the same drop-then-create pattern repeats for the
                // functions below.
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, @"IF OBJECT_ID('dbo.AldaraAlisToplami') IS NOT NULL DROP FUNCTION [dbo].[AldaraAlisToplami]");
                SqlHelper.UzakMikroConn.CreateParameters(1);
                SqlHelper.UzakMikroConn.AddParameters(0, "@AlterSPQuery", query);
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, "EXEC(@AlterSPQuery)");

                SqlHelper.UzakMikroConn.CreateParameters(0);
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, @"IF OBJECT_ID('dbo.AldaraSiparisEldekiMiktar') IS NOT NULL DROP FUNCTION [dbo].[AldaraSiparisEldekiMiktar]");

                SqlHelper.UzakMikroConn.CreateParameters(1);
                SqlHelper.UzakMikroConn.AddParameters(0, "@AlterSPQuery", FenleTro.Properties.Resources.AldaraSiparisEldekiMiktar.ToString());
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, "EXEC(@AlterSPQuery)");



                SqlHelper.UzakMikroConn.CreateParameters(0);
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, @"IF OBJECT_ID('dbo.SayimFarkiGetir') IS NOT NULL DROP FUNCTION [dbo].[SayimFarkiGetir]");

                SqlHelper.UzakMikroConn.CreateParameters(1);
                SqlHelper.UzakMikroConn.AddParameters(0, "@AlterSPQuery", FenleTro.Properties.Resources.SayimFarkiGetir.ToString());
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, "EXEC(@AlterSPQuery)");
                


                SqlHelper.UzakMikroConn.CreateParameters(0);
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, @"IF OBJECT_ID('dbo.AldaraSonSiparisMiktari') IS NOT NULL DROP FUNCTION [dbo].[AldaraSonSiparisMiktari]");

                SqlHelper.UzakMikroConn.CreateParameters(1);
                SqlHelper.UzakMikroConn.AddParameters(0, "@AlterSPQuery", FenleTro.Properties.Resources.AldaraSonSiparisMiktari.ToString());
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, "EXEC(@AlterSPQuery)");




                
                SqlHelper.UzakMikroConn.CreateParameters(0);
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, @"IF OBJECT_ID('dbo.StringListToTableInt') IS NOT NULL DROP FUNCTION [dbo].[StringListToTableInt]");

                SqlHelper.UzakMikroConn.CreateParameters(1);
                SqlHelper.UzakMikroConn.AddParameters(0, "@AlterSPQuery", FenleTro.Properties.Resources.StringListToTableInt.ToString());
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, "EXEC(@AlterSPQuery)");



                SqlHelper.UzakMikroConn.CreateParameters(0);
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, @"IF OBJECT_ID('dbo.StringListToTableString') IS NOT NULL DROP FUNCTION [dbo].[StringListToTableString]");

                SqlHelper.UzakMikroConn.CreateParameters(1);
                SqlHelper.UzakMikroConn.AddParameters(0, "@AlterSPQuery", FenleTro.Properties.Resources.StringListToTableString.ToString());
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, "EXEC(@AlterSPQuery)");


                
                // No drop comes before these three scripts, so they run as they are against
                // whatever objects already exist.
                SqlHelper.UzakMikroConn.CreateParameters(1);
                SqlHelper.UzakMikroConn.AddParameters(0, "@AlterSPQuery", FenleTro.Properties.Resources.AldaraGrupPrimleri.ToString());
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, "EXEC(@AlterSPQuery)");


                SqlHelper.UzakMikroConn.CreateParameters(1);
                SqlHelper.UzakMikroConn.AddParameters(0, "@AlterSPQuery", FenleTro.Properties.Resources.AldaraDepoPrimleri.ToString());
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, "EXEC(@AlterSPQuery)");

                SqlHelper.UzakMikroConn.CreateParameters(1);
                SqlHelper.UzakMikroConn.AddParameters(0, "@AlterSPQuery", FenleTro.Properties.Resources.AldaraStokNotlari.ToString());
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, "EXEC(@AlterSPQuery)");
                // This drop runs with the one-parameter list left from the previous script; the
                // command text does not use it.
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, @"IF OBJECT_ID('dbo.AldaraSonGirisMaliyeti') IS NOT NULL DROP FUNCTION [dbo].[AldaraSonGirisMaliyeti]");

                // The list is reset here and filled further down, after the query text has been
                // chosen and edited.
                SqlHelper.UzakMikroConn.CreateParameters(1);

                // Setting 14 picks the variant: "1" selects AldaraSonGirisMaliyeti, and any other
                // value, including an empty one, selects AldaraSonGirisMaliyetiGenel.
                query = (SqlHelper.AyarGetir(14) == "1" ? FenleTro.Properties.Resources.AldaraSonGirisMaliyeti : FenleTro.Properties.Resources.AldaraSonGirisMaliyetiGenel);

                // SorguSonGirisTipleriniDuzenle edits the chosen text before the optional
                // date-range edits are applied.
                query = CommonHelper.SorguSonGirisTipleriniDuzenle(query);

                // String.Replace does nothing when the exact text is absent, so these edits take
                // effect only if the chosen script holds these fragments character for character.
                if (Ayarlar.SatinAlmaSartiTarihAraligiAl)
                {
                    // The filter changes from "either date on or before @Tarih" to "end date
                    // equals the literal and start date on or before @Tarih, or @Tarih between
                    // start and end".
                    query = query.Replace("(SAS.sas_bitis_tarih<=@Tarih OR SAS.sas_basla_tarih<=@Tarih)", "((SAS.sas_bitis_tarih='18991230' AND SAS.sas_basla_tarih<=@Tarih) OR (@Tarih BETWEEN SAS.sas_basla_tarih AND SAS.sas_bitis_tarih))");
                    // The rows are then ordered by document date rather than by the later of the
                    // start and end dates.
                    query = query.Replace("ORDER BY (CASE WHEN SAS.sas_bitis_tarih>SAS.sas_basla_tarih THEN SAS.sas_bitis_tarih ELSE SAS.sas_basla_tarih END)", "ORDER BY SAS.sas_evrak_tarih");
                }

                SqlHelper.UzakMikroConn.AddParameters(0, "@AlterSPQuery", query);
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, "EXEC(@AlterSPQuery)");
            }
            catch (Exception ex)
            {
                // The log entry uses the tag StoredProcedureleriAyarla(), not this method's name,
                // which matters when searching the logs.
                CommonHelper.WriteLog("StoredProcedureleriAyarla()", String.Format("HATA : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Runs the embedded Updates script on BraneRioConn as one EXEC batch. Unlike
        /// CreateMikroObjects, it logs any failure and then rethrows it to the constructor.
        /// </summary>
        private void GuncellemeleriYap()
        {
            try
            {
                string query = FenleTro.Properties.Resources.Updates.ToString();

                SqlHelper.BraneRioConn.CreateParameters(1);
                SqlHelper.BraneRioConn.AddParameters(0, "@Updates", query);
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "EXEC(@Updates)");
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("GuncellemeleriYap()", String.Format("HATA : {0}", ex.Message));
                // The rethrow lets the exception leave the constructor, so the form is not
                // finished when the update script fails.
                throw ex;
            }
        }

        /// <summary>
        /// Shows the change-log window only when the stored ChangeLog value differs from the
        /// running assembly version.
        /// </summary>
        private void SurumDegisiklikleriGoruntule()
        {
            if (Ayarlar.ChangeLog != CommonHelper.AssemblyVersion)
            {
                // The new version is stored before the window opens, so a second call with the
                // same version shows nothing.
                Ayarlar.ChangeLogGuncelle(CommonHelper.AssemblyVersion);

                FrmChangeLog frm = new FrmChangeLog();
                // Show is non-modal, so the caller continues while the window stays open.
                frm.Show();
            }
        }
        #endregion
    }
}
