/*
 * Maintains one bonus percentage per key in a table on the UzakMikroConn connection. The virtual
 * members supply the title, table, key column, lookup source and list query, so a subclass can
 * point the same form at other keys. Picking a key loads its stored rate and switches the buttons
 * between add mode and update/delete mode. The buttons validate the input, write or delete through
 * parameterised commands, then clear the form and reload the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Her stok ana grubunun prim oranını (yüzde) ERP veritabanındaki dbo.AldaraGrupPrimleri tablosunda tanımlar
    /// (tabloyu başlangıç betiği AldaraGrupPrimleri kurar). FrmDepoPrimEslestirmeleri aynı işi depolar için yapar.
    /// </summary>
    public class FrmGrupPrimEslestirmeleri : XtraForm
    {
        /// <summary>
        /// These members are read inside this constructor through InitializeComponent and KaynakAl,
        /// before any subclass constructor body runs, so overrides should return values that need
        /// no such state.
        /// </summary>
        protected virtual string Baslik { get { return "Grup Prim Tanımları"; } }
        protected virtual string KodBasligi { get { return "Grup :"; } }
        protected virtual string Tablo { get { return "dbo.AldaraGrupPrimleri"; } }
        protected virtual string KodAlani { get { return "GrupKodu"; } }
        /// <summary>Seçilebilecek kayıtlar: ilk kolon anahtar, Aciklama görünen metin.</summary>
        protected virtual DataTable KaynakAl() { return SqlHelper.AnaGruplariAl(); }
        /// <summary>
        /// The query must return Kod, Aciklama and PrimOrani, which are the grid's field names. The
        /// LEFT JOIN keeps a rate whose group has no row in STOK_ANA_GRUPLARI and gives it an empty
        /// description.
        /// </summary>
        protected virtual string ListeSorgusu
        {
            get { return "SELECT P.GrupKodu Kod, ISNULL(A.san_isim,'') Aciklama, P.PrimOrani FROM dbo.AldaraGrupPrimleri P LEFT JOIN STOK_ANA_GRUPLARI A ON A.san_kod=P.GrupKodu ORDER BY P.GrupKodu"; }
        }

        public FrmGrupPrimEslestirmeleri()
        {
            InitializeComponent();
            try
            {
                DataTable kaynak = KaynakAl();
                cmbKod.Properties.DisplayMember = "Aciklama";
                // Whatever the source's first column is becomes the lookup's EditValue, which is
                // sent as @Kod in every command.
                cmbKod.Properties.ValueMember = kaynak.Columns[0].ColumnName;
                cmbKod.Properties.DataSource = kaynak;
                PrimleriListele();
            }
            catch (Exception ex)
            {
                // On failure the form stays open with an empty lookup or grid.
                CommonHelper.WriteLog("Veri çekme", ex.Message);
                XtraMessageBox.Show("Veritabanından veriler çekilemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void PrimleriListele()
        {
            SqlHelper.UzakMikroConn.CreateParameters(0);
            gcPrimler.DataSource = SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text, ListeSorgusu).Tables[0];
        }

        /// <summary>
        /// Oranı tanımlı bir kayıt seçilince oranı yüklenir ve form güncelleme/silme moduna geçer; tanımsız bir kayıt
        /// yeni tanım olarak eklenir.
        /// </summary>
        private void cmbKod_EditValueChanged(object sender, EventArgs e)
        {
            // Temizle sets EditValue to null, which raises this event; the early return keeps that
            // from running a query.
            if (cmbKod.EditValue == null) return;
            try
            {
                SqlHelper.UzakMikroConn.CreateParameters(1);
                SqlHelper.UzakMikroConn.AddParameters(0, "@Kod", cmbKod.EditValue);
                object oran = SqlHelper.UzakMikroConn.ExecuteScalar(CommandType.Text, "SELECT PrimOrani FROM " + Tablo + " WHERE " + KodAlani + "=@Kod");
                // A missing row and a NULL rate both count as not defined, which gives an empty
                // box and add mode.
                bool kayitli = oran != null && oran != DBNull.Value;
                // The rate is written with the same culture that OranAl parses with, so an
                // unchanged value reads back as the same number.
                txtPrimOrani.Text = kayitli ? Convert.ToDouble(oran).ToString(Ayarlar.LocalCultureInfo) : "";
                DuzenlemeModu(kayitli);
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("Veri çekme", ex.Message);
                XtraMessageBox.Show("Veritabanından veriler çekilemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void DuzenlemeModu(bool duzenleme)
        {
            // Ekle and Güncelle share one position, so exactly one of them shows at a time.
            btnEkle.Visible = !duzenleme;
            btnGuncelle.Visible = duzenleme;
            btnSil.Visible = duzenleme;
        }

        /// <summary>Boş alanlar ve 0-100 dışındaki oran reddedilir; oran Türkçe yazımla (ondalık virgül) okunur.</summary>
        private bool OranAl(out double oran)
        {
            oran = 0;
            // The provider checks the two not-blank rules set in InitializeComponent: a chosen key
            // and a non-empty rate.
            if (!vpPrimler.Validate())
            {
                XtraMessageBox.Show("Boş bırakılamaz! Alanları kontrol ediniz! ", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The bounds are inclusive: 0 and 100 pass, while a value above 100 or below 0 is
            // rejected after parsing.
            if (!double.TryParse(txtPrimOrani.Text.Trim(), NumberStyles.Number, Ayarlar.LocalCultureInfo, out oran) || oran < 0 || oran > 100)
            {
                XtraMessageBox.Show("Prim oranı 0 ile 100 arasında bir sayı olmalıdır.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void Kaydet(string sqlCommand, string mesaj)
        {
            double oran;
            // Validation runs before the shared parameter list is touched, so rejected input sends
            // nothing.
            if (!OranAl(out oran)) return;
            try
            {
                SqlHelper.UzakMikroConn.CreateParameters(2);
                SqlHelper.UzakMikroConn.AddParameters(0, "@Kod", cmbKod.EditValue);
                SqlHelper.UzakMikroConn.AddParameters(1, "@PrimOrani", oran);
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, sqlCommand);
                XtraMessageBox.Show(mesaj, "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Temizle();
                PrimleriListele();
            }
            catch (SqlException sqlex) when (sqlex.Number == 2601 || sqlex.Number == 2627)
            {
                CommonHelper.WriteLog("Veri ekleme", sqlex.Message);
                XtraMessageBox.Show("Eklenen veri zaten mevcut! " + sqlex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("Veri kaydetme", ex.Message);
                XtraMessageBox.Show("Veriler veritabanına kaydedilemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnEkle_Click(object sender, EventArgs e)
        {
            Kaydet("INSERT INTO " + Tablo + " (" + KodAlani + ", PrimOrani) VALUES (@Kod, @PrimOrani)", "Veriler Veritabanına Eklendi");
        }

        private void btnGuncelle_Click(object sender, EventArgs e)
        {
            Kaydet("UPDATE " + Tablo + " SET PrimOrani=@PrimOrani WHERE " + KodAlani + "=@Kod", "Veriler veritabanında güncellendi");
        }

        private void btnSil_Click(object sender, EventArgs e)
        {
            // Anything other than Yes, including closing the dialog, cancels the delete.
            if (XtraMessageBox.Show("Verileri silmek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                SqlHelper.UzakMikroConn.CreateParameters(1);
                SqlHelper.UzakMikroConn.AddParameters(0, "@Kod", cmbKod.EditValue);
                // The delete uses the currently selected key; Sil is visible only in update mode,
                // after a stored rate was found for that key.
                SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, "DELETE FROM " + Tablo + " WHERE " + KodAlani + "=@Kod");
                XtraMessageBox.Show("Veriler veritabanından silindi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Temizle();
                PrimleriListele();
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("Veri silme", ex.Message);
                XtraMessageBox.Show("Veriler veritabanından silinemedi." + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void Temizle()
        {
            cmbKod.EditValue = null;
            txtPrimOrani.Text = "";
            DuzenlemeModu(false);
        }

        private void btnFormuTemizle_Click(object sender, EventArgs e) { Temizle(); }

        #region Tasarım

        private IContainer components;
        private PanelControl pnlTanim;
        private LabelControl lblKod, lblPrimOrani;
        private LookUpEdit cmbKod;
        private TextEdit txtPrimOrani;
        private SimpleButton btnEkle, btnGuncelle, btnSil, btnFormuTemizle;
        private GridControl gcPrimler;
        private GridView gvPrimler;
        private DXValidationProvider vpPrimler;

        /// <summary>
        /// components owns the validation provider, so disposing it releases the provider too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in code. The lookup's caption and the form text come from the
        /// virtual KodBasligi and Baslik, and Name comes from the runtime type, so each subclass
        /// gets its own name.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            pnlTanim = new PanelControl { Dock = DockStyle.Top, Height = 84 };
            lblKod = new LabelControl { Text = KodBasligi, Location = new Point(12, 17) };
            cmbKod = new LookUpEdit { Name = "cmbKod", Location = new Point(130, 13), Size = new Size(260, 22) };
            cmbKod.Properties.NullText = "";
            cmbKod.EditValueChanged += cmbKod_EditValueChanged;
            lblPrimOrani = new LabelControl { Text = "Prim Oranı (%) :", Location = new Point(12, 50) };
            txtPrimOrani = new TextEdit { Name = "txtPrimOrani", Location = new Point(130, 46), Size = new Size(100, 22) };
            btnEkle = new SimpleButton { Text = "Ekle", Location = new Point(410, 12), Size = new Size(100, 27) };
            btnEkle.Click += btnEkle_Click;
            btnGuncelle = new SimpleButton { Text = "Güncelle", Location = btnEkle.Location, Size = btnEkle.Size, Visible = false };
            btnGuncelle.Click += btnGuncelle_Click;
            btnSil = new SimpleButton { Text = "Sil", Location = new Point(516, 12), Size = btnEkle.Size, Visible = false };
            btnSil.Click += btnSil_Click;
            btnFormuTemizle = new SimpleButton { Text = "Formu Temizle", Location = new Point(410, 45), Size = new Size(206, 27) };
            btnFormuTemizle.Click += btnFormuTemizle_Click;
            pnlTanim.Controls.AddRange(new Control[] { lblKod, cmbKod, lblPrimOrani, txtPrimOrani, btnEkle, btnGuncelle, btnSil, btnFormuTemizle });

            gcPrimler = new GridControl { Dock = DockStyle.Fill };
            gvPrimler = new GridView();
            gcPrimler.MainView = gvPrimler;
            gvPrimler.OptionsBehavior.Editable = false;
            gvPrimler.OptionsView.ShowGroupPanel = false;
            string[,] kolonlar = { { "Kod", "KOD" }, { "Aciklama", "AÇIKLAMA" }, { "PrimOrani", "PRİM ORANI (%)" } };
            for (int i = 0; i < kolonlar.GetLength(0); i++)
                gvPrimler.Columns.Add(new GridColumn { FieldName = kolonlar[i, 0], Caption = kolonlar[i, 1], Visible = true, VisibleIndex = i, Width = i == 1 ? 300 : 120 });

            vpPrimler = new DXValidationProvider(components);
            vpPrimler.SetValidationRule(cmbKod, new ConditionValidationRule { ConditionOperator = ConditionOperator.IsNotBlank, ErrorText = "Seçim yapınız" });
            vpPrimler.SetValidationRule(txtPrimOrani, new ConditionValidationRule { ConditionOperator = ConditionOperator.IsNotBlank, ErrorText = "Prim oranı giriniz" });

            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 162);
            ClientSize = new Size(800, 450);
            Controls.Add(gcPrimler);
            Controls.Add(pnlTanim);
            Name = GetType().Name;
            Text = Baslik;
            ShowIcon = false;
        }

        #endregion
    }
}
