namespace FenleTro.Forms
{
    /// <summary>Prim oranı tanımlı her depo için tarih aralığındaki net satışın prim tutarı; satış çıkış, iade giriş deposuna yazılır.</summary>
    public class FrmDepoPrimTutarlari : FrmGrupPrimTutarlari
    {
        protected override string Baslik { get { return "Depo Bazında Prim Tutarları"; } }
        protected override string KodBasligi { get { return "DEPO NO"; } }
        protected override string AdBasligi { get { return "DEPO ADI"; } }
        protected override string Sorgu
        {
            get { return string.Format(SorguSablonu, "CASE WHEN SH.sth_tip=1 THEN SH.sth_cikis_depo_no ELSE SH.sth_giris_depo_no END", "dbo.AldaraDepoPrimleri", "DepoNo", "LEFT JOIN DEPOLAR D ON D.dep_no=P.DepoNo", "D.dep_adi"); }
        }
    }
}
