/*
 * Runs open platform app actions on devices chosen by MAC and shows each device's apps and last
 * result in a grid. Refresh, also wired to the form's Load event, reads the app list of every
 * device. The action buttons send their request only to checked rows and report through
 * UpdateAction. UpdateAction shows the action's result and then reads the app list again via
 * UpdateApps, which refreshes the Apps cell and adds newly seen app IDs to the combo box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Open_SDK
{
    /// <summary>
    /// Open platform apps of the checked devices (opensdk.cgi apps): lists them, installs an app
    /// or its licence from a file, starts, stops, removes it and sets its auto start. The app is
    /// chosen by its ID; after each action the app list is read again.
    /// </summary>
    public partial class NewOpenSDKForm : Form
    {
        /// <summary>
        /// Refresh walks all these devices, while actions take the device from each checked row's
        /// Tag.
        /// </summary>
        private readonly List<RemoteDevice> _devices;

        public NewOpenSDKForm(List<string> macList)
        {
            InitializeComponent();
            TranslateFormLanguage();
            DeviceResultGrid.Init(radGridViewDevice, true, "Apps:App (Status)");
            _devices = DeviceResultGrid.Fill(radGridViewDevice, macList);
            toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Open Platform");
            labelApp.Text = MultilingualOperation.GetTransText("App");
            buttonRefresh.Text = MultilingualOperation.GetTransText("Refresh");
            buttonInstall.Text = MultilingualOperation.GetTransText("Install");
            buttonLicense.Text = MultilingualOperation.GetTransText("License");
            buttonStart.Text = MultilingualOperation.GetTransText("Start");
            buttonStop.Text = MultilingualOperation.GetTransText("Stop");
            buttonRemove.Text = MultilingualOperation.GetTransText("Remove");
            checkBoxAutoStart.Text = MultilingualOperation.GetTransText("Auto Start");
            buttonAutoStart.Text = MultilingualOperation.GetTransText("Apply");
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            foreach (RemoteDevice device in _devices)
            {
                // Every listed device is read, checked or not, and each reply goes to UpdateInfo.
                DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.GetOpenSdkInfo(UpdateInfo));
            }
        }

        public void UpdateInfo(RemoteDevice device, string resultMessage, object arg)
        {
            UpdateApps(device, resultMessage, arg);
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }

        /// <summary>
        /// Shows the device's apps and offers every app ID seen in the combo box.
        /// </summary>
        public void UpdateApps(RemoteDevice device, string resultMessage, object arg)
        {
            // The app entries are copied into a new list before the posted action runs, so it
            // works on this snapshot.
            List<AppInfo> apps = device.OpenSDK.AppList.Values.ToList();
            DeviceResultGrid.Post(this, () =>
            {
                // Apps with IDs A and B and statuses S1 and S2 give "A (S1), B (S2)".
                DeviceResultGrid.Set(radGridViewDevice, device, "Apps", string.Join(", ", apps.Select(x => string.Format("{0} ({1})", x.AppID, x.Status))));
                // IDs from all devices accumulate in the combo box; empty and already listed IDs
                // are skipped, and none is ever removed.
                foreach (AppInfo app in apps.Where(x => !string.IsNullOrEmpty(x.AppID) && !comboBoxApp.Items.Contains(x.AppID)))
                {
                    comboBoxApp.Items.Add(app.AppID);
                }
                // The first ID is picked only when nothing is selected yet, so later replies do
                // not overwrite a user's choice.
                if (comboBoxApp.SelectedIndex < 0 && comboBoxApp.Items.Count > 0)
                {
                    comboBoxApp.SelectedIndex = 0;
                }
            });
        }

        /// <summary>
        /// An action's result stays in the grid while the app list is read again.
        /// </summary>
        public void UpdateAction(RemoteDevice device, string resultMessage, object arg)
        {
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
            // Uses UpdateApps rather than UpdateInfo, so this read does not write its own result
            // over the action's.
            device.GetOpenSdkInfo(UpdateApps);
        }

        private void RunOnChecked(Func<RemoteDevice, IDeviceFunction.FunctionErrorCode> request)
        {
            foreach (GridViewRowInfo row in DeviceResultGrid.Checked(radGridViewDevice))
            {
                RemoteDevice device = (RemoteDevice)row.Tag;
                // Each iteration captures its own device, so every request goes to the device of
                // its row.
                DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => request(device));
            }
        }

        private string SelectedApp()
        {
            // The combo box allows typing, so any non-blank ID is accepted, even one not listed;
            // blank warns and returns null, which callers treat as cancel.
            if (comboBoxApp.Text.Trim() == "")
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Select an app"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            return comboBoxApp.Text.Trim();
        }

        private string OpenFile(string filter)
        {
            using (var dialog = new OpenFileDialog())
            {
                // An All files entry is appended to the caller's filter; null means the dialog was
                // cancelled.
                dialog.Filter = filter + "|All files (*.*)|*.*";
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private void buttonInstall_Click(object sender, EventArgs e)
        {
            string file = OpenFile("App (*.cap)|*.cap");
            if (file != null)
            {
                // The app name sent is the file name without extension, e.g. C:\apps\Sample.cap
                // gives "Sample"; no app need be selected.
                RunOnChecked(device => device.InstallOpenSdk(file, Path.GetFileNameWithoutExtension(file), UpdateAction));
            }
        }

        private void buttonLicense_Click(object sender, EventArgs e)
        {
            string app = SelectedApp();
            // The file dialog opens only once an app ID is chosen; a blank ID or a cancelled
            // dialog stops here.
            string file = app == null ? null : OpenFile("License (*.lic;*.txt)|*.lic;*.txt");
            if (file != null)
            {
                RunOnChecked(device => device.LicenseOpenSdk(file, app, UpdateAction));
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            string app = SelectedApp();
            if (app != null)
            {
                RunOnChecked(device => device.StartOpenSdk(app, UpdateAction));
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            string app = SelectedApp();
            if (app != null)
            {
                RunOnChecked(device => device.StopOpenSdk(app, UpdateAction));
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            string app = SelectedApp();
            if (app != null && MessageBox.Show(MultilingualOperation.GetTransText("Do you want to continue?"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                RunOnChecked(device => device.RemoveOpenSdk(app, UpdateAction));
            }
        }

        /// <summary>
        /// Auto start is sent with the priority the device reported for the app.
        /// </summary>
        private void buttonAutoStart_Click(object sender, EventArgs e)
        {
            string app = SelectedApp();
            if (app == null)
            {
                return;
            }
            // The checkbox is read once, so every checked device gets the same value.
            bool autoStart = checkBoxAutoStart.Checked;
            RunOnChecked(device =>
            {
                AppInfo info;
                // A device whose AppList has no entry for this ID gets NoSupport, and no request
                // is sent.
                if (!device.OpenSDK.AppList.TryGetValue(app, out info))
                {
                    return IDeviceFunction.FunctionErrorCode.NoSupport;
                }
                return device.ConfigOpenSdk(app, info.Priority, autoStart, UpdateAction);
            });
        }
    }
}
