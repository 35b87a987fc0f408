// Stand-in for DevExpress.XtraBars and DevExpress.XtraBars.Ribbon: bar items, bar manager and a ribbon made of tabs of button groups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarCanDockStyle { None, Left, Top, Right, Bottom, Floating, Standalone, All }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    /// <summary>A command shown through its links (ribbon buttons, status-bar labels, menu entries).</summary>
    public class BarItem : Component
    {
        private string caption = "";
        private BarItemVisibility visibility = BarItemVisibility.Always;
        internal readonly List<BarItemLink> Baglantilar = new List<BarItemLink>();

        public string Name { get; set; }
        public int Id { get; set; }
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Degisti(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Degisti(); }
        }

        /// <summary>Shown at run time (Always or OnlyInRuntime).</summary>
        internal bool Gorunur { get { return visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime; } }

        private void Degisti()
        {
            foreach (BarItemLink l in Baglantilar) if (l.Sahip != null) l.Sahip.LinkDegisti(l);
        }

        internal void Tiklandi(BarItemLink link, object gonderen)
        {
            if (ItemClick != null) ItemClick(gonderen ?? this, new ItemClickEventArgs(this, link));
        }

        internal virtual BarItemLink LinkOlustur() { return new BarItemLink(this); }
    }

    public class BarButtonItem : BarItem
    {
        internal override BarItemLink LinkOlustur() { return new BarButtonItemLink(this); }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
    }

    public class BarSubItem : BarItem
    {
        public BarSubItem() { LinksPersistInfo = new LinksInfo(); }
        public LinksInfo LinksPersistInfo { get; private set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) { foreach (LinkPersistInfo l in links) Add(l); }
    }

    internal interface ILinkSahibi
    {
        void LinkDegisti(BarItemLink link);
    }

    /// <summary>One appearance of a BarItem in a group, status bar or menu.</summary>
    public class BarItemLink
    {
        internal ILinkSahibi Sahip;
        internal Control Kontrol;
        internal ToolStripItem SeritOgesi;

        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
        public string Caption { get { return Item.Caption; } }
    }

    public class BarButtonItemLink : BarItemLink
    {
        internal BarButtonItemLink(BarButtonItem item) : base(item) { }
        public new BarButtonItem Item { get { return (BarButtonItem)base.Item; } }
    }

    public class BarItemLinkCollection : IEnumerable
    {
        private readonly List<BarItemLink> linkler = new List<BarItemLink>();
        private readonly ILinkSahibi sahip;

        internal BarItemLinkCollection(ILinkSahibi sahip) { this.sahip = sahip; }

        public BarItemLink Add(BarItem item)
        {
            BarItemLink link = item.LinkOlustur();
            link.Sahip = sahip;
            item.Baglantilar.Add(link);
            linkler.Add(link);
            sahip.LinkDegisti(null);
            return link;
        }

        public int Count { get { return linkler.Count; } }
        public BarItemLink this[int index] { get { return linkler[index]; } }
        public IEnumerator GetEnumerator() { return linkler.GetEnumerator(); }
    }

    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
    }

    /// <summary>
    /// A Bar here only keeps its settings and draws nothing, whereas a DevExpress Bar is shown as a
    /// docked or floating toolbar of its item links.
    /// </summary>
    public class Bar
    {
        public Bar() { OptionsBar = new BarOptions(); }
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarOptions OptionsBar { get; private set; }
    }

    public class Bars : Collection<Bar>
    {
        public void AddRange(Bar[] bars) { foreach (Bar b in bars) Add(b); }
    }

    /// <summary>An empty docking strip of a BarManager.</summary>
    public class BarDockControl : Control
    {
    }

    public class BarDockControls : Collection<BarDockControl>
    {
    }

    /// <summary>Holds bars and dock strips; FenleTro's one has an empty status bar, so it does nothing.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { Bars = new Bars(); DockControls = new BarDockControls(); Items = new BarItems(); }
        public BarManager(IContainer container) : this() { if (container != null) container.Add(this); }

        public Bars Bars { get; private set; }
        public BarDockControls DockControls { get; private set; }
        public BarItems Items { get; private set; }
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Setting Ribbon or StatusBar only stores the reference and does not add them to the form;
        /// unlike a DevExpress RibbonForm, the ribbon is not drawn into the title bar.
        /// </summary>
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    /// <summary>A tab of the ribbon. Visible is its own flag: a hidden page has no tab.</summary>
    public class RibbonPage : Component
    {
        private bool visible = true;
        private string text = "";
        internal RibbonControl Ribbon;
        internal readonly TabPage Sekme = new TabPage();

        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }

        public string Name { get; set; }
        public RibbonPageGroupCollection Groups { get; private set; }
        public string Text { get { return text; } set { text = value ?? ""; Sekme.Text = text; } }
        public bool Visible { get { return visible; } set { visible = value; Duzenle(); } }

        internal void Duzenle() { if (Ribbon != null) Ribbon.Duzenle(); }
    }

    /// <summary>A captioned box of buttons on a page. Visible is its own flag.</summary>
    public class RibbonPageGroup : Component, ILinkSahibi
    {
        private bool visible = true;
        private string text = "";
        internal RibbonPage Page;
        internal readonly Panel Kutu = new Panel();
        private readonly Label baslik = new Label { Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };

        public RibbonPageGroup()
        {
            ItemLinks = new BarItemLinkCollection(this);
            Kutu.Controls.Add(baslik);
            Kutu.Paint += (s, e) => e.Graphics.DrawLine(SystemPens.ControlDark, Kutu.Width - 1, 4, Kutu.Width - 1, Kutu.Height - 4);
        }

        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; private set; }
        public string Text { get { return text; } set { text = value ?? ""; baslik.Text = text; } }
        public bool Visible { get { return visible; } set { visible = value; if (Page != null) Page.Duzenle(); } }

        void ILinkSahibi.LinkDegisti(BarItemLink link) { if (Page != null) Page.Duzenle(); }

        /// <summary>Places the visible buttons: a large one takes a whole column, small ones stack three to a column.</summary>
        internal void Yerlesim(RibbonControl ribbon)
        {
            const int ust = 2, yukseklik = 78, kucuk = 26;
            int x = 3, y = ust, sutunGenislik = 0;
            foreach (BarItemLink link in ItemLinks)
            {
                Button b = (Button)link.Kontrol;
                if (b == null)
                {
                    b = new Button { FlatStyle = FlatStyle.Flat, TabStop = false };
                    b.FlatAppearance.BorderSize = 0;
                    BarItemLink l = link;
                    b.Click += delegate { l.Item.Tiklandi(l, ribbon); };
                    link.Kontrol = b;
                    Kutu.Controls.Add(b);
                }
                b.Text = link.Item.Caption;
                b.Visible = link.Item.Gorunur;
                if (!b.Visible) continue;
                // Button size follows only the images, large when LargeGlyph is set or no Glyph
                // exists, whereas DevExpress also chooses it from the item's RibbonStyle setting.
                bool buyuk = link.Item.LargeGlyph != null || link.Item.Glyph == null;
                if (buyuk)
                {
                    if (y != ust) { x += sutunGenislik; y = ust; sutunGenislik = 0; }
                    b.Image = Kucult(link.Item.LargeGlyph ?? link.Item.Glyph, 32);
                    b.TextImageRelation = TextImageRelation.ImageAboveText;
                    b.TextAlign = ContentAlignment.BottomCenter;
                    int w = Math.Max(56, Math.Min(110, TextRenderer.MeasureText(b.Text, b.Font).Width / 2 + 24));
                    b.SetBounds(x, ust, w, yukseklik);
                    x += w;
                }
                else
                {
                    if (y + kucuk > ust + yukseklik) { x += sutunGenislik; y = ust; sutunGenislik = 0; }
                    b.Image = Kucult(link.Item.Glyph, 16);
                    b.TextImageRelation = TextImageRelation.ImageBeforeText;
                    b.TextAlign = ContentAlignment.MiddleLeft;
                    b.ImageAlign = ContentAlignment.MiddleLeft;
                    int w = TextRenderer.MeasureText(b.Text, b.Font).Width + 30;
                    b.SetBounds(x, y, w, kucuk - 1);
                    sutunGenislik = Math.Max(sutunGenislik, w);
                    y += kucuk;
                }
            }
            if (y != ust) x += sutunGenislik;
            Kutu.Width = Math.Max(x + 3, TextRenderer.MeasureText(text, baslik.Font).Width + 10);
            Kutu.Height = ust + yukseklik + baslik.Height;
        }

        private static Image Kucult(Image resim, int boyut)
        {
            if (resim == null) return null;
            if (resim.Width == boyut && resim.Height == boyut) return resim;
            return new Bitmap(resim, new Size(boyut, boyut));
        }

        /// <summary>Shown when Visible and holding at least one visible link.</summary>
        internal bool Gosterilir
        {
            get
            {
                if (!visible) return false;
                foreach (BarItemLink l in ItemLinks) if (l.Item.Gorunur) return true;
                return false;
            }
        }
    }

    public class RibbonPageGroupCollection : IEnumerable
    {
        private readonly List<RibbonPageGroup> gruplar = new List<RibbonPageGroup>();
        private readonly RibbonPage sayfa;
        internal RibbonPageGroupCollection(RibbonPage sayfa) { this.sayfa = sayfa; }

        public void Add(RibbonPageGroup group) { group.Page = sayfa; gruplar.Add(group); sayfa.Duzenle(); }
        public void AddRange(RibbonPageGroup[] groups) { foreach (RibbonPageGroup g in groups) Add(g); }
        public int Count { get { return gruplar.Count; } }
        public RibbonPageGroup this[int index] { get { return gruplar[index]; } }
        public IEnumerator GetEnumerator() { return gruplar.GetEnumerator(); }
    }

    public class RibbonPageCollection : IEnumerable
    {
        private readonly List<RibbonPage> sayfalar = new List<RibbonPage>();
        private readonly RibbonControl ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }

        public void Add(RibbonPage page) { page.Ribbon = ribbon; sayfalar.Add(page); ribbon.Duzenle(); }
        public void AddRange(RibbonPage[] pages) { foreach (RibbonPage p in pages) Add(p); }
        public int Count { get { return sayfalar.Count; } }
        public RibbonPage this[int index] { get { return sayfalar[index]; } }
        public IEnumerator GetEnumerator() { return sayfalar.GetEnumerator(); }
    }

    /// <summary>
    /// The ribbon: a strip docked at the top, one tab per visible page, each tab showing its visible groups
    /// side by side. With ShowApplicationButton not False, a button left of the tabs opens the application menu.
    /// </summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly TabControl sekmeler = new TabControl { Dock = DockStyle.Fill };
        private readonly Button uygulamaDugmesi = new Button { Dock = DockStyle.Left, Width = 40, Text = "\u2261", Visible = false };
        private DefaultBoolean showApplicationButton = DefaultBoolean.Default;
        private int baslatma;

        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
            Items = new BarItems();
            // ExpandCollapseItem is a plain button that is never linked or handled, so it does not
            // minimize the ribbon as the DevExpress item does.
            ExpandCollapseItem = new BarButtonItem();
            Dock = DockStyle.Top;
            Height = 144;
            Controls.Add(sekmeler);
            Controls.Add(uygulamaDugmesi);
            uygulamaDugmesi.Click += delegate { UygulamaMenusunuAc(); };
            Duzenle();
        }

        public RibbonPageCollection Pages { get; private set; }
        public BarItems Items { get; private set; }
        public BarItem ExpandCollapseItem { get; private set; }
        public int MaxItemId { get; set; }
        public Bitmap ApplicationIcon { get; set; }
        public object ApplicationButtonDropDownControl { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        public DefaultBoolean ShowApplicationButton
        {
            get { return showApplicationButton; }
            set { showApplicationButton = value; Duzenle(); }
        }

        public RibbonPage SelectedPage
        {
            get { foreach (RibbonPage p in Pages) if (p.Sekme == sekmeler.SelectedTab) return p; return null; }
            set { if (value != null && sekmeler.TabPages.Contains(value.Sekme)) sekmeler.SelectedTab = value.Sekme; }
        }

        /// <summary>Rebuilds the tabs from the pages, groups and item links as they are now.</summary>
        internal void Duzenle()
        {
            if (baslatma > 0) return;
            // The application button stays hidden whenever ApplicationButtonDropDownControl is
            // null, even with ShowApplicationButton True, whereas DevExpress shows it from
            // ShowApplicationButton and the ribbon style.
            uygulamaDugmesi.Visible = showApplicationButton != DefaultBoolean.False && ApplicationButtonDropDownControl != null;
            TabPage secili = sekmeler.SelectedTab;
            SuspendLayout();
            List<TabPage> gorunenler = new List<TabPage>();
            foreach (RibbonPage sayfa in Pages)
            {
                if (!sayfa.Visible) continue;
                int x = 2;
                foreach (RibbonPageGroup grup in sayfa.Groups)
                {
                    if (!sayfa.Sekme.Controls.Contains(grup.Kutu)) sayfa.Sekme.Controls.Add(grup.Kutu);
                    grup.Kutu.Visible = grup.Gosterilir;
                    if (!grup.Kutu.Visible) continue;
                    grup.Yerlesim(this);
                    grup.Kutu.Location = new Point(x, 2);
                    x += grup.Kutu.Width + 4;
                }
                gorunenler.Add(sayfa.Sekme);
            }
            bool ayni = gorunenler.Count == sekmeler.TabPages.Count;
            for (int i = 0; ayni && i < gorunenler.Count; i++) ayni = sekmeler.TabPages[i] == gorunenler[i];
            if (!ayni)
            {
                sekmeler.TabPages.Clear();
                foreach (TabPage t in gorunenler) sekmeler.TabPages.Add(t);
                if (secili != null && gorunenler.Contains(secili)) sekmeler.SelectedTab = secili;
            }
            ResumeLayout();
        }

        private void UygulamaMenusunuAc()
        {
            // Only an ApplicationMenu opens here; any other drop-down control, such as a backstage
            // view, makes the button do nothing, while DevExpress opens those too.
            ApplicationMenu menu = ApplicationButtonDropDownControl as ApplicationMenu;
            if (menu == null) return;
            ContextMenuStrip cms = new ContextMenuStrip();
            foreach (BarItemLink l in menu.ItemLinks) if (l.Item.Gorunur) cms.Items.Add(MenuOgesi(l.Item, l));
            cms.Show(uygulamaDugmesi, new Point(0, uygulamaDugmesi.Height));
        }

        private ToolStripMenuItem MenuOgesi(BarItem item, BarItemLink link)
        {
            ToolStripMenuItem m = new ToolStripMenuItem(item.Caption, item.Glyph);
            BarSubItem alt = item as BarSubItem;
            if (alt != null)
                foreach (LinkPersistInfo lp in alt.LinksPersistInfo) { if (lp.Item.Gorunur) m.DropDownItems.Add(MenuOgesi(lp.Item, null)); }
            else
                m.Click += delegate { item.Tiklandi(link, this); };
            return m;
        }

        void ISupportInitialize.BeginInit() { baslatma++; }
        void ISupportInitialize.EndInit() { if (--baslatma == 0) Duzenle(); }
    }

    /// <summary>The application (File) menu of the ribbon; reachable only when the ribbon shows its application button.</summary>
    public class ApplicationMenu : Component, ISupportInitialize, ILinkSahibi
    {
        public ApplicationMenu() { ItemLinks = new BarItemLinkCollection(this); }
        public ApplicationMenu(IContainer container) : this() { if (container != null) container.Add(this); }

        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; private set; }
        public RibbonControl Ribbon { get; set; }

        void ILinkSahibi.LinkDegisti(BarItemLink link) { }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The status bar under the ribbon form: one label per item link, showing the item's Caption.</summary>
    public class RibbonStatusBar : StatusStrip, ILinkSahibi
    {
        public RibbonStatusBar()
        {
            ItemLinks = new BarItemLinkCollection(this);
            Dock = DockStyle.Bottom;
            SizingGrip = false;
        }

        public BarItemLinkCollection ItemLinks { get; private set; }
        public RibbonControl Ribbon { get; set; }

        void ILinkSahibi.LinkDegisti(BarItemLink link)
        {
            foreach (BarItemLink l in ItemLinks)
            {
                if (l.SeritOgesi == null)
                {
                    // Every link, buttons included, becomes a plain clickable label showing the
                    // caption and Glyph, whereas a DevExpress status bar draws a BarButtonItem as
                    // a button.
                    ToolStripStatusLabel etiket = new ToolStripStatusLabel();
                    BarItemLink bl = l;
                    etiket.Click += delegate { bl.Item.Tiklandi(bl, this); };
                    BarStaticItem s = l.Item as BarStaticItem;
                    if (s != null && s.TextAlignment == StringAlignment.Far) etiket.TextAlign = ContentAlignment.MiddleRight;
                    else etiket.TextAlign = ContentAlignment.MiddleLeft;
                    l.SeritOgesi = etiket;
                    Items.Add(etiket);
                }
                l.SeritOgesi.Text = l.Item.Caption;
                l.SeritOgesi.Image = l.Item.Glyph;
                l.SeritOgesi.Visible = l.Item.Gorunur;
            }
            PerformLayout();
            Invalidate();
        }
    }
}
