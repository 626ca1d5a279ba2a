/*
 * Reads and changes the host name and the HTTP, HTTPS and RTSP ports of the devices whose MAC
 * addresses are passed in, with one grid row per device. On load each device is asked for its
 * network data, and only a successful answer leads on to the port read that fills the editable
 * cells. Apply checks the typed ports of each checked row and keeps them in _newPorts. It then
 * sends the host name first when it changed, and the ports after it, each step started from the
 * callback of the step before. Values a device accepts are written back into device.Network, so
 * the next Apply compares against them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.IP_Port
{
    /// <summary>
    /// Host name and HTTP, HTTPS and RTSP ports of the checked devices (network.cgi interface /
    /// portconf). The host name is set before the ports, because a new HTTP port moves the device.
    /// </summary>
    public partial class IP_Port_Form_Extend : Form
    {
        /// <summary>
        /// Devices returned by DeviceResultGrid.Fill for the MAC list; Apply gets a row's device
        /// back by casting the row's Tag.
        /// </summary>
        private readonly List<RemoteDevice> _devices;
        /// <summary>
        /// Ports entered at the last Apply, per device, in the order HTTP, HTTPS, RTSP. SetPorts
        /// and UpdateResult read this entry later, so it must exist before SetPorts runs; a second
        /// Apply overwrites it.
        /// </summary>
        private readonly Dictionary<RemoteDevice, int[]> _newPorts = new Dictionary<RemoteDevice, int[]>();

        public IP_Port_Form_Extend(List<string> macList)
        {
            InitializeComponent();
            TranslateFormLanguage();
            // Each column spec gives a key, a header text and, for these four, an edit marker; the
            // keys are the names that Set and Cell use below.
            DeviceResultGrid.Init(radGridViewDevice, true, "HostName:Host Name:edit", "Http:HTTP:edit", "Https:HTTPS:edit", "Rtsp:RTSP:edit");
            _devices = DeviceResultGrid.Fill(radGridViewDevice, macList);
            toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("IP & Port");
            buttonApply.Text = MultilingualOperation.GetTransText("Apply");
        }

        private void IP_Port_Form_Extend_Load(object sender, EventArgs e)
        {
            foreach (RemoteDevice device in _devices)
            {
                // The lambda captures the foreach variable, which C# 5 and later make a fresh
                // variable on each pass, so every request goes to its own device.
                DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.GetNetwork(UpdateNetwork));
            }
        }

        public void UpdateNetwork(RemoteDevice device, string resultMessage, object arg)
        {
            // Only a successful network read goes on to the port read; any other message ends the
            // chain and becomes the row's result.
            if (resultMessage.Equals("Success"))
            {
                device.GetPorts(UpdatePorts);
                return;
            }
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }

        public void UpdatePorts(RemoteDevice device, string resultMessage, object arg)
        {
            // The cells are filled from device.Network whatever the message, and the message
            // itself becomes the row result afterwards.
            DeviceResultGrid.Set(radGridViewDevice, device, "HostName", device.Network.HostName);
            DeviceResultGrid.Set(radGridViewDevice, device, "Http", device.Network.Http.ToString());
            DeviceResultGrid.Set(radGridViewDevice, device, "Https", device.Network.Https.ToString());
            DeviceResultGrid.Set(radGridViewDevice, device, "Rtsp", device.Network.Rtsp.ToString());
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            foreach (GridViewRowInfo row in DeviceResultGrid.Checked(radGridViewDevice))
            {
                RemoteDevice device = (RemoteDevice)row.Tag;
                int http, https, rtsp;
                // A row is skipped unless all three ports parse and lie in 1..65535. For example,
                // HTTP "0", "70000" or an empty cell marks the row Invalid argument, and nothing
                // is sent for that device.
                if (!int.TryParse(DeviceResultGrid.Cell(row, "Http"), out http) || !int.TryParse(DeviceResultGrid.Cell(row, "Https"), out https) || !int.TryParse(DeviceResultGrid.Cell(row, "Rtsp"), out rtsp)
                    || http < 1 || http > 65535 || https < 1 || https > 65535 || rtsp < 1 || rtsp > 65535)
                {
                    row.Cells["Result"].Value = MultilingualOperation.GetTransText("Invalid argument");
                    continue;
                }
                // Stored before any request, so SetPorts can read it whether it is called here or
                // later from UpdateHostName.
                _newPorts[device] = new[] { http, https, rtsp };
                string hostName = DeviceResultGrid.Cell(row, "HostName");
                // An empty or unchanged host name skips the host-name request and goes straight to
                // the ports, so a change of ports alone needs only one request.
                if (hostName != "" && hostName != device.Network.HostName)
                {
                    DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.SetHostName(hostName, UpdateHostName));
                }
                else
                {
                    SetPorts(device);
                }
            }
        }

        public void UpdateHostName(RemoteDevice device, string resultMessage, object arg)
        {
            if (resultMessage.Equals("Success"))
            {
                // The new name is read back from the row's cell when the answer arrives and stored
                // in device.Network before the ports are sent. On failure the ports are not sent
                // at all.
                DeviceResultGrid.Post(this, () =>
                {
                    device.Network.HostName = DeviceResultGrid.Cell(DeviceResultGrid.Row(radGridViewDevice, device), "HostName");
                    SetPorts(device);
                });
                return;
            }
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }

        private void SetPorts(RemoteDevice device)
        {
            int[] ports = _newPorts[device];
            // Ports equal to the stored ones need no request: for example, 80/443/554 typed over
            // 80/443/554 reports Success at once.
            if (ports[0] == device.Network.Http && ports[1] == device.Network.Https && ports[2] == device.Network.Rtsp)
            {
                DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, "Success");
                return;
            }
            // The values come from the snapshot in _newPorts, not from the cells, so edits made
            // after Apply do not change what is sent.
            DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.SetPorts(ports[0], ports[1], ports[2], UpdateResult));
        }

        /// <summary>
        /// The device keeps answering on its new ports, so the stored ports follow them.
        /// </summary>
        public void UpdateResult(RemoteDevice device, string resultMessage, object arg)
        {
            if (resultMessage.Equals("Success"))
            {
                int[] ports = _newPorts[device];
                device.Network.Http = ports[0];
                device.Network.Https = ports[1];
                device.Network.Rtsp = ports[2];
            }
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }
    }
}
