/*
 * Shows a ready-made DataTable of stock movements in a read-only grid, hiding or grouping columns
 * according to an operation type given to the constructor. Unit prices, margins and waste ratios
 * for group rows and some footer cells are built in CustomSummaryCalculate, which adds raw amounts
 * and quantities into form fields over the Start, Calculate and Finalize phases and divides only
 * at the end, so each result is weighted by quantity. An allCollapsed flag is set by the expand
 * and collapse buttons and the GroupRowExpanded event, and it decides whether printing and PDF
 * export expand every group. The grid's right-click menu is replaced with save and reset layout
 * entries, which go through CommonHelper under the form name with "Frm" removed.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using FenleTro.Classes;
using System;
using System.Data;
using System.Windows.Forms;

namespace FenleTro.Forms
{
    public partial class FrmFireAnalizRaporu : XtraForm
    {
        /// <summary>
        /// Chooses the column layout in Listele and whether groups are expanded in the Shown
        /// handler; only 0 to 3 are handled, and any other value leaves the designer layout as it
        /// is.
        /// </summary>
        private readonly int _islemTipi;

        /// <summary>
        /// Running totals shared by several custom group summaries. Each branch resets only the
        /// fields it uses in its Start phase, so a correct result needs one item's Start, Calculate
        /// and Finalize to run without another item's phases in between.
        /// </summary>
        public double _GrupAlisTutari = 0;
        public double _GrupAlisMiktari = 0;
        public double _GrupSatisMiktari = 0;
        public double _GrupSatisTutari = 0;
        public double _GrupFire = 0;
        public double _GrupFireTutari = 0;
        /// <summary>
        /// Used only by the footer total of FireOrani, kept apart from the group fields so the two
        /// passes do not reset each other's sums.
        /// </summary>
        public double _TotalAlisMiktari = 0;
        public double _TotalFire = 0;

        /// <summary>
        /// True after "Tümünü Kapat" until a group is expanded again; printing and export pass its
        /// negation to OptionsPrint.ExpandAllGroups.
        /// </summary>
        private bool allCollapsed;

        /// <summary>
        /// InitializeComponent has to run first, because Listele sets visibility and grouping on
        /// the designer's columns. The layout key is the form Name with every "Frm" removed, so
        /// "FrmFireAnalizRaporu" becomes "FireAnalizRaporu"; the layout is saved right after
        /// Listele and then restored under that same key.
        /// </summary>
        public FrmFireAnalizRaporu(int islemTipi, DataTable dataTable)
        {
            InitializeComponent();
            _islemTipi = islemTipi;
            Listele(dataTable);
            CommonHelper.SaveLayoutToXml(gvRapor, Name.Replace("Frm", String.Empty),true);
            CommonHelper.RestoreLayoutFromXmlFile(gvRapor, Name.Replace("Frm", String.Empty),false);
        }

        /// <summary>
        /// Type 0 shows stock columns only. Type 1 also shows the separate depot number and name.
        /// Type 2 groups by the combined stock description. Type 3 groups by the combined depot
        /// description. The expand and collapse buttons stay visible only for the two grouped
        /// types.
        /// </summary>
        private void Listele(DataTable dataTable)
        {
            try
            {
                if (_islemTipi == 0)
                {
                    clmStokKoduStokIsmi.Visible = false;
                    clmDepoNoDepoAdi.Visible = false;
                    clmDepoNo.Visible = false;
                    clmDepoAdi.Visible = false;
                    btnTumunuKapat.Visible = false;
                    btnTümünüAc.Visible = false;
                }
                else if (_islemTipi == 1)
                {
                    clmStokKoduStokIsmi.Visible = false;
                    clmDepoNoDepoAdi.Visible = false;
                    btnTumunuKapat.Visible = false;
                    btnTümünüAc.Visible = false;
                }
                else if (_islemTipi == 2)
                {
                    // Grouping by the combined description makes the group header carry the stock
                    // code and name, so the separate columns are hidden. The net profit columns
                    // are also dropped in this view.
                    clmStokKoduStokIsmi.GroupIndex = 0;
                    clmDepoNoDepoAdi.Visible = false;
                    clmStokKodu.Visible = false;
                    clmStokIsmi.Visible = false;
                    clmNetKarTutari.Visible = false;
                    clmOrtalamaNetKarYuzdesi.Visible = false;
                }
                else if (_islemTipi == 3)
                {
                    // Same idea for depots: the group header names the depot, so its number and
                    // name columns are hidden.
                    clmDepoNoDepoAdi.GroupIndex = 0;
                    clmStokKoduStokIsmi.Visible = false;
                    clmDepoNo.Visible = false;
                    clmDepoAdi.Visible = false;
                    clmNetKarTutari.Visible = false;
                    clmOrtalamaNetKarYuzdesi.Visible = false;
                }

                // The data source is bound after the columns are set up. If anything above throws,
                // the message box appears and the grid stays unbound.
                gcRapor.DataSource = dataTable;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Listeleme sırasında hata meydana geldi. Hata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Raised only for items of type Custom: every custom group item, plus the footer totals of
        /// FireOrani and OrtalamaNetKarYuzdesi. The two blocks below take separate cases. The first
        /// handles only the FireOrani footer. The second handles all group items and the
        /// OrtalamaNetKarYuzdesi footer, because its condition is an OR.
        /// </summary>
        private void gvRapor_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            // En üstteki toplam satırı gösterim yerine formülsel fire oranı gösteriyor..
            if (e.IsTotalSummary && ((GridSummaryItem)e.Item).FieldName == "FireOrani")
            {
                if (e.SummaryProcess == CustomSummaryProcess.Start)
                {
                    _TotalFire = 0;
                    _TotalAlisMiktari = 0;
                }
                else if (e.SummaryProcess == CustomSummaryProcess.Calculate)
                {
                    // Example: two rows with Fire 2 and 3 and GirisMiktari 40 and 60 give 5 / 100
                    // * 100 = 5, rather than the average of the per-row ratios.
                    _TotalFire += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "Fire"));
                    _TotalAlisMiktari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "GirisMiktari"));
                }
                else if (e.SummaryProcess == CustomSummaryProcess.Finalize)
                {
                    // If nothing came in, the ratio is shown as 0 instead of dividing by zero.
                    e.TotalValue = _TotalAlisMiktari == 0 ? 0 : _TotalFire / _TotalAlisMiktari * 100;
                    e.TotalValueReady = true;
                }
            }

            // Gruplarda formülsel oranlar gösteriliyor.. The footer's net margin uses the same
            // formula over all rows.
            if (e.IsGroupSummary || ((GridSummaryItem)e.Item).FieldName == "OrtalamaNetKarYuzdesi")
            {
                // The group items for GirisBirimFiyati, CikisBirimFiyati, OrtalamaBrutKarYuzdesi,
                // BrutKarTutari and NetKarTutari are tied to no column. They appear only as the
                // text of group rows and are identified here by field name alone.
                string fieldName = ((GridSummaryItem)e.Item).FieldName;

                // Weighted average purchase price: 400 TL over 80 units gives 5, even when the
                // rows themselves have different unit prices.
                if (fieldName == "GirisBirimFiyati")
                {
                    if (e.SummaryProcess == CustomSummaryProcess.Start)
                    {
                        _GrupAlisTutari = 0;
                        _GrupAlisMiktari = 0;
                        return;
                    }
                    else if (e.SummaryProcess == CustomSummaryProcess.Calculate)
                    {
                        _GrupAlisTutari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "GirisTutari"));
                        _GrupAlisMiktari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "GirisMiktari"));
                        return;
                    }
                    else if (e.SummaryProcess == CustomSummaryProcess.Finalize)
                    {
                        // A group with no incoming quantity gets 0 rather than a division by zero.
                        e.TotalValue = _GrupAlisMiktari == 0 ? 0 : _GrupAlisTutari / _GrupAlisMiktari;
                        e.TotalValueReady = true;
                        return;
                    }
                }
                else if (fieldName == "CikisBirimFiyati")
                {
                    if (e.SummaryProcess == CustomSummaryProcess.Start)
                    {
                        _GrupSatisTutari = 0;
                        _GrupSatisMiktari = 0;
                        return;
                    }
                    else if (e.SummaryProcess == CustomSummaryProcess.Calculate)
                    {
                        _GrupSatisTutari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "CikisTutari"));
                        _GrupSatisMiktari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "CikisMiktari"));
                        return;
                    }
                    else if (e.SummaryProcess == CustomSummaryProcess.Finalize)
                    {
                        e.TotalValue = _GrupSatisMiktari == 0 ? 0 : _GrupSatisTutari / _GrupSatisMiktari;
                        e.TotalValueReady = true;
                        return;
                    }
                }
                else if (fieldName == "OrtalamaBrutKarYuzdesi")
                {
                    if (e.SummaryProcess == CustomSummaryProcess.Start)
                    {
                        _GrupAlisTutari = 0;
                        _GrupAlisMiktari = 0;
                        _GrupSatisTutari = 0;
                        _GrupSatisMiktari = 0;
                        return;
                    }
                    else if (e.SummaryProcess == CustomSummaryProcess.Calculate)
                    {
                        _GrupAlisTutari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "GirisTutari"));
                        _GrupAlisMiktari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "GirisMiktari"));
                        _GrupSatisTutari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "CikisTutari"));
                        _GrupSatisMiktari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "CikisMiktari"));
                        return;
                    }
                    else if (e.SummaryProcess == CustomSummaryProcess.Finalize)
                    {
                        double grupAlisFiyat = _GrupAlisMiktari == 0 ? 0 : _GrupAlisTutari / _GrupAlisMiktari;
                        double grupSatisFiyat = _GrupSatisMiktari == 0 ? 0 : _GrupSatisTutari / _GrupSatisMiktari;

                        // With no purchase price the percentage is 0, whatever the sale price is.
                        e.TotalValue = grupAlisFiyat == 0 ? 0 : ((grupSatisFiyat - grupAlisFiyat) / grupAlisFiyat) * 100;
                        e.TotalValueReady = true;
                        return;
                    }
                }
                else if (fieldName == "OrtalamaNetKarYuzdesi")
                {
                    if (e.SummaryProcess == CustomSummaryProcess.Start)
                    {
                        _GrupAlisTutari = 0;
                        _GrupAlisMiktari = 0;
                        _GrupSatisTutari = 0;
                        _GrupSatisMiktari = 0;
                        _GrupFire = 0;
                        _GrupFireTutari = 0;
                        return;
                    }
                    else if (e.SummaryProcess == CustomSummaryProcess.Calculate)
                    {
                        _GrupAlisTutari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "GirisTutari"));
                        _GrupAlisMiktari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "GirisMiktari"));
                        _GrupSatisTutari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "CikisTutari"));
                        _GrupSatisMiktari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "CikisMiktari"));
                        _GrupFire += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "Fire"));
                        _GrupFireTutari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "FireTutari"));
                        return;
                    }
                    else if (e.SummaryProcess == CustomSummaryProcess.Finalize)
                    {
                        // As in the gross margin, the prices come from summed amounts over summed
                        // quantities, and each zero quantity gives a price of 0.
                        double grupAlisFiyat = _GrupAlisMiktari == 0 ? 0 : _GrupAlisTutari / _GrupAlisMiktari;
                        double grupSatisFiyat = _GrupSatisMiktari == 0 ? 0 : _GrupSatisTutari / _GrupSatisMiktari;
                        // Waste cost per unit sold, e.g. 30 TL of waste over 60 units sold gives
                        // 0.50; nothing sold gives 0.
                        double grupFireFiyat = _GrupSatisMiktari == 0 ? 0 : _GrupFireTutari / _GrupSatisMiktari;

                        // Net margin also subtracts the waste cost per unit sold: buy 5, sell 6,
                        // waste 0.50 give (6 - 5 - 0.5) / 5 * 100 = 10.
                        e.TotalValue = grupAlisFiyat == 0 ? 0 : ((grupSatisFiyat - grupAlisFiyat - grupFireFiyat) / grupAlisFiyat) * 100;
                        e.TotalValueReady = true;
                        return;
                    }
                }
                else if (fieldName == "BrutKarTutari")
                {
                    if (e.SummaryProcess == CustomSummaryProcess.Start)
                    {
                        _GrupAlisTutari = 0;
                        _GrupSatisTutari = 0;
                        return;
                    }
                    else if (e.SummaryProcess == CustomSummaryProcess.Calculate)
                    {
                        _GrupAlisTutari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "GirisTutari"));
                        _GrupSatisTutari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "CikisTutari"));
                        return;
                    }
                    else if (e.SummaryProcess == CustomSummaryProcess.Finalize)
                    {
                        e.TotalValue = _GrupSatisTutari - _GrupAlisTutari;
                        e.TotalValueReady = true;
                        return;
                    }
                }
                else if (fieldName == "NetKarTutari")
                {
                    if (e.SummaryProcess == CustomSummaryProcess.Start)
                    {
                        _GrupAlisTutari = 0;
                        _GrupSatisTutari = 0;
                        _GrupFireTutari = 0;
                        return;
                    }
                    else if (e.SummaryProcess == CustomSummaryProcess.Calculate)
                    {
                        _GrupAlisTutari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "GirisTutari"));
                        _GrupSatisTutari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "CikisTutari"));
                        _GrupFireTutari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "FireTutari"));
                        return;
                    }
                    else if (e.SummaryProcess == CustomSummaryProcess.Finalize)
                    {
                        e.TotalValue = _GrupSatisTutari - _GrupAlisTutari - _GrupFireTutari;
                        e.TotalValueReady = true;
                        return;
                    }
                }
                else if (fieldName == "FireOrani")
                {
                    if (e.SummaryProcess == CustomSummaryProcess.Start)
                    {
                        _GrupFire = 0;
                        _GrupAlisMiktari = 0;
                        return;
                    }
                    else if (e.SummaryProcess == CustomSummaryProcess.Calculate)
                    {
                        _GrupFire += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "Fire"));
                        _GrupAlisMiktari += Convert.ToDouble(((GridView)sender).GetRowCellValue(e.RowHandle, "GirisMiktari"));
                        return;
                    }
                    else if (e.SummaryProcess == CustomSummaryProcess.Finalize)
                    {
                        e.TotalValue = _GrupAlisMiktari == 0 ? 0 : _GrupFire / _GrupAlisMiktari * 100;
                        e.TotalValueReady = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// ExpandAllGroups is set before the link is built, so a grid that the user fully collapsed
        /// prints collapsed and any other state prints expanded. Each click creates a new
        /// PrintingSystem and opens a landscape preview with 5-unit margins.
        /// </summary>
        private void btnYazdir_Click(object sender, EventArgs e)
        {
            gvRapor.OptionsPrint.ExpandAllGroups = !allCollapsed;
            PrintableComponentLink printableComponentLink = new
            PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem());
            printableComponentLink.Component = gcRapor;
            printableComponentLink.Landscape = true;
            printableComponentLink.Margins.Left = 5;
            printableComponentLink.Margins.Top = 5;
            printableComponentLink.Margins.Right = 5;
            printableComponentLink.Margins.Bottom = 5;
            printableComponentLink.ShowPreview();
        }

        /// <summary>
        /// The dialog starts on the desktop and offers only PDF. If it is cancelled, nothing is
        /// built.
        /// </summary>
        private void btnDisaAktar_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                saveFileDialog.Filter = "Pdf Dosyası|*.pdf";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    gvRapor.OptionsPrint.ExpandAllGroups = !allCollapsed;
                    PrintableComponentLink printableComponentLink = new
                    PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem());
                    printableComponentLink.Component = gcRapor;
                    printableComponentLink.Landscape = true;
                    printableComponentLink.Margins.Left = 5;
                    printableComponentLink.Margins.Top = 5;
                    printableComponentLink.Margins.Right = 5;
                    printableComponentLink.Margins.Bottom = 5;
                    // The document must be created before ExportToPdf, or there would be no pages
                    // to write. The printing system and the link are disposed once the file is
                    // written.
                    printableComponentLink.CreateDocument();
                    printableComponentLink.PrintingSystemBase.ExportToPdf(saveFileDialog.FileName);
                    printableComponentLink.PrintingSystemBase.Dispose();
                    printableComponentLink.Dispose();
                }
            }
            catch (Exception exp)
            {
                // If an error occurs while exporting, the message is shown and the dialog's file
                // may or may not have been written.
                XtraMessageBox.Show("Pdf aktarımı sırasında hata meydana geldi. " + exp.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Listele sets up the grouping for types 2 and 3, and the groups are opened here once the
        /// form is on screen, so both grouped views start fully expanded.
        /// </summary>
        private void FrmFireAnalizRaporu_Shown(object sender, EventArgs e)
        {
            if (_islemTipi == 2)
            {
                gvRapor.ExpandAllGroups();
            }
            else if (_islemTipi == 3)
            {
                gvRapor.ExpandAllGroups();
            }
        }

        /// <summary>
        /// ExpandAllGroups raises no GroupRowExpanded, so allCollapsed is cleared here.
        /// </summary>
        private void btnTümünüAc_Click(object sender, EventArgs e)
        {
            gvRapor.ExpandAllGroups();
            allCollapsed = false;
        }

        /// <summary>
        /// Marks the grid as fully collapsed, so later printing and export keep the groups closed.
        /// </summary>
        private void btnTumunuKapat_Click(object sender, EventArgs e)
        {
            gvRapor.CollapseAllGroups();
            allCollapsed = true;
        }

        /// <summary>
        /// Any group expanded by the user means the grid is no longer fully collapsed.
        /// </summary>
        private void gvRapor_GroupRowExpanded(object sender, RowEventArgs e)
        {
            allCollapsed = false;
        }

        /// <summary>
        /// Stores the current grid layout under the same key that the constructor uses.
        /// </summary>
        private void mnSaveLayout_Click(object sender, EventArgs e)
        {
            CommonHelper.SaveLayoutToXml(gvRapor, Name.Replace("Frm", String.Empty), false);
        }

        /// <summary>
        /// Removes the stored layout for this form's key.
        /// </summary>
        private void mnResetLayout_Click(object sender, EventArgs e)
        {
            CommonHelper.RemoveLayoutFile(gvRapor, Name.Replace("Frm", String.Empty));
        }

        /// <summary>
        /// The grid's built-in items are removed from the last index down to 0, so each removal
        /// leaves the indexes still to visit unchanged. Any exception during removal is ignored, so
        /// the custom menu is still shown.
        /// </summary>
        private void gvRapor_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                for (int i = e.Menu.Items.Count - 1; i >= 0; i--)
                {
                    DXMenuItem item = e.Menu.Items[i];
                    e.Menu.Items.Remove(item);
                }
            }
            catch
            {

            }

            // The row under the pointer becomes the focused row before the WinForms menu opens at
            // the click point, relative to the grid control.
            gvRapor.FocusedRowHandle = e.HitInfo.RowHandle;

            // Show the popup menu
            mnMenu.Show(gcRapor, e.Point);
        }
    }
}
