using System;
using System.Linq;
using DevExpress.DashboardWin;

namespace FenleTro.Forms
{
    /// <summary>
    /// Giriş-çıkış karşılaştırma grafiği: cari bazlı fire grafiğinin aynısı (aynı dört parametre), yalnız gösterdiği
    /// dashboard islemTipi'ne göre değişir: 0 depo bazlı, 1 stok bazlı, 2 depo ve stok bazlı.
    /// </summary>
    public class FrmGirisCikisKarsilastirmaGrafik : FrmCariBazliFireRaporuDepoGrafik
    {
        public FrmGirisCikisKarsilastirmaGrafik(int islemTipi, string sorgu, DateTime baslangicTarihi, DateTime bitisTarihi, string depolar, string aramaMetni)
            : base(sorgu, baslangicTarihi, bitisTarihi, depolar, aramaMetni)
        {
            Controls.OfType<DashboardViewer>().First().DashboardSource = islemTipi == 0 ? typeof(DashboardCikisKarsilastirmaDepo)
                : islemTipi == 1 ? typeof(DashboardCikisKarsilastirmaStok) : typeof(DashboardCikisKarsilastirmaDepoStok);
            Name = "FrmGirisCikisKarsilastirmaGrafik";
            Text = "Giriş-Çıkış Karşılaştırma Grafiği";
        }
    }
}
