using System;
using System.Linq;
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

        /// <summary>Any other edit (typing over a selection, emptying across a dot, pasting) is put back into four parts:
        /// missing dots are added at the end, extra ones are dropped with the empty parts they make (a dot typed before
        /// a dot steps over it).</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            string[] parts = Text.Split('.');
            if (parts.Length != 4)
            {
                int at = SelectionStart;
                Text = string.Join(".", (parts.Length > 4 ? parts.Where(p => p != "") : parts).Concat(new string[4]).Take(4));
                SelectionStart = at;
                return;
            }
            base.OnTextChanged(e);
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
