using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using FenleTro.Classes;
using FenleTro.Forms;
using Xunit;

// The program keeps its connections and settings in static members: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenleTro.Tests
{
    /// <summary>
    /// What the program has done by the time a ribbon button is clicked: settings read, the databases open, the seeded
    /// administrator logged in to the DEMO company, the main form's start-up scripts run.
    /// </summary>
    static class TestOrtami
    {
        static bool hazir;

        internal static void Hazirla()
        {
            if (hazir) return;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FenleTro.ini"), Path.Combine(Application.StartupPath, "FenleTro.ini"), true);
            Assert.True(Ayarlar.InitializeSettings());
            Assert.True(SqlHelper.OpenBraneRioConn() && Ayarlar.VeritabaniAyarlariGetir() && SqlHelper.CreateRepairUniqueValues() && SqlHelper.OpenMikroSysConn());
            Ayarlar.KullaniciId = 1;
            Ayarlar.KullaniciAdSoyad = "Sistem Yöneticisi";
            Ayarlar.YetkiGrupId = 1;
            Ayarlar.AdminKullanici = true;
            Ayarlar.VeritabaniKodu = "DEMO";
            KullaniciYetkileri.YetkileriGetir();
            Assert.True(Ayarlar.InitializeUzakMikroConnStr(Ayarlar.VeritabaniKodu));
            Assert.True(SqlHelper.OpenUzakMikroConn());
            // The main form's constructor runs these two before any button can be clicked.
            object anaForm = FormatterServices.GetUninitializedObject(typeof(FrmAnaForm));
            foreach (string metod in new[] { "GuncellemeleriYap", "CreateMikroObjects" })
                typeof(FrmAnaForm).GetMethod(metod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(anaForm, null);
            hazir = true;
        }

        /// <summary>
        /// Runs <paramref name="is"/> on an STA thread with a message loop, as the program's UI thread would. Every
        /// message box that opens meanwhile is closed (or answered with <paramref name="cevap"/> where it has that button)
        /// and its text is returned, in order.
        /// </summary>
        internal static List<string> UIdaCalistir(Action @is, DialogResult cevap = DialogResult.None)
        {
            var mesajlar = new List<string>();
            Exception hata = null;
            var t = new Thread(() =>
            {
                var zamanlayici = new System.Windows.Forms.Timer { Interval = 100 };
                zamanlayici.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name.Contains("MessageBox"))
                        {
                            // Mono's message box paints its text itself and keeps it in a field.
                            FieldInfo metin = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            mesajlar.Add(metin != null ? (string)metin.GetValue(f) : f.Text);
                            if (cevap != DialogResult.None) f.DialogResult = cevap; else f.Close();
                        }
                };
                zamanlayici.Start();
                try { @is(); }
                catch (Exception ex) { hata = ex; }
                zamanlayici.Stop();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(120000), "arayüz işi bitmedi");
            if (hata != null) throw new TargetInvocationException(hata);
            return mesajlar;
        }

        /// <summary>A field of a form or other object, of its own class or a base class, as the tests reach its controls.</summary>
        internal static T Alan<T>(object o, string ad)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(ad, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, ad);
        }

        internal static object Alan(object o, string ad) { return Alan<object>(o, ad); }

        /// <summary>Runs <paramref name="is"/> with a shown MDI container standing in for the main form; returns the message
        /// boxes shown (see <see cref="UIdaCalistir"/>).</summary>
        internal static List<string> Calistir(Action<Form> @is)
        {
            Hazirla();
            return UIdaCalistir(() =>
            {
                using (var ana = new Form { IsMdiContainer = true })
                {
                    ana.Show();
                    @is(ana);
                }
            });
        }

        /// <summary>Opens the form as the ribbon handlers do: an MDI child of <paramref name="ana"/>, shown and maximized.</summary>
        internal static T Ac<T>(Form ana, T f) where T : Form
        {
            f.MdiParent = ana;
            f.Show();
            f.WindowState = FormWindowState.Maximized;
            Bekle();
            return f;
        }

        /// <summary>Rows of a query on BRANERIO; parameters given as name, value, name, value...</summary>
        internal static DataTable Brane(string sql, params object[] adDeger)
        {
            SqlHelper.BraneRioConn.CreateParameters(adDeger.Length / 2);
            for (int i = 0; i < adDeger.Length; i += 2) SqlHelper.BraneRioConn.AddParameters(i / 2, (string)adDeger[i], adDeger[i + 1]);
            return SqlHelper.BraneRioConn.ExecuteDataSet(CommandType.Text, sql).Tables[0];
        }

        /// <summary>Clicks a button of the form, as the user would, and lets the form handle what follows.</summary>
        internal static void Tikla(object form, string dugme) { Alan<Button>(form, dugme).PerformClick(); Bekle(); }

        internal static void Yakin(double beklenen, object deger) { Assert.Equal(beklenen, Convert.ToDouble(deger), 2); }

        /// <summary>Pumps the message loop for a while (inside <see cref="UIdaCalistir"/>), so shown forms lay out and load.</summary>
        internal static void Bekle(int ms = 300)
        {
            DateTime son = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < son)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
