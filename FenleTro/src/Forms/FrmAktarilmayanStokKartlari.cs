/*
 * Lists, for each branch, the stock cards in the remote ERP STOKLAR table whose change date is
 * later than that branch's last stock-update entry in ISLEM_LOGLARI. The constructor sets up the
 * grid columns through the base list form. RaporVerisiAl builds a table whose column names match
 * those columns. Each branch costs two queries: one on the BraneRio connection for the log date,
 * then one on the remote Mikro connection for the changed cards.
 */
using System;
using System.Data;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Merkezde (ERP) son değişikliği, şubenin son stok güncellemesinden (ISLEM_LOGLARI, işlem 1) sonra olan stok kartları:
    /// şubelerin henüz almadığı kartlar. Hiç güncelleme yapmamış şube bütün kartları almamış sayılır.
    /// </summary>
    public class FrmAktarilmayanStokKartlari : FrmListeRaporu
    {
        public FrmAktarilmayanStokKartlari() : base("Aktarılmayan Stok Kartları", false)
        {
            Name = "FrmAktarilmayanStokKartlari";
            KolonEkle("SubeAdi", "ŞUBE");
            KolonEkle("SonGuncellemeTarihi", "ŞUBENİN SON GÜNCELLEMESİ", "g");
            KolonEkle("StokKodu", "STOK KODU");
            KolonEkle("StokAdi", "STOK ADI");
            KolonEkle("DegisiklikTarihi", "DEĞİŞİKLİK TARİHİ", "g");
        }

        /// <summary>
        /// Builds the whole result in memory, one block of rows per branch. A branch with no
        /// changed cards adds no rows, so it does not appear at all.
        /// </summary>
        protected override DataTable RaporVerisiAl()
        {
            DataTable sonuc = new DataTable();
            sonuc.Columns.Add("SubeAdi", typeof(string));
            sonuc.Columns.Add("SonGuncellemeTarihi", typeof(DateTime));
            sonuc.Columns.Add("StokKodu", typeof(string));
            sonuc.Columns.Add("StokAdi", typeof(string));
            sonuc.Columns.Add("DegisiklikTarihi", typeof(DateTime));
            foreach (DataRow sube in SqlHelper.SubeleriAl(true).Rows)
            {
                // The parameters are created again before each query, because both shared
                // connections are reused for every branch in the loop.
                SqlHelper.BraneRioConn.CreateParameters(2);
                SqlHelper.BraneRioConn.AddParameters(0, "@SubeID", Convert.ToInt32(sube["SubeID"]));
                SqlHelper.BraneRioConn.AddParameters(1, "@IslemID", (int)LogIslemTipleri.StokGuncelleme);
                // MAX gives NULL when the branch has no stock-update log rows, so the result can
                // be DBNull. The branch is then treated as never updated.
                object son = SqlHelper.BraneRioConn.ExecuteScalar(CommandType.Text, "SELECT MAX(IslemTarihi) FROM ISLEM_LOGLARI WHERE Fk_SubeID=@SubeID AND Fk_IslemID=@IslemID");

                SqlHelper.UzakMikroConn.CreateParameters(1);
                // With no update on record, 1899-12-30 is used as the cut-off, so every card with
                // a later change date is listed. In that case the branch's own SonGuncellemeTarihi
                // cell gets son, not this date, and stays empty.
                SqlHelper.UzakMikroConn.AddParameters(0, "@SonGuncellemeTarihi", son == null || son == DBNull.Value ? new DateTime(1899, 12, 30) : Convert.ToDateTime(son));
                foreach (DataRow stok in SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text,
                    @"SELECT sto_kod StokKodu, sto_isim StokAdi, sto_lastup_date DegisiklikTarihi
                      FROM STOKLAR WHERE sto_lastup_date > @SonGuncellemeTarihi ORDER BY sto_kod").Tables[0].Rows)
                    sonuc.Rows.Add(sube["SubeAdi"].ToString(), son, stok["StokKodu"], stok["StokAdi"], stok["DegisiklikTarihi"]);
            }
            return sonuc;
        }
    }
}
