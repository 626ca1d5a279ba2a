/*
 * Collects devices typed into the grid or imported from a CSV file and registers them. Each
 * unregistered row is checked, added to the device manager with the chosen type, given the row's
 * network values and logged in. Login and address change then run as a callback chain: UpdateLogin
 * decides whether to send the new IP, and UpdateNewIp always ends by showing the result and having
 * the main form log in again. A registered row keeps its device in Tag, and _infos maps that
 * device back to the row's typed values for the callbacks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Offline_Device_Setup
{
    /// <summary>
    /// Registers devices that search does not find, from rows typed in or read from a CSV file
    /// (one row a line, in the grid's column order). Each device is added to the list and logged
    /// in; when a new IP is given, the device is then moved to it (network.cgi interface).
    /// </summary>
    public partial class OfflineDeviceForm : Form
    {
        private readonly MainForm _mainForm;
        /// <summary>
        /// AddRow fills columns by position in this array, so a CSV line must list its fields in
        /// this order.
        /// </summary>
        private static readonly string[] Columns = { "Model", "IpAddress", "MacAddress", "Serial", "Newip", "Subnetmask", "Gateway", "Http", "Https", "Rtsp", "Dns1", "Dns2", "Password" };
        /// <summary>
        /// Filled by buttonRegister_Click before login starts; the callbacks look the device up
        /// here and would throw for a device this form did not register.
        /// </summary>
        private readonly Dictionary<RemoteDevice, DeviceOfflineInfo> _infos = new Dictionary<RemoteDevice, DeviceOfflineInfo>();

        public OfflineDeviceForm(MainForm mainForm)
        {
            InitializeComponent();
            TranslateFormLanguage();
            _mainForm = mainForm;
            DeviceResultGrid.Init(radGridViewDevice, false, "Serial:Serial Number:edit", "Newip:New IP:edit", "Subnetmask:Subnet Mask:edit", "Gateway:Gateway:edit",
                "Http:HTTP:edit", "Https:HTTPS:edit", "Rtsp:RTSP:edit", "Dns1:DNS1:edit", "Dns2:DNS2:edit", "Password:Password:edit");
            foreach (string name in new[] { "Model", "IpAddress", "MacAddress" })
            {
                radGridViewDevice.MasterTemplate.Columns[name].ReadOnly = false;
            }
            comboBoxType.Items.AddRange(new object[] { "Camera", "Recorder", "DVR", "Decoder", "Encoder", "IOBox" });
            comboBoxType.SelectedIndex = 0;
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Offline Device");
            labelType.Text = MultilingualOperation.GetTransText("Type");
            buttonAdd.Text = MultilingualOperation.GetTransText("Add");
            buttonDelete.Text = MultilingualOperation.GetTransText("Delete");
            buttonImport.Text = MultilingualOperation.GetTransText("Import CSV");
            buttonRegister.Text = MultilingualOperation.GetTransText("Register");
        }

        private GridViewRowInfo AddRow(string[] values)
        {
            var row = new GridViewDataRowInfo(radGridViewDevice.MasterView);
            for (int i = 0; i < Columns.Length; i++)
            {
                // Values are trimmed, and missing trailing fields become empty strings; fields
                // past the 13th are ignored. A CSV line with three fields fills only Model,
                // IpAddress and MacAddress, leaves the ports empty, and Register then marks the
                // row Invalid argument.
                row.Cells[Columns[i]].Value = i < values.Length ? values[i].Trim() : "";
            }
            radGridViewDevice.Rows.Add(row);
            return row;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Ten values fill Model through Rtsp, with a /24 mask and ports 80, 443 and 554;
            // AddRow leaves DNS and password empty.
            AddRow(new[] { "", "", "", "", "", "255.255.255.0", "", "80", "443", "554" });
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Only rows with no device in Tag, i.e. not yet registered, can be removed.
            if (radGridViewDevice.CurrentRow != null && radGridViewDevice.CurrentRow.Tag == null)
            {
                radGridViewDevice.Rows.Remove(radGridViewDevice.CurrentRow);
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = "CSV (*.csv)|*.csv|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Blank and whitespace-only lines are skipped; other lines are split on every
                // comma with no quoting, so a field cannot contain a comma.
                foreach (string line in File.ReadAllLines(dialog.FileName).Where(x => x.Trim() != ""))
                {
                    AddRow(line.Split(','));
                }
            }
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            // Registered rows carry their device in Tag and are skipped, so pressing Register
            // again only handles new or rejected rows.
            foreach (GridViewRowInfo row in radGridViewDevice.Rows.Where(r => r.Tag == null))
            {
                var info = new DeviceOfflineInfo
                {
                    Modelname = DeviceResultGrid.Cell(row, "Model"), Mac = DeviceResultGrid.Cell(row, "MacAddress").ToUpper(), Serial = DeviceResultGrid.Cell(row, "Serial"),
                    Currentip = DeviceResultGrid.Cell(row, "IpAddress"), Newip = DeviceResultGrid.Cell(row, "Newip"), Subnetmask = DeviceResultGrid.Cell(row, "Subnetmask"),
                    Gateway = DeviceResultGrid.Cell(row, "Gateway"), Http = DeviceResultGrid.Cell(row, "Http"), Https = DeviceResultGrid.Cell(row, "Https"), Rtsp = DeviceResultGrid.Cell(row, "Rtsp"),
                    Dns1 = DeviceResultGrid.Cell(row, "Dns1"), Dns2 = DeviceResultGrid.Cell(row, "Dns2"), Password = DeviceResultGrid.Cell(row, "Password")
                };
                info.IsPassword = info.Password != "";
                IPAddress ip;
                int http, https, rtsp;
                // Requires a MAC, a parsable current IP, a parsable new IP if one is given, and
                // integer ports; mask, gateway and DNS are not checked. ip is only a throwaway
                // target, while http, https and rtsp keep the ports used below.
                if (info.Mac == "" || !IPAddress.TryParse(info.Currentip, out ip) || (info.Newip != "" && !IPAddress.TryParse(info.Newip, out ip))
                    || !int.TryParse(info.Http, out http) || !int.TryParse(info.Https, out https) || !int.TryParse(info.Rtsp, out rtsp))
                {
                    row.Cells["Result"].Value = MultilingualOperation.GetTransText("Invalid argument");
                    continue;
                }
                RemoteDevice device = null;
                // Any non-Success code from the manager is shown in the Result cell as its
                // translated enum name.
                IDeviceFunction.FunctionErrorCode code = DeviceManagerSingleton.Instance.AddDevice(info.Modelname, comboBoxType.Text, info.Mac, ref device);
                if (code != IDeviceFunction.FunctionErrorCode.Success)
                {
                    row.Cells["Result"].Value = MultilingualOperation.GetTransText(code.ToString());
                    continue;
                }
                device.DeviceName = info.Modelname;
                device.ModelType = comboBoxType.Text;
                device.SerialNumber = info.Serial;
                device.Network.IPAddress = info.Currentip;
                device.Network.SubnetMask = info.Subnetmask;
                device.Network.Gateway = info.Gateway;
                device.Network.Http = http;
                device.Network.Https = https;
                device.Network.Rtsp = rtsp;
                device.Network.Dns1 = info.Dns1;
                device.Network.Dns2 = info.Dns2;
                device.UserName = Program.GUserInfo.UserName;
                device.Password = info.Password;
                device.SupportSunapi = true;
                device.SupportSunapiStatus = CommonEnum.SunapiVersionStatus.Support;
                // Tag marks the row as registered before login starts, even if the login later
                // fails.
                row.Tag = device;
                _infos[device] = info;
                _mainForm.AddRadListViewItem(device);
                DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.LoginAsync(UpdateLogin));
            }
        }

        public void UpdateLogin(RemoteDevice device, string resultMessage, object arg)
        {
            DeviceOfflineInfo info = _infos[device];
            // A move is sent only after a successful login and only when a new IP is given that
            // differs from the device's current address.
            if (resultMessage.Equals("Success") && info.Newip != "" && info.Newip != device.Network.IPAddress)
            {
                var network = new NetworkInfo { IPv4Address = info.Newip, IPv4SubnetMask = info.Subnetmask, IPv4Gateway = info.Gateway };
                // If the request is accepted, UpdateNewIp runs later as its callback; a refused
                // request falls through and reports the login result instead.
                if (device.SetNetworkInterface(network, UpdateNewIp) == IDeviceFunction.FunctionErrorCode.Success)
                {
                    return;
                }
            }
            // Reached on login failure, with no or unchanged new IP, or when the move was refused;
            // the login message becomes the result.
            UpdateNewIp(device, resultMessage, arg);
        }

        /// <summary>
        /// The main list reads the device again, at its new address when it moved.
        /// </summary>
        public void UpdateNewIp(RemoteDevice device, string resultMessage, object arg)
        {
            DeviceOfflineInfo info = _infos[device];
            if (resultMessage.Equals("Success") && info.Newip != "")
            {
                // This also runs when the new IP equals the old one, since UpdateLogin then passes
                // Success straight on. Because device is passed by ref, the lines below use
                // whatever reference ChangeIPDevice leaves in it.
                DeviceManagerSingleton.Instance.ChangeIPDevice(device.Network.MacAddress, info.Newip, ref device);
            }
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
            // LoginAsyncSender runs on a thread-pool thread with the device as its state, so this
            // callback does not wait for the main list's login.
            ThreadPool.QueueUserWorkItem(new WaitCallback(_mainForm.LoginAsyncSender), device);
        }
    }
}
