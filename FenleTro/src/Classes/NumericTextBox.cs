/*
 * A text box that drops every key press except digits, the current culture's decimal and group
 * separators, its negative sign and Backspace; Space also passes when AllowSpace is set. It reads
 * its text back as a decimal or an int.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace FenleTro.Classes
{
    public class NumericTextBox : TextBox
    { 
        private bool allowSpace;

        protected override void OnKeyPress(KeyPressEventArgs e)
 	    {
            base.OnKeyPress(e);
           
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
            String decimalSeparator = nfi.NumberDecimalSeparator;
            String groupSeparator = nfi.NumberGroupSeparator;
            String negativeSign = nfi.NegativeSign;

            // In cultures whose group separator is a no-break space, the plain space a keyboard
            // types would otherwise be rejected.
            if (groupSeparator == '\u00A0'.ToString())
            {
                groupSeparator = " ";
            }

            var input = e.KeyChar.ToString();



            // Each separator is compared as a whole string with one typed char, so a separator
            // longer than one char never matches.
            if (!Char.IsDigit(e.KeyChar) && 
                !input.Equals(decimalSeparator) &&
                !input.Equals(groupSeparator) &&
                !input.Equals(negativeSign) &&
                e.KeyChar != (char)Keys.Back)
            {
                if (allowSpace)
                {
                    if (e.KeyChar != (char)Keys.Space)
                    {
                        // Setting Handled keeps the char out of the text.
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }

            }
        }

        public int IntValue 
        {
            // The cast truncates toward zero, so "3.9" gives 3. A value outside the int range
            // throws OverflowException.
            get { return (int)DecimalValue; }
        }

        public decimal DecimalValue
        {
            // Blank or whitespace-only text reads as 0. Other text goes through Decimal.Parse with
            // the current culture and throws if it is not a number.
            get { return Text.Trim() == String.Empty ? 0 : Decimal.Parse(Text); }
        }

        public bool AllowSpace
        {
            get { return allowSpace; }
            set { this.allowSpace = value; }
        }
    }
}
