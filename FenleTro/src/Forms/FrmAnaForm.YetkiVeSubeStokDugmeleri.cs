/*
 * Decides which ribbon pages, groups and buttons of the main MDI window are shown. It does this by
 * combining module flags from ModulYonetimi, the settings-only mode in Ayarlar and the current
 * user's rights in KullaniciYetkileri, then hiding any group or page left with no visible button.
 * YetkileriUygula runs when the form is first shown, and again whenever tmrYetkiKontrolu finds
 * Ayarlar.YetkiUygulansin set to 1 after reloading the rights. The other handlers open child
 * forms, launch the support tools, run the license check and exit the program. Most report buttons
 * bring an already open child of the same type to the front instead of creating a second one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System.IO;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FenleTro.Classes;
using FenleTro.Arcsoft;
using System.Diagnostics;
using FenleTro.Veritabani;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using CrystalDecisions.CrystalReports.Engine;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using CrystalDecisions.Shared;
using Microsoft.Win32;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using System.Data.SqlClient;
using System.Management;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using FenleTro.Raporlar;
using FenleTro.Islemler;
using System.Drawing.Imaging;
using System.Xml.Schema;
using DevExpress.XtraWaitForm;
using DevExpress.DashboardWin;
using DevExpress.DashboardCommon;
using DevExpress.DataAccess.Sql;
namespace FenleTro.Forms
{
    public partial class FrmAnaForm : RibbonForm
    {

        /// <summary>
        /// Can be called any number of times, because each rule recomputes its target from the
        /// current flags rather than toggling it. The final sweep then prunes empty groups and
        /// pages based on the visibilities just assigned.
        /// </summary>
        void YetkileriUygula()
        {
            // Called first so that the ModulYonetimi values read by every rule below are set
            // before any rule uses them.
            ModulYonetimi.DegerleriAyarla("hop");

            //------------------------------------------------------------
            // Şube İşlemleri
            //------------------------------------------------------------

            rpSubeIslemleri.Visible = ModulYonetimi.SubeIslemleri && !Ayarlar.SadeceAyarlariGoster && KullaniciYetkileri.SubeTakipRaporlari;
            // Unlike the page rule just above it, this button ignores SadeceAyarlariGoster. It
            // needs only the branch module flag and the FiyatDegisikligi right.
            btnTopluFiyatDegisikligi.Visibility = ModulYonetimi.SubeIslemleri && KullaniciYetkileri.FiyatDegisikligi ? BarItemVisibility.Always : BarItemVisibility.Never;

            //------------------------------------------------------------
            // Stok Raporları
            //------------------------------------------------------------

            rpStokRaporlari.Visible = ModulYonetimi.StokRaporlari && !Ayarlar.SadeceAyarlariGoster && KullaniciYetkileri.StokRaporlari;

            //------------------------------------------------------------
            // Satış Raporları
            //------------------------------------------------------------

            rpSatisRaporlari.Visible = ModulYonetimi.SatisRaporlari && !Ayarlar.SadeceAyarlariGoster && KullaniciYetkileri.PosSatisRaporlari;

            //------------------------------------------------------------
            // Satış Karlılık Raporları
            //------------------------------------------------------------

            rpSatisKarlilikRaporlari.Visible = ModulYonetimi.KarlilikRaporlari && !Ayarlar.SadeceAyarlariGoster && KullaniciYetkileri.SatisKarlilikRaporlari;
            // This button needs its own SatisHizmetMasrafKarlilikRaporu module flag on top of the
            // profitability right. A user with SatisKarlilikRaporlari still does not see it while
            // that module flag is false.
            btnSatisHizmetMasrafKarlilikRaporu.Visibility = ModulYonetimi.SatisHizmetMasrafKarlilikRaporu && !Ayarlar.SadeceAyarlariGoster && KullaniciYetkileri.SatisKarlilikRaporlari ? BarItemVisibility.Always : BarItemVisibility.Never;

            //------------------------------------------------------------
            // Analizler
            //------------------------------------------------------------

            rpAnalizler.Visible = ModulYonetimi.Analizler && !Ayarlar.SadeceAyarlariGoster && KullaniciYetkileri.Analizler;

            //------------------------------------------------------------
            // Kasiyer Mutabakatları
            //------------------------------------------------------------

            rpKasiyerMutabakatlari.Visible = ModulYonetimi.KasiyerMutabakatlari && !Ayarlar.SadeceAyarlariGoster && (KullaniciYetkileri.KasiyerMutabakatiEkleme || KullaniciYetkileri.KasiyerMutabakatiGuncelleme || KullaniciYetkileri.KasiyerMutabakatiSilme || KullaniciYetkileri.KasiyerMutabakatiRaporlama);
            // The page above appears if the user holds any one of the four reconciliation rights.
            // This button needs the separate MutabakatHasilatDagilimDekontu right, so the page can
            // be shown without it.
            btnMutabakatHasilatDagilimDekontu.Visibility = ModulYonetimi.KasiyerMutabakatlari && !Ayarlar.SadeceAyarlariGoster && KullaniciYetkileri.MutabakatHasilatDagilimDekontu ? BarItemVisibility.Always : BarItemVisibility.Never;
            // The chained assignment computes the condition once and gives all four report buttons
            // the same value. A user holding only KasiyerMutabakatiEkleme,
            // KasiyerMutabakatiGuncelleme or KasiyerMutabakatiSilme sees the page but none of
            // these buttons.
            btnAylikMutabakatRaporu.Visibility = btnGenelSatisToplamlari.Visibility = btnKasiyerAciklariRaporu.Visibility = btnKasaGirisCikisRaporu.Visibility = ModulYonetimi.KasiyerMutabakatlari && !Ayarlar.SadeceAyarlariGoster && KullaniciYetkileri.KasiyerMutabakatiRaporlama ? BarItemVisibility.Always : BarItemVisibility.Never;

            //------------------------------------------------------------
            // Prim Dağılımı
            //------------------------------------------------------------

            rpPrimDagilimlari.Visible = ModulYonetimi.PrimDagilimlari && !Ayarlar.SadeceAyarlariGoster && KullaniciYetkileri.PrimDagilimRaporlari;

            //------------------------------------------------------------
            // Sipariş İşlemleri
            //------------------------------------------------------------
            
            btnSiparisGruplari.Visibility = btnSiparisStoklari.Visibility = !Ayarlar.SadeceAyarlariGoster && KullaniciYetkileri.SiparisGrubuTanimlari ? BarItemVisibility.Always : BarItemVisibility.Never;

            //------------------------------------------------------------
            // Kasa Tanımları
            //------------------------------------------------------------

            btnKasaTanimlari.Visibility = KullaniciYetkileri.KasaTanimlari ? BarItemVisibility.Always : BarItemVisibility.Never;

            //------------------------------------------------------------
            // Ödeme Tipleri
            //------------------------------------------------------------

            btnOdemeTipleri.Visibility = KullaniciYetkileri.OdemeTipleri ? BarItemVisibility.Always : BarItemVisibility.Never;

            //------------------------------------------------------------
            // Prim Tanımları
            //------------------------------------------------------------

            btnDepoPrimTanimlari.Visibility = btnGrupPrimTanimlari.Visibility = KullaniciYetkileri.PrimTanimlari ? BarItemVisibility.Always : BarItemVisibility.Never;

            //------------------------------------------------------------
            // Yetki İşlemleri
            //------------------------------------------------------------

            btnSube.Visibility = btnKullanicilar.Visibility = btnKullaniciYetkileri.Visibility = btnKullaniciYetkiGruplari.Visibility = Ayarlar.AdminKullanici ? BarItemVisibility.Always : BarItemVisibility.Never;

            //------------------------------------------------------------
            // Kasa - Kasa Cari İşlemleri
            //------------------------------------------------------------

            btnIBMCariIslemleri.Visibility = ModulYonetimi.KasayaCariKartAktarimi && Ayarlar.IBMAktif && KullaniciYetkileri.KasayaCariAktarimi ? BarItemVisibility.Always : BarItemVisibility.Never;
            // Both buttons share the module flag and the KasayaCariAktarimi right. They differ
            // only in whether IBMAktif or EnposAktif must be true, so both can be visible at the
            // same time.
            btnEnposCariIslemleri.Visibility = ModulYonetimi.KasayaCariKartAktarimi && Ayarlar.EnposAktif && KullaniciYetkileri.KasayaCariAktarimi ? BarItemVisibility.Always : BarItemVisibility.Never;

            //------------------------------------------------------------
            // Depodaki Stok Miktarları
            //------------------------------------------------------------

            btnGrupBazindaDepoMiktarlari.Visibility = btnStokBazindaDepoMiktarlari.Visibility = KullaniciYetkileri.DepodakiStokMiktarlari ? BarItemVisibility.Always : BarItemVisibility.Never;

            //------------------------------------------------------------
            // Giriş - Çıkış Karşılaştırma Raporu
            //------------------------------------------------------------

            btnGirisCikisKarsilastirma.Visibility = KullaniciYetkileri.GirisCikisKarsilastirma ? BarItemVisibility.Always : BarItemVisibility.Never;

            //------------------------------------------------------------
            // Boş Karttaki Butonların Gruplarını Gizle
            //------------------------------------------------------------

            foreach (RibbonPage RibbonPage in ribbon.Pages)
            {
                // Only pages that are still visible after the rules above are scanned. A page
                // hidden by its own rule keeps whatever group visibility it had before.
                if (RibbonPage.Visible)
                {
                    // Reset for each page, so a total never carries over from the previous page.
                    short SayfadakiButonlarToplami = 0;

                    // Every group is counted again on each call, so a group hidden here on an
                    // earlier call shows again once one of its buttons is granted. A page that no
                    // rule above assigns stays hidden on later calls once it has been hidden here.
                    foreach (RibbonPageGroup Group in RibbonPage.Groups)
                    {
                        // Reset per group. The group's own count decides whether it is visible,
                        // and the same count is then added to the page total.
                        short GruptakiButonlarToplami = 0;

                        // Every link in a group must be a BarButtonItemLink, because the foreach
                        // cast throws for any other link type.
                        foreach (BarButtonItemLink ItemLink in Group.ItemLinks)
                        {
                            // Only BarItemVisibility.Always is counted. An item set to
                            // OnlyInRuntime or OnlyInCustomizing does not keep its group visible.
                            if (ItemLink.Item.Visibility == BarItemVisibility.Always)
                            {
                                GruptakiButonlarToplami++;
                            }
                        }

                        // Example: a group with three links, one of them Always, counts 1 and
                        // stays shown. A group whose two links are both Never counts 0 and is
                        // hidden.
                        Group.Visible = GruptakiButonlarToplami > 0;

                        // The page total is the sum of the visible buttons of its groups.
                        SayfadakiButonlarToplami += GruptakiButonlarToplami;
                    }

                    // Example: groups counting 1 and 0 give a page total of 1, so the page stays
                    // visible with one group hidden. If every group counts 0, the page itself is
                    // hidden.
                    RibbonPage.Visible = SayfadakiButonlarToplami > 0;
                }
            }
        }

        /// <summary>
        /// Rights are applied before SurumDegisiklikleriGoruntule is called, so the ribbon already
        /// matches the user's rights by then.
        /// </summary>
        private void FrmAnaForm_Shown(object sender, EventArgs e)
        {
            YetkileriUygula();
            SurumDegisiklikleriGoruntule();
        }

        /// <summary>
        /// Closing the window goes through the same path as the exit button. The closing is
        /// therefore logged, and the whole application exits rather than only this form.
        /// </summary>
        private void FrmAnaForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            btnCikis_ItemClick(null, null);
        }

        /// <summary>
        /// The log entry is written before Application.Exit, so it is recorded before the forms
        /// start closing.
        /// </summary>
        private void btnCikis_ItemClick(object sender, ItemClickEventArgs e)
        {
            CommonHelper.WriteLog("Ana Form", "Program kapatıldı...");

            Application.Exit();
        }

        /// <summary>
        /// Shown modally, so this handler returns only after the user closes the dialog.
        /// </summary>
        private void btnHakkinda_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmHakkinda f = new FrmHakkinda();

            f.ShowDialog();
        }

        /// <summary>
        /// Starts the support program from the application folder, with the working directory set
        /// to the same folder so that relative paths it opens resolve there.
        /// </summary>
        private void btnUzaktanDestek_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo
                {
                    WorkingDirectory = Application.StartupPath,
                    FileName = "zalsazoCMX.exe",
                    Arguments = "zalsazo"
                });
            }
            catch (FileNotFoundException ex)
            {
                // A FileNotFoundException gets its own message. Any other failure falls to the
                // general handler below, which shows the exception text.
                CommonHelper.WriteLog("Ana Menü Uzaktan Destek Talebi", "Dosya bulunamadı: " + ex.Message);
                XtraMessageBox.Show("Destek programı bulunamadı!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("Ana Menü Uzaktan Destek Talebi", ex.Message);
                XtraMessageBox.Show("Destek programı açılırken hata meydana geldi: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSorunBildir_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // These defaults are kept when the Software key or its subkey is missing. If the
                // subkey exists but lacks a value, GetValue returns null, and string.Format later
                // writes that null as empty text.
                string Company = "BULUNAMADI";
                string Branch = "BULUNAMADI";

                // Opened with write access. OpenSubKey returns null when the key does not exist,
                // and the check below handles that case.
                RegistryKey SoftwareKey = Registry.CurrentUser.OpenSubKey("Software", true);

                if (SoftwareKey != null)
                {
                    RegistryKey existsKey = SoftwareKey.OpenSubKey("ZalsaZo");

                    if (existsKey != null)
                    {
                        Company = (string)existsKey.GetValue("Company");
                        Branch = (string)existsKey.GetValue("Branch");
                        // The subkey is closed after both reads and before its parent key is
                        // closed.
                        existsKey.Close();
                    }
                    SoftwareKey.Close();
                }

                // Builds a page holding one externally hosted script tag. Param1 joins company,
                // branch, the reduced fingerprint and the user's full name as format items {0},
                // {1}, {2} and {5}. Param2 joins the product name and version as {3} and {4}.
                string HtmlIcerigi = string.Format("<script type=\"text/javascript\" FirmaAdi=\"ZALSAZO\" Param1=\"{0} — {1}: {2} — {5}\"  Param2=\"{3} {4}\" src=\"https://alpemix.com/webc/js/index.js\"></script>", Company, Branch, new UniqueValue().ReducedFingerPrintValue, CommonHelper.AssemblyProduct, CommonHelper.AssemblyVersion, Ayarlar.KullaniciAdSoyad);

                string DosyaYolu = Path.Combine(Application.StartupPath, "ZalsaZoChat.html");

                // The file in the application folder is overwritten on every click, so only the
                // latest details are kept.
                File.WriteAllText(DosyaYolu, HtmlIcerigi);

                Process.Start(string.Format("file:///{0}", DosyaYolu.Replace("\\", "/")));
            }
            catch (Exception Ex)
            {
                CommonHelper.WriteLog("Ana Menü Sorun Bildirme", Ex.Message);
                XtraMessageBox.Show("Yardım talebi istenirken hata meydana geldi: " + Ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnLisansAl_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Here ValueControl gets false, whereas the timer passes Ayarlar.DemoVarmi. When it
            // returns true, the purchase button is hidden and the periodic check is switched off.
            if (UniqueValueOperations.ValueControl(false))
            {
                btnLisansAl.Visibility = BarItemVisibility.Never;

                tmrLisansKontrolu.Enabled = false;

                Text = string.Format("{0} v{1}", CommonHelper.AssemblyProduct, CommonHelper.AssemblyVersion.Remove(CommonHelper.AssemblyVersion.Length - 2, 2));
            }
        }

        private void tmrLisansKontrolu_Tick(object sender, EventArgs e)
        {
            // If a tick arrives while an earlier check is still in progress, the flag makes it
            // return at once. No check runs at all in settings-only mode.
            if (lisansKontroluCalisiyor || Ayarlar.SadeceAyarlariGoster)
            {
                return;
            }

            lisansKontroluCalisiyor = true;

            // On timer ticks the return value of the check is ignored.
            UniqueValueOperations.ValueControl(Ayarlar.DemoVarmi);

            lisansKontroluCalisiyor = false;
        }

        private void tmrYetkiKontrolu_Tick(object sender, EventArgs e)
        {
            // Acts only when Ayarlar.YetkiUygulansin equals 1. Rights are reloaded before
            // YetkileriUygula so it sees the new values, and the flag is then set back to 0 so
            // each request is handled once.
            if (Ayarlar.YetkiUygulansin == 1)
            {
                KullaniciYetkileri.YetkileriGetir();

                YetkileriUygula();

                Ayarlar.YetkiUygulansin = 0;
            }
        }

        private void btnSonGuncellemelerRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Single-instance pattern: if a child of this type is already open, it is activated
            // and no second copy is created. The is test also matches subclasses of the form type.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmSonGuncellemelerRaporu)
                {
                    f.Activate();
                    return;
                }
            }

            FrmSonGuncellemelerRaporu Frm = new FrmSonGuncellemelerRaporu();

            // MdiParent is set before Show so the form opens inside this window instead of as a
            // separate top-level window.
            Frm.MdiParent = this;

            Frm.Show();

            // The child is maximized within the MDI client area after it has been shown.
            Frm.WindowState = FormWindowState.Maximized;
        }

        private void btnGirisLoglari_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same reuse pattern as the previous handler, keyed on FrmGirisLoglari.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmGirisLoglari)
                {
                    f.Activate();
                    return;
                }
            }

            FrmGirisLoglari Frm = new FrmGirisLoglari();

            Frm.MdiParent = this;

            Frm.Show();

            Frm.WindowState = FormWindowState.Maximized;
        }

        private void btnIslemLoglari_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same reuse pattern, keyed on FrmIslemLoglari.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmIslemLoglari)
                {
                    f.Activate();
                    return;
                }
            }

            FrmIslemLoglari Frm = new FrmIslemLoglari();

            Frm.MdiParent = this;

            Frm.Show();

            Frm.WindowState = FormWindowState.Maximized;
        }

        private void btnAktarilmayanStokKartlari_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same reuse pattern, keyed on FrmAktarilmayanStokKartlari.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmAktarilmayanStokKartlari)
                {
                    f.Activate();
                    return;
                }
            }

            FrmAktarilmayanStokKartlari Frm = new FrmAktarilmayanStokKartlari();

            Frm.MdiParent = this;

            Frm.Show();

            Frm.WindowState = FormWindowState.Maximized;
        }

        private void btnGrupBazindaSiparisler_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The reuse check is keyed on FrmSiparisMiktarlari, which is the form this button
            // opens.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmSiparisMiktarlari)
                {
                    f.Activate();
                    return;
                }
            }

            FrmSiparisMiktarlari Frm = new FrmSiparisMiktarlari();

            Frm.MdiParent = this;

            Frm.Show();

            Frm.WindowState = FormWindowState.Maximized;
        }

        private void btnTopluFiyatDegisikligi_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same reuse pattern, keyed on FrmTopluFiyatDegisikligi, the form whose button
            // visibility is set in YetkileriUygula.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmTopluFiyatDegisikligi)
                {
                    f.Activate();
                    return;
                }
            }

            FrmTopluFiyatDegisikligi Frm = new FrmTopluFiyatDegisikligi();

            Frm.MdiParent = this;

            Frm.Show();

            Frm.WindowState = FormWindowState.Maximized;
        }

        private void btnEvrakFiyatDegisikligi_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same reuse pattern, keyed on FrmEvrakFiyatDegisikligi.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmEvrakFiyatDegisikligi)
                {
                    f.Activate();
                    return;
                }
            }

            FrmEvrakFiyatDegisikligi Frm = new FrmEvrakFiyatDegisikligi();

            Frm.MdiParent = this;

            Frm.Show();

            Frm.WindowState = FormWindowState.Maximized;
        }

        private void btnTarihBazindaCariHareketleri_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same reuse pattern, keyed on FrmTarihBazindaCariHareketleri.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmTarihBazindaCariHareketleri)
                {
                    f.Activate();
                    return;
                }
            }

            FrmTarihBazindaCariHareketleri Frm = new FrmTarihBazindaCariHareketleri();

            Frm.MdiParent = this;

            Frm.Show();

            Frm.WindowState = FormWindowState.Maximized;
        }

        private void btnSrmMerkeziMasrafRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same reuse pattern, keyed on FrmSrmMerkeziMasrafRaporu.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmSrmMerkeziMasrafRaporu)
                {
                    f.Activate();
                    return;
                }
            }

            FrmSrmMerkeziMasrafRaporu Frm = new FrmSrmMerkeziMasrafRaporu();

            Frm.MdiParent = this;

            Frm.Show();

            Frm.WindowState = FormWindowState.Maximized;
        }

        private void btnStokKartlariRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same reuse pattern, keyed on FrmStokKartlariRaporu.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmStokKartlariRaporu)
                {
                    f.Activate();
                    return;
                }
            }

            FrmStokKartlariRaporu Frm = new FrmStokKartlariRaporu();

            Frm.MdiParent = this;

            Frm.Show();

            Frm.WindowState = FormWindowState.Maximized;
        }

        private void btnBugunGuncellenenStoklar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike the other report buttons, any earlier copy is closed rather than reused, so
            // each click rebuilds the report for the current server day. MdiChildren returns an
            // array, so closing forms inside the loop does not disturb the iteration.
            foreach (Form f in MdiChildren)
            {
                // Viewers are matched by Tag because the same viewer class may hold other reports.
                // Tag is checked for null first, since calling ToString on a missing Tag would
                // throw.
                if (f is FrmRaporGoruntuleyici && f.Tag!=null && f.Tag.ToString() == "BUGUN_EKLENEN_STOKLAR")
                {
                    f.Close();
                }
            }

            // The wait cursor is set, and DoEvents lets the window repaint before the slower
            // report setup begins.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            try
            {
                BugunGuncellenenStoklar Report = new BugunGuncellenenStoklar();
                // The report logs on using a builder parsed from the BraneRio connection string.
                SqlConnectionStringBuilder Baglanti = new SqlConnectionStringBuilder(Ayarlar.BraneRioConnStr);

                //Raporu bağla
                CommonHelper.CRApplyLogOnInfo(Report, Baglanti);

                //@SysVeritabaniAdi
                Report.ParameterFields["@SysVeritabaniAdi"].CurrentValues.Clear();
                // Each parameter's current values are cleared before one discrete value is added,
                // so every parameter ends up holding exactly one value.
                ParameterDiscreteValue SysVeritabaniAdi = new ParameterDiscreteValue();
                SysVeritabaniAdi.Value = Ayarlar.MikroSysVeritabaniAdi;
                Report.ParameterFields["@SysVeritabaniAdi"].CurrentValues.Add(SysVeritabaniAdi);

                //@VeritabaniKodu
                Report.ParameterFields["@VeritabaniKodu"].CurrentValues.Clear();
                ParameterDiscreteValue VeritabaniKodu = new ParameterDiscreteValue();
                VeritabaniKodu.Value = Ayarlar.VeritabaniKodu;
                Report.ParameterFields["@VeritabaniKodu"].CurrentValues.Add(VeritabaniKodu);

                //@DepoNo
                Report.ParameterFields["@DepoNo"].CurrentValues.Clear();
                ParameterDiscreteValue DepoNo = new ParameterDiscreteValue();
                // The depot parameter is fixed at 0 for this report.
                DepoNo.Value = 0;
                Report.ParameterFields["@DepoNo"].CurrentValues.Add(DepoNo);

                //@BaslangicTarihi
                Report.ParameterFields["@BaslangicTarihi"].CurrentValues.Clear();
                ParameterDiscreteValue BaslangicTarihi = new ParameterDiscreteValue();
                // The start of the range is the server's day, fetched with the same argument as
                // the end below.
                BaslangicTarihi.Value = SqlHelper.GetServerToday(true);
                Report.ParameterFields["@BaslangicTarihi"].CurrentValues.Add(BaslangicTarihi);

                //@BitisTarihi
                Report.ParameterFields["@BitisTarihi"].CurrentValues.Clear();
                ParameterDiscreteValue BitisTarihi = new ParameterDiscreteValue();
                // The end is one millisecond before the start plus one day. A start at
                // 00:00:00.000 therefore gives an end of 23:59:59.999 on the same day.
                BitisTarihi.Value = SqlHelper.GetServerToday(true).AddDays(1).AddMilliseconds(-1);
                Report.ParameterFields["@BitisTarihi"].CurrentValues.Add(BitisTarihi);

                //SirketIsmi
                Report.ParameterFields["SirketIsmi"].CurrentValues.Clear();
                ParameterDiscreteValue SirketIsmi = new ParameterDiscreteValue();
                SirketIsmi.Value = Ayarlar.SirketIsmi;
                Report.ParameterFields["SirketIsmi"].CurrentValues.Add(SirketIsmi);

                //Kriterler
                Report.ParameterFields["Kriterler"].CurrentValues.Clear();
                ParameterDiscreteValue Kriterler = new ParameterDiscreteValue();
                Kriterler.Value = "(BUGÜN EKLENEN VE GÜNCELLENEN STOK KARTLARI)";
                Report.ParameterFields["Kriterler"].CurrentValues.Add(Kriterler);

                // The title passed here matches the Kriterler text set just above.
                FrmRaporGoruntuleyici Frm = new FrmRaporGoruntuleyici("BUGÜN EKLENEN VE GÜNCELLENEN STOK KARTLARI", false);

                // This Tag is the value the loop at the top of this method matches when it closes
                // this viewer on the next click.
                Frm.Tag = "BUGUN_EKLENEN_STOKLAR";

                Frm.MdiParent = this;

                // The report source is attached before Show, so the viewer has the report when it
                // first appears.
                Frm.crystalReportViewer1.ReportSource = Report;

                Application.DoEvents();

                Frm.Show();

                Frm.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                // Restores the default cursor before the error box is shown. The failure is also
                // written to the log below.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Rapor oluşturulurken hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("btnBugunGuncellenenStoklar_Click()", string.Format("HATA : {0}", ex.Message));
            }
        }

        private void btnStokBazindaDepoMiktarlari_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same reuse pattern, keyed on FrmDepodakiStokMiktarlari. Its button shares the
            // DepodakiStokMiktarlari right with the group-based one below.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmDepodakiStokMiktarlari)
                {
                    f.Activate();
                    return;
                }
            }

            FrmDepodakiStokMiktarlari Frm = new FrmDepodakiStokMiktarlari();

            Frm.MdiParent = this;

            Frm.Show();

            Frm.WindowState = FormWindowState.Maximized;
        }

        private void btnGrupBazindaDepoMiktarlari_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same reuse pattern, keyed on FrmDepodakiStokMiktarlariGrup.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmDepodakiStokMiktarlariGrup)
                {
                    f.Activate();
                    return;
                }
            }

            FrmDepodakiStokMiktarlariGrup Frm = new FrmDepodakiStokMiktarlariGrup();

            Frm.MdiParent = this;

            Frm.Show();

            Frm.WindowState = FormWindowState.Maximized;
        }

        private void btnStokEnflasyonRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same reuse pattern, keyed on FrmStokEnflasyonRaporu.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmStokEnflasyonRaporu)
                {
                    f.Activate();
                    return;
                }
            }

            FrmStokEnflasyonRaporu Frm = new FrmStokEnflasyonRaporu();

            Frm.MdiParent = this;

            Frm.Show();

            Frm.WindowState = FormWindowState.Maximized;
        }

        private void btnHareketGormeyenStoklar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same reuse pattern, keyed on FrmHareketGormeyenStoklar.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmHareketGormeyenStoklar)
                {
                    f.Activate();
                    return;
                }
            }

            FrmHareketGormeyenStoklar Frm = new FrmHareketGormeyenStoklar();

            Frm.MdiParent = this;

            Frm.Show();

            Frm.WindowState = FormWindowState.Maximized;
        }

        private void btnGirisCikisKarsilastirma_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same reuse pattern, keyed on FrmGirisCikisKarsilastirma. Its button is shown only
            // with the GirisCikisKarsilastirma right.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmGirisCikisKarsilastirma)
                {
                    f.Activate();
                    return;
                }
            }

            FrmGirisCikisKarsilastirma Frm = new FrmGirisCikisKarsilastirma();

            Frm.MdiParent = this;

            Frm.Show();

            Frm.WindowState = FormWindowState.Maximized;
        }

        private void btnGrupSatislariRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same reuse pattern, keyed on FrmGrupSatislariRaporu.
            foreach (Form f in MdiChildren)
            {
                if (f is FrmGrupSatislariRaporu)
                {
                    f.Activate();
                    return;
                }
            }

            FrmGrupSatislariRaporu Frm = new FrmGrupSatislariRaporu();

            Frm.MdiParent = this;

            Frm.Show();

            Frm.WindowState = FormWindowState.Maximized;
        }
    }
}
