/*
 * Builds a waste analysis. The constructor fills the depots and the first group type's codes and
 * defaults the dates to the month so far on the server clock. The report button validates the
 * choices, fills the placeholders of one SQL template for the chosen analysis type and group
 * column, and runs it with four parameters. It then opens FrmFireAnalizRaporu on the result. Per
 * stock and depot the template gives the opening balance, entries, exits and waste with net
 * amounts, then remaining stock, its cost and profit; type 0 sums across depots.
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
    /// Fire analizi seçimi: depolar, grup türü ve grupları, tarih aralığı ve analiz tipi seçilir; her stok (ve depo) için
    /// devir, giriş, çıkış, fire, kalan ve kar tablosu kurulur ve FrmFireAnalizRaporu'nda gösterilir.
    /// Analiz tipleri FrmFireAnalizRaporu'nun islemTipi'dir: 0 stok bazında (depolar toplanır), 1 stok ve depo bazında,
    /// 2 stok bazında depo detaylı (stoğa göre gruplu), 3 depo bazında stok detaylı (depoya göre gruplu).
    /// </summary>
    public class FrmFireAnalizSecimi : XtraForm
    {
        // Giriş: alış (sth_tip 0) ve gelen sevk (2); çıkış: fire dışı çıkış (1) ve giden sevk (2); fire: sth_tip 1, sth_cins 4.
        // Tutarlar iskontolar düşülmüş, vergisiz. Devir başlangıç tarihinden önceki hareketlerden; devir ve kalan, bitiş
        // tarihindeki son giriş maliyeti (dbo.AldaraSonGirisMaliyeti) ile değerlenir. Kar ve yüzdesi, raporun grup
        // özetleriyle aynı formülle: çıkış tutarı - giriş tutarı - fire tutarı.
        const string Sorgu = @"SELECT StokKodu, StokIsmi, StokKodu + ' - ' + StokIsmi StokKoduStokIsmi, DepoNo, DepoAdi, CAST(DepoNo AS NVARCHAR(10)) + ' - ' + DepoAdi DepoNoDepoAdi,
       Devir, Devir*Maliyet DevirTutari, GirisMiktari, GirisTutari, Devir+GirisMiktari DevirGirisMiktari, Devir*Maliyet+GirisTutari DevirGirisTutari,
       CikisMiktari, CikisTutari, Fire, FireTutari,
       CASE WHEN GirisMiktari=0 THEN 0 ELSE Fire/GirisMiktari*100 END FireOrani,
       Devir+GirisMiktari-CikisMiktari-Fire KalanMiktar,
       (Devir+GirisMiktari-CikisMiktari-Fire)*Maliyet KalanMaliyeti,
       CASE WHEN CikisMiktari=0 THEN 0 ELSE (Devir+GirisMiktari-CikisMiktari-Fire)*CikisTutari/CikisMiktari END KalanSatisFiyati,
       CikisTutari-GirisTutari-FireTutari NetKarTutari,
       CASE WHEN GirisTutari=0 THEN 0 ELSE ((CASE WHEN CikisMiktari=0 THEN 0 ELSE CikisTutari/CikisMiktari END)-GirisTutari/GirisMiktari-(CASE WHEN CikisMiktari=0 THEN 0 ELSE FireTutari/CikisMiktari END))*GirisMiktari/GirisTutari*100 END OrtalamaNetKarYuzdesi
FROM (SELECT StokKodu, StokIsmi, #DEPO_ANAHTARI#, SUM(Devir) Devir, SUM(GirisMiktari) GirisMiktari, SUM(GirisTutari) GirisTutari, SUM(CikisMiktari) CikisMiktari,
             SUM(CikisTutari) CikisTutari, SUM(Fire) Fire, SUM(FireTutari) FireTutari, MAX(Maliyet) Maliyet
      FROM (SELECT sto_kod StokKodu, sto_isim StokIsmi, dep_no DepoNo, dep_adi DepoAdi,
                   ISNULL((SELECT SUM(CASE WHEN sth_tip IN (0,2) AND sth_giris_depo_no=dep_no THEN sth_miktar ELSE 0 END)-SUM(CASE WHEN sth_tip IN (1,2) AND sth_cikis_depo_no=dep_no THEN sth_miktar ELSE 0 END) FROM STOK_HAREKETLERI WHERE sth_stok_kod=sto_kod AND sth_tarih<@BaslangicTarihi),0) Devir,
                   ISNULL((SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE #GIRIS#),0) GirisMiktari,
                   ISNULL((SELECT SUM(#NET#) FROM STOK_HAREKETLERI WHERE #GIRIS#),0) GirisTutari,
                   ISNULL((SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE #CIKIS#),0) CikisMiktari,
                   ISNULL((SELECT SUM(#NET#) FROM STOK_HAREKETLERI WHERE #CIKIS#),0) CikisTutari,
                   ISNULL((SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE #FIRE#),0) Fire,
                   ISNULL((SELECT SUM(#NET#) FROM STOK_HAREKETLERI WHERE #FIRE#),0) FireTutari,
                   ISNULL(dbo.AldaraSonGirisMaliyeti(sto_kod,@BitisTarihi),0) Maliyet
            FROM STOKLAR CROSS JOIN DEPOLAR
            WHERE dep_no IN (SELECT Value FROM dbo.StringListToTableInt(@DepoNumaralari,',')) AND CHARINDEX(',' + #GRUP_KOLONU# + ',', @GrupKodlari)>0) AS STOK_DEPO
      GROUP BY StokKodu, StokIsmi#DEPO_GRUBU#) AS FIRE_TABLOSU
WHERE Devir<>0 OR GirisMiktari<>0 OR CikisMiktari<>0 OR Fire<>0
ORDER BY StokKodu, DepoNo";

        /// <summary>
        /// Shared prefix of the entry, exit and waste filters: it ties each movement to the outer
        /// stock row and the inclusive date range, and ends in AND so each placeholder appends its
        /// own condition.
        /// </summary>
        const string Hareket = "sth_stok_kod=sto_kod AND sth_tarih BETWEEN @BaslangicTarihi AND @BitisTarihi AND ";

        // cmbGrupTuru sırasıyla: Reyon, Sektör, Kategori, Ana Grup, Alt Grup, Ambalaj, Marka, Model, Üretici, Ana Sağlayıcı.
        static readonly string[] grupKolonlari = { "sto_reyon_kodu", "sto_sektor_kodu", "sto_kategori_kodu", "sto_anagrup_kod", "sto_altgrup_kod", "sto_ambalaj_kodu", "sto_marka_kodu", "sto_model_kodu", "sto_uretici_kodu", "sto_sat_cari_kod" };
        /// <summary>
        /// Both arrays are indexed by cmbGrupTuru.SelectedIndex, so they must keep the same length
        /// and order as the combo items built in InitializeComponent.
        /// </summary>
        static readonly Func<DataTable>[] grupListeleri = { SqlHelper.ReyonlariAl, SqlHelper.SektorleriAl, SqlHelper.KategorileriAl, SqlHelper.AnaGruplariAl, SqlHelper.AltGruplariAl, SqlHelper.AmbalajlariAl, SqlHelper.MarkalariAl, SqlHelper.ModelleriAl, SqlHelper.UreticileriAl, SqlHelper.CarileriAl };

        CheckedListBoxControlExt clbDepo, clbGrup;
        ComboBoxEdit cmbGrupTuru;
        DateEdit dtBaslangicTarihi, dtBitisTarihi;
        RadioGroup rgAnalizTipi;
        SimpleButton btnRaporla, btnKapat;

        public FrmFireAnalizSecimi()
        {
            InitializeComponent();
            // Depot items carry DepoNo as their value, which SeciliDegerler later joins into the
            // comma list.
            foreach (DataRow dr in SqlHelper.DepolariAl().Rows)
                clbDepo.Items.Add(dr["DepoNo"], dr["Aciklama"].ToString());
            // 0'a geçiş SelectedIndexChanged ile grup listesini ilk kez doldurur.
            cmbGrupTuru.SelectedIndex = 0;
            rgAnalizTipi.SelectedIndex = 0;
            // Dates come from the server clock; e.g. a server date on the 17th gives a range from
            // the 1st of that month to the 17th.
            DateTime bugun = SqlHelper.GetServerDate().Date;
            dtBaslangicTarihi.DateTime = new DateTime(bugun.Year, bugun.Month, 1);
            dtBitisTarihi.DateTime = bugun;
        }

        void GruplariYukle(object sender, EventArgs e)
        {
            CommonHelper.ComboBoxTemizleTumunuSecHaric(clbGrup);
            // Boş kod, bu gruplamada kodu olmayan stokları seçtirir.
            clbGrup.Items.Add(string.Empty, "TANIMSIZ ()");
            // The loader for the chosen type is picked by index from grupListeleri; each returned
            // row must have Kod and Aciklama columns.
            foreach (DataRow dr in grupListeleri[cmbGrupTuru.SelectedIndex]().Rows)
                clbGrup.Items.Add(dr["Kod"], dr["Aciklama"].ToString());
        }

        /// <summary>Seçili değerler, "Tümünü Seç" hariç, ayraç ile; başında ve sonunda da ayraç (",a,b,").</summary>
        static string SeciliDegerler(CheckedListBoxControlExt liste)
        {
            // The leading comma starts the frame used below: checking depots 3 and 5 yields
            // ",3,5,", and checking nothing yields just ",", which the click handler treats as no
            // selection.
            string degerler = ",";
            foreach (ListBoxItem item in liste.CheckedItems)
                if (item.Value != null && item.Value.ToString() != "Tümünü Seç")
                    degerler += item.Value + ",";
            return degerler;
        }

        void btnRaporla_Click(object sender, EventArgs e)
        {
            string depolar = SeciliDegerler(clbDepo), gruplar = SeciliDegerler(clbGrup);
            if (depolar == ",")
            {
                XtraMessageBox.Show("En az bir depo seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (gruplar == ",")
            {
                XtraMessageBox.Show("En az bir " + cmbGrupTuru.Text + " seçilmelidir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only the date parts are compared, so equal start and end dates give a one-day
            // report.
            if (dtBitisTarihi.DateTime.Date < dtBaslangicTarihi.DateTime.Date)
            {
                XtraMessageBox.Show("Bitiş tarihi başlangıç tarihinden önce olamaz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // The radio index 0 to 3 matches the item values added in InitializeComponent and
                // is passed on unchanged as islemTipi.
                int islemTipi = rgAnalizTipi.SelectedIndex;
                // For type 0 every depot becomes DepoNo 0 with an empty name and depots leave the
                // GROUP BY, so each stock gets one row summed over the chosen depots. MAX(Maliyet)
                // suffices because the cost function takes only stock and end date. #NET#
                // subtracts all six discounts from sth_tutar.
                string sorgu = Sorgu
                    .Replace("#DEPO_ANAHTARI#", islemTipi == 0 ? "0 DepoNo, N'' DepoAdi" : "DepoNo, DepoAdi")
                    .Replace("#DEPO_GRUBU#", islemTipi == 0 ? "" : ", DepoNo, DepoAdi")
                    .Replace("#GIRIS#", Hareket + "sth_tip IN (0,2) AND sth_giris_depo_no=dep_no")
                    .Replace("#CIKIS#", Hareket + "((sth_tip=1 AND sth_cins<>4) OR sth_tip=2) AND sth_cikis_depo_no=dep_no")
                    .Replace("#FIRE#", Hareket + "sth_tip=1 AND sth_cins=4 AND sth_cikis_depo_no=dep_no")
                    .Replace("#NET#", "sth_tutar-sth_iskonto1-sth_iskonto2-sth_iskonto3-sth_iskonto4-sth_iskonto5-sth_iskonto6")
                    .Replace("#GRUP_KOLONU#", grupKolonlari[cmbGrupTuru.SelectedIndex]);

                SqlHelper.UzakMikroConn.CreateParameters(4);
                SqlHelper.UzakMikroConn.AddParameters(0, "@BaslangicTarihi", dtBaslangicTarihi.DateTime.Date);
                SqlHelper.UzakMikroConn.AddParameters(1, "@BitisTarihi", dtBitisTarihi.DateTime.Date);
                // Depots go in without the outer commas, e.g. "3,5", for StringListToTableInt to
                // split; group codes keep them so CHARINDEX looks for ",R1," and R1 does not match
                // R10, while the empty TANIMSIZ code matches as ",,".
                SqlHelper.UzakMikroConn.AddParameters(2, "@DepoNumaralari", depolar.Trim(','));
                SqlHelper.UzakMikroConn.AddParameters(3, "@GrupKodlari", gruplar);
                // In each row KalanMiktar is Devir+Giris-Cikis-Fire, e.g. 50+200-180-10 = 60, and
                // FireOrani is Fire/Giris*100, e.g. 10/200 gives 5; ratios with a zero divisor
                // become 0, and stocks with all four quantities zero are left out.
                DataTable dt = SqlHelper.UzakMikroConn.ExecuteDataSet(CommandType.Text, sorgu).Tables[0];

                // The report opens maximized under the same MDI parent and receives the analysis
                // type along with the table.
                new FrmFireAnalizRaporu(islemTipi, dt) { MdiParent = MdiParent, WindowState = FormWindowState.Maximized }.Show();
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog("FrmFireAnalizSecimi.btnRaporla_Click()", ex.Message);
                XtraMessageBox.Show("Raporlama sırasında hata meydana geldi. Hata:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Controls are built in code; SelectedIndexChanged is wired here, before the constructor
        /// sets the index, so that assignment fills the group list.
        /// </summary>
        void InitializeComponent()
        {
            Font yazi = new Font("Tahoma", 9F);
            Func<string, int, LabelControl> etiket = (metin, y) => new LabelControl { Text = metin, Location = new Point(30, y + 3), AutoSize = true, Font = yazi };
            clbDepo = new CheckedListBoxControlExt { Name = "clbDepo", Location = new Point(160, 20), Size = new Size(330, 120), Font = yazi };
            cmbGrupTuru = new ComboBoxEdit { Name = "cmbGrupTuru", Location = new Point(160, 150), Size = new Size(330, 20), Font = yazi };
            cmbGrupTuru.Properties.Items.AddRange(new object[] { "Reyon", "Sektör", "Kategori", "Ana Grup", "Alt Grup", "Ambalaj", "Marka", "Model", "Üretici", "Ana Sağlayıcı" });
            cmbGrupTuru.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cmbGrupTuru.SelectedIndexChanged += GruplariYukle;
            clbGrup = new CheckedListBoxControlExt { Name = "clbGrup", Location = new Point(160, 180), Size = new Size(330, 120), Font = yazi };
            dtBaslangicTarihi = new DateEdit { Name = "dtBaslangicTarihi", Location = new Point(160, 310), Size = new Size(160, 20), Font = yazi };
            dtBitisTarihi = new DateEdit { Name = "dtBitisTarihi", Location = new Point(330, 310), Size = new Size(160, 20), Font = yazi };
            rgAnalizTipi = new RadioGroup { Name = "rgAnalizTipi", Location = new Point(160, 340), Size = new Size(330, 110), Font = yazi };
            rgAnalizTipi.Properties.Items.AddRange(new[] {
                new RadioGroupItem(0, "Stok Bazında"), new RadioGroupItem(1, "Stok ve Depo Bazında"),
                new RadioGroupItem(2, "Stok Bazında Depo Detaylı"), new RadioGroupItem(3, "Depo Bazında Stok Detaylı") });
            btnRaporla = new SimpleButton { Name = "btnRaporla", Text = "Raporla", Location = new Point(280, 465), Size = new Size(100, 30) };
            btnRaporla.Click += btnRaporla_Click;
            btnKapat = new SimpleButton { Name = "btnKapat", Text = "Kapat", Location = new Point(390, 465), Size = new Size(100, 30), Image = Properties.Resources.delete_icon };
            btnKapat.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { etiket("Depolar", 20), clbDepo, etiket("Grup Türü", 150), cmbGrupTuru, etiket("Gruplar", 180), clbGrup,
                etiket("Tarih Aralığı", 310), dtBaslangicTarihi, dtBitisTarihi, etiket("Analiz Tipi", 340), rgAnalizTipi, btnRaporla, btnKapat });
            AcceptButton = btnRaporla;
            ClientSize = new Size(530, 515);
            Name = "FrmFireAnalizSecimi";
            Text = "Fire Analizi Seçimi";
        }
    }
}
