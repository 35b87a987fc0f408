/*
 * Loads the warehouse list into a checklist and defaults both date pickers to the server's current
 * day. When the report button is pressed, it first runs an SQL text built from a resource through
 * CommonHelper, then fills a Crystal report's parameters from the selections and opens it in a
 * viewer form as a child of the same MDI parent. The all-warehouses checkbox and the checklist
 * each update the other, and the shared depoSecimIslemi flag stops their handlers from
 * re-triggering each other.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using FenleTro.Classes;
using FenleTro.Raporlar;
using FenleTro.Properties;
using System.Data.SqlClient;

namespace FenleTro.Forms
{
    public partial class FrmHaftalikGunlukSatislar : Form
    {
        /// <summary>
        /// Both pickers start on the same server day, so the criteria text reads as a single date
        /// until the user widens the range.
        /// </summary>
        public FrmHaftalikGunlukSatislar() { InitializeComponent(); DepolariYukle(); dtpBaslangicTarihi.Value = SqlHelper.GetServerToday(true); dtpBitisTarihi.Value = SqlHelper.GetServerToday(true); }

        #region Methods
        /// <summary>
        /// Each row becomes a ListItem whose Text is Aciklama and whose Value is DepoNo. The report
        /// builder later cuts that text at its last " (", so text without " (" makes Remove throw
        /// there, which its catch reports.
        /// </summary>
        private void DepolariYukle() { foreach (DataRow row in SqlHelper.DepolariAl().Rows) clbDepo.Items.Add(new FenleTro.Classes.ListItem(row["Aciklama"].ToString(), row["DepoNo"])); }
        #endregion

        #region Events

        // Form Kapat Butonu
        private void btnKapat_Click(object sender, EventArgs e) { Close(); }

        // Raporla Butonu
        private void btnRaporla_Click(object sender, EventArgs e)
        {
            // Checking "Tüm Depolar" checks every item, so this stops the report only when nothing
            // is ticked or the list is empty.
            if (clbDepo.CheckedItems.Count == 0) { System.Windows.Forms.MessageBox.Show("En az bir depo seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }

            // A failure here is caught below; the wait cursor is not yet set.
            try
            {
                // The SQL text is passed as a parameter and run through EXEC, so it executes as
                // its own batch before the report queries the database.
                string alterSPSorgusu = CommonHelper.StoredProcedureEvrakTipiAyarla(Resources.HaftalikGunlukSatisToplamlari);
                // One parameter slot is created, and index 0 fills it.
                SqlHelper.BraneRioConn.CreateParameters(1);
                SqlHelper.BraneRioConn.AddParameters(0, "@AlterSPQuery", alterSPSorgusu);
                SqlHelper.BraneRioConn.ExecuteNonQuery(CommandType.Text, "EXEC(@AlterSPQuery)");

                Cursor.Current = Cursors.WaitCursor;
                // Lets the wait cursor show before the slow report construction starts.
                Application.DoEvents();
                ReportClass rapor = new HaftalikGunlukSatisRaporu();
                SqlConnectionStringBuilder conStr = new SqlConnectionStringBuilder(Ayarlar.BraneRioConnStr);
                CommonHelper.CRApplyLogOnInfo(rapor, conStr);
                // Each report parameter is cleared and then given exactly one discrete value, so
                // earlier values never pile up.
                rapor.ParameterFields["@SysVeritabaniAdi"].CurrentValues.Clear();
                ParameterDiscreteValue sysParamDeger = new ParameterDiscreteValue(); sysParamDeger.Value = Ayarlar.MikroSysVeritabaniAdi;
                rapor.ParameterFields["@SysVeritabaniAdi"].CurrentValues.Add(sysParamDeger);
                rapor.ParameterFields["@VeritabaniKodu"].CurrentValues.Clear();
                ParameterDiscreteValue veritabaniKoduParamDeger = new ParameterDiscreteValue(); veritabaniKoduParamDeger.Value = Ayarlar.VeritabaniKodu;
                rapor.ParameterFields["@VeritabaniKodu"].CurrentValues.Add(veritabaniKoduParamDeger);
                string kriterler = "(";
                // Only the date part is compared: the same calendar day gives "<date> TARİHİNDE",
                // otherwise "<start> - <end> TARİHLERİ ARASINDA". The designer hides the checkbox,
                // so this branch runs unless its state is changed in code.
                if (!chbTumTarihler.Checked) kriterler += dtpBaslangicTarihi.Value.Date == dtpBitisTarihi.Value.Date ? dtpBaslangicTarihi.Value.ToString("dd.MM.yyyy") + " TARİHİNDE " : dtpBaslangicTarihi.Value.ToString("dd.MM.yyyy") + " - " + dtpBitisTarihi.Value.ToString("dd.MM.yyyy") + " TARİHLERİ ARASINDA ";
                string depoSatiri = string.Empty, depoNumaralari = string.Empty;
                // With all warehouses, the number list is "-1" and @DepoKriteri below becomes
                // false.
                if (chbTumDepolar.Checked) { depoSatiri = "TÜM DEPOLARA AİT"; depoNumaralari = "-1"; }
                else
                {
                    // Example: checked items "Merkez (A)" with value 1 and "Şube (B)" with value 2
                    // give ", Merkez, Şube" and ",1,2". The Substring calls below strip the
                    // leading separators, giving "Merkez, Şube DEPOLARINA AİT" and "1,2".
                    foreach (ListItem li in clbDepo.CheckedItems) { depoSatiri += ", " + li.Text.Trim().Remove(li.Text.Trim().LastIndexOf(" (")); depoNumaralari += "," + li.Value; }
                    if (clbDepo.CheckedItems.Count == 1) depoSatiri = depoSatiri.Substring(2) + " DEPOSUNA AİT"; else depoSatiri = depoSatiri.Substring(2) + " DEPOLARINA AİT";
                    depoNumaralari = depoNumaralari.Substring(1);
                }
                kriterler += " " + depoSatiri;
                rapor.ParameterFields["@DepoKriteri"].CurrentValues.Clear();
                ParameterDiscreteValue depoPD = new ParameterDiscreteValue(); depoPD.Value = !chbTumDepolar.Checked;
                rapor.ParameterFields["@DepoKriteri"].CurrentValues.Add(depoPD);
                rapor.ParameterFields["@DepoNumaralari"].CurrentValues.Clear();
                ParameterDiscreteValue depNoPD = new ParameterDiscreteValue(); depNoPD.Value = depoNumaralari;
                rapor.ParameterFields["@DepoNumaralari"].CurrentValues.Add(depNoPD);

                // Closes the parenthesis opened when kriterler was started.
                if (chbVergiDahilRaporlama.Checked) kriterler += " KDV DAHİL SATIŞ VE İADELER)";
                else kriterler += " KDV HARİÇ SATIŞ VE İADELER)";

                rapor.ParameterFields["@VergiDahil"].CurrentValues.Clear();
                ParameterDiscreteValue vergiDahilPD = new ParameterDiscreteValue(); vergiDahilPD.Value = chbVergiDahilRaporlama.Checked;
                rapor.ParameterFields["@VergiDahil"].CurrentValues.Add(vergiDahilPD);

                rapor.ParameterFields["@TarihKriteri"].CurrentValues.Clear();
                ParameterDiscreteValue tarihKriteriPD = new ParameterDiscreteValue(); tarihKriteriPD.Value = !chbTumTarihler.Checked;
                rapor.ParameterFields["@TarihKriteri"].CurrentValues.Add(tarihKriteriPD);
                rapor.ParameterFields["@BaslangicTarihi"].CurrentValues.Clear();
                // The start is set to midnight and the end to 23:59:59, so both end days are
                // included whole.
                ParameterDiscreteValue baslangicPD = new ParameterDiscreteValue(); baslangicPD.Value = new DateTime(dtpBaslangicTarihi.Value.Year, dtpBaslangicTarihi.Value.Month, dtpBaslangicTarihi.Value.Day, 0, 0, 0);
                rapor.ParameterFields["@BaslangicTarihi"].CurrentValues.Add(baslangicPD);
                rapor.ParameterFields["@BitisTarihi"].CurrentValues.Clear();
                ParameterDiscreteValue bitisPD = new ParameterDiscreteValue(); bitisPD.Value = new DateTime(dtpBitisTarihi.Value.Year, dtpBitisTarihi.Value.Month, dtpBitisTarihi.Value.Day, 23, 59, 59);
                rapor.ParameterFields["@BitisTarihi"].CurrentValues.Add(bitisPD);
                rapor.ParameterFields["SirketIsmi"].CurrentValues.Clear();
                ParameterDiscreteValue sirketIsmiPD = new ParameterDiscreteValue(); sirketIsmiPD.Value = Ayarlar.SirketIsmi;
                rapor.ParameterFields["SirketIsmi"].CurrentValues.Add(sirketIsmiPD);

                rapor.ParameterFields["Kriterler"].CurrentValues.Clear();
                ParameterDiscreteValue kriterlerPD = new ParameterDiscreteValue(); kriterlerPD.Value = kriterler;
                rapor.ParameterFields["Kriterler"].CurrentValues.Add(kriterlerPD);

                // The wait cursor is reset only in the catch. On success it is left to WinForms.
                FrmRaporGoruntuleyici rpr = new FrmRaporGoruntuleyici("HAFTALIK / GÜNLÜK SATIŞ TOPLAMLARI RAPORU", true); rpr.MdiParent = MdiParent; rpr.crystalReportViewer1.ReportSource = rapor; Application.DoEvents(); rpr.Show();
            }
            catch (Exception ex) { Cursor.Current = Cursors.Default; MessageBox.Show(string.Format("Rapor oluşturulurken hata meydana geldi.\nHata: {0}", ex.Message), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error); CommonHelper.WriteLog("btnRaporla_Click()", string.Format("HATA : {0}", ex.Message)); }
        }

        // Tüm Depolar Checked Changed
        private bool depoSecimIslemi;
        /// <summary>
        /// Sets every item to the checkbox state. The flag makes clbDepo_ItemCheck return early for
        /// each of these changes.
        /// </summary>
        private void chbTumDepolar_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores the change when clbDepo_ItemCheck set the checkbox itself.
            if (depoSecimIslemi) return;
            depoSecimIslemi = true;
            for (int i = 0; i < clbDepo.Items.Count; i++) clbDepo.SetItemChecked(i, chbTumDepolar.Checked);
            depoSecimIslemi = false;
        }

        // Tüm Tarihler Checked Changed
        private void chbTumTarihler_CheckedChanged(object sender, EventArgs e)
        {
            // While all dates are chosen, the pickers are disabled; their values are still sent as
            // parameters, and @TarihKriteri tells the report to ignore them.
            if (chbTumTarihler.Checked) { dtpBaslangicTarihi.Enabled = false; dtpBitisTarihi.Enabled = false; }
            else { dtpBaslangicTarihi.Enabled = true; dtpBitisTarihi.Enabled = true; }
        }

        // Depo Seçim ItemCheck
        private void clbDepo_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (depoSecimIslemi) return;
            depoSecimIslemi = true;
            // ItemCheck fires before the item's state changes, so CheckedItems does not yet
            // include it and the +1 counts it. Example: with 3 items and 2 checked, checking the
            // third gives 2+1==3 and ticks "Tüm Depolar".
            if (e.NewValue == CheckState.Checked) chbTumDepolar.Checked = clbDepo.CheckedItems.Count + 1 == clbDepo.Items.Count;
            else chbTumDepolar.Checked = false;
            depoSecimIslemi = false;
            // Returns focus to the filter box so the user can keep typing to jump through the
            // list.
            txtDepoFiltresi.Focus();
        }

        // Depo Filtresi Text Changed
        private void txtDepoFiltresi_TextChanged(object sender, EventArgs e) { for (int i = 0; i < clbDepo.Items.Count; i++) { if ((clbDepo.Items[i] as FenleTro.Classes.ListItem).Text.ToUpper(Ayarlar.LocalCultureInfo).Contains(txtDepoFiltresi.Text.Trim().ToUpper(Ayarlar.LocalCultureInfo))) { clbDepo.TopIndex = i; break; } } }
        #endregion
    }
}
