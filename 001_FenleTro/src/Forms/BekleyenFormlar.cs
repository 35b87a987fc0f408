// Forms of the main form not written yet, as bare declarations (DESIGN.md, "Writing a missing form").
// Each issue that writes one of them removes it from this file; the file is deleted when it is empty.
// Nothing else may be declared here, and no form here counts as working.
using System;
using DevExpress.XtraEditors;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    public class FrmAktarilmayanStokKartlari : XtraForm { }
    public class FrmSiparisMiktarlari : XtraForm { }
    public class FrmTopluFiyatDegisikligi : XtraForm { }
    public class FrmEvrakFiyatDegisikligi : XtraForm { }
    public class FrmTarihBazindaCariHareketleri : XtraForm { }
    public class FrmSrmMerkeziMasrafRaporu : XtraForm { }
    public class FrmStokKartlariRaporu : XtraForm { }
    public class FrmDepodakiStokMiktarlari : XtraForm { }
    public class FrmDepodakiStokMiktarlariGrup : XtraForm { }
    public class FrmStokEnflasyonRaporu : XtraForm { }
    public class FrmHareketGormeyenStoklar : XtraForm { }
    public class FrmGirisCikisKarsilastirma : XtraForm { }
    public class FrmGrupSatislariRaporu : XtraForm { }
    public class FrmStokSatislariRaporu : XtraForm { }
    public class FrmGrupPosSatislariRaporu : XtraForm { }
    public class FrmStokPosSatislariRaporu : XtraForm { }
    public class FrmGunlukPosSatisToplamlari : XtraForm { }
    public class FrmGunlukPosVergiToplamlari : XtraForm { }
    public class FrmGunlukSatisKarlilikRaporu1 : XtraForm { }
    public class FrmGunlukSatisKarlilikRaporu2 : XtraForm { }
    public class FrmGunlukSatisKarlilikRaporu3 : XtraForm { }
    public class FrmReyonSatisKarlilikRaporu : XtraForm { }
    public class FrmReyonSatisKarlilikRaporu2 : XtraForm { }
    public class FrmMusteriSatisKarlilikRaporu : XtraForm { }
    public class FrmSaticiSatisKarlilikRaporu : XtraForm { }
    public class FrmStokSatisKarlilikRaporu : XtraForm { }
    public class FrmEvrakKarAnalizi : XtraForm { }
    public class FrmKasiyerMutabakatlari : XtraForm { }
    public class FrmNakitToplamlariRaporu : XtraForm { }
    public class FrmKasaGirisCikisRaporu : XtraForm { }
    public class FrmAylikMutabakatRaporu : XtraForm { }
    public class FrmGrupPrimTutarlari : XtraForm { }
    public class FrmDepoPrimTutarlari : XtraForm { }
    public class FrmSifreDegistirme : XtraForm { }
    public class FrmSube : XtraForm { }
    public class FrmKullanicilar : XtraForm { }
    public class FrmKullaniciYetkiGruplari : XtraForm { }
    public class FrmSiparisGruplari : XtraForm { }
    public class FrmSiparisStoklari : XtraForm { }
    public class FrmKasaTanimlari : XtraForm { }
    public class FrmOdemeTipleri : XtraForm { }
    public class FrmGrupPrimEslestirmeleri : XtraForm { }
    public class FrmDepoPrimEslestirmeleri : XtraForm { }
    public class FrmFireAnalizSecimi : XtraForm { }
    public class FrmGeneralSettings : XtraForm { }
    public class FrmStokSiparisAnalizi : XtraForm { }
    public class FrmPivotRapor : XtraForm { }

    public class FrmKasiyerAciklariRaporu : XtraForm { public FrmKasiyerAciklariRaporu(FrmAnaForm anaForm) { } }
    public class FrmGenelSatisToplamlari : XtraForm { public FrmGenelSatisToplamlari(FrmAnaForm anaForm) { } }
    public class FrmSaticiBazliFireRaporu : XtraForm { public FrmSaticiBazliFireRaporu(FireSayimFarki fireSayimFarki) { } }
    public class FrmEnposCariKartAktarimi : XtraForm { public FrmEnposCariKartAktarimi(bool otomatik) { } }
    public class FrmIBMCariKartAktarimi : XtraForm { public FrmIBMCariKartAktarimi(bool otomatik) { } }

    public class FrmYazdirmaSecenekleri : XtraForm { public int YazdirmaParametreID; public FrmYazdirmaSecenekleri(int yazdirmaParametreID, string aciklama) { YazdirmaParametreID = yazdirmaParametreID; } }
    public class FrmEvrakYazdirmaSecenekleri : XtraForm { public int EvrakYazdirmaParametreID; public FrmEvrakYazdirmaSecenekleri(int evrakYazdirmaParametreID, string aciklama) { EvrakYazdirmaParametreID = evrakYazdirmaParametreID; } }
    public class FrmSubeYazdirmaSecenekleri : XtraForm { public int SubeYazdirmaParametreID; public FrmSubeYazdirmaSecenekleri(int subeYazdirmaParametreID, string id) { SubeYazdirmaParametreID = subeYazdirmaParametreID; } }
    public class FrmXtraReportDesigner : XtraForm { public FrmXtraReportDesigner(string dosyaYolu) { } }

    public class FrmGirisCikisKarsilastirmaGrafik : XtraForm { public FrmGirisCikisKarsilastirmaGrafik(int islemTipi, string sorgu, DateTime baslangicTarihi, DateTime bitisTarihi, string depolar, string aramaMetni) { } }
    public class FrmSatisIadeKarsilastirmaGrafik : XtraForm { public FrmSatisIadeKarsilastirmaGrafik(string sorgu, DateTime baslangicTarihi, DateTime bitisTarihi, string depolar, string aramaMetni, bool vergiDahil) { } }
}

namespace FenleTro
{
    public class DashboardMusteriBasinaSatisKarsilastirma : DevExpress.DashboardCommon.Dashboard { }
}
