/*
 * Shows a prepared DataTable as a read-only DevExpress grid report of stock receipt quantities and
 * loss or count-difference figures, grouped by the stock description column and summed per group
 * and in the footer. The constructor stores two flags and binds the table through Listele, which
 * uses the flags to hide the depot columns and choose captions; it then saves and restores the
 * grid layout. Buttons expand or collapse every group, close the form, preview printing, or export
 * to PDF or Excel. The allCollapsed flag links the expand and collapse actions to printing and PDF
 * export, and a right-click replaces the grid's built-in menu with layout save and reset items.
 */
#region using

using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using FenleTro.Classes;

#endregion

namespace FenleTro.Forms
{
    public partial class FrmSaticiBazliFireRaporuListe : XtraForm
    {
        #region Değişkenler

        /// <summary>
        /// When true, Listele hides the depot number, depot name and combined depot columns; when
        /// false it shows all three.
        /// </summary>
        private readonly bool _depoKontrolu;
        /// <summary>
        /// Compared only with FireSayimFarki.Fire; any other value gives the count-difference
        /// captions.
        /// </summary>
        private readonly FireSayimFarki _kontrol;

        #endregion

        #region Class Constructor

        public FrmSaticiBazliFireRaporuListe
            (DataTable dataTable, bool depoKontrolu, FireSayimFarki kontrol)
        {
            // Must come before Listele, which writes to the columns created here.
            InitializeComponent();
            
            // Both fields are assigned before Listele runs, because it reads them.
            _depoKontrolu = depoKontrolu;
            _kontrol = kontrol;

            Listele(dataTable);
            // The layout key is the form Name without "Frm", so "FrmSaticiBazliFireRaporuListe"
            // becomes "SaticiBazliFireRaporuListe". The save and reset menu items use the same
            // key.
            CommonHelper.SaveLayoutToXml(gvRapor, Name.Replace("Frm", string.Empty), true);
            CommonHelper.RestoreLayoutFromXmlFile(gvRapor, Name.Replace("Frm", string.Empty), false);
        }

        #endregion

        #region Methods

        private void Listele(DataTable dataTable)
        {
            try
            {
                if (_depoKontrolu)
                {
                    clmDepoNo.Visible = false;
                    clmDepoAdi.Visible = false;
                    clmDepoNoDepoAdi.Visible = false;
                }
                else
                {
                    clmDepoNo.Visible = true;
                    clmDepoAdi.Visible = true;
                    clmDepoNoDepoAdi.Visible = true;
                }

                // These captions are set on every load and override the designer captions of the
                // three columns.
                if (_kontrol == FireSayimFarki.Fire)
                {
                    clmFire.Caption = "Fire";
                    clmFireDagilimi.Caption = "Fire Dağılımı";
                    clmFireFarkiMaliyet.Caption = "Fire Farkı Maliyeti";
                }
                else
                {
                    clmFire.Caption = "Sayım farkı";
                    clmFireDagilimi.Caption = "Sayım Farkı Dağılımı";
                    clmFireFarkiMaliyet.Caption = "Sayım Farkı Maliyeti";
                }

                // Rows are matched to columns by FieldName, so a column is filled only if the
                // table has a column named, for example, Cari, Fire or FireFarkiMaliyeti.
                gcRapor.DataSource = dataTable;
            }
            catch (Exception exception)
            {
                // On failure the message is shown and the form still opens, with whatever settings
                // were applied before the error.
                MessageBox.Show("Listeleme sırasında hata meydana geldi. Hata:" + exception.Message,
                                "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        
        #region Events

        private void btnKapat_Click(object sender, EventArgs e)
        {
           Close();
        }

        private void btnYazdir_Click(object sender, EventArgs e)
        {
            // Printing expands every group unless "Tümünü Kapat" was the last action. For example,
            // after Tümünü Kapat followed by expanding one group, allCollapsed is false, so every
            // group prints expanded.
            gvRapor.OptionsPrint.ExpandAllGroups = !allCollapsed;

            var printableComponentLink = new PrintableComponentLink(new PrintingSystem())
            {
                Component = gcRapor,
                Landscape = true,
                Margins =
                {
                    Left = 5,
                    Top = 5,
                    Right = 5,
                    Bottom = 5
                }
            };
            printableComponentLink.ShowPreview();
        }

        private void btnDisaAktar_Click(object sender, EventArgs e)
        {
            try
            {
                var saveFileDialog = new SaveFileDialog
                                         {
                                             InitialDirectory =
                                                 Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                                             Filter = "Pdf Dosyası|*.pdf"
                                         };
                // Cancelling the dialog skips the export.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    gvRapor.OptionsPrint.ExpandAllGroups = !allCollapsed;

                    var printableComponentLink = new PrintableComponentLink(new PrintingSystem())
                                                     {
                                                         Component = gcRapor,
                                                         Landscape = true,
                                                         Margins =
                                                             {
                                                                 Left = 5,
                                                                 Top = 5,
                                                                 Right = 5,
                                                                 Bottom = 5
                                                             }
                                                     };

                    // The document must be built before ExportToPdf. Afterwards the printing
                    // system and the link are disposed, because nothing keeps them.
                    printableComponentLink.CreateDocument();
                    printableComponentLink.PrintingSystemBase.ExportToPdf(saveFileDialog.FileName);
                    printableComponentLink.PrintingSystemBase.Dispose();
                    printableComponentLink.Dispose();
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show("Pdf aktarımı sırasında hata meydana geldi. " + exception.Message, "Hata",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                
            }
        }

        private void FrmSaticiBazliFireRaporuListe_Shown(object sender, EventArgs e)
        {
            // Groups start expanded each time the form is shown, which matches the initial false
            // value of allCollapsed.
            gvRapor.ExpandAllGroups();
        }

        private void btnTümünüAc_Click(object sender, EventArgs e)
        {
            gvRapor.ExpandAllGroups();
            allCollapsed = false;
        }

        /// <summary>
        /// Only "Tümünü Kapat" sets this flag; "Tümünü Aç" and any group row the user expands clear
        /// it. Collapsing groups one at a time leaves it false.
        /// </summary>
        private bool allCollapsed = false;
        private void btnTumunuKapat_Click(object sender, EventArgs e)
        {
            gvRapor.CollapseAllGroups();
            allCollapsed = true;
        }

        private void gvRapor_GroupRowExpanded(object sender, RowEventArgs e)
        {
            // Expanding even one group clears the flag, so printing and PDF export then expand
            // every group.
            allCollapsed = false;
        }

        private void mnSaveLayout_Click(object sender, EventArgs e)
        {
            CommonHelper.SaveLayoutToXml(gvRapor, Name.Replace("Frm", string.Empty), false);
        }

        private void mnResetLayout_Click(object sender, EventArgs e)
        {
            CommonHelper.RemoveLayoutFile(gvRapor, Name.Replace("Frm", string.Empty));
        }

        private void gvRapor_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                // Walking backwards means removing an item does not shift the indexes of items not
                // yet visited.
                for (int i = e.Menu.Items.Count - 1; i >= 0; i--)
                {
                    DevExpress.Utils.Menu.DXMenuItem item = e.Menu.Items[i];
                    e.Menu.Items.Remove(item);
                }
            }
            catch
            {
            }

            // Focuses the row under the cursor before the custom layout menu opens at the click
            // point.
            gvRapor.FocusedRowHandle = e.HitInfo.RowHandle;
            mnMenu.Show(gcRapor, e.Point);
        }

        private void btnExceleAktar_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                Filter = "Excel Dosyası|*.xls"
            };
            // Cancelling the dialog skips the export.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                gvRapor.ExportToXls(saveFileDialog.FileName);
            }
        }

        #endregion
    }
}
