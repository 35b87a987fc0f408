/*
 * Replaces the base stock report form's grid with a DevExpress pivot grid for stock movements. The
 * pivot's five fields bind by name to the column aliases that Sorgu selects. Goster binds the
 * returned table to the pivot, and DisaAktar exports the pivot instead of the grid. The #...#
 * tokens stay in the query text, so they must be replaced before it runs.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;

namespace FenleTro.Forms
{
    /// <summary>
    /// Seçilen dönemin, seçilen depo ve gruplardaki stok hareketleri bir pivot ızgarada: satırlarda grup ve stok,
    /// kolonlarda hareket tipi (giriş, çıkış, sevk), hücrelerde miktar ve tutar toplamları.
    /// </summary>
    public class FrmPivotRapor : FrmStokRaporTemel
    {
        private readonly PivotGridControl pgcRapor = new PivotGridControl { Dock = DockStyle.Fill };

        public FrmPivotRapor()
        {
            Text = "Pivot Rapor";
            KriterleriAyarla(true);
            btnYazdir.Visible = false;
            // The original grid is removed so that only the pivot fills the report area.
            Controls.Remove(gcRapor);
            Controls.Add(pgcRapor);
            // A fill-docked control at the front of the z-order is laid out last, so the pivot
            // gets only the space the other docked panels leave.
            pgcRapor.BringToFront();
            // Field names must match Sorgu's aliases exactly. AreaIndex puts group before stock in
            // the rows and Miktar before Tutar in the data cells.
            pgcRapor.Fields.AddRange(new[]
            {
                new PivotGridField("GrupAdi", PivotArea.RowArea) { AreaIndex = 0 },
                new PivotGridField("Stok", PivotArea.RowArea) { AreaIndex = 1, Caption = "Stok" },
                new PivotGridField("HareketTipi", PivotArea.ColumnArea) { Caption = "Hareket" },
                new PivotGridField("Miktar", PivotArea.DataArea) { AreaIndex = 0, Caption = "Miktar" },
                new PivotGridField("Tutar", PivotArea.DataArea) { AreaIndex = 1, Caption = "Tutar" }
            });
        }

        // Sevk, çıkış deposuyla; giriş ve çıkış kendi depolarıyla seçilir.
        protected override string Sorgu()
        {
            // sth_tip 0 is labelled GİRİŞ, 1 is ÇIKIŞ, and any other value is SEVK. The LEFT JOIN
            // keeps stocks that have no group and names them TANIMSIZ.
            return @"SELECT ISNULL(G.#GRUP_ISMI#, N'TANIMSIZ') GrupAdi, STO.sto_kod + N' - ' + STO.sto_isim Stok,
                            CASE SH.sth_tip WHEN 0 THEN N'GİRİŞ' WHEN 1 THEN N'ÇIKIŞ' ELSE N'SEVK' END HareketTipi,
                            SH.sth_miktar Miktar, SH.sth_tutar Tutar
                     FROM STOK_HAREKETLERI SH INNER JOIN STOKLAR STO ON STO.sto_kod = SH.sth_stok_kod
                                              LEFT JOIN #GRUP_TABLOSU# G ON G.#GRUP_KODU# = #GRUP#
                     WHERE SH.sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi AND #KRITER#
                       AND (CASE WHEN SH.sth_tip = 0 THEN SH.sth_giris_depo_no ELSE SH.sth_cikis_depo_no END) IN #DEPOLAR#";
        }

        protected override void Goster(DataTable dt)
        {
            // Fields[0] is the GrupAdi field, so its caption follows whichever group type is
            // chosen in the combo.
            pgcRapor.Fields[0].Caption = cmbGrupTuru.Text;
            pgcRapor.DataSource = dt;
        }

        protected override void DisaAktar(string dosya) { pgcRapor.ExportToXls(dosya); }
    }
}
