using System.ComponentModel;
using System.Windows.Forms;

namespace Pelratix.Windows.Forms
{
    /// <summary>
    /// A text box for passwords. Typed characters are limited by PasswordType; with
    /// PasswordFixedLength a non-empty password must fill MaxLength, else validation is cancelled.
    /// </summary>
    public class PasswordBox : TextBox
    {
        public bool PasswordFixedLength { get; set; }

        public PasswordTypes PasswordType { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            bool digit = c >= '0' && c <= '9';
            bool letter = (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
            if (!char.IsControl(c) &&
                ((PasswordType == PasswordTypes.Numeric && !digit) ||
                 (PasswordType == PasswordTypes.AlphaNumeric && !digit && !letter)))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (PasswordFixedLength && TextLength != 0 && TextLength != MaxLength)
            {
                e.Cancel = true;
            }
            base.OnValidating(e);
        }
    }
}
