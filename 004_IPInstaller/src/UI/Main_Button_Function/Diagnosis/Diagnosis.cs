/*
 * Runs network checks on a set of devices. For each checked row it pings the IP, then probes TCP
 * ports one after another, and writes the results into the list. Rows come either from MAC strings
 * passed to the constructor and looked up in the device manager, or from an IP range typed into
 * the two address boxes. Apply clears old results, counts the port replies it expects, disables
 * itself and sends the pings. Each ping reply starts the first port probe for its row, and each
 * port reply starts the next untested port until none remain. Reply callbacks are marshalled to
 * the UI thread with Invoke, and Apply is re-enabled once both ping and port reply counts reach
 * their totals.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;
using IP_Installer.Properties;
using IP_Installer.userControl;

namespace IP_Installer.UI.Main_Button_Function.Diagnosis
{
    using Control = System.Windows.Forms.Control;
    public partial class Diagnosis : Form
    {
        /// <summary>
        /// Shared device registry that MakeListViewDevice uses to turn MAC strings into device
        /// records.
        /// </summary>
        private DeviceManagerSingleton _deviceManager = DeviceManagerSingleton.Instance;
        /// <summary>
        /// State of the header checkbox. Its enum value is converted straight to an image index
        /// into imageListCheckBox, whose images are added as empty, full and half. It starts at the
        /// enum's default value.
        /// </summary>
        private AllCheckIndex _allCheckIndex;

        /// <summary>
        /// Addresses produced by MakeIPRange and read by index through GetIP; they are only
        /// meaningful after MakeIPRange has run.
        /// </summary>
        private List<IPAddress> _ipList;

        /// <summary>
        /// Replies received since the last Apply. ProcessEndUp compares these counts with the
        /// checked row count and portTotalCount to decide when a run is over.
        /// </summary>
        private int pingDisplayCount = 0;
        private int portDisplayCount = 0;
        /// <summary>
        /// Set by CalculatePortTotalCount before the pings go out, so replies are never compared
        /// against a stale total.
        /// </summary>
        private int portTotalCount = 0;

        public Diagnosis(List<string> macList)
        {
            // TranslateFormLanguage must follow InitializeComponent, because it overwrites the
            // designer texts and needs the controls to exist.
            InitializeComponent();
            TranslateFormLanguage();

            try
            {
                // Failures while building the list are shown in a message box instead of being
                // thrown, so the form still opens, possibly with only the rows built before the
                // failure.
                MakeCheckbox();
                MakeListViewDevice(macList);
                RegisterEventHandler();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void RegisterEventHandler()
        {
            // Hooked on the inner text box of the start control, so each edit of the start address
            // reaches ChangeEndIP.
            CustomTextBox_StartIP.txtIpBox.TextChanged += ChangeEndIP;
        }

        #region Event

        /// <summary>
        /// Copies the start address into the end box, so typing only a start address gives a
        /// one-address range.
        /// </summary>
        public void ChangeEndIP(object sender, EventArgs e)
        {
            CustomTextBox_EndIP.Text = CustomTextBox_StartIP.Text;
        }

        #endregion

        #region Make Function

        /// <summary>
        /// Image order matters: positions 0, 1 and 2 are empty, full and half, and the header image
        /// index is taken from _allCheckIndex. The state image list gets only empty and full.
        /// </summary>
        private void MakeCheckbox()
        {
            imageListCheckBox.Images.Add(Resources.CheckboxEmpty);
            imageListCheckBox.Images.Add(Resources.CheckboxFull);
            imageListCheckBox.Images.Add(Resources.CheckboxHalf);

            imageList.Images.Add(Resources.CheckboxEmpty);
            imageList.Images.Add(Resources.CheckboxFull);

            columnCheckBox.ImageIndex = Convert.ToInt32(_allCheckIndex);
        }


        /// <summary>
        /// Rebuilds the rows from MAC strings. A MAC that the device manager does not report as
        /// Success is skipped without a message.
        /// </summary>
        private void MakeListViewDevice(List<string> macList)
        {
            ListView_Device.Items.Clear();

            foreach (var macAddress in macList)
            {
                RemoteDevice remoteDevice;
                if (_deviceManager.GetDevice(macAddress, out remoteDevice, FormType.All) ==
                    IDeviceFunction.FunctionErrorCode.Success)
                {
                    ListView_Device.Items.Add(MakeItem(remoteDevice.Network.MacAddress, remoteDevice.DeviceName,
                        remoteDevice.Network.IPAddress, remoteDevice.DeviceProtocol, remoteDevice.Port,
                        remoteDevice.Network.Http));
                }
            }
        }

        /// <summary>
        /// Builds one row whose sub-items carry keys in column order, so later code reads them by
        /// name. The first cell is the blank checkbox column. The zero-width columns MAC,
        /// HttpNumber, PortNumber and Type keep the configured values. The visible Http and Port
        /// cells start with the same text, but Apply clears them and they then collect results such
        /// as "80(OK)".
        /// </summary>
        private ListViewItem MakeItem(string mac, string name, string ip,
            DeviceProtocolType type = DeviceProtocolType.Unknown, int port = 0, int http = 0)
        {
            // Rows start checked, so a newly added row takes part in the next Apply.
            ListViewItem item = new ListViewItem("")
            {
                Checked = true,
                SubItems =
                {
                    new ListViewItem.ListViewSubItem
                    {
                        Name = "MAC",
                        Text = mac
                    },
                    new ListViewItem.ListViewSubItem
                    {
                        Name = "DeviceName",
                        Text = name
                    },
                    new ListViewItem.ListViewSubItem
                    {
                        Name = "IpAddress",
                        Text = ip
                    },
                    new ListViewItem.ListViewSubItem
                    {
                        Name = "Ping",
                        Text = ""
                    },
                    new ListViewItem.ListViewSubItem
                    {
                        Name = "RTT",
                        Text = ""
                    },
                    new ListViewItem.ListViewSubItem
                    {
                        Name = "Http",
                        Text = http == 0 ? "" : http.ToString()
                    },
                    new ListViewItem.ListViewSubItem
                    {
                        Name = "HttpNumber",
                        Text = http == 0 ? "" : http.ToString()
                    },
                    new ListViewItem.ListViewSubItem
                    {
                        Name = "Port",
                        Text = GetDevicePort(type, port)
                    },
                    new ListViewItem.ListViewSubItem
                    {
                        Name = "PortNumber",
                        Text = GetDevicePort(type, port)
                    },
                    new ListViewItem.ListViewSubItem
                    {
                        Name = "UpdateTime",
                        Text = ""
                    },
                    new ListViewItem.ListViewSubItem
                    {
                        Name = "Type",
                        Text = type.AsString()
                    },
                }
            };
            return item;
        }

        /// <summary>
        /// Turns a protocol type and base port into the comma list of device ports to probe.
        /// DeviceIpcam and DeviceIpcam2 use the base port alone. DeviceShr and DeviceNvr2 use three
        /// consecutive ports, so 9000 gives "9000,9001,9002". DeviceDvr, DeviceSsnp and any other
        /// type give "", meaning no device port probe.
        /// </summary>
        private static string GetDevicePort(DeviceProtocolType type, int port)
        {
            switch (type)
            {
                case DeviceProtocolType.DeviceDvr:
                case DeviceProtocolType.DeviceSsnp:
                    break;
                case DeviceProtocolType.DeviceIpcam:
                case DeviceProtocolType.DeviceIpcam2:
                    return port.ToString();
                case DeviceProtocolType.DeviceShr:
                case DeviceProtocolType.DeviceNvr2:
                    return port + "," + (port + 1) + "," + (port + 2);
            }
            return "";
        }

        /// <summary>
        /// Adds the Detail button in column 12, the Detail column, at most once per row: an
        /// existing embedded control there blocks a second one. The row index is stored as text in
        /// Tag so Button_Detail_Click can find the row.
        /// </summary>
        private void MakeButton(int row)
        {
            if (ListView_Device.GetEmbeddedControl(12, row) == null)
            {
                Button button = new Button();
                button.Font = new Font("Gulim", 8F, FontStyle.Bold, GraphicsUnit.Point, 129);
                button.Text = MultilingualOperation.GetTransText("Detail");
                button.Tag = row.ToString();
                button.UseVisualStyleBackColor = true;
                button.Click += Button_Detail_Click;
                ListView_Device.AddEmbeddedControl(button, 12, row);
            }
        }

        #endregion

        #region Event Callback

        /// <summary>
        /// Reads the row back through the Tag index and opens DiagnosisResult modally. It passes
        /// the row's MAC, its IP, its raw port list, the current packet size text and the
        /// fragmentation flag. When there is an active form, the dialog is placed 10 pixels right
        /// of and below it.
        /// </summary>
        private void Button_Detail_Click(object sender, EventArgs e)
        {
            Button button = (Button) sender;
            if (button != null && button.Tag != null)
            {
                // The index was fixed when the button was made, so it names the row that owned the
                // button at that moment.
                int index = int.Parse(button.Tag.ToString());
                if (ListView_Device.Items[index].SubItems["MAC"] != null &&
                    ListView_Device.Items[index].SubItems["IPAddress"] != null &&
                    ListView_Device.Items[index].SubItems["PortNumber"] != null)
                {
                    string mac = ListView_Device.Items[index].SubItems["MAC"].Text;
                    string ip = ListView_Device.Items[index].SubItems["IPAddress"].Text;
                    string port = ListView_Device.Items[index].SubItems["PortNumber"].Text;

                    DiagnosisResult diagnosisResult = new DiagnosisResult(mac, ip, port, textBoxPacketSize.Text,
                        checkBoxFragmentation.Checked);
                    if (Form.ActiveForm != null)
                    {
                        diagnosisResult.SetDesktopLocation(Form.ActiveForm.Location.X + 10,
                            Form.ActiveForm.Location.Y + 10);
                    }

                    diagnosisResult.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Starts a run, and the order matters. Ports are validated first, old results cleared,
        /// counters reset, Apply disabled and the expected port total computed, all before the
        /// first ping goes out, because replies update these counters as soon as they arrive.
        /// </summary>
        private void Button_Apply_Click(object sender, EventArgs e)
        {
            // With nothing checked there is nothing to do, and Apply stays enabled.
            if (ListView_Device.CheckedItems.Count == 0) return;

            if (!CheckPort()) return;

            ClearListView();

            InitDisplayCount();
            ChangeUsingControlStatus(false);
            CalculatePortTotalCount();

            SendPing();
        }

        /// <summary>
        /// Rejects the run when any checked row has neither a device port list nor an HTTP port,
        /// since such a row would have nothing to probe after its ping.
        /// </summary>
        private bool CheckPort()
        {
            foreach (ListViewItem item in ListView_Device.CheckedItems)
            {
                if (item.SubItems["PortNumber"] != null &&
                    item.SubItems["PortNumber"].Text.Equals("") &&
                    item.SubItems["HttpNumber"] != null &&
                    item.SubItems["HttpNumber"].Text.Equals(""))
                {
                    MessageBox.Show("Please Input Port", MultilingualOperation.GetTransText("Warning"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sends one ping per checked row. Packet size text that is not an integer stops the run
        /// before any ping is sent and re-enables Apply.
        /// </summary>
        async void SendPing()
        {
            int totalCount = 0;

            int packetSize;
            if (!int.TryParse(textBoxPacketSize.Text, out packetSize))
            {
                MessageBox.Show("Please Input 0 - 65500", MultilingualOperation.GetTransText("Warning"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ChangeUsingControlStatus(true);
                return;
            }

            foreach (ListViewItem item in ListView_Device.CheckedItems)
            {
                // Each row gets its own pinger, built from the chosen size and fragmentation
                // setting.
                CustomPing customPing = new CustomPing(packetSize, checkBoxFragmentation.Checked);
                // A return value of 1 from SendPing is treated as a rejected packet size. The
                // warning is shown, Apply is restored and the loop stops, so later rows are not
                // pinged.
                if (item.SubItems["IpAddress"] != null && SendPing(item.SubItems["IpAddress"].Text, customPing) == 1)
                {
                    MessageBox.Show("Please Input 0 - 65500", MultilingualOperation.GetTransText("Warning"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ChangeUsingControlStatus(true);
                    return;
                }

                totalCount++;
                // The loop pauses 300 ms after every 64 pings, and the await lets the UI thread
                // handle replies meanwhile. With 130 rows, the pauses come after the 64th and the
                // 128th ping.
                if (totalCount % 64 == 0)
                {
                    await Task.Delay(300);
                }
            }
        }

        private void InitDisplayCount()
        {
            pingDisplayCount = 0;
            portDisplayCount = 0;
        }

        /// <summary>
        /// true restores the arrow cursor and enables Apply; false shows the wait cursor and
        /// disables Apply. ProcessEndUp reads the cursor to tell whether a run is still open.
        /// </summary>
        private void ChangeUsingControlStatus(bool status)
        {
            if (status)
            {
                Cursor = Cursors.Arrow;
                Button_Apply.Enabled = true;
            }
            else
            {
                Cursor = Cursors.WaitCursor;
                Button_Apply.Enabled = false;
            }
        }

        /// <summary>
        /// Counts the device ports to probe as commas plus one for each non-empty list, so
        /// "9000,9001,9002" adds 3. A non-empty HTTP port adds one more.
        /// </summary>
        private void CalculatePortTotalCount()
        {
            portTotalCount = 0;
            // Only checked rows are counted, matching the rows that SendPing pings.
            foreach (ListViewItem item in ListView_Device.CheckedItems)
            {
                if (item.SubItems["PortNumber"] != null && !item.SubItems["PortNumber"].Text.Equals(""))
                {
                    portTotalCount += Regex.Matches(item.SubItems["PortNumber"].Text, ",").Count;
                    portTotalCount++;
                }

                if (item.SubItems["HttpNumber"] != null && !item.SubItems["HttpNumber"].Text.Equals(""))
                {
                    portTotalCount++;
                }
            }
        }

        /// <summary>
        /// Passes PingResult as the reply callback; the return value comes straight from
        /// CustomPing.
        /// </summary>
        private long SendPing(string ip, CustomPing ping)
        {
            return ping.SendPingAsync(ip, PingResult);
        }

        /// <summary>
        /// Handles one ping reply. When called off the UI thread, it re-invokes itself through the
        /// list so that its body runs on the UI thread.
        /// </summary>
        private void PingResult(string strIP, string ttl, string rtt, string result)
        {
            if (ListView_Device.InvokeRequired)
            {
                DelegateCallback4StringAndStringAndStringAndString callback =
                    PingResult;
                ListView_Device.Invoke(callback, strIP, ttl, rtt, result);
            }
            else
            {
                // The count is raised before the row is updated, and ProcessEndUp then checks
                // whether this reply completes the run.
                pingDisplayCount++;
                ProcessEndUp();

                // Only the first checked row with this IP is updated; the loop breaks after it.
                foreach (ListViewItem item in ListView_Device.CheckedItems)
                {
                    if (item.SubItems["IpAddress"] != null && item.SubItems["IpAddress"].Text.Equals(strIP))
                    {
                        if (item.SubItems["Ping"] != null)
                        {
                            // Any result string other than "Success" counts as a failure.
                            if (result.Equals("Success"))
                            {
                                item.SubItems["Ping"].Text = "OK";
                            }
                            else
                            {
                                item.SubItems["Ping"].Text = "Fail";
                            }
                        }

                        if (item.SubItems["RTT"] != null)
                            item.SubItems["RTT"].Text = rtt;

                        // The time is built without zero padding, so 9:05:03 shows as 9:5:3.
                        if (item.SubItems["UpdateTime"] != null)
                            item.SubItems["UpdateTime"].Text = DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" +
                                                               DateTime.Now.Second;

                        if (!result.Equals("Success"))
                        {
                            ChangeFailItemColor(item);
                        }

                        // Probing starts with the HTTP port when one is set; otherwise the first
                        // entry of the device port list is used. SendPortResult chains the
                        // remaining ports.
                        if (item.SubItems["HttpNumber"] != null)
                        {
                            string port = item.SubItems["HttpNumber"].Text;
                            if (port.Equals("") && item.SubItems["Port"] != null &&
                                item.SubItems["PortNumber"] != null)
                            {
                                port = ExtractNotUsedPortNumber(item.SubItems["Port"].Text,
                                    item.SubItems["PortNumber"].Text);
                            }

                            SendPortAsync(strIP, int.Parse(port));
                            // A row with no device ports gets its Detail button as soon as its
                            // ping reply arrives. MakeButton ignores any later call for the same
                            // row.
                            if (item.SubItems["PortNumber"] != null && item.SubItems["PortNumber"].Text.Equals(""))
                                MakeButton(item.Index);
                        }

                        break;
                    }
                }

                // Repaints on the last expected reply and on every 64th, which limits redraws on
                // large lists.
                if (pingDisplayCount == ListView_Device.CheckedItems.Count || pingDisplayCount % 64 == 0)
                {
                    Refresh();
                }
            }
        }

        /// <summary>
        /// A run ends only when both the ping count and the port count have reached their totals.
        /// The cursor check keeps ChangeUsingControlStatus from running again once the run has
        /// ended.
        /// </summary>
        private void ProcessEndUp()
        {
            if ((pingDisplayCount >= ListView_Device.CheckedItems.Count && portDisplayCount >= portTotalCount) &&
                !Cursor.Equals(Cursors.Arrow))
            {
                ChangeUsingControlStatus(true);
            }
        }

        private void ChangeFailItemColor(ListViewItem item)
        {
            item.BackColor = Color.Yellow;
        }

        /// <summary>
        /// Starts a TCP connection attempt without waiting for it. The state object carries the IP,
        /// port and client, so SendPortResult can match the result to its row and port.
        /// </summary>
        private void SendPortAsync(string ip, int port)
        {
            TcpClient tcpClient = new TcpClient();

            MyObjectStateSocket state = new MyObjectStateSocket
            {
                Ip = ip,
                Port = port,
                Client = tcpClient
            };
            tcpClient.BeginConnect(ip, port, SendPortResult, state);
        }

        /// <summary>
        /// Handles one connection result, running on the UI thread through Invoke on the list's
        /// parent.
        /// </summary>
        private void SendPortResult(IAsyncResult result)
        {
            if (ListView_Device.InvokeRequired)
            {
                DelegateCallbackIAsyncResult callback =
                    SendPortResult;
                ListView_Device.Parent.Invoke(callback, result);
            }
            else
            {
                // The count is raised before the result is read, so ProcessEndUp sees this reply
                // even if it is a failure.
                portDisplayCount++;
                ProcessEndUp();

                MyObjectStateSocket state = (MyObjectStateSocket) result.AsyncState;
                string ip = state.Ip;
                bool connected = false;
                // A refused or failed connection raises SocketException from EndConnect and is
                // recorded as not connected.
                try
                {
                    state.Client.EndConnect(result);
                    connected = state.Client.Connected;
                }
                catch (SocketException)
                {
                }

                // The client is closed in both cases; it is used only to test whether the port
                // answers.
                state.Client.Close();

                // Unlike PingResult, this searches all rows, not only checked ones, and stops at
                // the first row with the IP.
                foreach (ListViewItem item in ListView_Device.Items)
                {
                    if (item.SubItems["IpAddress"] != null && item.SubItems["IpAddress"].Text.Equals(ip))
                    {
                        if (connected)
                        {
                            // A port equal to the row's HTTP port is reported in the Http cell,
                            // and any other port in the Port cell. Results are appended without a
                            // separator, as in "9000(OK)9001(Fail)", which is the format
                            // ExtractNotUsedPortNumber parses.
                            if (item.SubItems["HttpNumber"] != null &&
                                item.SubItems["HttpNumber"].Text.Equals(state.Port.ToString()))
                            {
                                if (item.SubItems["Http"] != null)
                                    item.SubItems["Http"].Text += state.Port + "(OK)";
                            }
                            else
                            {
                                if (item.SubItems["Port"] != null)
                                    item.SubItems["Port"].Text += state.Port + "(OK)";
                            }
                        }
                        else
                        {
                            if (item.SubItems["HttpNumber"] != null &&
                                item.SubItems["HttpNumber"].Text.Equals(state.Port.ToString()))
                            {
                                if (item.SubItems["Http"] != null)
                                    item.SubItems["Http"].Text += state.Port + "(Fail)";
                            }
                            else
                            {
                                if (item.SubItems["Port"] != null)
                                    item.SubItems["Port"].Text += state.Port + "(Fail)";
                            }

                            ChangeFailItemColor(item);
                        }


                        // Chains the next probe. The first listed device port not yet in the Port
                        // cell is tried next, and when none is left the row gets its Detail
                        // button. A row listing "9000,9001,9002" therefore gets three probes in
                        // sequence, each started by the result of the one before.
                        if (item.SubItems["Port"] != null && item.SubItems["PortNumber"] != null)
                        {
                            string port = ExtractNotUsedPortNumber(item.SubItems["Port"].Text,
                                item.SubItems["PortNumber"].Text);
                            if (port.Equals(""))
                            {
                                MakeButton(item.Index);
                            }
                            else
                            {
                                SendPortAsync(ip, int.Parse(port));
                            }
                        }

                        if (item.SubItems["UpdateTime"] != null)
                            item.SubItems["UpdateTime"].Text = DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" +
                                                               DateTime.Now.Second;

                        break;
                    }
                }

                // Repaints on the last expected result and on every 32nd.
                if (portTotalCount == portDisplayCount || portDisplayCount % 32 == 0)
                {
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Clicking the checkbox column toggles all rows; HalfChecked, like AllChecked, becomes
        /// AllUnchecked. ItemChecked is detached during the loop so the header state is not
        /// recomputed for every row, and it is attached again afterwards.
        /// </summary>
        private void ListView_Device_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == 0)
            {
                ListView_Device.ItemChecked -= ListView_Device_ItemChecked;

                if (_allCheckIndex == AllCheckIndex.AllUnchecked)
                {
                    _allCheckIndex = AllCheckIndex.AllChecked;
                }
                else
                {
                    _allCheckIndex = AllCheckIndex.AllUnchecked;
                }

                columnCheckBox.ImageIndex = Convert.ToInt32(_allCheckIndex);
                foreach (ListViewItem item in ListView_Device.Items)
                {
                    // A row ends up checked when the new state's numeric value is nonzero.
                    item.Checked = (uint) _allCheckIndex != 0;
                }

                ListView_Device.ItemChecked += ListView_Device_ItemChecked;
            }
        }

        private void Button_Add_Click(object sender, EventArgs e)
        {
            SetListViewIPAdd();
        }

        /// <summary>
        /// Clears the result cells of checked rows, turns them white again and removes their Detail
        /// buttons. PortNumber and HttpNumber are left untouched, because they hold the ports that
        /// the next run probes.
        /// </summary>
        private void ClearListView()
        {
            if (ListView_Device.InvokeRequired)
            {
                DelegateCallbackNoArguments callback = ClearListView;
                ListView_Device.Parent.Invoke(callback);
            }
            else
            {
                foreach (ListViewItem item in ListView_Device.CheckedItems)
                {
                    item.BackColor = Color.White;
                    if (item.SubItems["Ping"] != null)
                    {
                        item.SubItems["Ping"].Text = "";
                    }

                    if (item.SubItems["RTT"] != null)
                    {
                        item.SubItems["RTT"].Text = "";
                    }

                    if (item.SubItems["UpdateTime"] != null)
                    {
                        item.SubItems["UpdateTime"].Text = "";
                    }

                    if (item.SubItems["Port"] != null)
                    {
                        item.SubItems["Port"].Text = "";
                    }

                    if (item.SubItems["Http"] != null)
                    {
                        item.SubItems["Http"].Text = "";
                    }

                    Control control = ListView_Device.GetEmbeddedControl(12, item.Index);
                    if (control != null)
                    {
                        ListView_Device.RemoveEmbeddedControl(control);
                    }
                }

                Refresh();
            }
        }

        #endregion

        #region ListView

        /// <summary>
        /// Returns true when no row has this IP yet, and false when one does.
        /// </summary>
        private bool CheckExistIP(string ip)
        {
            foreach (ListViewItem item in ListView_Device.Items)
            {
                if (item.SubItems["IpAddress"] != null && item.SubItems["IpAddress"].Text.Equals(ip))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Adds one row per address in the typed range, skipping any IP already listed. New rows
        /// have an empty MAC and the name "UnKnown", which is what ButtonPortAddClick looks for.
        /// They start with no ports.
        /// </summary>
        private void SetListViewIPAdd()
        {
            if (!(CustomTextBox_StartIP.IsValid() && CustomTextBox_EndIP.IsValid())) return;

            int ipCount = MakeIPRange();
            for (int i = 0; i < ipCount; i++)
            {
                string ip = GetIP(i);
                if (CheckExistIP(ip))
                {
                    ListView_Device.Items.Add(MakeItem("", "UnKnown", ip));
                }
            }
        }

        #endregion

        #region divide IP

        private int MakeIPRange()
        {
            byte[] startBytes = IPAddress.Parse(CustomTextBox_StartIP.Text).GetAddressBytes();
            byte[] stopBytes = IPAddress.Parse(CustomTextBox_EndIP.Text).GetAddressBytes();

            int ipCount = 1;
            for (int i = 0; i < 4; i++)
            {
                if (stopBytes[i] < startBytes[i])
                {
                    byte tmp = startBytes[i];
                    startBytes[i] = stopBytes[i];
                    stopBytes[i] = tmp;
                }

                // The count is the product of the per-octet spans, each at least 1 after the swap
                // above.
                ipCount *= (stopBytes[i] - startBytes[i] + 1);
            }

            if (ipCount < 0)
            {
                var stmp = startBytes;
                startBytes = stopBytes;
                stopBytes = stmp;
                ipCount = Math.Abs(ipCount);
            }

            _ipList = new List<IPAddress>(ipCount);

            // The nested loops vary the last octet fastest, producing exactly the addresses
            // counted above, in ascending order.
            for (int a = startBytes[0]; a <= stopBytes[0]; a++)
            {
                for (int b = startBytes[1]; b <= stopBytes[1]; b++)
                {
                    for (int c = startBytes[2]; c <= stopBytes[2]; c++)
                    {
                        for (int d = startBytes[3]; d <= stopBytes[3]; d++)
                        {
                            _ipList.Add(new IPAddress(new byte[]
                            {
                                (byte) a,
                                (byte) b,
                                (byte) c,
                                (byte) d
                            }));
                        }
                    }
                }
            }

            return ipCount;
        }

        /// <summary>
        /// The index must be below the count returned by the last MakeIPRange call.
        /// </summary>
        private string GetIP(int index)
        {
            return _ipList[index].ToString();
        }

        #endregion

        #region UI_Setting

        /// <summary>
        /// Keeps the list filling the window and the bottom row of controls 40 pixels above the
        /// bottom edge. Apply and Close stay fixed relative to the right edge.
        /// </summary>
        private void Diagnosis_Form_Resize(object sender, EventArgs e)
        {
            ListView_Device.Width = ClientSize.Width - 15;
            ListView_Device.Height = ClientSize.Height - 90;

            var labelY = ClientSize.Height - 40;
            labelPacketSize.Location = new Point(labelPacketSize.Location.X, labelY);

            textBoxPacketSize.Location = new Point(textBoxPacketSize.Location.X, labelY);
            labelByteRange.Location = new Point(labelByteRange.Location.X, labelY);
            checkBoxFragmentation.Location = new Point(checkBoxFragmentation.Location.X, labelY);

            Button_Apply.Location = new Point(ClientSize.Width - 184, labelY);
            Button_Cancel.Location = new Point(ClientSize.Width - 98, labelY);
        }

        #endregion

        #region EventHandler

        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Swallows any key that is not a digit or backspace (0x8). KeyPress fires before the key
        /// reaches the text, so the range check below sees the text as it was before this key.
        /// Empty or unparsable text parses as 0 and passes.
        /// </summary>
        private void TextBoxPacketSizeKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)) && e.KeyChar != 0x8)
            {
                e.Handled = true;
            }

            int value = 0;
            int.TryParse(textBoxPacketSize.Text, out value);
            if (!(value >= 0 && value <= 65500))
            {
                MessageBox.Show("Please Input 0 - 65500", MultilingualOperation.GetTransText("Warning"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The port must lie in 0–65500, the same rule as the packet size, and unparsable text
        /// becomes 0 and passes. The port is appended to checked rows named "UnKnown" that do not
        /// already list it.
        /// </summary>
        private void ButtonPortAddClick(object sender, EventArgs e)
        {
            int value = 0;
            int.TryParse(textBoxPort.Text, out value);
            if (!(value >= 0 && value <= 65500))
            {
                MessageBox.Show("Please Input 0 - 65500", MultilingualOperation.GetTransText("Warning"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            foreach (ListViewItem item in ListView_Device.CheckedItems)
            {
                if (item.SubItems["DeviceName"] != null &&
                    item.SubItems["DeviceName"].Text.Equals("UnKnown") &&
                    item.SubItems["PortNumber"] != null &&
                    CheckExitPortNumber(item.SubItems["PortNumber"].Text, textBoxPort.Text))
                {
                    // A comma is added to both cells only when the Port cell already has text.
                    // With "80" there, adding 8080 gives "80,8080"; with an empty cell it gives
                    // "8080".
                    if (item.SubItems["Port"] != null && !item.SubItems["Port"].Text.Equals(""))
                    {
                        item.SubItems["Port"].Text += ",";
                        item.SubItems["PortNumber"].Text += ",";
                    }

                    item.SubItems["Port"].Text += textBoxPort.Text;
                    item.SubItems["PortNumber"].Text += textBoxPort.Text;
                }
            }
        }

        #endregion

        #region Exist function

        /// <summary>
        /// Returns true when the port is not yet in the comma list. For example, "80,8080" with
        /// "8080" gives false.
        /// </summary>
        private bool CheckExitPortNumber(string srcPort, string port)
        {
            string[] srcPorts = srcPort.Split(',');

            foreach (var srcTemp in srcPorts)
            {
                if (srcTemp.Equals(port))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the first entry of the comma-separated srcPort list that has no result entry in
        /// destPort, or "" when every entry has one. destPort is the visible Port column, which
        /// collects results such as "8000(OK)". For srcPort "8000,8001,8002" and destPort
        /// "8000(OK)" the result is "8001". This is how a row's ports are probed one after another.
        /// </summary>
        private string ExtractNotUsedPortNumber(string destPort, string srcPort)
        {
            string[] srcPorts = srcPort.Split(',');

            for (int i = 0; i < srcPorts.Length; i++)
            {
                // Matching "9001(" at the start or ")9001(" inside keeps a result such as
                // "19001(OK)" from counting as a result for 9001.
                if (!destPort.StartsWith(srcPorts[i] + "(") && !destPort.Contains(")" + srcPorts[i] + "("))
                {
                    return srcPorts[i];
                }
            }

            return "";
        }

        #endregion

        #region TranslateFormLanguage

        /// <summary>
        /// Replaces the designer texts with translated ones; only the word "byte" is translated in
        /// the range label, and its "(0 ~ 65500)" suffix is kept as is.
        /// </summary>
        public void TranslateFormLanguage()
        {
            Label_InputRange.Text = MultilingualOperation.GetTransText("Input IP Range");
            Text = MultilingualOperation.GetTransText("Network Diagnosis");
            Button_Add.Text = MultilingualOperation.GetTransText("Add");
            columnModel.Text = MultilingualOperation.GetTransText("Model");
            columnIpAddress.Text = MultilingualOperation.GetTransText("IP Address");
            columnPing.Text = MultilingualOperation.GetTransText("Ping");
            columnRTT.Text = MultilingualOperation.GetTransText("RTT");
            columnHTTP.Text = MultilingualOperation.GetTransText("Http");
            columnDevicePort.Text = MultilingualOperation.GetTransText("Device Port");
            columnUpdateTime.Text = MultilingualOperation.GetTransText("Update Time");
            columnDetail.Text = MultilingualOperation.GetTransText("Detail");

            Button_Apply.Text = MultilingualOperation.GetTransText("Apply");
            Button_Cancel.Text = MultilingualOperation.GetTransText("Close");

            labelPort.Text = MultilingualOperation.GetTransText("Port");
            buttonPortAdd.Text = MultilingualOperation.GetTransText("Add");

            labelPacketSize.Text = MultilingualOperation.GetTransText("Ping Packet Size");
            labelByteRange.Text = MultilingualOperation.GetTransText("byte") + "(0 ~ 65500)";
            checkBoxFragmentation.Text = MultilingualOperation.GetTransText("Packet Fragmentation");
        }

        #endregion

        /// <summary>
        /// Recomputes the header state after a row changes. Some rows checked gives HalfChecked,
        /// none gives AllUnchecked and all gives AllChecked. With no rows at all, the count is 0,
        /// so the header shows AllUnchecked.
        /// </summary>
        private void ListView_Device_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            int checkedCount = ListView_Device.CheckedItems.Count;
            int totalCount = ListView_Device.Items.Count;

            if (checkedCount > 0 && checkedCount < totalCount)
            {
                _allCheckIndex = AllCheckIndex.HalfChecked;
                columnCheckBox.ImageIndex = Convert.ToInt32(_allCheckIndex);
            }
            else if (checkedCount == 0)
            {
                _allCheckIndex = AllCheckIndex.AllUnchecked;
                columnCheckBox.ImageIndex = Convert.ToInt32(_allCheckIndex);
            }
            else if (checkedCount == totalCount)
            {
                _allCheckIndex = AllCheckIndex.AllChecked;
                columnCheckBox.ImageIndex = Convert.ToInt32(_allCheckIndex);
            }
        }

        /// <summary>
        /// This works even when a child control has focus, because the designer sets KeyPreview on
        /// the form.
        /// </summary>
        private void Diagnosis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
