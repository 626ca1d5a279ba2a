/*
 * Manually registers one or more network devices, from a model choice, a start and end IPv4
 * address and the connection settings, into the shared device manager and the main window's list.
 * The Register button validates the form, enumerates the addresses into a list, builds one device
 * object per address and starts an asynchronous probe for each one not already known. Each probe's
 * callback chooses the next step (an init check, a login, a network query), and registration
 * happens inside a callback through DeviceManagerSingleton.AddDevice, followed by
 * MainForm.AddRadListViewItem. startIP, endIP and ips are filled by CheckIPRange and MakeIPRange
 * and read later in the same click, so those calls must run before GetIP.
 */
#region Using Directives

using IP_Installer.Common;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;

using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace IP_Installer.UI.Main_Button_Function.DeviceRegister
{
    /// <summary>
    /// Manually add devices to the device list
    /// </summary>
    public partial class DeviceRegister : Form
    {
        /// <summary>
        /// The process-wide device manager; the duplicate check reads its DeviceList and every
        /// successful registration goes through its AddDevice.
        /// </summary>
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;

        /// <summary>
        /// The owning main window, which receives each registered device for display and for the
        /// follow-up login, and is passed on to the advanced and import dialogs.
        /// </summary>
        private MainForm mainform = null;
        /// <summary>
        /// Four address bytes parsed by CheckIPRange from the start box; MakeIPRange reads them
        /// right after the check.
        /// </summary>
        private byte[] startIP = null;
        /// <summary>
        /// Four address bytes of the end box, set together with startIP.
        /// </summary>
        private byte[] endIP = null;

        /// <summary>
        /// Holds the import dialog only while it is shown modally; it is reset to null once the
        /// dialog closes.
        /// </summary>
        private ImportDeviceRegister importDeviedlg = null;

        /// <summary>
        /// Rebuilt by each MakeIPRange call, so GetIP indexes are valid only for the count that
        /// call returned.
        /// </summary>
        private System.Collections.Generic.List<IPAddress> ips = null; // enumerated block of ips

        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceRegister(MainForm form)
        {
            // Stored before anything else so that later callbacks and child dialogs have a main
            // window to report to.
            this.mainform = form;
            // Controls exist only after InitializeComponent, so translation, filling the combo box
            // and the event subscription below all depend on it running first.
            InitializeComponent();
            TranslateFormLanguage();
            AddComboBoxModelName();
            // Every edit of the start address is copied into the end box, so a single-address
            // registration needs only the start typed in.
            CustomTextBox_IP.txtIpBox.TextChanged += this.ChangeEndIP;
        }

        /// <summary>
        /// Overwrites the end box with the whole start text, which also discards any end address
        /// typed before the start is changed again.
        /// </summary>
        public void ChangeEndIP(object sender, EventArgs e)
        {
            CustomTextBox_IPEnd.Text = CustomTextBox_IP.Text;
        }

        private void AddComboBoxModelName()
        {
            // The model names offered here are the strings later passed to
            // RemoteDevice.DeviceFactory, so they must match what the factory recognises.
            System.Collections.Generic.List<string> supportModelList = deviceManager.GetSupportModelList();
            foreach(string model in supportModelList)
                comboBoxModelName.Items.Add(model.ToString());

            // Only a list with more than one entry gets a default selection; with zero or one
            // entry nothing is selected and ButtonRegisterClick returns until the user picks a
            // model.
            if (supportModelList.Count > 1)
            {
                comboBoxModelName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Runs the checks in screen order and stops at the first failure, showing exactly one
        /// translated warning; the password is not checked and may be empty.
        /// </summary>
        private bool CheckControlValidation()
        {
            if(!CheckIPRange())
                return false;

            // The HTTP box is checked only for emptiness; its KeyPress handler limits typed input
            // to digits and backspace.
            if(textBoxHttpPort.Text == "")
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please Input HTTP Port"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            int httpsPort;
            // The HTTPS box has no key filter, so it is the one port that is validated by actually
            // parsing it as an integer.
            if(!int.TryParse(textBoxHttpsPort.Text, out httpsPort))
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please Input HTTPS Port"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if(textBoxDevicePort.Text == "")
            {
                if(comboBoxModelName.SelectedItem != null)
                {
                    // The wording follows the same "Recorder" test that
                    // ComboBoxModelNameSelectedIndexChanged uses to choose the default port.
                    if(comboBoxModelName.SelectedItem.ToString().Contains("Recorder"))
                        MessageBox.Show(MultilingualOperation.GetTransText("Please Input Device Port"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    else
                        MessageBox.Show(MultilingualOperation.GetTransText("Please Input VNP Port"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // With no model selected no message appears but the check still fails;
                // ButtonRegisterClick already returns earlier in that case.
                return false;
            }

			if(textBoxID.Text == "")
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please Input ID"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Besides validating, this fills startIP and endIP as a side effect, which MakeIPRange
        /// relies on.
        /// </summary>
        private bool CheckIPRange()
        {
            if(!CustomTextBox_IP.IsValid())
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please Input Start IP Address"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if(!CustomTextBox_IPEnd.IsValid())
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please Input End IP Address"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // IsValid has passed for both boxes before these Parse calls, and GetAddressBytes
            // yields four bytes for an IPv4 address, which the indexing below assumes.
            startIP = IPAddress.Parse(CustomTextBox_IP.Text).GetAddressBytes();
            endIP = IPAddress.Parse(CustomTextBox_IPEnd.Text).GetAddressBytes();

            if ((startIP[0] != endIP[0]) || (startIP[1] != endIP[1]) || (startIP[2] != endIP[2]))
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please Input End IP like this") + " -> "+startIP[0]+"."+startIP[1]+"."+startIP[2]+".xxx ", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false; 
            }

            return true;
        }

        /// <summary>
        /// Returns how many addresses were enumerated into ips, or 0 when the range is invalid, in
        /// which case ButtonRegisterClick's loop does nothing.
        /// </summary>
        private int MakeIPRange()
        {
            // Runs the range check a second time, which also reparses both boxes into startIP and
            // endIP.
            if(!CheckIPRange())
                return 0;

            // A reversed last octet (end below start) yields an empty range rather than a warning.
            if(endIP[3] < startIP[3])
                return 0;

            // Because the first three octets already match, three factors are 1 and the product is
            // just the size of the last-octet span: start .10 and end .12 give (12 - 10) + 1 = 3.
            int total = 1;
            for(int i = 0; i < 4; i++)
                total *= (endIP[i] - startIP[i]) + 1;

            // The computed total is used as the list capacity, so the list is built without
            // resizing.
            ips = new System.Collections.Generic.List<IPAddress>(total);

            // With equal leading octets the three outer loops run once each, and the inner loop
            // adds .10, .11, .12 in ascending order for the example above.
            for(int i1 = startIP[0]; i1 <= endIP[0]; i1++)
            {
                for(int i2 = startIP[1]; i2 <= endIP[1]; i2++)
                {
                    for(int i3 = startIP[2]; i3 <= endIP[2]; i3++)
                    {
                        for(int i4 = startIP[3]; i4 <= endIP[3]; i4++)
                            ips.Add(new IPAddress(new byte[] { (byte)i1, (byte)i2, (byte)i3, (byte)i4 }));
                    }
                }
            }
            // Equals ips.Count, so the caller can index GetIP from 0 to total - 1.
            return total;
        }

        /// <summary>
        /// Converts the enumerated address back to dotted text, the form
        /// RemoteDevice.Network.IPAddress holds and the duplicate check compares.
        /// </summary>
        private string GetIP(int index)
        {
            return ips[index].ToString();
        }

        /// <summary>
        /// Register device
        /// </summary>
        private void ButtonRegisterClick(object sender, EventArgs e)
        {
            // Without a model there is no factory name to build devices from, so the click does
            // nothing.
            if(comboBoxModelName.SelectedItem == null)
                return;

            if(!CheckControlValidation())
                return;

            // Validation has already passed, so a 0 here can only come from a reversed last octet.
            int total = MakeIPRange();
            bool isExist = false;

            // Probes are only started here, one per address, without waiting; results arrive later
            // through the callbacks, possibly after this loop ends.
            for(int i = 0; i < total; i++)
            {
                // A fresh device object per address; a null result means the factory does not know
                // the model and that address is skipped.
                RemoteDevice newDevice = RemoteDevice.DeviceFactory(comboBoxModelName.SelectedItem.ToString());

                isExist = false;

                if(newDevice != null)
                {
                    // The stored model type is the combo text passed through
                    // ConvertProtocol.RemoveElmebexString, so it can differ from the displayed
                    // name.
                    newDevice.ModelType = Common.ConvertProtocol.RemoveElmebexString(comboBoxModelName.SelectedItem.ToString());

                    newDevice.Network.IPAddress = GetIP(i);
                    // Parsing here relies on the earlier emptiness checks and on the digit-only
                    // key filters for the HTTP and device port boxes.
                    newDevice.Network.Http = int.Parse(textBoxHttpPort.Text);
                    newDevice.Network.Https = int.Parse(textBoxHttpsPort.Text);
                    newDevice.Port = int.Parse(textBoxDevicePort.Text);
                    newDevice.UserName = textBoxID.Text;
                    newDevice.Password = textBoxPassword.Text;

                    // Every new device starts out marked as supporting SUNAPI;
                    // UpdateLoginInfoSunapi clears this only if the first login fails.
                    newDevice.SupportSunapi = true;
                    newDevice.SupportSunapiStatus = CommonEnum.SunapiVersionStatus.Support;

                    // An address counts as already registered only when both its IP text and HTTP
                    // port match an existing entry; the same IP with another HTTP port is probed
                    // again.
                    foreach(var item in deviceManager.DeviceList)
                    {
                        if((item.Value != null) && item.Value.Network.IPAddress.Equals(newDevice.Network.IPAddress) == true)
                        {
                            if(item.Value.Network.Http.Equals(newDevice.Network.Http))
                            {
                                isExist = true;
                                break;
                            }
                        }
                    }

                    if(!isExist)
                    {
                        // Only the DeviceNvr2 and DeviceShr protocols skip the init-status check;
                        // every other protocol goes through GetInitCgi first.
                        if((newDevice.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNvr2)) || (newDevice.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceShr)))
                        {
                            // A recorder logs in without the init check; UpdateLoginInfoSunapi then adds it.
                            newDevice.DeviceID = DeviceManagerSingleton.GetNewID();
                            newDevice.LoginAsync(new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateLoginInfoSunapi));
                        }
                        else
                        {
                            // The init-status result decides between registering an unprotected
                            // device directly and logging in.
                            DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(this.GetInitCgi);
                            newDevice.GetinitCgiStatus(callback);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DeviceRegister Form Close
        /// </summary>
        private void ButtonCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Callback for GetinitCgiStatus; a device reporting no password is registered at once
        /// without logging in, and any other outcome, including a failed check, falls through to a
        /// login.
        /// </summary>
        private void GetInitCgi(RemoteDevice device, string resultMessage, object arg)
        {
            if(resultMessage.Equals("Success"))
            {
                if(device.IsNoPassword == true)
                {
                    RemoteDevice findDevice = null;

                    device.Network.MacAddress = device.Network.MacAddress.ToUpper();

                    // Fields are copied only when AddDevice reports Success; otherwise nothing is
                    // added to the list view.
                    if(deviceManager.AddDevice(device.DeviceName, device.ModelType, (device.Network.IPAddress + "_unknown"), ref findDevice) == IDeviceFunction.FunctionErrorCode.Success)
                    {
                        findDevice.ModelType = device.ModelType;
                        findDevice.DeviceName = device.DeviceName;
                        findDevice.Network.IPAddress = device.Network.IPAddress;
                        // These two flags and SupportSunapi are forced to true rather than copied
                        // from the probed device.
                        findDevice.IsSupportIpInstall = true;
                        findDevice.IsNoPassword = true;
                        findDevice.NetworkMode = device.NetworkMode;
                        findDevice.Network.MacAddress = (device.Network.IPAddress + "_unknown");
                        findDevice.Network.Gateway = device.Network.Gateway;
                        findDevice.Network.SubnetMask = device.Network.SubnetMask;
                        findDevice.Port = device.Port;
                        findDevice.Network.Http = device.Network.Http;
                        findDevice.Network.Https = device.Network.Https;
                        findDevice.Network.Rtsp = device.Network.Rtsp;
                        findDevice.UserName = device.UserName;
                        findDevice.Password = device.Password;
                        findDevice.LoginStatus = device.LoginStatus;
                        findDevice.DeviceProtocol = device.DeviceProtocol;
                        findDevice.FirmwareVersion = device.FirmwareVersion;
                        findDevice.MotionBoardVersion = device.MotionBoardVersion;
                        findDevice.IspVersion = device.IspVersion;
                        findDevice.SerialNumber = device.SerialNumber;
                        findDevice.SupportSunapi = true;
                        findDevice.SupportSunapiStatus = device.SupportSunapiStatus;

                        // No background login is queued for an unprotected device, unlike the
                        // other registration paths.
                        mainform.AddRadListViewItem(findDevice);
                    }
                }
                else
                {
                    // The login result continues in UpdateLoginInfoSunapi; IsUpdate is set only
                    // after the login has been started.
                    device.LoginAsync(new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateLoginInfoSunapi));
                    device.IsUpdate = true;
                }
            }

            else
            {
                // A failed init check still tries a normal login, so the device can be registered
                // even when that check fails.
                device.LoginAsync(new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateLoginInfoSunapi));
                device.IsUpdate = true;
            }
        }

        /// <summary>
        /// Login callback: on success an NVR is registered directly by MAC, other models first
        /// fetch network settings, and on failure the device is retried as non-SUNAPI.
        /// </summary>
        public void UpdateLoginInfoSunapi(RemoteDevice device, string resultMessage, object arg)
        {
            if(resultMessage.Equals("Success"))
            {
                // The NVR test runs on ModelType, which was derived from the combo text in
                // ButtonRegisterClick.
                if(device.ModelType.Contains("NVR"))
                {
                    RemoteDevice findDevice = null;

                    // MAC addresses are uppercased before use as the device manager key, so the
                    // same MAC in any letter case maps to one entry.
                    device.Network.MacAddress = device.Network.MacAddress.ToUpper();

                    if(deviceManager.AddDevice(device.DeviceName,device.ModelType,device.Network.MacAddress,ref findDevice) == IDeviceFunction.FunctionErrorCode.Success)
                    {
                        findDevice.ModelType = device.ModelType;
                        findDevice.DeviceName = device.DeviceName;
                        findDevice.Network.IPAddress = device.Network.IPAddress;
                        findDevice.IsSupportIpInstall = device.IsSupportIpInstall;
                        findDevice.NetworkMode = device.NetworkMode;
                        findDevice.Network.MacAddress = device.Network.MacAddress;
                        findDevice.Network.Gateway = device.Network.Gateway;
                        findDevice.Network.SubnetMask = device.Network.SubnetMask;
                        findDevice.Port = device.Port;
                        findDevice.Network.Http = device.Network.Http;
                        findDevice.Network.Https = device.Network.Https;
                        findDevice.Network.Rtsp = device.Network.Rtsp;
                        findDevice.UserName = device.UserName;
                        findDevice.Password = device.Password;
                        findDevice.LoginStatus = device.LoginStatus;
                        findDevice.DeviceProtocol = device.DeviceProtocol;
                        findDevice.FirmwareVersion = device.FirmwareVersion;
                        findDevice.MotionBoardVersion = device.MotionBoardVersion;
                        findDevice.IspVersion = device.IspVersion;
                        findDevice.SerialNumber = device.SerialNumber;
                        findDevice.SupportSunapi = device.SupportSunapi;
                        findDevice.SupportSunapiStatus = device.SupportSunapiStatus;

                        // An NVR that returned no name is still listed, under a placeholder name.
                        if(findDevice.DeviceName.Equals(""))
                            findDevice.DeviceName = "Offline NVR";

                        mainform.AddRadListViewItem(findDevice);
                        // The follow-up login is queued on the thread pool so this callback
                        // returns without waiting for it.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(mainform.LoginAsyncSender), findDevice);
                    }
                }
                else
                {
                    // Non-NVR devices need their network settings before they can be keyed by MAC;
                    // registration continues in UpdateNetwork.
                    DelegateCallback3RemoteDeviceAndStringAndObject callProcess = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateNetwork);
                    device.GetNetwork(callProcess);
                }
            }

            else
            {
                // The SUNAPI flags set in ButtonRegisterClick are cleared before the second login
                // attempt, which reports to UpdateInfo instead.
                device.SupportSunapi = false;
                device.SupportSunapiStatus = CommonEnum.SunapiVersionStatus.Unknown;

                DelegateCallback3RemoteDeviceAndStringAndObject callInfo = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateInfo);
                device.LoginAsync(callInfo);
            }
        }

        /// <summary>
        /// Second-chance login for devices whose first login failed; if this one fails too, nothing
        /// further happens and the address is not registered.
        /// </summary>
        public void UpdateInfo(RemoteDevice device, string resultMessage, object arg)
        {
            if(resultMessage.Equals("Success"))
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callProcess = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateNetwork);
                // When the device cannot report network settings it is listed as-is, without going
                // through AddDevice, and a login is queued for it.
                if(device.GetNetwork(callProcess) == IDeviceFunction.FunctionErrorCode.NoSupport)
                {
                    mainform.AddRadListViewItem(device);
                    ThreadPool.QueueUserWorkItem(new WaitCallback(mainform.LoginAsyncSender), device);
                }
            }
        }

        /// <summary>
        /// Final step for devices that returned network settings; resultMessage is not checked, so
        /// whatever MAC and settings the device holds are used.
        /// </summary>
        public void UpdateNetwork(RemoteDevice device, string resultMessage, object arg)
        {
            RemoteDevice tempDevice = null;

            device.Network.MacAddress = device.Network.MacAddress.ToUpper();

            // The returned tempDevice is the entry held by the device manager, and the probed
            // device's values are copied into it.
            if(deviceManager.AddDevice(device.DeviceName,device.ModelType,device.Network.MacAddress,ref tempDevice) == IDeviceFunction.FunctionErrorCode.Success)
            {
                tempDevice.ModelType = device.ModelType;
                tempDevice.DeviceName = device.DeviceName;
                tempDevice.Network.IPAddress = device.Network.IPAddress;
                tempDevice.IsSupportIpInstall = device.IsSupportIpInstall;
                tempDevice.NetworkMode = device.NetworkMode;
                tempDevice.Network.MacAddress = device.Network.MacAddress;
                tempDevice.Network.Gateway = device.Network.Gateway;
                tempDevice.Network.SubnetMask = device.Network.SubnetMask;
                tempDevice.Port = device.Port;
                tempDevice.Network.Http = device.Network.Http;
                tempDevice.Network.Https = device.Network.Https;
                tempDevice.Network.Rtsp = device.Network.Rtsp;
                tempDevice.UserName = device.UserName;
                tempDevice.Password = device.Password;
                tempDevice.LoginStatus = device.LoginStatus;
                tempDevice.DeviceProtocol = device.DeviceProtocol;
                tempDevice.FirmwareVersion = device.FirmwareVersion;
                tempDevice.MotionBoardVersion = device.MotionBoardVersion;
                tempDevice.IspVersion = device.IspVersion;
                tempDevice.SerialNumber = device.SerialNumber;
                tempDevice.SupportSunapi = device.SupportSunapi;
                tempDevice.SupportSunapiStatus = device.SupportSunapiStatus;

                // A device with an empty name stays in the device manager but is neither shown in
                // the list view nor logged in.
                if (tempDevice.DeviceName.Equals("")) return;

                mainform.AddRadListViewItem(tempDevice);
                ThreadPool.QueueUserWorkItem(new WaitCallback(mainform.LoginAsyncSender), tempDevice);
            }
        }

        /// <summary>
        /// Restrict HTTP Port to numbers only
        /// </summary>
        private void TextBoxHttpPortKeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key that is not a numeric character or backspace (code 8) is swallowed before it
            // reaches the box.
            if(!(Char.IsNumber(e.KeyChar)) & (e.KeyChar != 8))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Restrict Device Port to numbers only
        /// </summary>
        private void TextBoxDevicePortKeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as the HTTP port; the box also holds at most five characters.
            if(!(Char.IsNumber(e.KeyChar)) & (e.KeyChar != 8))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Picking a model overwrites any typed device port: 554 for names containing "Recorder",
        /// 4520 for all others including the DVR and Decoder cases.
        /// </summary>
        private void ComboBoxModelNameSelectedIndexChanged(object sender, EventArgs e)
        {
            if(comboBoxModelName.SelectedItem != null && comboBoxModelName.SelectedItem.ToString().Contains("Recorder"))
                this.textBoxDevicePort.Text = "554";
            
            else if(comboBoxModelName.SelectedItem != null && comboBoxModelName.SelectedItem.ToString().Contains("DVR"))
                this.textBoxDevicePort.Text = "4520";

            else if(comboBoxModelName.SelectedItem != null && comboBoxModelName.SelectedItem.ToString().Contains("Decoder"))
                this.textBoxDevicePort.Text = "4520";

            else
                this.textBoxDevicePort.Text = "4520";
        }

        #region Translate Language
        /// <summary>
        /// Replaces every designer caption, including the placeholder window title, with translated
        /// text, so captions should be changed through the translation keys here.
        /// </summary>
        private void TranslateFormLanguage()
        {
            this.Label_ModelName.Text = MultilingualOperation.GetTransText("Model Name");
            this.Label_IPAddressStart.Text = MultilingualOperation.GetTransText("Start");
            this.Label_IPAddressEnd.Text = MultilingualOperation.GetTransText("End");
            this.Label_HttpPort.Text = MultilingualOperation.GetTransText("HTTP") + " " + MultilingualOperation.GetTransText("Port");
            this.Label_HttpsPort.Text = MultilingualOperation.GetTransText("HTTPS") + " " + MultilingualOperation.GetTransText("Port");
            this.Label_DevicePort.Text = MultilingualOperation.GetTransText("Device") + " " + MultilingualOperation.GetTransText("Port");
            this.Label_ID.Text = MultilingualOperation.GetTransText("ID");
            this.Label_Password.Text = MultilingualOperation.GetTransText("Password");
            this.labelIPRange.Text = MultilingualOperation.GetTransText("IP Address") + " " + MultilingualOperation.GetTransText("Range");

            this.Button_Register.Text = MultilingualOperation.GetTransText("Register");
            this.Button_Cancel.Text = MultilingualOperation.GetTransText("Close");
            // The translation key is "Advanced" while the designer caption reads "Advance"; only
            // the translated text is shown at run time.
            this.buttonAdvance.Text = MultilingualOperation.GetTransText("Advanced");

            this.Text = MultilingualOperation.GetTransText("Manually Add Device ");
        }
        #endregion Translate Language

        private void ButtonAdvanceClick(object sender, EventArgs e)
        {
            // The advanced dialog gets the same main window, so devices it adds report to the same
            // list.
            DeviceRegisterAdvance advancedlg = new DeviceRegisterAdvance(mainform);
            advancedlg.StartPosition = FormStartPosition.CenterParent;
            advancedlg.ShowDialog();
        }

        /// <summary>
        /// Shown modally, so the field is non-null only while the import dialog is open.
        /// </summary>
        private void buttonImportCSV_Click(object sender, EventArgs e)
        {
            importDeviedlg = new ImportDeviceRegister(mainform);
            importDeviedlg.StartPosition = FormStartPosition.CenterParent;
            importDeviedlg.ShowDialog();
            importDeviedlg = null;
        }

        /// <summary>
        /// The form has KeyPreview enabled, so Escape closes it even when a text box or the combo
        /// box has focus.
        /// </summary>
        private void DeviceRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
