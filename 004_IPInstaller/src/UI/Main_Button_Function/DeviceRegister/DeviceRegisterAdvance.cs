/*
 * Lets the user build a list of IP addresses, each paired with a model, ID, password and ports,
 * then probes each listed address and registers the devices that answer with the shared device
 * manager and the main form. Include and Exclude expand the octet spin boxes into addresses and
 * add them to or remove them from a dictionary keyed by IP. Each change rebuilds the list view
 * from that dictionary. Apply starts a one-second UI timer that sends requests in batches from the
 * list view rows, and each device's callback chain ends in SetResult, which writes into the row's
 * Result cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Button_Function.DeviceRegister
{
    public partial class DeviceRegisterAdvance : Form
    {
        /// <summary>
        /// Main form that receives registered devices through AddRadListViewItem and
        /// LoginAsyncSender.
        /// </summary>
        private MainForm mainform;
        /// <summary>
        /// Index of the next list view row to send on a timer tick; Apply resets it to 0 and
        /// SendRequest advances it.
        /// </summary>
        private int lastIndex;
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
        /// <summary>
        /// Signature matching SetResult, so a call made off the UI thread can be re-posted through
        /// Invoke.
        /// </summary>
        private delegate void StringArgReturningVoidDelegate(String ip, String result);
        /// <summary>
        /// Pending entries keyed by dotted IP string, so each address appears at most once; the
        /// list view is rebuilt from this dictionary, not edited row by row.
        /// </summary>
        private Dictionary<string, DeviceRegisterInfo> deviceRegisterList = new Dictionary<string, DeviceRegisterInfo>();
        public DeviceRegisterAdvance(MainForm mainform)
        {
            // Controls must exist before translation and combo filling touch them.
            InitializeComponent();
            this.mainform = mainform;
            TranslateFormLanguage();
            AddComboBoxModelName();
        }

        /// <summary>
        /// Replaces designer captions with translated text, including the list view column headers
        /// by index; the order 0 to 6 must match the column order built in InitializeComponent. The
        /// hidden Password column at index 7 is left untranslated.
        /// </summary>
        private void TranslateFormLanguage()
        {
            labelModelName.Text  = MultilingualOperation.GetTransText("Model Name");
            labelStart.Text      = MultilingualOperation.GetTransText("Start");
            labelEnd.Text        = MultilingualOperation.GetTransText("End");
            labelHttpPort.Text   = MultilingualOperation.GetTransText("HTTP") + @" " + MultilingualOperation.GetTransText("Port");
            labelDevicePort.Text = MultilingualOperation.GetTransText("Device")+ @" " + MultilingualOperation.GetTransText("Port");
            labelId.Text         = MultilingualOperation.GetTransText("ID");
            labelPassword.Text   = MultilingualOperation.GetTransText("Password");

            groupBoxIpRange.Text    = MultilingualOperation.GetTransText("IP Address") + @" " + MultilingualOperation.GetTransText("Range");
            groupBoxDeviceInfo.Text = MultilingualOperation.GetTransText("Device Information");

            buttonClear.Text   = MultilingualOperation.GetTransText("Clear");
            buttonInclude.Text = MultilingualOperation.GetTransText("Include");
            buttonExclude.Text = MultilingualOperation.GetTransText("Exclude");
            buttonApply.Text   = MultilingualOperation.GetTransText("Apply");
            buttonClose.Text   = MultilingualOperation.GetTransText("Close");

            Text = MultilingualOperation.GetTransText("Manually Add Device ") + @"(" + MultilingualOperation.GetTransText("Advanced") + @")";

            // Index 0 is IP, 1 model, 2 ID, 3 HTTP, 4 HTTPS, 5 device port, 6 result;
            // SendRequest(item) reads cells by these same indexes.
            radListView.Columns[0].HeaderText = MultilingualOperation.GetTransText("IP Address");
            radListView.Columns[1].HeaderText = MultilingualOperation.GetTransText("Model Name");
            radListView.Columns[2].HeaderText = MultilingualOperation.GetTransText("ID");
            radListView.Columns[3].HeaderText = MultilingualOperation.GetTransText("HTTP") + @" " + MultilingualOperation.GetTransText("Port");
            radListView.Columns[4].HeaderText = MultilingualOperation.GetTransText("HTTPS") + @" " + MultilingualOperation.GetTransText("Port");
            radListView.Columns[5].HeaderText = MultilingualOperation.GetTransText("Device") + @" " + MultilingualOperation.GetTransText("Port");
            radListView.Columns[6].HeaderText = MultilingualOperation.GetTransText("Result");
        }

        /// <summary>
        /// Stretches the top panel and both group boxes to the new form width, right-aligns the
        /// Clear, Include and Exclude buttons inside the device info box, and gives the middle
        /// panel and list view whatever height the top and bottom panels leave.
        /// </summary>
        private void DeviceRegisterAdvanceResize(object sender, EventArgs e)
        {
            Size size = new Size(Width, panelTop.Height);
            panelTop.Size = size;

            size.Width = panelTop.Width - panelTop.Margin.Left - panelTop.Margin.Right - groupBoxDeviceInfo.Location.X - groupBoxDeviceInfo.Margin.Left - groupBoxDeviceInfo.Margin.Right;
            size.Height = groupBoxDeviceInfo.Height;
            groupBoxDeviceInfo.Size = size;

            size.Width = groupBoxDeviceInfo.Width - groupBoxIpRange.Location.X - groupBoxIpRange.Margin.Left - groupBoxIpRange.Margin.Right - groupBoxIpRange.Padding.Left - groupBoxIpRange.Padding.Right;
            size.Height = groupBoxIpRange.Height;
            groupBoxIpRange.Size = size;

            Point buttonPos = new Point(buttonInclude.Location.X, buttonInclude.Location.Y);
            // Clear sits left of Include, which sits left of Exclude, so each X is the group box
            // width minus the widths and margins of itself and every button to its right.
            buttonPos.X = groupBoxDeviceInfo.Width - groupBoxDeviceInfo.Padding.Left - groupBoxDeviceInfo.Padding.Right - buttonClear.Width - buttonClear.Margin.Left - buttonClear.Margin.Right - buttonInclude.Width - buttonInclude.Margin.Left - buttonInclude.Margin.Right - buttonExclude.Width - buttonExclude.Margin.Left - buttonExclude.Margin.Right;
            buttonClear.Location = buttonPos;
            buttonPos.X = groupBoxDeviceInfo.Width - groupBoxDeviceInfo.Padding.Left - groupBoxDeviceInfo.Padding.Right - buttonInclude.Width - buttonInclude.Margin.Left - buttonInclude.Margin.Right - buttonExclude.Width - buttonExclude.Margin.Left - buttonExclude.Margin.Right;
            buttonInclude.Location = buttonPos;
            buttonPos.X = groupBoxDeviceInfo.Width - groupBoxDeviceInfo.Padding.Left - groupBoxDeviceInfo.Padding.Right - buttonExclude.Width - buttonExclude.Margin.Left - buttonExclude.Margin.Right;
            buttonExclude.Location = buttonPos;

            size.Height = this.Height - panelTop.Height - panelBottom.Height;
            size.Width = this.Width;
            panelMid.Size = size;

            size.Width = size.Width - (radListView.Location.X + radListView.Margin.Left + radListView.Margin.Right + panelMid.Margin.Left + panelMid.Margin.Right);
            // The list view height is reduced by its own offset, the margins of all three panels,
            // and an extra 5 pixels.
            size.Height = size.Height - (radListView.Location.Y + radListView.Margin.Top + radListView.Margin.Bottom + panelMid.Margin.Top + panelMid.Margin.Bottom + panelTop.Margin.Bottom + panelTop.Margin.Top + panelBottom.Margin.Top + panelBottom.Margin.Bottom + 5);
            radListView.Size = size;

            // Apply and Close are right-aligned in the bottom panel the same way, with Close at
            // the far right.
            buttonPos.X = panelBottom.Width - panelBottom.Padding.Left - panelBottom.Padding.Right - buttonApply.Width - buttonApply.Margin.Left - buttonApply.Margin.Right - buttonClose.Width - buttonClose.Margin.Left - buttonClose.Margin.Right;
            buttonPos.Y = buttonApply.Location.Y;
            buttonApply.Location = buttonPos;
            buttonPos.X = panelBottom.Width - panelBottom.Padding.Left - panelBottom.Padding.Right - buttonClose.Width - buttonClose.Margin.Left - buttonClose.Margin.Right;
            buttonClose.Location = buttonPos;
        }

        /// <summary>
        /// Fills the model drop-down from the device manager's supported model list.
        /// </summary>
        private void AddComboBoxModelName()
        {
            List<string> list = deviceManager.GetSupportModelList();
            foreach (string modelName in list)
            {
                comboBoxModelName.Items.Add(modelName.ToString());
            }
            // The first entry is preselected only when two or more models are listed; with one or
            // none the combo starts with no selection, and Include then stores an empty model
            // name.
            if (list.Count > 1)
                comboBoxModelName.SelectedIndex = 0;
        }
        
        /// <summary>
        /// Changing a start octet copies it into the matching end octet, which collapses that
        /// octet's range to one value. For example, moving start octet 4 from 1 to 10 sets end
        /// octet 4 to 10 until the user raises it again.
        /// </summary>
        private void RadSpinStartOctet1ValueChanged(object sender, EventArgs e)
        {
            // End octet 1 is read-only from the designer and nothing here clears that flag, so
            // this copy is the only way it changes and the first octet never spans more than one
            // value.
            radSpinEndOctet1.Value = radSpinStartOctet1.Value;
        }
        
        private void RadSpinStartOctet2ValueChanged(object sender, EventArgs e)
        {
            radSpinEndOctet2.Value = radSpinStartOctet2.Value;
        }
        
        private void RadSpinStartOctet3ValueChanged(object sender, EventArgs e)
        {
            radSpinEndOctet3.Value = radSpinStartOctet3.Value;
        }
        
        private void RadSpinStartOctet4ValueChanged(object sender, EventArgs e)
        {
            radSpinEndOctet4.Value = radSpinStartOctet4.Value;
        }
        
        /// <summary>
        /// End octets 2 to 4 are editable only while their check box is ticked; only octet 4 starts
        /// ticked.
        /// </summary>
        private void CheckBoxOctet2CheckedChanged(object sender, EventArgs e)
        {
            radSpinEndOctet2.ReadOnly = !checkBoxOctet2.Checked;
        }
        
        private void CheckBoxOctet3CheckedChanged(object sender, EventArgs e)
        {
            radSpinEndOctet3.ReadOnly = !checkBoxOctet3.Checked;
        }
        
        private void CheckBoxOctet4CheckedChanged(object sender, EventArgs e)
        {
            radSpinEndOctet4.ReadOnly = !checkBoxOctet4.Checked;
        }
        
        /// <summary>
        /// Adds or overwrites an entry for every address in the current range, using the ID,
        /// password, model and ports read once at the moment of the click.
        /// </summary>
        private void ButtonIncludeClick(object sender, EventArgs e)
        {
            // Nothing is added unless both ID and password are filled in; the model selection is
            // not checked.
            if (CheckDeviceInfo())
            {
                List<IPAddress> ipAddressSet = GetIpList();
                string modelName = String.Empty;
                if (comboBoxModelName.SelectedItem != null)
                    modelName = comboBoxModelName.SelectedItem.ToString();
                // Ports are stored as strings here and parsed back with int.Parse in
                // SendRequest(item).
                string httpPort  = radSpinHttpPort.Value.ToString();
                string httpsPort = radSpinHttpsPort.Value.ToString();
                string devicePort = radSpinDevicePort.Value.ToString();

                this.Cursor = Cursors.WaitCursor;
                foreach (IPAddress ipAddress in ipAddressSet)
                {
                    string ip = ipAddress.ToString();
                    // An address that is already listed has its entry replaced, so re-including a
                    // range updates its credentials and ports instead of adding duplicates.
                    if (deviceRegisterList.ContainsKey(ip))
                    {
                        deviceRegisterList.Remove(ip);
                    }
                    DeviceRegisterInfo deviceRegisterInfo = new DeviceRegisterInfo();
                    deviceRegisterInfo.Ip = ip;
                    deviceRegisterInfo.ModelName = modelName;
                    deviceRegisterInfo.Id = textBoxId.Text;
                    deviceRegisterInfo.Password = textBoxPassword.Text;
                    deviceRegisterInfo.HttpPort = httpPort;
                    deviceRegisterInfo.HttpsPort = httpsPort;
                    deviceRegisterInfo.DevicePort = devicePort;
                    deviceRegisterList.Add(ip, deviceRegisterInfo);
                }

                UpdateListView();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clears and refills the list view from the dictionary inside BeginUpdate and EndUpdate.
        /// Each rebuild resets every Result cell to empty.
        /// </summary>
        private void UpdateListView()
        {
            radListView.BeginUpdate();
            radListView.Items.Clear();

            foreach (KeyValuePair<string, DeviceRegisterInfo> item in deviceRegisterList)
            {
                DeviceRegisterInfo deviceRegisterInfo = item.Value;
                // Cell order matches the columns: the empty string fills Result (6), and the
                // password goes into the hidden column 7 so SendRequest(item) can read it back.
                Telerik.WinControls.UI.ListViewDataItem dataItem = new Telerik.WinControls.UI.ListViewDataItem(deviceRegisterInfo.Ip, new string[] { deviceRegisterInfo.Ip, deviceRegisterInfo.ModelName, deviceRegisterInfo.Id, deviceRegisterInfo.HttpPort, deviceRegisterInfo.HttpsPort, deviceRegisterInfo.DevicePort, "", deviceRegisterInfo.Password });
                radListView.Items.Add(dataItem);
            }

            radListView.EndUpdate();
        }

        /// <summary>
        /// Returns the first row whose IP cell equals the given text, or null when no row matches.
        /// </summary>
        private Telerik.WinControls.UI.ListViewDataItem GetItem(string ip)
        {
            foreach (Telerik.WinControls.UI.ListViewDataItem item in radListView.Items)
            {
                if (item[0] != null && item[0].ToString().Equals(ip))
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Removes every address in the current range from the dictionary; addresses that are not
        /// listed are skipped.
        /// </summary>
        private void ButtonExcludeClick(object sender, EventArgs e)
        {
            if (CheckDeviceInfo())
            {
                List<IPAddress> ipAddressSet = GetIpList();
                foreach (IPAddress ipAddress in ipAddressSet)
                {
                    string ip = ipAddress.ToString();
                    if (deviceRegisterList.ContainsKey(ip))
                    {
                        deviceRegisterList.Remove(ip);

                        // Once the dictionary is empty no later address can match, so the loop
                        // stops early.
                        if (deviceRegisterList.Count == 0)
                            break;
                    }
                }

                UpdateListView();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs when an end octet changes, either from user input or from the copy made by a start
        /// octet handler.
        /// </summary>
        private void RadSpinEndOctet2ValueChanged(object sender, EventArgs e)
        {
            CheckIpOctet(radSpinStartOctet2, radSpinEndOctet2);
        }
        
        private void RadSpinEndOctet3ValueChanged(object sender, EventArgs e)
        {
            CheckIpOctet(radSpinStartOctet3, radSpinEndOctet3);
        }

        private void RadSpinEndOctet4ValueChanged(object sender, EventArgs e)
        {
            CheckIpOctet(radSpinStartOctet4, radSpinEndOctet4);            
        }

        /// <summary>
        /// Keeps end no lower than start for one octet. When the end falls below the start, a
        /// warning is shown and the end is set back to the start. That assignment raises
        /// ValueChanged again, but the values are then equal, so no second dialog appears.
        /// </summary>
        private void CheckIpOctet(Telerik.WinControls.UI.RadSpinEditor start, Telerik.WinControls.UI.RadSpinEditor end)
        {
            if (start.Value > end.Value)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please input ") + start.Value.ToString() + MultilingualOperation.GetTransText(" highter value."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                end.Value = start.Value;
            }
        }

        /// <summary>
        /// Returns true only when both the ID and password boxes are non-empty; otherwise it warns
        /// the user and returns false.
        /// </summary>
        private bool CheckDeviceInfo()
        {
            if (!textBoxId.Text.Equals("") && !textBoxPassword.Text.Equals(""))
            {
                return true;
            }
            else
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please input device information."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        private List<IPAddress> GetIpList()
        {
            List<IPAddress> ipAddressSet = new List<IPAddress>();
            // Decimal loop variables run up to 255 and then stop at 256 without wrapping, and each
            // value fits the byte cast.
            for (decimal ip1 = radSpinStartOctet1.Value; ip1 <= radSpinEndOctet1.Value; ip1++)
            {
                for (decimal ip2 = radSpinStartOctet2.Value; ip2 <= radSpinEndOctet2.Value; ip2++)
                {
                    for (decimal ip3 = radSpinStartOctet3.Value; ip3 <= radSpinEndOctet3.Value; ip3++)
                    {
                        for (decimal ip4 = radSpinStartOctet4.Value; ip4 <= radSpinEndOctet4.Value; ip4++)
                        {
                            ipAddressSet.Add(new IPAddress(new byte[] { (byte)ip1, (byte)ip2, (byte)ip3, (byte)ip4 }));
                        }
                    }
                }
            }
            return ipAddressSet;
        }

        /// <summary>
        /// Timer tick worker that sends up to 65 rows per tick, starting at lastIndex. If it is
        /// called off the UI thread, it re-posts itself through Invoke and returns.
        /// </summary>
        private void SendRequest()
        {
            if (radListView.InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(SendRequest);
                radListView.Invoke(method);
                return;
            }

            radListView.BeginUpdate();

            int count = 0;
            // The stop check runs before the loop, so the timer and the Apply button are restored
            // only on the first tick that finds nothing left to send. For 130 rows, ticks one and
            // two send 65 each and tick three stops the timer.
            if (lastIndex == radListView.Items.Count)
            {
                timer1.Stop();
                buttonApply.Enabled = true;
            }

            while (lastIndex < radListView.Items.Count)
            {                
                Telerik.WinControls.UI.ListViewDataItem item = radListView.Items[lastIndex];
                // Marks the row in progress before the asynchronous request starts; a later
                // SetResult call overwrites this text.
                item[6] = MultilingualOperation.GetTransText("Send request");
                SendRequest(item);

                lastIndex++;

                // The break comes after the 65th increment (count 65 > 64), so one tick covers 65
                // rows at most.
                count++;
                if (count > 64)
                    break;
            }

            radListView.EndUpdate();
        }

        /// <summary>
        /// Turns a list view row back into a RemoteDevice and starts the asynchronous probe for it.
        /// Cells are read by the column indexes fixed in UpdateListView.
        /// </summary>
        private void SendRequest(Telerik.WinControls.UI.ListViewDataItem item)
        {
            string modelName = ConvertProtocol.RemoveElmebexString(item[1].ToString());
            RemoteDevice device = RemoteDevice.DeviceFactory(ConvertProtocol.ProtocolType(modelName));
            // When the factory gives no device for the model's protocol, no request is sent and
            // the row keeps the Send request text.
            if (device != null)
            {
                if (item[1] != null)
                    device.ModelType = modelName;
                if (item[0] != null)
                    device.Network.IPAddress = item[0].ToString();
                if (item[3] != null)
                    device.Network.Http = int.Parse(item[3].ToString());
                if (item[4] != null)
                    device.Network.Https = int.Parse(item[4].ToString());
                if (item[5] != null)
                    device.Port = int.Parse(item[5].ToString());
                if (item[2] != null)
                    device.UserName = item[2].ToString();
                if (item[7] != null)
                    device.Password = item[7].ToString();

                // Every device starts out marked as SUNAPI-capable; UpdateLoginInfoSunapi clears
                // this if the SUNAPI login fails.
                device.SupportSunapi = true;
                device.SupportSunapiStatus = SunapiVersionStatus.Support;

                //Call NVR Login.
                if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceNvr2) || device.DeviceProtocol.Equals(DeviceProtocolType.DeviceShr))
                {
                    // NVR2 and SHR protocol devices get a fresh ID from the device manager and go
                    // straight to GetNVRinfo. All other protocols first query their init CGI
                    // status, which is handled by GetInitCgi.
                    device.DeviceID = DeviceManagerSingleton.GetNewID();
                    device.GetNVRinfo(UpdateLoginInfoSunapi);
                }
                else
                {
                    device.GetinitCgiStatus(GetInitCgi);
                }
            }           
        }

        /// <summary>
        /// Starts batched sending from the first row. Setting lastIndex after Start is enough
        /// because the first tick runs on the UI thread only after this handler returns.
        /// </summary>
        private void ButtonApplyClick(object sender, EventArgs e)
        {
            buttonApply.Enabled = false;
            timer1.Start();
            lastIndex = 0;
        }

        /// <summary>
        /// Callback after an NVR info request or a SUNAPI login. Only an exact Success proceeds to
        /// registration; a message containing Blocked is shown as is; any other result retries with
        /// a non-SUNAPI login that reports to UpdateInfo.
        /// </summary>
        public void UpdateLoginInfoSunapi(RemoteDevice device, String resultMessage, Object arg)
        {
            if (resultMessage.Equals("Success"))
            {
                // Models whose name contains NVR are registered directly here, keyed by their MAC
                // address. Other models fetch network settings first and register in
                // UpdateNetwork.
                if (device.ModelType.Contains("NVR"))
                {
                    RemoteDevice newdev = null;

                    // MAC addresses are upper-cased before they are used as the registration key,
                    // so the same device is keyed the same way on every path.
                    device.Network.MacAddress = device.Network.MacAddress.ToUpper();

                    // AddDevice hands back a new device through ref; the probed device's fields
                    // are then copied onto it.
                    if (deviceManager.AddDevice(device.DeviceName, device.ModelType, device.Network.MacAddress, ref newdev) == IDeviceFunction.FunctionErrorCode.Success)
                    {
                        newdev.ModelType = device.ModelType;
                        newdev.DeviceName = device.DeviceName;
                        newdev.Network.IPAddress = device.Network.IPAddress;
                        newdev.IsSupportIpInstall = device.IsSupportIpInstall;
                        newdev.NetworkMode = device.NetworkMode;
                        newdev.Network.MacAddress = device.Network.MacAddress;
                        newdev.Network.Gateway = device.Network.Gateway;
                        newdev.Network.SubnetMask = device.Network.SubnetMask;
                        newdev.Port = device.Port;
                        newdev.Network.Http = device.Network.Http;
                        newdev.Network.Https = device.Network.Https;
                        newdev.Network.Rtsp = device.Network.Rtsp;
                        newdev.UserName = device.UserName;
                        newdev.Password = device.Password;
                        newdev.LoginStatus = device.LoginStatus;
                        newdev.DeviceProtocol = device.DeviceProtocol;
                        newdev.FirmwareVersion = device.FirmwareVersion;
                        newdev.MotionBoardVersion = device.MotionBoardVersion;
                        newdev.IspVersion = device.IspVersion;
                        newdev.SerialNumber = device.SerialNumber;

                        newdev.SupportSunapi = device.SupportSunapi; //Because NVR is supported Sunapi.
                        newdev.SupportSunapiStatus = device.SupportSunapiStatus;

                        // An empty device name is replaced with Offline NVR before the device is
                        // shown in the main list.
                        if (newdev.DeviceName.Equals(""))
                        {
                            newdev.DeviceName = "Offline NVR";
                        }

                        mainform.AddRadListViewItem(newdev);
                        // Login for the new device runs on a thread pool thread through the main
                        // form's sender, so this callback does not wait for it.
                        ThreadPool.QueueUserWorkItem(mainform.LoginAsyncSender, newdev);
                        SetResult(device.Network.IPAddress, resultMessage);
                    }
                }
                else
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject getNetworkCallback = UpdateNetwork;
                    device.GetNetwork(getNetworkCallback);
                }
            }
            else if (resultMessage.Contains("Blocked"))
            {
                SetResult(device.Network.IPAddress, resultMessage);
            }
            else
            {
                //Camera may not support Sunapi.
                device.SupportSunapi = false;
                // These two flags route the device through the non-SUNAPI login path.
                device.SupportSunapiStatus = SunapiVersionStatus.Unknown;

                DelegateCallback3RemoteDeviceAndStringAndObject loginCallback = UpdateInfo;
                device.LoginAsync(loginCallback);
            }
        }

        /// <summary>
        /// Callback after the init CGI status query. On exact Success, a device flagged as having
        /// no password is registered immediately. Otherwise it is logged in and routed to
        /// UpdateLoginInfoSunapi. Any result other than Success takes neither branch.
        /// </summary>
        private void GetInitCgi(RemoteDevice device, String resultMessage, Object arg)
        {
            if (resultMessage.Equals("Success"))
            {
                if (device.IsNoPassword)
                {
                    //Regist Camera.
                    RemoteDevice newdev = null;
                    device.Network.MacAddress = device.Network.MacAddress.ToUpper();
                    if (deviceManager.AddDevice(device.DeviceName, device.ModelType, device.Network.IPAddress + "_unknown", ref newdev) == IDeviceFunction.FunctionErrorCode.Success)
                    {
                        newdev.ModelType = device.ModelType;
                        newdev.DeviceName = device.DeviceName;
                        newdev.Network.IPAddress = device.Network.IPAddress;
                        newdev.IsSupportIpInstall = true;
                        newdev.IsNoPassword = true;
                        newdev.NetworkMode = device.NetworkMode;
                        newdev.Network.MacAddress = device.Network.IPAddress + "_unknown";
                        newdev.Network.Gateway = device.Network.Gateway;
                        newdev.Network.SubnetMask = device.Network.SubnetMask;
                        newdev.Port = device.Port;
                        newdev.Network.Http = device.Network.Http;
                        newdev.Network.Https = device.Network.Https;
                        newdev.Network.Rtsp = device.Network.Rtsp;
                        newdev.UserName = device.UserName;
                        newdev.Password = device.Password;
                        newdev.LoginStatus = device.LoginStatus;
                        newdev.DeviceProtocol = device.DeviceProtocol;
                        newdev.FirmwareVersion = device.FirmwareVersion;
                        newdev.MotionBoardVersion = device.MotionBoardVersion;
                        newdev.IspVersion = device.IspVersion;
                        newdev.SerialNumber = device.SerialNumber;

                        newdev.SupportSunapi = true;
                        newdev.SupportSunapiStatus = device.SupportSunapiStatus;

                        // No-password devices are added to the main list without a login being
                        // queued, unlike the other registration paths.
                        mainform.AddRadListViewItem(newdev);
                        SetResult(device.Network.IPAddress, resultMessage);
                    }
                }
                else
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject loginCallback = UpdateLoginInfoSunapi;
                    device.LoginAsync(loginCallback);
                }
            }
        }
        
        /// <summary>
        /// Callback after the non-SUNAPI login. On success it requests network settings for
        /// UpdateNetwork; on failure the login message is written to the row.
        /// </summary>
        public void UpdateInfo(RemoteDevice device, String resultMessage, Object arg)
        {
            if (resultMessage.Equals("Success"))
            {
                DelegateCallback3RemoteDeviceAndStringAndObject getNetworkCallback = UpdateNetwork;
                // When the device reports NoSupport for network queries and has an IP, the probed
                // device itself is added to the main list and logged in, without going through
                // AddDevice.
                if (device.GetNetwork(getNetworkCallback) == IDeviceFunction.FunctionErrorCode.NoSupport && !device.Network.IPAddress.Equals(""))
                {
                    mainform.AddRadListViewItem(device);
                    ThreadPool.QueueUserWorkItem(mainform.LoginAsyncSender, device);
                }
            }
            else
            {
                SetResult(device.Network.IPAddress, resultMessage);
            }
        }

        /// <summary>
        /// Final step for devices whose network settings were fetched. It registers a device by
        /// upper-cased MAC, copies the probed fields onto it, shows it in the main list, queues its
        /// login and reports the result.
        /// </summary>
        public void UpdateNetwork(RemoteDevice device, String resultMessage, Object arg)
        {
            RemoteDevice newdev = null;

            device.Network.MacAddress = device.Network.MacAddress.ToUpper();

            IDeviceFunction.FunctionErrorCode result = deviceManager.AddDevice(device.DeviceName, device.ModelType, device.Network.MacAddress, ref newdev);
            if (result != IDeviceFunction.FunctionErrorCode.Success)
            {
                // AlreadyExist is reported as Already Exist; any other non-success code is
                // reported as Fail.
                if (result == IDeviceFunction.FunctionErrorCode.AlreadyExist)
                    SetResult(device.Network.IPAddress, "Already Exist");
                else
                    SetResult(device.Network.IPAddress, "Fail");
                return;
            }

            newdev.ModelType = device.ModelType;
            newdev.DeviceName = device.DeviceName;
            newdev.Network.IPAddress = device.Network.IPAddress;
            newdev.IsSupportIpInstall = device.IsSupportIpInstall;
            newdev.NetworkMode = device.NetworkMode;
            newdev.Network.MacAddress = device.Network.MacAddress;
            newdev.Network.Gateway = device.Network.Gateway;
            newdev.Network.SubnetMask = device.Network.SubnetMask;
            newdev.Port = device.Port;
            newdev.Network.Http = device.Network.Http;
            newdev.Network.Https = device.Network.Https;
            newdev.Network.Rtsp = device.Network.Rtsp;
            newdev.UserName = device.UserName;
            newdev.Password = device.Password;
            newdev.LoginStatus = device.LoginStatus;
            newdev.DeviceProtocol = device.DeviceProtocol;
            newdev.FirmwareVersion = device.FirmwareVersion;
            newdev.MotionBoardVersion = device.MotionBoardVersion;
            newdev.IspVersion = device.IspVersion;
            newdev.SerialNumber = device.SerialNumber;

            newdev.SupportSunapi = device.SupportSunapi;
            newdev.SupportSunapiStatus = device.SupportSunapiStatus;

            // A device with no name or no IP returns here, before the main list, the login queue
            // or the row's Result are touched.
            if(newdev.DeviceName.Equals("") || newdev.Network.IPAddress.Equals(""))
            {
                return;
            }

            mainform.AddRadListViewItem(newdev);
            ThreadPool.QueueUserWorkItem(mainform.LoginAsyncSender, newdev);
            SetResult(device.Network.IPAddress, resultMessage);
        }

        private void ButtonCloseClick(object sender, EventArgs e)
        {
            Close();
        }
        
        /// <summary>
        /// Stops the send timer so no tick runs after the form begins closing.
        /// </summary>
        private void FormClose()
        {
            if (timer1.Enabled)
                timer1.Stop();
        }

        /// <summary>
        /// Empties both the dictionary and the list view, so the next Include starts from nothing.
        /// </summary>
        private void ButtonClearClick(object sender, EventArgs e)
        {
            deviceRegisterList.Clear();
            radListView.Items.Clear();
        }
        
        private void Timer1Tick(object sender, EventArgs e)
        {
            SendRequest();
        }
       
        private void DeviceRegisterAdvance_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormClose();
        }
        
        /// <summary>
        /// Writes a result text into the Result cell of the row whose IP matches. When called off
        /// the UI thread it re-invokes itself through the form, and only the first matching row is
        /// updated.
        /// </summary>
        private void SetResult(String ip, String result)
        {
            try
            {
                if (radListView.InvokeRequired)
                {
                    StringArgReturningVoidDelegate d = new StringArgReturningVoidDelegate(SetResult);
                    this.Invoke(d, new object[] { ip, result });
                }
                else
                {
                    foreach (Telerik.WinControls.UI.ListViewDataItem item in radListView.Items)
                    {
                        if (item[0] != null && item[0].ToString().Equals(ip))
                        {
                            // Each IP has only one row, because rows are rebuilt from a dictionary
                            // keyed by IP.
                            item[6] = result;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// KeyPreview is enabled on the form, so Escape closes it whichever control has focus.
        /// </summary>
        private void DeviceRegisterAdvance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
