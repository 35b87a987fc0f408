/*
 * Order quantities report on the list report base. The group's stock codes are read from
 * BraneRioConn. Then, for each branch from SqlHelper.SubeleriAl(true), one query runs on
 * UzakMikroConn with that branch's depot number. Every branch's rows are appended into one table
 * whose column names match those added with KolonEkle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Seçilen sipariş grubunun stokları için her aktif şubenin deposunda eldeki miktar, bekleyen (teslim alınmamış)
    /// satınalma siparişi ve son sipariş miktarı. Gruplar ve stokları BRANERIO'da (SIPARIS_GRUPLARI, SIPARIS_STOKLARI).
    /// </summary>
    public class FrmSiparisMiktarlari : FrmListeRaporu
    {
        private LabelControl lblSiparisGrubu;
        private LookUpEdit lkpSiparisGrubu;

        /// <summary>
        /// The constructor adds the group lookup to the criteria panel and declares the grid
        /// columns. It then fills the lookup, with SiparisGrupID as the value and Aciklama as the
        /// text.
        /// </summary>
        public FrmSiparisMiktarlari() : base("Grup Bazında Siparişler", false)
        {
            Name = "FrmSiparisMiktarlari";
            lblSiparisGrubu = new LabelControl { Location = new Point(12, 16), Text = "Sipariş Grubu" };
            lkpSiparisGrubu = new LookUpEdit { Location = new Point(100, 12), Size = new Size(250, 22), Name = "lkpSiparisGrubu" };
            pnlKriterler.Controls.AddRange(new Control[] { lblSiparisGrubu, lkpSiparisGrubu });
            KolonEkle("SubeAdi", "ŞUBE");
            KolonEkle("DepoNo", "DEPO");
            KolonEkle("StokKodu", "STOK KODU");
            KolonEkle("StokAdi", "STOK ADI");
            KolonEkle("EldekiMiktar", "ELDEKİ MİKTAR", "n2");
            KolonEkle("BekleyenSiparis", "BEKLEYEN SİPARİŞ", "n2");
            KolonEkle("SonSiparisMiktari", "SON SİPARİŞ MİKTARI", "n2");
            try
            {
                // The query takes no parameters, so zero are set up before it runs.
                SqlHelper.BraneRioConn.CreateParameters(0);
                lkpSiparisGrubu.Properties.DisplayMember = "Aciklama";
                lkpSiparisGrubu.Properties.ValueMember = "SiparisGrupID";
                lkpSiparisGrubu.Properties.DataSource = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, "SELECT SiparisGrupID, Aciklama FROM SIPARIS_GRUPLARI ORDER BY Aciklama").Tables[0];
            }
            catch (Exception ex)
            {
                // On failure the form still opens, with an empty lookup, so no group can be
                // chosen.
                MessageBox.Show("Sipariş grupları alınırken bir hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("FrmSiparisMiktarlari()", string.Format("HATA: {0}", ex.Message));
            }
        }

        protected override bool KriterleriKontrolEt()
        {
            // EditValue stays null until a group is picked, and RaporVerisiAl converts it to an
            // int.
            if (lkpSiparisGrubu.EditValue == null)
            {
                MessageBox.Show("Sipariş grubu seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        protected override DataTable RaporVerisiAl()
        {
            SqlHelper.BraneRioConn.CreateParameters(1);
            SqlHelper.BraneRioConn.AddParameters(0, "@SiparisGrupID", Convert.ToInt32(lkpSiparisGrubu.EditValue));
            DataTable stoklar = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, "SELECT StokKodu FROM SIPARIS_STOKLARI WHERE Fk_SiparisGrupID=@SiparisGrupID").Tables[0];

            // The columns are defined before the empty check, so a group with no stocks still
            // returns a table with the expected columns and no rows.
            DataTable sonuc = new DataTable();
            sonuc.Columns.Add("SubeAdi", typeof(string));
            sonuc.Columns.Add("DepoNo", typeof(int));
            sonuc.Columns.Add("StokKodu", typeof(string));
            sonuc.Columns.Add("StokAdi", typeof(string));
            foreach (string miktar in new[] { "EldekiMiktar", "BekleyenSiparis", "SonSiparisMiktari" })
                sonuc.Columns.Add(miktar, typeof(double));
            if (stoklar.Rows.Count == 0)
                return sonuc;

            // One placeholder per stock keeps the IN list parameterized. For example, three stocks
            // give "@Stok0,@Stok1,@Stok2".
            List<string> stokParametreleri = new List<string>();
            for (int i = 0; i < stoklar.Rows.Count; i++)
                stokParametreleri.Add("@Stok" + i);
            // BekleyenSiparis is the sum of ordered minus delivered quantity over sip_tip=1 orders
            // in this depot, and ISNULL gives 0 when there are none. The two dbo functions receive
            // the stock and depot.
            string sql = @"SELECT STO.sto_kod StokKodu, STO.sto_isim StokAdi,
                                  dbo.AldaraSiparisEldekiMiktar(STO.sto_kod, @DepoNo) EldekiMiktar,
                                  ISNULL((SELECT SUM(SIP.sip_miktar - SIP.sip_teslim_miktar) FROM SIPARISLER SIP
                                          WHERE SIP.sip_stok_kod = STO.sto_kod AND SIP.sip_depono = @DepoNo AND SIP.sip_tip = 1), 0) BekleyenSiparis,
                                  dbo.AldaraSonSiparisMiktari(STO.sto_kod, @DepoNo) SonSiparisMiktari
                           FROM STOKLAR STO WHERE STO.sto_kod IN (" + string.Join(",", stokParametreleri) + ") ORDER BY STO.sto_kod";

            foreach (DataRow sube in SqlHelper.SubeleriAl(true).Rows)
            {
                // DepoSiraNo from the branch row is used as the depot number for that branch's
                // query.
                int depoNo = Convert.ToInt32(sube["DepoSiraNo"]);
                // Parameters are rebuilt on each pass: index 0 is @DepoNo, and index i+1 is
                // @Stok{i} with the i-th stock code. The count is therefore the number of stocks
                // plus one.
                SqlHelper.UzakMikroConn.CreateParameters(stoklar.Rows.Count + 1);
                SqlHelper.UzakMikroConn.AddParameters(0, "@DepoNo", depoNo);
                for (int i = 0; i < stoklar.Rows.Count; i++)
                    SqlHelper.UzakMikroConn.AddParameters(i + 1, stokParametreleri[i], stoklar.Rows[i]["StokKodu"].ToString());
                // A stock code not found in STOKLAR returns no row, so that branch has no line for
                // it. Rows keep the query's order by stock code within each branch.
                foreach (DataRow satir in SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text, sql).Tables[0].Rows)
                    sonuc.Rows.Add(sube["SubeAdi"].ToString(), depoNo, satir["StokKodu"], satir["StokAdi"], satir["EldekiMiktar"], satir["BekleyenSiparis"], satir["SonSiparisMiktari"]);
            }
            return sonuc;
        }
    }
}
