/*
 * Copies current-account cards from the remote ERP's CARI_HESAPLAR into a POS database. When the
 * form is shown it lists the cards with the configured sector code that changed after the last
 * transfer. Aktar writes exactly those listed rows inside one POS transaction through CariKaydet,
 * and only after a commit does it store the listing time as the new last-update time. This class
 * supplies empty hook defaults for the sector code, the last time, the POS connection and saving,
 * which a derived form overrides. In automatic mode, showing the form lists, transfers and closes,
 * and only the information boxes are suppressed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenleTro.Classes;
using FenleTro.Veritabani;

namespace FenleTro.Forms
{
    /// <summary>
    /// ERP'deki, ayarlardaki sektör kodundaki ve son aktarımdan sonra değişmiş cari kartları kasa (POS) veritabanına
    /// aktarır; aktarım bitince okuma anı son güncelleme tarihi olarak saklanır. POS'a göre değişen kısımlar türeyen formda.
    /// otomatik ise form açılınca sormadan aktarır ve kapanır.
    /// </summary>
    public class FrmCariKartAktarimi : XtraForm
    {
        /// <summary>
        /// When true, information message boxes are not shown, and the Shown handler transfers and
        /// then closes the form.
        /// </summary>
        private readonly bool otomatik;
        /// <summary>
        /// Rows from the latest listing; Aktar transfers this table, so CarileriListele must run
        /// before it.
        /// </summary>
        private DataTable cariler;
        /// <summary>
        /// Server time read before the query runs and saved after a successful commit. A card
        /// changed during listing or transfer then has a later date and is listed again next run
        /// instead of being missed.
        /// </summary>
        private DateTime okumaTarihi;
        protected LabelControl lblBilgi;
        protected SimpleButton btnAktar;
        protected GridControl gcCariler;
        protected GridView gvCariler;

        /// <summary>
        /// Manual mode: the user starts the transfer with the button.
        /// </summary>
        public FrmCariKartAktarimi() : this(false, "Cari Kart Aktarımı") { }

        protected FrmCariKartAktarimi(bool otomatik, string baslik)
        {
            this.otomatik = otomatik;
            InitializeComponent();
            Text = baslik;
        }

        protected virtual string SektorKodu { get { return ""; } }
        protected virtual bool SadeceNumerikKodlar { get { return false; } }
        /// <summary>
        /// DateTime.MinValue makes every card of the sector count as changed.
        /// </summary>
        protected virtual DateTime SonGuncellemeTarihi { get { return DateTime.MinValue; } }
        protected virtual void SonGuncellemeTarihiYaz(DateTime tarih) { }
        /// <summary>POS veritabanı bağlantısını açar; açılamazsa null.</summary>
        protected virtual DBManager PosBaglantisiAc() { return null; }
        /// <summary>
        /// Called from Aktar's finally block, and only with a connection that is not null.
        /// </summary>
        protected virtual void PosBaglantisiKapat(DBManager pos) { pos.Close(); }
        /// <summary>Cari kartı POS'ta günceller, yoksa ekler.</summary>
        protected virtual void CariKaydet(DBManager pos, string kod, string unvan) { }

        private void CarileriListele()
        {
            // Taken before the ERP query, for the reason given on okumaTarihi.
            okumaTarihi = SqlHelper.GetServerDate();
            SqlHelper.UzakMikroConn.CreateParameters(2);
            SqlHelper.UzakMikroConn.AddParameters(0, "@SektorKodu", SektorKodu);
            SqlHelper.UzakMikroConn.AddParameters(1, "@SonGuncellemeTarihi", SonGuncellemeTarihi);
            cariler = SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text,
                @"SELECT cari_kod CariKodu, cari_unvan1 CariUnvani, cari_lastup_date DegisiklikTarihi FROM CARI_HESAPLAR
                  WHERE cari_sektor_kodu = @SektorKodu AND cari_lastup_date > @SonGuncellemeTarihi ORDER BY cari_kod").Tables[0];
            // Drops codes that contain any non-digit character, so "120.01" is removed and "12001"
            // kept. The empty code needs its own check because All returns true on an empty
            // string. ToList copies the matches first, since rows cannot be removed while the
            // collection is being enumerated.
            if (SadeceNumerikKodlar)
                foreach (DataRow dr in cariler.Rows.Cast<DataRow>().Where(r => !r["CariKodu"].ToString().All(char.IsDigit) || r["CariKodu"].ToString() == "").ToList())
                    cariler.Rows.Remove(dr);
            gcCariler.DataSource = cariler;
            lblBilgi.Text = string.Format("Sektör {0}: aktarılacak {1} cari kart (son aktarım: {2:g})", SektorKodu, cariler.Rows.Count, SonGuncellemeTarihi.AddSeconds(1));
        }

        /// <summary>
        /// Does nothing when nothing is listed. Without a POS connection it returns silently and
        /// leaves the stored last time unchanged.
        /// </summary>
        private void Aktar()
        {
            if (cariler.Rows.Count == 0)
            {
                if (!otomatik)
                    MessageBox.Show("Aktarılacak cari kart yok.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DBManager pos = PosBaglantisiAc();
            if (pos == null)
                return;
            // All or nothing: a failure in any CariKaydet rolls back every row and writes no new
            // time, so the same cards are listed again next time.
            try
            {
                pos.BeginTransaction();
                foreach (DataRow dr in cariler.Rows)
                {
                    CariKaydet(pos, dr["CariKodu"].ToString(), dr["CariUnvani"].ToString());
                }
                pos.CommitTransaction();
            }
            catch (Exception ex)
            {
                pos.RollBackTransaction();
                MessageBox.Show("Cari kartlar aktarılırken bir hata meydana geldi, aktarım yapılmadı.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog(Name + ".Aktar()", string.Format("HATA: {0}", ex.Message));
                return;
            }
            finally
            {
                // Runs on every path, including the return from the catch block.
                PosBaglantisiKapat(pos);
            }
            // Reached only after a commit; an empty list or a missing connection has already
            // returned.
            SonGuncellemeTarihiYaz(okumaTarihi);
            CommonHelper.WriteLog(Name + ".Aktar()", string.Format("{0} cari kart aktarıldı.", cariler.Rows.Count));
            if (!otomatik)
                MessageBox.Show(string.Format("{0} cari kart aktarıldı.", cariler.Rows.Count), "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Listing again after the transfer uses the advanced last time, so the grid normally ends
        /// up with only cards changed since then.
        /// </summary>
        private void btnAktar_Click(object sender, EventArgs e)
        {
            try
            {
                Aktar();
                CarileriListele();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cari kart aktarımında bir hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog(Name + ".btnAktar_Click()", string.Format("HATA: {0}", ex.Message));
            }
        }

        private void FrmCariKartAktarimi_Shown(object sender, EventArgs e)
        {
            try
            {
                CarileriListele();
                if (otomatik)
                {
                    Aktar();
                    // Close runs even when Aktar returned early. An exception in listing skips it,
                    // so in automatic mode the form stays open with the error.
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Aktarılacak cari kartlar alınırken bir hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog(Name + ".Shown()", string.Format("HATA: {0}", ex.Message));
            }
        }

        /// <summary>
        /// The layout is built in code; the grid's FieldName values are the aliases of the
        /// CarileriListele query.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBilgi = new LabelControl();
            this.btnAktar = new SimpleButton();
            this.gcCariler = new GridControl();
            this.gvCariler = new GridView();
            PanelControl pnlUst = new PanelControl();
            this.SuspendLayout();

            this.lblBilgi.Location = new Point(12, 16);
            this.btnAktar.Image = FenleTro.Properties.Resources.ok_icon;
            this.btnAktar.Location = new Point(500, 10);
            this.btnAktar.Size = new Size(100, 28);
            this.btnAktar.Text = "Aktar";
            this.btnAktar.Click += new EventHandler(this.btnAktar_Click);
            pnlUst.Controls.AddRange(new Control[] { this.lblBilgi, this.btnAktar });
            pnlUst.Dock = DockStyle.Top;
            pnlUst.Size = new Size(612, 48);

            this.gcCariler.Dock = DockStyle.Fill;
            this.gcCariler.MainView = this.gvCariler;
            this.gvCariler.OptionsBehavior.Editable = false;
            this.gvCariler.OptionsView.ShowGroupPanel = false;
            foreach (string[] k in new[] { new[] { "CariKodu", "CARİ KODU", "" }, new[] { "CariUnvani", "CARİ ÜNVANI", "" }, new[] { "DegisiklikTarihi", "DEĞİŞİKLİK TARİHİ", "g" } })
            {
                GridColumn kolon = new GridColumn { Name = "clm" + k[0], FieldName = k[0], Caption = k[1], Visible = true, VisibleIndex = this.gvCariler.Columns.Count, Width = 150 };
                kolon.DisplayFormat.FormatString = k[2];
                this.gvCariler.Columns.Add(kolon);
            }

            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(612, 400);
            this.Controls.Add(this.gcCariler);
            this.Controls.Add(pnlUst);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.FrmCariKartAktarimi_Shown);
            this.ResumeLayout(false);
        }
    }
}
