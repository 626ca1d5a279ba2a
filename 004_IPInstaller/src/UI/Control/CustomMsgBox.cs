/*
 * Builds a fixed dialog in code: an optional system icon at the left, a wrapping text label and a
 * right-to-left row of buttons under the label. The constructor lays these out and starts with a
 * single OK button, and a later SetButtons call replaces that row. Each button's click stores its
 * 1-based position in Result and sets DialogResult to OK, which closes a modal dialog, so callers
 * read Result to learn which button was chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IP_Installer.UI.Control
{
    /// <summary>
    /// A message box with up to three buttons of free text (SetButtons). It closes with
    /// DialogResult.OK, and Result tells which button was pressed.
    /// </summary>
    public class CustomMsgBox : Form
    {
        private readonly Label labelText = new Label();
        private readonly PictureBox pictureIcon = new PictureBox();
        private readonly FlowLayoutPanel panelButtons = new FlowLayoutPanel();

        internal DialogBoxResult Result { get; private set; } = DialogBoxResult.None;

        public CustomMsgBox(string text, string caption, MessageBoxIcon icon)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            Icon systemIcon = IconOf(icon);
            pictureIcon.Size = new Size(32, 32);
            pictureIcon.Location = new Point(12, 12);
            pictureIcon.Image = systemIcon?.ToBitmap();
            pictureIcon.Visible = systemIcon != null;
            labelText.AutoSize = true;
            labelText.MaximumSize = new Size(420, 0);
            // The text starts right of the 32-pixel icon (12 + 32 + 12 = 56) when an icon is
            // shown, otherwise at the left padding.
            labelText.Location = new Point(systemIcon != null ? 56 : 12, 18);
            labelText.Text = text;
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.AutoSize = true;
            // The buttons go below the taller of the icon and the text: a 40-pixel label gives
            // Max(56, 40 + 30) = 70, while a one-line label keeps them at 56.
            panelButtons.Location = new Point(12, Math.Max(56, labelText.PreferredHeight + 30));
            Controls.Add(pictureIcon);
            Controls.Add(labelText);
            Controls.Add(panelButtons);
            SetButtons(new[] { "OK" });
        }

        /// <summary>The button texts from left to right; at most three are shown.</summary>
        public void SetButtons(string[] texts)
        {
            panelButtons.Controls.Clear();
            // Texts are added from last to first because the panel flows right to left, so
            // texts[0] ends up leftmost; texts after the third are ignored and an empty array
            // leaves no button.
            for (int i = Math.Min(texts.Length, 3) - 1; i >= 0; i--)
            {
                // Button i maps to DialogBoxResult value i + 1, so the first text gives 1; this
                // local gives each click handler its own value.
                DialogBoxResult result = (DialogBoxResult)(i + 1);
                Button button = new Button { Text = texts[i], AutoSize = true, MinimumSize = new Size(75, 25) };
                button.Click += (s, e) =>
                {
                    Result = result;
                    DialogResult = DialogResult.OK;
                };
                panelButtons.Controls.Add(button);
            }
        }

        private static Icon IconOf(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Asterisk: return SystemIcons.Asterisk;
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Exclamation: return SystemIcons.Exclamation;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                // Any other icon, including None, yields null, which hides the picture box and
                // moves the text left.
                default: return null;
            }
        }
    }
}
