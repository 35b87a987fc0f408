/*
 * Builds one SQL text from the Sorgu template by filling #GIRIS#, #FIRE# and #DEPOLAR#. Dates,
 * depot list and stock search travel as four parameters. The depot-detail check decides whether
 * each depot is computed separately or the checked depots are summed together. Listele runs the
 * query on UzakMikroConn and hands the table to the list form. Grafik passes the depot-detail
 * query text and the parameter values to the chart form without running it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenleTro.Classes;

namespace FenleTro.Forms
{
    /// <summary>
    /// Satıcı bazlı fire (ya da sayım farkı) raporunun seçimi. Bir stoğun dönemdeki firesi (ya da dönemdeki sayımlarının
    /// farkı, dbo.SayimFarkiGetir) satıcılara, o stoğun dönemdeki alış girişlerindeki paylarına göre dağıtılır; dağılımın
    /// maliyeti satıcının ortalama alış fiyatıyladır. Listele FrmSaticiBazliFireRaporuListe'yi, Grafik depo detaylı sorguyla
    /// FrmCariBazliFireRaporuDepoGrafik'i açar. Depo detayı seçilmezse seçili depolar birlikte hesaplanır.
    /// </summary>
    public class FrmSaticiBazliFireRaporu : XtraForm
    {
        /// <summary>
        /// The inner query gives one row per stock, depot and supplier. The outer query drops rows
        /// with zero fire and shares the fire out by supplier entry quantity. For example, Fire=10,
        /// ToplamGirisMiktari=100, CariGirisMiktari=40 and CariGirisTutari=800 give FireDagilimi=4
        /// and FireFarkiMaliyeti=80, which is 4 units at the supplier's average price of 20. The
        /// CASE returns 0 when there were no entries, which avoids dividing by zero.
        /// </summary>
        const string Sorgu = @"SELECT StokKodu, StokIsmi, StokKodu + ' - ' + StokIsmi StokKoduStokIsmi, Cari, DepoNo, DepoAdi, DepoNoDepoAdi,
       ToplamGirisMiktari, CariGirisMiktari, Fire,
       CASE WHEN ToplamGirisMiktari=0 THEN 0 ELSE Fire*CariGirisMiktari/ToplamGirisMiktari END FireDagilimi,
       CASE WHEN ToplamGirisMiktari=0 THEN 0 ELSE Fire*CariGirisTutari/ToplamGirisMiktari END FireFarkiMaliyeti
FROM (SELECT sto_kod StokKodu, sto_isim StokIsmi, cari_kod + ' - ' + cari_unvan1 Cari, D.DepoNo, D.DepoAdi, D.DepoNoDepoAdi,
             ISNULL((SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE #GIRIS#),0) ToplamGirisMiktari,
             ISNULL((SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE #GIRIS# AND sth_cari_kodu=cari_kod),0) CariGirisMiktari,
             ISNULL((SELECT SUM(sth_tutar-sth_iskonto1-sth_iskonto2-sth_iskonto3-sth_iskonto4-sth_iskonto5-sth_iskonto6) FROM STOK_HAREKETLERI WHERE #GIRIS# AND sth_cari_kodu=cari_kod),0) CariGirisTutari,
             #FIRE# Fire
      FROM STOKLAR CROSS JOIN #DEPOLAR# D
           INNER JOIN CARI_HESAPLAR ON cari_kod IN (SELECT sth_cari_kodu FROM STOK_HAREKETLERI WHERE #GIRIS#)
      WHERE (sto_kod LIKE @StokAramaMetni OR sto_isim LIKE @StokAramaMetni)) AS CARI_FIRE_TABLOSU
WHERE Fire<>0
ORDER BY StokKodu, DepoNo, Cari";

        const string Tarih = " BETWEEN @BaslangicTarihi AND @BitisTarihi";
        const string DepoListesi = " IN (SELECT Value FROM dbo.StringListToTableInt(@DepoNumaralari,','))";

        readonly FireSayimFarki kontrol;
        CheckedListBoxControlExt clbDepo;
        DateEdit dtBaslangicTarihi, dtBitisTarihi;
        TextEdit txtStokArama;
        CheckEdit chbDepoDetayi;
        SimpleButton btnListele, btnGrafik, btnKapat;

        /// <summary>
        /// Depots come from SqlHelper.DepolariAl. Each item's value is DepoNo and its text is
        /// Aciklama.
        /// </summary>
        public FrmSaticiBazliFireRaporu(FireSayimFarki fireSayimFarki)
        {
            kontrol = fireSayimFarki;
            InitializeComponent();
            foreach (DataRow dr in SqlHelper.DepolariAl().Rows)
                clbDepo.Items.Add(dr["DepoNo"], dr["Aciklama"].ToString());
            // Uses the server's date, not the client clock. The period defaults to the first of
            // the current month through today.
            DateTime bugun = SqlHelper.GetServerDate().Date;
            dtBaslangicTarihi.DateTime = new DateTime(bugun.Year, bugun.Month, 1);
            dtBitisTarihi.DateTime = bugun;
        }

        /// <summary>Depo detayında her depo ayrı (D.DepoNo), değilse seçili depolar birlikte.</summary>
        string SorguHazirla(bool depoDetayi)
        {
            // Depot detail compares each movement column with the current cross-joined depot row.
            // Otherwise every column is tested against the whole checked list.
            Func<string, string> depo = kolon => kolon + (depoDetayi ? "=D.DepoNo" : DepoListesi);
            // Fire mode sums movements with sth_tip=1 and sth_cins=4 out of the exit depot. Count
            // mode instead sums dbo.SayimFarkiGetir over the count rows in the period.
            string fire = kontrol == FireSayimFarki.Fire
                ? "ISNULL((SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE sth_stok_kod=sto_kod AND sth_tip=1 AND sth_cins=4 AND sth_tarih" + Tarih + " AND " + depo("sth_cikis_depo_no") + "),0)"
                // Bir gün, depo ve stok için tek satır: SayimFarkiGetir o günün bütün sayım satırlarını zaten toplar.
                : "ISNULL((SELECT SUM(dbo.SayimFarkiGetir(sym_Stokkodu, sym_depono, sym_tarihi)) FROM SAYIM_SONUCLARI SYM WHERE sym_Stokkodu=sto_kod AND sym_tarihi" + Tarih + " AND " + depo("sym_depono")
                  + " AND sym_RECno=(SELECT MIN(X.sym_RECno) FROM SAYIM_SONUCLARI X WHERE X.sym_Stokkodu=SYM.sym_Stokkodu AND X.sym_depono=SYM.sym_depono AND X.sym_tarihi=SYM.sym_tarihi)),0)";
            // #GIRIS# counts only movements with sth_tip=0, sth_normal_iade=0 and a non-empty
            // supplier code, in the period and depot scope. Without depot detail, #DEPOLAR#
            // becomes a single row with DepoNo 0 and empty names, so each stock appears once per
            // supplier.
            return Sorgu
                .Replace("#GIRIS#", "sth_stok_kod=sto_kod AND sth_tip=0 AND sth_normal_iade=0 AND sth_cari_kodu<>'' AND sth_tarih" + Tarih + " AND " + depo("sth_giris_depo_no"))
                .Replace("#FIRE#", fire)
                .Replace("#DEPOLAR#", depoDetayi
                    ? "(SELECT dep_no DepoNo, dep_adi DepoAdi, CAST(dep_no AS NVARCHAR(10)) + ' - ' + dep_adi DepoNoDepoAdi FROM DEPOLAR WHERE dep_no" + DepoListesi + ")"
                    : "(SELECT 0 DepoNo, N'' DepoAdi, N'' DepoNoDepoAdi)");
        }

        /// <summary>Seçili depo numaraları "1,3" biçiminde; seçim yoksa uyarır ve null döner.</summary>
        string DepolariAl()
        {
            // Values are appended with a trailing comma, which is trimmed at the end. For example,
            // checked 1 and 3 give "1,3".
            string depolar = string.Empty;
            foreach (ListBoxItem item in clbDepo.CheckedItems)
                if (item.Value != null && item.Value.ToString() != "Tümünü Seç")
                    depolar += item.Value + ",";
            if (depolar.Length == 0)
            {
                XtraMessageBox.Show("En az bir depo seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            return depolar.TrimEnd(',');
        }

        /// <summary>
        /// Wrapping the text in % makes the LIKE match anywhere in the code or name. Empty text
        /// therefore matches every stock with a non-null code or name.
        /// </summary>
        string StokAramaMetni { get { return "%" + txtStokArama.Text.Trim() + "%"; } }

        void btnListele_Click(object sender, EventArgs e)
        {
            string depolar = DepolariAl();
            if (depolar == null) return;
            try
            {
                // Parameters are positional. The count given to CreateParameters must equal the
                // number of AddParameters calls, indexed 0 to 3.
                SqlHelper.UzakMikroConn.CreateParameters(4);
                SqlHelper.UzakMikroConn.AddParameters(0, "@BaslangicTarihi", dtBaslangicTarihi.DateTime.Date);
                SqlHelper.UzakMikroConn.AddParameters(1, "@BitisTarihi", dtBitisTarihi.DateTime.Date);
                SqlHelper.UzakMikroConn.AddParameters(2, "@DepoNumaralari", depolar);
                SqlHelper.UzakMikroConn.AddParameters(3, "@StokAramaMetni", StokAramaMetni);
                DataTable dt = SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text, SorguHazirla(chbDepoDetayi.Checked)).Tables[0];
                // The list form receives the inverse of the depot-detail flag, together with the
                // fire or count mode.
                new FrmSaticiBazliFireRaporuListe(dt, !chbDepoDetayi.Checked, kontrol) { MdiParent = MdiParent, WindowState = FormWindowState.Maximized }.Show();
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("FrmSaticiBazliFireRaporu.btnListele_Click()", ex.Message);
                XtraMessageBox.Show("Raporlama sırasında hata meydana geldi. Hata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void btnGrafik_Click(object sender, EventArgs e)
        {
            string depolar = DepolariAl();
            if (depolar == null) return;
            // The chart always uses the depot-detail query. It receives the raw dates, depot
            // string and search pattern so it can set the parameters itself.
            new FrmCariBazliFireRaporuDepoGrafik(SorguHazirla(true), dtBaslangicTarihi.DateTime.Date, dtBitisTarihi.DateTime.Date, depolar, StokAramaMetni)
            { MdiParent = MdiParent, WindowState = FormWindowState.Maximized }.Show();
        }

        void InitializeComponent()
        {
            Font yazi = new Font("Tahoma", 9F);
            Func<string, int, LabelControl> etiket = (metin, y) => new LabelControl { Text = metin, Location = new Point(30, y + 3), AutoSize = true, Font = yazi };
            clbDepo = new CheckedListBoxControlExt { Name = "clbDepo", Location = new Point(160, 20), Size = new Size(330, 140), Font = yazi };
            dtBaslangicTarihi = new DateEdit { Name = "dtBaslangicTarihi", Location = new Point(160, 170), Size = new Size(160, 20), Font = yazi };
            dtBitisTarihi = new DateEdit { Name = "dtBitisTarihi", Location = new Point(330, 170), Size = new Size(160, 20), Font = yazi };
            txtStokArama = new TextEdit { Name = "txtStokArama", Location = new Point(160, 200), Size = new Size(330, 20), Font = yazi };
            chbDepoDetayi = new CheckEdit { Name = "chbDepoDetayi", Text = "Depo Detayı", Location = new Point(160, 230), Size = new Size(200, 20), Font = yazi, Checked = true };
            btnListele = new SimpleButton { Name = "btnListele", Text = "Listele", Location = new Point(170, 265), Size = new Size(100, 30) };
            btnListele.Click += btnListele_Click;
            btnGrafik = new SimpleButton { Name = "btnGrafik", Text = "Grafik", Location = new Point(280, 265), Size = new Size(100, 30) };
            btnGrafik.Click += btnGrafik_Click;
            btnKapat = new SimpleButton { Name = "btnKapat", Text = "Kapat", Location = new Point(390, 265), Size = new Size(100, 30), Image = Properties.Resources.delete_icon };
            btnKapat.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { etiket("Depolar", 20), clbDepo, etiket("Tarih Aralığı", 170), dtBaslangicTarihi, dtBitisTarihi,
                etiket("Stok Kodu / İsmi", 200), txtStokArama, chbDepoDetayi, btnListele, btnGrafik, btnKapat });
            AcceptButton = btnListele;
            ClientSize = new Size(530, 315);
            Name = "FrmSaticiBazliFireRaporu";
            Text = kontrol == FireSayimFarki.Fire ? "Satıcı Bazlı Fire Analizi" : "Satıcı Bazlı Sayım Farkı Raporu";
        }
    }
}
