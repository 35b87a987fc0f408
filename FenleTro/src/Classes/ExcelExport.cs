using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace FenleTro.Classes
{
    /// <summary>
    /// Writes a grid to an Excel file through Excel itself. Excel is reached by late binding
    /// (ProgID "Excel.Application"); the sheet is driven through the interop types declared in
    /// Microsoft/Office/Interop/Excel/ExcelInterop.cs.
    /// </summary>
    internal static class ExcelExport
    {
        /// <summary>
        /// basliklariYaz: the column headers go to the first row, bold on a grey ground.
        /// gizliSutunlariYaz: hidden columns are written too. excelGoster: Excel stays open
        /// with the file afterwards; otherwise it is closed.
        /// </summary>
        internal static void DataGridViewToExcel(DataGridView dgv, string dosyaYolu, bool basliklariYaz, bool gizliSutunlariYaz, bool excelGoster)
        {
            dynamic excel = null;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                excel = Microsoft.VisualBasic.Interaction.CreateObject("Excel.Application");
                excel.DisplayAlerts = false;
                dynamic calismaKitabi = excel.Workbooks.Add(Type.Missing);
                object sayfaNesnesi = calismaKitabi.ActiveSheet;
                _Worksheet sayfa = (_Worksheet)sayfaNesnesi;

                int satir = 1, sutun = 0;
                foreach (DataGridViewColumn kolon in dgv.Columns)
                {
                    if (!kolon.Visible && !gizliSutunlariYaz) continue;
                    sutun++;
                    if (basliklariYaz) sayfa.Cells[satir, sutun] = kolon.HeaderText;
                }
                if (sutun == 0) throw new Exception("Aktarılacak sütun bulunamadı.");

                if (basliklariYaz)
                {
                    Range baslik = sayfa[sayfa.Cells[1, 1], sayfa.Cells[1, sutun]];
                    baslik.Font.Bold = true;
                    baslik.Interior.Color = 0xD9D9D9;
                    satir++;
                }

                foreach (DataGridViewRow dgvSatir in dgv.Rows)
                {
                    if (dgvSatir.IsNewRow) continue;
                    sutun = 0;
                    foreach (DataGridViewColumn kolon in dgv.Columns)
                    {
                        if (!kolon.Visible && !gizliSutunlariYaz) continue;
                        sutun++;
                        object deger = dgvSatir.Cells[kolon.Index].Value;
                        sayfa.Cells[satir, sutun] = (deger == null || deger == DBNull.Value) ? string.Empty : deger;
                    }
                    satir++;
                }

                // Thin borders around and inside the written area, then the widths fit the text.
                Range alan = sayfa[sayfa.Cells[1, 1], sayfa.Cells[Math.Max(satir - 1, 1), sutun]];
                foreach (XlBordersIndex kenar in new[] { XlBordersIndex.xlEdgeLeft, XlBordersIndex.xlEdgeTop, XlBordersIndex.xlEdgeRight, XlBordersIndex.xlEdgeBottom, XlBordersIndex.xlInsideHorizontal, XlBordersIndex.xlInsideVertical })
                {
                    alan.Borders[kenar].LineStyle = XlLineStyle.xlContinuous;
                }
                alan.Columns.AutoFit();

                sayfa.PageSetup.Orientation = sutun > 6 ? XlPageOrientation.xlLandscape : XlPageOrientation.xlPortrait;
                sayfa.PageSetup.LeftMargin = 20;
                sayfa.PageSetup.RightMargin = 20;
                sayfa.PageSetup.TopMargin = 20;
                sayfa.PageSetup.BottomMargin = 20;

                // 56 = xlExcel8, the "Excel 97-2003" format the save dialogs offer.
                calismaKitabi.SaveAs(dosyaYolu, 56);

                if (excelGoster)
                {
                    excel.Visible = true;
                }
                else
                {
                    calismaKitabi.Close(false);
                    excel.Quit();
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                try { if (excel != null) excel.Quit(); } catch { }
                MessageBox.Show("Excel'e aktarım sırasında hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("DataGridViewToExcel()", string.Format("HATA : {0}", ex.Message));
            }
        }
    }
}
