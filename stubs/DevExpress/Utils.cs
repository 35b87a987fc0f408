// Stand-in for DevExpress.Utils (.Menu, .Design): appearance and format objects, enums, layout options, popup menu items.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum WordWrap { Default, Wrap, NoWrap }

    /// <summary>The options behind <c>.Appearance.Options</c>.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class TextOptions
    {
        /// <summary>
        /// WordWrap is only stored and no control reads it here, whereas in DevExpress it decides
        /// whether the owning editor or cell wraps its text.
        /// </summary>
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>The object behind <c>.Appearance</c>; its Font is handed to the control that owns it.</summary>
    public class AppearanceObject
    {
        private Font font;
        internal Action<Font> FontUygula;

        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }
        internal AppearanceObject(Action<Font> fontUygula) : this() { FontUygula = fontUygula; }

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        public Font Font
        {
            get { return font; }
            // Only a non-null Font reaches the owning control, and nothing here reads
            // Options.UseFont or UseForeColor, which in DevExpress decide whether those appearance
            // settings are applied.
            set { font = value; if (value != null && FontUygula != null) FontUygula(value); }
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>The object behind <c>DisplayFormat</c> / <c>EditFormat</c>.</summary>
    public class FormatInfo
    {
        internal Action Degisti;
        private string formatString = "";
        private FormatType formatType;

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value ?? ""; if (Degisti != null) Degisti(); }
        }
        public FormatType FormatType
        {
            get { return formatType; }
            set { formatType = value; if (Degisti != null) Degisti(); }
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
    }

    public class SuperToolTip
    {
    }

    public class OptionsLayoutBase
    {
        private static readonly OptionsLayoutBase fullLayout = new OptionsLayoutBase();
        public static OptionsLayoutBase FullLayout { get { return fullLayout; } }
    }
}

namespace DevExpress.Utils.Design
{
    public static class DesignTimeTools
    {
        /// <summary>The stand-in never runs inside a designer.</summary>
        public static bool IsDesignMode { get { return false; } }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() : this("") { }
        public DXMenuItem(string caption) { Caption = caption; }
        public string Caption { get; set; }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { Items = new DXMenuItemCollection(); }
        public DXMenuItemCollection Items { get; private set; }
    }

    /// <summary>The grid's own popup menu; FenleTro only empties it and shows its own ContextMenuStrip.</summary>
    public class DXPopupMenu : DXSubMenuItem
    {
    }
}
