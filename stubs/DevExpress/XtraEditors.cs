// Stand-in for DevExpress.XtraEditors (.Controls, .Mask, .Repository, .DXErrorProvider): forms, message box, editors and validation over WinForms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight, TopCenter, BottomCenter }

    /// <summary>Editors whose value the validation provider reads.</summary>
    internal interface IEditValue
    {
        object EditValue { get; }
    }

    internal static class Degerler
    {
        /// <summary>Keys match when equal, when both are numbers of equal value, or when their texts are equal.</summary>
        internal static bool AnahtarEsit(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            if (b == null || b is DBNull) return false;
            if (a.Equals(b)) return true;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a, CultureInfo.InvariantCulture) == Convert.ToDecimal(b, CultureInfo.InvariantCulture); }
                catch (Exception) { }
            }
            return Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture);
        }
    }

    public class XtraForm : Form
    {
        public XtraForm() { Appearance = new AppearanceObject(f => Font = f); }
        public AppearanceObject Appearance { get; private set; }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Shows the standard Windows message box, unlike DevExpress, whose XtraMessageBox
            // draws its own skinned dialog.
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(f => Font = f);
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
        public AppearanceObject Appearance { get; private set; }
    }

    public class LabelControl : Label
    {
        public LabelControl() { Appearance = new AppearanceObject(f => Font = f); AutoSize = true; }
        public AppearanceObject Appearance { get; private set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle = BorderStyles.Default;
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            // Every style except NoBorder gives the same single-line WinForms border here, while
            // DevExpress draws each BorderStyles value in its own way.
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class TextEdit : TextBox, IEditValue
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit(this); }
        public RepositoryItemTextEdit Properties { get; private set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return Text; }
            set { Text = value == null || value is DBNull ? "" : Convert.ToString(value); }
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>A text box with editor buttons inside it on the right; a button click raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> dugmeler = new List<Button>();

        public ButtonEdit() { Properties = new RepositoryItemButtonEdit(this); }
        public new RepositoryItemButtonEdit Properties { get; private set; }
        public event ButtonPressedEventHandler ButtonClick;

        internal void DugmeleriKur()
        {
            foreach (Button b in dugmeler) { Controls.Remove(b); b.Dispose(); }
            dugmeler.Clear();
            foreach (EditorButton eb in Properties.Buttons)
            {
                if (!eb.Visible) continue;
                EditorButton dugme = eb;
                Button b = new Button
                {
                    Text = eb.Caption, Image = eb.Image ?? (eb.Caption == "" ? Isaret(eb.Kind) : null), Enabled = eb.Enabled, Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right,
                    Width = eb.Width > 0 ? eb.Width : 20, Cursor = Cursors.Default, TabStop = false,
                    Padding = Padding.Empty,
                    BackColor = SystemColors.Control, ForeColor = SystemColors.ControlText
                };
                b.Click += delegate { OnButtonClick(new ButtonPressedEventArgs(dugme)); };
                dugmeler.Add(b);
                Controls.Add(b);
            }
        }

        /// <summary>Three dots for an ellipsis button, a small triangle otherwise.</summary>
        private static Image Isaret(ButtonPredefines tur)
        {
            Bitmap b = new Bitmap(11, 6);
            using (Graphics g = Graphics.FromImage(b))
            {
                if (tur == ButtonPredefines.Ellipsis) for (int x = 0; x < 11; x += 4) g.FillRectangle(Brushes.Black, x, 3, 2, 2);
                else g.FillPolygon(Brushes.Black, new[] { new Point(1, 1), new Point(10, 1), new Point(5, 6) });
            }
            return b;
        }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e)
        {
            if (ButtonClick != null) ButtonClick(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            foreach (EditorButton eb in Properties.Buttons)
                if (eb.Shortcut != null && eb.Shortcut.Key == e.KeyData && eb.Enabled) { OnButtonClick(new ButtonPressedEventArgs(eb)); e.Handled = true; break; }
        }
    }

    public class CheckEdit : CheckBox, IEditValue
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }
        public RepositoryItemCheckEdit Properties { get; private set; }
        public event EventHandler EditValueChanged;

        /// <summary>The checked state; null or DBNull means unchecked.</summary>
        public object EditValue
        {
            get { return Checked; }
            set { Checked = value != null && !(value is DBNull) && Convert.ToBoolean(value); }
        }
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>A combo box of fixed items; DisableTextEditor makes it a drop-down list.</summary>
    public class ComboBoxEdit : ComboBox, IEditValue
    {
        public ComboBoxEdit() { Properties = new RepositoryItemComboBox(this); }
        public RepositoryItemComboBox Properties { get; private set; }
        public event EventHandler EditValueChanged;

        public bool ReadOnly { get { return Properties.ReadOnly; } set { Properties.ReadOnly = value; } }

        public object EditValue
        {
            get { return SelectedIndex >= 0 ? SelectedItem : (DropDownStyle == ComboBoxStyle.DropDownList || Text == "" ? null : Text); }
            set
            {
                if (value == null || value is DBNull) { SelectedIndex = -1; if (DropDownStyle != ComboBoxStyle.DropDownList) Text = ""; return; }
                for (int i = 0; i < Items.Count; i++)
                    if (Degerler.AnahtarEsit(Items[i], value)) { SelectedIndex = i; return; }
                SelectedIndex = -1;
                if (DropDownStyle != ComboBoxStyle.DropDownList) Text = Convert.ToString(value);
            }
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>A drop-down over the rows of Properties.DataSource: shows DisplayMember, EditValue is the ValueMember key.</summary>
    public class LookUpEdit : ComboBox, IEditValue
    {
        private object editValue;
        private bool kodlaSeciliyor;

        internal class Satir
        {
            internal object Kayit, Anahtar;
            internal string Metin;
            public override string ToString() { return Metin; }
        }

        public LookUpEdit() { Properties = new RepositoryItemLookUpEdit(this); }
        public RepositoryItemLookUpEdit Properties { get; private set; }
        public event EventHandler EditValueChanged;

        public bool ReadOnly { get { return Properties.ReadOnly; } set { Properties.ReadOnly = value; } }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                object eski = editValue;
                editValue = value;
                SecimiGoster();
                if (!Degerler.AnahtarEsit(eski, value) || (eski == null) != (value == null)) OnEditValueChanged();
            }
        }

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
        }

        internal void VeriYenile()
        {
            kodlaSeciliyor = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                foreach (object kayit in Properties.Kayitlar())
                    Items.Add(new Satir { Kayit = kayit, Anahtar = Properties.Alan(kayit, Properties.ValueMember), Metin = Convert.ToString(Properties.Alan(kayit, Properties.DisplayMember)) });
                EndUpdate();
            }
            finally { kodlaSeciliyor = false; }
            SecimiGoster();
        }

        internal void SecimiGoster()
        {
            kodlaSeciliyor = true;
            try
            {
                int bulunan = -1;
                if (editValue != null && !(editValue is DBNull))
                    for (int i = 0; i < Items.Count; i++)
                        if (Degerler.AnahtarEsit(((Satir)Items[i]).Anahtar, editValue)) { bulunan = i; break; }
                SelectedIndex = bulunan;
                if (bulunan < 0) Text = Properties.NullText;
            }
            finally { kodlaSeciliyor = false; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (kodlaSeciliyor || SelectedIndex < 0) return;
            object yeni = ((Satir)Items[SelectedIndex]).Anahtar;
            if (Degerler.AnahtarEsit(yeni, editValue)) return;
            editValue = yeni;
            OnEditValueChanged();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = true; // the text is not typed in; a row is picked from the list
            base.OnKeyPress(e);
        }
    }

    /// <summary>A date picker; EditValue is the date or null, DateTime is the date (DateTime.MinValue when null).</summary>
    public class DateEdit : DateTimePicker, IEditValue
    {
        private bool bos;

        public DateEdit()
        {
            Properties = new RepositoryItemDateEdit(this);
            Format = DateTimePickerFormat.Custom;
            BicimUygula();
        }
        public RepositoryItemDateEdit Properties { get; private set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return bos ? null : (object)Value; }
            set
            {
                if (value == null || value is DBNull) { if (!bos) { bos = true; BicimUygula(); OnEditValueChanged(); } }
                else DateTime = Convert.ToDateTime(value);
            }
        }

        public DateTime DateTime
        {
            get { return bos ? DateTime.MinValue : Value; }
            set
            {
                bool degisti = bos || Value != value;
                bos = false;
                BicimUygula();
                Value = value;
                if (degisti) OnEditValueChanged();
            }
        }

        internal void BicimUygula()
        {
            string bicim = Properties.Mask.EditMask != "" ? Properties.Mask.EditMask : Properties.EditFormat.FormatString;
            // With no mask and no edit format, this stub uses a fixed day.month.year pattern,
            // whereas DevExpress uses the current culture's short date pattern.
            CustomFormat = bos ? " " : (bicim != "" ? bicim : "dd.MM.yyyy");
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            if (bos && Focused) { bos = false; BicimUygula(); OnEditValueChanged(); }
            else if (!bos && Focused) OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>A box of radio buttons, one per Properties.Items entry, stacked from the top.</summary>
    public class RadioGroup : Panel, IEditValue
    {
        private readonly List<RadioButton> dugmeler = new List<RadioButton>();
        private int selectedIndex = -1;
        private object editValue;

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup(this);
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }
        public RepositoryItemRadioGroup Properties { get; private set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count) throw new ArgumentOutOfRangeException("value");
                if (value == selectedIndex) return;
                selectedIndex = value;
                editValue = value >= 0 ? Properties.Items[value].Value : null;
                for (int i = 0; i < dugmeler.Count; i++) dugmeler[i].Checked = i == value;
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The value of the selected item; setting it selects the first item with that value.</summary>
        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; SelectedIndex = DegerinSirasi(value); }
        }

        private int DegerinSirasi(object deger)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
                if (Degerler.AnahtarEsit(Properties.Items[i].Value, deger)) return i;
            return -1;
        }

        internal void DugmeleriKur()
        {
            foreach (RadioButton r in dugmeler) { Controls.Remove(r); r.Dispose(); }
            dugmeler.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int sira = i;
                RadioButton r = new RadioButton { Text = Properties.Items[i].Description, AutoSize = false, AutoCheck = false };
                r.Click += delegate { if (Enabled) SelectedIndex = sira; };
                dugmeler.Add(r);
                Controls.Add(r);
            }
            selectedIndex = -1;
            int ilk = DegerinSirasi(editValue);
            if (ilk >= 0) SelectedIndex = ilk;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (dugmeler.Count == 0) return;
            int h = Math.Max(18, (ClientSize.Height - 4) / dugmeler.Count);
            for (int i = 0; i < dugmeler.Count; i++)
                dugmeler[i].SetBounds(6, 2 + i * h, Math.Max(10, ClientSize.Width - 10), h);
        }
    }

    /// <summary>A checked list box of CheckedListBoxItems (value + description). ItemCheck fires after the state changed.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private bool olaySustur;

        public CheckedListBoxControl()
        {
            Appearance = new AppearanceObject(f => Font = f);
            Items = new CheckedListBoxItemCollection(this);
            CheckOnClick = true;
            IntegralHeight = false;
        }

        public AppearanceObject Appearance { get; private set; }
        public new CheckedListBoxItemCollection Items { get; private set; }
        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        internal ListBox.ObjectCollection TemelOgeler { get { return base.Items; } }

        /// <summary>The checked items, in list order.</summary>
        public new List<CheckedListBoxItem> CheckedItems
        {
            get
            {
                List<CheckedListBoxItem> liste = new List<CheckedListBoxItem>();
                for (int i = 0; i < Items.Count; i++)
                    if (Items[i].CheckState == CheckState.Checked) liste.Add(Items[i]);
                return liste;
            }
        }

        public int CheckedItemsCount { get { return CheckedItems.Count; } }

        public void CheckAll() { HepsiniAyarla(CheckState.Checked); }
        public void UnCheckAll() { HepsiniAyarla(CheckState.Unchecked); }

        private void HepsiniAyarla(CheckState durum)
        {
            for (int i = 0; i < Items.Count; i++)
                if (Items[i].Durum != durum) SetItemCheckState(i, durum);
        }

        internal void SessizAyarla(int index, CheckState durum)
        {
            olaySustur = true;
            try { SetItemCheckState(index, durum); }
            finally { olaySustur = false; }
        }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            // WinForms calls this before it stores the new state. The item's own state is the one this
            // control reports, so it is set first and the event is raised with the state already changed.
            CheckedListBoxItem oge = Items[ice.Index];
            if (oge.Durum == ice.NewValue) return;
            oge.Durum = ice.NewValue;
            if (!olaySustur && ItemCheck != null)
                ItemCheck(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class CheckedListBoxItemCollection : IEnumerable
    {
        private readonly CheckedListBoxControl sahip;
        internal CheckedListBoxItemCollection(CheckedListBoxControl sahip) { this.sahip = sahip; }

        public int Count { get { return sahip.TemelOgeler.Count; } }
        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)sahip.TemelOgeler[index]; } }

        /// <summary>Adds a new item that carries <paramref name="value"/> (wrapped even when it is an item itself).</summary>
        public int Add(object value, string description) { return Add(new CheckedListBoxItem(value, description), false); }
        public int Add(object value, bool isChecked) { return Add(new CheckedListBoxItem(value), isChecked); }
        public int Add(object value) { return Add(value, false); }

        private int Add(CheckedListBoxItem oge, bool isaretli)
        {
            oge.Sahip = sahip;
            int sira = sahip.TemelOgeler.Add(oge);
            if (isaretli) sahip.SessizAyarla(sira, CheckState.Checked);
            return sira;
        }

        public void RemoveAt(int index) { this[index].Sahip = null; sahip.TemelOgeler.RemoveAt(index); }
        public void Clear() { sahip.TemelOgeler.Clear(); }
        public IEnumerator GetEnumerator() { return sahip.TemelOgeler.GetEnumerator(); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Simple }

    public class MaskProperties
    {
        internal Action Degisti;
        private string editMask = "";
        public string EditMask { get { return editMask; } set { editMask = value ?? ""; if (Degisti != null) Degisti(); } }
        /// <summary>
        /// MaskType and UseMaskAsDisplayFormat are only stored, and no mask limits typing. In
        /// DevExpress, the mask type controls which input the editor accepts; here only EditMask is
        /// read, and only by DateEdit as its display format.
        /// </summary>
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ok, Plus, Minus, Undo, Redo, Delete, Ellipsis, Combo, DropDown, OK, Search, Clear }
    public enum BorderStyles { NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003, Default }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind; Caption = ""; Width = -1; Enabled = true; Visible = true;
        }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency) : this(kind)
        {
            // The imageLocation, superTip and enableImageTransparency arguments are dropped, and
            // ToolTip and Appearance are stored but never shown on the button. DevExpress applies
            // all of these to the drawn button.
            Caption = caption ?? ""; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            Image = image; Shortcut = shortcut; Appearance = appearance; ToolTip = toolTip; Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool IsLeft { get; set; }
        public Image Image { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal Action Degisti;
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) Add(b); }
        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); if (Degisti != null) Degisti(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); if (Degisti != null) Degisti(); }
        protected override void ClearItems() { base.ClearItems(); if (Degisti != null) Degisti(); }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; Visible = true; }
        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (LookUpColumnInfo c in columns) Add(c); }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() : this(null, "") { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description ?? ""; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal Action Degisti;
        public void AddRange(RadioGroupItem[] items) { foreach (RadioGroupItem i in items) base.InsertItem(Count, i); if (Degisti != null) Degisti(); }
        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); if (Degisti != null) Degisti(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); if (Degisti != null) Degisti(); }
        protected override void ClearItems() { base.ClearItems(); if (Degisti != null) Degisti(); }
    }

    public class ListBoxItem
    {
        public ListBoxItem() { }
        public ListBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Value == null ? "" : Value.ToString(); }
    }

    /// <summary>An item of a CheckedListBoxControl: shown by its Description, or by its Value when that is empty.</summary>
    public class CheckedListBoxItem : ListBoxItem
    {
        internal CheckedListBoxControl Sahip;
        internal CheckState Durum;

        public CheckedListBoxItem() { Description = ""; }
        public CheckedListBoxItem(object value) : base(value) { Description = ""; }
        public CheckedListBoxItem(object value, string description) : base(value) { Description = description ?? ""; }

        public string Description { get; set; }

        public CheckState CheckState
        {
            get { return Durum; }
            set
            {
                int sira = Sahip == null ? -1 : Sahip.TemelOgeler.IndexOf(this);
                if (sira >= 0) Sahip.SetItemCheckState(sira, value); else Durum = value;
            }
        }

        public override string ToString() { return Description != "" ? Description : base.ToString(); }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; private set; }
        public CheckState State { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The object behind an editor's <c>.Properties</c>.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        private bool readOnly;
        protected readonly Control Sahip;

        internal RepositoryItem(Control sahip)
        {
            Sahip = sahip;
            Appearance = new AppearanceObject(f => { if (Sahip != null) Sahip.Font = f; });
            BorderStyle = BorderStyles.Default;
        }

        public AppearanceObject Appearance { get; private set; }
        public BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// NullText is read only by LookUpEdit in this stub. DevExpress editors also display it
        /// when their value is empty.
        /// </summary>
        public string NullText { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; ReadOnlyUygula(value); }
        }
        protected virtual void ReadOnlyUygula(bool deger)
        {
            TextBoxBase t = Sahip as TextBoxBase;
            // A control that is not a text box is disabled to make it read-only, so it greys out
            // and cannot take focus. A read-only DevExpress editor stays enabled and focusable and
            // only refuses changes.
            if (t != null) t.ReadOnly = deger; else if (Sahip != null) Sahip.Enabled = !deger;
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        internal RepositoryItemTextEdit(Control sahip) : base(sahip) { }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        internal RepositoryItemButtonEdit(Control sahip) : base(sahip)
        {
            Buttons = new EditorButtonCollection();
            ButtonEdit be = sahip as ButtonEdit;
            if (be != null) Buttons.Degisti = be.DugmeleriKur;
        }
        public EditorButtonCollection Buttons { get; private set; }

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; TextEditStyleUygula(value); }
        }
        protected virtual void TextEditStyleUygula(TextEditStyles deger)
        {
            TextBoxBase t = Sahip as TextBoxBase;
            if (t != null && !ReadOnly) t.ReadOnly = deger != TextEditStyles.Standard;
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        internal RepositoryItemComboBox(ComboBox sahip) : base(sahip)
        {
            Items = new ComboBoxItemCollection(sahip);
            sahip.DropDownStyle = ComboBoxStyle.DropDown;
        }
        public ComboBoxItemCollection Items { get; private set; }

        protected override void TextEditStyleUygula(TextEditStyles deger)
        {
            ((ComboBox)Sahip).DropDownStyle = deger == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
        }
    }

    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly ComboBox sahip;
        internal ComboBoxItemCollection(ComboBox sahip) { this.sahip = sahip; }
        public int Count { get { return sahip.Items.Count; } }
        public object this[int index] { get { return sahip.Items[index]; } }
        public int Add(object item) { return sahip.Items.Add(item); }
        public void AddRange(object[] items) { sahip.Items.AddRange(items); }
        public void Clear() { sahip.Items.Clear(); }
        public IEnumerator GetEnumerator() { return sahip.Items.GetEnumerator(); }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember = "", valueMember = "";

        internal RepositoryItemLookUpEdit(LookUpEdit sahip) : base(sahip)
        {
            Columns = new LookUpColumnInfoCollection();
            sahip.DropDownStyle = ComboBoxStyle.DropDown;
        }

        /// <summary>
        /// The columns are stored but never read, so the list shows only the DisplayMember text.
        /// DevExpress shows these columns as a grid in the drop-down.
        /// </summary>
        public LookUpColumnInfoCollection Columns { get; private set; }
        public object DataSource { get { return dataSource; } set { dataSource = value; Yenile(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; Yenile(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; Yenile(); } }

        private void Yenile() { ((LookUpEdit)Sahip).VeriYenile(); }

        /// <summary>The data-source row (a DataRowView for a DataTable) whose ValueMember equals the key, or null.</summary>
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            foreach (object kayit in Kayitlar())
                if (Degerler.AnahtarEsit(Alan(kayit, valueMember), keyValue)) return kayit;
            return null;
        }

        internal IEnumerable Kayitlar()
        {
            if (dataSource is DataTable) return ((DataTable)dataSource).DefaultView;
            if (dataSource is IListSource) return ((IListSource)dataSource).GetList();
            return dataSource as IEnumerable ?? new object[0];
        }

        internal object Alan(object kayit, string alan)
        {
            if (kayit == null || string.IsNullOrEmpty(alan)) return kayit;
            DataRowView drv = kayit as DataRowView;
            if (drv != null) return drv.Row.Table.Columns.Contains(alan) ? drv[alan] : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(kayit).Find(alan, true);
            return pd == null ? null : pd.GetValue(kayit);
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        internal RepositoryItemDateEdit(DateEdit sahip) : base(sahip)
        {
            EditFormat = new FormatInfo { Degisti = sahip.BicimUygula };
            Mask = new MaskProperties { Degisti = sahip.BicimUygula };
            CalendarTimeProperties = new RepositoryItemButtonEdit(null);
        }
        public FormatInfo EditFormat { get; private set; }
        public MaskProperties Mask { get; private set; }
        public RepositoryItemButtonEdit CalendarTimeProperties { get; private set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal RepositoryItemCheckEdit(CheckEdit sahip) : base(sahip) { }
        public string Caption { get { return Sahip.Text; } set { Sahip.Text = value; } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        internal RepositoryItemRadioGroup(RadioGroup sahip) : base(sahip)
        {
            Items = new RadioGroupItemCollection { Degisti = sahip.DugmeleriKur };
        }
        public RadioGroupItemCollection Items { get; private set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ConditionOperator { None, Equals, NotEquals, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, BeginsWith, EndsWith, Contains, NotContains, Like, NotLike, IsBlank, IsNotBlank, AnyOf, NotAnyOf }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; }
        public abstract bool Validate(Control control, object value);
    }

    public class ConditionValidationRule : ValidationRuleBase
    {
        public ConditionOperator ConditionOperator { get; set; }

        /// <summary>IsNotBlank fails on null, DBNull and blank text; IsBlank is its opposite. Other operators pass.</summary>
        public override bool Validate(Control control, object value)
        {
            bool bos = value == null || value is DBNull || (value is string && ((string)value).Trim() == "");
            if (ConditionOperator == ConditionOperator.IsNotBlank) return !bos;
            if (ConditionOperator == ConditionOperator.IsBlank) return bos;
            // Every operator besides the two blank checks passes here, while DevExpress compares
            // the value with the rule's Value1 and Value2 for operators such as Equals, Between or
            // Contains.
            return true;
        }
    }

    /// <summary>Checks the editors it has rules for and marks each failing one with an error icon and the rule's text.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, ValidationRuleBase> kurallar = new Dictionary<Control, ValidationRuleBase>();
        private readonly ErrorProvider hataGosterici = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) : this() { if (container != null) container.Add(this); }

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (rule == null) kurallar.Remove(control); else kurallar[control] = rule;
        }

        public bool Validate()
        {
            bool gecerli = true;
            foreach (KeyValuePair<Control, ValidationRuleBase> k in kurallar)
            {
                IEditValue editor = k.Key as IEditValue;
                object deger = editor != null ? editor.EditValue : k.Key.Text;
                bool tamam = k.Value.Validate(k.Key, deger);
                hataGosterici.SetError(k.Key, tamam ? "" : (k.Value.ErrorText ?? ""));
                gecerli &= tamam;
            }
            return gecerli;
        }

        /// <summary>The controls that failed the last Validate().</summary>
        public IList<Control> GetInvalidControls()
        {
            List<Control> liste = new List<Control>();
            foreach (Control c in kurallar.Keys) if (hataGosterici.GetError(c) != "") liste.Add(c);
            return liste;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) hataGosterici.Dispose();
            base.Dispose(disposing);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
