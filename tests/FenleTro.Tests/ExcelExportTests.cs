/*
 * Exports a grid with one hidden column and checks the written file for header and data rows as
 * HTML table rows, with the hidden column left out.
 */
using System.IO;
using System.Windows.Forms;
using FenleTro.Classes;
using Xunit;

namespace FenleTro.Tests
{
    public class ExcelExportTests
    {
        // The Excel stand-in (Excel.StandIn.dll beside the program) writes the sheet as an HTML table.
        [Fact]
        public void DataGridViewToExcel_WritesHeadersAndRows_WithoutHiddenColumns()
        {
            // A file left by an earlier run is deleted so that only this export is read.
            string dosya = Path.Combine(Path.GetTempPath(), "ExcelExportTests.xls");
            if (File.Exists(dosya)) File.Delete(dosya);
            // With no new-row line, only the two added rows are exported.
            using (DataGridView dgv = new DataGridView { AllowUserToAddRows = false })
            {
                dgv.Columns.Add("clmSubeID", "SubeID");
                dgv.Columns.Add("clmSubeAdi", "Sube Adi");
                dgv.Columns.Add("clmTutar", "Tutar");
                dgv.Columns["clmSubeID"].Visible = false;
                dgv.Rows.Add(7, "Merkez", 150);
                dgv.Rows.Add(8, "Kadikoy", 75);

                ExcelExport.DataGridViewToExcel(dgv, dosya, true, false, true);
            }

            string icerik = File.ReadAllText(dosya);
            Assert.Contains("<tr><td>Sube Adi</td><td>Tutar</td></tr>", icerik);
            Assert.Contains("<tr><td>Merkez</td><td>150</td></tr>", icerik);
            Assert.Contains("<tr><td>Kadikoy</td><td>75</td></tr>", icerik);
            // Neither the hidden column's header nor its cells may appear.
            Assert.DoesNotContain("SubeID", icerik);
        }
    }
}
