/*
 * Runs the main window: it finds devices by UDP search, logs in to them and reads their details,
 * shows them in the grid, and handles the tree, panel, project, bookmark and menu commands. Search
 * replies on the network thread become devices at once, while a "Trigger" message adds their rows
 * in one batch and queues a login for each found device on the thread pool. Each successful login
 * queues a set of reads in the device's ThreadRepeat table, which RequestStatusInfo then sends one
 * by one on the same pool thread. Grid, tree and status bar updates come from many threads and are
 * marshalled to the UI thread. The device dictionary is shared with other forms and is changed
 * under the manager's Lockcker.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IP_Installer.BookmarkManager;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using IP_Installer.UI;
using IP_Installer.UI.Control;
using IP_Installer.UI.main;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Change_Setting;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.ProjectForm;
using IP_Installer.UI.Main_Menu_Function.ScriptEditor;
using IP_Installer.UI.Main_Menu_Function.Trouble_Shooting;
using Telerik.WinControls.UI;

namespace IP_Installer
{
    /// <summary>
    /// The main window's start, the device search, the login and status reads that fill the grid,
    /// and the menu items of the main window.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// The device dictionary shared by every form; adds and removes go through its Lockcker.
        /// </summary>
        private DeviceManagerSingleton _deviceManager = DeviceManagerSingleton.Instance;
        private FtpManager _ftpManager = FtpManager.Instance;
        private BookmarkManagerSingleton _bookmarkManager = BookmarkManagerSingleton.Instance;
        /// <summary>
        /// UDP device search; replies arrive in Discovery_OnReceiveMessage.
        /// </summary>
        private DiscoveryProtocol Discovery;
        /// <summary>
        /// MACs of the devices found since the last search trigger, waiting to be shown.
        /// </summary>
        private List<string> updateDeviceMacList = new List<string>();
        /// <summary>
        /// The last search row text applied as a filter.
        /// </summary>
        private string PrevValue;

        public MainForm()
        {
            InitializeComponent();

            // The bookmark manager gets the tree, and the root node is registered, before any
            // project load adds bookmarks beneath it.
            _bookmarkManager.mainTree = treeViewBookmark;
            _bookmarkManager.AddRootBookmark(treeViewBookmark.Nodes[0]);

            // The grid is laid out in this order: base settings, then columns, then column groups,
            // then the child template. Translation runs after all columns exist so their headers
            // can be translated.
            MainFormGridViewSetting(mainGridView);
            SetMainColumns();
            ColumnGroupView();
            mainGridView.MasterTemplate.Templates.Add(CreateChildTemplate());
            TranslateFormLanguage();
            SetTreeviewStatusCount();

            // The reply handler is attached as soon as the search object exists, so no reply from
            // a later search is missed.
            Discovery = new DiscoveryProtocol();
            Discovery.OnReceiveMessage += Discovery_OnReceiveMessage;
            // Fills the network status tree on the UI thread during construction; a failure is
            // logged and does not stop the window from opening.
            ThreadGetNetworkState();
        }

        #region search and status
        /// <summary>
        /// A reply becomes a device at once; its row is shown on the next "Trigger", which the
        /// search timer raises on the UI thread every 5 seconds and at the end of the search.
        /// </summary>
        private void Discovery_OnReceiveMessage(object message)
        {
            // Any exception here is logged rather than rethrown, because this runs on the search
            // thread as well as from the timer.
            try
            {
                if (message is IPinstallerObject)
                {
                    IPinstallerObject info = (IPinstallerObject)message;
                    // Replies are dropped while _bDetectedLock is set, and also when the MAC or IP
                    // reads as an empty string.
                    if (_bDetectedLock || string.IsNullOrEmpty(TextUtils.ConvertCharArrayToString(info.chMAC)) || string.IsNullOrEmpty(TextUtils.ConvertCharArrayToIPAddress(info.chIP)))
                        return;

                    RemoteDevice device = null;
                    FunctionErrorCode result;
                    // AddDevice takes the manager's lock because a reply can arrive while a UI
                    // action removes or clears devices.
                    lock (_deviceManager.Lockcker)
                        result = _deviceManager.AddDevice(info, ref device);
                    // Unsupported models and malformed replies are not queued for display.
                    if (device == null || result == FunctionErrorCode.NoSupport || result == FunctionErrorCode.InvalidArgument)
                        return;

                    // The pending list is filled here by the search thread and emptied by the
                    // Trigger branch, so both sides lock it.
                    lock (updateDeviceMacList)
                    {
                        // A device that answers several times before the next trigger is still
                        // queued only once.
                        if (!updateDeviceMacList.Contains(device.Network.MacAddress))
                            updateDeviceMacList.Add(device.Network.MacAddress);
                    }
                }
                else if ("Trigger".Equals(message))
                {
                    List<string> macList;
                    // The list is copied and cleared inside one lock. Replies that arrive during
                    // the grid update go into the next batch and are not lost.
                    lock (updateDeviceMacList)
                    {
                        macList = updateDeviceMacList.ToList();
                        updateDeviceMacList.Clear();
                    }
                    List<RemoteDevice> found = new List<RemoteDevice>();
                    foreach (string mac in macList)
                    {
                        RemoteDevice device;
                        // A MAC that was removed from the device list after it was queued is
                        // skipped.
                        if (_deviceManager.GetDevice(mac, out device) != FunctionErrorCode.Success)
                            continue;
                        // _bNew is set when at least one device in the batch had no row before.
                        // For example, if the batch holds two known MACs and one new one, the
                        // lookup for the new MAC returns null and sets it.
                        _bNew |= FindGridRow(mac) == null;
                        AddRadListViewItem(device);
                        found.Add(device);
                    }
                    SetTreeviewStatusCount();
                    SetToolStripStatusLabel();
                    // Only the devices shown in this batch get a login; each is passed as a
                    // RemoteDevice list, which the last branch of ThreadStatusUpdate accepts.
                    ThreadStatusUpdate(Tuple.Create<UpdateType, object>(UpdateType.Search, found));
                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog("[Discovery_OnReceiveMessage] " + ex);
            }
        }

        /// <summary>
        /// Logs in to the devices the tuple names, each on a pool thread. Total carries the device
        /// dictionary, the other kinds a list of devices or of MACs.
        /// </summary>
        private void ThreadStatusUpdate(Tuple<UpdateType, object> tuple)
        {
            IEnumerable<RemoteDevice> devices;
            // The checks run in order: dictionary first, then a MAC list, then any device
            // sequence. A payload of any other type yields an empty list, so nothing is queued.
            if (tuple.Item2 is Dictionary<string, RemoteDevice>)
                devices = ((Dictionary<string, RemoteDevice>)tuple.Item2).Values.ToList();
            else if (tuple.Item2 is List<string>)
                devices = ((List<string>)tuple.Item2).Select(mac => { RemoteDevice d; _deviceManager.GetDevice(mac, out d); return d; }).Where(d => d != null).ToList();
            else
                devices = (tuple.Item2 as IEnumerable<RemoteDevice>) ?? new List<RemoteDevice>();

            // Every login runs on its own pool thread, so one slow device does not hold up the
            // others.
            foreach (RemoteDevice device in devices)
                ThreadPool.QueueUserWorkItem(LoginAsyncSender, device);
        }

        /// <summary>
        /// Refreshes the selected devices, or every device when none is selected. Recorders that
        /// have never logged in are only asked when the login is forced.
        /// </summary>
        private void CheckedStatusUpdate(bool forceLogin)
        {
            // With nothing selected the whole device dictionary is refreshed, not only the rows
            // that are shown.
            List<string> macList = mainGridView.SelectedRows.Count > 0 ? ListViewCommon.Instance.GetMacList(mainGridView) : _deviceManager.DeviceList.Keys.ToList();
            List<string> targets = new List<string>();
            foreach (string mac in macList)
            {
                RemoteDevice device;
                if (_deviceManager.GetDevice(mac, out device) != FunctionErrorCode.Success)
                    continue;
                // Without a forced login, recorders of the three protocol types that are still in
                // the Ready state are left out. Every other device is always included.
                if (!forceLogin && device.LoginStatus == DeviceLoginStatus.Ready &&
                    (device.DeviceProtocol == DeviceProtocolType.DeviceNvr2 || device.DeviceProtocol == DeviceProtocolType.DeviceShr || device.DeviceProtocol == DeviceProtocolType.DeviceSpd))
                    continue;
                targets.Add(mac);
            }
            // The list is sent as MACs, so ThreadStatusUpdate resolves them again and skips any
            // device deleted in the meantime.
            ThreadStatusUpdate(Tuple.Create<UpdateType, object>(UpdateType.CheckedStatus, targets));
        }

        /// <summary>
        /// Logs in to one device (a RemoteDevice passed as object, for the thread pool). A device
        /// that still needs its first password is only shown.
        /// </summary>
        public void LoginAsyncSender(object state)
        {
            // The pool passes the device as an object. Anything that is not a RemoteDevice is
            // ignored.
            RemoteDevice device = state as RemoteDevice;
            if (device == null)
                return;
            // No login is tried for a device without a password. Its row shows "Need PW" instead.
            if (device.IsNoPassword)
            {
                AddRadListViewItem(device);
                return;
            }
            try
            {
                // If the request cannot be sent, the device is marked as a connect failure and its
                // row is updated right away, because no callback will follow.
                if (device.LoginAsync(LoginAsyncCallback) != FunctionErrorCode.Success)
                {
                    device.StateChange(System.Net.WebExceptionStatus.ConnectFailure, " Login");
                    AddRadListViewItem(device);
                }
            }
            catch (Exception ex)
            {
                // The IP is logged with the exception so the failing device can be identified.
                LogManagerSingleton.Instance.WriteTempLog("[LoginAsyncSender] " + device.Network.IPAddress + " " + ex);
            }
        }

        /// <summary>
        /// Runs on the thread that delivers the login answer. The row, tree counts and status bar
        /// are updated for both success and failure, and each call marshals to the UI thread
        /// itself.
        /// </summary>
        private void LoginAsyncCallback(RemoteDevice device, string resultMessage, object arg)
        {
            AddRadListViewItem(device);
            SetTreeviewStatusCount();
            SetToolStripStatusLabel();
            if (!"Success".Equals(resultMessage))
                return;
            // Host name, DNS and the HTTP/HTTPS state come from the network reads; the channels and what
            // the device supports (the setup forms index device.Channel) from the attributes, the profile
            // list the video profile form shows from the video reads, its frame rate and bitrate ranges from the codec info.
            DeviceThreadRepeatAdd(device, InfoType.Network, 0);
            // Each read starts with a try count of zero; if a read of the same type is already
            // queued, its count is reset.
            DeviceThreadRepeatAdd(device, InfoType.Http, 0);
            DeviceThreadRepeatAdd(device, InfoType.AttributesAll, 0);
            DeviceThreadRepeatAdd(device, InfoType.VideoAll, 0);
            DeviceThreadRepeatAdd(device, InfoType.ProfilePolicy, 0);
            DeviceThreadRepeatAdd(device, InfoType.CodecInfo, 0);
            // Blocks this thread until every queued read has been answered or has used up its
            // tries. The final row update therefore shows the data that was just read.
            RequestStatusInfo(device);
            AddRadListViewItem(device);
        }

        /// <summary>
        /// Queues one read for the device; n is the number of tries already made.
        /// </summary>
        private void DeviceThreadRepeatAdd(RemoteDevice device, InfoType type, int n)
        {
            // The table is locked because RequestStatusInfo reads and removes keys, and other
            // threads may queue reads for the same device.
            lock (device.ThreadRepeat)
                device.ThreadRepeat[type.ToString()] = n;
        }

        /// <summary>
        /// Sends the device's queued reads one after another and waits for each answer, so the
        /// data is there when this returns. A read that fails is tried up to three times.
        /// </summary>
        private void RequestStatusInfo(RemoteDevice device)
        {
            // Each pass takes the first key still in the table. A key leaves the table only when
            // its read succeeds or after three tries, so the loop ends when the table is empty.
            while (true)
            {
                string key;
                lock (device.ThreadRepeat)
                {
                    key = device.ThreadRepeat.Keys.FirstOrDefault();
                    if (key == null)
                        return;
                    // The key is removed once its count reaches 3. A key added with n = 0 is
                    // therefore sent at most three times (counts 0, 1 and 2).
                    if (device.ThreadRepeat[key] >= 3)
                    {
                        device.ThreadRepeat.Remove(key);
                        continue;
                    }
                    // The count goes up before the request is sent. A read that throws or never
                    // answers still uses up a try.
                    device.ThreadRepeat[key]++;
                }

                string answer = null;
                using (ManualResetEvent answered = new ManualResetEvent(false))
                {
                    // The callback may run after a timeout, when the event has already been
                    // disposed. That is why Set is wrapped, and why the answer is only written to
                    // the captured local.
                    DelegateCallback3RemoteDeviceAndStringAndObject callback = (d, result, a) => { answer = result; try { answered.Set(); } catch (ObjectDisposedException) { } };
                    FunctionErrorCode sent;
                    // The key is the enum name written by DeviceThreadRepeatAdd, so Enum.Parse
                    // turns it back into the InfoType. Any type not listed here reads the sensor
                    // options.
                    switch ((InfoType)Enum.Parse(typeof(InfoType), key))
                    {
                        case InfoType.LoginAsync: sent = device.LoginAsync(callback); break;
                        case InfoType.Product: sent = device.GetProductInfo(callback); break;
                        case InfoType.Network: sent = device.GetNetwork(callback); break;
                        case InfoType.AttributesAll: sent = device.GetAllAttributes(callback); break;
                        case InfoType.Attributes802Dot1x: sent = device.GetAttributes802Dot1x(callback); break;
                        case InfoType.Http: sent = device.GetHttpInfo(callback); break;
                        case InfoType.NVR: sent = device.GetNVRinfo(callback); break;
                        case InfoType.VideoAll: sent = device.GetAllVideoProfileInfo(callback); break;
                        case InfoType.ProfilePolicy: sent = device.GetAllProfilePolicy(callback); break;
                        case InfoType.CaCertificate: sent = device.GetCaCertificateInfo(callback); break;
                        case InfoType.IEEE802Dot1x: sent = device.Get802Dot1x(callback); break;
                        case InfoType.JpegImage: sent = device.GetJpegImage(0, callback); break;
                        case InfoType.PortConf: sent = device.GetPorts(callback); break;
                        case InfoType.CodecInfo: sent = device.GetVideoCodecInfo(callback); break;
                        default: sent = device.GetSensorOption(callback); break;
                    }
                    // It waits only when the request was sent, and for at most 30 seconds. In the
                    // worst case, one key costs three waits of 30 seconds, or 90 seconds.
                    if (sent == FunctionErrorCode.Success)
                        answered.WaitOne(TimeSpan.FromSeconds(30));
                }

                lock (device.ThreadRepeat)
                {
                    // A null answer (timeout or send failure), or an answer containing "Fail" or
                    // "Error", leaves the key in the table so the next pass retries it.
                    if (answer != null && !answer.Contains("Fail") && !answer.Contains("Error") && device.ThreadRepeat.ContainsKey(key))
                        device.ThreadRepeat.Remove(key);
                }
            }
        }

        /// <summary>
        /// The status monitor's periodic check: every device is logged in to again.
        /// </summary>
        private void StatusMonitorTimer_Tick(object sender, EventArgs e)
        {
            // The periodic check does nothing while Program.GBMonitoring is off.
            if (!Program.GBMonitoring)
                return;
            // Passes the dictionary itself; ThreadStatusUpdate copies its values before queuing
            // one login per device.
            ThreadStatusUpdate(Tuple.Create<UpdateType, object>(UpdateType.Total, _deviceManager.DeviceList));
        }

        /// <summary>
        /// Number of selected rows whose device is logged in.
        /// </summary>
        private int DeviceAuthExist()
        {
            // Selected rows whose MAC cell is empty, or whose MAC is no longer in the device list,
            // are not counted; only devices whose login status is Ok count.
            int count = 0;
            foreach (GridViewRowInfo row in mainGridView.SelectedRows)
            {
                RemoteDevice device;
                if (row.Cells["MacAddress"] != null && row.Cells["MacAddress"].Value != null &&
                    _deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device) == FunctionErrorCode.Success &&
                    device.LoginStatus == DeviceLoginStatus.Ok)
                    count++;
            }
            return count;
        }

        private void ThreadGetNetworkState()
        {
            try
            {
                NetworkState.GetNetworkStateList(treeViewNetworkStatus);
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog("[NetworkState] " + ex);
            }
        }
        #endregion

        #region grid rows
        /// <summary>
        /// A linear scan of the rows shown right now. It returns null when the MAC has no row,
        /// including rows hidden because of the current tree selection.
        /// </summary>
        private GridViewRowInfo FindGridRow(string mac)
        {
            return mainGridView.Rows.FirstOrDefault(r => r.Cells["MacAddress"] != null && r.Cells["MacAddress"].Value != null && r.Cells["MacAddress"].Value.ToString().Equals(mac));
        }

        /// <summary>
        /// Shows a device in the grid: its row is refreshed when it is listed, else added. Other
        /// forms call this from any thread.
        /// </summary>
        public void AddRadListViewItem(RemoteDevice device)
        {
            // Invoke is synchronous, so the calling pool thread waits until the row has been
            // written.
            if (mainGridView.InvokeRequired)
            {
                mainGridView.Invoke(new DelegateCallbackRemoteDevice(AddRadListViewItem), device);
                return;
            }
            GridViewRowInfo row = FindGridRow(device.Network.MacAddress);
            // A device without a row gets a new one, which AddRadGridViewItem fills.
            if (row == null)
            {
                AddRadGridViewItem(device);
                return;
            }
            // Cells[...] is null for a column the grid does not have; such cells are skipped.
            Action<string, object> set = (name, value) => { if (row.Cells[name] != null) row.Cells[name].Value = value; };
            set("Model", device.DeviceName);
            set("Status", device.IsNoPassword ? "Need PW" : device.LoginStatus.AsString());
            set("Name", device.Name);
            set("IpMode", device.NetworkMode);
            set("IpAddress", ipAddressViewChange(device.Network.IPAddress));
            set("Hostname", device.Network.HostName);
            set("SerialNumber", device.SerialNumber);
            set("FirmwareVersion", device.FirmwareVersion);
            set("IspVersion", device.IspVersion);
            set("LastRefreshed", device.LastRefreshTime.ToString());
            set("Type", device.DeviceProtocol);
            set("Http", device.Network.IsHttp == true ? "Enable" : "Disable");
            set("Https", device.Network.IsHttps == true ? "Enable" : "Disable");
            set("HttpPort", device.Network.Http);
            set("HttpsPort", device.Network.Https);
            set("Dns1", device.Network.Dns1);
            set("Dns2", device.Network.Dns2);
            set("Sunapi", device.GetStringSunapiVersion());
        }

        /// <summary>
        /// Takes a device off the grid and out of the device list.
        /// </summary>
        public void DeleteRadListViewItem(RemoteDevice device)
        {
            // Runs on the UI thread like the add method, so the row and the dictionary entry are
            // removed together.
            if (mainGridView.InvokeRequired)
            {
                mainGridView.Invoke(new DelegateCallbackRemoteDevice(DeleteRadListViewItem), device);
                return;
            }
            GridViewRowInfo row = FindGridRow(device.Network.MacAddress);
            if (row != null)
                mainGridView.Rows.Remove(row);
            // The dictionary entry is removed under the manager's lock, because the search thread
            // may be adding devices at the same time.
            lock (_deviceManager.Lockcker)
                _deviceManager.DeviceList.Remove(device.Network.MacAddress);
            SetTreeviewStatusCount();
            SetToolStripStatusLabel();
        }

        /// <summary>
        /// Lists the loaded project's devices; rows already shown (by the tree selection) are kept.
        /// </summary>
        private void AddRadGridViewItem_ProjectLoad()
        {
            // Redraw is suspended while rows are added one by one. The values are copied with
            // ToList before the loop, so the loop does not enumerate the live dictionary.
            mainGridView.BeginUpdate();
            foreach (RemoteDevice device in _deviceManager.DeviceList.Values.ToList())
                AddRadListViewItem(device);
            mainGridView.EndUpdate();
        }

        /// <summary>
        /// Both the rows and the device list are emptied. Devices found later come back only
        /// through a new search or project load.
        /// </summary>
        private void ClearGridViewDevice()
        {
            mainGridView.Rows.Clear();
            _deviceManager.ClearDeviceList();
        }

        /// <summary>
        /// IPv4 octets are padded to three places so that the column sorts in address order.
        /// </summary>
        private string ipAddressViewChange(string ipAddress)
        {
            // A null address is treated as empty, which splits into one part and is returned
            // unchanged as null.
            string[] octets = (ipAddress ?? "").Split('.');
            if (octets.Length != 4)
                return ipAddress;
            return string.Join(".", octets.Select(o => o.Trim().PadLeft(3)));
        }

        private void SetToolStripStatusLabel()
        {
            // BeginInvoke does not wait, so a pool thread that calls this is not blocked.
            if (statusBar.InvokeRequired)
            {
                statusBar.BeginInvoke(new MethodInvoker(SetToolStripStatusLabel));
                return;
            }
            // "Total" counts the whole device dictionary, while "Selected" counts only the grid's
            // selected rows.
            toolStripStatusLabel.Text = string.Format("{0} : {1}    {2} : {3}", MultilingualOperation.GetTransText("Total"), _deviceManager.DeviceList.Count,
                MultilingualOperation.GetTransText("Selected"), mainGridView.SelectedRows.Count);
            // The project label is blank when no project is loaded or the project has no file
            // path.
            toolStripStatusProjectLabel.Text = Program.DMProject == null || string.IsNullOrEmpty(Program.DMProject.ConfigFilePath) ? "" :
                MultilingualOperation.GetTransText("Project") + " : " + Path.GetFileNameWithoutExtension(Program.DMProject.ConfigFilePath);
        }

        /// <summary>
        /// Recounts the tree; the path above the grid and the right panel's login counts follow it.
        /// </summary>
        private void SetTreeviewStatusCount()
        {
            // Invoke is synchronous, so the counts are current when this returns to a pool thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(SetTreeviewStatusCount));
                return;
            }
            MainTreeView.SetTreeviewStatusCount(treeViewDevice, _deviceManager);
            // A node removed from its tree has a null TreeView, so the path box is not reset to
            // it.
            if (_lastSelectionNode != null && _lastSelectionNode.TreeView != null)
                textBox_fullPath.Text = _lastSelectionNode.FullPath;
            // Calls the selection handler directly so that the right panel's counts follow the new
            // tree counts without a change in selection.
            mainGridView_SelectionChanged(mainGridView, EventArgs.Empty);
        }

        /// <summary>
        /// Selects a node of the device or bookmark tree and lists the devices under it.
        /// </summary>
        private void SelectTreeviewSearch(TreeNode node)
        {
            // Setting SelectedNode raises AfterSelect, which calls this method again with the node
            // already selected. This pass returns so the grid is filled only once.
            if (node.TreeView != null && node.TreeView.SelectedNode != node)
            {
                node.TreeView.SelectedNode = node; // AfterSelect comes back here
                return;
            }
            _lastSelectionNode = node;
            textBox_fullPath.Text = node.FullPath;
            // For the bookmark tree, the node's Tag is the key used to get its MACs; an unknown
            // key gives an empty list and an empty grid. For the device tree this is null, and the
            // tree's own levels decide what is shown.
            List<string> bookmarkMacs = node.TreeView == treeViewBookmark ? _bookmarkManager.GetBookmarkDevice(node.Tag as string) ?? new List<string>() : null;
            mainGridView.BeginUpdate();
            // The grid is rebuilt from scratch, so rows that do not match the node disappear. The
            // devices stay in the dictionary.
            mainGridView.Rows.Clear();
            foreach (RemoteDevice device in _deviceManager.DeviceList.Values.ToList())
            {
                if (bookmarkMacs != null ? bookmarkMacs.Contains(device.Network.MacAddress) : IsDeviceUnderNode(node, device))
                    AddRadGridViewItem(device);
            }
            mainGridView.EndUpdate();
            SetToolStripStatusLabel();
        }

        /// <summary>
        /// Device tree levels: all devices, device type, login status, device name.
        /// </summary>
        private static bool IsDeviceUnderNode(TreeNode node, RemoteDevice device)
        {
            // The root matches every device.
            if (node.Level == 0)
                return true;
            // A name node matches only when the device name equals the node text and the device
            // also matches the status and type nodes above it.
            if (node.Level == 3)
                return node.Text == device.DeviceName && IsDeviceUnderNode(node.Parent, device);
            if (node.Level == 2)
            {
                // The status node's index selects the group: 0 is Ok, 1 is LoginFail or NeedPW, 2
                // is ConnectFail, and 3 is every other status. For example, a ConnectFail device
                // is listed under the type node's third child, which has index 2.
                int status = device.LoginStatus == DeviceLoginStatus.Ok ? 0 : device.LoginStatus == DeviceLoginStatus.LoginFail || device.LoginStatus == DeviceLoginStatus.NeedPW ? 1 :
                    device.LoginStatus == DeviceLoginStatus.ConnectFail ? 2 : 3;
                return status == node.Index && IsDeviceUnderNode(node.Parent, device);
            }
            // A type node (level 1) matches when the converted protocol's value equals the node's
            // index. This depends on the order in which the tree's type nodes are built.
            return (int)MainTreeView.ConvertType(device.DeviceProtocol) == node.Index;
        }

        private void TreeViewDevice_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SelectTreeviewSearch(e.Node);
        }

        private void TreeViewBookmark_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SelectTreeviewSearch(e.Node);
        }

        /// <summary>
        /// Called once for each bookmark a project load adds to the tree.
        /// </summary>
        private void Config_LoadEventHandler()
        {
            // Runs once per bookmark during a project load, so the counts and status bar stay
            // current while the tree fills.
            SetTreeviewStatusCount();
            SetToolStripStatusLabel();
        }
        #endregion

        #region right panel, loading panel, wait window
        /// <summary>
        /// Enables the right panel's buttons and shows the camera-only ones for cameras alone.
        /// </summary>
        private void changeDeviceMenu(bool enable, string deviceKind)
        {
            // Every control in the panel is enabled or disabled together. After that, only the six
            // camera buttons have their visibility changed.
            foreach (Control control in tableLayoutPanel1.Controls)
                control.Enabled = enable;
            // Any kind other than exactly "Camera" hides the camera buttons.
            bool isCamera = deviceKind == "Camera";
            foreach (RadButton button in new[] { radButtonCameraSetup, radButtonFocusSetup, radButtonColorPalette, radBtnWiseStream, radButtonEventSetup, radButtonVideoProfile })
                button.Visible = isCamera;
        }

        private void enableLoadingPanel(bool enable, int type, string text)
        {
            radPanel_Loading.Text = "     " + MultilingualOperation.GetTransText(text) + "...";
            // The panel is centred in its parent each time it is shown, so it stays centred after
            // the window has been resized.
            radPanel_Loading.Location = new Point((radPanel_Loading.Parent.Width - radPanel_Loading.Width) / 2, (radPanel_Loading.Parent.Height - radPanel_Loading.Height) / 2);
            radPanel_Loading.Visible = enable;
            radPanel_Loading.BringToFront();
            if (enable)
                radWaitingBar1.StartWaiting();
            else
                radWaitingBar1.StopWaiting();
            // Refresh paints the panel at once, so it appears even if the UI thread goes straight
            // into long work.
            radPanel_Loading.Refresh();
        }

        public void ShowWaitForm(string text)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(ShowWaitForm), text);
                return;
            }
            // The window is reused while it is open; a new one is created only after it has been
            // closed or disposed.
            if (_waitForm == null || _waitForm.IsDisposed)
                _waitForm = new GlobalWaitForm { StartPosition = FormStartPosition.CenterParent };
            _waitForm.Text = text;
            // Show is called only when the window is hidden, so repeated calls just change its
            // text.
            if (!_waitForm.Visible)
                _waitForm.Show(this);
            _waitForm.Refresh();
        }

        public void SetWaitText(string text)
        {
            // The field is copied first, because HideWaitForm may set it to null on the UI thread
            // between the check and its use.
            GlobalWaitForm waitForm = _waitForm;
            if (waitForm == null || waitForm.IsDisposed)
                return;
            if (waitForm.InvokeRequired)
                waitForm.BeginInvoke(new Action(() => waitForm.Text = text));
            else
                waitForm.Text = text;
        }

        public void HideWaitForm()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(HideWaitForm));
                return;
            }
            if (_waitForm != null && !_waitForm.IsDisposed)
                _waitForm.Close();
            // The field is cleared even when the window was already disposed, so the next
            // ShowWaitForm creates a new one.
            _waitForm = null;
        }

        /// <summary>
        /// Closes the wait window without waiting for it (callable from any thread).
        /// </summary>
        public void CloseWaitFormAsync()
        {
            // BeginInvoke only posts the close to the UI thread, so the caller does not wait for
            // it.
            BeginInvoke(new MethodInvoker(HideWaitForm));
        }

        /// <summary>
        /// Sets the font size of the toolbar and right panel buttons (some languages need smaller
        /// text).
        /// </summary>
        public void ChangeButtonSize(float size)
        {
            // Buttons in both the toolbar and the right panel get a new font that keeps their font
            // family.
            foreach (Control control in flowLayoutPanel1.Controls.Cast<Control>().Concat(tableLayoutPanel1.Controls.Cast<Control>()))
                control.Font = new Font(control.Font.FontFamily, size);
        }

        private void Button_rightClose_Click(object sender, EventArgs e)
        {
            radPanelRightMenu.Visible = false;
            buttonShowRightMenu.Visible = true;
            // The marker records that the user closed the panel; reopening it clears the marker.
            buttonShowRightMenu.AccessibleName = "UserCloseMenu";
        }

        private void ButtonShowRightMenu_Click(object sender, EventArgs e)
        {
            buttonShowRightMenu.AccessibleName = null;
            buttonShowRightMenu.Visible = false;
            radPanelRightMenu.Visible = true;
        }

        private void RadButton_RightLoginClick(object sender, EventArgs e)
        {
            // The button's translated caption decides the action. "Update" refreshes the devices
            // without a forced login, and any other caption opens the credential dialog.
            if (radButton_RightLogin.Text == MultilingualOperation.GetTransText("Update"))
                CheckedStatusUpdate(false);
            else
                RadButtonDeviceCredentialClick(sender, e);
        }

        private void BtnListSearchClick(object sender, EventArgs e)
        {
            // Toggles the grid's search row between shown and hidden.
            mainGridView.MasterView.TableSearchRow.IsVisible = !mainGridView.MasterView.TableSearchRow.IsVisible;
        }
        #endregion

        #region grid context menu
        private void VideoView1ChToolStripMenuItemClick(object sender, MouseEventArgs e)
        {
            // Nothing opens unless the selection count is valid and the selected devices pass the
            // login check.
            if (!ValidateCheckedCount(sender) || !LoginOkCheck())
                return;
            foreach (string mac in ListViewCommon.Instance.GetMacList(mainGridView))
            {
                RemoteDevice device;
                // A device that already has an open viewer, keyed by DeviceID, does not get a
                // second one.
                if (_deviceManager.GetDevice(mac, out device) != FunctionErrorCode.Success || liveVideoViewDlgList.ContainsKey(device.DeviceID))
                    continue;
                // When the limit is reached, the warning is shown once and the remaining selected
                // devices are skipped.
                if (liveVideoViewDlgList.Count >= MAX_LIVE_VIEW_COUNT)
                {
                    MessageBox.Show(string.Format(MultilingualOperation.GetTransText("Up to {0} live views can be open."), MAX_LIVE_VIEW_COUNT), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
                UI.Main_ContextMenu_Function.Live_Video_View.LiveViewer_Form viewer = new UI.Main_ContextMenu_Function.Live_Video_View.LiveViewer_Form(new List<string> { mac }, this);
                // The viewer is registered before it is shown, so selecting the same device again
                // finds it in the list.
                liveVideoViewDlgList[device.DeviceID] = viewer;
                viewer.Show(this);
            }
        }

        private void EditDeviceNameToolStripMenuItemClick(object sender, MouseEventArgs e)
        {
            if (!ValidateCheckedCount(sender))
                return;
            // Renaming goes through the shared editor, which works on the grid's selected rows.
            EditDeviceName.Edit(mainGridView, _deviceManager, contextMenuStripListviewDevice);
        }

        private void SelectAllToolStripMenuItemClick(object sender, MouseEventArgs e)
        {
            RadButtonSelectAllClick(sender, e);
        }

        private void ClearToolStripMenuItemClick(object sender, MouseEventArgs e)
        {
            RadButtonClearClick(sender, e);
        }

        private void ReverseToolStripMenuItemClick(object sender, MouseEventArgs e)
        {
            RadButtonReverseClick(sender, e);
        }
        #endregion

        #region project
        /// <summary>
        /// Opens (or first creates) the project file at path. A project saved with a password asks
        /// for it; a wrong one, or a missing file, goes back to the project list.
        /// </summary>
        private void OpenProjectFile(string path, bool isStartPopUp, bool isNewProject, string password)
        {
            try
            {
                // A new project first gets its folder and an empty, saved configuration, so the
                // checks below find a real file. A null password is saved as an empty one.
                if (isNewProject)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    // The current devices are cleared before the new project is created, so none
                    // of them carry over into it.
                    ClearGridViewDevice();
                    new ProjectConfig(path, password ?? "").SaveConfiguration();
                }
                // A missing or empty path sends the user back to the project list, which is opened
                // with the same isStartPopUp flag.
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    MessageBox.Show(MultilingualOperation.GetTransText("Project file doesn't exist."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    OpenProjectLoad(isStartPopUp);
                    return;
                }
                // The password dialog appears only for an existing project that does not open with
                // an empty password. Cancelling it goes back to the project list.
                if (!isNewProject && new ProjectConfig(path).IsCorrectNoPassword() != FunctionErrorCode.Success)
                {
                    using (ProjectPasswordForm passwordForm = new ProjectPasswordForm { StartPosition = FormStartPosition.CenterParent })
                    {
                        if (passwordForm.ShowDialog(this) != DialogResult.OK)
                        {
                            OpenProjectLoad(isStartPopUp);
                            return;
                        }
                        password = passwordForm.Password;
                    }
                }

                ShowWaitForm(MultilingualOperation.GetTransText("Loading"));
                // An existing project opened without a password from the dialog is loaded with an
                // empty password.
                if (!OpenProjectProcess(path, isNewProject ? password : (password ?? "")))
                {
                    HideWaitForm();
                    OpenProjectLoad(isStartPopUp);
                    return;
                }
                // The path is stored in the user settings only after the project has loaded.
                Program.GUserInfo.LoadProjectPath = path;
                Program.GUserInfo.SaveConfiguration();
                textBox_fullPath.Text = treeViewDevice.Nodes[0].FullPath;
            }
            catch (Exception ex)
            {
                // Any exception hides the wait window, logs the error and shows its message; the
                // previous project path stays in the settings.
                HideWaitForm();
                LogManagerSingleton.Instance.WriteTempLog("[OpenProjectFile] " + ex);
                MessageBox.Show(MultilingualOperation.GetTransText("Failed to open the project.") + "\n" + ex.Message, MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void NewProjectToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The new-project form sets Program.GUserInfo.LoadProjectPath, which is then created
            // and opened with the password the user chose.
            using (ProjectNewForm newForm = new ProjectNewForm { StartPosition = FormStartPosition.CenterParent })
            {
                if (newForm.ShowDialog(this) == DialogResult.OK)
                    OpenProjectFile(Program.GUserInfo.LoadProjectPath, false, true, newForm.newProjectPassword);
            }
        }

        private void OpenProjectToolStripMenuItemClick(object sender, EventArgs e)
        {
            OpenProjectLoad(false);
        }

        private void SaveProjectToolStripMenuItemClick(object sender, EventArgs e)
        {
            // With no project file to save to, the project list is opened instead.
            if (Program.DMProject == null || string.IsNullOrEmpty(Program.DMProject.ConfigFilePath))
            {
                OpenProjectLoad(false);
                return;
            }
            // The result of saving decides both the message text and its icon.
            bool saved = Program.DMProject.SaveConfiguration() == FunctionErrorCode.Success;
            MessageBox.Show(MultilingualOperation.GetTransText(saved ? "Saved." : "Fail"), MultilingualOperation.GetTransText("Save Project"), MessageBoxButtons.OK, saved ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        private void PasswordSettingToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowSettingForm(new ChangePasswordForm(this));
        }

        private void CertificateSettingToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowSettingForm(new CertificateSettingForm());
        }

        private void ExitToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The tray icon is hidden before the window closes.
            Tray.Visible = false;
            Close();
        }
        #endregion

        #region settings, network, log, scripts, help
        private void ShowSettingForm(Form form)
        {
            // The form is shown modally and is disposed when it closes, so each caller passes a
            // new instance.
            using (form)
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog(this);
            }
        }

        private void LanguageToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowSettingForm(new UI.Main_Menu_Function.Project_Setting.Language_Setting.ChangeLanguageForm(this));
        }

        private void SearchSettingToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowSettingForm(new UI.Main_Menu_Function.Project_Setting.Search_Setting.SearchSettingForm());
        }

        private void DeviceDefaultToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowSettingForm(new UI.Main_Menu_Function.Project_Setting.Device_default_Setting.DeviceDefaultSettingForm());
        }

        private void WebBrowserToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowSettingForm(new UI.Main_Menu_Function.Project_Setting.Web_Browser_Setting.WebBrowserSettingForm());
        }

        private void TimeSyncToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowSettingForm(new UI.Main_Menu_Function.Project_Setting.TimeSync_Setting.TimeSyncSettingForm(this));
        }

        /// <summary>
        /// Lets the user pick a folder for one of the path settings and saves the user settings.
        /// </summary>
        private void ChooseFolderSetting(string current, Action<string> store)
        {
            // The dialog opens at the current setting.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = current })
            {
                // The setting changes only when the user confirms. It is then written with the
                // user settings at once.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                store(dialog.SelectedPath);
                Program.GUserInfo.SaveConfiguration();
            }
        }

        private void FirmwareFolderToolStripMenuItemClick(object sender, EventArgs e)
        {
            ChooseFolderSetting(Program.GUserInfo.FwFilePath, path => Program.GUserInfo.FwFilePath = path);
        }

        private void GraphDataPathToolStripMenuItemClick(object sender, EventArgs e)
        {
            ChooseFolderSetting(Program.GUserInfo.GraphDataPath, path => Program.GUserInfo.GraphDataPath = path);
        }

        private void StatusMonitoringToolStripMenuItemClick(object sender, EventArgs e)
        {
            ChooseFolderSetting(Program.GUserInfo.StatusMonitorLogPath, path => Program.GUserInfo.StatusMonitorLogPath = path);
        }

        private void DeleteArpToolStripMenuItemClick(object sender, EventArgs e)
        {
            Arp.Execute_ArpDelete();
        }

        private void ShowArpToolStripMenuItemClick(object sender, EventArgs e)
        {
            List<IPInfo> arpList = Arp.GetIPInfo() ?? new List<IPInfo>();
            MessageBox.Show(arpList.Count == 0 ? MultilingualOperation.GetTransText("No entries") : string.Join("\n", arpList.Select(info => info.IPAddress + "    " + info.MacAddress)),
                MultilingualOperation.GetTransText("Show ARP"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ShowLogToolStripMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                // The folder is created first, so opening a log path that does not exist yet does
                // not fail. Any error is shown together with the path.
                Directory.CreateDirectory(Program.GUserInfo.StatusMonitorLogPath);
                Process.Start(Program.GUserInfo.StatusMonitorLogPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Program.GUserInfo.StatusMonitorLogPath + "\n" + ex.Message, MultilingualOperation.GetTransText("Show Log"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void StatusMonitorOnToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The toggle turns monitoring on when it goes from checked to unchecked.
            if (radToggleButtonMonitor.IsChecked)
                radToggleButtonMonitor.IsChecked = false;
        }

        private void StatusMonitorOffToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Checking the toggle turns monitoring off, the opposite of the On item above.
            if (!radToggleButtonMonitor.IsChecked)
                radToggleButtonMonitor.IsChecked = true;
        }

        private void ShowToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Brings the window back from the tray or from a minimised state and gives it focus.
            Show();
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            Activate();
        }

        private void ScriptEditorToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The editor receives the MACs of the selected rows.
            ShowSettingForm(new ScriptEditorForm(ListViewCommon.Instance.GetMacList(mainGridView)));
        }

        private void ScriptRunnerToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowSettingForm(new ScriptRunner(ListViewCommon.Instance.GetMacList(mainGridView)));
        }

        private void DebugLogToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The debug log opens only for a valid selection whose devices pass the login check.
            if (!ValidateCheckedCount(sender) || !LoginOkCheck())
                return;
            ShowSettingForm(new DebugLogForm(ListViewCommon.Instance.GetMacList(mainGridView)));
        }

        private void HelpToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The manual and the install guide are both opened through RunHelper.
            new RunHelper().RunMannual();
        }

        private void InstallGuideToolStripMenuItemClick(object sender, EventArgs e)
        {
            new RunHelper().RunInstallGuide();
        }

        private void AboutToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The version shown is the application's ProductVersion.
            MessageBox.Show(MultilingualOperation.GetTransText("Device Manager") + "\n" + MultilingualOperation.GetTransText("Version") + " " + Application.ProductVersion,
                MultilingualOperation.GetTransText("About"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region bookmarks
        private void NewBookmarkToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Without a selection, the new bookmark goes under the root.
            TreeNode parent = treeViewBookmark.SelectedNode ?? treeViewBookmark.Nodes[0];
            TreeNode node = _bookmarkManager.getNewNode();
            // If the manager returns no node, nothing is added.
            if (node == null)
                return;
            // The node is added to the tree before it is registered, then selected and opened for
            // editing so the user can name it at once.
            parent.Nodes.Add(node);
            _bookmarkManager.AddBookmark(node);
            parent.Expand();
            treeViewBookmark.SelectedNode = node;
            node.BeginEdit();
        }

        private void DeleteBookmarkToolStripMenuItemClick(object sender, EventArgs e)
        {
            TreeNode node = treeViewBookmark.SelectedNode;
            // The "Site" root stays.
            if (node == null || node.Parent == null)
                return;
            // Nothing is deleted unless the user answers Yes.
            if (MessageBox.Show(MultilingualOperation.GetTransText("Do you want to delete the site?"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The bookmark is removed from the manager by its tag before the node leaves the tree.
            _bookmarkManager.DeleteBookmark(node.Tag);
            node.Remove();
            // Selecting the root afterwards rebuilds the grid, because the deleted node may have
            // been the one whose devices were shown.
            SelectTreeviewSearch(treeViewBookmark.Nodes[0]);
        }

        private void RenameBookmarkToolStripMenuItemClick(object sender, EventArgs e)
        {
            TreeNode node = treeViewBookmark.SelectedNode;
            // Only bookmarks below the root can be renamed.
            if (node != null && node.Parent != null)
                node.BeginEdit();
        }

        private void TreeViewBookmark_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // The root keeps its name "Site", which project files rely on.
            if (e.Node.Parent == null || string.IsNullOrWhiteSpace(e.Label))
            {
                e.CancelEdit = true;
                return;
            }
            Bookmark bookmark;
            // Only nodes whose string tag is found in the bookmark list are passed to
            // EditBookmark. Nodes with any other tag keep the new label on screen only.
            if (e.Node.Tag is string && _bookmarkManager.BookmarkList.TryGetValue((string)e.Node.Tag, out bookmark))
                _bookmarkManager.EditBookmark((string)e.Node.Tag, bookmark);
        }
        #endregion
    }
}
