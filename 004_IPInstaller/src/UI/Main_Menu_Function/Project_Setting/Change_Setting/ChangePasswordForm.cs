/*
 * Lets the user change the stored password and the auto-login flag. The constructor loads a
 * DeviceConfig to read the current password and auto-login value. The OK button and Enter in any
 * of the three password boxes all lead to SetPassword, which validates the input and writes
 * through Program.GUserInfo rather than the loaded DeviceConfig. Errors show as a warning tooltip
 * on the OK button; success shows a message box and closes the form.
 */
using System;

using System.Windows.Forms;

using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using IP_Installer.userControl;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Change_Setting
{
    public partial class ChangePasswordForm : Form
    {
        private DeviceConfig configLoad;
        private MainForm _mainForm;

        public ChangePasswordForm(MainForm main)
        {
            InitializeComponent();
            TranslateFormLanguage();
            _mainForm = main;

            this.configLoad = new DeviceConfig();
            this.configLoad.LoadConfiguration();

            // The comparison is case-sensitive and matches bool.ToString() output, which is what
            // SetPassword stores. A saved "True" checks the box; anything else, such as "true",
            // leaves it clear.
            if(configLoad.UserAutoLogin.Equals("True"))
            {
                CheckBox_AutoLogin.Checked = true;
            }
            else
            {
                CheckBox_AutoLogin.Checked = false;
            }
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            SetPassword(sender);
        }

        private void TextBox_Confirm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // SetPassword casts sender to Button to anchor its tooltip, so the text box sender
                // is swapped for the OK button; passing the TextBox would make that cast throw.
                sender = Button_OK;
                SetPassword(sender);
            }
        }

        private void TextBox_Current_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                sender = Button_OK;
                SetPassword(sender);
            }
        }

        private void TextBox_New_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                sender = Button_OK;
                SetPassword(sender);
            }
        }

        /// <summary>
        /// Checks run in order: current password, then new password length, then confirmation, and
        /// only the first failing check shows its tooltip. With MaxLength 16, the new password must
        /// be 4 to 16 characters: "abc" is rejected, while "abcd" goes on to the confirmation
        /// check.
        /// </summary>
        private void SetPassword(object sender)
        {
            if (configLoad.UserPassword.Equals(TextBox_Current.Text))
            {
                if (TextBox_New.Text != "" && TextBox_New.Text.Length >= 4)
                {
                    if (TextBox_New.Text.Equals(TextBox_Confirm.Text))
                    {
                        Program.GUserInfo.UserPassword = TextBox_New.Text;
                        // Stored as "True" or "False", the form the constructor tests for.
                        Program.GUserInfo.UserAutoLogin = CheckBox_AutoLogin.Checked.ToString();
                        Program.GUserInfo.SaveConfiguration();

                        MessageBox.Show(MultilingualOperation.GetTransText("Change Password") + "!",
                           MultilingualOperation.GetTransText(""), MessageBoxButtons.OK, MessageBoxIcon.Information);

                        Close();
                    }
                    else
                    {
                        toolTipInfo.Show(MultilingualOperation.GetTransText("The entered password does not match."), (Button)sender, 1, -10, 2000);
                    }
                }
                else
                {
                    toolTipInfo.Show(MultilingualOperation.GetTransText("Try one with at least 4 characters."), (Button)sender, 1, -10, 2000);
                }
            }
            else
            {
                toolTipInfo.Show(MultilingualOperation.GetTransText("Invalid Password"), (Button)sender, 1, -10, 2000);
            }
        }

        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Setting");
            Button_OK.Text = MultilingualOperation.GetTransText("OK");
            Button_Cancel.Text = MultilingualOperation.GetTransText("Close");
            Label_ID.Text = MultilingualOperation.GetTransText("ID") + " : ";
            Label_New.Text = MultilingualOperation.GetTransText("New Password") + " : ";
            Label_Confirm.Text = MultilingualOperation.GetTransText("Confirm Password") + " : ";
            Label_Password.Text = MultilingualOperation.GetTransText("Current Password") + " : ";
            GroupBox_Changepassword.Text = MultilingualOperation.GetTransText("Change Password");
            CheckBox_AutoLogin.Text = MultilingualOperation.GetTransText("Auto Login");
            toolTipInfo.ToolTipTitle = MultilingualOperation.GetTransText("Warning") + " !";
        }

        /// <summary>
        /// Escape reaches this handler even while a text box has focus, because the designer sets
        /// KeyPreview on the form.
        /// </summary>
        private void ChangePasswordForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
