/*
 * Shows a dialog listing the devices from a given MAC list that are logged in and use the
 * DeviceACS protocol, reads each one's host communication mode, and lets the user set Cloud or
 * Standalone mode on the checked rows. The constructor builds the grid rows from
 * DeviceManagerSingleton, then starts an asynchronous read for every supported device, and
 * getHostCommunicationCallback fills the Mode column. Apply sends the chosen mode to each checked
 * device. SetHostCommunicationCallback then reads the mode back through
 * CheckHostCommunicaionCallback, which compares it with the selected radio button, tags the Mode
 * cell and writes the Result. The counters totalCount, successCount and failCount are shared by
 * all these steps, and inputs are re-enabled once successes plus failures reach totalCount.
 */
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using IP_Installer.Common;
using IP_Installer.CommonEnum;

namespace IP_Installer.UI.Main_Button_Function.HostConnection
{
    public partial class HostCommunication : Form
    {
        /// <summary>
        /// Number of checked rows. It equals the row count after InitGridView because every row
        /// starts checked, and it is recounted whenever a checkbox changes.
        /// </summary>
        private int totalCount = 0;
        /// <summary>
        /// Results tallied during one Apply run. They are reset by ClearGridViewItem and by
        /// checkbox changes, and their sum is compared with totalCount to detect when the run has
        /// finished.
        /// </summary>
        private int successCount = 0, failCount = 0;
        /// <summary>
        /// MAC addresses passed by the caller. The list must be assigned before InitGridView runs,
        /// because that method builds its rows from it.
        /// </summary>
        private List<string> _macList;
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;

        #region Initialize
        /// <summary>
        /// The order matters: _macList must be set before InitGridView reads it, and the rows must
        /// exist before getHostCommunicationInfo walks them. Exceptions are logged and not
        /// rethrown, so the dialog can still open with a partly built grid.
        /// </summary>
        public HostCommunication(List<string> macList)
        {
            InitializeComponent();

            try
            {
                _macList = macList;
                TranslateFormLanguage();
                InitGridView(GridView_Device);
                getHostCommunicationInfo();
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}] Exception : {1}", Name, ex));
            }
        }
        /// <summary>
        /// The column names set here ("SelectCheck", "MacAddress", "Model", "IpAddress", "Mode",
        /// "Result") are the keys every other method uses to look up cells. Only devices that are
        /// found, logged in and use the DeviceACS protocol get a row; other MACs are skipped
        /// without any message. Exceptions are rethrown to the constructor, which logs them.
        /// </summary>
        private void InitGridView(RadGridView gridView)
        {
            try
            {
                // The checkbox column is added first, so it is Columns[0], the column that
                // GridView_CellFormatting enables or disables.
                GridViewCheckBoxColumn ChkBoxClm = new GridViewCheckBoxColumn();
                ChkBoxClm.Name = "SelectCheck";
                ChkBoxClm.HeaderText = "";
                ChkBoxClm.MinWidth = 30;
                ChkBoxClm.MaxWidth = 30;
                ChkBoxClm.EnableHeaderCheckBox = true;
                ChkBoxClm.AllowSort = false;
                gridView.MasterTemplate.Columns.Add(ChkBoxClm);

                GridViewTextBoxColumn MacAddressClm = new GridViewTextBoxColumn();
                MacAddressClm.Name = "MacAddress";
                MacAddressClm.HeaderText = MultilingualOperation.GetTransText("MAC Address");
                MacAddressClm.TextAlignment = ContentAlignment.MiddleCenter;
                MacAddressClm.MinWidth = 100;
                MacAddressClm.MaxWidth = 100;
                MacAddressClm.AllowResize = true;
                MacAddressClm.ReadOnly = true;
                gridView.MasterTemplate.Columns.Add(MacAddressClm);

                GridViewTextBoxColumn ModelClm = new GridViewTextBoxColumn();
                ModelClm.Name = "Model";
                ModelClm.HeaderText = MultilingualOperation.GetTransText("Model");
                ModelClm.TextAlignment = ContentAlignment.MiddleCenter;
                ModelClm.AllowResize = true;
                ModelClm.ReadOnly = true;
                ModelClm.Width = 100;
                gridView.MasterTemplate.Columns.Add(ModelClm);


                GridViewTextBoxColumn IpAddressClm = new GridViewTextBoxColumn();
                IpAddressClm.Name = "IpAddress";
                IpAddressClm.HeaderText = MultilingualOperation.GetTransText("IP Address");
                IpAddressClm.TextAlignment = ContentAlignment.MiddleCenter;
                IpAddressClm.MinWidth = 90;
                IpAddressClm.MaxWidth = 90;
                IpAddressClm.AllowResize = true;
                IpAddressClm.ReadOnly = true;
                gridView.MasterTemplate.Columns.Add(IpAddressClm);

                GridViewTextBoxColumn ModeClm = new GridViewTextBoxColumn();
                ModeClm.Name = "Mode";
                ModeClm.HeaderText = MultilingualOperation.GetTransText("Mode");
                ModeClm.TextAlignment = ContentAlignment.MiddleCenter;
                ModeClm.Width = 70;
                ModeClm.AllowResize = true;
                ModeClm.ReadOnly = true;
                gridView.MasterTemplate.Columns.Add(ModeClm);

                GridViewTextBoxColumn ResultClm = new GridViewTextBoxColumn();
                ResultClm.Name = "Result";
                ResultClm.HeaderText = MultilingualOperation.GetTransText("Result");
                ResultClm.TextAlignment = ContentAlignment.MiddleCenter;
                ResultClm.Width = 67;
                ResultClm.AllowResize = true;
                ResultClm.ReadOnly = true;
                gridView.MasterTemplate.Columns.Add(ResultClm);

                // The table element can be null before the control has been laid out, so the
                // header height is set only when it exists.
                if (gridView.TableElement != null)
                {
                    gridView.TableElement.TableHeaderHeight = 25;
                }

                gridView.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
                gridView.MultiSelect = false;
                gridView.AllowCellContextMenu = true;
                gridView.AllowColumnHeaderContextMenu = false;
                gridView.ShowFilteringRow = false;

                // Two ToolTipTextNeeded handlers are attached. The first covers data cells in the
                // Result and Mode columns; the second covers column headers.
                gridView.ToolTipTextNeeded += GridView_ToolTipTextNeeded;
                gridView.CellFormatting += GridView_CellFormatting;
                gridView.ValueChanged += GridView_ValueChanged;
                gridView.CellValueChanged += GridView_CellValueChanged;
                gridView.ToolTipTextNeeded += GridView_ToolTipTextNeeded1;

                // Rows are collected first and added in a single AddRange call instead of one at a
                // time.
                List<GridViewRowInfo> rows = new List<GridViewRowInfo>();

                foreach (string mac in _macList)
                {
                    RemoteDevice device = null;
                    // A MAC that cannot be resolved to a device produces no row and is not
                    // counted.
                    if (deviceManager.GetDevice(mac, out device, FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
                    {
                        if (device.LoginStatus.Equals(DeviceLoginStatus.Ok) && device.DeviceProtocol == DeviceProtocolType.DeviceACS)
                        {
                            // The row is created against the dialog's own grid master view, so its
                            // cells are reachable by the column names defined above.
                            GridViewDataRowInfo row = new GridViewDataRowInfo(GridView_Device.MasterView);

                            if (row.Cells["SelectCheck"] != null)
                            {
                                // Every row starts checked and editable; unsupported devices are
                                // unchecked later in getHostCommunicationInfo.
                                row.Cells["SelectCheck"].Value = true;
                                row.Cells["SelectCheck"].ReadOnly = false;
                            }

                            if (row.Cells["MacAddress"] != null)
                            {
                                row.Cells["MacAddress"].Value = device.Network.MacAddress;
                            }

                            if (row.Cells["IpAddress"] != null)
                            {
                                row.Cells["IpAddress"].Value = device.Network.IPAddress;
                            }

                            if (row.Cells["Model"] != null)
                            {
                                row.Cells["Model"].Value = device.DeviceName;
                            }

                            if (row.Cells["Result"] != null)
                            {
                                // Mode is left unset here; it is filled when the asynchronous host
                                // communication read completes.
                                row.Cells["Result"].Value = "";
                            }

                            rows.Add(row);
                        }
                    }
                }

                // Because every row starts checked, the initial checked count equals the number of
                // rows built.
                totalCount = rows.Count;

                gridView.Rows.AddRange(rows.ToArray());
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Shows the full cell text as a tooltip for Result and Mode cells, whose columns can be
        /// too narrow to show long messages.
        /// </summary>
        private void GridView_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            GridDataCellElement item = sender as GridDataCellElement;
            if (item != null && (item.ColumnInfo.Name == "Result" || item.ColumnInfo.Name == "Mode"))
            {
                if (item.Value != null)
                {
                    e.ToolTipText = item.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Header cells get their tooltip from the header element's AccessibleName.
        /// </summary>
        private void GridView_ToolTipTextNeeded1(object sender, ToolTipTextNeededEventArgs e)
        {
            if (sender is GridHeaderCellElement)
            {
                GridHeaderCellElement item = sender as GridHeaderCellElement;
                e.ToolTipText = item.AccessibleName;
            }
        }

        /// <summary>
        /// Ends the checkbox editor as soon as its value changes, which commits the click at once
        /// and raises CellValueChanged without waiting for the user to leave the cell.
        /// </summary>
        private void GridView_ValueChanged(object sender, EventArgs e)
        {
            if (GridView_Device.ActiveEditor is RadCheckBoxEditor)
            {
                GridView_Device.EndEdit();
            }
        }

        /// <summary>
        /// Recounts the checked rows and clears the previous run's tallies. For example, with three
        /// checked rows, unchecking one sets totalCount to 2 and successCount and failCount to 0.
        /// </summary>
        private void GridView_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            if (e.Column.Name == "SelectCheck" && e.Row is GridViewDataRowInfo)
            {
                GridView_Device.EndEdit();
                totalCount = 0;
                successCount = failCount = 0;

                foreach (GridViewDataRowInfo row in GridView_Device.Rows)
                {
                    if (row.Cells["SelectCheck"] != null && row.Cells["SelectCheck"].Value != null)
                    {
                        // The cell value is cast to bool, so the checkbox cells are expected to
                        // hold only booleans.
                        totalCount = (bool)row.Cells["SelectCheck"].Value ? totalCount + 1 : totalCount;
                    }
                }
            }
        }
        /// <summary>
        /// Grid cell elements are reused as rows scroll, so locally set colours, fonts and fills
        /// are reset before each format. Otherwise styling from one row would appear on another.
        /// </summary>
        private void GridView_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Name == "Mode")
            {
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);

                if (GridView_Device.Rows[e.RowIndex].Cells[e.CellElement.ColumnInfo.Name] != null)
                {
                    if (GridView_Device.Rows[e.RowIndex].Cells[e.CellElement.ColumnInfo.Name].Value != null && GridView_Device.TableElement != null)
                    {
                        // Columns[0] is the SelectCheck column. Its cell in this row is disabled
                        // when Mode reads the translated "Not Supported", so the user cannot check
                        // a device that lacks the feature.
                        GridCellElement tableCell = GridView_Device.TableElement.GetCellElement(e.Row, GridView_Device.Columns[0]);
                        string value = GridView_Device.Rows[e.RowIndex].Cells[e.CellElement.ColumnInfo.Name].Value.ToString();
                        if (tableCell != null)
                        {
                            if (!string.IsNullOrEmpty(value) && value.Equals(MultilingualOperation.GetTransText("Not Supported")))
                            {
                                tableCell.Enabled = false;
                            }
                            else
                            {
                                tableCell.Enabled = true;
                            }
                        }
                    }

                    // The Mode cell's Tag is false after a failed or mismatched apply (set by
                    // setTag or by the Apply failure path). A false tag draws the mode text in red
                    // bold; null or true leaves the default style.
                    bool? tag = GridView_Device.Rows[e.RowIndex].Cells[e.CellElement.ColumnInfo.Name].Tag as bool?;

                    if (tag != null && tag == false)
                    {
                        e.CellElement.ForeColor = System.Drawing.Color.Red;
                        System.Drawing.Font font = e.CellElement.Font;
                        e.CellElement.Font = new System.Drawing.Font(font.FontFamily, font.Size, System.Drawing.FontStyle.Bold);
                    }
                }
            }
            else
            {
                // Non-Mode cells get only their fill, back colour and gradient reset, which
                // removes styling left from reused elements.
                e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
            }
        }
        #endregion

        #region Common Function
        /// <summary>
        /// For each row whose device supports host communication, starts an asynchronous read that
        /// reports to getHostCommunicationCallback. Unsupported devices are unchecked and labelled
        /// "Not Supported", and GridView_CellFormatting then disables their checkbox.
        /// </summary>
        private void getHostCommunicationInfo()
        {
            RemoteDevice device;
            foreach (GridViewDataRowInfo row in GridView_Device.Rows)
            {
                if (row.Cells["MacAddress"] != null && row.Cells["MacAddress"].Value != null && deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device, FormType.All) == IDeviceFunction.FunctionErrorCode.Success)
                {
                    if (device.AccessControlAttributes.Hostcommunication.UseAttribute)
                    {
                        device.GetHostCommunication(getHostCommunicationCallback);
                    }
                    else
                    {
                        if (row.Cells["SelectCheck"] != null)
                        {
                            row.Cells["SelectCheck"].Value = false;
                        }

                        if (row.Cells["Mode"] != null)
                        {
                            row.Cells["Mode"].Value = MultilingualOperation.GetTransText("Not Supported");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The device call can report from another thread. In that case the method invokes itself
        /// on the UI thread through the grid's parent control and waits for it to finish. On the UI
        /// thread, only an exact "Success" fills the Mode cell; any other message leaves the cell
        /// empty.
        /// </summary>
        private void getHostCommunicationCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView_Device.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = getHostCommunicationCallback;
                GridView_Device.Parent.Invoke(callback, device, resultMessage, arg);
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    setCurrentValue(device);
                }
            }
        }

        /// <summary>
        /// Writes the device's current access control mode into its row's Mode cell. When no row is
        /// passed in, the row is looked up by MAC, and nothing happens if no row matches.
        /// Exceptions are logged, not thrown.
        /// </summary>
        private void setCurrentValue(RemoteDevice device, GridViewDataRowInfo rowInfo = null)
        {
            try
            {
                if (rowInfo == null)
                {
                    rowInfo = GetRowByMac(GridView_Device, device.Network.MacAddress);
                }

                if (rowInfo != null)
                {
                    if (rowInfo.Cells["Mode"] != null) { rowInfo.Cells["Mode"].Value = device.AccessControl.Mode; }
                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][setCurrentValue][Exception] {1}", Name, ex));
            }
        }

        /// <summary>
        /// Linear search that returns the first row whose MacAddress cell equals the given string,
        /// or null when no row matches.
        /// </summary>
        private GridViewDataRowInfo GetRowByMac(RadGridView gridView, string mac)
        {
            foreach (GridViewDataRowInfo row in gridView.Rows)
            {
                if (row.Cells["MacAddress"] != null && row.Cells["MacAddress"].Value != null && row.Cells["MacAddress"].Value.Equals(mac))
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs one apply pass. It clears old results, refuses when nothing is checked, asks for
        /// confirmation because the device reboots, disables inputs and then sends the selected
        /// mode to each checked device. Completion is detected by the success and failure counters,
        /// either at the end of this method or in SetResultMessage.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // Clears tags and the tallies first, so the checks below and the later callbacks start
            // from zero.
            ClearGridViewItem();

            if (totalCount == 0)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("No device selected"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (MessageBox.Show(MultilingualOperation.GetTransText("When setting the mode, the device reboots.") + "\n" + MultilingualOperation.GetTransText("Would you like to set up the mode?"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }

            // Inputs stay locked while requests are pending, so the radio selection that setTag
            // reads later cannot change during the run.
            setComponentEnable(false);

            RemoteDevice device;
            foreach (GridViewDataRowInfo row in GridView_Device.Rows)
            {
                if (row.Cells["SelectCheck"] != null && row.Cells["SelectCheck"].Value != null && (bool)row.Cells["SelectCheck"].Value && row.Cells["MacAddress"] != null && row.Cells["MacAddress"].Value != null)
                {
                    // Devices are looked up with FormType.VideoSetup here, while the rest of this
                    // dialog uses FormType.All.
                    if (deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device, FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success)
                    {
                        device.Description = "";
                        // The mode is sent as the string "Cloud" or "Standalone", and setTag later
                        // compares the read-back mode with that same string.
                        device.SetHostCommunication(radioButton_Cloud.Checked ? "Cloud" : "Standalone", SetHostCommunicationCallback);
                    }
                    else
                    {
                        // A lookup failure is recorded right away: the Mode tag turns red through
                        // CellFormatting, Result shows Fail and the failure is counted.
                        if (row.Cells["Mode"] != null) { row.Cells["Mode"].Tag = false; }
                        if (row.Cells["Result"] != null) { row.Cells["Result"].Value = MultilingualOperation.GetTransText("Fail"); }
                        failCount++;
                        LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "][" + row.Cells["MacAddress"].Value + "] Apply set host communication fail");
                    }
                }
                else if (row.Cells["SelectCheck"] != null && row.Cells["SelectCheck"].Value != null && (bool)row.Cells["SelectCheck"].Value)
                {
                    // A checked row without a MAC value is counted as failed but gets no Result
                    // text.
                    failCount++;
                }
            }

            // Re-enables the inputs here only when every checked row has already been counted. For
            // example, with totalCount 3 and two lookups failing, failCount is 2, so the dialog
            // waits for the third device's callback to reach SetResultMessage.
            if (totalCount == failCount + successCount)
            {
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Resets the tallies, clears every cell Tag and empties Result, so the Mode styling and
        /// the success check in SetResultMessage reflect only the next run. The Result tag is set
        /// to false, but SetResultMessage skips the Result column when it reads tags.
        /// </summary>
        private void ClearGridViewItem()
        {
            successCount = failCount = 0;

            foreach (GridViewDataRowInfo row in GridView_Device.Rows)
            {
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    if (row.Cells[i] != null)
                    {
                        row.Cells[i].Tag = null;
                    }
                }

                if (row.Cells["Result"] != null)
                {
                    row.Cells["Result"].Value = "";
                    row.Cells["Result"].Tag = false;
                }
            }
        }

        /// <summary>
        /// Locks or unlocks the row checkboxes and both radio buttons. When setComplete is true,
        /// the Apply button keeps its current enabled state.
        /// </summary>
        private void setComponentEnable(bool enable, bool setComplete = false)
        {
            if (!setComplete) { buttonApply.Enabled = enable; }
            foreach (GridViewDataRowInfo row in GridView_Device.Rows)
            {
                if (row.Cells["SelectCheck"] != null) { row.Cells["SelectCheck"].ReadOnly = !enable; }
            }

            radioButton_Cloud.Enabled = enable;
            radioButton_Standalone.Enabled = enable;
        }

        /// <summary>
        /// Called when a set request finishes, after moving to the UI thread like the read
        /// callback. An exact "Success" does not finish the row; the mode is read back so the
        /// result can be checked. Any other message marks the row as failed.
        /// </summary>
        public void SetHostCommunicationCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView_Device.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = SetHostCommunicationCallback;
                GridView_Device.Parent.Invoke(callback, device, resultMessage, arg);
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    device.GetHostCommunication(CheckHostCommunicaionCallback);
                }
                else
                {
                    setTag(device, true);
                    SetResultMessage(device, MultilingualOperation.GetTransText("Fail"));
                }
            }
        }

        /// <summary>
        /// Read-back callback after a set. It tests the message with Contains, not Equals. On
        /// success it tags Mode by comparing the device's mode with the selected radio button,
        /// shows the mode, and derives Result from the tags. For example, if Cloud was chosen but
        /// the device reports Standalone, the tag is false and Result becomes Fail.
        /// </summary>
        public void CheckHostCommunicaionCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView_Device.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = CheckHostCommunicaionCallback;
                GridView_Device.Parent.Invoke(callback, device, resultMessage, arg);
            }
            else
            {
                if (resultMessage.Contains("Success"))
                {
                    setTag(device);
                    setCurrentValue(device);
                    SetResultMessage(device);
                }
                else
                {
                    setTag(device, true);
                    SetResultMessage(device, MultilingualOperation.GetTransText("Fail"));
                }
            }
        }

        /// <summary>
        /// Writes the Result text for a device's row and counts it. A non-empty forceMsg is shown
        /// as given and counted as a failure when it contains "Fail" in English or translated.
        /// Otherwise the tags of all non-Result cells are read, and the first false tag makes the
        /// row fail; cells without a tag do not affect the outcome.
        /// </summary>
        private void SetResultMessage(RemoteDevice device, string forceMsg = "")
        {
            GridViewDataRowInfo rowInfo = GetRowByMac(GridView_Device, device.Network.MacAddress);

            if (rowInfo != null)
            {
                if (!string.IsNullOrEmpty(forceMsg))
                {
                    if (rowInfo.Cells["Result"] != null) { rowInfo.Cells["Result"].Value = forceMsg; }

                    if (forceMsg.Contains("Fail") || forceMsg.Contains(MultilingualOperation.GetTransText("Fail")))
                    {
                        failCount++;
                    }
                    else
                    {
                        successCount++;
                    }
                }
                else
                {
                    bool isSuccess = true;

                    foreach (GridViewCellInfo cell in rowInfo.Cells)
                    {
                        if (!cell.ColumnInfo.Name.Equals("Result") && cell.Tag != null)
                        {
                            // Tags are cast to bool; every tag set in this dialog is a bool or
                            // null.
                            isSuccess = (bool)cell.Tag;
                            if (!isSuccess)
                            {
                                break;
                            }
                        }
                    }

                    if (rowInfo.Cells["Result"] != null)
                    {
                        rowInfo.Cells["Result"].Value = isSuccess ? MultilingualOperation.GetTransText("Success") : MultilingualOperation.GetTransText("Fail");

                        if (isSuccess)
                        {
                            successCount++;
                        }
                        else
                        {
                            failCount++;
                        }
                    }
                }
            }

            // This check also runs when no row matched the MAC, in which case neither counter
            // changes.
            if (totalCount == successCount + failCount)
            {
                setComponentEnable(true, true);
            }
        }

        /// <summary>
        /// Records in the Mode cell's Tag whether the apply worked for the device's row. forceFail
        /// stores false. Otherwise the tag is true only when the device's reported mode equals the
        /// string for the radio button that is currently checked.
        /// </summary>
        private void setTag(RemoteDevice device, bool forceFail = false)
        {
            GridViewDataRowInfo rowInfo = GetRowByMac(GridView_Device, device.Network.MacAddress);

            if (rowInfo != null && rowInfo.Cells["Mode"] != null)
            {
                if (forceFail)
                {
                    rowInfo.Cells["Mode"].Tag = false;
                }
                else
                {
                    string desiredValue = radioButton_Cloud.Checked ? "Cloud" : "Standalone";
                    rowInfo.Cells["Mode"].Tag = device.AccessControl.Mode.Equals(desiredValue);
                }
            }
        }

        /// <summary>
        /// Closes the dialog without waiting for outstanding device callbacks.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Replaces the designer's button and title texts with translated ones.
        /// </summary>
        private void TranslateFormLanguage()
        {
            buttonApply.Text = MultilingualOperation.GetTransText("Apply");
            buttonCancel.Text = MultilingualOperation.GetTransText("Close");

            Text = MultilingualOperation.GetTransText("Host communication");
        }

        /// <summary>
        /// The two radio buttons sit in different group boxes, so Windows Forms does not treat them
        /// as one group. These two handlers keep the choice exclusive by unchecking the other
        /// button.
        /// </summary>
        private void radioButton_Standalone_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Standalone.Checked)
            {
                radioButton_Cloud.Checked = false;
            }
        }

        private void radioButton_Cloud_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Cloud.Checked)
            {
                radioButton_Standalone.Checked = false;
            }
        }
        #endregion
    }
}
