/*
 * Lists the cameras behind each recorder-type device and sends one chosen firmware file to the
 * checked camera rows through their recorder. Only devices whose protocol is DeviceNvr2 are kept,
 * and the rows of all others are removed. On load, each recorder's channel count is read, then its
 * channels are asked one at a time from 0 upward, and each camera found adds a row. Upgrade builds
 * a queue of checked camera rows per recorder and sends them one by one, each callback starting
 * the next, while _sending holds the row whose transfer is in progress.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Common.Value;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.NVR_Setup
{
    /// <summary>
    /// Lists the cameras behind each recorder (bypass.cgi to the camera's deviceinfo) and sends a
    /// firmware file to the checked cameras through the recorder. A recorder keeps one request
    /// state, so its channels are asked and upgraded one after another.
    /// </summary>
    public partial class NvrFWBypass : Form
    {
        private readonly List<RemoteDevice> _devices;
        /// <summary>
        /// Channel index, counted from 0, that is being asked for each recorder; the grid shows it
        /// plus one.
        /// </summary>
        private readonly Dictionary<RemoteDevice, int> _nextChannel = new Dictionary<RemoteDevice, int>();
        /// <summary>
        /// Checked camera rows still waiting for an upgrade, per recorder; each Upgrade rebuilds
        /// the queue for idle recorders.
        /// </summary>
        private readonly Dictionary<RemoteDevice, Queue<GridViewRowInfo>> _sendQueue = new Dictionary<RemoteDevice, Queue<GridViewRowInfo>>();
        /// <summary>
        /// Row whose upgrade is in progress, per recorder. Upgrade skips a recorder that has an
        /// entry here, and UpdateSend ignores answers for a recorder without one.
        /// </summary>
        private readonly Dictionary<RemoteDevice, GridViewRowInfo> _sending = new Dictionary<RemoteDevice, GridViewRowInfo>();
        /// <summary>
        /// Firmware path picked in the file dialog; null until a file is picked, and File.Exists
        /// returns false for null.
        /// </summary>
        private string _file;

        public NvrFWBypass(List<string> macList)
        {
            InitializeComponent();
            TranslateFormLanguage();
            DeviceResultGrid.Init(radGridViewDevice, true, "Channel:Channel", "CamModel:Camera Model", "CamVersion:Firmware Version", "CamMac:Camera MAC Address");
            // Fill adds a row for every MAC, so the rows of devices that are not DeviceNvr2 are
            // removed right after. ToList lets the removal loop work on a copy of the row list.
            _devices = DeviceResultGrid.Fill(radGridViewDevice, macList).Where(x => x.DeviceProtocol.Equals(DeviceProtocolType.DeviceNvr2)).ToList();
            foreach (GridViewRowInfo row in radGridViewDevice.Rows.Where(r => !_devices.Contains(r.Tag as RemoteDevice)).ToList())
            {
                radGridViewDevice.Rows.Remove(row);
            }
            toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("NVR Firmware Bypass");
            buttonFile.Text = MultilingualOperation.GetTransText("File Open");
            buttonUpgrade.Text = MultilingualOperation.GetTransText("Upgrade");
        }

        private void NvrFWBypass_Load(object sender, EventArgs e)
        {
            foreach (RemoteDevice device in _devices)
            {
                DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.GetNVRMaxChannel(UpdateMaxChannel));
            }
        }

        public void UpdateMaxChannel(RemoteDevice device, string resultMessage, object arg)
        {
            DeviceResultGrid.Post(this, () =>
            {
                if (!resultMessage.Equals("Success"))
                {
                    DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
                    return;
                }
                // Channels are asked from 0, one at a time, and each next request starts from the
                // callback of the last.
                _nextChannel[device] = 0;
                QueryChannel(device);
            });
        }

        private void QueryChannel(RemoteDevice device)
        {
            // The walk ends when the index reaches MaxChannel or a request cannot start. With
            // MaxChannel 4, for example, channels 0 to 3 are asked and the fifth call ends here.
            if (_nextChannel[device] < device.Attributes.System.Limit.MaxChannel)
            {
                if (device.GetNVRinCamInfo(_nextChannel[device], UpdateCamInfo) == IDeviceFunction.FunctionErrorCode.Success)
                {
                    return;
                }
            }
            // At the end, if cameras were found, the first of the recorder's rows is removed; if
            // none were found, its only row is kept and marked No camera.
            List<GridViewRowInfo> rows = radGridViewDevice.Rows.Where(r => r.Tag == device).ToList();
            if (rows.Count > 1)
            {
                radGridViewDevice.Rows.Remove(rows[0]);
            }
            else
            {
                rows[0].Cells["Result"].Value = MultilingualOperation.GetTransText("No camera");
            }
            toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
        }

        public void UpdateCamInfo(RemoteDevice device, string resultMessage, object arg)
        {
            DeviceResultGrid.Post(this, () =>
            {
                NVRInCamData camera = arg as NVRInCamData;
                // A channel counts as a camera only on Success with a non-empty model name; an
                // empty channel still moves on to the next one.
                if (resultMessage.Equals("Success") && camera != null && !string.IsNullOrEmpty(camera.ModelName))
                {
                    GridViewRowInfo row = DeviceResultGrid.AddRow(radGridViewDevice, device);
                    // Shown one-based: channel index 0 appears as 1, and SendNext subtracts the 1
                    // again.
                    row.Cells["Channel"].Value = (_nextChannel[device] + 1).ToString();
                    row.Cells["CamModel"].Value = camera.ModelName;
                    row.Cells["CamVersion"].Value = camera.CurrentVersion;
                    row.Cells["CamMac"].Value = camera.MacAddr;
                }
                _nextChannel[device]++;
                QueryChannel(device);
            });
        }

        private void buttonFile_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = "Firmware (*.img;*.bin;*.tar;*.zip)|*.img;*.bin;*.tar;*.zip|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _file = dialog.FileName;
                    buttonFile.Text = Path.GetFileName(_file);
                }
            }
        }

        private void buttonUpgrade_Click(object sender, EventArgs e)
        {
            if (!File.Exists(_file))
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Select a file"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Recorders that are still sending are skipped, so pressing Upgrade again does not
            // start a second transfer on the same recorder.
            foreach (RemoteDevice device in _devices.Where(x => !_sending.ContainsKey(x)))
            {
                // Only checked rows of this recorder that have a channel are queued, which leaves
                // out any row without a channel value.
                _sendQueue[device] = new Queue<GridViewRowInfo>(DeviceResultGrid.Checked(radGridViewDevice).Where(r => r.Tag == device && DeviceResultGrid.Cell(r, "Channel") != ""));
                SendNext(device);
            }
        }

        private void SendNext(RemoteDevice device)
        {
            // Cleared first, so a recorder whose queue is empty counts as idle again.
            _sending.Remove(device);
            if (_sendQueue[device].Count == 0)
            {
                return;
            }
            GridViewRowInfo row = _sendQueue[device].Dequeue();
            _sending[device] = row;
            row.Cells["Result"].Value = MultilingualOperation.GetTransText("Processing");
            // Both the full path and the bare file name are passed, and the channel goes back to
            // zero-based: cell "3" sends 2.
            IDeviceFunction.FunctionErrorCode code = device.SendBypassFW(_file, Path.GetFileName(_file), int.Parse(DeviceResultGrid.Cell(row, "Channel")) - 1, UpdateSend);
            // A request that cannot start is marked with its error code, and the next row is tried
            // at once; this recurses once for each such row.
            if (code != IDeviceFunction.FunctionErrorCode.Success)
            {
                row.Cells["Result"].Value = MultilingualOperation.GetTransText(code.ToString());
                SendNext(device);
            }
        }

        public void UpdateSend(RemoteDevice device, string resultMessage, object arg)
        {
            DeviceResultGrid.Post(this, () =>
            {
                GridViewRowInfo row;
                // Answers for a recorder with no transfer in progress are dropped.
                if (_sending.TryGetValue(device, out row))
                {
                    row.Cells["Result"].Value = MultilingualOperation.GetTransText(resultMessage);
                    toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
                    SendNext(device);
                }
            });
        }
    }
}
