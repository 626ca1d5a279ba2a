/*
 * Lets the user give a set of devices, picked by MAC address, multicast (RTP) settings, preview
 * them per device and then push them. The device table is built from the device manager, and only
 * logged-in DeviceIpcam2 devices are listed. Simulate checks the inputs and fills the Use, IP,
 * Port and TTL cells of the checked rows. Start reads those cells back and sends them to each
 * device without blocking. Results come back through callbacks that are marshalled onto the UI
 * thread and update the Status column and the counters. Start only stays enabled until the check
 * state changes, results arrive or Simulate runs again, so every push follows a fresh preview.
 */
namespace IP_Installer.UI.Main_Button_Function.Set_Multicast
{
    using System;
    using System.Drawing;
    using System.Net;
    using System.Windows.Forms;
    using IP_Installer.Common;
    using IP_Installer.CommonEnum;
    using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
    using IP_Installer.MultiLanguage;
    using IP_Installer.Properties;

    public partial class SetMulticastForm : Form
    {
        /// <summary>
        /// Shared device registry, used to turn each row's MAC text back into a RemoteDevice object
        /// whenever a row is acted on.
        /// </summary>
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;

        /// <summary>
        /// Tri-state of the header checkbox. Its numeric value is used directly as an image index
        /// into imageListCheckBox, so the enum values must line up with the Empty, Full, Half order
        /// in which MakeCheckbox adds the images. It starts at the enum's zero value.
        /// </summary>
        private AllCheckIndex allCheckIndex;

        /// <summary>
        /// Set from the number of MACs passed in, not the number of rows shown, so it can exceed
        /// the row count when devices are filtered out.
        /// </summary>
        private int totalCount;

        /// <summary>
        /// Reset by each Start and raised by UpdateMulticast for every "Success" result.
        /// </summary>
        private int successCount;

        /// <summary>
        /// Reset by each Start and raised by UpdateMulticast for every non-"Success" result.
        /// </summary>
        private int failCount;

        #region Constructor & Destructor

        /// <summary>
        /// The order is required: controls must exist before they are translated, and the image
        /// lists must be filled before rows and the header image refer to them.
        /// </summary>
        public SetMulticastForm(System.Collections.Generic.List<string> macList)
        {
            InitializeComponent();
            // Runs before SetToolStripStateCount, which then replaces the designer's status text
            // with translated labels.
            TranslateFormLanguage();

            totalCount = macList.Count;

            // Start stays disabled until a Simulate run succeeds.
            buttonStart.Enabled = false;

            SetToolStripStateCount();

            // Any exception here shows a message and leaves the form open, possibly with only some
            // of the steps done.
            try
            {
                for (int i = 0; i < 10; i++)
                {
                    // Items are the ints 1 to 10, so the combo's Text later gives the strings "1"
                    // to "10" as the profile number.
                    comboBoxProfileNumber.Items.Insert(i, i + 1);
                }

                // Index 1 selects the second item, so profile 2 is the default.
                comboBoxProfileNumber.SelectedIndex = 1;

                MakeCheckbox();
                MakeListViewDevice(macList);
                RegisterEventHandler();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds the whole status text from the three counters, e.g. totalCount 3, successCount
        /// 2, failCount 1 gives "Total : 3, Success : 2, Fail : 1" with translated labels.
        /// </summary>
        private void SetToolStripStateCount()
        {
            toolStripState.Text = string.Format(
                "{0} : {1}, {2} : {3}, {4} : {5}",
                MultilingualOperation.GetTransText("Total"),
                totalCount,
                MultilingualOperation.GetTransText("Success"),
                successCount,
                MultilingualOperation.GetTransText("Fail"),
                failCount);
        }

        /// <summary>
        /// Both image lists are filled at runtime because the designer leaves them empty. Only
        /// imageListCheckBox gets the half-checked image needed for the header's mixed state.
        /// </summary>
        private void MakeCheckbox()
        {
            imageListCheckBox.Images.Add(Resources.CheckboxEmpty);
            imageListCheckBox.Images.Add(Resources.CheckboxFull);
            imageListCheckBox.Images.Add(Resources.CheckboxHalf);
            imageList.Images.Add(Resources.CheckboxEmpty);
            imageList.Images.Add(Resources.CheckboxFull);

            columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);
        }

        /// <summary>
        /// Clears the list, then adds one checked row per MAC whose lookup succeeds, whose login
        /// status is Ok and whose protocol is DeviceIpcam2. Other MACs are skipped without any
        /// message.
        /// </summary>
        private void MakeListViewDevice(System.Collections.Generic.List<string> macList)
        {
            ListViewDevice.Items.Clear();

            RemoteDevice remoteDevice;

            int image = 0;

            foreach (string mac in macList)
            {
                if (this.deviceManager.GetDevice(mac, out remoteDevice, FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (remoteDevice.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {
                        if (remoteDevice.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2))
                        {
                            ListViewDevice.Items.Add(
                             MakeItem(remoteDevice.DeviceName, remoteDevice.Network.MacAddress, remoteDevice.Network.IPAddress));
                            image++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one row. The item's own empty text fills the checkbox column, so the eight
        /// sub-items map in order onto the Model through Status columns.
        /// </summary>
        private ListViewItem MakeItem(string name, string mac, string ip)
        {
            ListViewItem item = new ListViewItem(string.Empty)
            {
                Checked = true,
                SubItems =
                                     {
                                         new ListViewItem.ListViewSubItem
                                             {
                                                 // Sub-item Names are the keys for every later
                                                 // SubItems["..."] lookup, so they must match those
                                                 // strings exactly, spaces included.
                                                 Name = "DeviceName",
                                                 Text = name
                                             },
                                         new ListViewItem.ListViewSubItem
                                             {
                                                 Name = "MacAddress",
                                                 Text = mac
                                             },
                                         new ListViewItem.ListViewSubItem
                                             {
                                                 Name = "IpAddress",
                                                 Text = ip
                                             },
                                             new ListViewItem.ListViewSubItem
                                             {
                                                 Name = "Multicast Use",
                                                 Text = string.Empty
                                             },
                                             new ListViewItem.ListViewSubItem
                                             {
                                                 Name = "Multicast IP",
                                                 Text = string.Empty
                                             },
                                             new ListViewItem.ListViewSubItem
                                             {
                                                 Name = "Multicast Port",
                                                 Text = string.Empty
                                             },
                                             new ListViewItem.ListViewSubItem
                                             {
                                                 Name = "TTL",
                                                 Text = string.Empty
                                             },
                                         new ListViewItem.ListViewSubItem
                                             {
                                                 Name = "Status",
                                                 Text = string.Empty
                                             }
                                     }
            };

            return item;
        }

        /// <summary>
        /// Clicking the checkbox column header toggles all rows. AllUnchecked becomes AllChecked,
        /// while AllChecked or HalfChecked becomes AllUnchecked.
        /// </summary>
        private void ListViewDevice_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == 0)
            {
                // The per-item handler is detached during the bulk change so it does not recompute
                // the header state once for every row. It is reattached afterwards.
                ListViewDevice.ItemChecked -= ListViewDeviceItemChecked;

                if (this.allCheckIndex == AllCheckIndex.AllUnchecked)
                {
                    this.allCheckIndex = AllCheckIndex.AllChecked;
                }
                else
                {
                    this.allCheckIndex = AllCheckIndex.AllUnchecked;
                }

                this.columnCheckBox.ImageIndex = Convert.ToInt32(this.allCheckIndex);

                foreach (ListViewItem item in ListViewDevice.Items)
                {
                    // Rows become checked only in the AllChecked state, and each row's multicast
                    // preview is cleared whether it is checked or not.
                    item.Checked = !this.allCheckIndex.Equals(AllCheckIndex.AllUnchecked);
                    InitMulticastSubItem(item);
                }

                ListViewDevice.ItemChecked += ListViewDeviceItemChecked;
                // Changing the selection makes the earlier Simulate result stale, so Start must
                // wait for a new Simulate.
                buttonStart.Enabled = false;
            }
        }

        /// <summary>
        /// Recomputes the header state from the counts. For example, 2 of 5 checked gives
        /// HalfChecked, and 5 of 5 gives AllChecked. An empty list has 0 checked, so it falls into
        /// AllUnchecked.
        /// </summary>
        private void ListViewDeviceItemChecked(object sender, ItemCheckedEventArgs e)
        {
            int checkedCount = ListViewDevice.CheckedItems.Count;
            int allCount = ListViewDevice.Items.Count;

            if (checkedCount > 0 && checkedCount < allCount)
            {
                this.allCheckIndex = AllCheckIndex.HalfChecked;
                this.columnCheckBox.ImageIndex = Convert.ToInt32(this.allCheckIndex);
            }
            else if (checkedCount == 0)
            {
                this.allCheckIndex = AllCheckIndex.AllUnchecked;
                this.columnCheckBox.ImageIndex = Convert.ToInt32(this.allCheckIndex);
            }
            else if (checkedCount == allCount)
            {
                this.allCheckIndex = AllCheckIndex.AllChecked;
                this.columnCheckBox.ImageIndex = Convert.ToInt32(this.allCheckIndex);
            }

            // Only the toggled row's preview is cleared, and Start is disabled until Simulate runs
            // again.
            InitMulticastSubItem(e.Item);
            buttonStart.Enabled = false;
        }

        /// <summary>
        /// Blanks the preview and result cells of one row. It relies on the sub-item names set in
        /// MakeItem, and a missing key would make the indexer return null and throw here.
        /// </summary>
        private static void InitMulticastSubItem(ListViewItem item)
        {
            item.SubItems["Multicast Use"].Text = string.Empty;
            item.SubItems["Multicast IP"].Text = string.Empty;
            item.SubItems["Multicast Port"].Text = string.Empty;
            item.SubItems["TTL"].Text = string.Empty;
            item.SubItems["Status"].Text = string.Empty;
        }

        /// <summary>
        /// Hooks the inner text box of the start IP control so that every edit is mirrored into the
        /// end IP.
        /// </summary>
        private void RegisterEventHandler()
        {
            customTextBoxStartIP.txtIpBox.TextChanged += ChangeEndIP;
        }

        /// <summary>
        /// Copies the start IP into the end IP. The user can still edit the end IP afterwards to
        /// widen the range.
        /// </summary>
        public void ChangeEndIP(object sender, EventArgs e)
        {
            customTextBoxEndIP.Text = customTextBoxStartIP.Text;
        }

        /// <summary>
        /// Mirrors the start port into the end port in the same way that ChangeEndIP mirrors the
        /// IP.
        /// </summary>
        private void TextBoxStartPortTextChanged(object sender, EventArgs e)
        {
            textBoxEndPort.Text = textBoxStartPort.Text;
        }

        /// <summary>
        /// Checks the inputs and, on success, writes the values Start will send into the checked
        /// rows. Every early return leaves Start disabled.
        /// </summary>
        private void ButtonSimulateClick(object sender, EventArgs e)
        {
            buttonStart.Enabled = false;
            //simulate 변경 시 status 초기화
            foreach (ListViewItem item in ListViewDevice.CheckedItems)
            {
                InitMulticastSubItem(item);
            }

            if (customTextBoxStartIP.IsValid() && customTextBoxEndIP.IsValid())
            {
                byte[] startIp = IPAddress.Parse(customTextBoxStartIP.Text).GetAddressBytes();
                byte[] endIP = IPAddress.Parse(customTextBoxEndIP.Text).GetAddressBytes();

                if (startIp[0] < 224 || startIp[0] >= 240 || endIP[0] < 224 || endIP[0] >= 240)
                {
                    MessageBox.Show("Please Input D Class", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (!checkBoxUse.Checked)
            {
                // With Use off, only "Disable" is written. The IP, Port and TTL cells stay blank
                // because they were cleared above.
                SetListViewInfoMultiIP(checkBoxUse.Checked);
                buttonStart.Enabled = true;
            }
            else
            {
                if (!customTextBoxStartIP.IsValid() || !customTextBoxEndIP.IsValid())
                {
                    MessageBox.Show("Please Input IP Address", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Ports must lie between 1024 and 65534, and 3702 is refused. Digit-only key
                // filtering and MaxLength 5 limit the text to at most five digits.
                if (textBoxStartPort.Text.Equals(string.Empty) || Convert.ToInt32(textBoxStartPort.Text) > 65534 || Convert.ToInt32(textBoxStartPort.Text) < 1024
                    || Convert.ToInt32(textBoxStartPort.Text) == 3702)
                {
                    MessageBox.Show("Please adjust Start Port Range(1024-65534) Except(3702)", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (textBoxEndPort.Text.Equals(string.Empty) || Convert.ToInt32(textBoxEndPort.Text) > 65534 || Convert.ToInt32(textBoxEndPort.Text) < 1024
                    || Convert.ToInt32(textBoxEndPort.Text) == 3702)
                {
                    MessageBox.Show("Please adjust End Port Range(1024-65534) Except(3702)", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // An end port equal to the start port is allowed.
                if (Convert.ToInt32(textBoxEndPort.Text) < Convert.ToInt32(textBoxStartPort.Text))
                {
                    MessageBox.Show("Please adjust End Port Range >= Start Port Range", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // TTL must be 1 to 255 and is checked only when Use is on.
                if (textBoxTTL.Text.Equals(string.Empty) || Convert.ToInt32(textBoxTTL.Text) > 255 || Convert.ToInt32(textBoxTTL.Text) < 1)
                {
                    MessageBox.Show("Please adjust TTL(1-255)", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Final range check by the shared SetMulticast helper. It is given the number of
                // checked rows along with the port and IP bounds, and its result alone decides
                // whether the preview is written.
                bool result = SetMulticast.Instance.CheckValidate(
                    ListViewDevice.CheckedItems.Count,
                    Convert.ToInt32(textBoxStartPort.Text),
                    Convert.ToInt32(textBoxEndPort.Text),
                    customTextBoxStartIP.Text,
                    customTextBoxEndIP.Text);

                if (result)
                {
                    SetListViewInfoMultiIP(
                        checkBoxUse.Checked,
                        Convert.ToInt32(textBoxStartPort.Text),
                        Convert.ToInt32(textBoxEndPort.Text),
                        textBoxTTL.Text,
                        customTextBoxStartIP.Text);
                    buttonStart.Enabled = true;
                }
                else
                {
                    MessageBox.Show("Please adjust IP or Port range. Available port is even number.", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Preview for the disable case: marks every checked row "Disable" and leaves the other
        /// cells as they are.
        /// </summary>
        private void SetListViewInfoMultiIP(bool bUse)
        {
            string msg = bUse ? "Enable" : "Disable";

            foreach (ListViewItem item in ListViewDevice.CheckedItems)
            {
                item.SubItems["Multicast Use"].Text = msg;
            }
        }

        /// <summary>
        /// Assigns each checked row its own IP and port through SetMulticast.Instance.GetIPPort.
        /// </summary>
        private void SetListViewInfoMultiIP(bool bUse, int startPort, int endPort, string ttl, string startIP)
        {
            RemoteDevice remoteDevice;
            string setIp = startIP;
            // setPort and setIp are passed by ref and carried from one row to the next, so each
            // row gets whatever GetIPPort leaves after the previous row. The port starts one below
            // startPort before the first call.
            int setPort = startPort - 1;

            string msg = bUse ? "Enable" : "Disable";

            foreach (ListViewItem item in ListViewDevice.CheckedItems)
            {
                this.deviceManager.GetDevice(item.SubItems["MacAddress"].Text, out remoteDevice, FormType.All);
                // The values are written into the row only after this call, so the first row
                // already shows the result of one GetIPPort step.
                SetMulticast.Instance.GetIPPort(startPort, endPort, ref setPort, ref setIp);

                item.SubItems["Multicast Use"].Text = msg;
                item.SubItems["Multicast IP"].Text = setIp;
                item.SubItems["Multicast Port"].Text = setPort.ToString();
                item.SubItems["TTL"].Text = ttl;
            }
        }

        /// <summary>
        /// Re-lays out the controls by hand because AutoScaleMode is None and no anchors are set.
        /// At a client width of 868, the group box and list become 843 wide, Start moves to x 678
        /// and Close to x 765. The form icon's height is used as a vertical offset.
        /// </summary>
        private void SetMulticastForm_Resize(object sender, EventArgs e)
        {
            groupBoxMulticast.Size = new Size(this.ClientSize.Width - 25, groupBoxMulticast.Height);

            ListViewDevice.Size = new Size(
                this.ClientSize.Width - 25,
                this.ClientSize.Height - groupBoxMulticast.Height - this.Icon.Height - buttonCancel.Height - comboBoxProfileNumber.Height - 20);
            ListViewDevice.Location = new System.Drawing.Point(
                ListViewDevice.Location.X,
                this.Icon.Height + groupBoxMulticast.Height + comboBoxProfileNumber.Height - 5);

            buttonStart.Location = new System.Drawing.Point(
                this.ClientSize.Width - 190,
                this.ClientSize.Height - 71 + this.Icon.Size.Height);
            buttonCancel.Location = new System.Drawing.Point(
                this.ClientSize.Width - 103,
                this.ClientSize.Height - 71 + this.Icon.Size.Height);
        }

        /// <summary>
        /// Lets through only numeric characters and backspace (character 8). All three port and TTL
        /// boxes share this handler.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //숫자수만 입력
            if (!char.IsNumber(e.KeyChar) & e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Use enables or disables only the IP and port inputs. The TTL box stays enabled in both
        /// cases because the TTL Setup button uses it on its own.
        /// </summary>
        private void CheckBoxUseCheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxUse.Checked)
            {
                textBoxStartPort.Enabled = true;
                textBoxEndPort.Enabled = true;
                customTextBoxStartIP.Enabled = true;
                customTextBoxEndIP.Enabled = true;
            }
            else
            {
                textBoxStartPort.Enabled = false;
                textBoxEndPort.Enabled = false;
                customTextBoxStartIP.Enabled = false;
                customTextBoxEndIP.Enabled = false;
            }
        }

        /// <summary>
        /// Sends the values shown in each checked row, not the text boxes, so what Simulate wrote
        /// is what goes out. Replies arrive later through UpdateMulticast.
        /// </summary>
        private void ButtonStartClick(object sender, EventArgs e)
        {
            // Counters and Status cells are cleared first, so a repeated run does not add to the
            // previous totals.
            successCount = failCount = 0;
            SetToolStripStateCount();

            foreach (ListViewItem item in ListViewDevice.CheckedItems)
            {
                item.SubItems["Status"].Text = string.Empty;
            }

            RemoteDevice remoteDevice;

            foreach (ListViewItem item in ListViewDevice.CheckedItems)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateMulticast);

                // A SubItems lookup by name returns null for a missing key, which is why each cell
                // is checked before its Text is read.
                if (item.SubItems["MacAddress"] != null)
                {
                    this.deviceManager.GetDevice(item.SubItems["MacAddress"].Text, out remoteDevice, FormType.All);

                    if (item.SubItems["Multicast Use"] != null && item.SubItems["Multicast Port"] != null && item.SubItems["TTL"] != null && item.SubItems["Multicast IP"] != null)
                    {
                        // Exactly "Enable" becomes true, and any other text, including an empty
                        // cell, becomes false. The profile number is the combo's current text.
                        remoteDevice.SetMulticast(
                            comboBoxProfileNumber.Text,
                            item.SubItems["Multicast Use"].Text.Equals("Enable") ? true : false,
                            item.SubItems["Multicast Port"].Text,
                            item.SubItems["TTL"].Text,
                            item.SubItems["Multicast IP"].Text,
                            callback);
                    }
                }
            }
        }

        /// <summary>
        /// Result callback for Start, which may be called from a non-UI thread.
        /// </summary>
        public void UpdateMulticast(RemoteDevice device, string resultMessage, object arg)
        {
            if (ListViewDevice.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateMulticast);

                // Invoke reruns this method synchronously on the UI thread with the same
                // arguments, which then takes the else branch.
                ListViewDevice.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                // Finds the first checked row with the device's MAC. A result whose row has since
                // been unchecked is dropped and not counted.
                foreach (ListViewItem item in ListViewDevice.CheckedItems)
                {
                    if (item.SubItems["MacAddress"].Text.Equals(device.Network.MacAddress))
                    {
                        // Only the exact string "Success" counts as a success, and any other
                        // message counts as a failure.
                        if (resultMessage.Equals("Success"))
                        {
                            successCount++;
                        }
                        else
                        {
                            failCount++;
                        }

                        item.SubItems["Status"].Text = resultMessage;
                        break;
                    }
                }

                // Any arriving result disables Start, so sending again needs a new Simulate.
                buttonStart.Enabled = false;
                SetToolStripStateCount();
            }
        }

        private void ButtonCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Replaces the designer texts with translations. The key "Set Multicast " includes a
        /// trailing space and is passed exactly as written.
        /// </summary>
        private void TranslateFormLanguage()
        {
            this.Text = MultilingualOperation.GetTransText("Set Multicast ");
            buttonStart.Text = MultilingualOperation.GetTransText("Start");
            buttonCancel.Text = MultilingualOperation.GetTransText("Close");

            columnModel.Text = MultilingualOperation.GetTransText("Model");
            columnMACAddress.Text = MultilingualOperation.GetTransText("MAC Address");
            columnIpAddress.Text = MultilingualOperation.GetTransText("IP Address");
            columnMultiUse.Text = MultilingualOperation.GetTransText("Multicast") + " " + MultilingualOperation.GetTransText("Use");
            columnMulticastIP.Text = MultilingualOperation.GetTransText("Multicast") + " " + MultilingualOperation.GetTransText("IP");
            columnMulticastPort.Text = MultilingualOperation.GetTransText("Multicast") + " " + MultilingualOperation.GetTransText("Port");

            buttonSimulate.Text = MultilingualOperation.GetTransText("Simulate");
            buttonTTL.Text = MultilingualOperation.GetTransText("TTL Setup");

            labelProfileNumber.Text = MultilingualOperation.GetTransText("Profile") + " " + MultilingualOperation.GetTransText("Number") + " : ";
            labelIPAddress.Text = MultilingualOperation.GetTransText("IP Address") + ":";
            labelPort.Text = MultilingualOperation.GetTransText("Port") + ":";
            labelTTL.Text = MultilingualOperation.GetTransText("TTL") + ":";

            checkBoxUse.Text = MultilingualOperation.GetTransText("Use");
            groupBoxMulticast.Text = MultilingualOperation.GetTransText("Multicast") + " (" + MultilingualOperation.GetTransText("RTP") + ")";

            columnStatus.Text = MultilingualOperation.GetTransText("Status");
        }

        /// <summary>
        /// Second step of TTL Setup. It reads the device's current multicast settings from
        /// CommonObject and writes them back unchanged, apart from the TTL taken from the text box.
        /// </summary>
        public void UpdateGetMulticast(RemoteDevice device, string resultMessage, object arg)
        {
            if (ListViewDevice.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetMulticast);
                ListViewDevice.Invoke(d, new object[] { device, resultMessage, arg });
            }
            else
            {
                // If CommonObject is not a MulticastInfo, info is null, no row matches and nothing
                // is sent.
                MulticastInfo info = device.CommonObject as MulticastInfo;

                foreach (ListViewItem item in ListViewDevice.CheckedItems)
                {
                    if (info != null && item.SubItems["MacAddress"].Text.Equals(device.Network.MacAddress))
                    {
                        item.SubItems["Multicast Use"].Text = info.Use ? "Enable" : "Disable";

                        if (info.Use)
                        {
                            item.SubItems["Multicast Port"].Text = info.Port;
                            item.SubItems["Multicast IP"].Text = info.IP;
                            item.SubItems["TTL"].Text = textBoxTTL.Text;

                            // The reply goes to UpdateTtl, not UpdateMulticast, so TTL Setup never
                            // changes the success or fail counters.
                            device.SetMulticast(comboBoxProfileNumber.Text, info.Use, info.Port, textBoxTTL.Text, info.IP, UpdateTtl);
                        }
                        else
                        {
                            // When multicast is off on the device, the row shows "Disable" and no
                            // TTL change is sent.
                            break;
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Final step of TTL Setup. It shows the device's reply in the Status column and updates
        /// the TTL cell only on "Success".
        /// </summary>
        public void UpdateTtl(RemoteDevice device, string resultMessage, object arg)
        {
            if (ListViewDevice.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateTtl);

                ListViewDevice.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                foreach (ListViewItem item in ListViewDevice.CheckedItems)
                {
                    if (item.SubItems["MacAddress"].Text.Equals(device.Network.MacAddress))
                    {
                        // Status is written for every reply, including failures, before the result
                        // is checked.
                        item.SubItems["Status"].Text = resultMessage;
                        if (resultMessage.Equals("Success"))
                        {
                            item.SubItems["TTL"].Text = textBoxTTL.Text;
                        }
                        else
                        {
                            break;
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Starts TTL Setup. It first asks each checked device for its current multicast settings,
        /// and UpdateGetMulticast then sends the new TTL. Only that the text parses as an integer
        /// is checked here, not the 1 to 255 range that Simulate checks.
        /// </summary>
        private void ButtonTtlClick(object sender, EventArgs e)
        {
            int ttl = 0;

            if (int.TryParse(textBoxTTL.Text, out ttl))
            {
                foreach (ListViewItem item in ListViewDevice.CheckedItems)
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetMulticast);
                    RemoteDevice device;

                    // Each row's MAC is resolved again through the device manager before the
                    // request goes to that device.
                    this.deviceManager.GetDevice(item.SubItems["MacAddress"].Text, out device, FormType.All);
                    device.GetMulticast(comboBoxProfileNumber.Text, callback);
                }
            }
            else
            {
                MessageBox.Show("Input TTL", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form even while a child control has focus.
        /// </summary>
        private void SetMulticastForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        #endregion
    }
}
