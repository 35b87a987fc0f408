-- FenleTro'nun kendi veritabanı BRANERIO: tablolar ve ilk kayıtlar.

-- Ayarlar (SqlHelper.AyarGetir): 0 güncelleme servisi adresi (boş: programdaki adres), 1 veritabanı sürümü,
-- 2 şirket adı, 3 merkez güncelleme klasörü, 4 şube güncelleme klasörü, 5 son giriş hesaplama yöntemi,
-- 6 satın alma şartı tarih aralığı (1/0), 7 satış hesaplama yöntemi, 14 son giriş maliyeti (1: Aldara, 0: genel).
CREATE TABLE dbo.AYARLAR (AyarID int NOT NULL PRIMARY KEY, Aciklama nvarchar(100) NOT NULL, Deger nvarchar(max) NULL);
INSERT INTO dbo.AYARLAR (AyarID, Aciklama, Deger) VALUES (0, N'Güncelleme servisi adresi', N''), (1, N'Veritabanı sürümü', N'1.0.0.0'), (2, N'Şirket adı', N'DEMO TİCARET A.Ş.'), (3, N'Merkez güncelleme klasörü', N''), (4, N'Şube güncelleme klasörü', N''), (5, N'Son giriş hesaplama yöntemi', N'0'), (6, N'Satın alma şartı tarih aralığı', N'0'), (7, N'Satış hesaplama yöntemi', N'0'), (14, N'Aldara son giriş maliyeti', N'0');

-- Şubeler; DepoSiraNo Mikro DEPOLAR.dep_no, KasaHesapKodu hasılat dekontunda şube kasasının kodu.
CREATE TABLE dbo.SUBELER (SubeID int IDENTITY(1,1) NOT NULL PRIMARY KEY, SubeNo int NOT NULL, SubeAdi nvarchar(100) NOT NULL, DepoSiraNo int NOT NULL, MagazaAlani decimal(18,2) NOT NULL DEFAULT (0), KasaHesapKodu nvarchar(25) NOT NULL DEFAULT (N''), Durum bit NOT NULL DEFAULT (1));
CREATE UNIQUE INDEX NDX_SUBELER_001 ON dbo.SUBELER (SubeNo);
INSERT INTO dbo.SUBELER (SubeNo, SubeAdi, DepoSiraNo, MagazaAlani, KasaHesapKodu, Durum) VALUES (1, N'KADIKÖY ŞUBE', 2, 250, N'H002', 1), (2, N'BEŞİKTAŞ ŞUBE', 3, 180, N'H003', 1);

CREATE TABLE dbo.KASALAR (KasaID int IDENTITY(1,1) NOT NULL PRIMARY KEY, KasaAdi nvarchar(50) NOT NULL, Fk_SubeID int NOT NULL, Durum bit NOT NULL DEFAULT (1));
INSERT INTO dbo.KASALAR (KasaAdi, Fk_SubeID, Durum) VALUES (N'KASA 1', 1, 1), (N'KASA 2', 1, 1), (N'KASA 1', 2, 1);

-- Ödeme tipleri; 0 nakit. Fk_OdemeGrupID: 1 nakit, 2 kredi kartı, 3 fatura, 4 yemek çeki, 5 diğer.
-- KasaHesapCinsi/KasaHesapKodu: hasılat dekontunda yazılacak Mikro hesabı (cha_cari_cins/cha_kod).
CREATE TABLE dbo.ODEME_TIPLERI (OdemeTipID int NOT NULL PRIMARY KEY, Aciklama nvarchar(50) NOT NULL, Fk_OdemeGrupID int NOT NULL, HasilatDekontunaYaz bit NOT NULL DEFAULT (0), KasaHesapCinsi tinyint NOT NULL DEFAULT (0), KasaHesapKodu nvarchar(25) NOT NULL DEFAULT (N''), Durum bit NOT NULL DEFAULT (1));
INSERT INTO dbo.ODEME_TIPLERI (OdemeTipID, Aciklama, Fk_OdemeGrupID, HasilatDekontunaYaz, KasaHesapCinsi, KasaHesapKodu, Durum) VALUES (0, N'NAKİT', 1, 1, 4, N'K001', 1), (1, N'KREDİ KARTI', 2, 1, 2, N'B001', 1), (2, N'FATURALI SATIŞ', 3, 1, 0, N'120.01.002', 1), (3, N'YEMEK ÇEKİ', 4, 1, 0, N'120.01.001', 1), (4, N'DİĞER', 5, 0, 0, N'', 1);

CREATE TABLE dbo.KASIYER_MUTABAKATLARI (KasiyerMutabakatID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Fk_KasaID int NOT NULL, Tarih datetime NOT NULL, RaporZX tinyint NOT NULL DEFAULT (0), LiraGirisToplami decimal(18,2) NOT NULL DEFAULT (0), KasadanTopluAlinan decimal(18,2) NOT NULL DEFAULT (0), KasadanTopluAlinan2 decimal(18,2) NOT NULL DEFAULT (0), KasadanTopluAlinan3 decimal(18,2) NOT NULL DEFAULT (0), KasadanTopluAlinan4 decimal(18,2) NOT NULL DEFAULT (0), KasadanTopluAlinan5 decimal(18,2) NOT NULL DEFAULT (0), HasilatDekontunaYazildi bit NOT NULL DEFAULT (0), KasiyerAdi nvarchar(100) NOT NULL DEFAULT (N''), SatisToplami decimal(18,2) NOT NULL DEFAULT (0), KasaGirisi decimal(18,2) NOT NULL DEFAULT (0), KasaCikisi decimal(18,2) NOT NULL DEFAULT (0));
CREATE TABLE dbo.MUTABAKAT_ODEME_GIRISLERI (MutabakatOdemeGirisID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Fk_KasiyerMutabakatID int NOT NULL, Fk_OdemeTipID int NOT NULL, Tutar decimal(18,2) NOT NULL DEFAULT (0));

-- Kullanıcılar ve yetkiler. Şifre düz metin olarak tutulur. Admin=1 olan kullanıcı yetki ekranlarını görür.
CREATE TABLE dbo.KULLANICI_YETKI_GRUPLARI (YetkiGrupID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Aciklama nvarchar(100) NOT NULL);
CREATE UNIQUE INDEX NDX_KULLANICI_YETKI_GRUPLARI_001 ON dbo.KULLANICI_YETKI_GRUPLARI (Aciklama);
INSERT INTO dbo.KULLANICI_YETKI_GRUPLARI (Aciklama) VALUES (N'YÖNETİCİLER');

CREATE TABLE dbo.KULLANICILAR (KullaniciID int IDENTITY(1,1) NOT NULL PRIMARY KEY, KullaniciAdi nvarchar(50) NOT NULL, Sifre nvarchar(50) NOT NULL, AdSoyad nvarchar(100) NOT NULL, Fk_YetkiGrupID int NOT NULL, Admin bit NOT NULL DEFAULT (0), Durum bit NOT NULL DEFAULT (1));
CREATE UNIQUE INDEX NDX_KULLANICILAR_001 ON dbo.KULLANICILAR (KullaniciAdi);
INSERT INTO dbo.KULLANICILAR (KullaniciAdi, Sifre, AdSoyad, Fk_YetkiGrupID, Admin, Durum) VALUES (N'admin', N'1234', N'Sistem Yöneticisi', 1, 1, 1);

-- Yetki tanımları. Cinsi: 0 merkez ve şube, 1 merkez, 2 şube. Kod: KullaniciYetkileri'ndeki özelliğin adı.
CREATE TABLE dbo.KULLANICI_YETKI_TANIMLARI (YetkiTanimID int NOT NULL PRIMARY KEY, Kod nvarchar(50) NOT NULL, Aciklama nvarchar(100) NOT NULL, Cinsi tinyint NOT NULL);
INSERT INTO dbo.KULLANICI_YETKI_TANIMLARI (YetkiTanimID, Kod, Aciklama, Cinsi) VALUES
(1, N'SubeTakipRaporlari', N'Şube Takip Raporları', 1),
(2, N'FiyatDegisikligi', N'Fiyat Değişikliği', 1),
(3, N'StokRaporlari', N'Stok Raporları', 0),
(4, N'PosSatisRaporlari', N'Pos Satış Raporları', 0),
(5, N'SatisKarlilikRaporlari', N'Satış Karlılık Raporları', 1),
(6, N'Analizler', N'Analizler', 1),
(7, N'KasiyerMutabakatiEkleme', N'Kasiyer Mutabakatı Ekleme', 0),
(8, N'KasiyerMutabakatiGuncelleme', N'Kasiyer Mutabakatı Güncelleme', 0),
(9, N'KasiyerMutabakatiSilme', N'Kasiyer Mutabakatı Silme', 0),
(10, N'KasiyerMutabakatiRaporlama', N'Kasiyer Mutabakatı Raporlama', 0),
(11, N'MutabakatHasilatDagilimDekontu', N'Mutabakat Hasılat Dağılım Dekontu', 1),
(12, N'PrimDagilimRaporlari', N'Prim Dağılım Raporları', 1),
(13, N'SiparisGrubuTanimlari', N'Sipariş Grubu Tanımları', 1),
(14, N'KasaTanimlari', N'Kasa Tanımları', 1),
(15, N'OdemeTipleri', N'Ödeme Tipleri', 1),
(16, N'PrimTanimlari', N'Prim Tanımları', 1),
(17, N'KasayaCariAktarimi', N'Kasaya Cari Aktarımı', 1),
(18, N'DepodakiStokMiktarlari', N'Depodaki Stok Miktarları', 0),
(19, N'GirisCikisKarsilastirma', N'Giriş Çıkış Karşılaştırma', 1),
(20, N'SubeStokGuncelleme', N'Stok Güncelleme', 2),
(21, N'SubeTeraziAktarimi', N'Terazi Aktarımı', 2),
(22, N'SubeRafEtiketiBasimi', N'Raf Etiketi Basımı', 2),
(23, N'SubeCariKartBasimi', N'Cari Kart Basımı', 2),
(24, N'SubeFiyatGoruntuleme', N'Fiyat Görüntüleme', 2),
(25, N'SubeSiparisGirisi', N'Sipariş Girişi', 2),
(26, N'SubeSayimGirisi', N'Sayım Girişi', 2),
(27, N'SubeFireGirisi', N'Fire Girişi', 2),
(28, N'SubeDepolarArasiSevk', N'Depolar Arası Sevk', 2),
(29, N'SubeStokKartiGoruntuleme', N'Stok Kartı Görüntüleme', 2),
(30, N'SubeYaziciAyarlari', N'Yazıcı Ayarları', 2),
(31, N'SubeProgramAyarlari', N'Program Ayarları', 2),
(32, N'Pasif', N'(Kullanılmıyor)', 0);

CREATE TABLE dbo.KULLANICI_YETKILERI (KullaniciYetkiID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Fk_YetkiGrupID int NOT NULL, Fk_YetkiTanimID int NOT NULL, Yetkili bit NOT NULL DEFAULT (0));
CREATE UNIQUE INDEX NDX_KULLANICI_YETKILERI_001 ON dbo.KULLANICI_YETKILERI (Fk_YetkiGrupID, Fk_YetkiTanimID);
INSERT INTO dbo.KULLANICI_YETKILERI (Fk_YetkiGrupID, Fk_YetkiTanimID, Yetkili) VALUES (1, 1, 1), (1, 2, 1), (1, 3, 1), (1, 4, 1), (1, 5, 1), (1, 6, 1), (1, 7, 1), (1, 8, 1), (1, 9, 1), (1, 10, 1), (1, 11, 1), (1, 12, 1), (1, 13, 1), (1, 14, 1), (1, 15, 1), (1, 16, 1), (1, 17, 1), (1, 18, 1), (1, 19, 1), (1, 20, 1), (1, 21, 1), (1, 22, 1), (1, 23, 1), (1, 24, 1), (1, 25, 1), (1, 26, 1), (1, 27, 1), (1, 28, 1), (1, 29, 1), (1, 30, 1), (1, 31, 1), (1, 32, 1);

-- Loglar. ISLEMLER: LogIslemTipleri (1 stok güncelleme, 2 terazi aktarımı, 3 raf etiketi, 4 cari kart).
CREATE TABLE dbo.ISLEMLER (IslemID int NOT NULL PRIMARY KEY, Aciklama nvarchar(100) NOT NULL);
INSERT INTO dbo.ISLEMLER (IslemID, Aciklama) VALUES (1, N'Stok Güncelleme'), (2, N'Terazi Aktarımı'), (3, N'Raf Etiketi Basımı'), (4, N'Cari Kart Basımı');
CREATE TABLE dbo.GIRIS_LOGLARI (GirisLogID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Fk_SubeID int NOT NULL, Fk_KullaniciID int NOT NULL, VeritabaniKodu nvarchar(25) NULL, GirisTarihi datetime NOT NULL);
CREATE TABLE dbo.ISLEM_LOGLARI (IslemLogID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Fk_SubeID int NOT NULL, Fk_KullaniciID int NOT NULL, Fk_IslemID int NOT NULL, Aciklama nvarchar(250) NULL, IslemTarihi datetime NOT NULL);

-- Etiket ve evrak yazdırma parametreleri.
CREATE TABLE dbo.YAZDIRMA_PARAMETRELERI (YazdirmaParametreID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Aciklama nvarchar(100) NOT NULL, BarkodTipi tinyint NOT NULL DEFAULT (0), TaslakDosyaYolu nvarchar(260) NOT NULL, Taslak varbinary(max) NULL, Durum bit NOT NULL DEFAULT (1));
CREATE UNIQUE INDEX NDX_YAZDIRMA_PARAMETRELERI_001 ON dbo.YAZDIRMA_PARAMETRELERI (Aciklama);
INSERT INTO dbo.YAZDIRMA_PARAMETRELERI (Aciklama, BarkodTipi, TaslakDosyaYolu, Durum) VALUES (N'RAF ETİKETİ', 0, N'C:\Etiketler\RAF_ETIKETI.PRN', 1), (N'YERLİ ÜRÜN RAF ETİKETİ', 0, N'C:\Etiketler\YERLI_RAF_ETIKETI.PRN', 1);
CREATE TABLE dbo.SUBE_YAZDIRMA_PARAMETRELERI (SubeYazdirmaParametreID int IDENTITY(1,1) NOT NULL PRIMARY KEY, YaziciYolu nvarchar(260) NOT NULL DEFAULT (N'NOT_ASSIGNED'), CokluEtiketTipi tinyint NOT NULL DEFAULT (0), Durum bit NOT NULL DEFAULT (1), TartiliUrunEtiketi bit NOT NULL DEFAULT (0), AvantajUrunEtiketi bit NOT NULL DEFAULT (0), Fk_Sube int NOT NULL, Fk_YazdirmaParametresi int NOT NULL, Fk_YerliYazdirmaParametresi int NULL, Synced bit NOT NULL DEFAULT (0));
CREATE UNIQUE INDEX NDX_SUBE_YAZDIRMA_PARAMETRELERI_001 ON dbo.SUBE_YAZDIRMA_PARAMETRELERI (Fk_Sube, Fk_YazdirmaParametresi);
CREATE TABLE dbo.EVRAK_YAZDIRMA_PARAMETRELERI (EvrakYazdirmaParametreID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Aciklama nvarchar(100) NOT NULL, IslemTipi tinyint NOT NULL DEFAULT (0), TaslakDosyaYolu nvarchar(260) NOT NULL, Taslak varbinary(max) NULL, Durum bit NOT NULL DEFAULT (1));
CREATE UNIQUE INDEX NDX_EVRAK_YAZDIRMA_PARAMETRELERI_001 ON dbo.EVRAK_YAZDIRMA_PARAMETRELERI (Aciklama);

-- FIFO/LIFO maliyet hesabının ara tablosu (CommonHelper).
CREATE TABLE dbo.LIFO_GECICI (StokKodu nvarchar(25) NOT NULL, OrtalamaAlisFiyati float NOT NULL DEFAULT (0));

-- Lisans tabloları; UNIQUE_VALUES_D_U tetikleyicisini SqlHelper.CreateRepairUniqueValues açılışta oluşturur.
CREATE TABLE dbo.UNIQUE_VALUES (UniqueID nvarchar(50) NOT NULL PRIMARY KEY, UniqueValue nvarchar(max) NOT NULL);
CREATE TABLE dbo.TEMP_CODES (TempCodeID bigint NOT NULL, Kod nvarchar(100) NOT NULL);

-- Kasiyer mutabakatları: üç kasa, Haziran ve Temmuz 2026'dan dört gün. RaporZX 1 Z/X raporu satırı; 1-3 hasılat dekontuna aktarılmış.
INSERT INTO dbo.KASIYER_MUTABAKATLARI (Fk_KasaID, Tarih, KasiyerAdi, RaporZX, SatisToplami, LiraGirisToplami, KasadanTopluAlinan, KasadanTopluAlinan2, KasaGirisi, KasaCikisi, HasilatDekontunaYazildi) VALUES
(1, '2026-06-29 00:00:00', N'AYŞE YILMAZ', 0, 5000, 1500, 1000, 0, 200, 50, 1),
(2, '2026-06-29 00:00:00', N'MEHMET KAYA', 0, 3000, 800, 500, 0, 100, 0, 1),
(3, '2026-06-30 00:00:00', N'ALİ DEMİR', 0, 4000, 2000, 0, 0, 0, 0, 1),
(1, '2026-07-01 00:00:00', N'AYŞE YILMAZ', 0, 6000, 1200, 1000, 500, 200, 100, 0),
(2, '2026-07-01 00:00:00', N'MEHMET KAYA', 0, 2500, 900, 0, 0, 100, 0, 0),
(3, '2026-07-01 00:00:00', N'ALİ DEMİR', 0, 3500, 1000, 800, 0, 0, 0, 0),
(3, '2026-07-02 00:00:00', N'ALİ DEMİR', 1, 3700, 3700, 0, 0, 0, 0, 0),
(1, '2026-07-02 00:00:00', N'AYŞE YILMAZ', 0, 4500, 1800, 700, 0, 0, 0, 0),
(3, '2026-07-02 00:00:00', N'ALİ DEMİR', 0, 2800, 1300, 0, 0, 0, 0, 0);
INSERT INTO dbo.MUTABAKAT_ODEME_GIRISLERI (Fk_KasiyerMutabakatID, Fk_OdemeTipID, Tutar) VALUES
(1, 1, 2400), (1, 3, 250), (2, 1, 1700), (2, 3, 80), (3, 1, 1995),
(4, 1, 3000), (4, 2, 150), (4, 3, 120), (5, 1, 1500), (5, 3, 200), (5, 4, 25), (6, 1, 1700),
(8, 1, 1900), (8, 2, 100), (9, 1, 1400), (9, 3, 60);

-- Şubelerin son işlemleri (LogIslemTipleri: 1 stok güncelleme, 2 terazi aktarımı, 3 raf etiketi).
INSERT INTO dbo.ISLEM_LOGLARI (Fk_SubeID, Fk_KullaniciID, Fk_IslemID, Aciklama, IslemTarihi) VALUES (1, 1, 1, N'Stok kartları güncellendi.', '2026-12-13 09:16:00'), (1, 1, 2, N'Teraziye aktarıldı.', '2026-12-12 18:00:00'), (1, 1, 3, N'Raf etiketi basıldı.', '2026-12-13 10:00:00'), (2, 1, 1, N'Stok kartları güncellendi.', '2026-12-01 08:00:00'), (2, 1, 2, N'Teraziye aktarıldı.', '2026-11-30 08:00:00');
-- Sipariş grupları ve stokları (Sipariş Grubu Tanımları / Sipariş Grubu Stok Tanımları).
IF OBJECT_ID('dbo.SIPARIS_GRUPLARI') IS NULL CREATE TABLE dbo.SIPARIS_GRUPLARI (SiparisGrupID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Aciklama nvarchar(100) NOT NULL);
IF OBJECT_ID('dbo.SIPARIS_STOKLARI') IS NULL CREATE TABLE dbo.SIPARIS_STOKLARI (SiparisStokID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Fk_SiparisGrupID int NOT NULL, StokKodu nvarchar(25) NOT NULL);
INSERT INTO dbo.SIPARIS_GRUPLARI (Aciklama) VALUES (N'ŞARKÜTERİ'), (N'MEYVE SEBZE'), (N'BOŞ GRUP');
INSERT INTO dbo.SIPARIS_STOKLARI (Fk_SiparisGrupID, StokKodu) VALUES (1, N'SUCUK001'), (1, N'SALAM001'), (1, N'PEYNIR001'), (2, N'ELMA001'), (2, N'DOMATES001');
