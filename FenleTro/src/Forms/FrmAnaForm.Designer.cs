using FenleTro.Properties;

namespace FenleTro.Forms
{
    partial class FrmAnaForm
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAnaForm));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenu1 = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.btnLisansAl = new DevExpress.XtraBars.BarButtonItem();
            this.mnYardim = new DevExpress.XtraBars.BarSubItem();
            this.btnUzaktanDestek = new DevExpress.XtraBars.BarButtonItem();
            this.btnSorunBildir = new DevExpress.XtraBars.BarButtonItem();
            this.btnHakkinda = new DevExpress.XtraBars.BarButtonItem();
            this.btnCikis = new DevExpress.XtraBars.BarButtonItem();
            this.btnSonGuncellemelerRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnGirisLoglari = new DevExpress.XtraBars.BarButtonItem();
            this.btnIslemLoglari = new DevExpress.XtraBars.BarButtonItem();
            this.btnAktarilmayanStokKartlari = new DevExpress.XtraBars.BarButtonItem();
            this.btnGrupBazindaSiparisler = new DevExpress.XtraBars.BarButtonItem();
            this.btnTopluFiyatDegisikligi = new DevExpress.XtraBars.BarButtonItem();
            this.btnTarihBazindaCariHareketleri = new DevExpress.XtraBars.BarButtonItem();
            this.btnSrmMerkeziMasrafRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnStokKartlariRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnBugunGuncellenenStoklar = new DevExpress.XtraBars.BarButtonItem();
            this.btnStokBazindaDepoMiktarlari = new DevExpress.XtraBars.BarButtonItem();
            this.btnGrupBazindaDepoMiktarlari = new DevExpress.XtraBars.BarButtonItem();
            this.btnHareketGormeyenStoklar = new DevExpress.XtraBars.BarButtonItem();
            this.btnGirisCikisKarsilastirma = new DevExpress.XtraBars.BarButtonItem();
            this.btnGrupSatislariRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnStokSatislariRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnHaftalikGunlukSatisRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnGenelPosSatisRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnStokPosSatisRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnGunlukPosSatisToplamlari = new DevExpress.XtraBars.BarButtonItem();
            this.btnGunlukPosVergiToplamlari = new DevExpress.XtraBars.BarButtonItem();
            this.btnSatisHizmetMasrafKarlilikRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnGunlukSatisKarlilikRaporu1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnGunlukSatisKarlilikRaporu2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnReyonSatisKarlilikRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnMusteriSatisKarlilikRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnStokSatisKarlilikRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnReyonSatisKarlilikRaporu2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnKasiyerMutabakatlari = new DevExpress.XtraBars.BarButtonItem();
            this.btnMutabakatHasilatDagilimDekontu = new DevExpress.XtraBars.BarButtonItem();
            this.btnKasiyerAciklariRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnNakitToplamlari = new DevExpress.XtraBars.BarButtonItem();
            this.btnKasaGirisCikisRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnAylikMutabakatRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnGenelSatisToplamlari = new DevExpress.XtraBars.BarButtonItem();
            this.btnGrupPrimTutarlari = new DevExpress.XtraBars.BarButtonItem();
            this.btnDepoPrimTutarlari = new DevExpress.XtraBars.BarButtonItem();
            this.btnSifreDegistirme = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnSube = new DevExpress.XtraBars.BarButtonItem();
            this.btnKasaTanimlari = new DevExpress.XtraBars.BarButtonItem();
            this.btnOdemeTipleri = new DevExpress.XtraBars.BarButtonItem();
            this.btnKullanicilar = new DevExpress.XtraBars.BarButtonItem();
            this.btnKullaniciYetkiGruplari = new DevExpress.XtraBars.BarButtonItem();
            this.btnKullaniciYetkileri = new DevExpress.XtraBars.BarButtonItem();
            this.btnSiparisGruplari = new DevExpress.XtraBars.BarButtonItem();
            this.btnSiparisStoklari = new DevExpress.XtraBars.BarButtonItem();
            this.btnGrupPrimTanimlari = new DevExpress.XtraBars.BarButtonItem();
            this.btnDepoPrimTanimlari = new DevExpress.XtraBars.BarButtonItem();
            this.bsiKullanici = new DevExpress.XtraBars.BarStaticItem();
            this.bsiVeritabani = new DevExpress.XtraBars.BarStaticItem();
            this.btnEvrakKarAnalizi = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaticiSatisKarlilikRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnEvrakFiyatDegisikligi = new DevExpress.XtraBars.BarButtonItem();
            this.btnYazdirmaParametreleri = new DevExpress.XtraBars.BarButtonItem();
            this.btnSubeYazdirmaParametreleri = new DevExpress.XtraBars.BarButtonItem();
            this.btnTasarimlariYukle = new DevExpress.XtraBars.BarButtonItem();
            this.btnFireAnalizi = new DevExpress.XtraBars.BarButtonItem();
            this.btnCikisKarsilastirmaGrafik = new DevExpress.XtraBars.BarButtonItem();
            this.btnSatisKarsilastirmaGrafik = new DevExpress.XtraBars.BarButtonItem();
            this.btnGirisCikisKarsilastirmaGrafik = new DevExpress.XtraBars.BarButtonItem();
            this.btnNetSatisKarsilastirma = new DevExpress.XtraBars.BarButtonItem();
            this.btnSubeKarsilastirma = new DevExpress.XtraBars.BarButtonItem();
            this.btnGenelAyarlar = new DevExpress.XtraBars.BarButtonItem();
            this.btnBakim = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnYazdirmaSubelereUygula = new DevExpress.XtraBars.BarButtonItem();
            this.btnFireRaporuCariBazli = new DevExpress.XtraBars.BarButtonItem();
            this.btnSayimFarkiRaporuCariBazli = new DevExpress.XtraBars.BarButtonItem();
            this.btnStokEnflasyonRaporu = new DevExpress.XtraBars.BarButtonItem();
            this.btnIBMCariIslemleri = new DevExpress.XtraBars.BarButtonItem();
            this.btnEnposCariIslemleri = new DevExpress.XtraBars.BarButtonItem();
            this.btnEvrakYazdirmaParametreleri = new DevExpress.XtraBars.BarButtonItem();
            this.btnEvrakTaslakDosyalariniYukle = new DevExpress.XtraBars.BarButtonItem();
            this.btnStokSiparisAnalizi = new DevExpress.XtraBars.BarButtonItem();
            this.btnPivotRapor = new DevExpress.XtraBars.BarButtonItem();
            this.btnGrupSatisPieRapor = new DevExpress.XtraBars.BarButtonItem();
            this.rpSubeIslemleri = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgSubeTakipRaporlari = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSubeIslemleri = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgDigerRaporlar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgCariIslemleri = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpKasiyerMutabakatlari = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgMutabakatIslemleri = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgMutabakatRaporları = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpPrimDagilimlari = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgPrimDagilimlari = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpStokRaporlari = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgStokListeleri = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgMiktarsalRaporlar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpSatisRaporlari = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgGenelSatisRaporlari = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgPosSatisRaporlari = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpSatisKarlilikRaporlari = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgTarihBazindaAnalizler = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgGrupBazindaAnalizler = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpAnalizler = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgAnalizler = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgGrafikler = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpAyarlarTanimlar = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgGenelAyarlar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSubeTanimlari = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgKullaniciTanimlari = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSifreDegistirme = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSiparisTanimlari = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgGrupPrimTanimlari = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgEtiketYazdirmaParametreleri = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgEvrakYazdirmaParametreleri = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.tmrLisansKontrolu = new System.Windows.Forms.Timer(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tmrYetkiKontrolu = new System.Windows.Forms.Timer(this.components);
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.applicationMenu1;
            this.ribbon.ApplicationIcon = ((System.Drawing.Bitmap)(resources.GetObject("ribbon.ApplicationIcon")));
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.btnSonGuncellemelerRaporu,
            this.btnGirisLoglari,
            this.btnIslemLoglari,
            this.btnAktarilmayanStokKartlari,
            this.btnGrupBazindaSiparisler,
            this.btnTopluFiyatDegisikligi,
            this.btnTarihBazindaCariHareketleri,
            this.btnSrmMerkeziMasrafRaporu,
            this.btnStokKartlariRaporu,
            this.btnBugunGuncellenenStoklar,
            this.btnStokBazindaDepoMiktarlari,
            this.btnGrupBazindaDepoMiktarlari,
            this.btnHareketGormeyenStoklar,
            this.btnGirisCikisKarsilastirma,
            this.btnGrupSatislariRaporu,
            this.btnStokSatislariRaporu,
            this.btnHaftalikGunlukSatisRaporu,
            this.btnGenelPosSatisRaporu,
            this.btnStokPosSatisRaporu,
            this.btnGunlukPosSatisToplamlari,
            this.btnGunlukPosVergiToplamlari,
            this.btnSatisHizmetMasrafKarlilikRaporu,
            this.btnGunlukSatisKarlilikRaporu1,
            this.btnGunlukSatisKarlilikRaporu2,
            this.btnReyonSatisKarlilikRaporu,
            this.btnMusteriSatisKarlilikRaporu,
            this.btnStokSatisKarlilikRaporu,
            this.btnReyonSatisKarlilikRaporu2,
            this.btnKasiyerMutabakatlari,
            this.btnMutabakatHasilatDagilimDekontu,
            this.btnKasiyerAciklariRaporu,
            this.btnNakitToplamlari,
            this.btnKasaGirisCikisRaporu,
            this.btnAylikMutabakatRaporu,
            this.btnGenelSatisToplamlari,
            this.btnGrupPrimTutarlari,
            this.btnDepoPrimTutarlari,
            this.btnSifreDegistirme,
            this.barButtonItem1,
            this.btnSube,
            this.btnKasaTanimlari,
            this.btnOdemeTipleri,
            this.btnKullanicilar,
            this.btnKullaniciYetkiGruplari,
            this.btnKullaniciYetkileri,
            this.btnSiparisGruplari,
            this.btnSiparisStoklari,
            this.btnGrupPrimTanimlari,
            this.btnDepoPrimTanimlari,
            this.bsiKullanici,
            this.bsiVeritabani,
            this.btnLisansAl,
            this.btnHakkinda,
            this.btnCikis,
            this.btnEvrakKarAnalizi,
            this.btnSaticiSatisKarlilikRaporu,
            this.btnEvrakFiyatDegisikligi,
            this.btnYazdirmaParametreleri,
            this.btnSubeYazdirmaParametreleri,
            this.btnTasarimlariYukle,
            this.btnFireAnalizi,
            this.btnCikisKarsilastirmaGrafik,
            this.btnSatisKarsilastirmaGrafik,
            this.btnGirisCikisKarsilastirmaGrafik,
            this.btnNetSatisKarsilastirma,
            this.btnSubeKarsilastirma,
            this.btnGenelAyarlar,
            this.btnBakim,
            this.barButtonItem2,
            this.btnYazdirmaSubelereUygula,
            this.btnFireRaporuCariBazli,
            this.btnSayimFarkiRaporuCariBazli,
            this.btnStokEnflasyonRaporu,
            this.mnYardim,
            this.btnUzaktanDestek,
            this.btnSorunBildir,
            this.btnIBMCariIslemleri,
            this.btnEnposCariIslemleri,
            this.btnEvrakYazdirmaParametreleri,
            this.btnEvrakTaslakDosyalariniYukle,
            this.btnStokSiparisAnalizi,
            this.btnPivotRapor,
            this.btnGrupSatisPieRapor});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 92;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpSubeIslemleri,
            this.rpKasiyerMutabakatlari,
            this.rpPrimDagilimlari,
            this.rpStokRaporlari,
            this.rpSatisRaporlari,
            this.rpSatisKarlilikRaporlari,
            this.rpAnalizler,
            this.rpAyarlarTanimlar});
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.Size = new System.Drawing.Size(1177, 144);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // applicationMenu1
            // 
            this.applicationMenu1.ItemLinks.Add(this.btnLisansAl);
            this.applicationMenu1.ItemLinks.Add(this.mnYardim);
            this.applicationMenu1.ItemLinks.Add(this.btnCikis);
            this.applicationMenu1.Name = "applicationMenu1";
            this.applicationMenu1.Ribbon = this.ribbon;
            // 
            // btnLisansAl
            // 
            this.btnLisansAl.Caption = "Lisans Al";
            this.btnLisansAl.Id = 52;
            this.btnLisansAl.Name = "btnLisansAl";
            this.btnLisansAl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLisansAl_ItemClick);
            // 
            // mnYardim
            // 
            this.mnYardim.Caption = "Yardım";
            this.mnYardim.Id = 74;
            this.mnYardim.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUzaktanDestek),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSorunBildir),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHakkinda)});
            this.mnYardim.Name = "mnYardim";
            // 
            // btnUzaktanDestek
            // 
            this.btnUzaktanDestek.Caption = "Uzaktan Destek";
            this.btnUzaktanDestek.Id = 75;
            this.btnUzaktanDestek.Name = "btnUzaktanDestek";
            this.btnUzaktanDestek.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUzaktanDestek_ItemClick);
            // 
            // btnSorunBildir
            // 
            this.btnSorunBildir.Caption = "Sorun Bildir / Yardım İste ";
            this.btnSorunBildir.Id = 76;
            this.btnSorunBildir.Name = "btnSorunBildir";
            this.btnSorunBildir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSorunBildir_ItemClick);
            // 
            // btnHakkinda
            // 
            this.btnHakkinda.Caption = "Hakkında";
            this.btnHakkinda.Id = 53;
            this.btnHakkinda.Name = "btnHakkinda";
            this.btnHakkinda.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHakkinda_ItemClick);
            // 
            // btnCikis
            // 
            this.btnCikis.Caption = "Çıkış";
            this.btnCikis.Id = 54;
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCikis_ItemClick);
            // 
            // btnSonGuncellemelerRaporu
            // 
            this.btnSonGuncellemelerRaporu.Caption = "Son Güncelleme Tarihleri";
            this.btnSonGuncellemelerRaporu.Id = 1;
            this.btnSonGuncellemelerRaporu.LargeGlyph = global::FenleTro.Properties.Resources.calendar_icon48x48;
            this.btnSonGuncellemelerRaporu.Name = "btnSonGuncellemelerRaporu";
            this.btnSonGuncellemelerRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSonGuncellemelerRaporu_ItemClick);
            // 
            // btnGirisLoglari
            // 
            this.btnGirisLoglari.Caption = "Giriş Logları";
            this.btnGirisLoglari.Id = 2;
            this.btnGirisLoglari.LargeGlyph = global::FenleTro.Properties.Resources.login_icon_48x48;
            this.btnGirisLoglari.Name = "btnGirisLoglari";
            this.btnGirisLoglari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGirisLoglari_ItemClick);
            // 
            // btnIslemLoglari
            // 
            this.btnIslemLoglari.Caption = "İşlem Logları";
            this.btnIslemLoglari.Id = 3;
            this.btnIslemLoglari.LargeGlyph = global::FenleTro.Properties.Resources.report_icon_48x48;
            this.btnIslemLoglari.Name = "btnIslemLoglari";
            this.btnIslemLoglari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIslemLoglari_ItemClick);
            // 
            // btnAktarilmayanStokKartlari
            // 
            this.btnAktarilmayanStokKartlari.Caption = "Aktarılmayan Stok Kartları";
            this.btnAktarilmayanStokKartlari.Id = 4;
            this.btnAktarilmayanStokKartlari.LargeGlyph = global::FenleTro.Properties.Resources.report_icon_48x48;
            this.btnAktarilmayanStokKartlari.Name = "btnAktarilmayanStokKartlari";
            this.btnAktarilmayanStokKartlari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAktarilmayanStokKartlari_ItemClick);
            // 
            // btnGrupBazindaSiparisler
            // 
            this.btnGrupBazindaSiparisler.Caption = "Grup Bazında Siparişler";
            this.btnGrupBazindaSiparisler.Id = 5;
            this.btnGrupBazindaSiparisler.LargeGlyph = global::FenleTro.Properties.Resources.order_icon2_48x48;
            this.btnGrupBazindaSiparisler.Name = "btnGrupBazindaSiparisler";
            this.btnGrupBazindaSiparisler.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGrupBazindaSiparisler_ItemClick);
            // 
            // btnTopluFiyatDegisikligi
            // 
            this.btnTopluFiyatDegisikligi.Caption = "Toplu Fiyat Değişikliği";
            this.btnTopluFiyatDegisikligi.Id = 6;
            this.btnTopluFiyatDegisikligi.LargeGlyph = global::FenleTro.Properties.Resources.product_icon_48x48;
            this.btnTopluFiyatDegisikligi.Name = "btnTopluFiyatDegisikligi";
            this.btnTopluFiyatDegisikligi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTopluFiyatDegisikligi_ItemClick);
            // 
            // btnTarihBazindaCariHareketleri
            // 
            this.btnTarihBazindaCariHareketleri.Caption = "Tarih Bazında Cari Hareketleri";
            this.btnTarihBazindaCariHareketleri.Id = 7;
            this.btnTarihBazindaCariHareketleri.LargeGlyph = global::FenleTro.Properties.Resources.report_icon_48x48;
            this.btnTarihBazindaCariHareketleri.Name = "btnTarihBazindaCariHareketleri";
            this.btnTarihBazindaCariHareketleri.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTarihBazindaCariHareketleri_ItemClick);
            // 
            // btnSrmMerkeziMasrafRaporu
            // 
            this.btnSrmMerkeziMasrafRaporu.Caption = "Srm. Merkezi Masraf Raporu";
            this.btnSrmMerkeziMasrafRaporu.Id = 8;
            this.btnSrmMerkeziMasrafRaporu.LargeGlyph = global::FenleTro.Properties.Resources.report_icon_48x48;
            this.btnSrmMerkeziMasrafRaporu.Name = "btnSrmMerkeziMasrafRaporu";
            this.btnSrmMerkeziMasrafRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSrmMerkeziMasrafRaporu_ItemClick);
            // 
            // btnStokKartlariRaporu
            // 
            this.btnStokKartlariRaporu.Caption = "Stok Raporları";
            this.btnStokKartlariRaporu.Id = 9;
            this.btnStokKartlariRaporu.LargeGlyph = global::FenleTro.Properties.Resources.product_icon_48x48;
            this.btnStokKartlariRaporu.Name = "btnStokKartlariRaporu";
            this.btnStokKartlariRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStokKartlariRaporu_ItemClick);
            // 
            // btnBugunGuncellenenStoklar
            // 
            this.btnBugunGuncellenenStoklar.Caption = "Bugün Güncellenen Stok Kartları";
            this.btnBugunGuncellenenStoklar.Id = 10;
            this.btnBugunGuncellenenStoklar.LargeGlyph = global::FenleTro.Properties.Resources.product_icon_48x48;
            this.btnBugunGuncellenenStoklar.Name = "btnBugunGuncellenenStoklar";
            this.btnBugunGuncellenenStoklar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBugunGuncellenenStoklar_ItemClick);
            // 
            // btnStokBazindaDepoMiktarlari
            // 
            this.btnStokBazindaDepoMiktarlari.Caption = "Stok Bazında Depodaki Miktarlar";
            this.btnStokBazindaDepoMiktarlari.Id = 11;
            this.btnStokBazindaDepoMiktarlari.LargeGlyph = global::FenleTro.Properties.Resources.self_icon_48x48;
            this.btnStokBazindaDepoMiktarlari.Name = "btnStokBazindaDepoMiktarlari";
            this.btnStokBazindaDepoMiktarlari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStokBazindaDepoMiktarlari_ItemClick);
            // 
            // btnGrupBazindaDepoMiktarlari
            // 
            this.btnGrupBazindaDepoMiktarlari.Caption = "Grup Bazında Depodaki Miktarlar";
            this.btnGrupBazindaDepoMiktarlari.Id = 12;
            this.btnGrupBazindaDepoMiktarlari.LargeGlyph = global::FenleTro.Properties.Resources.self_icon_48x48;
            this.btnGrupBazindaDepoMiktarlari.Name = "btnGrupBazindaDepoMiktarlari";
            this.btnGrupBazindaDepoMiktarlari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGrupBazindaDepoMiktarlari_ItemClick);
            // 
            // btnHareketGormeyenStoklar
            // 
            this.btnHareketGormeyenStoklar.Caption = "Hareket Görmeyen Gruplar/Stoklar";
            this.btnHareketGormeyenStoklar.Id = 13;
            this.btnHareketGormeyenStoklar.LargeGlyph = global::FenleTro.Properties.Resources.self_icon_48x48;
            this.btnHareketGormeyenStoklar.Name = "btnHareketGormeyenStoklar";
            this.btnHareketGormeyenStoklar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHareketGormeyenStoklar_ItemClick);
            // 
            // btnGirisCikisKarsilastirma
            // 
            this.btnGirisCikisKarsilastirma.Caption = "Giriş Çıkış Karşılaştırma";
            this.btnGirisCikisKarsilastirma.Id = 14;
            this.btnGirisCikisKarsilastirma.LargeGlyph = global::FenleTro.Properties.Resources.left_right_icon;
            this.btnGirisCikisKarsilastirma.Name = "btnGirisCikisKarsilastirma";
            this.btnGirisCikisKarsilastirma.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGirisCikisKarsilastirma_ItemClick);
            // 
            // btnGrupSatislariRaporu
            // 
            this.btnGrupSatislariRaporu.Caption = "Grup Bazında Satış Toplamları";
            this.btnGrupSatislariRaporu.Id = 15;
            this.btnGrupSatislariRaporu.LargeGlyph = global::FenleTro.Properties.Resources.report_icon_48x48;
            this.btnGrupSatislariRaporu.Name = "btnGrupSatislariRaporu";
            this.btnGrupSatislariRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGrupSatislariRaporu_ItemClick);
            // 
            // btnStokSatislariRaporu
            // 
            this.btnStokSatislariRaporu.Caption = "Stok Bazında Satış Toplamları";
            this.btnStokSatislariRaporu.Id = 16;
            this.btnStokSatislariRaporu.LargeGlyph = global::FenleTro.Properties.Resources.report_icon_48x48;
            this.btnStokSatislariRaporu.Name = "btnStokSatislariRaporu";
            this.btnStokSatislariRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStokSatislariRaporu_ItemClick);
            // 
            // btnHaftalikGunlukSatisRaporu
            // 
            this.btnHaftalikGunlukSatisRaporu.Caption = "Haftalık / Günlük Satış Toplamları";
            this.btnHaftalikGunlukSatisRaporu.Id = 17;
            this.btnHaftalikGunlukSatisRaporu.LargeGlyph = global::FenleTro.Properties.Resources.report_icon_48x48;
            this.btnHaftalikGunlukSatisRaporu.Name = "btnHaftalikGunlukSatisRaporu";
            this.btnHaftalikGunlukSatisRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHaftalikGunlukSatisRaporu_ItemClick);
            // 
            // btnGenelPosSatisRaporu
            // 
            this.btnGenelPosSatisRaporu.Caption = "Grup Bazında Pos Satış Raporu";
            this.btnGenelPosSatisRaporu.Id = 18;
            this.btnGenelPosSatisRaporu.LargeGlyph = global::FenleTro.Properties.Resources.cash_register_48x48;
            this.btnGenelPosSatisRaporu.Name = "btnGenelPosSatisRaporu";
            this.btnGenelPosSatisRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGenelPosSatisRaporu_ItemClick);
            // 
            // btnStokPosSatisRaporu
            // 
            this.btnStokPosSatisRaporu.Caption = "Stok Kartları Bazında Pos Satış Raporu";
            this.btnStokPosSatisRaporu.Id = 19;
            this.btnStokPosSatisRaporu.LargeGlyph = global::FenleTro.Properties.Resources.basket_icon_48x48;
            this.btnStokPosSatisRaporu.Name = "btnStokPosSatisRaporu";
            this.btnStokPosSatisRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStokPosSatisRaporu_ItemClick);
            // 
            // btnGunlukPosSatisToplamlari
            // 
            this.btnGunlukPosSatisToplamlari.Caption = "Günlük Pos Satış Toplamları";
            this.btnGunlukPosSatisToplamlari.Id = 20;
            this.btnGunlukPosSatisToplamlari.LargeGlyph = global::FenleTro.Properties.Resources.report_icon_48x48;
            this.btnGunlukPosSatisToplamlari.Name = "btnGunlukPosSatisToplamlari";
            this.btnGunlukPosSatisToplamlari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGunlukPosSatisToplamlari_ItemClick);
            // 
            // btnGunlukPosVergiToplamlari
            // 
            this.btnGunlukPosVergiToplamlari.Caption = "Günlük Pos KDV Toplamları";
            this.btnGunlukPosVergiToplamlari.Id = 21;
            this.btnGunlukPosVergiToplamlari.LargeGlyph = global::FenleTro.Properties.Resources.report_icon_48x48;
            this.btnGunlukPosVergiToplamlari.Name = "btnGunlukPosVergiToplamlari";
            this.btnGunlukPosVergiToplamlari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGunlukPosVergiToplamlari_ItemClick);
            // 
            // btnSatisHizmetMasrafKarlilikRaporu
            // 
            this.btnSatisHizmetMasrafKarlilikRaporu.Caption = "Satış, Hizmet, Masraf ve Karlılık Raporu";
            this.btnSatisHizmetMasrafKarlilikRaporu.Id = 22;
            this.btnSatisHizmetMasrafKarlilikRaporu.LargeGlyph = global::FenleTro.Properties.Resources.benefit_icon_48x48;
            this.btnSatisHizmetMasrafKarlilikRaporu.Name = "btnSatisHizmetMasrafKarlilikRaporu";
            this.btnSatisHizmetMasrafKarlilikRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSatisHizmetMasrafKarlilikRaporu_ItemClick);
            // 
            // btnGunlukSatisKarlilikRaporu1
            // 
            this.btnGunlukSatisKarlilikRaporu1.Caption = "Son Alış Fiyatına Göre Satış ve Karlılık Raporu";
            this.btnGunlukSatisKarlilikRaporu1.Id = 23;
            this.btnGunlukSatisKarlilikRaporu1.LargeGlyph = global::FenleTro.Properties.Resources.benefit_icon_48x48;
            this.btnGunlukSatisKarlilikRaporu1.Name = "btnGunlukSatisKarlilikRaporu1";
            this.btnGunlukSatisKarlilikRaporu1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGunlukSatisKarlilikRaporu1_ItemClick);
            // 
            // btnGunlukSatisKarlilikRaporu2
            // 
            this.btnGunlukSatisKarlilikRaporu2.Caption = "Satın Alma Şartına Göre Satış ve Karlılık Raporu";
            this.btnGunlukSatisKarlilikRaporu2.Id = 24;
            this.btnGunlukSatisKarlilikRaporu2.LargeGlyph = global::FenleTro.Properties.Resources.benefit_icon_48x48;
            this.btnGunlukSatisKarlilikRaporu2.Name = "btnGunlukSatisKarlilikRaporu2";
            this.btnGunlukSatisKarlilikRaporu2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGunlukSatisKarlilikRaporu2_ItemClick);
            // 
            // btnReyonSatisKarlilikRaporu
            // 
            this.btnReyonSatisKarlilikRaporu.Caption = "Grup Bazında Satış ve Karlılık Raporu";
            this.btnReyonSatisKarlilikRaporu.Id = 25;
            this.btnReyonSatisKarlilikRaporu.LargeGlyph = global::FenleTro.Properties.Resources.benefit_icon_48x48;
            this.btnReyonSatisKarlilikRaporu.Name = "btnReyonSatisKarlilikRaporu";
            this.btnReyonSatisKarlilikRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReyonSatisKarlilikRaporu_ItemClick);
            // 
            // btnMusteriSatisKarlilikRaporu
            // 
            this.btnMusteriSatisKarlilikRaporu.Caption = "Müşteri Bazında Satış ve Karlılık Raporu";
            this.btnMusteriSatisKarlilikRaporu.Id = 26;
            this.btnMusteriSatisKarlilikRaporu.LargeGlyph = global::FenleTro.Properties.Resources.benefit_icon_48x48;
            this.btnMusteriSatisKarlilikRaporu.Name = "btnMusteriSatisKarlilikRaporu";
            this.btnMusteriSatisKarlilikRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMusteriSatisKarlilikRaporu_ItemClick);
            // 
            // btnStokSatisKarlilikRaporu
            // 
            this.btnStokSatisKarlilikRaporu.Caption = "Stok Kartları Bazında Satış ve Karlılık Raporu";
            this.btnStokSatisKarlilikRaporu.Id = 27;
            this.btnStokSatisKarlilikRaporu.LargeGlyph = global::FenleTro.Properties.Resources.benefit_icon_48x48;
            this.btnStokSatisKarlilikRaporu.Name = "btnStokSatisKarlilikRaporu";
            this.btnStokSatisKarlilikRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStokSatisKarlilikRaporu_ItemClick);
            // 
            // btnReyonSatisKarlilikRaporu2
            // 
            this.btnReyonSatisKarlilikRaporu2.Caption = "Grup/Stok Bazında Detaylı Karlılık Raporu";
            this.btnReyonSatisKarlilikRaporu2.Id = 28;
            this.btnReyonSatisKarlilikRaporu2.LargeGlyph = global::FenleTro.Properties.Resources.benefit_icon_48x48;
            this.btnReyonSatisKarlilikRaporu2.Name = "btnReyonSatisKarlilikRaporu2";
            this.btnReyonSatisKarlilikRaporu2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReyonSatisKarlilikRaporu2_ItemClick);
            // 
            // btnKasiyerMutabakatlari
            // 
            this.btnKasiyerMutabakatlari.Caption = "Mutabakatlar ve Giriş-Çıkışlar";
            this.btnKasiyerMutabakatlari.Id = 29;
            this.btnKasiyerMutabakatlari.LargeGlyph = global::FenleTro.Properties.Resources.cash_register_48x48;
            this.btnKasiyerMutabakatlari.Name = "btnKasiyerMutabakatlari";
            this.btnKasiyerMutabakatlari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKasiyerMutabakatlari_ItemClick);
            // 
            // btnMutabakatHasilatDagilimDekontu
            // 
            this.btnMutabakatHasilatDagilimDekontu.Caption = "Hasılat Dağılım Dekontuna Aktar";
            this.btnMutabakatHasilatDagilimDekontu.Id = 30;
            this.btnMutabakatHasilatDagilimDekontu.LargeGlyph = global::FenleTro.Properties.Resources.upload_folder_icon_48x48;
            this.btnMutabakatHasilatDagilimDekontu.Name = "btnMutabakatHasilatDagilimDekontu";
            this.btnMutabakatHasilatDagilimDekontu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMutabakatHasilatDagilimDekontu_ItemClick);
            // 
            // btnKasiyerAciklariRaporu
            // 
            this.btnKasiyerAciklariRaporu.Caption = "Kasiyer Açıkları Raporu";
            this.btnKasiyerAciklariRaporu.Id = 31;
            this.btnKasiyerAciklariRaporu.LargeGlyph = global::FenleTro.Properties.Resources.report_icon_48x48;
            this.btnKasiyerAciklariRaporu.Name = "btnKasiyerAciklariRaporu";
            this.btnKasiyerAciklariRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKasiyerAciklariRaporu_ItemClick);
            // 
            // btnNakitToplamlari
            // 
            this.btnNakitToplamlari.Caption = "Nakit Toplamları Raporu";
            this.btnNakitToplamlari.Id = 32;
            this.btnNakitToplamlari.LargeGlyph = global::FenleTro.Properties.Resources.report_icon_48x48;
            this.btnNakitToplamlari.Name = "btnNakitToplamlari";
            this.btnNakitToplamlari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNakitToplamlari_ItemClick);
            // 
            // btnKasaGirisCikisRaporu
            // 
            this.btnKasaGirisCikisRaporu.Caption = "Kasa Giriş-Çıkış Raporu";
            this.btnKasaGirisCikisRaporu.Id = 33;
            this.btnKasaGirisCikisRaporu.LargeGlyph = global::FenleTro.Properties.Resources.report_icon_48x48;
            this.btnKasaGirisCikisRaporu.Name = "btnKasaGirisCikisRaporu";
            this.btnKasaGirisCikisRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKasaGirisCikisRaporu_ItemClick);
            // 
            // btnAylikMutabakatRaporu
            // 
            this.btnAylikMutabakatRaporu.Caption = "Aylık Mutabakat Raporu";
            this.btnAylikMutabakatRaporu.Id = 34;
            this.btnAylikMutabakatRaporu.LargeGlyph = global::FenleTro.Properties.Resources.report_icon_48x48;
            this.btnAylikMutabakatRaporu.Name = "btnAylikMutabakatRaporu";
            this.btnAylikMutabakatRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAylikMutabakatRaporu_ItemClick);
            // 
            // btnGenelSatisToplamlari
            // 
            this.btnGenelSatisToplamlari.Caption = "Genel Satış Toplamları";
            this.btnGenelSatisToplamlari.Id = 35;
            this.btnGenelSatisToplamlari.LargeGlyph = global::FenleTro.Properties.Resources.report_icon_48x48;
            this.btnGenelSatisToplamlari.Name = "btnGenelSatisToplamlari";
            this.btnGenelSatisToplamlari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGenelSatisToplamlari_ItemClick);
            // 
            // btnGrupPrimTutarlari
            // 
            this.btnGrupPrimTutarlari.Caption = "Grup Bazında Prim Tutarları";
            this.btnGrupPrimTutarlari.Id = 36;
            this.btnGrupPrimTutarlari.LargeGlyph = global::FenleTro.Properties.Resources.incentive_icon_50x48;
            this.btnGrupPrimTutarlari.Name = "btnGrupPrimTutarlari";
            this.btnGrupPrimTutarlari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGrupPrimTutarlari_ItemClick);
            // 
            // btnDepoPrimTutarlari
            // 
            this.btnDepoPrimTutarlari.Caption = "Depo Bazında Prim Tutarları";
            this.btnDepoPrimTutarlari.Id = 37;
            this.btnDepoPrimTutarlari.LargeGlyph = global::FenleTro.Properties.Resources.incentive_icon_50x48;
            this.btnDepoPrimTutarlari.Name = "btnDepoPrimTutarlari";
            this.btnDepoPrimTutarlari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDepoPrimTutarlari_ItemClick);
            // 
            // btnSifreDegistirme
            // 
            this.btnSifreDegistirme.Caption = "Şifre Değiştirme";
            this.btnSifreDegistirme.Id = 38;
            this.btnSifreDegistirme.LargeGlyph = global::FenleTro.Properties.Resources.password_icon_48x48;
            this.btnSifreDegistirme.Name = "btnSifreDegistirme";
            this.btnSifreDegistirme.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSifreDegistirme_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 39;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // btnSube
            // 
            this.btnSube.Caption = "Şube Tanımı";
            this.btnSube.Glyph = global::FenleTro.Properties.Resources.branches_icon_48x48;
            this.btnSube.Id = 40;
            this.btnSube.Name = "btnSube";
            this.btnSube.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSube_ItemClick);
            // 
            // btnKasaTanimlari
            // 
            this.btnKasaTanimlari.Caption = "Kasa Tanımları";
            this.btnKasaTanimlari.Glyph = global::FenleTro.Properties.Resources.cash_register_48x48;
            this.btnKasaTanimlari.Id = 41;
            this.btnKasaTanimlari.Name = "btnKasaTanimlari";
            this.btnKasaTanimlari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKasaTanimlari_ItemClick);
            // 
            // btnOdemeTipleri
            // 
            this.btnOdemeTipleri.Caption = "Ödeme Tipleri";
            this.btnOdemeTipleri.Glyph = global::FenleTro.Properties.Resources.cash_register_48x48;
            this.btnOdemeTipleri.Id = 42;
            this.btnOdemeTipleri.Name = "btnOdemeTipleri";
            this.btnOdemeTipleri.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOdemeTipleri_ItemClick);
            // 
            // btnKullanicilar
            // 
            this.btnKullanicilar.Caption = "Kullanıcı Tanımları";
            this.btnKullanicilar.Glyph = ((System.Drawing.Image)(resources.GetObject("btnKullanicilar.Glyph")));
            this.btnKullanicilar.Id = 43;
            this.btnKullanicilar.Name = "btnKullanicilar";
            this.btnKullanicilar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKullanicilar_ItemClick);
            // 
            // btnKullaniciYetkiGruplari
            // 
            this.btnKullaniciYetkiGruplari.Caption = "Yetki Grupları";
            this.btnKullaniciYetkiGruplari.Glyph = global::FenleTro.Properties.Resources.group_icon_48x48;
            this.btnKullaniciYetkiGruplari.Id = 44;
            this.btnKullaniciYetkiGruplari.Name = "btnKullaniciYetkiGruplari";
            this.btnKullaniciYetkiGruplari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKullaniciYetkiGruplari_ItemClick);
            // 
            // btnKullaniciYetkileri
            // 
            this.btnKullaniciYetkileri.Caption = "Kullanıcı Yetkileri";
            this.btnKullaniciYetkileri.Glyph = global::FenleTro.Properties.Resources.user_files_icon_48x48;
            this.btnKullaniciYetkileri.Id = 45;
            this.btnKullaniciYetkileri.Name = "btnKullaniciYetkileri";
            this.btnKullaniciYetkileri.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKullaniciYetkileri_ItemClick);
            // 
            // btnSiparisGruplari
            // 
            this.btnSiparisGruplari.Caption = "Sipariş Grubu Tanımları";
            this.btnSiparisGruplari.Glyph = global::FenleTro.Properties.Resources.order_icon1_48x48;
            this.btnSiparisGruplari.Id = 46;
            this.btnSiparisGruplari.Name = "btnSiparisGruplari";
            this.btnSiparisGruplari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSiparisGruplari_ItemClick);
            // 
            // btnSiparisStoklari
            // 
            this.btnSiparisStoklari.Caption = "Sipariş Grubu Stok Tanımları";
            this.btnSiparisStoklari.Glyph = global::FenleTro.Properties.Resources.order_icon2_48x48;
            this.btnSiparisStoklari.Id = 47;
            this.btnSiparisStoklari.Name = "btnSiparisStoklari";
            this.btnSiparisStoklari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSiparisStoklari_ItemClick);
            // 
            // btnGrupPrimTanimlari
            // 
            this.btnGrupPrimTanimlari.Caption = "Grup Prim Tanımları";
            this.btnGrupPrimTanimlari.Glyph = global::FenleTro.Properties.Resources.incentive_icon_50x48;
            this.btnGrupPrimTanimlari.Id = 48;
            this.btnGrupPrimTanimlari.Name = "btnGrupPrimTanimlari";
            this.btnGrupPrimTanimlari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGrupPrimTanimlari_ItemClick);
            // 
            // btnDepoPrimTanimlari
            // 
            this.btnDepoPrimTanimlari.Caption = "Depo Prim Tanımları";
            this.btnDepoPrimTanimlari.Glyph = global::FenleTro.Properties.Resources.incentive_icon_50x48;
            this.btnDepoPrimTanimlari.Id = 49;
            this.btnDepoPrimTanimlari.Name = "btnDepoPrimTanimlari";
            this.btnDepoPrimTanimlari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDepoPrimTanimlari_ItemClick);
            // 
            // bsiKullanici
            // 
            this.bsiKullanici.Caption = "KULLANICI:";
            this.bsiKullanici.Id = 50;
            this.bsiKullanici.Name = "bsiKullanici";
            this.bsiKullanici.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiVeritabani
            // 
            this.bsiVeritabani.Caption = "| VERİTABANI:";
            this.bsiVeritabani.Id = 51;
            this.bsiVeritabani.Name = "bsiVeritabani";
            this.bsiVeritabani.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // btnEvrakKarAnalizi
            // 
            this.btnEvrakKarAnalizi.Caption = "Evrak Kar Analizi";
            this.btnEvrakKarAnalizi.Id = 55;
            this.btnEvrakKarAnalizi.LargeGlyph = global::FenleTro.Properties.Resources.benefit_icon_48x48;
            this.btnEvrakKarAnalizi.Name = "btnEvrakKarAnalizi";
            this.btnEvrakKarAnalizi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEvrakKarAnalizi_ItemClick);
            // 
            // btnSaticiSatisKarlilikRaporu
            // 
            this.btnSaticiSatisKarlilikRaporu.Caption = "Firma Bazında Satış ve Karlılık Raporu";
            this.btnSaticiSatisKarlilikRaporu.Id = 56;
            this.btnSaticiSatisKarlilikRaporu.LargeGlyph = global::FenleTro.Properties.Resources.benefit_icon_48x48;
            this.btnSaticiSatisKarlilikRaporu.Name = "btnSaticiSatisKarlilikRaporu";
            this.btnSaticiSatisKarlilikRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaticiSatisKarlilikRaporu_ItemClick);
            // 
            // btnEvrakFiyatDegisikligi
            // 
            this.btnEvrakFiyatDegisikligi.Caption = "Evrak Bazında Fiyat Degişikliği";
            this.btnEvrakFiyatDegisikligi.Id = 57;
            this.btnEvrakFiyatDegisikligi.LargeGlyph = global::FenleTro.Properties.Resources.product_icon_48x48;
            this.btnEvrakFiyatDegisikligi.Name = "btnEvrakFiyatDegisikligi";
            this.btnEvrakFiyatDegisikligi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEvrakFiyatDegisikligi_ItemClick);
            // 
            // btnYazdirmaParametreleri
            // 
            this.btnYazdirmaParametreleri.Caption = "Etiket Yazdırma Parametreleri";
            this.btnYazdirmaParametreleri.Glyph = ((System.Drawing.Image)(resources.GetObject("btnYazdirmaParametreleri.Glyph")));
            this.btnYazdirmaParametreleri.Id = 58;
            this.btnYazdirmaParametreleri.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnYazdirmaParametreleri.LargeGlyph")));
            this.btnYazdirmaParametreleri.Name = "btnYazdirmaParametreleri";
            this.btnYazdirmaParametreleri.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnYazdirmaParametreleri_ItemClick);
            // 
            // btnSubeYazdirmaParametreleri
            // 
            this.btnSubeYazdirmaParametreleri.Caption = "Şube Etiket  Yazdırma Parametreleri";
            this.btnSubeYazdirmaParametreleri.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSubeYazdirmaParametreleri.Glyph")));
            this.btnSubeYazdirmaParametreleri.Id = 59;
            this.btnSubeYazdirmaParametreleri.Name = "btnSubeYazdirmaParametreleri";
            this.btnSubeYazdirmaParametreleri.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSubeYazdirmaParametreleri_ItemClick);
            // 
            // btnTasarimlariYukle
            // 
            this.btnTasarimlariYukle.Caption = "Etiket Taslaklarını Yükle";
            this.btnTasarimlariYukle.Glyph = global::FenleTro.Properties.Resources.folder_upload_;
            this.btnTasarimlariYukle.Id = 60;
            this.btnTasarimlariYukle.Name = "btnTasarimlariYukle";
            this.btnTasarimlariYukle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTasarimlariYukle_ItemClick);
            // 
            // btnFireAnalizi
            // 
            this.btnFireAnalizi.Caption = "Fire Analizi";
            this.btnFireAnalizi.Id = 62;
            this.btnFireAnalizi.LargeGlyph = global::FenleTro.Properties.Resources.benefit_icon_48x48;
            this.btnFireAnalizi.Name = "btnFireAnalizi";
            this.btnFireAnalizi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFireAnalizi_ItemClick);
            // 
            // btnCikisKarsilastirmaGrafik
            // 
            this.btnCikisKarsilastirmaGrafik.Caption = "Grafiksel Giriş-Çıkış Karşılaştırma";
            this.btnCikisKarsilastirmaGrafik.Id = 63;
            this.btnCikisKarsilastirmaGrafik.LargeGlyph = global::FenleTro.Properties.Resources.graph1;
            this.btnCikisKarsilastirmaGrafik.Name = "btnCikisKarsilastirmaGrafik";
            // 
            // btnSatisKarsilastirmaGrafik
            // 
            this.btnSatisKarsilastirmaGrafik.Caption = "Grafiksel Satış-İade Karşılaştırma";
            this.btnSatisKarsilastirmaGrafik.Id = 64;
            this.btnSatisKarsilastirmaGrafik.LargeGlyph = global::FenleTro.Properties.Resources.graph2;
            this.btnSatisKarsilastirmaGrafik.Name = "btnSatisKarsilastirmaGrafik";
            this.btnSatisKarsilastirmaGrafik.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSatisKarsilastirmaGrafik_ItemClick);
            // 
            // btnGirisCikisKarsilastirmaGrafik
            // 
            this.btnGirisCikisKarsilastirmaGrafik.Caption = "Grafiksel Giriş-Çıkış Karşılaştırma";
            this.btnGirisCikisKarsilastirmaGrafik.Id = 65;
            this.btnGirisCikisKarsilastirmaGrafik.LargeGlyph = global::FenleTro.Properties.Resources.graph3;
            this.btnGirisCikisKarsilastirmaGrafik.Name = "btnGirisCikisKarsilastirmaGrafik";
            this.btnGirisCikisKarsilastirmaGrafik.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGirisCikisKarsilastirmaGrafik_ItemClick);
            // 
            // btnNetSatisKarsilastirma
            // 
            this.btnNetSatisKarsilastirma.Caption = "Grafiksel Net Satış Miktarı ve Tutarı Karşılaştırma";
            this.btnNetSatisKarsilastirma.Id = 66;
            this.btnNetSatisKarsilastirma.LargeGlyph = global::FenleTro.Properties.Resources.graph4;
            this.btnNetSatisKarsilastirma.Name = "btnNetSatisKarsilastirma";
            this.btnNetSatisKarsilastirma.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNetSatisKarsilastirma_ItemClick);
            // 
            // btnSubeKarsilastirma
            // 
            this.btnSubeKarsilastirma.Caption = "Grafiksel Şube Karşılaştırma";
            this.btnSubeKarsilastirma.Id = 67;
            this.btnSubeKarsilastirma.LargeGlyph = global::FenleTro.Properties.Resources.graph5;
            this.btnSubeKarsilastirma.Name = "btnSubeKarsilastirma";
            this.btnSubeKarsilastirma.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSubeKarsilastirma_ItemClick);
            // 
            // btnGenelAyarlar
            // 
            this.btnGenelAyarlar.Caption = "Genel Ayalar";
            this.btnGenelAyarlar.Glyph = global::FenleTro.Properties.Resources.settings;
            this.btnGenelAyarlar.Id = 68;
            this.btnGenelAyarlar.LargeGlyph = global::FenleTro.Properties.Resources.settings;
            this.btnGenelAyarlar.Name = "btnGenelAyarlar";
            this.btnGenelAyarlar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGenelAyarlar_ItemClick);
            // 
            // btnBakim
            // 
            this.btnBakim.Caption = "Bakım";
            this.btnBakim.Glyph = global::FenleTro.Properties.Resources.delete_icon;
            this.btnBakim.Id = 91;
            this.btnBakim.LargeGlyph = global::FenleTro.Properties.Resources.delete_icon;
            this.btnBakim.Name = "btnBakim";
            this.btnBakim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBakim_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Şube Yazdır";
            this.barButtonItem2.Id = 69;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // btnYazdirmaSubelereUygula
            // 
            this.btnYazdirmaSubelereUygula.Caption = "Şubelere Kopyala";
            this.btnYazdirmaSubelereUygula.Glyph = ((System.Drawing.Image)(resources.GetObject("btnYazdirmaSubelereUygula.Glyph")));
            this.btnYazdirmaSubelereUygula.Id = 70;
            this.btnYazdirmaSubelereUygula.Name = "btnYazdirmaSubelereUygula";
            this.btnYazdirmaSubelereUygula.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnYazdirmaSubelereUygula_ItemClick);
            // 
            // btnFireRaporuCariBazli
            // 
            this.btnFireRaporuCariBazli.Caption = "Satıcı Bazlı Grafiksel Fire Analizi";
            this.btnFireRaporuCariBazli.Id = 71;
            this.btnFireRaporuCariBazli.LargeGlyph = global::FenleTro.Properties.Resources.graph5;
            this.btnFireRaporuCariBazli.Name = "btnFireRaporuCariBazli";
            this.btnFireRaporuCariBazli.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFireRaporuCariBazli_ItemClick);
            // 
            // btnSayimFarkiRaporuCariBazli
            // 
            this.btnSayimFarkiRaporuCariBazli.Caption = "Satıcı Bazlı Sayım Farkı Raporu";
            this.btnSayimFarkiRaporuCariBazli.Id = 72;
            this.btnSayimFarkiRaporuCariBazli.LargeGlyph = global::FenleTro.Properties.Resources.graph5;
            this.btnSayimFarkiRaporuCariBazli.Name = "btnSayimFarkiRaporuCariBazli";
            this.btnSayimFarkiRaporuCariBazli.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSayimFarkiRaporuCariBazli_ItemClick);
            // 
            // btnStokEnflasyonRaporu
            // 
            this.btnStokEnflasyonRaporu.Caption = "Stok Enflasyon Raporu";
            this.btnStokEnflasyonRaporu.Glyph = global::FenleTro.Properties.Resources.inflation32;
            this.btnStokEnflasyonRaporu.Id = 73;
            this.btnStokEnflasyonRaporu.LargeGlyph = global::FenleTro.Properties.Resources.inflation32;
            this.btnStokEnflasyonRaporu.Name = "btnStokEnflasyonRaporu";
            this.btnStokEnflasyonRaporu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStokEnflasyonRaporu_ItemClick);
            // 
            // btnIBMCariIslemleri
            // 
            this.btnIBMCariIslemleri.Caption = "IBM Cari İşlemleri";
            this.btnIBMCariIslemleri.Glyph = global::FenleTro.Properties.Resources.user_group_icon_IBM;
            this.btnIBMCariIslemleri.Id = 77;
            this.btnIBMCariIslemleri.LargeGlyph = global::FenleTro.Properties.Resources.user_group_icon_IBM;
            this.btnIBMCariIslemleri.Name = "btnIBMCariIslemleri";
            this.btnIBMCariIslemleri.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIBMCariIslemleri_ItemClick);
            // 
            // btnEnposCariIslemleri
            // 
            this.btnEnposCariIslemleri.Caption = "Enpos Cari İşlemleri";
            this.btnEnposCariIslemleri.Glyph = global::FenleTro.Properties.Resources.user_group_icon_ENPOS;
            this.btnEnposCariIslemleri.Id = 78;
            this.btnEnposCariIslemleri.LargeGlyph = global::FenleTro.Properties.Resources.user_group_icon_ENPOS;
            this.btnEnposCariIslemleri.Name = "btnEnposCariIslemleri";
            this.btnEnposCariIslemleri.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEnposCariIslemleri_ItemClick);
            // 
            // btnEvrakYazdirmaParametreleri
            // 
            this.btnEvrakYazdirmaParametreleri.Caption = "Evrak Yazdırma Parametreleri";
            this.btnEvrakYazdirmaParametreleri.Glyph = ((System.Drawing.Image)(resources.GetObject("btnEvrakYazdirmaParametreleri.Glyph")));
            this.btnEvrakYazdirmaParametreleri.Id = 80;
            this.btnEvrakYazdirmaParametreleri.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnEvrakYazdirmaParametreleri.LargeGlyph")));
            this.btnEvrakYazdirmaParametreleri.Name = "btnEvrakYazdirmaParametreleri";
            this.btnEvrakYazdirmaParametreleri.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEvrakYazdirmaParametreleri_ItemClick);
            // 
            // btnEvrakTaslakDosyalariniYukle
            // 
            this.btnEvrakTaslakDosyalariniYukle.Caption = "Evrak Taslak Dosyalarını Yükle";
            this.btnEvrakTaslakDosyalariniYukle.Glyph = global::FenleTro.Properties.Resources.folder_upload_;
            this.btnEvrakTaslakDosyalariniYukle.Id = 84;
            this.btnEvrakTaslakDosyalariniYukle.LargeGlyph = global::FenleTro.Properties.Resources.folder_upload_;
            this.btnEvrakTaslakDosyalariniYukle.Name = "btnEvrakTaslakDosyalariniYukle";
            this.btnEvrakTaslakDosyalariniYukle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEvrakTaslakDosyalariniYukle_ItemClick);
            // 
            // btnStokSiparisAnalizi
            // 
            this.btnStokSiparisAnalizi.Caption = "Stok Sipariş Tespit Raporu";
            this.btnStokSiparisAnalizi.Glyph = ((System.Drawing.Image)(resources.GetObject("btnStokSiparisAnalizi.Glyph")));
            this.btnStokSiparisAnalizi.Id = 88;
            this.btnStokSiparisAnalizi.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnStokSiparisAnalizi.LargeGlyph")));
            this.btnStokSiparisAnalizi.Name = "btnStokSiparisAnalizi";
            this.btnStokSiparisAnalizi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStokSiparisAnalizi_ItemClick);
            // 
            // btnPivotRapor
            // 
            this.btnPivotRapor.Caption = "Pivot Rapor";
            this.btnPivotRapor.Glyph = ((System.Drawing.Image)(resources.GetObject("btnPivotRapor.Glyph")));
            this.btnPivotRapor.Id = 89;
            this.btnPivotRapor.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPivotRapor.LargeGlyph")));
            this.btnPivotRapor.Name = "btnPivotRapor";
            this.btnPivotRapor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPivotRapor_ItemClick);
            // 
            // btnGrupSatisPieRapor
            // 
            this.btnGrupSatisPieRapor.Caption = "Grup Satış Raporu";
            this.btnGrupSatisPieRapor.Glyph = ((System.Drawing.Image)(resources.GetObject("btnGrupSatisPieRapor.Glyph")));
            this.btnGrupSatisPieRapor.Id = 90;
            this.btnGrupSatisPieRapor.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnGrupSatisPieRapor.LargeGlyph")));
            this.btnGrupSatisPieRapor.Name = "btnGrupSatisPieRapor";
            this.btnGrupSatisPieRapor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGrupSatisPieRapor_ItemClick);
            // 
            // rpSubeIslemleri
            // 
            this.rpSubeIslemleri.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgSubeTakipRaporlari,
            this.rpgSubeIslemleri,
            this.rpgDigerRaporlar,
            this.rpgCariIslemleri});
            this.rpSubeIslemleri.Name = "rpSubeIslemleri";
            this.rpSubeIslemleri.Text = "Şube İşlemleri";
            // 
            // rpgSubeTakipRaporlari
            // 
            this.rpgSubeTakipRaporlari.ItemLinks.Add(this.btnSonGuncellemelerRaporu);
            this.rpgSubeTakipRaporlari.ItemLinks.Add(this.btnGirisLoglari);
            this.rpgSubeTakipRaporlari.ItemLinks.Add(this.btnIslemLoglari);
            this.rpgSubeTakipRaporlari.ItemLinks.Add(this.btnAktarilmayanStokKartlari);
            this.rpgSubeTakipRaporlari.Name = "rpgSubeTakipRaporlari";
            this.rpgSubeTakipRaporlari.Text = "Şube Takip Raporları";
            // 
            // rpgSubeIslemleri
            // 
            this.rpgSubeIslemleri.ItemLinks.Add(this.btnGrupBazindaSiparisler);
            this.rpgSubeIslemleri.ItemLinks.Add(this.btnTopluFiyatDegisikligi);
            this.rpgSubeIslemleri.ItemLinks.Add(this.btnEvrakFiyatDegisikligi);
            this.rpgSubeIslemleri.Name = "rpgSubeIslemleri";
            this.rpgSubeIslemleri.Text = "Şube İşlemleri";
            // 
            // rpgDigerRaporlar
            // 
            this.rpgDigerRaporlar.ItemLinks.Add(this.btnTarihBazindaCariHareketleri);
            this.rpgDigerRaporlar.ItemLinks.Add(this.btnSrmMerkeziMasrafRaporu);
            this.rpgDigerRaporlar.Name = "rpgDigerRaporlar";
            this.rpgDigerRaporlar.Text = "Diğer Raporlar";
            // 
            // rpgCariIslemleri
            // 
            this.rpgCariIslemleri.ItemLinks.Add(this.btnIBMCariIslemleri);
            this.rpgCariIslemleri.ItemLinks.Add(this.btnEnposCariIslemleri);
            this.rpgCariIslemleri.Name = "rpgCariIslemleri";
            this.rpgCariIslemleri.Text = "Cari İşlemleri";
            // 
            // rpKasiyerMutabakatlari
            // 
            this.rpKasiyerMutabakatlari.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgMutabakatIslemleri,
            this.rpgMutabakatRaporları});
            this.rpKasiyerMutabakatlari.Name = "rpKasiyerMutabakatlari";
            this.rpKasiyerMutabakatlari.Text = "Kasiyer Mutabakatları";
            // 
            // rpgMutabakatIslemleri
            // 
            this.rpgMutabakatIslemleri.ItemLinks.Add(this.btnKasiyerMutabakatlari);
            this.rpgMutabakatIslemleri.ItemLinks.Add(this.btnMutabakatHasilatDagilimDekontu);
            this.rpgMutabakatIslemleri.Name = "rpgMutabakatIslemleri";
            this.rpgMutabakatIslemleri.Text = "İşlemler";
            // 
            // rpgMutabakatRaporları
            // 
            this.rpgMutabakatRaporları.ItemLinks.Add(this.btnKasiyerAciklariRaporu);
            this.rpgMutabakatRaporları.ItemLinks.Add(this.btnNakitToplamlari);
            this.rpgMutabakatRaporları.ItemLinks.Add(this.btnKasaGirisCikisRaporu);
            this.rpgMutabakatRaporları.ItemLinks.Add(this.btnAylikMutabakatRaporu);
            this.rpgMutabakatRaporları.ItemLinks.Add(this.btnGenelSatisToplamlari);
            this.rpgMutabakatRaporları.Name = "rpgMutabakatRaporları";
            this.rpgMutabakatRaporları.Text = "Raporlar";
            // 
            // rpPrimDagilimlari
            // 
            this.rpPrimDagilimlari.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgPrimDagilimlari});
            this.rpPrimDagilimlari.Name = "rpPrimDagilimlari";
            this.rpPrimDagilimlari.Text = "Prim Dağılımları";
            // 
            // rpgPrimDagilimlari
            // 
            this.rpgPrimDagilimlari.ItemLinks.Add(this.btnGrupPrimTutarlari);
            this.rpgPrimDagilimlari.ItemLinks.Add(this.btnDepoPrimTutarlari);
            this.rpgPrimDagilimlari.Name = "rpgPrimDagilimlari";
            this.rpgPrimDagilimlari.Text = "Prim Dağılımları";
            // 
            // rpStokRaporlari
            // 
            this.rpStokRaporlari.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgStokListeleri,
            this.rpgMiktarsalRaporlar});
            this.rpStokRaporlari.Name = "rpStokRaporlari";
            this.rpStokRaporlari.Text = "Stok Raporları";
            // 
            // rpgStokListeleri
            // 
            this.rpgStokListeleri.ItemLinks.Add(this.btnStokKartlariRaporu);
            this.rpgStokListeleri.ItemLinks.Add(this.btnBugunGuncellenenStoklar);
            this.rpgStokListeleri.Name = "rpgStokListeleri";
            this.rpgStokListeleri.Text = "Stok Listeleri";
            // 
            // rpgMiktarsalRaporlar
            // 
            this.rpgMiktarsalRaporlar.ItemLinks.Add(this.btnStokBazindaDepoMiktarlari);
            this.rpgMiktarsalRaporlar.ItemLinks.Add(this.btnGrupBazindaDepoMiktarlari);
            this.rpgMiktarsalRaporlar.ItemLinks.Add(this.btnHareketGormeyenStoklar);
            this.rpgMiktarsalRaporlar.ItemLinks.Add(this.btnStokEnflasyonRaporu);
            this.rpgMiktarsalRaporlar.ItemLinks.Add(this.btnGirisCikisKarsilastirma);
            this.rpgMiktarsalRaporlar.ItemLinks.Add(this.btnStokSiparisAnalizi);
            this.rpgMiktarsalRaporlar.ItemLinks.Add(this.btnPivotRapor);
            this.rpgMiktarsalRaporlar.Name = "rpgMiktarsalRaporlar";
            this.rpgMiktarsalRaporlar.Text = "Miktarsal Raporlar";
            // 
            // rpSatisRaporlari
            // 
            this.rpSatisRaporlari.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgGenelSatisRaporlari,
            this.rpgPosSatisRaporlari});
            this.rpSatisRaporlari.Name = "rpSatisRaporlari";
            this.rpSatisRaporlari.Text = "Satış Raporları";
            // 
            // rpgGenelSatisRaporlari
            // 
            this.rpgGenelSatisRaporlari.ItemLinks.Add(this.btnGrupSatislariRaporu);
            this.rpgGenelSatisRaporlari.ItemLinks.Add(this.btnStokSatislariRaporu);
            this.rpgGenelSatisRaporlari.ItemLinks.Add(this.btnHaftalikGunlukSatisRaporu);
            this.rpgGenelSatisRaporlari.Name = "rpgGenelSatisRaporlari";
            this.rpgGenelSatisRaporlari.Text = "Genel Satış Raporları";
            // 
            // rpgPosSatisRaporlari
            // 
            this.rpgPosSatisRaporlari.ItemLinks.Add(this.btnGenelPosSatisRaporu);
            this.rpgPosSatisRaporlari.ItemLinks.Add(this.btnStokPosSatisRaporu);
            this.rpgPosSatisRaporlari.ItemLinks.Add(this.btnGunlukPosSatisToplamlari);
            this.rpgPosSatisRaporlari.ItemLinks.Add(this.btnGunlukPosVergiToplamlari);
            this.rpgPosSatisRaporlari.ItemLinks.Add(this.btnGrupSatisPieRapor);
            this.rpgPosSatisRaporlari.Name = "rpgPosSatisRaporlari";
            this.rpgPosSatisRaporlari.Text = "Pos Satış Raporları";
            // 
            // rpSatisKarlilikRaporlari
            // 
            this.rpSatisKarlilikRaporlari.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgTarihBazindaAnalizler,
            this.rpgGrupBazindaAnalizler});
            this.rpSatisKarlilikRaporlari.Name = "rpSatisKarlilikRaporlari";
            this.rpSatisKarlilikRaporlari.Text = "Karlılık Raporları";
            // 
            // rpgTarihBazindaAnalizler
            // 
            this.rpgTarihBazindaAnalizler.ItemLinks.Add(this.btnSatisHizmetMasrafKarlilikRaporu);
            this.rpgTarihBazindaAnalizler.ItemLinks.Add(this.btnGunlukSatisKarlilikRaporu1);
            this.rpgTarihBazindaAnalizler.ItemLinks.Add(this.btnGunlukSatisKarlilikRaporu2);
            this.rpgTarihBazindaAnalizler.Name = "rpgTarihBazindaAnalizler";
            this.rpgTarihBazindaAnalizler.Text = "Tarih Bazında Satış ve Karlılık";
            // 
            // rpgGrupBazindaAnalizler
            // 
            this.rpgGrupBazindaAnalizler.ItemLinks.Add(this.btnReyonSatisKarlilikRaporu);
            this.rpgGrupBazindaAnalizler.ItemLinks.Add(this.btnMusteriSatisKarlilikRaporu);
            this.rpgGrupBazindaAnalizler.ItemLinks.Add(this.btnSaticiSatisKarlilikRaporu);
            this.rpgGrupBazindaAnalizler.ItemLinks.Add(this.btnStokSatisKarlilikRaporu);
            this.rpgGrupBazindaAnalizler.ItemLinks.Add(this.btnReyonSatisKarlilikRaporu2);
            this.rpgGrupBazindaAnalizler.Name = "rpgGrupBazindaAnalizler";
            this.rpgGrupBazindaAnalizler.Text = "Grup / Stok Bazında  Satış ve Karlılık";
            // 
            // rpAnalizler
            // 
            this.rpAnalizler.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgAnalizler,
            this.rpgGrafikler});
            this.rpAnalizler.Name = "rpAnalizler";
            this.rpAnalizler.Text = "Analizler";
            // 
            // rpgAnalizler
            // 
            this.rpgAnalizler.ItemLinks.Add(this.btnEvrakKarAnalizi);
            this.rpgAnalizler.ItemLinks.Add(this.btnFireAnalizi);
            this.rpgAnalizler.Name = "rpgAnalizler";
            this.rpgAnalizler.Text = "Analizler";
            // 
            // rpgGrafikler
            // 
            this.rpgGrafikler.ItemLinks.Add(this.btnGirisCikisKarsilastirmaGrafik);
            this.rpgGrafikler.ItemLinks.Add(this.btnSatisKarsilastirmaGrafik);
            this.rpgGrafikler.ItemLinks.Add(this.btnNetSatisKarsilastirma);
            this.rpgGrafikler.ItemLinks.Add(this.btnSubeKarsilastirma);
            this.rpgGrafikler.ItemLinks.Add(this.btnFireRaporuCariBazli);
            this.rpgGrafikler.ItemLinks.Add(this.btnSayimFarkiRaporuCariBazli);
            this.rpgGrafikler.Name = "rpgGrafikler";
            this.rpgGrafikler.Text = "Grafikler";
            // 
            // rpAyarlarTanimlar
            // 
            this.rpAyarlarTanimlar.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgGenelAyarlar,
            this.rpgSubeTanimlari,
            this.rpgKullaniciTanimlari,
            this.rpgSifreDegistirme,
            this.rpgSiparisTanimlari,
            this.rpgGrupPrimTanimlari,
            this.rpgEtiketYazdirmaParametreleri,
            this.rpgEvrakYazdirmaParametreleri});
            this.rpAyarlarTanimlar.Name = "rpAyarlarTanimlar";
            this.rpAyarlarTanimlar.Text = "Ayarlar ve Tanımlar";
            // 
            // rpgGenelAyarlar
            // 
            this.rpgGenelAyarlar.ItemLinks.Add(this.btnGenelAyarlar);
            this.rpgGenelAyarlar.ItemLinks.Add(this.btnBakim);
            this.rpgGenelAyarlar.Name = "rpgGenelAyarlar";
            this.rpgGenelAyarlar.Text = "Genel Ayarlar";
            // 
            // rpgSubeTanimlari
            // 
            this.rpgSubeTanimlari.ItemLinks.Add(this.btnSube);
            this.rpgSubeTanimlari.ItemLinks.Add(this.btnKasaTanimlari);
            this.rpgSubeTanimlari.ItemLinks.Add(this.btnOdemeTipleri);
            this.rpgSubeTanimlari.Name = "rpgSubeTanimlari";
            this.rpgSubeTanimlari.Text = "Şube Tanımları";
            // 
            // rpgKullaniciTanimlari
            // 
            this.rpgKullaniciTanimlari.ItemLinks.Add(this.btnKullanicilar);
            this.rpgKullaniciTanimlari.ItemLinks.Add(this.btnKullaniciYetkiGruplari);
            this.rpgKullaniciTanimlari.ItemLinks.Add(this.btnKullaniciYetkileri);
            this.rpgKullaniciTanimlari.Name = "rpgKullaniciTanimlari";
            this.rpgKullaniciTanimlari.Text = "Kullanıcı Tanımları";
            // 
            // rpgSifreDegistirme
            // 
            this.rpgSifreDegistirme.ItemLinks.Add(this.btnSifreDegistirme);
            this.rpgSifreDegistirme.Name = "rpgSifreDegistirme";
            this.rpgSifreDegistirme.Text = "Şifre Değiştirme";
            // 
            // rpgSiparisTanimlari
            // 
            this.rpgSiparisTanimlari.ItemLinks.Add(this.btnSiparisGruplari);
            this.rpgSiparisTanimlari.ItemLinks.Add(this.btnSiparisStoklari);
            this.rpgSiparisTanimlari.Name = "rpgSiparisTanimlari";
            this.rpgSiparisTanimlari.Text = "Grup Bazında Sipariş Tanımları";
            // 
            // rpgGrupPrimTanimlari
            // 
            this.rpgGrupPrimTanimlari.ItemLinks.Add(this.btnGrupPrimTanimlari);
            this.rpgGrupPrimTanimlari.ItemLinks.Add(this.btnDepoPrimTanimlari);
            this.rpgGrupPrimTanimlari.Name = "rpgGrupPrimTanimlari";
            this.rpgGrupPrimTanimlari.Text = "Prim Tanımları";
            // 
            // rpgEtiketYazdirmaParametreleri
            // 
            this.rpgEtiketYazdirmaParametreleri.ItemLinks.Add(this.btnYazdirmaParametreleri);
            this.rpgEtiketYazdirmaParametreleri.ItemLinks.Add(this.btnSubeYazdirmaParametreleri);
            this.rpgEtiketYazdirmaParametreleri.ItemLinks.Add(this.btnYazdirmaSubelereUygula);
            this.rpgEtiketYazdirmaParametreleri.ItemLinks.Add(this.btnTasarimlariYukle);
            this.rpgEtiketYazdirmaParametreleri.Name = "rpgEtiketYazdirmaParametreleri";
            this.rpgEtiketYazdirmaParametreleri.Text = "Etiket Yazdırma Parametreleri";
            // 
            // rpgEvrakYazdirmaParametreleri
            // 
            this.rpgEvrakYazdirmaParametreleri.ItemLinks.Add(this.btnEvrakYazdirmaParametreleri);
            this.rpgEvrakYazdirmaParametreleri.ItemLinks.Add(this.btnEvrakTaslakDosyalariniYukle);
            this.rpgEvrakYazdirmaParametreleri.Name = "rpgEvrakYazdirmaParametreleri";
            this.rpgEvrakYazdirmaParametreleri.Text = "Evrak Yazdırma Parametreleri";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.bsiKullanici);
            this.ribbonStatusBar.ItemLinks.Add(this.bsiVeritabani);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 655);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1177, 31);
            // 
            // tmrLisansKontrolu
            // 
            this.tmrLisansKontrolu.Interval = 60000;
            this.tmrLisansKontrolu.Tick += new System.EventHandler(this.tmrLisansKontrolu_Tick);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1177, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 686);
            this.barDockControlBottom.Size = new System.Drawing.Size(1177, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 686);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1177, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 686);
            // 
            // tmrYetkiKontrolu
            // 
            this.tmrYetkiKontrolu.Enabled = true;
            this.tmrYetkiKontrolu.Interval = 5000;
            this.tmrYetkiKontrolu.Tick += new System.EventHandler(this.tmrYetkiKontrolu_Tick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "barButtonItem3";
            this.barButtonItem3.Id = 79;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // FrmAnaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1177, 709);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "FrmAnaForm";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "FenleTro";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAnaForm_FormClosed);
            this.Load += new System.EventHandler(this.FrmAnaForm_Load);
            this.Shown += new System.EventHandler(this.FrmAnaForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
