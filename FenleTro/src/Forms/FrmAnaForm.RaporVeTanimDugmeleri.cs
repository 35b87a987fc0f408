/*
 * Opens report, definition, user-management and settings screens from ribbon buttons inside this
 * MDI main window, and reloads print template files into the database. Nearly every handler
 * follows one pattern: it scans MdiChildren for an open form of the target type, activates it and
 * returns if one is found, and otherwise creates the form, parents it to this window and shows it,
 * most often maximized. This keeps one instance per form type. Two report handlers share a single
 * form type and tell their instances apart by a Tag string. Two print-parameter handlers skip the
 * scan and open a new child on every click, and one opens its form modally. The template reload
 * handler reads each active row's file path, writes the file's bytes back to that row and marks
 * the matching branch rows as unsynced.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using FenleTro.Classes;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;



namespace FenleTro.Forms
{
    public partial class FrmAnaForm : RibbonForm
    {
        #region Evrak Raporlari

        /// <summary>
        /// Ribbon click handler for the stock sales report; like most handlers in this file it
        /// brings an open instance to the front instead of creating a second one.
        /// </summary>
        void btnStokSatislariRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            // MdiChildren holds only forms whose MdiParent is this window, so the scan never finds
            // modal dialogs or forms shown elsewhere; with no children open the loop does nothing
            // and a new form is created.
            foreach (Form item in this.MdiChildren)
            {
                // The is test also matches subclasses of the target type, so an open form derived
                // from it would be activated in its place.
                if (item is FrmStokSatislariRaporu)
                {
                    // Activate brings the existing child to the front with whatever filters and
                    // data it already shows; the return stops a second instance from being
                    // created.
                    item.Activate();
                    return;
                }
            }

            // Reached only when no matching child was found, so this handler never opens a second
            // instance of this form type.
            Form frm = new FrmStokSatislariRaporu();
            // Setting MdiParent before Show makes the form open inside this window's client area
            // and puts it in MdiChildren, which is the collection later clicks scan.
            frm.MdiParent = this;
            frm.Show();
            // Here the window is maximized after Show; the handlers in the last report region set
            // the same value in an object initializer before Show instead.
            frm.WindowState = FormWindowState.Maximized;

        }

        /// <summary>
        /// Opens or focuses the weekly and daily sales form with the same single-instance scan.
        /// </summary>
        void btnHaftalikGunlukSatisRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmHaftalikGunlukSatislar)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmHaftalikGunlukSatislar();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;

        }

        /// <summary>
        /// The general POS sales button works with FrmGrupPosSatislariRaporu; the type tested in
        /// the scan and the type created must be the same, or every click would add another child.
        /// </summary>
        void btnGenelPosSatisRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmGrupPosSatislariRaporu)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmGrupPosSatislariRaporu();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;

        }

        /// <summary>
        /// Stock-based POS sales report, opened once and reused on later clicks.
        /// </summary>
        void btnStokPosSatisRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmStokPosSatislariRaporu)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmStokPosSatislariRaporu();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Daily POS sales totals, using the activate-or-create flow.
        /// </summary>
        private void btnGunlukPosSatisToplamlari_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmGunlukPosSatisToplamlari)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmGunlukPosSatisToplamlari();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Daily POS tax totals, using the same flow.
        /// </summary>
        private void btnGunlukPosVergiToplamlari_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmGunlukPosVergiToplamlari)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmGunlukPosVergiToplamlari();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// The service and expense profitability button opens FrmGunlukSatisKarlilikRaporu3, the
        /// third of the numbered daily profitability forms; each numbered form is its own type and
        /// is tracked separately.
        /// </summary>
        private void btnSatisHizmetMasrafKarlilikRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmGunlukSatisKarlilikRaporu3)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmGunlukSatisKarlilikRaporu3();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// First numbered daily profitability form. Because the numbered forms are distinct types,
        /// having one of them open does not stop another from opening.
        /// </summary>
        private void btnGunlukSatisKarlilikRaporu1_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmGunlukSatisKarlilikRaporu1)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmGunlukSatisKarlilikRaporu1();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Second numbered daily profitability form, with its own single-instance check.
        /// </summary>
        private void btnGunlukSatisKarlilikRaporu2_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmGunlukSatisKarlilikRaporu2)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmGunlukSatisKarlilikRaporu2();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Department profitability report. FrmReyonSatisKarlilikRaporu2 is a separate type, so
        /// both department reports can be open at the same time.
        /// </summary>
        private void btnReyonSatisKarlilikRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmReyonSatisKarlilikRaporu)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmReyonSatisKarlilikRaporu();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Customer profitability report, reused if it is already open.
        /// </summary>
        private void btnMusteriSatisKarlilikRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmMusteriSatisKarlilikRaporu)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmMusteriSatisKarlilikRaporu();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Seller profitability report, reused if it is already open.
        /// </summary>
        private void btnSaticiSatisKarlilikRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmSaticiSatisKarlilikRaporu)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmSaticiSatisKarlilikRaporu();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Stock profitability report, reused if it is already open.
        /// </summary>
        private void btnStokSatisKarlilikRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmStokSatisKarlilikRaporu)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmStokSatisKarlilikRaporu();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Second department profitability report, tracked independently of the first.
        /// </summary>
        private void btnReyonSatisKarlilikRaporu2_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmReyonSatisKarlilikRaporu2)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmReyonSatisKarlilikRaporu2();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Document profit analysis, the last handler of the document reports, using the same flow.
        /// </summary>
        private void btnEvrakKarAnalizi_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmEvrakKarAnalizi)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmEvrakKarAnalizi();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }
        #endregion

        #region Kasiyer Mutabakatlar

        /// <summary>
        /// Cashier reconciliation screen, one instance at a time.
        /// </summary>
        private void btnKasiyerMutabakatlari_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmKasiyerMutabakatlari)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmKasiyerMutabakatlari();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Revenue distribution voucher for reconciliations, one instance at a time.
        /// </summary>
        private void btnMutabakatHasilatDagilimDekontu_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmMutabakatHasilatDagilimDekontu)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmMutabakatHasilatDagilimDekontu();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Cashier shortage report. It is one of two forms in this file whose constructor also
        /// receives the main form.
        /// </summary>
        private void btnKasiyerAciklariRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmKasiyerAciklariRaporu)
                {
                    item.Activate();
                    return;
                }
            }

            // Passing this gives the report a reference to the main form through its constructor,
            // separately from the MdiParent set on the next line.
            Form frm = new FrmKasiyerAciklariRaporu(this);
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        #endregion

        #region Kasa Raporlari

        /// <summary>
        /// Cash totals report, with the usual single-instance check.
        /// </summary>
        private void btnNakitToplamlari_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmNakitToplamlariRaporu)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmNakitToplamlariRaporu();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Cash register in and out report, with the usual single-instance check.
        /// </summary>
        private void btnKasaGirisCikisRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmKasaGirisCikisRaporu)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmKasaGirisCikisRaporu();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        #endregion

        #region Cari Raporlari

        /// <summary>
        /// Monthly account reconciliation report.
        /// </summary>
        private void btnAylikMutabakatRaporu_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmAylikMutabakatRaporu)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmAylikMutabakatRaporu();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        #endregion

        #region Menu Performansi

        /// <summary>
        /// General sales totals. Like the cashier shortage report, its constructor receives the
        /// main form.
        /// </summary>
        private void btnGenelSatisToplamlari_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmGenelSatisToplamlari)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmGenelSatisToplamlari(this);
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Group bonus amounts report.
        /// </summary>
        private void btnGrupPrimTutarlari_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmGrupPrimTutarlari)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmGrupPrimTutarlari();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Warehouse bonus amounts report.
        /// </summary>
        private void btnDepoPrimTutarlari_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmDepoPrimTutarlari)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmDepoPrimTutarlari();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        #endregion

        #region Yonetim Menusu

        /// <summary>
        /// Password change screen. It is reused like the others but its WindowState is never set,
        /// so it opens at the size the form itself defines.
        /// </summary>
        private void btnSifreDegistirme_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmSifreDegistirme)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmSifreDegistirme();
            frm.MdiParent = this;
            frm.Show();

        }

        /// <summary>
        /// Branch definitions, maximized.
        /// </summary>
        private void btnSube_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmSube)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmSube();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// User list, maximized.
        /// </summary>
        private void btnKullanicilar_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmKullanicilar)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmKullanicilar();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// User permission groups, maximized.
        /// </summary>
        private void btnKullaniciYetkiGruplari_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmKullaniciYetkiGruplari)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmKullaniciYetkiGruplari();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Individual user permissions, maximized.
        /// </summary>
        private void btnKullaniciYetkileri_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmKullaniciYetkileri)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmKullaniciYetkileri();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        #endregion

        #region Tanimlar

        /// <summary>
        /// Order group definitions.
        /// </summary>
        private void btnSiparisGruplari_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmSiparisGruplari)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmSiparisGruplari();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Order stock definitions.
        /// </summary>
        private void btnSiparisStoklari_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmSiparisStoklari)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmSiparisStoklari();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        #endregion

        #region Ayarlar

        /// <summary>
        /// Cash register definitions.
        /// </summary>
        private void btnKasaTanimlari_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmKasaTanimlari)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmKasaTanimlari();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Payment type definitions.
        /// </summary>
        private void btnOdemeTipleri_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmOdemeTipleri)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmOdemeTipleri();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }
        
        /// <summary>
        /// The group bonus definitions button opens FrmGrupPrimEslestirmeleri, so that is the type
        /// the scan has to test.
        /// </summary>
        private void btnGrupPrimTanimlari_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmGrupPrimEslestirmeleri)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmGrupPrimEslestirmeleri();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// The warehouse bonus definitions button opens FrmDepoPrimEslestirmeleri, which is the
        /// type checked in the scan.
        /// </summary>
        private void btnDepoPrimTanimlari_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmDepoPrimEslestirmeleri)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmDepoPrimEslestirmeleri();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Maintenance screen, reused if open and not maximized.
        /// </summary>
        private void btnBakim_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmBakim)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmBakim();
            frm.MdiParent = this;
            frm.Show();
        }

        /// <summary>
        /// There is no MdiChildren scan here, so each click adds another FrmYazdirmaParametreleri
        /// child, shown at its own size.
        /// </summary>
        private void btnYazdirmaParametreleri_ItemClick(object sender, ItemClickEventArgs e)
        {

            Form frm = new FrmYazdirmaParametreleri();
            frm.MdiParent = this;
            frm.Show();


        }

        /// <summary>
        /// Also has no scan: every click opens a new FrmEvrakYazdirmaParametreleri child.
        /// </summary>
        private void btnEvrakYazdirmaParametreleri_ItemClick(object sender, ItemClickEventArgs e)
        {

            Form frm = new FrmEvrakYazdirmaParametreleri();
            frm.MdiParent = this;
            frm.Show();


        }

        /// <summary>
        /// ShowDialog blocks until the form closes and keeps it outside MdiChildren. A form shown
        /// modally is not disposed when it closes, so Dispose releases it once the dialog returns.
        /// </summary>
        private void btnSubeYazdirmaParametreleri_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmSubeYazdirmaParametreleri frm = new FrmSubeYazdirmaParametreleri();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Asks for confirmation, then reloads the template file of every active print parameter
        /// row from disk into the database. Rows whose file is missing are logged and skipped, and
        /// any other error aborts the whole run.
        /// </summary>
        private void btnTasarimlariYukle_ItemClick(object sender, ItemClickEventArgs e)
        {
            // If the user answers No, the cancel notice at the end is shown and no query runs.
            DialogResult result = MessageBox.Show(" Tüm taslak dosyaları tekrar veritabanına yüklenecektir, devam edilsin mi?",
                             "Uyarı", MessageBoxButtons.YesNo,
                             MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                try
                {
                    // Only rows with Durum = 1 are reloaded. Each row supplies the ID to update
                    // and the path on disk of its template file.
                    string sqlCommand = @"SELECT YazdirmaParametreID,TaslakDosyaYolu
                                       FROM YAZDIRMA_PARAMETRELERI
                                       WHERE Durum = 1";
                    // Tables[0] is the only result set of the query. With no active rows the loop
                    // is skipped and the success message is still shown.
                    DataTable dt = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, sqlCommand).Tables[0];

                    // Set by any row whose file is missing, so the warning appears once after the
                    // loop rather than once per file.
                    bool fileNotfound = false;
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Declared outside the inner try so the catch can log the path of the file
                        // that failed.
                        string taslakDosyaName = string.Empty;
                        try
                        {
                            // Convert.ToInt32 throws on a DBNull or non-numeric ID. That is not a
                            // file exception, so it passes the inner filter and ends in the outer
                            // catch.
                            int yazdirmaParametreID = Convert.ToInt32(dr["YazdirmaParametreID"]);
                            taslakDosyaName = Convert.ToString(dr["TaslakDosyaYolu"]);



                            // The whole file is read into memory and stored unchanged. A missing
                            // file or folder throws here before either UPDATE runs, so that row
                            // keeps its old template and sync flags.
                            byte[] buffer = File.ReadAllBytes(taslakDosyaName);

                            string query = "Update YAZDIRMA_PARAMETRELERI Set Taslak=@Taslak Where YazdirmaParametreID=@YazdirmaParametreID ";
                            // CreateParameters sizes the parameter list on the connection helper
                            // before AddParameters fills its slots by index. The count 2 matches
                            // the indexes 0 and 1 used next, and ExecuteNonQuery uses this list
                            // because no parameters are passed to it.
                            SqlHelper.BraneRioConn.CreateParameters(2);
                            SqlHelper.BraneRioConn.AddParameters(0, "@YazdirmaParametreID", yazdirmaParametreID);
                            SqlHelper.BraneRioConn.AddParameters(1, "@Taslak", buffer);
                            SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, query);

                            // After the new template is stored, every branch row pointing at this
                            // parameter gets Synced=0, flagging it as not synced with the new
                            // content.
                            query = "Update SUBE_YAZDIRMA_PARAMETRELERI Set Synced=0 Where Fk_YazdirmaParametresi=@YazdirmaParametreID ";
                            // The list is sized again, this time for the single parameter of this
                            // statement, before that parameter is added at index 0.
                            SqlHelper.BraneRioConn.CreateParameters(1);
                            SqlHelper.BraneRioConn.AddParameters(0, "@YazdirmaParametreID", yazdirmaParametreID);
                            SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, query);
                        }
                        catch (Exception dosyaHatasi) when (dosyaHatasi is FileNotFoundException || dosyaHatasi is DirectoryNotFoundException)
                        {
                            // The filter handles only a missing file or directory, and the loop
                            // goes on with the next row. For example, with three rows where the
                            // second path is missing, rows one and three are updated, one log
                            // entry is written and the flag becomes true.
                            fileNotfound = true;
                            // Records which path failed so the template can be found and
                            // corrected.
                            CommonHelper.WriteLog("btnTasarimlariYukle()", string.Format("Taslak dosyası bulunamadı : {0}", taslakDosyaName));
                        }


                    }

                    // Shown whenever the loop finishes, even if some files were missing; in that
                    // case the warning below follows it.
                    MessageBox.Show("İşlem Başarılı.Tüm dosyalar veritabanına yüklendi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (fileNotfound)
                    {
                        MessageBox.Show("Bulunamayan taslak dosyası var. Lütfen taslak dosyanızı kontrol ediniz."
                                         , "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                }
                catch (Exception)
                {

                    // Any other failure, such as a database error or a bad ID, shows this message
                    // and is then rethrown, so the exception carries on past this event handler.
                    MessageBox.Show("Taslak dosyaları veritabanına yüklenemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    throw;
                }
            }
            else if (result == DialogResult.No)
            {
                // Shown only for No; any other dialog result leads to no message.
                MessageBox.Show("İşlem iptal edildi.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region Raporlar

        /// <summary>
        /// Fire analysis selection. MdiParent and WindowState are set in the object initializer, so
        /// the form is already maximized when Show runs.
        /// </summary>
        private void btnFireAnalizi_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmFireAnalizSecimi)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmFireAnalizSecimi() { MdiParent = this, WindowState = FormWindowState.Maximized };
            frm.Show();
        }

        /// <summary>
        /// Sales and returns comparison chart selection, using the initializer style.
        /// </summary>
        private void btnSatisKarsilastirmaGrafik_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmSatisIadeKarsilastirmaGrafikSecim)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmSatisIadeKarsilastirmaGrafikSecim() { MdiParent = this, WindowState = FormWindowState.Maximized };
            frm.Show();
        }

        /// <summary>
        /// Incoming and outgoing comparison chart selection.
        /// </summary>
        private void btnGirisCikisKarsilastirmaGrafik_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmGirisCikisKarsilastirmaGrafikSecim)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmGirisCikisKarsilastirmaGrafikSecim() { MdiParent = this, WindowState = FormWindowState.Maximized };
            frm.Show();
        }

        /// <summary>
        /// Net sales quantity and amount comparison selection.
        /// </summary>
        private void btnNetSatisKarsilastirma_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmNetSatisMiktariveTutariKarsilastirmaSecim)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmNetSatisMiktariveTutariKarsilastirmaSecim() { MdiParent = this, WindowState = FormWindowState.Maximized };
            frm.Show();
        }

        /// <summary>
        /// Branch comparison selection.
        /// </summary>
        private void btnSubeKarsilastirma_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmSubeKarsilastirmaSecim)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmSubeKarsilastirmaSecim() { MdiParent = this, WindowState = FormWindowState.Maximized };
            frm.Show();
        }

        /// <summary>
        /// The fire report and the count-difference report share FrmSaticiBazliFireRaporu. The type
        /// alone cannot tell them apart, so the scan also compares the Tag string.
        /// </summary>
        private void btnFireRaporuCariBazli_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                // Tag is checked for null before ToString, so an instance of this type without a
                // Tag is skipped instead of throwing. With only a SAYIM_FARKI instance open, this
                // button finds no match and opens a FIRE one, leaving two instances of the type.
                if (item is FrmSaticiBazliFireRaporu && item.Tag != null && item.Tag.ToString() == "FIRE")
                {
                    item.Activate();
                    return;
                }
            }

            // The enum value passed to the constructor selects the kind of report, and the Tag
            // holds the string the scan compares. Both must stay paired, or the scan would not
            // find this instance again.
            Form frm = new FrmSaticiBazliFireRaporu(Classes.FireSayimFarki.Fire) { MdiParent = this, Tag = "FIRE", WindowState = FormWindowState.Maximized };
            frm.Show();
        }

        /// <summary>
        /// Count-difference counterpart of the fire report, matched by the SAYIM_FARKI tag.
        /// </summary>
        private void btnSayimFarkiRaporuCariBazli_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmSaticiBazliFireRaporu && item.Tag != null && item.Tag.ToString() == "SAYIM_FARKI")
                {
                    item.Activate();
                    return;
                }
            }

            // SayimFarki is paired with the SAYIM_FARKI tag, just as Fire is paired with FIRE
            // above.
            Form frm = new FrmSaticiBazliFireRaporu(Classes.FireSayimFarki.SayimFarki) { MdiParent = this, Tag = "SAYIM_FARKI", WindowState = FormWindowState.Maximized };
            frm.Show();
        }

        /// <summary>
        /// General settings, reused if open. Only MdiParent is set, so the form keeps its own
        /// window state.
        /// </summary>
        private void btnGenelAyarlar_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item is FrmGeneralSettings)
                {
                    item.Activate();
                    return;
                }
            }

            Form frm = new FrmGeneralSettings() { MdiParent = this };
            frm.Show();
        }

        #endregion
    }
}
