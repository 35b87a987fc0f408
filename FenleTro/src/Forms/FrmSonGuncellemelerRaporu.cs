/*
 * Shows, for each branch, the latest dates of three logged operations and colours each one against
 * the most recent remote record date, refreshing on a timer. The Shown handler enables the timer
 * and runs the Tick handler once straight away. Every Tick then clears the grid and reads the
 * remote date. For each branch it runs three MAX queries on ISLEM_LOGLARI before adding and
 * colouring a row. The field timerCalisiyor is shared between runs so that a refresh cannot start
 * while another is still inside its loop.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    public partial class FrmSonGuncellemelerRaporu : Form
    {
        /// <summary>
        /// Set to true for the span of one refresh. The loop calls Application.DoEvents, so a Tick
        /// can fire mid-refresh and would otherwise clear and rebuild the grid underneath the
        /// running loop.
        /// </summary>
        bool timerCalisiyor = false;

        public FrmSonGuncellemelerRaporu()
        {
            InitializeComponent();
        }

        #region tmrSonIslemTarihleriniGetir_Tick 
        private void tmrSonIslemTarihleriniGetir_Tick(object sender, EventArgs e)
        {
            if (timerCalisiyor) //Timer hâlâ çalışıyorsa cevabın gelmesini bekle
                return;

            Cursor.Current = Cursors.WaitCursor;
            timerCalisiyor = true;

            // Each refresh rebuilds all rows from scratch, so no rows from the previous run
            // remain.
            dgvSonIslemTarihleri.Rows.Clear();

            // Read once per refresh; every cell coloured in steps 3 to 5 is compared with this
            // same value.
            DateTime sonUzakKayitTarihi = SqlHelper.SonUzakKayitTarihiniAl();

            foreach (DataRow dr in SqlHelper.SubeleriAl(false).Rows)
            {
                // MinValue means no log row. MAX over no rows yields NULL, the checks below leave
                // MinValue in place, and any real remote date is later, so that cell turns
                // OrangeRed.
                DateTime sonStokGuncellemeTarihi = DateTime.MinValue, sonKasaAktarimTarihi = DateTime.MinValue, sonTeraziAktarimTarihi = DateTime.MinValue;

                try
                {
                    // One parameter slot is created and filled here, and the three queries that
                    // follow run without creating new ones.
                    SqlHelper.BraneRioConn.CreateParameters(1);
                    SqlHelper.BraneRioConn.AddParameters(0, "@SubeID", Convert.ToInt32(dr["SubeID"]));

                    string sql = @"SELECT MAX(IslemTarihi) 
                                     FROM ISLEM_LOGLARI 
                                     WHERE Fk_SubeID=@SubeID AND Fk_IslemID=1";

                    object o = SqlHelper.BraneRioConn.ExecuteScalar(CommandType.Text, sql);

                    if (o != null && o != DBNull.Value)
                        sonStokGuncellemeTarihi = Convert.ToDateTime(o);

                    sql = @"SELECT MAX(IslemTarihi) 
                              FROM ISLEM_LOGLARI 
                              WHERE Fk_SubeID=@SubeID AND Fk_IslemID=2";

                    o = SqlHelper.BraneRioConn.ExecuteScalar(CommandType.Text, sql);

                    if (o != null && o != DBNull.Value)
                        sonKasaAktarimTarihi = Convert.ToDateTime(o);

                    sql = @"SELECT MAX(IslemTarihi) 
                              FROM ISLEM_LOGLARI 
                              WHERE Fk_SubeID=@SubeID AND Fk_IslemID=3";

                    o = SqlHelper.BraneRioConn.ExecuteScalar(CommandType.Text, sql);

                    if (o != null && o != DBNull.Value)
                        sonTeraziAktarimTarihi = Convert.ToDateTime(o);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Son işlem tarihleri alınırken bir hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CommonHelper.WriteLog("tmrSonIslemTarihleriniGetir_Tick()", string.Format("HATA: {0}", ex.Message));
                    // Stops the whole loop at the first failing branch. Rows already added stay,
                    // while the failing branch and all later ones get none. The code after the
                    // loop still resets the cursor and the flag.
                    break;
                }

                // Each log date sits under its own header; steps 3 to 5 compare the remote date with
                // the value in that same cell.
                dgvSonIslemTarihleri.Rows.Add(new object[] { 
                                                                dr["SubeAdi"].ToString(),
                                                                sonStokGuncellemeTarihi,
                                                                sonKasaAktarimTarihi,
                                                                sonTeraziAktarimTarihi
                                                            });

                //1.adım: şube adı kolonu.
                dgvSonIslemTarihleri.Rows[dgvSonIslemTarihleri.Rows.Count - 1].Cells["clmSubeAdi"].Style.BackColor = System.Drawing.Color.LightSkyBlue;

                //2.adım: stok güncelleme tarihi kolonu.
                dgvSonIslemTarihleri.Rows[dgvSonIslemTarihleri.Rows.Count - 1].Cells["clmSonStokGuncellemeTarihi"].Style.BackColor = System.Drawing.Color.LightSkyBlue;
                
                //3.adım: stok güncelleme tarihi kolonu.
                if (sonUzakKayitTarihi > sonStokGuncellemeTarihi)
                {
                    // Rows.Count - 1 is the row just added, since AllowUserToAddRows is off and
                    // the grid has no trailing new-row line. Example: a remote date of 10:00
                    // against a last stock date of 09:30 gives OrangeRed, while a stock date of
                    // 10:00 or later gives GreenYellow.
                    dgvSonIslemTarihleri.Rows[dgvSonIslemTarihleri.Rows.Count - 1].Cells["clmSonStokGuncellemeTarihi"].Style.BackColor = System.Drawing.Color.OrangeRed;
                }
                else
                {
                    dgvSonIslemTarihleri.Rows[dgvSonIslemTarihleri.Rows.Count - 1].Cells["clmSonStokGuncellemeTarihi"].Style.BackColor = System.Drawing.Color.GreenYellow;
                }

                //4.adım: kasa aktarım tarihi.
                if (sonUzakKayitTarihi > sonKasaAktarimTarihi)
                {
                    dgvSonIslemTarihleri.Rows[dgvSonIslemTarihleri.Rows.Count - 1].Cells["clmSonKasaAktarimTarihi"].Style.BackColor = System.Drawing.Color.OrangeRed;
                }
                else
                {
                    dgvSonIslemTarihleri.Rows[dgvSonIslemTarihleri.Rows.Count - 1].Cells["clmSonKasaAktarimTarihi"].Style.BackColor = System.Drawing.Color.GreenYellow;
                }

                //5.adım: terazi aktarım tarihi.
                if (sonUzakKayitTarihi > sonTeraziAktarimTarihi)
                {
                    dgvSonIslemTarihleri.Rows[dgvSonIslemTarihleri.Rows.Count - 1].Cells["clmSonTeraziAktarimTarihi"].Style.BackColor = System.Drawing.Color.OrangeRed;
                }
                else
                {
                    dgvSonIslemTarihleri.Rows[dgvSonIslemTarihleri.Rows.Count - 1].Cells["clmSonTeraziAktarimTarihi"].Style.BackColor = System.Drawing.Color.GreenYellow;
                }

                // Lets the grid repaint after each branch during a long run. It can also dispatch
                // a Tick, which the flag check at the top turns away.
                Application.DoEvents();
            }

            Cursor.Current = Cursors.Default;
            timerCalisiyor = false;
        }
        #endregion

        #region FrmSonGuncellemelerRaporu_Shown 
        private void FrmSonGuncellemelerRaporu_Shown(object sender, EventArgs e)
        {
            // The interval is 300000 ms, so later refreshes come every five minutes.
            tmrSonIslemTarihleriniGetir.Enabled = true;

            // The direct call fills the grid at once instead of waiting for the first tick.
            // Passing null is harmless because the handler never reads sender or e.
            tmrSonIslemTarihleriniGetir_Tick(null, null);
        }
        #endregion
    }
}
