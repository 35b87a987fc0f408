/*
 * Daily POS VAT totals form that keeps the parent's stored procedure call but points Prosedur at a
 * different procedure. VergiSecimi false hides the tax checkbox and leaves out @VergiDahil. The
 * "0" format makes VergiOrani numeric, with no footer sum.
 */
namespace FenleTro.Forms
{
    /// <summary>Gün, depo ve KDV oranı bazında POS satışlarının (iadeler düşülmüş) matrahı, KDV'si ve toplamı: dbo.GunlukPosVergiToplamlari.</summary>
    public class FrmGunlukPosVergiToplamlari : FrmGunlukPosSatisToplamlari
    {
        protected override string Baslik { get { return "Günlük Pos KDV Toplamları"; } }
        protected override bool VergiSecimi { get { return false; } }
        protected override string Prosedur { get { return "dbo.GunlukPosVergiToplamlari"; } }

        protected override string[][] Kolonlar
        {
            get
            {
                return new[] { new[] { "Tarih", "Tarih", "dd.MM.yyyy" }, new[] { "DepoNo", "Depo No", "" }, new[] { "DepoAdi", "Depo Adı", "" },
                    new[] { "VergiOrani", "KDV Oranı (%)", "0" }, new[] { "Matrah", "Matrah", "n2" }, new[] { "Vergi", "KDV Tutarı", "n2" }, new[] { "Toplam", "Toplam", "n2" } };
            }
        }
    }
}
