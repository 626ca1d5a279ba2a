/*
 * Lets the user choose one camera model from the given MAC addresses, lists every logged-in device
 * of that model in a grid, and applies one WiseStream mode and AI-based flag to the checked rows
 * on the selected channel. Picking a model first configures the channel, mode and AI controls from
 * one device of that model, then rebuilds the grid. getInformation and the Apply path send
 * asynchronous device requests whose callbacks are marshalled back to the UI thread and write the
 * Mode, AIBased and Result cells. Apply stores the requested values in WiseStreamData, each
 * device's result is read back and compared against them, and cell Tags carry the per-cell
 * verdict. The shared totalCount, successCount and failCount drive the status strip, and controls
 * unlock once every checked row has a result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using IP_Installer.Common;

namespace IP_Installer.UI.Main_Button_Function.WiseStream
{
    public partial class WiseStreamForm : Form
    {
        #region Members

        private readonly ImageList _imageList = new ImageList();
        /// <summary>
        /// Device chosen by the model selection handler as the template for the channel, mode and
        /// AI controls.
        /// </summary>
        private RemoteDevice _device;
        private List<string> _macList;
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
        /// <summary>
        /// Number of checked rows; the Apply run is finished when successCount plus failCount
        /// reaches it.
        /// </summary>
        private int totalCount = 0;
        private int successCount = 0;
        private int failCount = 0;
        /// <summary>
        /// Values requested by the last Apply; stays null until the first Apply, and setTag
        /// compares read-back device values against it.
        /// </summary>
        WiseStreamData WiseStreamData;
        #endregion

        public WiseStreamForm(List<string> macList)
        {
            // The MAC list must be stored before AddComboBoxModelName, because setting its
            // SelectedIndex raises the model selection handler, which reads _macList.
            _macList = macList;
            InitializeComponent();
            TranslateFormLanguage();
            InitGridViewColumn();

            try
            {
                if (AddComboBoxModelName(macList))
                {
                    if (ComboBox_ModelName.SelectedItem != null)
                    {
                        // Rebuilds the grid with first set to true so rows start with empty Mode
                        // and AIBased cells; getInformation then fills them from the devices'
                        // callbacks.
                        GetGridViewDevice(ComboBox_ModelName.SelectedItem.ToString(), true);
                        getInformation();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
       /// <summary>
       /// The first three columns must stay SelectCheck, MacAddress and IpAddress in this order,
       /// because GetGridViewDevice fills Cells[0], Cells[1] and Cells[2] by position.
       /// </summary>
       private void InitGridViewColumn()
        {
            #region Setting GridViewColumn

            GridViewColumnCollection colList = GridView.MasterTemplate.Columns;
            GridViewCheckBoxColumn column1 = new GridViewCheckBoxColumn
            {
                Name = "SelectCheck", HeaderText = "",
                MinWidth = 30,
                MaxWidth = 30,
                EnableHeaderCheckBox = true,
                AllowSort = false
            };

            colList.Add(column1);

            GridViewColumnCollection col = GridView.MasterTemplate.Columns;
            col.Add(new GridViewTextBoxColumn("MacAddress")
            {
                HeaderText = MultilingualOperation.GetTransText("MAC Address"),
                TextAlignment = ContentAlignment.MiddleCenter,
                Width = 100,
                AllowResize = false,
                ReadOnly = true
            });

            col.Add(new GridViewTextBoxColumn("IpAddress")
            {
                HeaderText = MultilingualOperation.GetTransText("IP Address"),
                TextAlignment = ContentAlignment.MiddleCenter,
                Width = 90,
                AllowResize = false,
                ReadOnly = true
            });

            col.Add(new GridViewTextBoxColumn("Mode")
            {
                HeaderText = MultilingualOperation.GetTransText("Mode"),
                TextAlignment = ContentAlignment.MiddleCenter,
                ReadOnly = true,
                MinWidth = 80
            });

            col.Add(new GridViewTextBoxColumn("AIBased")
            {
                HeaderText = MultilingualOperation.GetTransText("AI-Based"),
                TextAlignment = ContentAlignment.MiddleCenter,
                ReadOnly = true,
                MinWidth = 80
            });

            col.Add(new GridViewTextBoxColumn("Result")
            {
                HeaderText = MultilingualOperation.GetTransText("Result"),
                TextAlignment = ContentAlignment.MiddleCenter,
                Width = 80,
                ReadOnly = true,
            });

            GridView.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            GridView.ToolTipTextNeeded += GridView_ToolTipTextNeeded;
            GridView.CellFormatting += GridView_CellFormatting;
            GridView.ValueChanged += GridView_ValueChanged;
            GridView.CellValueChanged += GridView_CellValueChanged;
            #endregion

            // A second ToolTipTextNeeded handler, used only for header cells; data cells are
            // served by GridView_ToolTipTextNeeded.
            GridView.ToolTipTextNeeded += GridView_ToolTipTextNeeded1;
        }

        private void GridView_ToolTipTextNeeded1(object sender, ToolTipTextNeededEventArgs e)
        {
            if (sender is GridHeaderCellElement header)
            {
                e.ToolTipText = header.AccessibleName;
            }
        }

        /// <summary>
        /// Recounts checked rows whenever a SelectCheck cell changes and resets the success and
        /// fail counts; for example, 2 checked out of 3 rows gives "Total : 2, Success : 0, Fail :
        /// 0".
        /// </summary>
        private void GridView_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            if (e.Column.Name == "SelectCheck" && e.Row is GridViewDataRowInfo)
            {
                // Commits the pending checkbox edit so the loop below sees the new value.
                GridView.EndEdit();
                totalCount = 0;
                successCount = failCount = 0;
                foreach (GridViewDataRowInfo row in GridView.Rows)
                {
                    if (row.Cells["SelectCheck"] != null && row.Cells["SelectCheck"].Value != null)
                    {
                        totalCount = (bool)row.Cells["SelectCheck"].Value ? totalCount + 1 : totalCount;
                    }
                }
                SetToolStripStateCount();
            }
        }
        /// <summary>
        /// Builds the status text from translated labels and the three counters; it is called after
        /// every change to any counter.
        /// </summary>
        private void SetToolStripStateCount()
        {
            toolStripState.Text = $@"{MultilingualOperation.GetTransText("Total")} : {totalCount}, {MultilingualOperation.GetTransText("Success")} : {successCount}, {MultilingualOperation.GetTransText("Fail")} : {failCount}";

        }

        /// <summary>
        /// Channel items hold 1-based numbers (key + 1), so item 2 gives index 1; with no selection
        /// this returns SelectedIndex, which is -1.
        /// </summary>
        private int SelectedChannel()
        {
            return comboBoxChannel.SelectedItem != null ? Convert.ToInt32(comboBoxChannel.SelectedItem) - 1 : comboBoxChannel.SelectedIndex;
        }

        /// <summary>
        /// Ends the edit as soon as the checkbox editor reports a change, so CellValueChanged and
        /// the count update happen immediately rather than when the cell loses focus.
        /// </summary>
        private void GridView_ValueChanged(object sender, EventArgs e)
        {
            if (GridView.ActiveEditor is RadCheckBoxEditor)
            {
                GridView.EndEdit();
            }
        }

        /// <summary>
        /// The grid reuses cell elements while scrolling, so local styles are reset on every
        /// formatting pass before being reapplied, which keeps red text from carrying over to other
        /// rows.
        /// </summary>
        private void GridView_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Name == "Mode" || e.CellElement.ColumnInfo.Name == "AIBased")
            {
                e.CellElement.ResetValue(LightVisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);
                if (GridView.Rows[e.RowIndex].Cells[e.CellElement.ColumnInfo.Name] != null)
                {
                    // A Tag of false (set by setTag) means the read-back value differs from the
                    // requested one; null or true keeps the default look.
                    var test = GridView.Rows[e.RowIndex].Cells[e.CellElement.ColumnInfo.Name].Tag as bool?;
                    if (test.HasValue && !test == true)
                    {
                        e.CellElement.ForeColor = Color.Red;
                        Font currentF = e.CellElement.Font;
                        e.CellElement.Font = new Font(currentF.FontFamily, currentF.Size, FontStyle.Bold);
                    }
                }
            }
            else
            {
                e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
            }
        }

        /// <summary>
        /// Shows the full text of Result, Mode and AIBased cells as a tooltip, which helps when a
        /// narrow column cuts the text.
        /// </summary>
        private void GridView_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            var currentCellElement = sender as GridDataCellElement;
            if (currentCellElement != null)
            {
                if (currentCellElement.ColumnInfo.Name == "Result" || currentCellElement.ColumnInfo.Name == "Mode" || currentCellElement.ColumnInfo.Name == "AIBased")
                {
                    if (currentCellElement.Value != null)
                    {
                        e.ToolTipText = currentCellElement.Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Collects distinct DeviceName values from devices that are found, logged in and use
        /// DeviceIpcam2, in the order of first appearance in macList; returns false and leaves the
        /// combo empty when none qualify.
        /// </summary>
        private bool AddComboBoxModelName(List<string> macList)
        {
            List<string> ModelNamelist = new List<string>();
            RemoteDevice device;
            foreach (string mac in macList)
            {
                if (deviceManager.GetDevice(mac, out device, FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success)
                {
                    if (device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {
                        if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2))
                        {
                            if (!ModelNamelist.Contains(device.DeviceName))
                            {
                                ModelNamelist.Add(device.DeviceName);
                            }
                        }
                    }
                }
            }
            foreach (string str in ModelNamelist)
            {
                ComboBox_ModelName.Items.Add(str.ToString());
            }
            if (ModelNamelist.Count > 0)
            {
                // Selecting the first model raises ComboBox_ModelName_SelectedIndexChanged, which
                // sets up the channel and mode controls for that model.
                ComboBox_ModelName.SelectedIndex = 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears and rebuilds the grid from _macList with one checked row per logged-in device
        /// whose name equals modelName; when first is false, each row's Mode and AIBased cells are
        /// also filled from the device's current channel values.
        /// </summary>
        private void GetGridViewDevice(string modelName, bool first = false)
        {
            totalCount = 0;
            GridView.Rows.Clear();
            RemoteDevice device;
            List<GridViewRowInfo> addRowList = new List<GridViewRowInfo>();

            foreach (string mac in _macList)
            {
                if (deviceManager.GetDevice(mac, out device, FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success)
                {
                    if (device.LoginStatus.Equals(DeviceLoginStatus.Ok) && device.DeviceName.Equals(modelName))
                    {
                        GridViewDataRowInfo dr = new GridViewDataRowInfo(GridView.MasterView);

                        if (dr.Cells[0] != null && dr.Cells[1] != null && dr.Cells[2] != null)
                        {
                            dr.Cells[0].ReadOnly = false;
                            // New rows start checked, so totalCount below equals the number of
                            // rows added.
                            dr.Cells[0].Value = true;
                            dr.Cells[1].Value = device.Network.MacAddress;
                            dr.Cells[2].Value = device.Network.IPAddress;
                        }

                        try
                        {
                            if (!first)
                            {
                                setCurrentValue(device, dr);
                            }
                        }
                        catch(Exception) 
                        {
                             
                        }

                        if (dr.Cells["Result"] != null)
                        {
                            dr.Cells["Result"].Value = "";
                            // A Result tag of true is neutral, because SetResultMessage skips the
                            // Result column when it checks tags.
                            dr.Cells["Result"].Tag = true;
                        }
                        addRowList.Add(dr);
                    }
                }
            }
            totalCount = addRowList.Count;
            SetToolStripStateCount();
            // Rows are added in one batch after the loop, once the counters and status strip have
            // been updated.
            GridView.Rows.AddRange(addRowList.ToArray());
        }


        /// <summary>
        /// Sets up the shared controls from one device: the channel list, the AI checkbox and the
        /// mode list, which later apply to every row of the model.
        /// </summary>
        private void initComponentActivate(RemoteDevice device)
        {
            comboBoxChannel.Items.Clear();
            comboBoxChannel.Enabled = true;

            foreach (var item in device.Attributes.Media.Support)
            {
                if (device.Attributes.Media.Support[item.Key].WiseStream.HasValue)
                {
                    if (device.Attributes.Media.Support[item.Key].WiseStream.Value == true)
                    {
                        // Supported channels are shown 1-based; for example, support keys 0 and 2
                        // give items 1 and 3, and SelectedChannel maps them back.
                        comboBoxChannel.Items.Add(item.Key + 1);
                    }
                }
            }

            if (comboBoxChannel.Items.Count == 0)
            {
                // With no channel reporting WiseStream support, a single channel 1 is offered, and
                // the check below then disables the combo.
                comboBoxChannel.Items.Add(1);
            }

            if (comboBoxChannel.Items.Count == 1)
            {
                comboBoxChannel.Enabled = false;
            }
            // Selecting the first channel raises comboBoxChannel_SelectedIndexChanged, which
            // refreshes the Mode and AIBased cells of the rows currently in the grid.
            comboBoxChannel.SelectedIndex = 0;

            if (device.MediaAttributes.WiseStream.AISupportEnable.HasValue)
            {
                if (device.MediaAttributes.WiseStream.AISupportEnable.Value == true)
                {
                    // The AI checkbox is enabled only when the device reports AISupportEnable as
                    // true; a false or missing value disables it, and the AIBased column then
                    // shows "Not Supported".
                    chkAISupportEnable.Enabled = true;
                }
                else
                {
                    chkAISupportEnable.Enabled = false;
                }
            }
            else
            {
                chkAISupportEnable.Enabled = false;
            }
            if (device.MediaAttributes.WiseStream.UseAttribute)
            {
                plMode.Enabled = true;
                if (device.MediaAttributes.WiseStream.Mode.Count > 0)
                {
                    // Each mode is shown by its translated name, while the untranslated value is
                    // what Apply sends to the devices through SelectedValue.
                    List<ComboBoxItem> sourceList = new List<ComboBoxItem>();
                    foreach (var item in device.MediaAttributes.WiseStream.Mode)
                    {
                        sourceList.Add(
                            new ComboBoxItem
                            {
                                Name = MultilingualOperation.GetTransText(item),
                                Value = item,
                            });
                    }
                    cbMode.DataSource = sourceList;
                    cbMode.DisplayMember = "Name";
                    cbMode.ValueMember = "Value";
                }
                else
                {
                    // Disabling the mode panel makes setCurrentValue show "Not Supported" and
                    // makes Apply return without sending anything.
                    plMode.Enabled = false;
                }
            }
            else
            {
                plMode.Enabled = false;
            }
        }

        /// <summary>
        /// Uses the first logged-in device of the chosen model as _device; if the scan ends without
        /// a match, _device and result come from the last MAC tried.
        /// </summary>
        private void ComboBox_ModelName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            IDeviceFunction.FunctionErrorCode result = IDeviceFunction.FunctionErrorCode.Success;
            if (ComboBox_ModelName.SelectedItem != null)
            {
                string modelName = ComboBox_ModelName.SelectedItem.ToString();

                do
                {
                    foreach (string mac in _macList)
                    {
                        result = deviceManager.GetDevice(mac, out _device, FormType.VideoSetup);
                        if (result.Equals(IDeviceFunction.FunctionErrorCode.Success))
                        {
                            if (_device.LoginStatus.Equals(DeviceLoginStatus.Ok) && _device.DeviceName.Equals(modelName))
                            {
                                break;
                            }
                        }
                    }
                    if (result == IDeviceFunction.FunctionErrorCode.Success)
                    {
                        // Controls are set up before the grid is rebuilt, because setCurrentValue
                        // reads plMode, chkAISupportEnable and the selected channel while filling
                        // rows.
                        initComponentActivate(_device);
                        GetGridViewDevice(modelName, false);
                        break;
                    }
                } while (_device != null);
            }
        }
        /// <summary>
        /// Asks every logged-in device in _macList for its current WiseStream settings on the
        /// selected channel; devices without the WiseStream attribute call the callback directly so
        /// their rows still show "Not Supported".
        /// </summary>
        private void getInformation()
        {
            foreach (string mac in _macList)
            {
                if (deviceManager.GetDevice(mac, out RemoteDevice device, FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success)
                {
                    if (device.LoginStatus == DeviceLoginStatus.Ok)
                    {
                        device.Description = "";
                        if (device.MediaAttributes.WiseStream.UseAttribute)
                        {
                            device.GetWisestream(GetWisestreamCallback, SelectedChannel());
                        }
                        else
                        {
                            GetWisestreamCallback(device, "Success", null);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Device callbacks may arrive off the UI thread, so the call is re-dispatched through the
        /// grid's parent with the same arguments before any grid cell is touched.
        /// </summary>
        public void GetWisestreamCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = GetWisestreamCallback;
                GridView.Parent.Invoke(d, new object[] { device, resultMessage, arg });
            }
            else
            {

                setCurrentValue(device);
            }
        }
        /// <summary>
        /// Linear search by the MacAddress cell value; returns null when the device has no row, for
        /// example a device of another model.
        /// </summary>
        private GridViewDataRowInfo GetRowByMac(RadGridView gridView, string mac)
        {
            foreach (GridViewDataRowInfo item in gridView.Rows)
            {
                if (item.Cells["MacAddress"] != null && item.Cells["MacAddress"].Value != null)
                {
                    if (item.Cells["MacAddress"].Value.Equals(mac))
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Writes the device's Mode and AIBased for the selected channel into its row, found by MAC
        /// when no row is given; AIBased shows untranslated "Enable" or "Disable", and disabled
        /// controls give a translated "Not Supported".
        /// </summary>
        private void setCurrentValue(RemoteDevice device, GridViewDataRowInfo rowInfo = null)
        {
            try
            {
                if (rowInfo == null)
                {
                    rowInfo = GetRowByMac(GridView, device.Network.MacAddress);
                }
                if (rowInfo != null)
                {
                    if (rowInfo.Cells["Mode"] != null && rowInfo.Cells["AIBased"] != null)
                    {
                        rowInfo.Cells["Mode"].Value = plMode.Enabled ? MultilingualOperation.GetTransText(device.Channel[SelectedChannel()].WiseStream.Mode) : MultilingualOperation.GetTransText("Not Supported");
                        rowInfo.Cells["AIBased"].Value = chkAISupportEnable.Enabled ? device.Channel[SelectedChannel()].WiseStream.AISupportEnable.Value ? "Enable" : "Disable" : MultilingualOperation.GetTransText("Not Supported");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is written to the temporary log instead of being passed on, so one
                // device cannot stop the caller's loop or callback.
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][setCurrentValue][Exception] {1}", this.Name, ex));
            }
        }

        /// <summary>
        /// Writes one device's verdict and counts it; a non-empty forceMsg is used as given and
        /// counts as a failure when it contains "Fail" or its translation, and otherwise the
        /// verdict comes from the row's cell tags.
        /// </summary>
        private void SetResultMessage(RemoteDevice device, string forceMsg = "")
        {
            GridViewDataRowInfo resultRow = GetRowByMac(GridView, device.Network.MacAddress);
            if (resultRow != null)
            {
                if (!string.IsNullOrEmpty(forceMsg))
                {
                    resultRow.Cells["Result"].Value = forceMsg;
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
                    // Cells with a null tag are ignored and the first false tag decides; for
                    // example, Mode tag true and AIBased tag false gives Fail, and a row with no
                    // tags counts as Success.
                    bool allSuccess = true;
                    foreach (var item in resultRow.Cells)
                    {
                        if (!item.ColumnInfo.Name.Equals("Result") && item.Tag != null)
                        {
                            allSuccess = (bool)item.Tag;
                            if (!allSuccess)
                            {
                                break;
                            }
                        }
                    }

                    if (resultRow.Cells["Result"] != null)
                    {
                        resultRow.Cells["Result"].Value = allSuccess ? MultilingualOperation.GetTransText("Success") : MultilingualOperation.GetTransText("Fail");
                        if (allSuccess)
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
            SetToolStripStateCount();
            // Once every checked row has a result, Apply and the checkboxes are unlocked.
            if (totalCount == (successCount + failCount))
            {
                setComponentEnable(true);
            }
        }
        /// <summary>
        /// Resets the counters and clears every cell tag before a new Apply, so verdicts and red
        /// highlights from the last run don't remain; totalCount is kept, as it still reflects the
        /// checked rows.
        /// </summary>
        private void ClearGridViewItem()
        {
            successCount = failCount = 0;
            SetToolStripStateCount();
            foreach (GridViewDataRowInfo dr in GridView.Rows)
            {
                for (int i = 0; i < dr.Cells.Count; i++)
                {
                    dr.Cells[i].Tag = null;
                }
                dr.Cells["Result"].Value = "";
                dr.Cells["Result"].Tag = false;
            }
        }

        #region Event

        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TranslateFormLanguage()
        {
            Label_ModelInfo.Text = MultilingualOperation.GetTransText("Model Name");
            LabelCameraChannel.Text = MultilingualOperation.GetTransText("Channel");
            lbMode.Text = MultilingualOperation.GetTransText("Mode");
            chkAISupportEnable.Text = MultilingualOperation.GetTransText("AI-Based WiseStream");
            groupBoxWiseStream.Text = MultilingualOperation.GetTransText("WiseStream");
            buttonApply.Text = MultilingualOperation.GetTransText("Apply");
            Button_Cancel.Text = MultilingualOperation.GetTransText("Close");
            this.Text = MultilingualOperation.GetTransText("WiseStream") + " " + MultilingualOperation.GetTransText("Setup");
        }

        #endregion


        /// <summary>
        /// Re-dispatches to the UI thread when needed, then rewrites every listed row's Mode and
        /// AIBased from that device's data for the newly selected channel.
        /// </summary>
        private void comboBoxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GridView.InvokeRequired || comboBoxChannel.InvokeRequired)
            {
                DelegateCallback2ObjectAndEventArgs e1 = comboBoxChannel_SelectedIndexChanged;
                GridView.Parent.Invoke(e1, new object[] { sender, e});
            }
            else
            {
                foreach (GridViewDataRowInfo row in GridView.Rows)
                {
                    if (row.Cells["MacAddress"] != null && row.Cells["MacAddress"].Value != null)
                    {
                        if (deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out RemoteDevice device, FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success)
                        {
                            if (device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                            {
                                setCurrentValue(device, row);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores per-cell verdicts: forceFail marks both cells false; otherwise each requested
        /// field is compared with the device's read-back value for the selected channel.
        /// </summary>
        private void setTag(RemoteDevice device, bool forceFail = false)
        {
            GridViewDataRowInfo dr = GetRowByMac(GridView, device.Network.MacAddress);
            if (dr != null)
            {
                if (dr.Cells["Mode"] != null && dr.Cells["AIBased"] != null)
                {
                    if (forceFail)
                    {
                        dr.Cells["Mode"].Tag = false;
                        dr.Cells["AIBased"].Tag = false;
                    }
                    else
                    {
                        if (WiseStreamData != null)
                        {
                            // A field not requested in this Apply (empty Mode or null
                            // AISupportEnable) leaves its tag untouched, which after
                            // ClearGridViewItem is null and so ignored.
                            if (!String.IsNullOrEmpty(WiseStreamData.Mode))
                            {
                                dr.Cells["Mode"].Tag = WiseStreamData.Mode.Equals(device.Channel[SelectedChannel()].WiseStream.Mode);
                            }
                            if (WiseStreamData.AISupportEnable != null)
                            {
                                dr.Cells["AIBased"].Tag = WiseStreamData.AISupportEnable.Value == device.Channel[SelectedChannel()].WiseStream.AISupportEnable.Value;
                            }
                        }
                        else
                        {
                            dr.Cells["Mode"].Tag = null;
                            dr.Cells["AIBased"].Tag = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Locks or unlocks Apply and every row checkbox, so the selection and totalCount cannot
        /// change while results are still pending.
        /// </summary>
        private void setComponentEnable(bool enable)
        {
            buttonApply.Enabled = enable;
            foreach (GridViewDataRowInfo row in GridView.Rows)
            {
                if (row.Cells["SelectCheck"] != null)
                {
                    row.Cells["SelectCheck"].ReadOnly = !enable;

                }
            }
        }

        #region Apply

        /// <summary>
        /// The order matters: results are cleared first, an empty selection is rejected, the
        /// request is built once from the shared controls, and controls stay locked until every
        /// checked row has a result.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            ClearGridViewItem();

            if (totalCount == 0)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("No device selected"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // With the mode panel disabled the click ends here, after the results have been
            // cleared and with nothing sent.
            if (!plMode.Enabled)
            {
                return;
            }

            WiseStreamData = new WiseStreamData();

            if (chkAISupportEnable.Enabled)
            {
                // AISupportEnable is only set when the checkbox is enabled; otherwise it stays
                // null and setTag skips the AIBased comparison.
                WiseStreamData.AISupportEnable = chkAISupportEnable.Checked;
            }
            if (plMode.Enabled && cbMode.SelectedIndex != -1 && cbMode.SelectedValue != null)
            {
                WiseStreamData.Mode = cbMode.SelectedValue.ToString();
            }
            setComponentEnable(false);
            foreach (GridViewDataRowInfo row in GridView.Rows)
            {
                if (row.Cells["SelectCheck"] != null && row.Cells["SelectCheck"].Value != null && (bool)row.Cells["SelectCheck"].Value)
                {
                    if (row.Cells["MacAddress"] != null && row.Cells["MacAddress"].Value != null)
                    {
                        if (deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out RemoteDevice device, FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success)
                        {
                            device.Description = "";
                            device.SetWisestream(WiseStreamData, SetWiseStreamCallback, SelectedChannel());
                        }
                        else
                        {
                            // A device that can no longer be found fails straight away: both cells
                            // are tagged false and the failure is counted and logged without any
                            // request.
                            if (row.Cells["Mode"] != null && row.Cells["AIBased"] != null)
                            {
                                row.Cells["Mode"].Tag = false;
                                row.Cells["AIBased"].Tag = false;
                            }
                            if (row.Cells["Result"] != null) { row.Cells["Result"].Value = MultilingualOperation.GetTransText("Fail"); }
                            failCount++;
                            SetToolStripStateCount();
                            LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "][" + row.Cells["MacAddress"].Value + "] Apply get device fail");
                        }
                    }
                }
            }
            // Handles the case where every checked row failed lookup, since no callback will
            // arrive then to unlock the controls.
            if (totalCount == (failCount + successCount))
            {
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Receives the result of SetWisestream; on an exact "Success" it reads the settings back
        /// for verification instead of trusting the write, and anything else counts as a failure.
        /// </summary>
        public void SetWiseStreamCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = SetWiseStreamCallback;
                GridView.Parent.Invoke(d, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    device.GetWisestream(CheckWisestreamCallback, SelectedChannel());
                }
                else
                {
                    setTag(device, true);
                    SetResultMessage(device, MultilingualOperation.GetTransText("Fail"));
                }
            }
        }

        /// <summary>
        /// Receives the read-back settings; tags must be set before SetResultMessage runs, because
        /// that method bases the Success or Fail verdict on those tags.
        /// </summary>
        public void CheckWisestreamCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = CheckWisestreamCallback;
                GridView.Parent.Invoke(d, new object[] { device, resultMessage, arg });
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
        #endregion

        #region SplitContainer Resize Event

        /// <summary>
        /// KeyPreview is on, so Escape closes the form whichever control has focus.
        /// </summary>
        private void DeviceSetupAdvanceForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// The grid panel takes the full panel width and its height minus 130; for example, a
        /// 463-pixel panel gives a 333-pixel grid area.
        /// </summary>
        private void SplitContainer1Panel1Resize(object sender, EventArgs e)
        {
            int gridWidth = splitContainer.Panel1.Width;
            int gridHeight = splitContainer.Panel1.Height - 130;
            System.Drawing.Size size = gridviewPanel.Size;
            size.Width = gridWidth;
            size.Height = gridHeight;
            gridviewPanel.Size = size;
        }
        private void SplitContainer1Panel2Resize(object sender, EventArgs e)
        {
            int tlpWidth = splitContainer.Panel2.Width;
            // Keeps the WiseStream group box as wide as the right panel minus its left and right
            // margins.
            groupBoxWiseStream.Width = tlpWidth - groupBoxWiseStream.Margin.Left - groupBoxWiseStream.Margin.Right;
        }

        #endregion
        #region Form Resize Event
        /// <summary>
        /// Fits the split container to the client area less 27 pixels of width and moves Close to
        /// 100 pixels from the right and 50 from the bottom; a 993 x 491 client gives a 966 x 491
        /// container and the button at (893, 441).
        /// </summary>
        private void VideoSetupAdvance_Form_Resize(object sender, EventArgs e)
        {
            int joinedSplitContainerHeight = ClientSize.Height;
            int joinedSplitContainerWidth = ClientSize.Width - 27;
            System.Drawing.Size size = splitContainer.Size;
            size.Height = joinedSplitContainerHeight;
            size.Width = joinedSplitContainerWidth;
            splitContainer.Size = size;

            Button_Cancel.Location = new System.Drawing.Point(ClientSize.Width - 100, ClientSize.Height - 50);
        }
        #endregion

        /// <summary>
        /// Item for the mode combo: Name is the translated display text and Value the raw mode
        /// string sent to the devices.
        /// </summary>
        public class ComboBoxItem
        {
            public string Name { get; set; }

            public string Value { get; set; }
        }
    }
}
