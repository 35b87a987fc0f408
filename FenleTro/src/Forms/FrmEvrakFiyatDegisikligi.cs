/*
 * Makes the bulk price change form work from a purchase document. StoklariYukle adds a document
 * picker on its first call and loads incoming invoices into it, and choosing a document fills the
 * inherited stock list with that document's distinct stocks.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Toplu fiyat değişikliğinin bir alış evrakına göre yapılanı: seçilen giriş faturasının stokları listeye işaretli gelir.
    /// </summary>
    public class FrmEvrakFiyatDegisikligi : FrmTopluFiyatDegisikligi
    {
        private LookUpEdit lkpEvrak;
        private DataTable evraklar;

        public FrmEvrakFiyatDegisikligi() : base("Evrak Bazında Fiyat Değişikliği")
        {
            Name = "FrmEvrakFiyatDegisikligi";
        }

        /// <summary>Alış evraklarını seçime açar; stok listesi evrak seçilince dolar.</summary>
        protected override void StoklariYukle()
        {
            // The null check adds the label, picker and event handler only once, so later calls
            // just refresh the document list.
            if (lkpEvrak == null)
            {
                pnlKriterler.Controls.Add(new LabelControl { Location = new Point(548, 16), Text = "Evrak" });
                lkpEvrak = new LookUpEdit { Location = new Point(592, 12), Size = new Size(240, 22), Name = "lkpEvrak" };
                lkpEvrak.EditValueChanged += lkpEvrak_EditValueChanged;
                pnlKriterler.Controls.Add(lkpEvrak);
            }
            // The query takes no parameters, so the shared connection's parameter set is reset to
            // empty before running it.
            SqlHelper.UzakMikroConn.CreateParameters(0);
            // sth_tip 0 giriş, sth_evraktip 3/13 giriş faturası, sth_normal_iade 0 iade değil.
            evraklar = SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text,
                @"SELECT sth_evrakno_seri + '-' + CAST(sth_evrakno_sira AS nvarchar(10)) EvrakNo, sth_evrakno_seri EvrakSeri, sth_evrakno_sira EvrakSira,
                         sth_evrakno_seri + '-' + CAST(sth_evrakno_sira AS nvarchar(10)) + ' ' + sth_belge_no + ' (' + sth_cari_kodu + ')' Aciklama, MAX(sth_tarih) Tarih
                  FROM STOK_HAREKETLERI WHERE sth_tip = 0 AND sth_evraktip IN (3, 13) AND sth_normal_iade = 0
                  GROUP BY sth_evrakno_seri, sth_evrakno_sira, sth_belge_no, sth_cari_kodu
                  ORDER BY MAX(sth_tarih) DESC, sth_evrakno_seri, sth_evrakno_sira").Tables[0];
            // Each row is one combination of series, number, document number and account; the
            // picker shows Aciklama and its value is EvrakNo, e.g. series "A" and number 15 give
            // "A-15".
            lkpEvrak.Properties.DisplayMember = "Aciklama";
            lkpEvrak.Properties.ValueMember = "EvrakNo";
            lkpEvrak.Properties.DataSource = evraklar;
        }

        private void lkpEvrak_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The chosen EvrakNo is matched back to its row to get series and number
                // separately; single quotes are doubled for the DataTable filter syntax, and a
                // value with no matching row returns quietly.
                DataRow[] evrak = evraklar.Select("EvrakNo = '" + Convert.ToString(lkpEvrak.EditValue).Replace("'", "''") + "'");
                if (evrak.Length == 0)
                    return;
                SqlHelper.UzakMikroConn.CreateParameters(2);
                SqlHelper.UzakMikroConn.AddParameters(0, "@EvrakSeri", evrak[0]["EvrakSeri"].ToString());
                // Series and number go in as separate parameters rather than being split out of
                // EvrakNo, which would be ambiguous when the series itself holds a '-'.
                SqlHelper.UzakMikroConn.AddParameters(1, "@EvrakSira", Convert.ToInt32(evrak[0]["EvrakSira"]));
                StokListesiniDoldur(SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text,
                    @"SELECT DISTINCT SH.sth_stok_kod StokKodu, STO.sto_isim StokAdi
                      FROM STOK_HAREKETLERI SH INNER JOIN STOKLAR STO ON STO.sto_kod = SH.sth_stok_kod
                      WHERE SH.sth_tip = 0 AND SH.sth_evraktip IN (3, 13) AND SH.sth_normal_iade = 0 AND SH.sth_evrakno_seri = @EvrakSeri AND SH.sth_evrakno_sira = @EvrakSira
                      ORDER BY SH.sth_stok_kod").Tables[0], true);
            }
            catch (Exception ex)
            {
                // On error the stock list is left as it was and the message is also logged.
                MessageBox.Show("Evrakın stokları alınırken bir hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("lkpEvrak_EditValueChanged()", string.Format("HATA: {0}", ex.Message));
            }
        }
    }
}
