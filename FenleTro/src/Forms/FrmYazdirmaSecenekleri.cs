/*
 * Shows print parameters from the database in a read-only grid and returns the ID of the row the
 * user picks. The constructor builds grid columns from Kolonlar, loads Sorgu's rows into a
 * DataView, then sets the search text, which filters that view. Shown selects the starting row.
 * Seç or a double-click stores the ID. The subclasses swap only the title, query, columns and
 * search columns, and these are read while the base constructor runs.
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
    /// Lists the label print parameters and hands back the chosen one's ID. Closing it without a choice hands back 0; the
    /// ID it was opened with only selects its row. The branch and document dialogs derive from it with their own query and columns.
    /// </summary>
    public class FrmYazdirmaSecenekleri : XtraForm
    {
        protected DataGridView dgvSecenekler;
        protected TextEdit txtAra;
        protected SimpleButton btnSec;
        protected SimpleButton btnVazgec;
        /// <summary>
        /// Bound to the grid and filtered by the search box. It stays null if the query fails.
        /// </summary>
        private DataView dvSecenekler;
        private readonly int _IlkID;

        public int YazdirmaParametreID { get; protected set; }

        public FrmYazdirmaSecenekleri(int yazdirmaParametreID, string aciklama)
        {
            InitializeComponent();
            // Kept until Shown, when SatiriSec uses it to select the starting row.
            _IlkID = yazdirmaParametreID;
            // Baslik, Kolonlar and Sorgu are virtual and are read here, before any subclass
            // constructor body runs, so overrides must not rely on subclass fields.
            Text = Baslik;
            // GetLength(0) is the number of column pairs: 4 here, 5 for documents, 6 for branches.
            for (int i = 0; i < Kolonlar.GetLength(0); i++)
            {
                DataGridViewColumn kolon = Kolonlar[i, 0] == "Durum" ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                // Name and DataPropertyName are equal, so binding and Cells["ID"] lookups both use
                // the query's column alias. With AutoGenerateColumns off, only these columns show.
                kolon.Name = kolon.DataPropertyName = Kolonlar[i, 0];
                kolon.HeaderText = Kolonlar[i, 1];
                dgvSecenekler.Columns.Add(kolon);
            }
            // Runs before txtAra.Text is set, so the TextChanged handler already has a view to
            // filter.
            SecenekleriGetir();
            // The text typed into the caller's box narrows the list at once.
            txtAra.Text = aciklama;
        }

        protected virtual string Baslik { get { return "Etiket Yazdırma Parametreleri"; } }

        protected virtual string Sorgu
        {
            get { return "SELECT YazdirmaParametreID AS ID, Aciklama, TaslakDosyaYolu, Durum FROM YAZDIRMA_PARAMETRELERI ORDER BY Aciklama"; }
        }

        /// <summary>Column name and header of every column the query returns, in order; the first is the ID.</summary>
        protected virtual string[,] Kolonlar
        {
            get { return new[,] { { "ID", "ID" }, { "Aciklama", "AÇIKLAMA" }, { "TaslakDosyaYolu", "TASLAK DOSYA YOLU" }, { "Durum", "DURUM" } }; }
        }

        /// <summary>The text columns the search box looks in.</summary>
        protected virtual string[] AramaKolonlari { get { return new[] { "Aciklama" }; } }

        private void SecenekleriGetir()
        {
            try
            {
                // On failure dvSecenekler stays null and the grid stays empty. Search then does
                // nothing, and Seç only warns.
                dvSecenekler = SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, Sorgu).Tables[0].DefaultView;
                dgvSecenekler.DataSource = dvSecenekler;
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("SecenekleriGetir()", ex.Message);
                XtraMessageBox.Show("Parametreler getirilemedi! " + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FrmYazdirmaSecenekleri_Shown(object sender, EventArgs e) { SatiriSec(_IlkID); }

        private void SatiriSec(int id)
        {
            // Stops at the first row whose ID matches. If no row matches, such as for ID 0, the
            // grid keeps its default selection.
            foreach (DataGridViewRow satir in dgvSecenekler.Rows)
                if (Convert.ToInt32(satir.Cells["ID"].Value) == id)
                {
                    // Uses the second column, so Kolonlar needs at least two entries. With
                    // FullRowSelect the whole row is highlighted.
                    dgvSecenekler.CurrentCell = satir.Cells[1];
                    return;
                }
        }

        private void txtAra_TextChanged(object sender, EventArgs e)
        {
            if (dvSecenekler == null) return;
            // RowFilter is an ADO.NET expression: quotes are doubled and its wildcard characters bracketed.
            string aranan = txtAra.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            // Search columns are joined with OR. For example, typing ab'c on the branch dialog
            // gives ISNULL(SubeAdi,'') LIKE '%ab''c%' OR … for all three columns. Blank text
            // clears the filter.
            dvSecenekler.RowFilter = aranan == "" ? "" : string.Join(" OR ", Array.ConvertAll(AramaKolonlari, k => "ISNULL(" + k + ",'') LIKE '%" + aranan + "%'"));
        }

        private void btnSec_Click(object sender, EventArgs e)
        {
            // Null when the list is empty or the filter hides every row.
            if (dgvSecenekler.CurrentRow == null)
            {
                XtraMessageBox.Show("Lütfen listeden bir parametre seçiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            YazdirmaParametreID = Convert.ToInt32(dgvSecenekler.CurrentRow.Cells["ID"].Value);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void dgvSecenekler_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 on the header row. Row double-clicks go through the same path as Seç.
            if (e.RowIndex >= 0) btnSec.PerformClick();
        }

        /// <summary>
        /// The grid is added first, so it is docked last and fills the space between the top and
        /// bottom panels. Vazgeç and Escape close the dialog without setting the ID. Enter triggers
        /// Seç.
        /// </summary>
        private void InitializeComponent()
        {
            dgvSecenekler = new DataGridView();
            txtAra = new TextEdit();
            btnSec = new SimpleButton();
            btnVazgec = new SimpleButton();
            var pnlUst = new Panel { Dock = DockStyle.Top, Height = 36 };
            var pnlAlt = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = 684 };
            var lblAra = new LabelControl { Text = "Ara :", Location = new Point(12, 10), AutoSize = true };
            SuspendLayout();

            txtAra.Location = new Point(60, 7);
            txtAra.Size = new Size(300, 20);
            txtAra.TextChanged += txtAra_TextChanged;
            pnlUst.Controls.AddRange(new Control[] { lblAra, txtAra });

            dgvSecenekler.Dock = DockStyle.Fill;
            dgvSecenekler.AutoGenerateColumns = false;
            dgvSecenekler.ReadOnly = true;
            dgvSecenekler.AllowUserToAddRows = false;
            dgvSecenekler.AllowUserToDeleteRows = false;
            dgvSecenekler.MultiSelect = false;
            dgvSecenekler.RowHeadersVisible = false;
            dgvSecenekler.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSecenekler.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvSecenekler.CellDoubleClick += dgvSecenekler_CellDoubleClick;

            btnSec.Text = "Seç";
            btnSec.Image = Properties.Resources.ok_icon;
            btnSec.Size = new Size(100, 28);
            btnSec.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSec.Location = new Point(472, 6);
            btnSec.Click += btnSec_Click;
            btnVazgec.Text = "Vazgeç";
            btnVazgec.Image = Properties.Resources.delete_icon;
            btnVazgec.Size = new Size(100, 28);
            btnVazgec.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnVazgec.Location = new Point(578, 6);
            btnVazgec.DialogResult = DialogResult.Cancel;
            pnlAlt.Controls.AddRange(new Control[] { btnSec, btnVazgec });

            ClientSize = new Size(684, 361);
            Controls.Add(dgvSecenekler);
            Controls.Add(pnlUst);
            Controls.Add(pnlAlt);
            AcceptButton = btnSec;
            CancelButton = btnVazgec;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Shown += FrmYazdirmaSecenekleri_Shown;
            ResumeLayout(false);
        }
    }

    /// <summary>Lists the document print parameters.</summary>
    public class FrmEvrakYazdirmaSecenekleri : FrmYazdirmaSecenekleri
    {
        public FrmEvrakYazdirmaSecenekleri(int evrakYazdirmaParametreID, string aciklama) : base(evrakYazdirmaParametreID, aciklama) { }

        public int EvrakYazdirmaParametreID { get { return YazdirmaParametreID; } }

        protected override string Baslik { get { return "Evrak Yazdırma Parametreleri"; } }

        protected override string Sorgu
        {
            // Adds IslemTipi but keeps the base search columns, so only Aciklama is searched.
            get { return "SELECT EvrakYazdirmaParametreID AS ID, Aciklama, IslemTipi, TaslakDosyaYolu, Durum FROM EVRAK_YAZDIRMA_PARAMETRELERI ORDER BY Aciklama"; }
        }

        protected override string[,] Kolonlar
        {
            get { return new[,] { { "ID", "ID" }, { "Aciklama", "AÇIKLAMA" }, { "IslemTipi", "İŞLEM TİPİ" }, { "TaslakDosyaYolu", "TASLAK DOSYA YOLU" }, { "Durum", "DURUM" } }; }
        }
    }

    /// <summary>Lists the branch label parameters with their branch and templates. The caller's text is its ID box, so it does not filter.</summary>
    public class FrmSubeYazdirmaSecenekleri : FrmYazdirmaSecenekleri
    {
        /// <summary>
        /// The id argument is not used. Passing an empty string means the list starts unfiltered.
        /// </summary>
        public FrmSubeYazdirmaSecenekleri(int subeYazdirmaParametreID, string id) : base(subeYazdirmaParametreID, string.Empty) { }

        public int SubeYazdirmaParametreID { get { return YazdirmaParametreID; } }

        protected override string Baslik { get { return "Şube Yazdırma Parametreleri"; } }

        protected override string Sorgu
        {
            get
            {
                // The LEFT JOINs keep rows whose branch or parameter has no match. Those names
                // come back null, which the ISNULL in the search handles. YY's Aciklama is renamed
                // YerliAciklama so it does not clash with YP's.
                return @"SELECT SY.SubeYazdirmaParametreID AS ID, S.SubeAdi, YP.Aciklama, YY.Aciklama AS YerliAciklama, SY.YaziciYolu, SY.Durum
                         FROM SUBE_YAZDIRMA_PARAMETRELERI SY LEFT JOIN SUBELER S ON SY.Fk_Sube = S.SubeID
                              LEFT JOIN YAZDIRMA_PARAMETRELERI YP ON SY.Fk_YazdirmaParametresi = YP.YazdirmaParametreID
                              LEFT JOIN YAZDIRMA_PARAMETRELERI YY ON SY.Fk_YerliYazdirmaParametresi = YY.YazdirmaParametreID
                         ORDER BY S.SubeAdi, YP.Aciklama";
            }
        }

        protected override string[,] Kolonlar
        {
            get { return new[,] { { "ID", "ID" }, { "SubeAdi", "ŞUBE" }, { "Aciklama", "DİĞER" }, { "YerliAciklama", "YERLİ" }, { "YaziciYolu", "YAZICI" }, { "Durum", "DURUM" } }; }
        }

        protected override string[] AramaKolonlari { get { return new[] { "SubeAdi", "Aciklama", "YerliAciklama" }; } }
    }
}
