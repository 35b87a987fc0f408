/*
 * Lets the user pick a depot and a date range, then shows a report of sales totals per main stock
 * group. The constructor fills the depot lookup and adds an extra all-depots row. The report
 * button fills placeholders in the SQL text from the controls, runs the query and binds the result
 * to a report layout loaded from a file.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FenleTro.Classes;
using DevExpress.XtraReports.UI;

namespace FenleTro.Forms
{
    public partial class FrmGrupSatisPieRapor : Form
    {
        private static ReportPrintTool printTool;


        public FrmGrupSatisPieRapor()
        {
            InitializeComponent();
            DepolariYukle();
        }
         private void DepolariYukle()
        {
            DataTable dtDepo = SqlHelper.DepolariAl();
            // Row 0 carries the value -1 as the all-depots choice; row[0] and row[1] must be the
            // DepoNo and Aciklama columns.
            DataRow row = dtDepo.NewRow();//tüm depolar satırı ekle
            row[0] = "-1";
            row[1] = "Tüm Depolar";
            dtDepo.Rows.InsertAt(row, 0);
            clbDepo.Properties.DataSource = dtDepo;
            clbDepo.Properties.DisplayMember = "Aciklama";
            clbDepo.Properties.ValueMember = "DepoNo";
            // Selecting -1 makes the all-depots row the default.
            clbDepo.EditValue = -1;
        }
 
        private void btnRaporla_Click(object sender, EventArgs e)
        {
          

            // #DEPO#, #BASLAMA# and #BITIS# are placeholders that are replaced below before the
            // query runs.
            string sql = @"SELECT SAG.san_isim, SUM(sh.sth_tutar) AS tutar
                        FROM STOK_HAREKETLERI AS sh INNER JOIN
                        STOKLAR AS s ON sh.sth_stok_kod = s.sto_kod INNER JOIN
                            STOK_ANA_GRUPLARI AS SAG ON s.sto_anagrup_kod = SAG.san_kod
                        WHERE (sh.sth_pos_satis = 1) #DEPO# AND (sh.sth_belge_tarih BETWEEN '#BASLAMA#' AND '#BITIS#')
                        GROUP BY SAG.san_isim";
         
            // Only the day part is kept, in year-month-day order, and BETWEEN includes both ends
            // of the range.
            sql = sql.Replace("#BASLAMA#", dtpBaslangicTarihi.Value.ToString("yyyy-MM-dd"));
            sql = sql.Replace("#BITIS#", dtpBitisTarihi.Value.ToString("yyyy-MM-dd"));
            // With -1 the depot clause is removed; any other value adds an AND clause on the
            // output depot number.
            if (Convert.ToInt32(clbDepo.EditValue) == -1)
            {
                sql = sql.Replace("#DEPO#", "");
            }
            else
            {
                sql = sql.Replace("#DEPO#", String.Format("AND sth_cikis_depo_no={0}", Convert.ToInt32(clbDepo.EditValue)));
            }

            DataSet dsCustomQuery = SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text, sql);
            // The report's DataMember finds the table by this name.
            dsCustomQuery.Tables[0].TableName = "CustomSqlQuery";

            XtraReport panosatis = XtraReport.FromFile("GrupSatisPie.repx", true);
            panosatis.DataSource = dsCustomQuery;
            panosatis.DataMember = "CustomSqlQuery";
            panosatis.ShowPrintMarginsWarning = false;
            panosatis.ShowPrintStatusDialog = false;
            // The preview is modal, so the report is disposed only after the user closes it.
            panosatis.ShowPreviewDialog();
            panosatis.Dispose();



        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmGrupSatisPieRapor_Load(object sender, EventArgs e)
        {
         
        }
    }
}
