/*
 * Lists cashier reconciliations not yet written to the revenue distribution voucher and writes
 * them. Totals are grouped per date and branch and filtered by the chosen branch and date range.
 * The picker and combo events, wired in the designer, all call GonderilmeyenOdemeleriListele,
 * which refreshes the shared dtGonderilmeyenOdemeler and binds it to the grid. btnAktar reloads
 * that table, then opens transactions on both connections. For each listed row it builds payment
 * detail lines and passes them to CommonHelper.HasilatDekontuEkle, flags the reconciliations, and
 * commits both connections. The context menu exports the grid to an .xls file.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    public partial class FrmMutabakatHasilatDagilimDekontu : Form
    {
        /// <summary>
        /// Last successfully loaded list, one row per date, branch, depot and branch name. It is
        /// null before the first load and after a failed one; btnAktar reads it to decide what to
        /// transfer.
        /// </summary>
        DataTable dtGonderilmeyenOdemeler = null;

        public FrmMutabakatHasilatDagilimDekontu()
        {
            // The branches are filled before the dates are set, so a listing raised by a date
            // change already finds a selected branch.
            InitializeComponent();
            SubeleriGetir();

            //Aktarma sadece yapıldığı gün aktarılsın diye bu şekilde yazıldı
            dtpBaslangicTarihi.Value = SqlHelper.GetServerToday(true);
            // Each date assignment can raise ValueChanged, which reloads the list for the new
            // range.
            dtpBitisTarihi.Value = SqlHelper.GetServerToday(true);
        }

        #region Metotlar

        private void SubeleriGetir()
        {
            // Clearing first keeps repeated calls from duplicating the branch entries.
            cmbSube.Items.Clear();

            // The value -1 matches the "@SubeID=-1" branch in both SQL statements, which drops the
            // branch filter.
            cmbSube.Items.Add(new ListItem("Tüm Şubeler", -1));

            foreach (DataRow dr in SqlHelper.SubeleriAl(false).Rows)
                cmbSube.Items.Add(new ListItem(dr["SubeAdi"].ToString(), dr["SubeID"]));

            // The all-branches entry is always present, so index 0 is selected, and
            // SelectedIndexChanged triggers the first listing.
            cmbSube.SelectedIndex = cmbSube.Items.Count == 0 ? -1 : 0;
        }

        private void btnAktar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Lets the wait cursor appear before the blocking database work starts.
            Application.DoEvents();

            //Son listeyi alıyoruz
            GonderilmeyenOdemeleriListele(null, null);

            // The list is reloaded just before this, so vouchers are built from the current
            // database state rather than from what the grid showed earlier. A failed reload
            // leaves no list, and nothing is transferred.
            if (dtGonderilmeyenOdemeler == null)
            {
                Cursor.Current = Cursors.Default;
                return;
            }
            try
            {
                // Both transactions are opened before any write so the catch block can roll back
                // both connections together.
                SqlHelper.BraneRioConn.BeginTransaction();
                SqlHelper.UzakMikroConn.BeginTransaction();

                //Mutabakat detaylarına KK,Fatura,YC ve Diğer ödemelerden eklenecek
                DataTable dtMutabakatDetay = new DataTable();
                // Detail lines for one voucher, as account type, account code and amount. The same
                // table is reused for every listed row.
                dtMutabakatDetay.Columns.Add("KasaHesapCinsi", typeof(byte));
                dtMutabakatDetay.Columns.Add("KasaHesapKodu", typeof(string));
                dtMutabakatDetay.Columns.Add("Meblag", typeof(double));

                //Hasılat dağılım dekontunun Tahsilat bölümüne toplam nakit tutar giriliyor
                //Alt satırlardaki tüm diğer ödeme tutarları KK,Fatura,YC ve Diğer ödemelerdeki tutarlar şimdiki gibi kalıyor
                string strSQL = @"SELECT OT.KasaHesapCinsi,
                                        OT.KasaHesapKodu,
                                        ISNULL(SUM(MOG.TUTAR),0) Meblag 
                                 FROM MUTABAKAT_ODEME_GIRISLERI MOG INNER JOIN ODEME_TIPLERI OT ON MOG.Fk_OdemeTipID=OT.OdemeTipID 
                                                                    INNER JOIN KASIYER_MUTABAKATLARI KM ON MOG.Fk_KasiyerMutabakatID=KM.KasiyerMutabakatID 
                                                                    INNER JOIN KASALAR K ON KM.Fk_KasaID=K.KasaID 
                                 WHERE K.Fk_SubeID=@SubeID AND KM.Tarih=@Tarih AND KM.HasilatDekontunaYazildi=0 AND OT.HasilatDekontunaYaz=1 AND KM.RaporZX=0 
                                 GROUP BY OT.KasaHesapCinsi,OT.KasaHesapKodu";

                // Each row is one date and branch group. The detail query below splits the same
                // reconciliations by cash account instead of by payment group.
                foreach (DataRow dr in dtGonderilmeyenOdemeler.Rows)
                {
                    // The listing wraps every sum in ISNULL(...,0), so these conversions never
                    // meet DBNull.
                    double NakitToplami = Convert.ToDouble(dr["NakitToplami"]);
                    double KrediKartiToplami = Convert.ToDouble(dr["KrediKartiToplami"]);
                    double FaturaToplami = Convert.ToDouble(dr["FaturaToplami"]);
                    double YemekCekleriToplami = Convert.ToDouble(dr["YemekCekleriToplami"]);
                    double DigerToplam = Convert.ToDouble(dr["DigerToplam"]);

                    //Hiçbir ödemeden tutar yoksa bir sonraki iterasyona geçiyoruz
                    if (NakitToplami == 0 && KrediKartiToplami == 0 &&
                        FaturaToplami == 0 && YemekCekleriToplami == 0 &&
                        DigerToplam == 0)
                        continue;

                    //DataTable tipinde bir listede alıyoruz
                    if (NakitToplami > 0)
                    {
                        byte KasaHesapCinsi;
                        string KasaHesapKodu;
                        // Payment type 0 is the same id the listing checks before it counts cash.
                        // When no account code comes back, the cash line is left out, but the
                        // other payment lines are still written.
                        SqlHelper.KasaHesapCinsiKoduAl(0, out KasaHesapCinsi, out KasaHesapKodu);

                        if (!string.IsNullOrEmpty(KasaHesapKodu) && NakitToplami > 0)
                            dtMutabakatDetay.Rows.Add(KasaHesapCinsi, KasaHesapKodu, NakitToplami);
                    }

                    //Bunun haricindekileri alıyoruz
                    DateTime Tarih = Convert.ToDateTime(dr["Tarih"]);
                    // SubeID and DepoNo come from hidden grid columns and go to the voucher call
                    // together with the date.
                    int SubeID = Convert.ToInt32(dr["SubeID"]);
                    int DepoNo = Convert.ToInt32(dr["DepoNo"]);

                    //Dağılım dekontu listesindeki ödemeleri alıyoruz
                    SqlHelper.BraneRioConn.CreateParameters(2);
                    // The row's Tarih is the grouped KM.Tarih value, so the equality test in the
                    // detail query hits the same reconciliations.
                    SqlHelper.BraneRioConn.AddParameters(0, "@SubeID", SubeID);
                    SqlHelper.BraneRioConn.AddParameters(1, "@Tarih", Tarih);
                    // The detail query runs on BraneRioConn while its transaction is open.
                    DataSet ds = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, strSQL);

                    // For example, with cash 1,250 and query groups of card 800 and meal vouchers
                    // 0, the table ends with two lines: cash 1,250 and card 800. The zero group is
                    // dropped by the Meblag > 0 test.
                    foreach (DataRow drOdeme in ds.Tables[0].Rows)
                    {
                        byte KasaHesapCinsi = Convert.ToByte(drOdeme["KasaHesapCinsi"]);
                        string KasaHesapKodu = drOdeme["KasaHesapKodu"].ToString();
                        double Meblag = Convert.ToDouble(drOdeme["Meblag"]);

                        if (!string.IsNullOrEmpty(KasaHesapKodu) && Meblag > 0)
                            dtMutabakatDetay.Rows.Add(KasaHesapCinsi, KasaHesapKodu, Meblag);
                    }

                    //Şubenin ilgili tarihindeki ödemeleri ekleniyor
                    CommonHelper.HasilatDekontuEkle(Tarih, SubeID, DepoNo, dtMutabakatDetay);
                    // Cleared only after the voucher call, so each date and branch gets its own
                    // lines and none carry over to the next row.
                    dtMutabakatDetay.Rows.Clear();
                }

                //Aktarılan hasılat dağılım dekontunun ödemeleri işaretleniyor
                strSQL = @"UPDATE KASIYER_MUTABAKATLARI 
                          SET HasilatDekontunaYazildi=1 
                          WHERE (@SubeID=-1 OR Fk_KasaID IN (SELECT KasaID FROM KASALAR WHERE Fk_SubeID=@SubeID)) AND 
                                (HasilatDekontunaYazildi=0) AND (Tarih BETWEEN @BaslangicTarihi AND @BitisTarihi)";

                // The flag update uses the current combo and picker values, the same ones the
                // reload at the start of this method used. It runs inside the open transaction, so
                // a failure anywhere before commit leaves nothing flagged.
                SqlHelper.BraneRioConn.CreateParameters(3);
                // A value of -1 flags every branch's reconciliations in the range.
                SqlHelper.BraneRioConn.AddParameters(0, "@SubeID", Convert.ToInt32((cmbSube.SelectedItem as ListItem).Value));
                SqlHelper.BraneRioConn.AddParameters(1, "@BaslangicTarihi", dtpBaslangicTarihi.Value.Date);
                // The end day D becomes D 23:59:59, so BETWEEN also covers reconciliations stamped
                // later on that day.
                SqlHelper.BraneRioConn.AddParameters(2, "@BitisTarihi", dtpBitisTarihi.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59));
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, strSQL);

                // Both connections are committed only after every voucher call and the flag update
                // have succeeded.
                SqlHelper.BraneRioConn.CommitTransaction();
                SqlHelper.UzakMikroConn.CommitTransaction();

                MessageBox.Show("Aktarım başarıyla tamamlandı.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);

                //Son aktarılanları kontrol ediyoruz
                GonderilmeyenOdemeleriListele(null, null);
            }
            catch (Exception ex)
            {
                // Any exception from the voucher calls or the update rolls back both connections
                // before the error is logged and shown.
                SqlHelper.BraneRioConn.RollBackTransaction();
                SqlHelper.UzakMikroConn.RollBackTransaction();

                CommonHelper.WriteLog("btnAktar_Click()", string.Format("HATA: {0}", ex.Message));
                MessageBox.Show("Kasa giriş-çıkışları listelenirken bir hata meydana geldi.\r\nHata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Restores the cursor on both the success path and the error path.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Handles the date and branch change events and is also called directly with null
        /// arguments. It fills the grid from unwritten reconciliations that are not Z/X reports.
        /// Cash is counted only when payment type 0 has HasilatDekontunaYaz set. Payment groups 2,
        /// 3, 4 and 5 fill the card, invoice, meal voucher and other columns.
        /// </summary>
        private void GonderilmeyenOdemeleriListele(object sender, EventArgs e)
        {
            // DoEvents lets the wait cursor appear before the query runs.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            try
            {
                string strSQL = @"SELECT T.Tarih,
                                        T.SubeID,
                                        T.DepoSiraNo DepoNo,
                                        T.SubeAdi,
                                        ISNULL(SUM(T.NakitToplami),0) NakitToplami,
                                        ISNULL(SUM(T.KrediKartiToplami),0) KrediKartiToplami,
                                        ISNULL(SUM(T.FaturaToplami),0) FaturaToplami,
                                        ISNULL(SUM(T.YemekCekleriToplami),0) YemekCekleriToplami,
                                        ISNULL(SUM(T.DigerToplam),0) DigerToplam 
                                 FROM
                                 (
                                     SELECT KM.Tarih,
                                            S.SubeID,
                                            S.DepoSiraNo,
                                            S.SubeAdi,
                                            (CASE WHEN (SELECT HasilatDekontunaYaz FROM ODEME_TIPLERI WHERE OdemeTipID=0)=1 THEN LiraGirisToplami+KasadanTopluAlinan+KasadanTopluAlinan2+KasadanTopluAlinan3+KasadanTopluAlinan4+KasadanTopluAlinan5
                                                  ELSE 0 END) NakitToplami,
                                            (
                                                SELECT SUM(Tutar) 
                                                FROM MUTABAKAT_ODEME_GIRISLERI MOG INNER JOIN ODEME_TIPLERI OT ON MOG.Fk_OdemeTipID=OT.OdemeTipID 
                                                WHERE MOG.Fk_KasiyerMutabakatID=KM.KasiyerMutabakatID AND 
                                                      OT.Fk_OdemeGrupID=2 AND OT.HasilatDekontunaYaz=1 
                                            ) KrediKartiToplami,
                                            (
                                                SELECT SUM(Tutar) 
                                                FROM MUTABAKAT_ODEME_GIRISLERI MOG INNER JOIN ODEME_TIPLERI OT ON MOG.Fk_OdemeTipID=OT.OdemeTipID 
                                                WHERE MOG.Fk_KasiyerMutabakatID=KM.KasiyerMutabakatID AND 
                                                      OT.Fk_OdemeGrupID=3 AND OT.HasilatDekontunaYaz=1 
                                            ) FaturaToplami,
                                            (
                                                SELECT SUM(Tutar) 
                                                FROM MUTABAKAT_ODEME_GIRISLERI MOG INNER JOIN ODEME_TIPLERI OT ON MOG.Fk_OdemeTipID=OT.OdemeTipID 
                                                WHERE MOG.Fk_KasiyerMutabakatID=KM.KasiyerMutabakatID AND 
                                                      OT.Fk_OdemeGrupID=4 AND OT.HasilatDekontunaYaz=1 
                                            ) YemekCekleriToplami,
                                            (
                                                SELECT SUM(Tutar) 
                                                FROM MUTABAKAT_ODEME_GIRISLERI MOG INNER JOIN ODEME_TIPLERI OT ON MOG.Fk_OdemeTipID=OT.OdemeTipID 
                                                WHERE MOG.Fk_KasiyerMutabakatID=KM.KasiyerMutabakatID AND 
                                                      OT.Fk_OdemeGrupID=5 AND OT.HasilatDekontunaYaz=1 
                                            ) DigerToplam 
                                     FROM KASIYER_MUTABAKATLARI KM INNER JOIN KASALAR K ON KM.Fk_KasaID=K.KasaID 
                                                                   INNER JOIN SUBELER S ON K.Fk_SubeID=S.SubeID 
                                     WHERE (@SubeID=-1 OR S.SubeID=@SubeID) AND 
                                           (KM.HasilatDekontunaYazildi=0) AND 
                                           (KM.RaporZX=0) AND 
                                           (KM.Tarih BETWEEN @BaslangicTarihi AND @BitisTarihi) 
                                 ) AS T 
                                 GROUP BY T.Tarih,T.SubeID,T.DepoSiraNo,T.SubeAdi 
                                 ORDER BY T.Tarih,T.SubeAdi";

                SqlHelper.BraneRioConn.CreateParameters(3);
                // With no selected item, the cast yields null and reading Value throws. The catch
                // block then clears the list.
                SqlHelper.BraneRioConn.AddParameters(0, "@SubeID", Convert.ToInt32((cmbSube.SelectedItem as ListItem).Value));
                SqlHelper.BraneRioConn.AddParameters(1, "@BaslangicTarihi", dtpBaslangicTarihi.Value.Date);
                SqlHelper.BraneRioConn.AddParameters(2, "@BitisTarihi", dtpBitisTarihi.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59));
                // Replaces the shared table with a new one, so btnAktar always works on the latest
                // result.
                dtGonderilmeyenOdemeler = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, strSQL).Tables[0];

                // Rebinding shows the new table; the columns map by their DataPropertyName.
                dgvAktarilmayanOdemeler.DataSource = dtGonderilmeyenOdemeler;
            }
            catch (Exception ex)
            {
                // Null tells btnAktar that there is nothing valid to transfer.
                dtGonderilmeyenOdemeler = null;
                CommonHelper.WriteLog("GonderilmeyenOdemeleriListele()", string.Format("HATA: {0}", ex.Message));
                MessageBox.Show("Aktarılmayan ödemeler listelenirken bir hata meydana geldi.\r\nHata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Cursor.Current = Cursors.Default;
        }

        private void mnExcelAktar_Click(object sender, EventArgs e)
        {
            // The save dialog opens in the user's desktop folder.
            string DesktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string filePath = CommonHelper.DosyaKayitDialoguGoster("Dosya Oluştur", DesktopPath, "Excel 97-2003 Çalışma Sayfası (*.xls)|");

            // An empty path, as from a cancelled dialog, skips the export.
            if (!string.IsNullOrEmpty(filePath))
            {
                ExcelExport.DataGridViewToExcel(dgvAktarilmayanOdemeler, filePath, true, false, true);
            }
        }

        #endregion Metotlar

    }
}
