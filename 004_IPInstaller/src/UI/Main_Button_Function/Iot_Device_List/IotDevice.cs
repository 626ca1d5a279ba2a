/*
 * Reads the BLE support, BLE settings and beacon list of each listed device, and can reset the
 * beacon list of the checked ones. Form load and Refresh use the same handler, which starts a
 * chain per device: the attribute request, then the setting request, then the beacon-list request,
 * each started from the callback of the one before. The setting and beacon texts are kept per
 * device in two dictionaries and shown together in the text box for whichever row is current. A
 * reset is followed by a new beacon-list read, so the box then shows the list as it stands after
 * the reset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Iot_Device_List
{
    /// <summary>
    /// BLE support, BLE settings and the beacon list of the checked devices (network.cgi bleconf
    /// / beaconlist), and the beacon list reset. The requests of one device run one after
    /// another; the text of the current row's device is shown below the grid.
    /// </summary>
    public partial class IotDevice : Form
    {
        private readonly List<RemoteDevice> _devices;
        /// <summary>
        /// Last setting text per device, written inside Post and read by ShowText; a device that
        /// never answered has no entry and shows an empty part.
        /// </summary>
        private readonly Dictionary<RemoteDevice, string> _settings = new Dictionary<RemoteDevice, string>();
        /// <summary>
        /// Last beacon-list text per device, kept the same way; a later read or a reset followed by
        /// a read replaces it.
        /// </summary>
        private readonly Dictionary<RemoteDevice, string> _beacons = new Dictionary<RemoteDevice, string>();

        public IotDevice(List<string> macList)
        {
            InitializeComponent();
            TranslateFormLanguage();
            // Only one extra column, whose cell UpdateAttribute fills from the attribute answer.
            DeviceResultGrid.Init(radGridViewDevice, true, "Ble:BLE");
            _devices = DeviceResultGrid.Fill(radGridViewDevice, macList);
            toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("IoT Device");
            buttonRefresh.Text = MultilingualOperation.GetTransText("Refresh");
            buttonReset.Text = MultilingualOperation.GetTransText("Beacon List Reset");
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            foreach (RemoteDevice device in _devices)
            {
                DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.GetIoTDeviceAttribute(UpdateAttribute));
            }
        }

        public void UpdateAttribute(RemoteDevice device, string resultMessage, object arg)
        {
            // The BLE cell reads Supported only on Success; any other message counts as Not
            // Supported, and the chain stops there.
            DeviceResultGrid.Set(radGridViewDevice, device, "Ble", resultMessage.Equals("Success") ? "Supported" : "Not Supported");
            if (resultMessage.Equals("Success"))
            {
                device.GetIoTDeviceSetting(UpdateSetting);
                return;
            }
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }

        /// <summary>
        /// Settings and beacon list come back in CommandResult; an empty message means success.
        /// </summary>
        public void UpdateSetting(RemoteDevice device, string resultMessage, object arg)
        {
            if (resultMessage.Equals(""))
            {
                // The text is copied out of CommandResult before the beacon-list request, because
                // that result also comes back in CommandResult.
                string setting = device.CommandResult;
                DeviceResultGrid.Post(this, () => _settings[device] = setting);
                device.GetIoTDeviceBeaconList(UpdateBeaconList);
                return;
            }
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }

        public void UpdateBeaconList(RemoteDevice device, string resultMessage, object arg)
        {
            // Read at once, before Post, for the same reason. Inside Post an empty message is
            // turned into Success, so the row shows the same word as the other steps.
            string beacons = device.CommandResult;
            DeviceResultGrid.Post(this, () =>
            {
                if (resultMessage.Equals(""))
                {
                    _beacons[device] = beacons;
                    resultMessage = "Success";
                }
                DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
                // Redraws the box for the current row, which may belong to another device; in that
                // case its text stays as it was.
                ShowText();
            });
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // Only checked rows are reset, while Refresh asks every listed device.
            foreach (GridViewRowInfo row in DeviceResultGrid.Checked(radGridViewDevice))
            {
                RemoteDevice device = (RemoteDevice)row.Tag;
                DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.SetIoTDeviceReset(UpdateReset));
            }
        }

        public void UpdateReset(RemoteDevice device, string resultMessage, object arg)
        {
            // The result is shown first; on Success a beacon-list read follows, and its callback
            // later replaces the row result.
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
            if (resultMessage.Equals("Success"))
            {
                device.GetIoTDeviceBeaconList(UpdateBeaconList);
            }
        }

        private void radGridViewDevice_CurrentRowChanged(object sender, CurrentRowChangedEventArgs e)
        {
            ShowText();
        }

        private void ShowText()
        {
            // With no current row, or a row whose Tag is not a RemoteDevice, the box is cleared.
            RemoteDevice device = radGridViewDevice.CurrentRow == null ? null : radGridViewDevice.CurrentRow.Tag as RemoteDevice;
            string setting, beacons;
            // Setting and beacon texts are joined by a newline, and a missing entry adds an empty
            // part, so a device with only a setting shows that setting followed by an empty line.
            textBoxDetail.Text = device == null ? "" :
                (_settings.TryGetValue(device, out setting) ? setting : "") + Environment.NewLine + (_beacons.TryGetValue(device, out beacons) ? beacons : "");
        }
    }
}
