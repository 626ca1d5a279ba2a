using System.Windows.Forms;

namespace CustomControls.SpecialTextBox
{
    /// <summary>
    /// The text box inside CustomIPInputBox: an IPv4 address typed as four dot-separated numbers
    /// ("..." when empty).
    /// </summary>
    public class IPTextBox : TextBox
    {
        public IPTextBox()
        {
            BorderStyle = BorderStyle.None;
            MaxLength = 15;
        }

        /// <summary>True when the text is four numbers from 0 to 255, as in 192.168.1.100.</summary>
        public bool IsValid()
        {
            string[] parts = Text.Trim().Split('.');
            if (parts.Length != 4)
                return false;
            foreach (string part in parts)
            {
                int value;
                if (part.Length == 0 || part.Length > 3 || !int.TryParse(part, out value) || value < 0 || value > 255)
                    return false;
            }
            return true;
        }

        public bool TextFocus()
        {
            return Focus();
        }

        /// <summary>Backspace or Delete next to a dot steps over it: the text keeps its three dots, as callers split it in four.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (SelectionLength == 0 && e.KeyCode == Keys.Back && SelectionStart > 0 && Text[SelectionStart - 1] == '.')
            {
                SelectionStart--;
                e.SuppressKeyPress = true;
            }
            else if (SelectionLength == 0 && e.KeyCode == Keys.Delete && SelectionStart < Text.Length && Text[SelectionStart] == '.')
            {
                SelectionStart++;
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>Only digits, dots and editing keys are typed in.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
