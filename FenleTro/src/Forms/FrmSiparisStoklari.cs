/*
 * Definition screen for the stocks of each order group on the shared definition form base. The
 * group is chosen from a lookup of SIPARIS_GRUPLARI, and the stock code is typed. Dogrula checks
 * the code against the company database, then rejects the same code twice in one group.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Sipariş Grubu Stok Tanımları: SIPARIS_STOKLARI. Stok kodu şirket veritabanının STOKLAR tablosunda olmalı ve
    /// bir grupta bir kez yer alır.
    /// </summary>
    public class FrmSiparisStoklari : FrmTanimTemel
    {
        protected override string Baslik { get { return "Sipariş Grubu Stok Tanımları"; } }
        protected override string Tablo { get { return "SIPARIS_STOKLARI"; } }
        protected override string AnahtarKolon { get { return "SiparisStokID"; } }
        protected override string ListeSorgusu
        {
            // The LEFT JOIN keeps rows whose group no longer exists and shows them as '---'.
            get { return "SELECT S.SiparisStokID, ISNULL(G.Aciklama,'---') [SİPARİŞ GRUBU], S.StokKodu [STOK KODU] FROM SIPARIS_STOKLARI S LEFT JOIN SIPARIS_GRUPLARI G ON S.Fk_SiparisGrupID=G.SiparisGrupID ORDER BY G.Aciklama, S.StokKodu"; }
        }

        protected override void AlanlariEkle()
        {
            // The lookup query runs with zero parameters.
            SqlHelper.BraneRioConn.CreateParameters(0);
            Ekle("Fk_SiparisGrupID", "Sipariş Grubu", AlanTuru.Secim, SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, "SELECT SiparisGrupID, Aciklama FROM SIPARIS_GRUPLARI ORDER BY Aciklama").Tables[0]);
            Ekle("StokKodu", "Stok Kodu", AlanTuru.Metin);
        }

        /// <summary>
        /// The values arrive in the order the fields were added in AlanlariEkle, so index 0 is the
        /// group id and index 1 is the stock code.
        /// </summary>
        protected override bool Dogrula(object[] degerler)
        {
            // The existence check runs on UzakMikroConn, a different connection from the one
            // holding SIPARIS_STOKLARI.
            SqlHelper.UzakMikroConn.CreateParameters(1);
            SqlHelper.UzakMikroConn.AddParameters(0, "@StokKodu", degerler[1]);
            if (Convert.ToInt32(SqlHelper.UzakMikroConn.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM STOKLAR WHERE sto_kod=@StokKodu")) == 0)
            {
                XtraMessageBox.Show("Stok kodu bulunamadı: " + degerler[1], "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            SqlHelper.BraneRioConn.CreateParameters(3);
            SqlHelper.BraneRioConn.AddParameters(0, "@SiparisGrupID", degerler[0]);
            SqlHelper.BraneRioConn.AddParameters(1, "@StokKodu", degerler[1]);
            // For a new record SeciliAnahtar is null, and -1 makes the filter exclude no row. When
            // editing, the record's own id is excluded, so saving it unchanged is not counted as a
            // duplicate.
            SqlHelper.BraneRioConn.AddParameters(2, "@ID", SeciliAnahtar ?? -1);
            if (Convert.ToInt32(SqlHelper.BraneRioConn.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM SIPARIS_STOKLARI WHERE Fk_SiparisGrupID=@SiparisGrupID AND StokKodu=@StokKodu AND SiparisStokID<>@ID")) > 0)
            {
                XtraMessageBox.Show("Bu stok seçilen grupta zaten tanımlı.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
