/*
 * Shows the selected devices in an editable grid, reads each one's current network and DNS
 * settings, and writes edited values back. Loading chains two asynchronous calls per device:
 * GetNetwork reports to UpdateNetwork, which on success asks for DNS and lands in UpdateDns to
 * fill the row. Applying validates the address, stores the wanted values in _newNetwork, sets DNS
 * only when it differs and the interface afterwards. A successful interface change moves the
 * stored device to its new address through the device manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.AdvanceForm
{
    /// <summary>
    /// IPv4 address, subnet mask, gateway and DNS of the checked devices (network.cgi interface /
    /// dns). DNS is set first, because a new address moves the device.
    /// </summary>
    public partial class AdvanceForm : Form
    {
        private readonly List<RemoteDevice> _devices;
        private readonly MainForm _mainForm;
        /// <summary>
        /// Wanted settings per device, written by buttonApply_Click and read by the later
        /// callbacks; applying again replaces the entry for that device.
        /// </summary>
        private readonly Dictionary<RemoteDevice, NetworkInfo> _newNetwork = new Dictionary<RemoteDevice, NetworkInfo>();

        public AdvanceForm(List<string> macList, MainForm mainForm)
        {
            InitializeComponent();
            TranslateFormLanguage();
            _mainForm = mainForm;
            DeviceResultGrid.Init(radGridViewDevice, true, "SubnetMask:Subnet Mask:edit", "Gateway:Gateway:edit", "Dns1:DNS1:edit", "Dns2:DNS2:edit");
            // The address column is opened for editing here so users can type a new IP.
            radGridViewDevice.MasterTemplate.Columns["IpAddress"].ReadOnly = false;
            _devices = DeviceResultGrid.Fill(radGridViewDevice, macList);
            toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("IP Setup");
            buttonApply.Text = MultilingualOperation.GetTransText("Apply");
        }

        private void AdvanceForm_Load(object sender, EventArgs e)
        {
            foreach (RemoteDevice device in _devices)
            {
                // Each iteration's lambda captures its own device, so every request reports back
                // for its own row.
                DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.GetNetwork(UpdateNetwork));
            }
        }

        public void UpdateNetwork(RemoteDevice device, string resultMessage, object arg)
        {
            // Only the exact text "Success" goes on to the DNS read; any other message ends
            // loading for this device and is shown as its result.
            if (resultMessage.Equals("Success"))
            {
                device.GetDNS(UpdateDns);
                return;
            }
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }

        public void UpdateDns(RemoteDevice device, string resultMessage, object arg)
        {
            // The row is filled even when the DNS read failed, from whatever the device's Network
            // holds, and the DNS message becomes the result.
            DeviceResultGrid.Set(radGridViewDevice, device, "IpAddress", device.Network.IPAddress);
            DeviceResultGrid.Set(radGridViewDevice, device, "SubnetMask", device.Network.SubnetMask);
            DeviceResultGrid.Set(radGridViewDevice, device, "Gateway", device.Network.Gateway);
            DeviceResultGrid.Set(radGridViewDevice, device, "Dns1", device.Network.Dns1);
            DeviceResultGrid.Set(radGridViewDevice, device, "Dns2", device.Network.Dns2);
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            foreach (GridViewRowInfo row in DeviceResultGrid.Checked(radGridViewDevice))
            {
                RemoteDevice device = (RemoteDevice)row.Tag;
                var info = new NetworkInfo
                {
                    IPv4Address = DeviceResultGrid.Cell(row, "IpAddress"),
                    IPv4SubnetMask = DeviceResultGrid.Cell(row, "SubnetMask"),
                    IPv4Gateway = DeviceResultGrid.Cell(row, "Gateway"),
                    Dns1 = DeviceResultGrid.Cell(row, "Dns1"),
                    Dns2 = DeviceResultGrid.Cell(row, "Dns2")
                };
                System.Net.IPAddress parsed;
                // Only the address is parsed; mask, gateway and DNS text pass unchecked. An
                // unparsable address marks the row and skips it without touching _newNetwork.
                if (!System.Net.IPAddress.TryParse(info.IPv4Address, out parsed))
                {
                    row.Cells["Result"].Value = MultilingualOperation.GetTransText("Invalid argument");
                    continue;
                }
                _newNetwork[device] = info;
                // Stored DNS values can be null, so they are compared as empty strings; blank DNS
                // cells on a device without DNS go straight to the interface step.
                if (info.Dns1 != (device.Network.Dns1 ?? "") || info.Dns2 != (device.Network.Dns2 ?? ""))
                {
                    DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.SetDNS(info, UpdateSetDns));
                }
                else
                {
                    SetInterface(device);
                }
            }
        }

        public void UpdateSetDns(RemoteDevice device, string resultMessage, object arg)
        {
            if (resultMessage.Equals("Success"))
            {
                // The local DNS copy changes only after the device accepted it, so applying the
                // same values again does not resend DNS.
                device.Network.Dns1 = _newNetwork[device].Dns1;
                device.Network.Dns2 = _newNetwork[device].Dns2;
                // The interface step is handed to DeviceResultGrid.Post with this form rather than
                // called directly inside the DNS callback.
                DeviceResultGrid.Post(this, () => SetInterface(device));
                return;
            }
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }

        private void SetInterface(RemoteDevice device)
        {
            NetworkInfo info = _newNetwork[device];
            // When address, mask and gateway all match the current values nothing is sent, so a
            // DNS-only change ends here with Success.
            if (info.IPv4Address == device.Network.IPAddress && info.IPv4SubnetMask == (device.Network.SubnetMask ?? "") && info.IPv4Gateway == (device.Network.Gateway ?? ""))
            {
                DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, "Success");
                return;
            }
            DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.SetNetworkInterface(info, UpdateResult));
        }

        /// <summary>
        /// The device answers at its new address from now on, so the stored device follows it.
        /// </summary>
        public void UpdateResult(RemoteDevice device, string resultMessage, object arg)
        {
            if (resultMessage.Equals("Success"))
            {
                NetworkInfo info = _newNetwork[device];
                // The device is passed by ref, so after ChangeIPDevice the variable can refer to
                // another object, and the result below is written for that one.
                DeviceManagerSingleton.Instance.ChangeIPDevice(device.Network.MacAddress, info.IPv4Address, info.IPv4SubnetMask, info.IPv4Gateway, device.Network.Http.ToString(), false, ref device);
            }
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }
    }
}
