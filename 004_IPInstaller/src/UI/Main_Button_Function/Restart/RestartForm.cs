/*
 * Lists the given devices in a grid. On Apply it sends the chosen action to each checked row's
 * device: restart, factory reset keeping network settings, or full factory reset. Each reply lands
 * in that device's row through UpdateResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Restart
{
    /// <summary>
    /// Restarts or factory-resets the checked devices.
    /// </summary>
    public partial class RestartForm : Form
    {
        public RestartForm(List<string> macList)
        {
            InitializeComponent();
            TranslateFormLanguage();
            DeviceResultGrid.Init(radGridViewDevice, true);
            DeviceResultGrid.Fill(radGridViewDevice, macList);
            // The status text comes from DeviceResultGrid.Count, after Fill has added the rows.
            toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Restart");
            radioRestart.Text = MultilingualOperation.GetTransText("Restart");
            radioResetExceptNetwork.Text = MultilingualOperation.GetTransText("Factory Reset (Except Network)");
            radioResetAll.Text = MultilingualOperation.GetTransText("Factory Reset (All)");
            buttonApply.Text = MultilingualOperation.GetTransText("Apply");
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // Anything but Yes cancels before any device is touched.
            if (MessageBox.Show(MultilingualOperation.GetTransText("Do you want to continue?"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            foreach (GridViewRowInfo row in DeviceResultGrid.Checked(radGridViewDevice))
            {
                RemoteDevice device = (RemoteDevice)row.Tag;
                // The radios are read when Run calls the lambda. If neither of the first two is
                // checked, the full reset is sent.
                DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () =>
                    radioRestart.Checked ? device.SetRestart(UpdateResult)
                    : radioResetExceptNetwork.Checked ? device.SetFactoryResetExceptNetwork(UpdateResult)
                    : device.SetFactoryResetAll(UpdateResult));
            }
        }

        /// <summary>
        /// Callback given to every restart or reset call. It only forwards the message to the
        /// device's row and the status strip via SetResult.
        /// </summary>
        public void UpdateResult(RemoteDevice device, string resultMessage, object arg)
        {
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }
    }
}
