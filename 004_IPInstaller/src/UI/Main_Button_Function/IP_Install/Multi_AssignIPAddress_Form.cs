/*
 * Lets the user give new network settings to several discovered devices at once, either as a run
 * of static addresses or as DHCP, and shows the progress per device in a list view. The
 * constructor fills one row per MAC that supports IP install and queues each MAC, so a 100 ms
 * queue timer first asks every device for its DNS settings. Preview fills each row with its new
 * IP, subnet, gateway and port, and marks a yellow background where that address seems taken.
 * Apply resets the run, asks every device for a nonce and starts a 3 second check timer that keeps
 * queueing unfinished rows, which the queue timer sends one by one as IP-setting requests. Replies
 * from the nonce and IP-setting listeners come back through Invoke and change each row's Result
 * text, which the check timer reads to decide when the run is over.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using IP_Installer.userControl;
using static IP_Installer.Common.NetworkUtility;
using IP_Installer.CommonEnum;

namespace IP_Installer.UI.Main_Button_Function.IP_Install
{
    /// <summary>
    /// Multi 할당폼
    /// </summary>
    public partial class Multi_AssignIPAddress_Form : Form
    {
        #region Private Fields

        /// <summary>
        /// Set by Apply and never cleared in this form; until it is set, OnInstalled ignores every
        /// IP-setting reply.
        /// </summary>
        private bool _okButton;
        /// <summary>
        /// Number of rows in the list, that is MACs that support IP install. It is used as the
        /// index of the last device when the end of the static range is worked out.
        /// </summary>
        private int _deviceCount;
        /// <summary>
        /// First device added to the list. Its settings fill the input boxes when a radio button is
        /// clicked, and its SUNAPI support is passed to the preview validation; it stays null when
        /// no device is listed.
        /// </summary>
        private RemoteDevice _device;
        private DeviceProtocolType _protocolType;
        private int totalCount;      // 전체 개수
        private int successCount;    // 성공 개수
        private int failCount;       // 실패 개수
        /// <summary>
        /// Set only after a preview has run through every row; the check timer will not queue
        /// static requests while it is false, and each end of a run clears it so the next Apply
        /// needs a fresh preview.
        /// </summary>
        private bool IsBtnSimulate;     // Simulate button click
        /// <summary>
        /// Sends the IP-setting requests and raises IpSettingProtocol_OnReceiveMessage for each
        /// reply once Apply has started listening.
        /// </summary>
        private IPSettingProtocol ipSettingProtocol;
        /// <summary>
        /// Sends the nonce request on Apply and raises Discovery_OnReceiveMessage for each device
        /// that answers.
        /// </summary>
        private DiscoveryProtocol Discovery;
        /// <summary>
        /// Static, so it is shared by every instance of this form; each constructor replaces it
        /// with a new empty queue.
        /// </summary>
        private static Queue<string> IPSettingQueue;
        private bool isDnsDHCP;
        /// <summary>
        /// Kept only so button1 can call back into the main window.
        /// </summary>
        private MainForm _mainForm;
        /// <summary>
        /// Number of check-timer ticks in the current run that still found a pending row; the run
        /// ends when it reaches 6.
        /// </summary>
        private int repeat;
        /// <summary>
        /// Shared device store that every lookup by MAC and every IP change in this form goes
        /// through.
        /// </summary>
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;


        #endregion Private Fields

        /// <summary>
        /// Called from the constructor, DHCPIPChange and StaticIPChange. The lock pairs with
        /// DequeueData so adding and taking never touch the queue at the same time.
        /// </summary>
        private void EnqueueData(string mac) // 큐에 데이터 넣기 (thread-safe)
        {
            lock (queueLock)
            {
                IPSettingQueue.Enqueue(mac);
            }
        }

        /// <summary>
        /// Returns null on an empty queue rather than throwing, so QueueTimer_Tick can poll every
        /// 100 ms and just return when there is no work.
        /// </summary>
        private string DequeueData() // 큐에서 데이터 꺼내기 (thread-safe)
        {
            lock (queueLock)
            {
                if (IPSettingQueue.Count > 0)
                {
                    return IPSettingQueue.Dequeue();
                }
                return null;
            }
        }

        /// <summary>
        /// Runs on every text change in the start-IP box, but only in static mode. It works out the
        /// last address of the range by asking GetIPAddress for index _deviceCount - 1; any range
        /// error appears as a message box while the user types.
        /// </summary>
        public void ChangeEndIP(object sender, System.EventArgs e)
        {
            if (RadioButton_IPManual.Checked)
            {
                string stcIP = "";
                GetIPAddress(_deviceCount - 1, CustomTextBox_StartIP.Text, out stcIP);
            }
        }

        //Total, Success, Fail Count 대입
        private void SetToolStripStateCount()
        {
            // Rebuilds the whole status text from the three counters using translated labels, so
            // any suffix added after it, such as the preview progress, is dropped on the next
            // call.
            this.toolStripState.Text = string.Format("{0} : {1}, {2} : {3}, {4} : {5}",
                MultilingualOperation.GetTransText("Total"), totalCount,
                MultilingualOperation.GetTransText("Success"), successCount,
                MultilingualOperation.GetTransText("Fail"), failCount);
        }

        #region Constructors

        /// <summary>
        /// The MAC list comes from the main form. MACs whose device does not support IP install get
        /// no row and are not queued, but they still count in Total and stay in _macList.
        /// </summary>
        public Multi_AssignIPAddress_Form(List<string> macList, MainForm mainForm)
        {
            // The translation must follow InitializeComponent, because it overwrites the texts set
            // by the designer.
            InitializeComponent();
            TranslateFormLanguage();

            // Owner draw is needed so ListView_DrawSubItem can paint the yellow background that
            // the preview stores in a sub-item's Tag; every other cell is left to default drawing.
            listViewMultiIP.OwnerDraw = true; // 색상 사용 시 OwnerDraw 설정
            listViewMultiIP.DrawSubItem += new DrawListViewSubItemEventHandler(ListView_DrawSubItem);
            listViewMultiIP.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(ListView_DrawColumnHeader);

            // The queue must exist before the timer starts and before the loop below enqueues
            // MACs.
            IPSettingQueue = new Queue<string>();
            // A Windows Forms timer ticks on the UI thread, so QueueTimer_Tick can touch the
            // controls directly; at 100 ms it takes at most ten queued MACs a second.
            queueTimer.Interval = 100; // 큐 처리 Timer 설정
            queueTimer.Tick += QueueTimer_Tick;
            queueTimer.Start(); // Timer 시작

            _mainForm = mainForm;
            ipSettingProtocol = new IPSettingProtocol();
            ipSettingProtocol.OnReceiveMessage += IpSettingProtocol_OnReceiveMessage;
            Discovery = new DiscoveryProtocol();
            Discovery.OnReceiveMessage += Discovery_OnReceiveMessage;
            // Hooked to the inner text box of the custom IP control, so each keystroke in the
            // start address runs ChangeEndIP.
            CustomTextBox_StartIP.txtIpBox.TextChanged += new EventHandler(ChangeEndIP);

            _deviceCount = 0;
            // Counts every MAC passed in, including those skipped below; with 5 MACs of which 2
            // lack IP install, the status shows Total 5 over 3 rows.
            totalCount = macList.Count;
            _macList = macList;

            SetToolStripStateCount();
            RemoteDevice deviceData;
            foreach (string mac in macList)
            {
                deviceManager.GetDevice(mac, out deviceData, FormType.All);
                if (deviceData.IsSupportIpInstall == true)
                {
                    // The first column is zero width in the designer and holds an empty text. Each
                    // later sub-item gets a Name so the rest of the form can find it by key, for
                    // example SubItems["Result"], instead of by position.
                    ListViewItem item = new ListViewItem("");

                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Model", Text = deviceData.DeviceName });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "MacAddress", Text = deviceData.Network.MacAddress });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "CurrentIpAddress", Text = deviceData.Network.IPAddress });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "NewIpAddress", Text = "" });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "NewSubnet", Text = "" });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "NewGateway", Text = "" });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "HttpPort", Text = deviceData.Network.Http.ToString() });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Result", Text = "" });
                    listViewMultiIP.Items.Add(item);
                    // Only the first supported device becomes _device, which later supplies the
                    // defaults for the input boxes.
                    if (_deviceCount == 0)
                    {
                        _device = deviceData;
                    }
                    _deviceCount++;
                    // Because initDns is still true, each MAC queued here makes QueueTimer_Tick
                    // ask that device for its DNS settings rather than send an IP change.
                    EnqueueData(mac);
                }
            }
        }
        #endregion Constructors

        #region Events
        /// <summary>
        /// Handles replies to the nonce request sent by Apply. A reply with an empty IP is dropped,
        /// and only nonce or information acknowledgements go on to update a row; any exception is
        /// written to the log instead of escaping the listener.
        /// </summary>
        private void Discovery_OnReceiveMessage(object obj)
        {
            try
            {
                if (obj is IPinstallerObject)
                {
                    IPinstallerObject device = (IPinstallerObject)obj;
                    if (TextUtils.ConvertCharArrayToIPAddress(device.chIP).Equals(string.Empty))
                    {
                        return;
                    }
                    if (device.nMode == (int)IPCommandType.ACK_REQUESTED_NONCE || device.nMode == (int)IPCommandType.ACK_INFORMATION)
                    {
                        GetNonceResult(device);
                    }
                }
            }
            catch (Exception e)
            {
                LogManagerSingleton.Instance.WriteTempLog("[" + Name + "]" + "[Discovery_OnReceiveMessage]" + "[Exception] " + e.ToString());
            }
        }

        /// <summary>
        /// Calls itself through Invoke when it runs on a listener thread, so the row search and
        /// text changes always happen on the UI thread.
        /// </summary>
        private void GetNonceResult(Object Object)
        {
            //새로운 thread에서 조사되는 경우는 Cross-thread operation을 수행해주어야 함.
            IPinstallerObject ip_Object = (IPinstallerObject)Object;
            try
            {
                if (listViewMultiIP.InvokeRequired == true)
                {
                    DelegateCallbackDetected d = new DelegateCallbackDetected(GetNonceResult);
                    this.listViewMultiIP.Invoke(d, new object[] { Object });
                }
                else
                {
                    // AddDevice fills this through its ref parameter; it is then read again
                    // through GetDevice so the row is only marked as a success when the store
                    // really holds the MAC.
                    RemoteDevice rdevice = null;
                    foreach (ListViewItem item in listViewMultiIP.Items)
                    {
                        if (item.SubItems["MacAddress"] != null && item.SubItems["Result"] != null)
                        {
                            string macAddress = item.SubItems["MacAddress"].Text;
                            if (!string.IsNullOrEmpty(macAddress) && macAddress.Equals(TextUtils.ConvertCharArrayToString(ip_Object.chMAC)))
                            {
                                // Only a row still waiting for its nonce is updated, so a second
                                // reply from the same device does nothing and cannot add to the
                                // fail count again.
                                if (item.SubItems["Result"].Text.Equals("Request Nonce"))
                                {
                                    deviceManager.AddDevice(ip_Object, ref rdevice);
                                    if (rdevice != null && deviceManager.GetDevice(macAddress, out rdevice, FormType.All) == FunctionErrorCode.Success)
                                    {
                                        item.SubItems["Result"].Text = "Get nonce success";
                                    }
                                    else
                                    {
                                        item.SubItems["Result"].Text = MultilingualOperation.GetTransText("Device") + " " + MultilingualOperation.GetTransText("Fail");
                                        failCount++;
                                    }
                                }
                                // Returns at the first row with the reply's MAC, whether or not
                                // that row was changed.
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogManagerSingleton.Instance.WriteTempLog("[" + Name + "]" + "[GetNonceResult]" + "[Exception] " + e.ToString());
            }
        }

        /// <summary>
        /// Turns an IP-setting reply into a call to OnInstalled on the UI thread. A DHCP or static
        /// acknowledgement counts as success; any other mode is logged and counted as a failure.
        /// Replies whose MAC the device store does not know are ignored.
        /// </summary>
        private void IpSettingProtocol_OnReceiveMessage(object obj)
        {
            RemoteDevice result;
            if (obj is IPinstallerObject)
            {
                IPinstallerObject device = (IPinstallerObject)obj;
                if (deviceManager.GetDevice(TextUtils.ConvertCharArrayToString(device.chMAC), out result, FormType.All).Equals(FunctionErrorCode.Success))
                {
                    if (device.nMode == (int)IPCommandType.ACK_SETIP_DHCP || device.nMode == (int)IPCommandType.ACK_SETIP_STATIC)
                    {
                        // The reply may arrive on a listener thread, so the call is marshalled
                        // through the list view; the return stops the same call from also running
                        // on the caller's thread.
                        if (listViewMultiIP.InvokeRequired)
                        {
                            listViewMultiIP.Invoke((MethodInvoker)(() =>
                            {
                                OnInstalled((int)ErrorCode.SUCCESS, result.Network.MacAddress);
                            }));
                            return;
                        }
                        OnInstalled((int)ErrorCode.SUCCESS, result.Network.MacAddress);
                    }
                    else
                    {
                        LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][IP Setting][Receive] Fail > nMode = {1}", this.Name, device.nMode));
                        if (listViewMultiIP.InvokeRequired)
                        {
                            listViewMultiIP.Invoke((MethodInvoker)(() =>
                            {
                                OnInstalled((int)ErrorCode.FAILED, result.Network.MacAddress);
                            }));
                            return;
                        }
                        OnInstalled((int)ErrorCode.FAILED, result.Network.MacAddress);
                    }
                }
            }
        }

        #endregion Events

        #region Private Methods

        /// <summary>
        /// Collects the IPv4 addresses of every network adapter that is up on this computer, so the
        /// range worked out in GetIPAddress can step past the host's own addresses.
        /// </summary>
        private HashSet<string> GetSystemIPs()
        {
            HashSet<string> ipSet = new HashSet<string>();

            foreach (var ni in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
                {
                    foreach (var addr in ni.GetIPProperties().UnicastAddresses)
                    {
                        if (addr.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) // IPv4만 사용
                        {
                            ipSet.Add(addr.Address.ToString());
                        }
                    }
                }
            }
            return ipSet;
        }

        private long GetIPAddress(int index, string startIP, out string resultIP)
        {
            // A part that does not parse as a number is read as 0 by the TryParse calls below.
            string[] startIPArray = startIP.ToString().Split(".".ToCharArray(), 4);
            int[] IP = new int[4];
            int.TryParse(startIPArray[0], out IP[0]);
            int.TryParse(startIPArray[1], out IP[1]);
            int.TryParse(startIPArray[2], out IP[2]);
            int.TryParse(startIPArray[3], out IP[3]);

            HashSet<string> systemIPs = GetSystemIPs(); // 시스템 IP 리스트 가져오기

            int availableCount = 0; // 중복되지 않은 IP 개수
            // When the start address belongs to the host, the range starts one higher; with index
            // 0 the result is then that next address, which is not checked against the host's
            // list.
            if (systemIPs.Contains(startIP)) // 입력한 IP가 중복되면 +1 증가
            {
                IP[3] += 1;
            }

            while (availableCount < index)
            {
                IP[3] += 1;
                if (IP[3] > 254)
                {
                    IP[3] -= 253;
                    IP[2] += 1;

                    if (IP[2] > 255)
                    {
                        IP[2] -= 255;
                        IP[1] += 1;

                        if (IP[1] > 255)
                        {
                            IP[1] -= 255;
                            IP[0] += 1;

                            if (IP[0] > 255)
                            {
                                MessageBox.Show("IP Range Error", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                resultIP = "";
                                return -1;
                            }
                        }
                    }
                }

                string currentIP = IP[0].ToString() + "." + IP[1].ToString() + "." + IP[2].ToString() + "." + IP[3].ToString();
                // Only addresses the host does not own count toward the index, so each host
                // address in the range pushes the result one place further.
                if (!systemIPs.Contains(currentIP))
                {
                    availableCount++; // 유효한 IP 개수 증가
                }
            }

            resultIP = IP[0].ToString() + "." + IP[1].ToString() + "." + IP[2].ToString() + "." + IP[3].ToString();

            return 0;
        }

        /// <summary>
        /// Checks the input boxes against the DHCP or static choice before a preview, and shows the
        /// translated error text in a warning box when the check fails.
        /// </summary>
        private bool CheckItemValidation()
        {
            string strErrorMsg;
            if (CheckControlValidation(RadioButton_IPAuto.Checked, CustomTextBox_StartIP, CustomTextBox_Gateway, CustomTextBox_Subnet, TextBox_HTTP.Text, out strErrorMsg, _protocolType, _device.IsSupportSunapi()) == false)
            {
                MessageBox.Show(MultilingualOperation.GetTransText(strErrorMsg), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills every row with the settings it will receive, in the order shown in the list, so
        /// moving rows up or down changes which device gets which address. Each row starts from the
        /// address after the previous row's result; when duplicate prevention is on, PingHelper may
        /// hand back a different address than the one asked for.
        /// </summary>
        private async Task SetListViewInfoMultiIP()
        {
            string currentIP = CustomTextBox_StartIP.Text;
            bool duplicateCheck = false;
            // The current IPs of every known device outside the selected set, so a new address
            // that matches another device is flagged even when that device does not answer a ping.
            HashSet<string> deviceIPList = GetAllDeviceIPList(); // 전체 Device의 IP 목록 가져오기

            int totalItems = listViewMultiIP.Items.Count;
            int processedItems = 0;

            try
            {
                foreach (ListViewItem item in listViewMultiIP.Items)
                {
                    RemoteDevice device;
                    string availableIp = "";

                    if (chbDuplicateIP.Checked == false)
                    {
                        availableIp = currentIP;
                    }
                    else
                    {
                        availableIp = await pingHelper.IsPingTimeoutIpAsync(currentIP);
                    }

                    // If PingHelper had to move past the asked-for address, the row is flagged as
                    // a clash, and any later device-list match flags it too.
                    bool isDuplicate = (availableIp != currentIP); // PingHelper에서 중복을 확인하여 다른 IP를 줬는지 확인
                    if (item.SubItems["MacAddress"] != null)
                    {
                        if (deviceIPList.Contains(availableIp))
                        {
                            isDuplicate = true; // PING 체크에 닿지 않아도 다른 MAC 장비랑 주소 일치 시 노란색 표시
                            duplicateCheck = true;
                        }

                        deviceManager.GetDevice(item.SubItems["MacAddress"].Text, out device, FormType.All);
                        if (item.SubItems["NewIpAddress"] != null)
                        {
                            item.SubItems["NewIpAddress"].Text = availableIp;
                            if (isDuplicate)
                            {
                                // The Color in the Tag is what ListView_DrawSubItem reads to paint
                                // the yellow cell; the null in the other branch clears a mark left
                                // by an earlier preview.
                                item.SubItems["NewIpAddress"].Tag = Color.Yellow;
                            }
                            else
                            {
                                item.SubItems["NewIpAddress"].Tag = null;
                            }
                        }

                        if (item.SubItems["NewSubnet"] != null)
                        {
                            item.SubItems["NewSubnet"].Text = CustomTextBox_Subnet.Text;
                        }

                        if (item.SubItems["NewGateway"] != null)
                        {
                            // The gateway for each row comes from GetGateway using that row's
                            // address, the subnet box and the gateway box, so rows can end up with
                            // different gateways.
                            item.SubItems["NewGateway"].Text = GetGateway(availableIp, CustomTextBox_Subnet.Text, CustomTextBox_Gateway.Text);
                        }

                        if (item.SubItems["HttpPort"] != null)
                        {
                            item.SubItems["HttpPort"].Text = TextBox_HTTP.Text;
                        }
                    }

                    // The next row starts after the address this row actually got, not after the
                    // one first asked for, so a skipped address is never given to a later row.
                    currentIP = pingHelper.IncrementIP(availableIp); // 다음 IP

                    processedItems++;
                    SetToolStripStateCount();
                    // Adds the progress to the status text, which the SetToolStripStateCount call
                    // just before it had reset.
                    toolStripState.Text += string.Format(" (Processing: {0}/{1})", processedItems, totalItems);

                    // ListView 갱신 및 UI 반영
                    item.ListView?.Invalidate(item.Bounds);
                    // Pumps waiting window messages so the row just filled and the progress text
                    // are drawn while the loop is still running.
                    Application.DoEvents();
                }

                // Reached only when every row was filled; an exception part way through leaves the
                // flag false, so Apply in static mode still asks for a preview.
                IsBtnSimulate = true;
            }
            finally
            {
                // The finally block always runs, so the duplicate label, the counters and the list
                // are brought up to date even when the loop stops early.
                Label_CheckDuplicate.Visible = duplicateCheck;
                SetToolStripStateCount();
                listViewMultiIP.Refresh();
            }
        }

        /// <summary>
        /// Builds the set of IPs owned by devices that were not passed to this form. The devices
        /// being changed are left out, so their own current addresses never count as clashes.
        /// </summary>
        private HashSet<string> GetAllDeviceIPList()
        {
            HashSet<string> deviceIPList = new HashSet<string>();

            // DeviceManagerSingleton에서 현재 저장된 Device의 IP 목록 가져오기
            foreach (KeyValuePair<string, RemoteDevice> deviceEntry in deviceManager.DeviceList)
            {
                RemoteDevice remoteDevice = deviceEntry.Value;
                if (remoteDevice != null && remoteDevice.Network != null &&
                    !string.IsNullOrEmpty(remoteDevice.Network.IPAddress) &&
                    !_macList.Contains(remoteDevice.Network.MacAddress)) // 같은 IP 의 Mac은 제외
                {
                    deviceIPList.Add(remoteDevice.Network.IPAddress);
                }
            }

            return deviceIPList;
        }

        /// <summary>
        /// Switching between DHCP and static reloads every input box from the first listed device,
        /// so any typed values are lost. The work is skipped when the list is empty.
        /// </summary>
        private void RadioButton_Click(object sender, EventArgs e)
        {
            if (_device == null)
            {
                return;
            }
            SetRadioButtonComponent();
            TextBox_HTTP.Text = _device.Network.Http.ToString();
            CustomTextBox_StartIP.Text = _device.Network.IPAddress;
            CustomTextBox_Gateway.Text = _device.Network.Gateway;
            CustomTextBox_Subnet.Text = _device.Network.SubnetMask;
            string stcIP = "";
            // Computes the last address of the range right away, which raises the range warning if
            // the reloaded start address is too high.
            GetIPAddress(_deviceCount - 1, CustomTextBox_StartIP.Text, out stcIP);
        }

        /// <summary>
        /// Runs on each check-timer tick in DHCP mode and queues again every row that has not yet
        /// succeeded, so rows that got no reply are retried on the next pass.
        /// </summary>
        private void DHCPIPChange()
        {
            RemoteDevice remoteDevice;
            foreach (ListViewItem item in listViewMultiIP.Items)
            {
                if (item.SubItems["MacAddress"] != null)
                {
                    string macAddress = item.SubItems["MacAddress"].Text;
                    deviceManager.GetDevice(macAddress, out remoteDevice, FormType.All);
                    // A row that shows the translated Success text or the literal "Set IP OK" is
                    // finished and is never sent again.
                    if (item.SubItems["Result"] != null && (item.SubItems["Result"].Text == MultilingualOperation.GetTransText("Success") || item.SubItems["Result"].Text == "Set IP OK"))
                    {
                        continue;
                    }

                    // The Contains check keeps a MAC from being queued twice while an earlier
                    // entry is still waiting.
                    if (IPSettingQueue.Count <= 0 || !IPSettingQueue.Contains(macAddress))
                    {
                        EnqueueData(macAddress);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new device object of the same protocol, carrying only what the DHCP request
        /// uses: MAC, mode, HTTP port, name, credentials, SUNAPI flags, and the nonce from the
        /// earlier reply. Any protocol not listed falls through to device_nvr2.dll. A port box that
        /// does not parse keeps the device's current HTTP port.
        /// </summary>
        private RemoteDevice SetDhcpDevice(RemoteDevice device)
        {
            RemoteDevice remoteDevice = null;

            if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam))
            {
                remoteDevice = RemoteDevice.DeviceFactory("device_ipcam.dll");
            }
            else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2))
            {
                remoteDevice = RemoteDevice.DeviceFactory("device_ipcam2.dll");
            }
            else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceShr))
            {
                remoteDevice = RemoteDevice.DeviceFactory("device_shr.dll");
            }
            else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceSpd))
            {
                remoteDevice = RemoteDevice.DeviceFactory("device_spd.dll");
            }
            else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceNWS) || device.DeviceProtocol.Equals(DeviceProtocolType.DeviceNWM))
            {
                remoteDevice = RemoteDevice.DeviceFactory("device_NWS");
            }
            else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIOBox))
            {
                remoteDevice = RemoteDevice.DeviceFactory("IOBox");
            }
            else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceLEDBox))
            {
                remoteDevice = RemoteDevice.DeviceFactory("LEDBox");
            }
            else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceEmergencyBell))
            {
                remoteDevice = RemoteDevice.DeviceFactory("EmergencyBell");
            }
            else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceACS))
            {
                remoteDevice = RemoteDevice.DeviceFactory("AccessController");
            }
            else
            {
                remoteDevice = RemoteDevice.DeviceFactory("device_nvr2.dll");
            }

            if (remoteDevice != null)
            {
                remoteDevice.Network.MacAddress = device.Network.MacAddress;
                remoteDevice.NetworkMode = DeviceNetworkMode.DHCP;
                remoteDevice.Network.Http = Int32.TryParse(TextBox_HTTP.Text, out int httpPort) ? httpPort : device.Network.Http;
                remoteDevice.UserName = device.UserName;
                remoteDevice.Password = device.Password;
                remoteDevice.DeviceName = device.DeviceName;
                remoteDevice.SupportSunapi = device.SupportSunapi;
                remoteDevice.SupportSunapiStatus = device.SupportSunapiStatus;
                remoteDevice.IsOnlySunapiProtocol = device.IsOnlySunapiProtocol;
                remoteDevice.IsEncryptedPassword = device.IsEncryptedPassword;
                remoteDevice.Nonce = device.Nonce;
            }

            return remoteDevice;
        }

        /// <summary>
        /// Runs on each check-timer tick in static mode: rows already done or already queued are
        /// skipped, each other row's previewed values are checked, and only rows that pass are
        /// queued. A row that fails its own check gets the translated error as its Result text and
        /// is no longer pending.
        /// </summary>
        private void StaticIPChange()
        {
            string strErr = string.Empty;
            RemoteDevice remoteDevice;
            foreach (ListViewItem item in listViewMultiIP.Items)
            {
                if (item.SubItems["MacAddress"] != null)
                {
                    string macAddress = item.SubItems["MacAddress"].Text;
                    deviceManager.GetDevice(macAddress, out remoteDevice, FormType.All);
                    if (item.SubItems["Result"] != null && (item.SubItems["Result"].Text == MultilingualOperation.GetTransText("Success") || item.SubItems["Result"].Text == "Set IP OK"))
                    {
                        continue;
                    }

                    if (IPSettingQueue.Count > 0 && IPSettingQueue.Contains(macAddress))
                    {
                        continue;
                    }

                    // The form-wide check is repeated for each device with that device's protocol
                    // and SUNAPI flag. A failure shows a warning and ends the pass, so later rows
                    // are not queued on this tick.
                    if (CheckControlValidation(false, CustomTextBox_StartIP, CustomTextBox_Gateway, CustomTextBox_Subnet, TextBox_HTTP.Text, out strErr, remoteDevice.DeviceProtocol, remoteDevice.IsSupportSunapi()) == false)
                    {
                        MessageBox.Show(MultilingualOperation.GetTransText(strErr), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // NVR2 devices use the overload without the SUNAPI flag, and this branch runs
                    // only when the HTTP port sub-item exists.
                    if (remoteDevice.DeviceProtocol.Equals(DeviceProtocolType.DeviceNvr2) && item.SubItems["NewIpAddress"] != null &&
                        item.SubItems["NewGateway"] != null && item.SubItems["NewSubnet"] != null && item.SubItems["HttpPort"] != null &&
                        !CheckValidation(item.SubItems["NewIpAddress"].Text, item.SubItems["NewGateway"].Text, item.SubItems["NewSubnet"].Text, item.SubItems["HttpPort"].Text, out strErr))
                    {
                        if (item.SubItems["Result"] != null)
                        {
                            item.SubItems["Result"].Text = MultilingualOperation.GetTransText(strErr);
                        }
                        continue;
                    }
                    // The other protocols use the overload that also takes the device's SUNAPI
                    // support into account.
                    if (!remoteDevice.DeviceProtocol.Equals(DeviceProtocolType.DeviceNvr2) && item.SubItems["NewIpAddress"] != null &&
                        item.SubItems["NewGateway"] != null && item.SubItems["NewSubnet"] != null &&
                        !CheckValidation(item.SubItems["NewIpAddress"].Text, item.SubItems["NewGateway"].Text, item.SubItems["NewSubnet"].Text, item.SubItems["HttpPort"].Text, remoteDevice.IsSupportSunapi(), out strErr))
                    {
                        if (item.SubItems["Result"] != null)
                        {
                            item.SubItems["Result"].Text = MultilingualOperation.GetTransText(strErr);
                        }
                        continue;
                    }
                    EnqueueData(macAddress);
                }
            }
            // Forces the list to redraw so the error texts written above appear at once.
            listViewMultiIP.Refresh();
        }

        /// <summary>
        /// Finds the row whose MAC matches the device, builds a new device object of the same
        /// protocol, and gives it that row's previewed IP, subnet, gateway and HTTP port plus the
        /// credentials, SUNAPI flags and nonce of the stored device. It returns null when no row
        /// matches or when the factory returns null.
        /// </summary>
        private RemoteDevice SetStaticDevice(RemoteDevice device)
        {
            RemoteDevice remoteDevice = null;
            foreach (ListViewItem item in listViewMultiIP.Items)
            {
                if (item.SubItems["MacAddress"] != null && !string.IsNullOrEmpty(item.SubItems["MacAddress"].Text) && item.SubItems["MacAddress"].Text.Equals(device.Network.MacAddress))
                {
                    // The same protocol-to-module choice as SetDhcpDevice; a protocol not named
                    // here gets the device_nvr2.dll object.
                    if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam))
                    {
                        remoteDevice = RemoteDevice.DeviceFactory("device_ipcam.dll");
                    }
                    else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2))
                    {
                        remoteDevice = RemoteDevice.DeviceFactory("device_ipcam2.dll");
                    }
                    else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceShr))
                    {
                        remoteDevice = RemoteDevice.DeviceFactory("device_shr.dll");
                    }
                    else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceSpd))
                    {
                        remoteDevice = RemoteDevice.DeviceFactory("device_spd.dll");
                    }
                    else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceNWS) || device.DeviceProtocol.Equals(DeviceProtocolType.DeviceNWM))
                    {
                        remoteDevice = RemoteDevice.DeviceFactory("device_NWS");
                    }
                    else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIOBox))
                    {
                        remoteDevice = RemoteDevice.DeviceFactory("IOBox");
                    }
                    else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceLEDBox))
                    {
                        remoteDevice = RemoteDevice.DeviceFactory("LEDBox");
                    }
                    else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceEmergencyBell))
                    {
                        remoteDevice = RemoteDevice.DeviceFactory("EmergencyBell");
                    }
                    else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceACS))
                    {
                        remoteDevice = RemoteDevice.DeviceFactory("AccessController");
                    }
                    else
                    {
                        remoteDevice = RemoteDevice.DeviceFactory("device_nvr2.dll");
                    }

                    if (remoteDevice == null)
                    {
                        break;
                    }

                    remoteDevice.Network.MacAddress = device.Network.MacAddress;
                    remoteDevice.NetworkMode = DeviceNetworkMode.Static;
                    if (item.SubItems["NewIpAddress"] != null)
                    {
                        remoteDevice.Network.IPAddress = item.SubItems["NewIpAddress"].Text;
                    }
                    if (item.SubItems["NewSubnet"] != null)
                    {
                        remoteDevice.Network.SubnetMask = item.SubItems["NewSubnet"].Text;
                    }
                    if (item.SubItems["NewGateway"] != null)
                    {
                        remoteDevice.Network.Gateway = item.SubItems["NewGateway"].Text;
                    }
                    if (item.SubItems["HttpPort"] != null)
                    {
                        // Int32.Parse throws a FormatException when the row's port text is not a
                        // number.
                        remoteDevice.Network.Http = Int32.Parse(item.SubItems["HttpPort"].Text);
                    }
                    remoteDevice.UserName = device.UserName;
                    remoteDevice.Password = device.Password;
                    remoteDevice.Network.MacAddress = device.Network.MacAddress;
                    remoteDevice.DeviceName = device.DeviceName;
                    remoteDevice.SupportSunapi = device.SupportSunapi;
                    remoteDevice.SupportSunapiStatus = device.SupportSunapiStatus;
                    remoteDevice.IsOnlySunapiProtocol = device.IsOnlySunapiProtocol;
                    remoteDevice.IsEncryptedPassword = device.IsEncryptedPassword;
                    remoteDevice.Nonce = device.Nonce;
                    if (item.SubItems["Result"] == null)
                    {
                        break;
                    }
                    // Putting the row back into a pending state keeps the check timer running
                    // until the IP-setting reply changes the text.
                    item.SubItems["Result"].Text = "Request SetIP";

                    break;
                }
            }

            return remoteDevice;
        }

        /// <summary>
        /// Starts a run. It clears the counters and the MACs of any earlier run, drops queued
        /// entries, and sets initDns to false so later queue entries send IP changes instead of DNS
        /// requests. It then marks each row as waiting for a nonce, broadcasts the nonce request,
        /// starts both listeners and starts the 3 second check timer.
        /// </summary>
        private void Button_OK_Click(object sender, EventArgs e)
        {
            tempList.Clear();
            successCount = failCount = 0;
            _okButton = true;
            initDns = false;
            IPSettingQueue.Clear();
            // The ARP cache is cleared before any request goes out.
            Arp.Execute_ArpDelete();
            if (listViewMultiIP.Items.Count == 0)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Not support Device"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (ListViewItem item in listViewMultiIP.Items)
            {
                if (RadioButton_IPManual.Checked == true)
                {
                    // In static mode a row with no previewed IP stops Apply with a warning before
                    // the nonce request is sent.
                    if (item.SubItems["NewIpAddress"] != null && item.SubItems["NewIpAddress"].Text.Equals(""))
                    {
                        MessageBox.Show(MultilingualOperation.GetTransText("Please Input Simulate Button"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        return;
                    }
                }
                if (item.SubItems["Result"] != null)
                {
                    item.SubItems["Result"].Text = "Request Nonce";
                }
                if (item.SubItems["MacAddress"] != null && !string.IsNullOrEmpty(item.SubItems["MacAddress"].Text))
                {
                    // Only MACs recorded here are accepted by OnInstalled, so a reply from a
                    // device outside this run is ignored.
                    tempList.Add(item.SubItems["MacAddress"].Text);
                }
            }
            Discovery.Init();
            Discovery.StartListening(20);
            Discovery.Send((int)IPCommandType.REQUEST_NONCE);
            ipSettingProtocol.Init();
            ipSettingProtocol.StartListening();

            // The check timer, not this method, queues the IP-setting requests, so the first ones
            // go out about 3 seconds after the nonce request.
            checkTimer.Start();
            // Apply stays disabled until checkTimer_Tick ends the run.
            Button_Start.Enabled = false;
        }

        /// <summary>
        /// Records the result of one device's IP-setting reply. A failure sets the row to the
        /// translated "Invalid Password" text, adds to the fail count and stops there. A success
        /// sets the row to "Success", which is no longer a pending state, and then writes the new
        /// settings into the device store for that MAC.
        /// </summary>
        public void OnInstalled(int ErrorCode, string macAddress)
        {
            if (_okButton)
            {
                //각 Device에 대해서 처리한 건지 확인
                Trace.WriteLine("[OnInstalled][" + macAddress + "] :: ErrorCode = " + ErrorCode.ToString());
                // The MAC must belong to the current Apply run.
                if (!tempList.Contains(macAddress))
                {
                    return;
                }

                foreach (ListViewItem item in listViewMultiIP.Items)
                {
                    //Device 찾기
                    if (item.SubItems["MacAddress"] != null && item.SubItems["MacAddress"].Text.Equals(macAddress))
                    {
                        if (ErrorCode == (int)CommonEnum.ErrorCode.SUCCESS) //성공시 Result에 결과 표시
                        {
                            if (item.SubItems["Result"] != null)
                            {
                                item.SubItems["Result"].Text = "Success";
                            }
                        }
                        else //실패시
                        {
                            if (item.SubItems["Result"] != null)
                            {
                                item.SubItems["Result"].Text = MultilingualOperation.GetTransText("Invalid Password");
                            }
                            failCount++;
                            return;
                        }
                        RemoteDevice device;
                        deviceManager.GetDevice(macAddress.ToString(), out device, FormType.All);
                        if (device != null)
                        {
                            // Static mode records the row's previewed values. DHCP mode passes
                            // only the HTTP port from the form, or keeps the device's when the box
                            // does not parse, as SetDhcpDevice sent it.
                            if (RadioButton_IPAuto.Checked == false)
                            {
                                if (item.SubItems["NewIpAddress"] != null && item.SubItems["NewSubnet"] != null &&
                                            item.SubItems["NewGateway"] != null && item.SubItems["HttpPort"] != null)
                                {
                                    deviceManager.ChangeIPDevice(macAddress, item.SubItems["NewIpAddress"].Text, item.SubItems["NewSubnet"].Text, item.SubItems["NewGateway"].Text, item.SubItems["HttpPort"].Text, RadioButton_IPAuto.Checked, ref device);
                                    // IsUpdate is set after the store has been changed.
                                    device.IsUpdate = true;
                                }
                            }
                            else
                            {
                                deviceManager.ChangeIPDevice(macAddress, Int32.TryParse(TextBox_HTTP.Text, out int httpPort) ? TextBox_HTTP.Text : device.Network.Http.ToString(), RadioButton_IPAuto.Checked, ref device);
                                device.IsUpdate = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Callback that marks a device's final result. It runs itself again through Invoke on the
        /// list's parent when it is called off the UI thread. A device whose login status is Ok,
        /// and any device in DHCP mode, counts as a success.
        /// </summary>
        public void UpdateRtspPort(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.listViewMultiIP.InvokeRequired == true)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateRtspPort);
                this.listViewMultiIP.Parent.Invoke(d, new object[] { device, resultMessage, arg });
            }
            else
            {
                for (int i = 0; i < listViewMultiIP.Items.Count; i++)
                {
                    ListViewItem item = listViewMultiIP.Items[i];
                    if (item.SubItems["MacAddress"] != null && item.SubItems["MacAddress"].Text == device.Network.MacAddress)
                    {
                        if (device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                        {
                            if (item.SubItems["Result"] != null)
                            {
                                item.SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                            }
                            successCount++;
                            break;

                        }

                        if (RadioButton_IPManual.Checked == true)
                        {
                            // In static mode a row is tried again only while a numeric Tag on its
                            // "RtspPort" sub-item is below 3; otherwise the row is marked as
                            // failed, naming DNS or RTSP from arg.
                            if (item.SubItems["RtspPort"] != null && item.SubItems["RtspPort"].Tag != null && (int)item.SubItems["RtspPort"].Tag < 3)
                            {
                                if (arg != null)
                                {
                                    string argString = arg.ToString();
                                    // Any arg other than "setDns" or "setRtsp" is taken as a
                                    // finished step, so the row is marked a success and the method
                                    // returns.
                                    if (!argString.Equals("setDns") && !argString.Equals("setRtsp"))
                                    {
                                        if (item.SubItems["Result"] != null)
                                        {
                                            item.SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                                        }
                                        successCount++;
                                        return;
                                    }
                                }

                                // The count in the Tag goes up before each new SetNetwork call, so
                                // at most three further attempts are made per row.
                                int tagInt = (int)item.SubItems["RtspPort"].Tag;
                                item.SubItems["RtspPort"].Tag = tagInt + 1;

                                device.SetNetwork(Int32.Parse(item.SubItems["RtspPort"].Text), item.SubItems["NewDNS1"].Text,
                                        item.SubItems["NewDNS2"].Text, isDnsDHCP, new DelegateCallback3RemoteDeviceAndStringAndObject(UpdatePort));
                                break;

                            }
                            else
                            {
                                if (item.SubItems["Result"] != null)
                                {
                                    if (arg != null)
                                    {
                                        string argString = (arg.ToString().Equals("setDns"))? "DNS" : "RTSP";
                                        item.SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail") + " : " + argString;
                                    }
                                    else
                                    {
                                        item.SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail") ?? "";
                                    }
                                }
                                failCount++;
                                break;
                            }
                        }
                        else
                        {
                            if (item.SubItems["Result"] != null)
                            {
                                item.SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                            }
                            successCount++;
                            break;
                        }
                    }
                }
            }
            SetToolStripStateCount();
        }

        public void UpdatePort(RemoteDevice device, string resultMessage, object arg)
        {
        }

        public void Updatedns(RemoteDevice device, string resultMessage, object arg)
        {
        }

        private readonly object queueLock = new object();
        private System.Windows.Forms.Timer queueTimer = new System.Windows.Forms.Timer();
        private bool initDns = true;
        private PingHelper pingHelper = new PingHelper();
        /// <summary>
        /// Takes one MAC every 100 ms. Before Apply it only asks that device for its DNS settings;
        /// after Apply it sends one IP-setting request built by SetDhcpDevice or SetStaticDevice
        /// for the chosen mode. A MAC the device store does not know is dropped.
        /// </summary>
        private void QueueTimer_Tick(object sender, EventArgs e)
        {
            string value = DequeueData();
            if (value == null)
            {
                return;
            }

            RemoteDevice device;
            if (deviceManager.GetDevice(value, out device, FormType.All) == FunctionErrorCode.Success)
            {
                if (initDns)
                {
                    device.GetDNS(new DelegateCallback3RemoteDeviceAndStringAndObject(Updatedns));
                }
                else
                {
                    if (RadioButton_IPAuto.Checked == true)
                    {
                        ipSettingProtocol.SendIPSettingRequest(SetDhcpDevice(device));
                    }
                    else
                    {
                        ipSettingProtocol.SendIPSettingRequest(SetStaticDevice(device));
                    }
                }
            }
        }

        private List<string> tempList = new List<string>();
        private List<string> _macList = new List<string>();
        /// <summary>
        /// Runs every 3 seconds during a run. While any row is still pending, it queues again the
        /// unfinished rows for the chosen mode and counts the tick. The run ends when no row is
        /// pending or after 6 such ticks, about 18 seconds. Ending a run stops the timer, clears
        /// the preview flag and turns Apply back on.
        /// </summary>
        private void checkTimer_Tick(object sender, EventArgs e)
        {
            bool isConnectOk = true;
            foreach (ListViewItem item in listViewMultiIP.Items)
            {
                if (item.SubItems["Result"] != null)
                {
                    // These three texts are the only pending states; "Success", the error texts
                    // and the failure texts all count as finished.
                    if (item.SubItems["Result"].Text == "Request Nonce" || item.SubItems["Result"].Text == "Request SetIP" || item.SubItems["Result"].Text == "Get nonce success")
                    {
                        isConnectOk = false;
                        break;
                    }
                }
            }
            if (isConnectOk == false)
            {
                if (RadioButton_IPAuto.Checked == true)
                {
                    DHCPIPChange();
                }
                else
                {
                    // Static mode without a finished preview ends the run at once with a warning,
                    // because the rows hold no addresses to send.
                    if (IsBtnSimulate == true)
                    {
                        StaticIPChange();
                    }
                    else
                    {
                        checkTimer.Stop();
                        Button_Start.Enabled = true;
                        repeat = 0;
                        IsBtnSimulate = false;
                        MessageBox.Show(MultilingualOperation.GetTransText("Please Input Simulate Button"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                repeat += 1;
            }
            else
            {
                repeat = 0;
                checkTimer.Stop();
                IsBtnSimulate = false;
                Button_Start.Enabled = true;
            }
            // Checked after either branch, so a run still pending after 6 ticks stops even when
            // rows are waiting for a reply.
            if (repeat >= 6)
            {
                repeat = 0;
                checkTimer.Stop();
                IsBtnSimulate = false;
                Button_Start.Enabled = true;
            }
        }

        private void Multi_AssignIPAddress_Form_Resize(object sender, EventArgs e)
        {
            int height = this.ClientSize.Height;
            int width = this.ClientSize.Width;
        }

        /// <summary>
        /// Double-clicking a row that shows "Invalid Password" opens the login form for that
        /// device, so the user can enter new credentials before the next Apply. In static mode the
        /// edit dialog then opens on the same row, so its previewed values can be changed by hand.
        /// </summary>
        private void listViewMultiIP_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listViewMultiIP.FocusedItem != null && listViewMultiIP.FocusedItem.SubItems["MacAddress"] != null)
            {
                RemoteDevice device;
                FunctionErrorCode result;
                result = deviceManager.GetDevice(listViewMultiIP.FocusedItem.SubItems["MacAddress"].Text, out device, FormType.All);
                if (listViewMultiIP.FocusedItem.SubItems["Result"] != null && listViewMultiIP.FocusedItem.SubItems["Result"].Text.Equals(MultilingualOperation.GetTransText("Invalid Password")))
                {
                    if (result == FunctionErrorCode.Success)
                    {
                        IP_Installer.UI.Main_Button_Function.Save_Password.DeviceLoginForm loginForm = new UI.Main_Button_Function.Save_Password.DeviceLoginForm(device);
                        loginForm.StartPosition = FormStartPosition.CenterParent;
                        loginForm.ShowDialog();
                    }
                }
                if (RadioButton_IPAuto.Checked == false)
                {
                    Multi_AssingnIPAddress_Edit Edit_form = new Multi_AssingnIPAddress_Edit(listViewMultiIP.FocusedItem, device.DeviceProtocol);
                    Edit_form.StartPosition = FormStartPosition.CenterParent;
                    Edit_form.ShowDialog();
                    listViewMultiIP.Refresh();
                }
            }
        }

        /// <summary>
        /// Overwrites the designer's English texts with translated ones; the column headers are
        /// made from several translated words, such as "IP" plus "(New)".
        /// </summary>
        private void TranslateFormLanguage()
        {
            Button_Start.Text = MultilingualOperation.GetTransText("Apply");
            Button_Cancel.Text = MultilingualOperation.GetTransText("Close");
            Label_Gateway.Text = MultilingualOperation.GetTransText("Gateway") + " : ";
            Label_Subnetmask.Text = MultilingualOperation.GetTransText("Subnet mask") + " : ";
            Label_IPAddress.Text = MultilingualOperation.GetTransText("IP Address") + " : ";
            Label_HTTP.Text = MultilingualOperation.GetTransText("HTTP") + " " + MultilingualOperation.GetTransText("Port");
            DeviceColumn.Text = MultilingualOperation.GetTransText("Model");
            MACColumn.Text = MultilingualOperation.GetTransText("MAC Address");
            CurrentIPColumn.Text = MultilingualOperation.GetTransText("IP") + "(" + MultilingualOperation.GetTransText("Old") + ")";
            NewIPColumn.Text = MultilingualOperation.GetTransText("IP") + "(" + MultilingualOperation.GetTransText("New") + ")";
            NewSubnet.Text = MultilingualOperation.GetTransText("Subnet") + "(" + MultilingualOperation.GetTransText("New") + ")";
            NewGateway.Text = MultilingualOperation.GetTransText("Gateway") + "(" + MultilingualOperation.GetTransText("New") + ")";
            HttpPort.Text = MultilingualOperation.GetTransText("HTTP");
            Result.Text = MultilingualOperation.GetTransText("Result");
            this.Text = MultilingualOperation.GetTransText("IP Assign");
            buttonUP.Text = MultilingualOperation.GetTransText("Up");
            buttonDown.Text = MultilingualOperation.GetTransText("Down");
        }


        /// <summary>
        /// Moves the selected row one place up. Because the preview gives addresses in row order,
        /// this changes which device gets which address on the next preview.
        /// </summary>
        private void buttonUP_Click(object sender, EventArgs e)
        {
            if (listViewMultiIP.SelectedItems.Count > 0)
            {
                int index = listViewMultiIP.SelectedItems[0].Index;
                ListViewItem selectedItem = listViewMultiIP.Items[index];

                if (index > 0)
                {
                    listViewMultiIP.Items.RemoveAt(index);
                    listViewMultiIP.Items.Insert(index - 1, selectedItem);

                    listViewMultiIP.Items[index - 1].Selected = true;
                    listViewMultiIP.Items[index - 1].Focused = true;
                }
            }
        }


        /// <summary>
        /// Swaps the selected row with the row below by moving the lower row up one place; the
        /// selected row then sits at index + 1 and keeps the selection there.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            if (listViewMultiIP.SelectedItems.Count > 0)
            {
                int index = listViewMultiIP.SelectedItems[0].Index;

                if (index + 1 < listViewMultiIP.Items.Count)
                {
                    ListViewItem selectedItem = listViewMultiIP.Items[index + 1];
                    listViewMultiIP.Items.RemoveAt(index + 1);
                    listViewMultiIP.Items.Insert(index, selectedItem);

                    listViewMultiIP.Items[index + 1].Selected = true;
                    listViewMultiIP.Items[index + 1].Focused = true;

                }
            }
        }
        /// <summary>
        /// Waits MS milliseconds by looping on the clock and pumping window messages on each pass,
        /// so the window keeps responding during the wait, and returns the time when the wait
        /// ended.
        /// </summary>
        private static DateTime Delay(int MS)
        {
            DateTime ThisMoment = DateTime.Now;
            TimeSpan duration = new TimeSpan(0, 0, 0, 0, MS);
            DateTime AfterWards = ThisMoment.Add(duration);

            while (AfterWards >= ThisMoment)
            {
                System.Windows.Forms.Application.DoEvents();
                ThisMoment = DateTime.Now;
            }
            return DateTime.Now;
        }

        private void Multi_AssignIPAddress_Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { Close(); }
        }
        
        /// <summary>
        /// Stops both listeners and both timers and empties the queue, so no request goes out and
        /// no reply is handled after the window closes.
        /// </summary>
        private void Multi_AssignIPAddress_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Discovery != null)
            {
                Discovery.StopListening();
            }
            if(ipSettingProtocol != null)
            {
                ipSettingProtocol.StopListening();
            }
            checkTimer.Stop();
            IPSettingQueue.Clear();
            queueTimer.Stop();
        }
        
        /// <summary>
        /// Validation runs first, so a preview never starts with bad input; the await keeps the UI
        /// thread free while the rows are filled.
        /// </summary>
        private async void Simulation_Click(object sender, EventArgs e)
        {
            if (CheckItemValidation() == false)
            {
                return;
            }
            await SetListViewInfoMultiIP();
        }

        
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            // Clears the ARP cache again before closing, as Apply does before sending.
            Arp.Execute_ArpDelete();
            Close();
        }

        
        /// <summary>
        /// Only numerals and Backspace (8) reach the port box. Char.IsNumber also accepts non-ASCII
        /// numerals, which Int32.TryParse in SetDhcpDevice cannot read.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The single & evaluates both tests; any key that is neither a numeral nor Backspace
            // is swallowed.
            if (!Char.IsNumber(e.KeyChar) & e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        //색상 사용을 위한 OwnerDraw 설정
        private void ListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;  // 기본적으로 헤더는 일반 스타일 사용
        }

        //기존 SubItem의 Font, Color가 적용되지 않는 문제 해결 + 색상 사용을 위한 Draw 설정
        private void ListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Only a sub-item whose Tag holds a Color is drawn by hand; in this form that is the
            // yellow mark set by the preview.
            if (e.SubItem.Tag != null && e.SubItem.Tag is Color customColor)
            {
                // Draw selection background for selected items
                if (e.Item.Selected && e.SubItem == e.Item.SubItems[e.ColumnIndex])
                {
                    // A selected row gets the system highlight instead of its custom color, so the
                    // selection stays visible over a marked cell.
                    e.Graphics.FillRectangle(new SolidBrush(SystemColors.Highlight), e.Bounds);
                    TextRenderer.DrawText(
                        e.Graphics,
                        e.SubItem.Text,
                        e.SubItem.Font ?? e.Item.Font,
                        e.Bounds,
                        SystemColors.HighlightText, // Selected text color
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                    );
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(customColor), e.Bounds);
                    TextRenderer.DrawText(
                        e.Graphics,
                        e.SubItem.Text,
                        e.SubItem.Font ?? e.Item.Font,
                        e.Bounds,
                        e.SubItem.ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                    );
                }
            }
            else // Default background and font color 
            {
                e.DrawDefault = true;
            }
        }

        #endregion Methods

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base call raises the FormClosing event, which runs
            // Multi_AssignIPAddress_Form_FormClosing.
            base.OnFormClosing(e);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            _mainForm.SwitchToFormIPnPort();
        }
    }
}
