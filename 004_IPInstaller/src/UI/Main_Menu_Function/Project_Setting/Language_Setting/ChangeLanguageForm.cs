/*
 * A dialog that lets the user pick the interface language for the application. On OK it stores the
 * chosen name in the shared language setting and in the saved user profile, then retranslates this
 * dialog and the main form. It also resizes the main form's buttons and confirms the change with a
 * message box. The combo box is filled with eight fixed names, and its selected index is turned
 * back into a name when OK is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.CustomizedTelerikComponent;
using IP_Installer.Device;
using IP_Installer.DGVInfo;
using IP_Installer.MultiLanguage;
using IP_Installer.UI.Main_Menu_Function.FactoryReset;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Login_Setting;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using FensafenWDMUtil;
using Telerik.WinControls.UI.Localization;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Language_Setting
{
    public class ChangeLanguageForm : Form
    {
        private DeviceConfig configLoad;
        private MainForm _mainForm;

        private IContainer components;
        private ComboBox ComboBox_Language;
        private Label Label_Language;
        private Button Button_Cancel;
        private Button Button_OK;
        private ToolTip toolTipInfo;

        public ChangeLanguageForm(MainForm main)
        {
            InitializeComponent();

            // Font size is 792 divided by the horizontal DPI, in the existing font's unit. At 96
            // DPI this gives 8.25, and at 120 DPI it gives 6.6, so the label text gets smaller as
            // DPI rises.
            this.Label_Language.Font = new System.Drawing.Font("Segoe UI", 792 / this.CreateGraphics().DpiX, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);

            TranslateFormLanguage();

            SetLoadComboBox();

            this._mainForm = main;
            this.configLoad = new DeviceConfig();

            this.configLoad.LoadConfiguration();
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            // The language is assigned before anything is retranslated, so that each later
            // GetTransText call returns text in the new language. If nothing is selected, an empty
            // name is stored and saved.
            MultilingualOperation.Language = Get_ComboBoxLanguage();
            Program.GUserInfo.UserLanguage = Get_ComboBoxLanguage();
            Program.GUserInfo.SaveConfiguration();

            TranslateFormLanguage();
            this._mainForm.TranslateFormLanguage();

            // A new grid localization provider is assigned so that Telerik grids pick up their
            // built-in strings again after the switch.
            Telerik.WinControls.Localization.LocalizationProvider<Telerik.WinControls.UI.Localization.RadGridLocalizationProvider>.CurrentProvider = new RadGridViewLocalization();

            // Main form buttons get a font size of 7 for Italian and 6.5 for Japanese or Polish.
            // Every other language gets 8.25.
            if (MultilingualOperation.Language.Equals("Italian"))
            {
                this._mainForm.ChangeButtonSize(7);
            }
            else if (MultilingualOperation.Language.Equals("Japanese") || MultilingualOperation.Language.Equals("Polish"))
            {
                this._mainForm.ChangeButtonSize(6.5f);
            }
            else
            {
                this._mainForm.ChangeButtonSize(8.25f);
            }

            MessageBox.Show(MultilingualOperation.GetTransText("Language Changed"), MultilingualOperation.GetTransText(""), MessageBoxButtons.OK, MessageBoxIcon.Information);

            Close();
        }

        private void SetLoadComboBox()
        {
            this.ComboBox_Language.Items.Clear();
            // The order of these names must match the index-to-name switch in
            // Get_ComboBoxLanguage, because OK reads the choice back by index rather than by item
            // text.
            foreach (var value in new string[8] { "English", "Korean", "Japanese", "Chinese(Simplified)", "Chinese(Traditional)", "French", "Spanish", "German" })
            {
                this.ComboBox_Language.Items.Add(value);
            }

            // Preselects the current language by exact string match. If the current language is
            // not in the list, nothing is selected and SelectedIndex stays at -1.
            for (int index = 0; index < this.ComboBox_Language.Items.Count; index++)
            {
                if (this.ComboBox_Language.Items[index].Equals(MultilingualOperation.Language))
                {
                    this.ComboBox_Language.SelectedIndex = index;
                    break;
                }
            }
        }

        /// <summary>
        /// Turns the combo box's selected index into a language name, for example index 2 into
        /// Japanese. An index with no case, such as -1 when nothing is selected, falls to default
        /// and returns an empty string.
        /// </summary>
        private string Get_ComboBoxLanguage()
        {
            var language = "";

            switch (this.ComboBox_Language.SelectedIndex)
            {
                case 0:
                    language = "English";
                    break;
                case 1:
                    language = "Korean";
                    break;
                case 2:
                    language = "Japanese";
                    break;
                case 3:
                    language = "Chinese(Simplified)";
                    break;
                case 4:
                    language = "Chinese(Traditional)";
                    break;
                case 5:
                    language = "French";
                    break;
                case 6:
                    language = "Spanish";
                    break;
                case 7:
                    language = "German";
                    break;
                case 8:
                    language = "Czech";
                    break;
                case 12:
                    language = "Russian";
                    break;
                case 13:
                    language = "Serbian";
                    break;
                case 14:
                    language = "Portuguese";
                    break;
                case 15:
                    language = "Croatian";
                    break;
                case 16:
                    language = "Hungarian";
                    break;
                case 17:
                    language = "Greek";
                    break;
                default:
                    language = "";
                    break;
            }
            return language;
        }

        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Setting");
            this.Button_OK.Text = MultilingualOperation.GetTransText("OK");
            this.Button_Cancel.Text = MultilingualOperation.GetTransText("Close");
            this.Label_Language.Text = MultilingualOperation.GetTransText("Language");
            // Appends " !" to the translated word to form the tooltip title, matching the
            // designer's default of "Warning !".
            this.toolTipInfo.ToolTipTitle = MultilingualOperation.GetTransText("Warning") + " !";
        }

        private void ChangeLanguageForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape closes the dialog even while the
            // combo box has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Disposes the components container, which owns the tooltip, before the base form releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and the fixed-size layout. The default texts set here are replaced
        /// by TranslateFormLanguage, which runs right after this in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChangeLanguageForm));
            this.ComboBox_Language = new ComboBox();
            this.Label_Language = new Label();
            this.Button_Cancel = new Button();
            this.Button_OK = new Button();
            this.toolTipInfo = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ComboBox_Language
            // 
            this.ComboBox_Language.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox_Language.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.ComboBox_Language.FormattingEnabled = true;
            this.ComboBox_Language.Location = new Point(88, 22);
            this.ComboBox_Language.Margin = new Padding(10, 3, 3, 3);
            this.ComboBox_Language.Name = "ComboBox_Language";
            this.ComboBox_Language.Size = new Size(156, 21);
            this.ComboBox_Language.TabIndex = 6;
            // 
            // Label_Language
            // 
            this.Label_Language.AutoSize = true;
            this.Label_Language.Font = new System.Drawing.Font("Tahoma", 9.25f);
            this.Label_Language.Location = new Point(12, 22);
            this.Label_Language.Name = "Label_Language";
            this.Label_Language.Size = new Size(63, 16);
            this.Label_Language.TabIndex = 25;
            this.Label_Language.Text = "Language";
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Font = new System.Drawing.Font("Tahoma", 9.25f);
            this.Button_Cancel.Location = new Point(169, 80);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new Size(75, 25);
            this.Button_Cancel.TabIndex = 8;
            this.Button_Cancel.Text = "Close";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            this.Button_Cancel.Click += new EventHandler(this.Button_Cancel_Click);
            // 
            // Button_OK
            // 
            this.Button_OK.Font = new System.Drawing.Font("Tahoma", 9.25f);
            this.Button_OK.Location = new Point(88, 80);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new Size(75, 25);
            this.Button_OK.TabIndex = 7;
            this.Button_OK.Text = "OK";
            this.Button_OK.UseVisualStyleBackColor = true;
            this.Button_OK.Click += new EventHandler(this.Button_OK_Click);
            // 
            // toolTipInfo
            // 
            this.toolTipInfo.ToolTipIcon = ToolTipIcon.Warning;
            this.toolTipInfo.ToolTipTitle = "Warning !";
            // 
            // ChangeLanguageForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(261, 115);
            this.Controls.Add(this.ComboBox_Language);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Label_Language);
            this.Controls.Add(this.Button_OK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(363, 187);
            this.MinimizeBox = false;
            this.Name = "ChangeLanguageForm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Language Setting";
            this.KeyDown += new KeyEventHandler(this.ChangeLanguageForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
