using System;
using System.Windows.Forms;

namespace FenleTro.Classes
{
    /// <summary>
    /// ComboBox / CheckedListBox öğesi: görünen metin ve arkasındaki değer.
    /// </summary>
    public class ListItem
    {
        public ListItem(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; private set; }

        public object Value { get; private set; }

        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// Değeri verilen değere eşit olan öğeyi seçer (değerler metin hâlleriyle karşılaştırılır).
        /// </summary>
        public static void ChangeSelectedValue(ComboBox comboBox, object value)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                ListItem item = comboBox.Items[i] as ListItem;
                if (item != null && Convert.ToString(item.Value) == Convert.ToString(value))
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
            }
        }
    }
}
