/*
 * Reuses the group sales form's criteria panel, validation and grid but replaces the data source.
 * VeriAl calls a stored procedure on the BraneRioConn connection instead of the inline query and
 * returns daily per-depot totals with the columns listed in Kolonlar. The procedure name comes
 * from the virtual Prosedur, so a subclass can pass the same parameters to another procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Gün ve depo bazında, faturası olan POS satış ve iadelerinin toplamları: başlangıç betiklerinin BRANERIO'da
    /// kurduğu dbo.GunlukPosSatisToplamlari prosedürü ile.
    /// </summary>
    public class FrmGunlukPosSatisToplamlari : FrmGrupSatislariRaporu
    {
        protected override string Baslik { get { return "Günlük Pos Satış Toplamları"; } }
        protected virtual string Prosedur { get { return "dbo.GunlukPosSatisToplamlari"; } }

        protected override string[][] Kolonlar
        {
            get
            {
                return new[] { new[] { "Tarih", "Tarih", "dd.MM.yyyy" }, new[] { "DepoNo", "Depo No", "" }, new[] { "DepoAdi", "Depo Adı", "" },
                    new[] { "FisSayisi", "Fiş Sayısı", "n0" }, new[] { "SatisTutari", "Satış Tutarı", "n2" }, new[] { "IadeTutari", "İade Tutarı", "n2" }, new[] { "NetTutar", "Net Tutar", "n2" } };
            }
        }

        protected override DataTable VeriAl(string depoNumaralari, DateTime baslangic, DateTime bitis, bool vergiDahil)
        {
            // Parameter order is fixed. @DepoKriteri is always true, so the procedure always
            // receives the depot filter flag together with the list.
            List<KeyValuePair<string, object>> p = new List<KeyValuePair<string, object>> {
                new KeyValuePair<string, object>("@SysVeritabaniAdi", Ayarlar.MikroSysVeritabaniAdi), new KeyValuePair<string, object>("@VeritabaniKodu", Ayarlar.VeritabaniKodu),
                new KeyValuePair<string, object>("@DepoKriteri", true), new KeyValuePair<string, object>("@DepoNumaralari", depoNumaralari),
                new KeyValuePair<string, object>("@BaslangicTarihi", baslangic), new KeyValuePair<string, object>("@BitisTarihi", bitis) };
            // @VergiDahil is sent only when the tax checkbox is shown, so a subclass with
            // VergiSecimi false calls its procedure with six parameters instead of seven.
            if (VergiSecimi) p.Add(new KeyValuePair<string, object>("@VergiDahil", vergiDahil));
            // The set is sized from the list, so adding a parameter above needs no change here.
            SqlHelper.BraneRioConn.CreateParameters(p.Count);
            for (int i = 0; i < p.Count; i++) SqlHelper.BraneRioConn.AddParameters(i, p[i].Key, p[i].Value);
            return SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.StoredProcedure, Prosedur).Tables[0];
        }
    }
}
