/*
 * Lets the user pick the web browser the program records in Program.GUserInfo. GetBrowserList
 * reads installed browsers from the registry into _webBrowserList, keyed by display name with the
 * open command as the value. The constructor lists those names in the combo box and preselects the
 * saved one. Apply stores the selected name and its command, then saves the configuration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

using IP_Installer.MultiLanguage;
using IP_Installer.userControl;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Web_Browser_Setting
{
    public partial class WebBrowserSettingForm : Form
    {
        /// <summary>
        /// Keys are browser display names shown in the combo box; values are the command lines from
        /// each entry's shell\open\command key.
        /// </summary>
        private Dictionary<string, string> _webBrowserList = new Dictionary<string, string>();

        public WebBrowserSettingForm()
        {            
            InitializeComponent();
            TranslateFormLanguage();

            comboBoxBrowser.Items.Clear();

            GetBrowserList();
            foreach (var browser in _webBrowserList)
            {
                comboBoxBrowser.Items.Add(browser.Key);
            }

            // FindStringExact returns -1 when the name isn't in the list, which leaves the combo
            // box with no selection; with no saved name, the fixed default name is tried instead.
            if (!Program.GUserInfo.BrowserName.Equals(""))
            {
                comboBoxBrowser.SelectedIndex = comboBoxBrowser.FindStringExact(Program.GUserInfo.BrowserName);
            }
            else
            {
                comboBoxBrowser.SelectedIndex = comboBoxBrowser.FindStringExact("Microsoft Edge");
            }
        }

        private void GetBrowserList()
        {
            // The WOW6432Node path is tried first, and the plain path is opened only if that key
            // is missing, so the two lists are never merged.
            RegistryKey regBrowserKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Clients\StartMenuInternet");
            if (regBrowserKey == null)
            {
                regBrowserKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Clients\StartMenuInternet");
            }

            if (regBrowserKey != null)
            {
                string[] s = regBrowserKey.GetSubKeyNames();
                for (int i = 0; i < s.Length; i++)
                {
                    CBrowser browser = new CBrowser();

                    RegistryKey regaa = regBrowserKey.OpenSubKey(s[i]);
                    if (regaa != null)
                    {
                        // GetValue(null) reads the key's default value, which is taken as the
                        // display name.
                        browser.Name = (string)regaa.GetValue(null);

                        RegistryKey regaa2 = regaa.OpenSubKey(@"shell\open\command");
                        // Entries without a name or an open command are skipped, so they never
                        // appear in the list.
                        if (regaa2 != null && browser.Name != null)
                        {
                            browser.Path = (string)regaa2.GetValue(null);

                            // When two entries report the same name, the first one read is kept.
                            if (!_webBrowserList.ContainsKey(browser.Name))
                            {
                                _webBrowserList.Add(browser.Name, browser.Path);
                            }
                        }
                    }
                }
            }
        }

        private void ButtonApplyClick(object sender, EventArgs e)
        {
            // With nothing selected, the previously saved name stays in place.
            if (comboBoxBrowser.SelectedItem != null)
            {
                Program.GUserInfo.BrowserName = comboBoxBrowser.SelectedItem.ToString();
            }

            string browserPath;
            // The path is updated only when the name is in the current list; a saved name that is
            // no longer listed keeps its old path.
            if (Program.GUserInfo.BrowserName != null && _webBrowserList.TryGetValue(Program.GUserInfo.BrowserName, out browserPath))
            {
                Program.GUserInfo.BrowserPath = browserPath;
            }
            Program.GUserInfo.SaveConfiguration();
            
            CustomMessageBox.Show(this, MultilingualOperation.GetTransText("Apply"), MultilingualOperation.GetTransText("OK"));

            this.Close();
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Web browser") + " " + MultilingualOperation.GetTransText("Setting");
            labelName.Text = MultilingualOperation.GetTransText("Web browser");
            buttonApply.Text = MultilingualOperation.GetTransText("Apply");
            buttonClose.Text = MultilingualOperation.GetTransText("Close");
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void WebBrowserSettingForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }

    /// <summary>
    /// Holds one registry entry while it is read; GetBrowserList fills only Name and Path.
    /// </summary>
    class CBrowser
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public string IconPath { get; set; }

        public CBrowser()
        {
        }
    }
}
