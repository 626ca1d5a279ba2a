/*
 * Shows a small fixed-size dialog with one combo box for the recorder's layout value. The box
 * lists the current value first, then a fixed set of counts, without empty or repeated entries,
 * and it also accepts typed text. OK stores the trimmed text in selectLayout and closes the dialog
 * with DialogResult.OK, but does nothing while the text is blank.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Button_Function.NVR_Setup
{
    /// <summary>
    /// Chooses the recorder's live screen layout (the type of its layout elements); selectLayout
    /// holds the choice after OK. The recorder's current type is offered first and can be edited.
    /// </summary>
    public class LayoutSetting : Form
    {
        private readonly ComboBox comboBoxLayout = new ComboBox();
        private readonly Button buttonOK = new Button();
        private readonly Button buttonCancel = new Button();

        public string selectLayout { get; private set; }

        public LayoutSetting(NvrInfo nvrInfo)
        {
            Text = MultilingualOperation.GetTransText("Layout");
            StartPosition = FormStartPosition.Manual;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(260, 90);
            // Starts from the current value, so a cancelled dialog still reports the recorder's
            // own layout.
            selectLayout = nvrInfo.layout;

            Label label = new Label { Text = MultilingualOperation.GetTransText("Layout"), AutoSize = true, Location = new Point(10, 16) };
            comboBoxLayout.SetBounds(90, 12, 160, 21);
            // For example, a current layout of "4" gives 4, 1, 6, 8, 9, 13, 16, while a null or
            // empty one gives just the fixed list.
            foreach (string layout in new[] { nvrInfo.layout, "1", "4", "6", "8", "9", "13", "16" })
            {
                if (!string.IsNullOrEmpty(layout) && !comboBoxLayout.Items.Contains(layout))
                    comboBoxLayout.Items.Add(layout);
            }
            // A null layout becomes empty text, so OK then does nothing until a value is picked or
            // typed.
            comboBoxLayout.Text = nvrInfo.layout ?? "";
            buttonOK.Text = MultilingualOperation.GetTransText("OK");
            buttonOK.SetBounds(94, 52, 75, 28);
            buttonOK.Click += ButtonOK_Click;
            buttonCancel.Text = MultilingualOperation.GetTransText("Cancel");
            buttonCancel.SetBounds(175, 52, 75, 28);
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new System.Windows.Forms.Control[] { label, comboBoxLayout, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only text leaves the dialog open with no DialogResult set.
            if (comboBoxLayout.Text.Trim().Length == 0)
                return;
            selectLayout = comboBoxLayout.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
