/*
 * Maintenance form that deletes login-log and operation-log rows older than seven days, judged by
 * the server's date, for whichever check boxes are ticked. The check-box handler enables the
 * button only while at least one box is ticked. The click handler clears the result list, runs
 * each selected delete in turn and reports progress in the list.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using FenleTro.Classes;

#endregion

namespace FenleTro.Forms
{
    public partial class FrmBakim : Form
    {
        public FrmBakim()
        {
            InitializeComponent();
        }

        private void btnBakimYap_Click(object sender, EventArgs e)
        {
            // Disabled during the run and re-enabled at the end, including after a caught error.
            btnBakimYap.Enabled = false;
            lstYapilanIslemler.Items.Clear();

            try
            {
                if (chbGirisLoglariniTemizle.Checked)
                {
                    //Giriş Logları Temizleniyor.
                    lstYapilanIslemler.Items.Add("Giriş logları siliniyor...");
                    // Lets the list box repaint the status line before the blocking query runs.
                    Application.DoEvents();

                    // Parameters are recreated for each delete. The cutoff is the server date
                    // minus 7 days: a server date of day 10 gives day 3, and only rows strictly
                    // before it are removed.
                    SqlHelper.BraneRioConn.CreateParameters(1);
                    SqlHelper.BraneRioConn.AddParameters(0, "@Tarih", SqlHelper.GetServerDate().AddDays(-7));
                    SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, @"DELETE FROM GIRIS_LOGLARI 
                                                                                       WHERE GirisTarihi<@Tarih");

                    lstYapilanIslemler.Items.Add("Giriş logları silindi.");
                    Application.DoEvents();
                }

                if (chbIslemLoglariniTemizle.Checked)
                {
                    //İşlem Logları Temizleniyor.
                    lstYapilanIslemler.Items.Add("İşlem logları siliniyor...");
                    Application.DoEvents();

                    SqlHelper.BraneRioConn.CreateParameters(1);
                    SqlHelper.BraneRioConn.AddParameters(0, "@Tarih", SqlHelper.GetServerDate().AddDays(-7));
                    SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, @"DELETE FROM ISLEM_LOGLARI 
                                                                                       WHERE IslemTarihi<@Tarih");

                    lstYapilanIslemler.Items.Add("İşlem logları silindi.");
                    Application.DoEvents();
                }
            }
            catch (Exception exception)
            {
                // A failure in the first delete skips the second; the error is shown, then logged.
                MessageBox.Show("Bakım sırasında bir hata meydana geldi.\nHata: " + exception.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog("btnBakimYap_Click()", $"HATA: {exception.Message}");
            }

            btnBakimYap.Enabled = true;
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            btnBakimYap.Enabled = chbGirisLoglariniTemizle.Checked || chbIslemLoglariniTemizle.Checked;
        }
    }
}
