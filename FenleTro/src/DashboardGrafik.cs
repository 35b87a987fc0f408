using System;
using DevExpress.DashboardCommon;
using DevExpress.DataAccess;
using FenleTro.Classes;

namespace FenleTro
{
    /// <summary>
    /// Tek grafikli dashboard'ların ortak tanımı: formun verdiği sorguyu çalıştıran "MikroDataSource" veri kaynağı
    /// ("._MikroConnection" bağlantısıyla), argümanı ve ölçüleri verilen bir grafik ve formun sırayla doldurduğu dört
    /// gizli parametre (BaslangicTarihi, BitisTarihi, DepoNumaralari ve dördüncüsü). Argüman ilk ölçüye göre
    /// Ayarlar.GrafikTopN kadarla sınırlanır.
    /// </summary>
    public abstract class DashboardGrafik : Dashboard
    {
        protected DashboardGrafik(string baslik, string arguman, string seri, string[] olculer, string dorduncuParametre, Type dorduncuTip, object dorduncuDeger)
        {
            DataSource veriKaynagi = new DataSource { ComponentName = "dataSource1", Name = "MikroDataSource", DataProcessingMode = DataProcessingMode.Server };
            ChartDashboardItem grafik = new ChartDashboardItem { ComponentName = "chartDashboardItem1", Name = "Chart1", ShowCaption = false, DataSource = veriKaynagi };
            Dimension argumanBoyutu = new Dimension { DataMember = arguman };
            grafik.Arguments.Add(argumanBoyutu);
            if (seri != null) grafik.SeriesDimensions.Add(new Dimension { DataMember = seri });
            ChartPane bolme = new ChartPane { Name = "Pane 1" };
            foreach (string olcu in olculer)
            {
                Measure measure = new Measure { DataMember = olcu };
                SimpleSeries simpleSeries = new SimpleSeries { Name = olcu };
                simpleSeries.AddDataItem("Value", measure);
                bolme.Series.Add(simpleSeries);
                if (argumanBoyutu.TopNOptions.Measure == null) argumanBoyutu.TopNOptions.Measure = measure;
            }
            grafik.Panes.Add(bolme);
            grafik.AxisX.TitleVisible = false;
            argumanBoyutu.TopNOptions.Enabled = true;
            argumanBoyutu.TopNOptions.Count = Ayarlar.GrafikTopN;
            argumanBoyutu.TopNOptions.ShowOthers = Ayarlar.GrafikDigerleriniGoster;

            DataConnections.Add(new DataConnection { Name = "._MikroConnection", ProviderKey = "MSSqlServer" });
            DataSources.Add(veriKaynagi);
            Items.Add(grafik);
            DashboardLayoutGroup kok = new DashboardLayoutGroup();
            kok.ChildNodes.Add(new DashboardLayoutItem { DashboardItem = grafik, Weight = 100D });
            LayoutRoot = kok;
            Parameters.Add(new DashboardParameter { Name = "BaslangicTarihi", Type = typeof(DateTime), Value = new DateTime(2000, 1, 1), Visible = false });
            Parameters.Add(new DashboardParameter { Name = "BitisTarihi", Type = typeof(DateTime), Value = new DateTime(2020, 1, 1), Visible = false });
            Parameters.Add(new DashboardParameter { Name = "DepoNumaralari", Type = typeof(string), Value = "1,2,3", Visible = false });
            Parameters.Add(new DashboardParameter { Name = dorduncuParametre, Type = dorduncuTip, Value = dorduncuDeger, Visible = false });
            Title.Text = baslik;
        }
    }

    /// <summary>Şube karşılaştırması, mağaza alanına göre: depo başına net satış ve metrekare başına satış.</summary>
    public class DashboardMagazaAlaninaGöreKarsilastirma : DashboardGrafik
    {
        public DashboardMagazaAlaninaGöreKarsilastirma()
            : base("Mağaza Alanına Göre Şube Karşılaştırma", "DepoAdi", null, new[] { "m2BasinaSatis", "NetSatisTutari" }, "VergiDahil", typeof(bool), true) { }
    }

    /// <summary>Şube karşılaştırması, müşteriye göre: depo başına net satış, müşteri (fiş) sayısı ve müşteri başına satış.</summary>
    public class DashboardMusteriBasinaSatisKarsilastirma : DashboardGrafik
    {
        public DashboardMusteriBasinaSatisKarsilastirma()
            : base("Müşteri Başına Satışa Göre Şube Karşılaştırma", "DepoAdi", null, new[] { "MusteriBasinaSatis", "NetSatisTutari", "NetMusteriSayisi" }, "VergiDahil", typeof(bool), true) { }
    }

    /// <summary>Giriş-çıkış karşılaştırması, yalnız depo bazında: depo başına giriş, çıkış ve fire.</summary>
    public class DashboardCikisKarsilastirmaDepo : DashboardGrafik
    {
        public DashboardCikisKarsilastirmaDepo()
            : base("Grafiksel Giriş-Çıkış Karşılaştırma", "DepoAdi", null, new[] { "GirisMiktari", "CikisMiktari", "Fire" }, "StokAramaMetni", typeof(string), "%") { }
    }

    /// <summary>Satıcı bazlı fire (ya da sayım farkı) dağılımı: cari başına, depolara bölünmüş.</summary>
    public class DashboardCariBazliFireRaporuDepo : DashboardGrafik
    {
        public DashboardCariBazliFireRaporuDepo()
            : base("Satıcı Bazlı Fire Grafiği", "Cari", "DepoAdi", new[] { "FireDagilimi", "FireFarkiMaliyeti" }, "StokAramaMetni", typeof(string), "%") { }
    }
}
