/*
 * Reuses the base chart form, its query, date range, warehouse, search and tax filters unchanged,
 * and only swaps the dashboard it shows and the form's name and title.
 */
using System;
using System.Linq;
using DevExpress.DashboardWin;

namespace FenleTro.Forms
{
    /// <summary>
    /// Satış-iade karşılaştırma grafiği: net satış grafiğinin aynısı (aynı beş parametre), satış-iade dashboard'u ile.
    /// </summary>
    public class FrmSatisIadeKarsilastirmaGrafik : FrmNetSatisMiktariveTutariKarsilastirmaGrafik
    {
        public FrmSatisIadeKarsilastirmaGrafik(string sorgu, DateTime baslangicTarihi, DateTime bitisTarihi, string depolar, string aramaMetni, bool vergiDahil)
            : base(sorgu, baslangicTarihi, bitisTarihi, depolar, aramaMetni, vergiDahil)
        {
            // Takes the first DashboardViewer among the form's direct child controls; First throws
            // if none is there, so the base constructor must have added it.
            Controls.OfType<DashboardViewer>().First().DashboardSource = typeof(DashboardSatisIadeKarsilastirma);
            Name = "FrmSatisIadeKarsilastirmaGrafik";
            Text = "Satış-İade Karşılaştırma Grafiği";
        }
    }
}
