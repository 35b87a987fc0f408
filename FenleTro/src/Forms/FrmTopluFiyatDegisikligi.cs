/*
 * Raises or lowers the prices of the checked stocks in one sales price list by a percentage, on
 * the UzakMikroConn connection. StoklariYukle, which a derived form can override, passes its table
 * to StokListesiniDoldur, which refills the left list and then calls FiyatlariGoster to show the
 * current prices of every listed stock. btnUygula_Click uses only the checked stocks, checks the
 * list number and the rate, and updates all rows inside one transaction before it redraws the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Seçilen stokların ERP satış fiyat listesindeki (STOK_SATIS_FIYAT_LISTELERI) fiyatlarını bir oranla birlikte değiştirir.
    /// Değişen stok kartlarının son değişiklik tarihi de yenilenir ki şubeler yeni fiyatı alsın.
    /// </summary>
    public class FrmTopluFiyatDegisikligi : XtraForm
    {
        protected PanelControl pnlKriterler;
        private LabelControl lblListeNo;
        private LabelControl lblOran;
        protected TextEdit txtListeNo;
        protected TextEdit txtOran;
        protected SimpleButton btnUygula;
        /// <summary>
        /// The first list entry is "Tümünü Seç", which StokListesiniDoldur keeps when it refills
        /// the list and which Stoklar leaves out.
        /// </summary>
        protected CheckedListBoxControlExt clbStoklar;
        protected GridControl gcFiyatlar;
        protected GridView gvFiyatlar;

        public FrmTopluFiyatDegisikligi() : this("Toplu Fiyat Değişikliği") { }

        /// <summary>
        /// The protected constructor lets a derived form set its own title while sharing the layout
        /// and grid columns.
        /// </summary>
        protected FrmTopluFiyatDegisikligi(string baslik)
        {
            InitializeComponent();
            Text = baslik;
            // Each triple gives field name, caption and display format; using the current column
            // count as VisibleIndex keeps this order on screen.
            foreach (string[] k in new[] { new[] { "StokKodu", "STOK KODU", "" }, new[] { "StokAdi", "STOK ADI", "" }, new[] { "ListeNo", "LİSTE", "" },
                                           new[] { "Fiyat", "FİYAT", "n2" }, new[] { "DegisiklikTarihi", "DEĞİŞİKLİK TARİHİ", "g" } })
            {
                GridColumn kolon = new GridColumn { Name = "clm" + k[0], FieldName = k[0], Caption = k[1], Visible = true, VisibleIndex = gvFiyatlar.Columns.Count, Width = 120 };
                kolon.DisplayFormat.FormatString = k[2];
                gvFiyatlar.Columns.Add(kolon);
            }
            // A loading error is reported and logged, and the form still opens with an empty list.
            try
            {
                StoklariYukle();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Stoklar alınırken bir hata meydana geldi.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog(Name + ".StoklariYukle()", string.Format("HATA: {0}", ex.Message));
            }
        }

        /// <summary>Seçilebilecek stokları listeye doldurur.</summary>
        protected virtual void StoklariYukle()
        {
            SqlHelper.UzakMikroConn.CreateParameters(0);
            // The stocks are added unchecked, so the user chooses which ones to change.
            StokListesiniDoldur(SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text, "SELECT sto_kod StokKodu, sto_isim StokAdi FROM STOKLAR ORDER BY sto_kod").Tables[0], false);
        }

        protected void StokListesiniDoldur(DataTable stoklar, bool secili)
        {
            CommonHelper.ComboBoxTemizleTumunuSecHaric(clbStoklar);
            foreach (DataRow dr in stoklar.Rows)
            {
                // The item value is the stock code, and the shown text is "code - name". Add
                // returns the index used to check the item.
                int sira = clbStoklar.Items.Add(dr["StokKodu"].ToString(), dr["StokKodu"] + " - " + dr["StokAdi"]);
                if (secili)
                    clbStoklar.Items[sira].CheckState = CheckState.Checked;
            }
            FiyatlariGoster();
        }

        /// <summary>Listedeki stokların seçili fiyat listesindeki fiyatları.</summary>
        protected void FiyatlariGoster()
        {
            // Prices are shown for every listed stock, checked or not.
            List<string> stoklar = Stoklar(false);
            int listeNo;
            // With no stocks or a non-numeric list number, the grid is emptied instead of queried.
            if (stoklar.Count == 0 || !int.TryParse(txtListeNo.Text, out listeNo))
            {
                gcFiyatlar.DataSource = null;
                return;
            }
            // @ListeNo takes index 0 and each stock one more slot. For example, three stocks give
            // four parameters and the condition IN (@Stok0,@Stok1,@Stok2).
            SqlHelper.UzakMikroConn.CreateParameters(stoklar.Count + 1);
            SqlHelper.UzakMikroConn.AddParameters(0, "@ListeNo", listeNo);
            string[] adlar = new string[stoklar.Count];
            for (int i = 0; i < stoklar.Count; i++)
            {
                adlar[i] = "@Stok" + i;
                SqlHelper.UzakMikroConn.AddParameters(i + 1, adlar[i], stoklar[i]);
            }
            gcFiyatlar.DataSource = SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text,
                @"SELECT SF.sfiyat_stokkod StokKodu, STO.sto_isim StokAdi, SF.sfiyat_listesirano ListeNo, SF.sfiyat_fiyati Fiyat, SF.sfiyat_lastup_date DegisiklikTarihi
                  FROM STOK_SATIS_FIYAT_LISTELERI SF INNER JOIN STOKLAR STO ON STO.sto_kod = SF.sfiyat_stokkod
                  WHERE SF.sfiyat_listesirano = @ListeNo AND SF.sfiyat_stokkod IN (" + string.Join(",", adlar) + ") ORDER BY SF.sfiyat_stokkod").Tables[0];
        }

        /// <summary>Listedeki (sadeceSecili ise işaretli) stok kodları; "Tümünü Seç" hariç.</summary>
        protected List<string> Stoklar(bool sadeceSecili)
        {
            List<string> kodlar = new List<string>();
            for (int i = 0; i < clbStoklar.Items.Count; i++)
            {
                CheckedListBoxItem item = clbStoklar.Items[i];
                if ((!sadeceSecili || item.CheckState == CheckState.Checked) && (item.Value != null && item.Value.ToString() != "Tümünü Seç"))
                    kodlar.Add(item.Value.ToString());
            }
            return kodlar;
        }

        private void btnUygula_Click(object sender, EventArgs e)
        {
            List<string> stoklar = Stoklar(true);
            int listeNo;
            decimal oran;
            if (stoklar.Count == 0)
            {
                MessageBox.Show("En az bir stok seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The list number must be a positive integer.
            if (!int.TryParse(txtListeNo.Text, out listeNo) || listeNo <= 0)
            {
                MessageBox.Show("Geçerli bir fiyat listesi numarası girilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // A dot is turned into a comma before parsing with tr-TR, so "2.5" and "2,5" both give
            // 2.5. Rates of -100 or below are refused, because (100 + rate) / 100 would then be
            // zero or negative.
            if (!decimal.TryParse(txtOran.Text.Replace('.', ','), NumberStyles.Number, new CultureInfo("tr-TR"), out oran) || oran == 0 || oran <= -100)
            {
                MessageBox.Show("Değişim oranı sıfırdan farklı ve -100'den büyük bir sayı olmalıdır.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            int degisen = 0;
            try
            {
                // All updates share one transaction, so either every stock changes or, after any
                // exception, none does.
                SqlHelper.UzakMikroConn.BeginTransaction();
                foreach (string stokKodu in stoklar)
                {
                    SqlHelper.UzakMikroConn.CreateParameters(3);
                    SqlHelper.UzakMikroConn.AddParameters(0, "@StokKodu", stokKodu);
                    SqlHelper.UzakMikroConn.AddParameters(1, "@ListeNo", listeNo);
                    SqlHelper.UzakMikroConn.AddParameters(2, "@Oran", oran);
                    // The new price is rounded to two decimals. For example, with rate 10 a price
                    // of 50.00 becomes 55.00, and with rate -15 a price of 20.00 becomes 17.00.
                    int adet = SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text,
                        @"UPDATE STOK_SATIS_FIYAT_LISTELERI SET sfiyat_fiyati = ROUND(sfiyat_fiyati * (100 + @Oran) / 100, 2), sfiyat_lastup_date = GETDATE()
                          WHERE sfiyat_stokkod = @StokKodu AND sfiyat_listesirano = @ListeNo");
                    // No new parameters are created here; the STOKLAR update uses @StokKodu from
                    // the set built above, and it runs only when a price row matched.
                    if (adet > 0)
                        SqlHelper.UzakMikroConn.ExecuteNonQuery(CommandType.Text, "UPDATE STOKLAR SET sto_lastup_date = GETDATE() WHERE sto_kod = @StokKodu");
                    // The total counts price rows, not stocks, so a stock with no row in this list
                    // adds 0.
                    degisen += adet;
                }
                SqlHelper.UzakMikroConn.CommitTransaction();
            }
            catch (Exception ex)
            {
                SqlHelper.UzakMikroConn.RollBackTransaction();
                MessageBox.Show("Fiyatlar değiştirilirken bir hata meydana geldi, değişiklik yapılmadı.\nHata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonHelper.WriteLog(Name + ".btnUygula_Click()", string.Format("HATA: {0}", ex.Message));
                // After a rollback the method returns without refreshing the grid.
                return;
            }
            MessageBox.Show(string.Format("{0} fiyat değiştirildi.", degisen), "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The grid is reloaded so the new prices and change dates appear.
            FiyatlariGoster();
        }

        /// <summary>
        /// The list number starts as "1", and leaving that box reloads the grid. The criteria panel
        /// is added last, so it docks to the top first, then the stock list to the left, and the
        /// price grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlKriterler = new PanelControl();
            this.lblListeNo = new LabelControl();
            this.txtListeNo = new TextEdit();
            this.lblOran = new LabelControl();
            this.txtOran = new TextEdit();
            this.btnUygula = new SimpleButton();
            this.clbStoklar = new CheckedListBoxControlExt();
            this.gcFiyatlar = new GridControl();
            this.gvFiyatlar = new GridView();
            this.pnlKriterler.SuspendLayout();
            this.SuspendLayout();

            this.lblListeNo.Location = new Point(12, 16);
            this.lblListeNo.Text = "Fiyat Listesi No";
            this.txtListeNo.Location = new Point(116, 12);
            this.txtListeNo.Size = new Size(50, 22);
            this.txtListeNo.Text = "1";
            this.txtListeNo.Leave += (s, e) => FiyatlariGoster();
            this.lblOran.Location = new Point(180, 16);
            this.lblOran.Text = "Değişim Oranı (%)";
            this.txtOran.Location = new Point(300, 12);
            this.txtOran.Size = new Size(70, 22);
            this.btnUygula.Image = FenleTro.Properties.Resources.ok_icon;
            this.btnUygula.Location = new Point(384, 10);
            this.btnUygula.Size = new Size(150, 28);
            this.btnUygula.Text = "Fiyatları Değiştir";
            this.btnUygula.Click += new EventHandler(this.btnUygula_Click);
            this.pnlKriterler.Controls.AddRange(new Control[] { this.lblListeNo, this.txtListeNo, this.lblOran, this.txtOran, this.btnUygula });
            this.pnlKriterler.Dock = DockStyle.Top;
            this.pnlKriterler.Size = new Size(844, 48);

            this.clbStoklar.Dock = DockStyle.Left;
            this.clbStoklar.Size = new Size(300, 400);
            this.gcFiyatlar.Dock = DockStyle.Fill;
            this.gcFiyatlar.MainView = this.gvFiyatlar;
            this.gvFiyatlar.OptionsBehavior.Editable = false;
            this.gvFiyatlar.OptionsView.ShowGroupPanel = false;

            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(844, 461);
            this.Controls.Add(this.gcFiyatlar);
            this.Controls.Add(this.clbStoklar);
            this.Controls.Add(this.pnlKriterler);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.Name = "FrmTopluFiyatDegisikligi";
            this.ShowIcon = false;
            this.pnlKriterler.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
