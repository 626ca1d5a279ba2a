/*
 * Edits the periodic time-sync interval kept in Program.GUserInfo.TimeSyncPeriod, a number of
 * hours in which "0" means off. FormInit fills the hour list and restores the saved value. The
 * checkbox enables or disables the combo box, and OK writes and saves the choice before closing.
 */
using System;
using System.Windows.Forms;

using IP_Installer.MultiLanguage;
using IP_Installer.Device;
using IP_Installer.userControl;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.TimeSync_Setting
{
    public partial class TimeSyncSettingForm : Form
    {
        private MainForm _mainForm;
        private DeviceConfig configLoad;

        public TimeSyncSettingForm(MainForm main)
        {
            InitializeComponent();
            TranslateFormLanguage();
            // FormInit must follow InitializeComponent, because it fills and selects in controls
            // created there.
            FormInit();
            _mainForm = main;
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Time") + " " + MultilingualOperation.GetTransText("Sync") + " " + MultilingualOperation.GetTransText("Setting");
            CheckBox_TimeSync.Text = MultilingualOperation.GetTransText("Use") + " " + MultilingualOperation.GetTransText("Time") + " " + MultilingualOperation.GetTransText("Sync");
            labelTimeSyncPeriod.Text = MultilingualOperation.GetTransText("Period") + " :";
            labelHour.Text = MultilingualOperation.GetTransText("Hour");
            buttonOk.Text = MultilingualOperation.GetTransText("OK");
        }

        private void FormInit()
        {
            configLoad = new DeviceConfig();
            configLoad.LoadConfiguration();

            int timeSync = 0;

            // Items are "1" to "24", so each item's index is its hour minus one.
            for (int i = 0; i < 24; i++)
            {
                ComboBox_TimeSyncPeriod.Items.Add((i + 1).ToString());
            }

            timeSync = 0;
            // A saved "6" selects index 5 and checks the box, which fires CheckedChanged and
            // enables the combo box that the designer leaves disabled. A saved "0", or text that
            // doesn't parse, selects the first entry "1" and leaves the box clear.
            if (int.TryParse(Program.GUserInfo.TimeSyncPeriod, out timeSync))
            {
                if (timeSync > 0 && timeSync < 25)
                {
                    timeSync--;
                    CheckBox_TimeSync.Checked = true;
                }
            }

            ComboBox_TimeSyncPeriod.SelectedIndex = timeSync;
        }

        private void CheckBox_TimeSync_CheckedChanged(object sender, EventArgs e)
        {
            ComboBox_TimeSyncPeriod.Enabled = CheckBox_TimeSync.Checked;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Unchecked saves "0", the value FormInit reads back as off; checked saves the
            // displayed hour text, for example "6".
            if (CheckBox_TimeSync.Checked)
            {
                Program.GUserInfo.TimeSyncPeriod = ComboBox_TimeSyncPeriod.Text;
            }
            else
            {
                Program.GUserInfo.TimeSyncPeriod = "0";
            }

            Program.GUserInfo.SaveConfiguration();

            CustomMessageBox.Show(this, MultilingualOperation.GetTransText("Apply"), MultilingualOperation.GetTransText("OK"));
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TimeSyncSettingForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
