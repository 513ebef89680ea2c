/*
 * A text box that blocks typed characters other than digits and backspace, plus a space when
 * AllowSpace is set. It can read its text back as an int or a decimal.
 */
using System;
using System.Windows.Forms;

namespace RalriTo
{
    public class NumericTextBox : TextBox
    {
        private bool allowSpace = false;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // The check runs after the base call, and setting Handled stops the control from
            // inserting the character.
            if (Char.IsDigit(e.KeyChar))
            {
                // Digits are OK
            }
            else if (e.KeyChar == (char)8)
            {
                // Backspace key is OK
            }
            else if (this.allowSpace && e.KeyChar == ' ')
            {
            }
            else
            {
                // Consume this invalid key
                e.Handled = true;
            }
        }

        public int IntValue
        {
            // Int32.Parse throws if the text is empty, for example in a new box, or if the value
            // is outside the int range.
            get { return Int32.Parse(this.Text); }
        }

        public decimal DecimalValue
        {
            get { return Decimal.Parse(this.Text); }
        }

        public bool AllowSpace
        {
            get { return allowSpace; }
            set { allowSpace = value; }
        }
    }
}
