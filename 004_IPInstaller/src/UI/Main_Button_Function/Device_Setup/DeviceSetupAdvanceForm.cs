/*
 * Lists the logged-in devices of one model in a grid, reads their USB, CVBS video output, flip,
 * mirror, hallway and RTSP profile session policy settings, and writes the values chosen in the
 * right-hand panels to every checked row. Device calls are asynchronous: each reply arrives in a
 * callback that moves to the UI thread and takes the next step from deviceExecuteList, a per-MAC
 * queue of Execute_Type steps, so every device runs its own chain. Reads go through
 * ExecuteGetRequest. Writes go through ExecuteSetRequest, where each setting is set, its reply
 * checked, then read back and compared with the controls by setTag. A false Tag on a value cell
 * marks a failed setting in red, while the Result cell's Tag says whether the row may be
 * refreshed. The total, success and fail counters drive the status strip and decide when an apply
 * has finished and the controls are unlocked.
 */
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.LogManager;
using IP_Installer.Common;
using IP_Installer.MultiLanguage;
using IP_Installer.UI.Sub_ConfigUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace IP_Installer.UI.Main_Button_Function.Device_Setup
{
    public partial class DeviceSetupAdvanceForm : Form
    {
        /// <summary>
        /// Steps of a device's request queue. For a setting X, the step X sends the set or get
        /// request, CHECK_X inspects the set reply and issues a read-back, and RESULT_X judges that
        /// read-back. CVBS_TYPE, MIRROR and HALLWAY are never queued. They appear only in
        /// detailCheckList, to say which columns the user chose, because CVBS and CVBS type share
        /// one request and flip, mirror and hallway share another.
        /// </summary>
        private enum Execute_Type { CVBS, CVBS_TYPE, CHECK_CVBS, RESULT_CVBS, FLIP, MIRROR, HALLWAY, CHECK_FLIP, RESULT_FLIP, POLICY, CHECK_POLICY, RESULT_POLICY, USB, CHECK_USB, RESULT_USB}
       
        private ImageList _imageList = new ImageList();
        /// <summary>
        /// Shared device registry. Every lookup in this form passes FormType.VideoSetup and works
        /// on the RemoteDevice returned for a MAC.
        /// </summary>
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;

        /// <summary>
        /// Device of the selected model, found by ComboBox_ModelName_SelectedIndexChanged. Its
        /// attributes decide which panels and channels are offered for all rows of that model, and
        /// comboBoxChannel_SelectedIndexChanged reads it, so it must be set before a channel is
        /// selected.
        /// </summary>
        private RemoteDevice _device;
        /// <summary>
        /// Flip, mirror and rotate values sent by SetFlip. setRequestList replaces it on every
        /// call; because each call reads the same controls, all devices of one apply get equal
        /// values. Members for settings the user did not choose keep FlipInfo's defaults.
        /// </summary>
        private FlipInfo flipInfo = new FlipInfo();

        /// <summary>
        /// MACs passed in by the caller. The model list, the grid rows, the model lookup and
        /// getInformation all walk it in this order.
        /// </summary>
        private List<string> _macList;

        /// <summary>
        /// Pending steps per device, keyed by MAC address, used by both the read flow and the apply
        /// flow. An entry is removed when its queue runs dry or a step fails, and ClearGridViewItem
        /// empties the dictionary before each channel change and apply.
        /// </summary>
        private Dictionary<string, List<Execute_Type>> deviceExecuteList = new Dictionary<string, List<Execute_Type>>();
        /// <summary>
        /// Settings the user chose in the current apply, shared by every device in it.
        /// setRequestList appends on each call, so it can hold duplicates, but the code only ever
        /// tests it with Contains, so duplicates change nothing. ClearGridViewItem empties it.
        /// </summary>
        private List<Execute_Type> detailCheckList = new List<Execute_Type>();

        /// <summary>
        /// Row counters shown in the status strip. totalCount is the number of checked rows, and an
        /// apply counts as finished when successCount plus failCount equals it; for example 3
        /// checked rows with 2 successes and 1 failure.
        /// </summary>
        private int totalCount;
        private int successCount;
        private int failCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceSetupAdvanceForm"/> class.
        /// </summary>
        public DeviceSetupAdvanceForm(List<string> macList)
        {
            // Stored first, because the model combo's handler scans _macList and is raised as soon
            // as AddComboBoxModelName selects the first model.
            _macList = macList;

            InitializeComponent();
            // Runs after InitializeComponent, so the translated texts replace the English texts
            // set there.
            TranslateFormLanguage();

            // The columns must exist before any row is built, since GetGridViewDevice writes cells
            // both by index and by name.
            InitGridViewColumn();
            try
            {
                // Filling the model list selects index 0, which raises
                // ComboBox_ModelName_SelectedIndexChanged. That handler sets _device, fills the
                // channel list, enables the panels and builds the rows before this method
                // continues.
                var exist = AddComboBoxModelName(macList);

                //set default value when exist device
                if ( exist && ComboBox_ModelName.SelectedItem != null )
                {
                    // Rebuilds the rows with first = true, so no current values are written yet.
                    // They are filled in later by the callbacks that getInformation starts, as
                    // replies arrive.
                    GetGridViewDevice(ComboBox_ModelName.SelectedItem.ToString(), true);
                    // Starts asynchronous reads for every logged-in device in _macList, not only
                    // for the rows of the selected model.
                    getInformation();
                }
            }
            catch ( Exception ex )
            {
                // Any exception while building the view is shown to the user, and the form still
                // opens with whatever was built.
                MessageBox.Show(ex.Message, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region event & delegate

        /// <summary>
        /// Builds the grid columns once. Cells are later addressed by these names, and the first
        /// three also by index 0, 1 and 2 in GetGridViewDevice, so column names and order must stay
        /// in step with the rest of the class.
        /// </summary>
        private void InitGridViewColumn()
        {
            // Column 0 is the row selection check box. Its header check box toggles all rows, and
            // every change goes through GridView_CellValueChanged, which recounts totalCount.
            this.GridView.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewCheckBoxColumn("SelectCheck")
            {
                HeaderText = "",
                MinWidth = 30,
                MaxWidth = 30,
                EnableHeaderCheckBox = true,
                AllowSort = false
            });

            this.GridView.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("MacAddress")
            {
                HeaderText = MultilingualOperation.GetTransText("MAC Address"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                Width = 100,
                AllowResize = false,
                ReadOnly = true,
            });

            this.GridView.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("IpAddress")
            {
                HeaderText = MultilingualOperation.GetTransText("IP Address"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                Width = 90,
                AllowResize = false,
                ReadOnly = true,
            });

            // The seven value columns from USB to Policy share one pattern. Value holds the
            // displayed setting or "Not Supported". Tag holds null when untouched, true when the
            // read-back matched and false when the setting failed; GridView_CellFormatting shows
            // false as red bold text.
            this.GridView.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("USB")
            {
                HeaderText = MultilingualOperation.GetTransText("USB"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                ReadOnly = true,
                MinWidth = 60
            });

            this.GridView.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("VideoOutput")
                {
                    HeaderText = MultilingualOperation.GetTransText("CVBS"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    MinWidth = 60
                });

            this.GridView.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("CVBSType")
                {
                    HeaderText = MultilingualOperation.GetTransText("CVBS Type"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    MinWidth = 60
                });

            this.GridView.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("Flip")
                {
                    HeaderText = MultilingualOperation.GetTransText("Flip mode"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    MinWidth = 60
                });

            this.GridView.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("Mirror")
                {
                    HeaderText = MultilingualOperation.GetTransText("Mirror mode"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    MinWidth = 60
                });

            this.GridView.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("Hallway")
                {
                    HeaderText = MultilingualOperation.GetTransText("Hallway View"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    MinWidth = 60
                });

            this.GridView.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("Policy")
                {
                    HeaderText = MultilingualOperation.GetTransText("Policy"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    MinWidth = 60
                });


            // Result shows the Success or Fail text. Its Tag is not a result but a flag telling
            // refreshButton_Click whether the row may be refreshed.
            this.GridView.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("Result")
            {
                HeaderText = MultilingualOperation.GetTransText("Result"),
                ReadOnly = true,
                MinWidth = 80,
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter
            });

            if ( this.GridView.TableElement != null )
            {
                this.GridView.TableElement.TableHeaderHeight = 25;
            }

            // Fill mode sizes the columns to the grid's width, within the minimum and maximum
            // widths set above.
            this.GridView.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;

            // Two handlers share ToolTipTextNeeded: one fills tooltips for value cells, the other
            // for header cells. Each checks the sender's type, so only one of them acts on a given
            // element.
            this.GridView.ToolTipTextNeeded += GridView_ToolTipTextNeeded;
            this.GridView.CellFormatting += GridView_CellFormatting;
            this.GridView.ValueChanged += GridView_ValueChanged;
            this.GridView.CellValueChanged += GridView_CellValueChanged;
            this.GridView.ToolTipTextNeeded += GridView_ToolTipTextNeeded1;
        }

        /// <summary>
        /// Header cells use their AccessibleName as the tooltip; data cells are handled by
        /// GridView_ToolTipTextNeeded.
        /// </summary>
        void GridView_ToolTipTextNeeded1(object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            if ( sender is Telerik.WinControls.UI.GridHeaderCellElement )
            {
                Telerik.WinControls.UI.GridHeaderCellElement header = sender as Telerik.WinControls.UI.GridHeaderCellElement;
                e.ToolTipText = header.AccessibleName;
            }
        }

        /// <summary>
        /// Only a change in the selection column triggers a recount. The edit is ended first so the
        /// new value is in the cell, then all rows are counted again. Success and fail are reset to
        /// 0 because a new selection starts a new tally. Example: 5 rows with 3 checked give "Total
        /// : 3, Success : 0, Fail : 0".
        /// </summary>
        private void GridView_CellValueChanged(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            if ( e.Column.Name == "SelectCheck" && e.Row is Telerik.WinControls.UI.GridViewDataRowInfo )
            {
                GridView.EndEdit();
                totalCount = 0;
                successCount = failCount = 0;

                foreach ( Telerik.WinControls.UI.GridViewDataRowInfo row in GridView.Rows )
                {
                    if ( row.Cells["SelectCheck"] != null && row.Cells["SelectCheck"].Value != null )
                    {
                        totalCount = ( (bool)row.Cells["SelectCheck"].Value ) ? totalCount + 1 : totalCount;
                    }
                }
                SetToolStripStateCount();
            }
        }

        /// <summary>
        /// Writes the three counters with translated labels. It is called after every counter
        /// change so the strip always shows the current tally.
        /// </summary>
        private void SetToolStripStateCount()
        {
            toolStripState.Text = string.Format("{0} : {1}, {2} : {3}, {4} : {5}", MultilingualOperation.GetTransText("Total"), totalCount,
                MultilingualOperation.GetTransText("Success"), successCount, MultilingualOperation.GetTransText("Fail"), failCount);
        }

        /// <summary>
        /// Ending the edit as soon as a check box editor changes commits the value at the click.
        /// CellValueChanged, and with it the total count, then follows each click instead of
        /// waiting for the cell to lose focus.
        /// </summary>
        private void GridView_ValueChanged(object sender, EventArgs e)
        {
            if ( GridView.ActiveEditor is Telerik.WinControls.UI.RadCheckBoxEditor )
            {
                GridView.EndEdit();
            }
        }

        /// <summary>
        /// The grid reuses cell elements while scrolling, so local styles are reset on every
        /// formatting pass before being applied again. Without the reset, a red cell's style could
        /// show up on another row.
        /// </summary>
        private void GridView_CellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Name == "CVBSType" || e.CellElement.ColumnInfo.Name == "VideoOutput"
                || e.CellElement.ColumnInfo.Name == "USB" || e.CellElement.ColumnInfo.Name == "Flip"
                || e.CellElement.ColumnInfo.Name == "Mirror" || e.CellElement.ColumnInfo.Name == "Hallway"
                || e.CellElement.ColumnInfo.Name == "Policy")
            {
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);

                if (GridView.Rows[e.RowIndex].Cells[e.CellElement.ColumnInfo.Name] != null)
                {
                    var tagResult = GridView.Rows[e.RowIndex].Cells[e.CellElement.ColumnInfo.Name].Tag as bool?;

                    // Only a Tag of false turns a cell red and bold. A null Tag (not part of the
                    // last apply) and a true Tag (read-back matched) keep the default look.
                    if (tagResult.HasValue && !tagResult.Value)
                    {
                        e.CellElement.ForeColor = System.Drawing.Color.Red;
                        var oldFont = e.CellElement.Font;
                        // The bold font is built from the element's current font family and size.
                        e.CellElement.Font = new System.Drawing.Font(oldFont.FontFamily, oldFont.Size, System.Drawing.FontStyle.Bold);
                    }
                }
            }
            else
            {
                // For the other columns, fill, back color and gradient style are reset so reused
                // elements carry no leftover drawing.
                e.CellElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
            }
        }

        /// <summary>
        /// For value and Result cells the tooltip is the cell's own value, which shows in full any
        /// text cut off by the column width.
        /// </summary>
        private void GridView_ToolTipTextNeeded(object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            Telerik.WinControls.UI.GridDataCellElement cell = sender as Telerik.WinControls.UI.GridDataCellElement;

            if (cell != null)
            {
                if (cell.ColumnInfo.Name == "VideoOutput" || cell.ColumnInfo.Name == "CVBSType" || cell.ColumnInfo.Name == "USB" || cell.ColumnInfo.Name == "Flip"
                    || cell.ColumnInfo.Name == "Mirror" || cell.ColumnInfo.Name == "Hallway" || cell.ColumnInfo.Name == "Policy" || cell.ColumnInfo.Name == "Result")
                {
                    if (cell.Value != null)
                    {
                        e.ToolTipText = cell.Value.ToString();
                    }
                }
            }
        }

        #region view control

        /// <summary>
        /// Collects the distinct model names of devices in macList that are found, logged in and
        /// use the DeviceIpcam2 protocol, keeping list order. Example: two devices of model A and
        /// one of B give the items A and B. After adding the names it selects the first one and
        /// returns true, or returns false when no name was found.
        /// </summary>
        bool AddComboBoxModelName(List<string> macList)
        {
            List<string> allAddedList = new List<string>();
            RemoteDevice device;

            foreach ( string mac in macList )
            {
                if ( deviceManager.GetDevice(mac, out device, FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success )
                {
                    // The duplicate check comes before the protocol check, so a name is added only
                    // once even when several devices share it.
                    if ( device.LoginStatus.Equals(DeviceLoginStatus.Ok) && !allAddedList.Contains(device.DeviceName) )
                    {
                        if ( device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2) )
                            allAddedList.Add(device.DeviceName);
                    }
                }
            }

            foreach ( string name in allAddedList )
            {
                this.ComboBox_ModelName.Items.Add(name.ToString());
            }

            if ( allAddedList.Count > 0 )
            {
                // Selecting index 0 raises ComboBox_ModelName_SelectedIndexChanged at once.
                ComboBox_ModelName.SelectedIndex = 0;
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Rebuilds the grid with one checked row per logged-in device whose name equals modelName;
        /// unlike AddComboBoxModelName, no protocol check is made here. Rows are collected in a
        /// list and added with a single AddRange after the loop. Every row starts checked, so
        /// totalCount becomes the number of rows.
        /// </summary>
        void GetGridViewDevice(string modelName, bool first = false)
        {
            totalCount = 0;

            GridView.Rows.Clear();
            RemoteDevice device;
            List<Telerik.WinControls.UI.GridViewRowInfo> list = new List<Telerik.WinControls.UI.GridViewRowInfo>();

            foreach ( string mac in _macList )
            {
                if ( deviceManager.GetDevice(mac, out device, FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success )
                {
                    if ( device.LoginStatus.Equals(DeviceLoginStatus.Ok) && device.DeviceName.Equals(modelName) )
                    {
                        // The row is created against MasterView so it gets the grid's cells.
                        // Indexes 0, 1 and 2 are SelectCheck, MacAddress and IpAddress, in the
                        // order InitGridViewColumn added them.
                        Telerik.WinControls.UI.GridViewDataRowInfo item = new Telerik.WinControls.UI.GridViewDataRowInfo(this.GridView.MasterView);

                        if ( item.Cells[0] != null )
                        {
                            // setComponentEnable later flips this ReadOnly flag to lock the
                            // selection while an apply runs.
                            item.Cells[0].ReadOnly = false;
                            item.Cells[0].Value = true;
                        }

                        if ( item.Cells[1] != null )
                        {
                            item.Cells[1].Value = device.Network.MacAddress;
                        }

                        if ( item.Cells[2] != null )
                        {
                            item.Cells[2].Value = device.Network.IPAddress;
                        }
                        try
                        {
                            // On the first build the device values have not been read yet, so the
                            // value cells stay empty; later builds show the cached values at once.
                            // An exception while filling values is ignored, so the row is still
                            // added.
                            if ( !first )
                                setCurrentValue(device, item);
                        }
                        catch ( Exception )
                        {
                        }
                        if ( item.Cells["Result"] != null )
                        {
                            item.Cells["Result"].Value = "";
                            // A Result Tag of true marks the row as refreshable for
                            // refreshButton_Click.
                            item.Cells["Result"].Tag = true;
                        }

                        list.Add(item);
                    }
                }
            }

            totalCount = list.Count;
            SetToolStripStateCount();
            GridView.Rows.AddRange(list.ToArray());
        }

        /// <summary>
        /// Offers channels 1 to MaxChannel for devices with SupportSunapi; for example MaxChannel 4
        /// gives the items 1, 2, 3 and 4 with the first selected. For other devices the list stays
        /// empty and SelectedIndex stays -1, which the request code maps to channel 0. A single
        /// channel disables the box.
        /// </summary>
        void initChannelComboBox()
        {
            comboBoxChannel.Items.Clear();
            comboBoxChannel.Enabled = true;
            if ( _device.SupportSunapi )
            {
                for ( int i = 1; i <= _device.Attributes.System.Limit.MaxChannel; i++ )
                {
                    comboBoxChannel.Items.Add(i);
                }
            }

            // When this changes the selection, comboBoxChannel_SelectedIndexChanged runs at once
            // and re-reads the panels for the new channel.
            if ( comboBoxChannel.Items.Count > 0 )
                comboBoxChannel.SelectedIndex = 0;
            if ( comboBoxChannel.Items.Count == 1 )
            {
                comboBoxChannel.Enabled = false;
            }
        }

        /// <summary>
        /// Enables or disables each settings panel and grid column from the device's attributes for
        /// the selected channel. comboBoxChannel.SelectedIndex indexes the per-channel support
        /// lists, so initChannelComboBox must run first. setCurrentValue, setRequestList and
        /// SetApplyEnable later read the panels' enabled state, so it decides both what is shown
        /// and what is sent for every row.
        /// </summary>
        void initComponentActivate(RemoteDevice _device)
        {
            usbPanel.Enabled = _device.SystemAttributes.UsbConfig.UseAttribute;

            // initComponentActivate_old hides the CVBS type panel and column, so both are shown
            // again here.
            GridView.Columns["CVBSType"].IsVisible = true;
            CVBSTypePanel.Visible = true;
            CVBScomboBox.Items.Clear();

            bool enableVideoOut;

            // Per-channel media support is used when present; otherwise the device-wide video
            // output attribute decides. A missing VideoOut value counts as not supported.
            if (_device.Attributes.Media.Support.Count > 0)
            {
                enableVideoOut = _device.Attributes.Media.Support[comboBoxChannel.SelectedIndex].VideoOut.HasValue ? _device.Attributes.Media.Support[comboBoxChannel.SelectedIndex].VideoOut.Value : false;
            }
            else
            {
                enableVideoOut = _device.MediaAttributes.Videooutput.UseAttribute;
            }

            if ( enableVideoOut )
            {
                CVBScomboBox.Items.Clear();
                // The CVBS type list is filled from the device's output types. When none are
                // listed, the type panel is disabled even though output is supported.
                if ( _device.MediaAttributes.Videooutput.Type.Count > 0 )
                {
                    for ( int j = 0; j < _device.MediaAttributes.Videooutput.Type.Count; j++ )
                    {
                        CVBScomboBox.Items.Add(_device.MediaAttributes.Videooutput.Type[j]);
                    }
                    CVBSTypePanel.Enabled = true;
                }
                else
                {
                    CVBSTypePanel.Enabled = false;
                }
                // The Enable and Disable radios and the VideoOutput column follow
                // Videooutput.Enable, whether or not any types were listed.
                this.videoOutputPanel.Enabled = _device.MediaAttributes.Videooutput.Enable;

                this.GridView.Columns["VideoOutput"].IsVisible = _device.MediaAttributes.Videooutput.Enable;
            }
            else
            {
                CVBSTypePanel.Enabled = false;
                this.videoOutputPanel.Enabled = false;

                this.GridView.Columns["VideoOutput"].IsVisible = false;
            }

            if ( _device.Attributes.Image.Support.Count > 0 )
            {
                // With UnifiedFlip, the flip radios are hidden and both the flip and mirror panels
                // are enabled. Otherwise vertical flip support enables the flip panel and
                // horizontal flip support the mirror panel, each counting a missing value as
                // false.
                if ( _device.Attributes.Image.Support[comboBoxChannel.SelectedIndex].UnifiedFlip == true )
                {
                    this.radioFlipDisable.Visible = this.radioFlipEnable.Visible = false;
                    this.mirrorPanel.Enabled = this.flipPanel.Enabled = true;
                }
                else
                {
                    this.radioFlipDisable.Visible = this.radioFlipEnable.Visible = true;
                    this.flipPanel.Enabled = _device.Attributes.Image.Support[comboBoxChannel.SelectedIndex].VerticalFlip ?? false;
                    this.mirrorPanel.Enabled = _device.Attributes.Image.Support[comboBoxChannel.SelectedIndex].HorizontalFlip ?? false;
                }

                this.hallwayPanel.Enabled = _device.Attributes.Image.Support[comboBoxChannel.SelectedIndex].Rotate ?? false;

                // The hallway modes are reloaded only when rotation is supported and the device
                // lists modes; otherwise the combo keeps its previous items.
                if ( hallwayPanel.Enabled && _device.ImageAttributes.Flip.Rotate.Count > 0 )
                {
                    comboBoxHallwayMode.Items.Clear();
                    for (int i = 0; i < _device.ImageAttributes.Flip.Rotate.Count; i++)
                    {
                        comboBoxHallwayMode.Items.Add(_device.ImageAttributes.Flip.Rotate[i]);
                    }
                }
            }
            else
            {
                // Without per-channel image support, flip, mirror and hallway are all disabled.
                this.flipPanel.Enabled = false;
                this.mirrorPanel.Enabled = false;
                this.hallwayPanel.Enabled = false;
            }

            // The policy check box follows the device's RTSP profile session policy attribute in
            // every case.
            checkBoxKeepConnection.Enabled = _device.NetworkAttributes.Rtsp.ProfileSessionPolicy;
        }

        /// <summary>
        /// Sets up the panels for devices without SupportSunapi. The CVBS type panel and column are
        /// hidden and the VideoOutput column is shown. Video output follows
        /// DeviceVideoSpec.VideoOutput when that value is known; otherwise the BncONOff flag of
        /// IsActivate is tested after GetActivation. The flip and mirror panels are not touched
        /// here and keep their current state.
        /// </summary>
        void initComponentActivate_old(RemoteDevice _device)
        {
            usbPanel.Enabled = _device.SystemAttributes.UsbConfig.UseAttribute;

            GridView.Columns["VideoOutput"].IsVisible = true;
            GridView.Columns["CVBSType"].IsVisible = false;
            CVBSTypePanel.Visible = false;

            #region set Bnc Activation
            if ( _device.DeviceVideoSpec.VideoOutput.HasValue )
            {
                videoOutputPanel.Enabled = (bool)_device.DeviceVideoSpec.VideoOutput;
            }
            else
            {
                _device.DeviceVideoSpec.GetActivation(_device.DeviceName, EncodingType.MJPEG, VideoSelect.Nouse);
                // IsActivate is a flag set. Masking it with BncONOff and comparing the result to
                // BncONOff tests that one bit, whatever other flags are set.
                if ( ( _device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.BncONOff ) == EnumVideoSetupActivate.BncONOff )
                {
                    videoOutputPanel.Enabled = true;
                }
                else
                {
                    videoOutputPanel.Enabled = false;
                }
            }
            #endregion

            #region set Hallway View Activation
            // The hallway panel changes only when the value is known; UpdateAttributeHallwayMode
            // sets that value from the device's reply.
            if ( _device.DeviceVideoSpec.VideoHallwayView.HasValue )
            {
                hallwayPanel.Enabled = (bool)_device.DeviceVideoSpec.VideoHallwayView;
            }

            #endregion
            checkBoxKeepConnection.Enabled = _device.NetworkAttributes.Rtsp.ProfileSessionPolicy;
        }

        #endregion

        #region control event

        /// <summary>
        /// Finds a logged-in device of the selected model, stores it in _device and rebuilds the
        /// channel list, panels and rows from it. The break inside the foreach leaves only that
        /// loop, so _device is the match or, when nothing matched, whatever the last lookup
        /// returned, and retError comes from that same lookup. The do/while repeats the scan while
        /// the last lookup failed and _device is not null.
        /// </summary>
        private void ComboBox_ModelName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ( sender == null )
                return;

            IDeviceFunction.FunctionErrorCode retError = IDeviceFunction.FunctionErrorCode.Success;

            if ( ComboBox_ModelName.SelectedItem != null )
            {
                string model = ComboBox_ModelName.SelectedItem.ToString();

                do
                {
                    foreach ( string mac in _macList )
                    {
                        retError = deviceManager.GetDevice(mac, out _device, FormType.VideoSetup);

                        if ( retError.Equals(IDeviceFunction.FunctionErrorCode.Success) )
                        {
                            if ( _device.LoginStatus.Equals(DeviceLoginStatus.Ok) && _device.DeviceName.Equals(model) )
                            {
                                break;
                            }
                        }
                    }

                    if ( retError == IDeviceFunction.FunctionErrorCode.Success )
                    {
                        // The channel list comes first, because initComponentActivate indexes the
                        // support lists with the selected channel.
                        initChannelComboBox();
                        if ( _device.SupportSunapi )
                        {
                            initComponentActivate(_device);
                        }
                        else
                        {
                            initComponentActivate_old(_device);
                        }
                        // The rows are rebuilt with first = false, so each device's cached values
                        // fill the cells at once.
                        GetGridViewDevice(model);

                        break;
                    }

                } while ( _device != null );
            }

            // Apply is enabled when at least one settings panel is enabled for the new model.
            SetApplyEnable();
        }

        /// <summary>
        /// Starts a read for every logged-in device in _macList and clears its Description first.
        /// SupportSunapi devices fetch all attributes and continue in GetAllAtributeCallback. The
        /// others run a chain — UpdateAttributeVideoPolicy, then UpdateAttributeHallwayMode, then
        /// UpdateChannel — where each step is started from the previous callback.
        /// </summary>
        void getInformation()
        {
            RemoteDevice device;

            foreach ( string mac in _macList )
            {
                System.Threading.Tasks.Task.Delay(200);

                if ( deviceManager.GetDevice(mac, out device, FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success &&
                    device.LoginStatus == DeviceLoginStatus.Ok )
                {
                    device.Description = "";

                    if ( device.SupportSunapi )
                    {
                        device.GetAllAttributes(GetAllAtributeCallback);
                    }
                    else
                    {
                        DelegateCallback3RemoteDeviceAndStringAndObject videoPolicyCallback = UpdateAttributeVideoPolicy;
                        device.GetAttributeVideoProfilePolicy(videoPolicyCallback);
                    }
                }
            }
        }
        #endregion
        #region get

        /// <summary>
        /// Takes the next read step of a device and issues it; each reply comes back through
        /// GetExecuteCallback, which calls this method again. Steps run in the fixed order CVBS,
        /// FLIP, POLICY, USB whatever the list order, because the else-if chain tests them in that
        /// order. When the queue is empty, the entry is removed and the row is marked refreshable.
        /// The channel is the selected index, or 0 when nothing is selected.
        /// </summary>
        void ExecuteGetRequest(RemoteDevice device)
        {
            int channel = comboBoxChannel.SelectedIndex == -1 ? 0 : comboBoxChannel.SelectedIndex;
            if ( deviceExecuteList != null && deviceExecuteList.ContainsKey(device.Network.MacAddress) )
            {
                List<Execute_Type> list = deviceExecuteList[device.Network.MacAddress];
                if ( list != null )
                {
                    if ( list.Count > 0 )
                    {
                        if ( list.Contains(Execute_Type.CVBS) )
                        {
                            list.Remove(Execute_Type.CVBS);
                            device.GetAdjustCamera(channel, GetExecuteCallback);
                        }
                        else if ( list.Contains(Execute_Type.FLIP) )
                        {
                            list.Remove(Execute_Type.FLIP);
                            device.GetFlip(GetExecuteCallback, channel);
                        }
                        else if ( list.Contains(Execute_Type.POLICY) )
                        {
                            list.Remove(Execute_Type.POLICY);
                            device.GetProfileSessionPolicy(GetExecuteCallback);
                        }
                        else if ( list.Contains(Execute_Type.USB) )
                        {
                            list.Remove(Execute_Type.USB);
                            device.GetUsbConfig(GetExecuteCallback);
                        }
                    }
                    else
                    {
                        // Removing the entry frees the MAC key; the code adds queues with
                        // Dictionary.Add, which throws on an existing key.
                        deviceExecuteList.Remove(device.Network.MacAddress);
                        setRefreshTag(device, true);
                    }
                }
            }
        }

        /// <summary>
        /// Reply handler for read steps. Calls from other threads are re-sent to the UI thread
        /// through Invoke on the grid's parent, which blocks the calling thread until the UI thread
        /// has run the handler. The next read is sent before the row is updated, and the row shows
        /// the values read so far.
        /// </summary>
        public void GetExecuteCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if ( GridView.InvokeRequired )
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = GetExecuteCallback;
                this.GridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
                return;
            }

            ExecuteGetRequest(device);
            setCurrentValue(device);
        }

        /// <summary>
        /// Reply to GetAllAttributes for SupportSunapi devices. If the device is of the selected
        /// model, the channel list and panels are rebuilt from its fresh attributes. On success, a
        /// read queue is built from what the selected channel supports and then started. On
        /// failure, the error is logged and the row is marked refreshable so it can be read again.
        /// </summary>
        public void GetAllAtributeCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if ( GridView.InvokeRequired )
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = GetAllAtributeCallback;
                this.GridView.Parent.Invoke(callback, device, resultMessage, arg);
                return;
            }

            Console.WriteLine("[GETALLAttribute][" + device.Network.IPAddress + "]");

            if ( ComboBox_ModelName.SelectedItem != null && device.DeviceName.Equals(ComboBox_ModelName.SelectedItem.ToString()) )
            {
                initChannelComboBox();
                initComponentActivate(device);
            }

            // Success is tested with Contains here, while the check steps in ExecuteSetRequest
            // require an exact "Success".
            if ( resultMessage.Contains("Success") )
            {
                List<Execute_Type> ExcuteType = new List<Execute_Type>();

                bool enableVideoOut;

                if (device.Attributes.Media.Support.Count > 0)
                {
                    enableVideoOut = device.Attributes.Media.Support[comboBoxChannel.SelectedIndex].VideoOut.HasValue ? device.Attributes.Media.Support[comboBoxChannel.SelectedIndex].VideoOut.Value : false;
                }
                else
                {
                    enableVideoOut = device.MediaAttributes.Videooutput.UseAttribute;
                }

                bool enableFlip = false;
                bool enableMirror = false;
                bool enableHallay = false;

                if ( device.Attributes.Image.Support.Count > 0 )
                {
                    enableFlip = device.Attributes.Image.Support[comboBoxChannel.SelectedIndex].VerticalFlip.HasValue ? device.Attributes.Image.Support[comboBoxChannel.SelectedIndex].VerticalFlip.Value : false; 
                    enableMirror = device.Attributes.Image.Support[comboBoxChannel.SelectedIndex].HorizontalFlip.HasValue ? device.Attributes.Image.Support[comboBoxChannel.SelectedIndex].HorizontalFlip.Value : false;
                    enableHallay = device.Attributes.Image.Support[comboBoxChannel.SelectedIndex].Rotate.HasValue ? device.Attributes.Image.Support[comboBoxChannel.SelectedIndex].Rotate.Value : false;
                }

                bool enablePolicy = device.NetworkAttributes.Rtsp.ProfileSessionPolicy;
                bool enableUsb = device.SystemAttributes.UsbConfig.UseAttribute;

                // Flip, mirror and hallway share one FLIP read. Example: video out false, rotate
                // true, policy true and USB false give the queue FLIP, POLICY.
                if ( enableVideoOut )
                    ExcuteType.Add(Execute_Type.CVBS);
                if ( enableFlip || enableMirror || enableHallay )
                    ExcuteType.Add(Execute_Type.FLIP);
                if ( enablePolicy )
                    ExcuteType.Add(Execute_Type.POLICY);
                if ( enableUsb )
                    ExcuteType.Add(Execute_Type.USB);

                // The queue is keyed by MAC; Dictionary.Add requires that no queue is still
                // pending for this MAC.
                deviceExecuteList.Add(device.Network.MacAddress, ExcuteType);

                ExecuteGetRequest(device);
            }
            else
            {
                LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "][" + device.Network.IPAddress + "] GetAttribute fail");
                setRefreshTag(device, true);
            }
        }

        /// <summary>
        /// First step of the chain for devices without SupportSunapi. An exact "Success" reply
        /// means the profile session policy is supported; this is stored on the device and enables
        /// the check box. It then asks for hallway mode support and continues in
        /// UpdateAttributeHallwayMode.
        /// </summary>
        public void UpdateAttributeVideoPolicy(RemoteDevice device, string resultMessage, object arg)
        {
            if ( checkBoxKeepConnection.InvokeRequired )
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = UpdateAttributeVideoPolicy;
                this.checkBoxKeepConnection.Parent.Invoke(callback, device, resultMessage, arg);
                return;
            }

            bool enable = resultMessage.Equals("Success");
            device.NetworkAttributes.Rtsp.ProfileSessionPolicy = enable;
            checkBoxKeepConnection.Enabled = enable;

            DelegateCallback3RemoteDeviceAndStringAndObject callback2 = UpdateAttributeHallwayMode;
            device.GetAttributeHallwayMode(callback2);

        }


        /// <summary>
        /// Stores hallway support from the reply in DeviceVideoSpec.VideoHallwayView, which
        /// initComponentActivate_old later reads. The combo is cleared first, and the modes in arg
        /// are loaded only when there are at least two, with the first one selected; with one mode
        /// or none the combo ends up empty. All attributes are then requested, continuing in
        /// UpdateChannel.
        /// </summary>
        public void UpdateAttributeHallwayMode(RemoteDevice device, string resultMessage, object arg)
        {
            if ( comboBoxHallwayMode.InvokeRequired )
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = UpdateAttributeHallwayMode;
                this.comboBoxHallwayMode.Parent.Invoke(callback, device, resultMessage, arg);
                return;
            }

            comboBoxHallwayMode.Items.Clear();
            bool enable = resultMessage.Equals("Success");
            device.DeviceVideoSpec.VideoHallwayView = enable;
            comboBoxHallwayMode.Enabled = enable;

            if ( comboBoxHallwayMode.Enabled )
            {
                // arg carries the mode list in this reply; anything other than a List<string> is
                // ignored.
                List<string> list = arg as List<string>;
                if ( list != null && list.Count > 1 )
                {
                    foreach ( string tmp in list )
                    {
                        comboBoxHallwayMode.Items.Add(tmp);
                    }
                    if ( list.Count != 0 )
                    {
                        comboBoxHallwayMode.Enabled = true;
                        comboBoxHallwayMode.SelectedIndex = 0;
                    }
                }
            }

            DelegateCallback3RemoteDeviceAndStringAndObject callback2 = UpdateChannel;
            device.GetAllAttributes(callback2);
        }

        // Update Range
        public void UpdateChannel(RemoteDevice device, string resultMessage, object arg)
        {
            // Last step of the chain for devices without SupportSunapi. It re-applies the panel
            // setup for the selected model, then on success rebuilds the channel list: 1 to
            // MaxChannel for SupportSunapi, otherwise the single item "1", which disables the box.
            // When the activation flags include BncONOff, all four reads are queued and started;
            // otherwise nothing is queued and the row's refresh flag is left as it was.
            if ( comboBoxChannel.InvokeRequired )
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = UpdateChannel;
                this.comboBoxChannel.Parent.Invoke(callback, device, resultMessage, arg);
                return;
            }

            if ( ComboBox_ModelName.SelectedItem != null && device.DeviceName.Equals(ComboBox_ModelName.SelectedItem.ToString()) )
            {
                initComponentActivate_old(device);
            }

            if ( resultMessage.Equals("Success") )
            {
                comboBoxChannel.Items.Clear();
                comboBoxChannel.Enabled = true;
                if (device.SupportSunapi)
                {
                    for (int i = 1; i <= device.Attributes.System.Limit.MaxChannel; i++)
                    {
                        comboBoxChannel.Items.Add(i);
                    }
                }
                else
                {
                    comboBoxChannel.Items.Add("1");
                }
                // Setting index 0 raises comboBoxChannel_SelectedIndexChanged when the selection
                // changes, which clears the grid's tags and results.
                comboBoxChannel.SelectedIndex = 0;
                if ( comboBoxChannel.Items.Count == 1 )
                {
                    comboBoxChannel.Enabled = false;
                }
            }

            device.DeviceVideoSpec.GetActivation(_device.DeviceName, EncodingType.MJPEG, VideoSelect.Nouse);
            if ( ( device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.BncONOff ) == EnumVideoSetupActivate.BncONOff )
            {
                List<Execute_Type> ExcuteType = new List<Execute_Type>();
                ExcuteType.Add(Execute_Type.CVBS);
                ExcuteType.Add(Execute_Type.FLIP);
                ExcuteType.Add(Execute_Type.POLICY);
                ExcuteType.Add(Execute_Type.USB);

                deviceExecuteList.Add(device.Network.MacAddress, ExcuteType);

                ExecuteGetRequest(device);
            }
        }
        #endregion

        /// <summary>
        /// Linear search for the first row whose MacAddress cell equals mac. It returns null when
        /// no row matches, for example when read replies arrive for a device of a model that is not
        /// shown, and every caller skips its work on null.
        /// </summary>
        Telerik.WinControls.UI.GridViewDataRowInfo GetRowByMac(Telerik.WinControls.UI.RadGridView gridView, string mac)
        {
            foreach ( Telerik.WinControls.UI.GridViewDataRowInfo item in gridView.Rows )
            {
                if ( item.Cells["MacAddress"] != null && item.Cells["MacAddress"].Value != null
                    && item.Cells["MacAddress"].Value.Equals(mac) )
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Writes a device's cached settings into its row, looking the row up by MAC when none is
        /// passed. Each column shows the value only when the matching panel is enabled, otherwise
        /// the translated "Not Supported"; since the panels reflect the selected model and channel,
        /// support is judged per model, not per device. SupportSunapi devices read per-channel
        /// values from Channel at the selected index, others read ProfileData and Broadcasting.
        /// Exceptions are logged, and cells written before the exception keep their new values.
        /// </summary>
        private void setCurrentValue(RemoteDevice device, Telerik.WinControls.UI.GridViewDataRowInfo rowInfo = null)
        {
            Console.WriteLine("[SETCURRENTVALUE]");
            try
            {
                if ( rowInfo == null )
                {
                    rowInfo = GetRowByMac(GridView, device.Network.MacAddress);
                }

                if ( rowInfo != null && rowInfo.Cells["CVBSType"] != null && rowInfo.Cells["VideoOutput"] != null && rowInfo.Cells["Flip"] != null
                    && rowInfo.Cells["Mirror"] != null && rowInfo.Cells["Hallway"] != null && rowInfo.Cells["Policy"] != null && rowInfo.Cells["USB"] != null)
                {
                    if ( device.SupportSunapi )
                    {
                        rowInfo.Cells["USB"].Value = usbPanel.Enabled ? Converter.Enable(device.usbConfigEnable) : MultilingualOperation.GetTransText("Not Supported");
                        rowInfo.Cells["CVBSType"].Value = CVBSTypePanel.Enabled ? device.Channel[comboBoxChannel.SelectedIndex].VideoSetup.VideoOutputObject.Type : MultilingualOperation.GetTransText("Not Supported");
                        rowInfo.Cells["VideoOutput"].Value = videoOutputPanel.Enabled ? Converter.Enable(device.Channel[comboBoxChannel.SelectedIndex].VideoSetup.VideoOutputObject.Enable) : MultilingualOperation.GetTransText("Not Supported");
                        rowInfo.Cells["Flip"].Value = flipPanel.Enabled ? Converter.Enable(device.Channel[comboBoxChannel.SelectedIndex].VideoSetup.Flip.VerticalFlipEnable) : MultilingualOperation.GetTransText("Not Supported");
                        rowInfo.Cells["Mirror"].Value = mirrorPanel.Enabled ? Converter.Enable(device.Channel[comboBoxChannel.SelectedIndex].VideoSetup.Flip.HorizontalFlipEnable) : MultilingualOperation.GetTransText("Not Supported");
                        rowInfo.Cells["Hallway"].Value = hallwayPanel.Enabled ? device.Channel[comboBoxChannel.SelectedIndex].VideoSetup.Flip.Rotate : MultilingualOperation.GetTransText("Not Supported");
                        rowInfo.Cells["Policy"].Value = checkBoxKeepConnection.Enabled ? MultilingualOperation.GetTransText(device.Network.ProfileSessionPolicy) : MultilingualOperation.GetTransText("Not Supported");
                    }
                    else
                    {
                        rowInfo.Cells["USB"].Value = usbPanel.Enabled ? Converter.Enable(device.usbConfigEnable) : MultilingualOperation.GetTransText("Not Supported");
                        rowInfo.Cells["CVBSType"].Value = CVBSTypePanel.Enabled ? device.Broadcasting : MultilingualOperation.GetTransText("Not Supported");
                        rowInfo.Cells["VideoOutput"].Value = videoOutputPanel.Enabled ? Converter.Enable(device.ProfileData.IsBncOn) : MultilingualOperation.GetTransText("Not Supported");
                        rowInfo.Cells["Flip"].Value = flipPanel.Enabled ? Converter.Enable(device.ProfileData.VerticalFlipEnable) : MultilingualOperation.GetTransText("Not Supported");
                        rowInfo.Cells["Mirror"].Value = mirrorPanel.Enabled ? Converter.Enable(device.ProfileData.HorizontalFlipEnable) : MultilingualOperation.GetTransText("Not Supported");
                        rowInfo.Cells["Hallway"].Value = hallwayPanel.Enabled ? device.ProfileData.Rotate : MultilingualOperation.GetTransText("Not Supported");
                        rowInfo.Cells["Policy"].Value = checkBoxKeepConnection.Enabled ? MultilingualOperation.GetTransText(device.Network.ProfileSessionPolicy) : MultilingualOperation.GetTransText("Not Supported");
                    }
                }
            }
            catch ( Exception ex )
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][setCurrentValue][Exception] {1}", this.Name, ex));
            }
        }

        /// <summary>
        /// Clears all queues, tags and results, re-reads panel support for the new channel from
        /// _device, and refreshes every logged-in row from cached values; no new request goes to
        /// the devices. Calls from other threads are forwarded to the UI thread first.
        /// </summary>
        private void comboBoxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ( GridView.InvokeRequired || comboBoxChannel.InvokeRequired )
            {
                DelegateCallback2ObjectAndEventArgs callback = comboBoxChannel_SelectedIndexChanged;
                this.GridView.Parent.Invoke(callback, sender, e);
                return;
            }

            ClearGridViewItem();
            if (_device.SupportSunapi)
            {
                initComponentActivate(_device);
            }
            else
            {
                initComponentActivate_old(_device);
            }
            foreach ( Telerik.WinControls.UI.GridViewDataRowInfo row in GridView.Rows )
            {
                if ( row.Cells["MacAddress"] != null && row.Cells["MacAddress"].Value != null )
                {
                    RemoteDevice device;
                    if ( deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device, FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success )
                    {
                        if ( device.LoginStatus.Equals(DeviceLoginStatus.Ok) )
                        {
                            setCurrentValue(device, row);
                        }
                    }
                }
            }
            SetApplyEnable();
        }
        #endregion

        #region set

        /// <summary>
        /// Finishes one device's apply. A non-empty forceMsg is written as the result and counted
        /// as a failure when it contains "Fail" in English or translated, otherwise as a success.
        /// With an empty forceMsg, the result comes from the value tags: null tags are ignored and
        /// all others must be true. Example: Flip true, Hallway false and the rest null give Fail.
        /// When success plus fail reaches totalCount, the controls are unlocked and this device's
        /// row is marked refreshable.
        /// </summary>
        private void SetResultMessage(RemoteDevice device, string forceMsg = "")
        {
            Telerik.WinControls.UI.GridViewDataRowInfo row = GetRowByMac(GridView, device.Network.MacAddress);
            if ( row != null )
            {
                if ( !string.IsNullOrEmpty(forceMsg) )
                {
                    row.Cells["Result"].Value = forceMsg;
                    if ( forceMsg.Contains("Fail") || forceMsg.Contains(MultilingualOperation.GetTransText("Fail")) )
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
                    bool status = true;

                    if ( row.Cells["USB"].Tag != null )
                        status = status && (bool)row.Cells["USB"].Tag;
                    if ( row.Cells["CVBSType"].Tag != null )
                        status = status && (bool)row.Cells["CVBSType"].Tag;
                    if ( row.Cells["VideoOutput"].Tag != null )
                        status = status && (bool)row.Cells["VideoOutput"].Tag;
                    if ( row.Cells["Flip"].Tag != null )
                        status = status && (bool)row.Cells["Flip"].Tag;
                    if ( row.Cells["Mirror"].Tag != null )
                        status = status && (bool)row.Cells["Mirror"].Tag;
                    if ( row.Cells["Hallway"].Tag != null )
                        status = status && (bool)row.Cells["Hallway"].Tag;
                    if ( row.Cells["Policy"].Tag != null )
                        status = status && (bool)row.Cells["Policy"].Tag;

                    row.Cells["Result"].Value = status ? MultilingualOperation.GetTransText("Success") : MultilingualOperation.GetTransText("Fail");
                    if ( status )
                    {
                        successCount++;
                    }
                    else
                    {
                        failCount++;
                    }
                }
            }
            SetToolStripStateCount();
            if ( totalCount == ( successCount + failCount ) )
            {
                setComponentEnable(true);
                setRefreshTag(device, true);
            }
        }

        /// <summary>
        /// Resets state for a new apply or channel. It empties both queues, zeroes the success and
        /// fail counts but keeps totalCount, clears every cell Tag and blanks Result. The Result
        /// Tag is then set to false, so a row cannot be refreshed until something marks it true
        /// again.
        /// </summary>
        private void ClearGridViewItem()
        {
            deviceExecuteList.Clear();
            detailCheckList.Clear();
            successCount = failCount = 0;
            SetToolStripStateCount();
            foreach ( Telerik.WinControls.UI.GridViewDataRowInfo row in GridView.Rows )
            {
                for ( int i = 0; i < row.Cells.Count; i++ )
                {
                    if ( row.Cells[i] != null )
                    {
                        row.Cells[i].Tag = null;
                    }
                }

                if ( row.Cells["Result"] != null )
                {
                    row.Cells["Result"].Value = "";
                    row.Cells["Result"].Tag = false;
                }
            }
        }

        /// <summary>
        /// Records whether one setting of a device's row succeeded. With forceFail, the named cell
        /// gets false, or all seven value cells when cellName contains "All". Otherwise the
        /// device's read-back value is compared with the control and a match gives true. Example:
        /// Flip read back as true with radioFlipEnable checked gives true; read back as false gives
        /// false.
        /// </summary>
        private void setTag(RemoteDevice device, string cellName, bool forceFail = false)
        {
            Telerik.WinControls.UI.GridViewDataRowInfo row = GetRowByMac(GridView, device.Network.MacAddress);

            if ( row != null )
            {
                if ( forceFail )
                {
                    if ( cellName.Contains("All") )
                    {
                        if ( row.Cells["USB"] != null )
                        {
                            row.Cells["USB"].Tag = false;
                        }
                        if ( row.Cells["CVBSType"] != null )
                        {
                            row.Cells["CVBSType"].Tag = false;
                        }
                        if ( row.Cells["VideoOutput"] != null )
                        {
                            row.Cells["VideoOutput"].Tag = false;
                        }
                        if ( row.Cells["Flip"] != null )
                        {
                            row.Cells["Flip"].Tag = false;
                        }
                        if ( row.Cells["Mirror"] != null )
                        {
                            row.Cells["Mirror"].Tag = false;
                        }
                        if ( row.Cells["Hallway"] != null )
                        {
                            row.Cells["Hallway"].Tag = false;
                        }
                        if ( row.Cells["Policy"] != null )
                        {
                            row.Cells["Policy"].Tag = false;
                        }
                    }
                    else
                    {
                        if ( row.Cells[cellName] != null )
                        {
                            row.Cells[cellName].Tag = false;
                        }
                    }
                    return;
                }
                else
                {
                    // isAble starts as false, so a combo with no selection, or a cell name not
                    // listed, is tagged false.
                    bool isAble = false;
                    if (device.SupportSunapi)
                    {
                        switch (cellName)
                        {
                            case "USB":
                                isAble = device.usbConfigEnable == radioUSBEnable.Checked;
                                break;
                            case "CVBSType":
                                if (CVBScomboBox.SelectedItem != null)
                                {
                                    isAble = device.Channel[comboBoxChannel.SelectedIndex].VideoSetup.VideoOutputObject.Type.Equals(CVBScomboBox.SelectedItem.ToString());
                                }
                                break;
                            case "VideoOutput":
                                isAble = device.Channel[comboBoxChannel.SelectedIndex].VideoSetup.VideoOutputObject.Enable == radioVideoOutputEnable.Checked;
                                break;
                            case "Flip":
                                isAble = device.Channel[comboBoxChannel.SelectedIndex].VideoSetup.Flip.VerticalFlipEnable == radioFlipEnable.Checked;
                                break;
                            case "Mirror":
                                isAble = device.Channel[comboBoxChannel.SelectedIndex].VideoSetup.Flip.HorizontalFlipEnable == radioMirrorEnable.Checked;
                                break;
                            case "Hallway":
                                if (comboBoxHallwayMode.SelectedItem != null)
                                {
                                    isAble = device.Channel[comboBoxChannel.SelectedIndex].VideoSetup.Flip.Rotate.Equals(comboBoxHallwayMode.SelectedItem.ToString());
                                }
                                break;
                            case "Policy":
                                // The check box stands for the policy "Continue": checked must
                                // meet a device policy equal to "Continue", and unchecked must
                                // meet any other value.
                                isAble = device.Network.ProfileSessionPolicy.Equals("Continue") == checkBoxKeepConnection.Checked;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Devices without SupportSunapi are compared against ProfileData and
                        // Broadcasting instead of per-channel values.
                        switch (cellName)
                        {
                            case "USB":
                                isAble = device.usbConfigEnable == radioUSBEnable.Checked;
                                break;
                            case "CVBSType":
                                if (CVBScomboBox.SelectedItem != null)
                                {
                                    isAble = device.Broadcasting.Equals(CVBScomboBox.SelectedItem.ToString());
                                }
                                break;
                            case "VideoOutput":
                                isAble = device.ProfileData.IsBncOn == radioVideoOutputEnable.Checked;
                                break;
                            case "Flip":
                                isAble = device.ProfileData.VerticalFlipEnable == radioFlipEnable.Checked;
                                break;
                            case "Mirror":
                                isAble = device.ProfileData.HorizontalFlipEnable == radioMirrorEnable.Checked;
                                break;
                            case "Hallway":
                                if (comboBoxHallwayMode.SelectedItem != null)
                                {
                                    isAble = device.ProfileData.Rotate.Equals(comboBoxHallwayMode.SelectedItem.ToString());
                                }
                                break;
                            case "Policy":
                                isAble = device.Network.ProfileSessionPolicy.Equals("Continue") == checkBoxKeepConnection.Checked;
                                break;
                            default:
                                break;
                        }
                    }
                    
                    if ( row.Cells[cellName] != null )
                    {
                        row.Cells[cellName].Tag = isAble;
                    }
                }
            }
        }

        /// <summary>
        /// Apply is offered when at least one of the seven settings controls is enabled, so there
        /// is something to send.
        /// </summary>
        private void SetApplyEnable()
        {
            bool enable = usbPanel.Enabled || CVBSTypePanel.Enabled || videoOutputPanel.Enabled || flipPanel.Enabled 
                || mirrorPanel.Enabled || hallwayPanel.Enabled || checkBoxKeepConnection.Enabled;
            this.buttonApply.Enabled = enable;
        }

        /// <summary>
        /// Locks or unlocks the controls that could disturb a running apply: refresh, Apply and the
        /// row check boxes. Read-only check boxes keep the selection, and with it totalCount, fixed
        /// until every row has a result.
        /// </summary>
        private void setComponentEnable(bool enable)
        {
            refreshButton.Enabled = enable;
            buttonApply.Enabled = enable;
            foreach ( Telerik.WinControls.UI.GridViewDataRowInfo row in GridView.Rows )
            {
                if ( row.Cells["SelectCheck"] != null )
                {
                    row.Cells["SelectCheck"].ReadOnly = !enable;
                }
            }
        }

        #endregion

        #region execute

        /// <summary>
        /// Builds one device's step queue from the controls and records the chosen settings in
        /// detailCheckList. A radio pair counts only when one of its radios is checked, the CVBS
        /// type only with a selection, and the policy whenever its check box is enabled, since the
        /// checked state is the value itself. Example: Flip Enable checked, a hallway mode chosen,
        /// policy enabled and other panels disabled give FLIP, CHECK_FLIP, POLICY, CHECK_POLICY,
        /// with FLIP and HALLWAY in detailCheckList.
        /// </summary>
        private List<Execute_Type> setRequestList()
        {
            List<Execute_Type> returnList = new List<Execute_Type>();
            // A fresh FlipInfo on each call; settings not chosen keep its default members.
            flipInfo = new FlipInfo();

            if ( usbPanel.Enabled )
            {
                if ( radioUSBEnable.Checked ||  radioUSBDisable.Checked  )
                {
                    returnList.Add(Execute_Type.USB);
                    returnList.Add(Execute_Type.CHECK_USB);
                }
            }

            if ( videoOutputPanel.Enabled )
            {
                if ( radioVideoOutputEnable.Checked || radioVideoOutputDisable.Checked  )
                {
                    detailCheckList.Add(Execute_Type.CVBS);
                    returnList.Add(Execute_Type.CVBS);
                    returnList.Add(Execute_Type.CHECK_CVBS);
                }
            }

            if ( CVBSTypePanel.Enabled && CVBScomboBox.SelectedIndex != -1 )
            {
                detailCheckList.Add(Execute_Type.CVBS_TYPE);
                // A CVBS type on its own still needs the CVBS step, which is added here only if
                // video output has not added it already.
                if ( !returnList.Contains(Execute_Type.CVBS) )
                {
                    returnList.Add(Execute_Type.CVBS);
                    returnList.Add(Execute_Type.CHECK_CVBS);
                }
            }

            if ( flipPanel.Enabled )
            {
                if ( radioFlipEnable.Checked || radioFlipDisable.Checked )
                {
                    detailCheckList.Add(Execute_Type.FLIP);
                    flipInfo.FlipEnable = radioFlipEnable.Checked;
                }
            }

            if ( mirrorPanel.Enabled )
            {
                if ( radioMirrorEnable.Checked || radioMirrorDisable.Checked )
                {
                    detailCheckList.Add(Execute_Type.MIRROR);
                    flipInfo.MirrorEnable = radioMirrorEnable.Checked;
                }
            }

            if ( hallwayPanel.Enabled && comboBoxHallwayMode.SelectedItem != null && comboBoxHallwayMode.SelectedIndex != -1 )
            {
                detailCheckList.Add(Execute_Type.HALLWAY);
                flipInfo.Rotate = comboBoxHallwayMode.SelectedItem.ToString();
            }

            if ( detailCheckList.Contains(Execute_Type.FLIP) || detailCheckList.Contains(Execute_Type.MIRROR) || detailCheckList.Contains(Execute_Type.HALLWAY) )
            {
                returnList.Add(Execute_Type.FLIP);
                returnList.Add(Execute_Type.CHECK_FLIP);
            }

            if ( checkBoxKeepConnection.Enabled )
            {
                returnList.Add(Execute_Type.POLICY);
                returnList.Add(Execute_Type.CHECK_POLICY);
            }

            return returnList;
        }

        /// <summary>
        /// Advances one device's apply by one step; SetExecuteCallback calls it with each reply's
        /// text. The else-if chain fixes the order CVBS, FLIP, POLICY, USB, each running set, check
        /// and read-back, so USB runs last although setRequestList adds it first. Set steps send a
        /// request and return to wait. Check steps need the set reply to equal "Success" and then
        /// request the read-back. Result steps tag the columns, then recurse with an empty message
        /// while steps remain.
        /// </summary>
        private void ExecuteSetRequest(RemoteDevice device, string resultMessage = "")
        {
            bool breakFlag = false;
            bool isResult = false;
            int channel = comboBoxChannel.SelectedIndex == -1 ? 0 : comboBoxChannel.SelectedIndex;
            if ( deviceExecuteList != null && deviceExecuteList.ContainsKey(device.Network.MacAddress) )
            {
                List<Execute_Type> list = deviceExecuteList[device.Network.MacAddress];
                Console.WriteLine("[EXCUTE][" + device.Network.IPAddress + "][" + string.Join(", ", deviceExecuteList.Select(kvp => kvp.Key ?? "")) + "][" + string.Join(", ", list) + "]");
                if ( list.Count > 0 )
                {
                    if ( list.Contains(Execute_Type.CVBS) )
                    {
                        list.Remove(Execute_Type.CVBS);

                        // When only the CVBS type was chosen, IsBncOn is set to null; the type is
                        // written only when it was chosen and has a selection.
                        device.ProfileData.IsActivate = EnumVideoSetupActivate.BncONOff;

                        if ( detailCheckList.Contains(Execute_Type.CVBS) )
                        {
                            device.ProfileData.IsBncOn = radioVideoOutputEnable.Checked;
                        }
                        else
                        {
                            device.ProfileData.IsBncOn = null;
                        }

                        if ( detailCheckList.Contains(Execute_Type.CVBS_TYPE) && CVBScomboBox.SelectedItem != null )
                        {
                            device.ProfileData.VideoOutputType = CVBScomboBox.SelectedItem.ToString();
                        }

                        device.SetAdjustCamera(channel, SetExecuteCallback);
                    }
                    else if ( list.Contains(Execute_Type.CHECK_CVBS) )
                    {
                        list.Remove(Execute_Type.CHECK_CVBS);
                        // The set reply must be exactly "Success"; anything else tags the chosen
                        // CVBS columns as failed and ends this device's apply.
                        if ( resultMessage.Equals("Success") )
                        {
                            list.Add(Execute_Type.RESULT_CVBS);
                            device.GetAdjustCamera(channel, SetExecuteCallback);
                        }
                        else
                        {
                            if ( detailCheckList.Contains(Execute_Type.CVBS) )
                            {
                                setTag(device, "VideoOutput", true);
                            }
                            if ( detailCheckList.Contains(Execute_Type.CVBS_TYPE) )
                            {
                                setTag(device, "CVBSType", true);
                            }
                            breakFlag = true;
                        }
                    }
                    else if ( list.Contains(Execute_Type.RESULT_CVBS) )
                    {
                        // isResult marks a read-back step, the only kind of step after which this
                        // call moves on by itself instead of waiting for a reply.
                        isResult = true;
                        list.Remove(Execute_Type.RESULT_CVBS);
                        // After a successful read-back, each chosen column is compared with its
                        // control by setTag and the read values are shown. setTag can still give
                        // false when the device kept a different value.
                        if ( resultMessage.Contains("Success") )
                        {
                            if ( detailCheckList.Contains(Execute_Type.CVBS) )
                            {
                                setTag(device, "VideoOutput");
                            }
                            if ( detailCheckList.Contains(Execute_Type.CVBS_TYPE) )
                            {
                                setTag(device, "CVBSType");
                            }
                            setCurrentValue(device);
                        }
                        else
                        {
                            if ( detailCheckList.Contains(Execute_Type.CVBS) )
                            {
                                setTag(device, "VideoOutput", true);
                            }
                            if ( detailCheckList.Contains(Execute_Type.CVBS_TYPE) )
                            {
                                setTag(device, "CVBSType", true);
                            }
                            breakFlag = true;
                        }
                    }
                    else if ( list.Contains(Execute_Type.FLIP) )
                    {
                        list.Remove(Execute_Type.FLIP);
                        // A single SetFlip sends flip, mirror and rotate together from flipInfo.
                        device.SetFlip(flipInfo, channel, SetExecuteCallback);
                    }
                    else if ( list.Contains(Execute_Type.CHECK_FLIP) )
                    {
                        list.Remove(Execute_Type.CHECK_FLIP);
                        if ( resultMessage.Equals("Success") )
                        {
                            list.Add(Execute_Type.RESULT_FLIP);
                            device.GetFlip(SetExecuteCallback, channel);
                        }
                        else
                        {
                            if ( detailCheckList.Contains(Execute_Type.FLIP) )
                            {
                                setTag(device, "Flip", true);
                            }
                            if ( detailCheckList.Contains(Execute_Type.MIRROR) )
                            {
                                setTag(device, "Mirror", true);
                            }
                            if ( detailCheckList.Contains(Execute_Type.HALLWAY) )
                            {
                                setTag(device, "Hallway", true);
                            }
                            breakFlag = true;
                        }
                    }
                    else if ( list.Contains(Execute_Type.RESULT_FLIP) )
                    {
                        isResult = true;
                        list.Remove(Execute_Type.RESULT_FLIP);
                        if ( resultMessage.Contains("Success") )
                        {
                            if ( detailCheckList.Contains(Execute_Type.FLIP) )
                            {
                                setTag(device, "Flip");
                            }
                            if ( detailCheckList.Contains(Execute_Type.MIRROR) )
                            {
                                setTag(device, "Mirror");
                            }
                            if ( detailCheckList.Contains(Execute_Type.HALLWAY) )
                            {
                                setTag(device, "Hallway");
                            }
                            setCurrentValue(device);
                        }
                        else
                        {
                            if ( detailCheckList.Contains(Execute_Type.FLIP) )
                            {
                                setTag(device, "Flip", true);
                            }
                            if ( detailCheckList.Contains(Execute_Type.MIRROR) )
                            {
                                setTag(device, "Mirror", true);
                            }
                            if ( detailCheckList.Contains(Execute_Type.HALLWAY) )
                            {
                                setTag(device, "Hallway", true);
                            }
                            breakFlag = true;
                        }
                    }
                    else if ( list.Contains(Execute_Type.POLICY) )
                    {
                        list.Remove(Execute_Type.POLICY);
                        // The checked state is sent whether the box is checked or not.
                        device.SetProfileSessionPolicy(checkBoxKeepConnection.Checked, SetExecuteCallback);
                    }
                    else if ( list.Contains(Execute_Type.CHECK_POLICY) )
                    {
                        list.Remove(Execute_Type.CHECK_POLICY);
                        if ( resultMessage.Equals("Success") )
                        {
                            list.Add(Execute_Type.RESULT_POLICY);
                            device.GetProfileSessionPolicy(SetExecuteCallback);
                        }
                        else
                        {
                            setTag(device, "Policy", true);
                            breakFlag = true;
                        }
                    }
                    else if ( list.Contains(Execute_Type.RESULT_POLICY) )
                    {
                        isResult = true;
                        list.Remove(Execute_Type.RESULT_POLICY);
                        if ( resultMessage.Contains("Success") )
                        {
                            setTag(device, "Policy");
                            setCurrentValue(device);
                        }
                        else
                        {
                            setTag(device, "Policy", true);
                            breakFlag = true;
                        }
                    }
                    else if ( list.Contains(Execute_Type.USB) )
                    {
                        Console.WriteLine("[USB SETTING][" + device.Network.IPAddress + "][" + device.Network.MacAddress + "]");
                        list.Remove(Execute_Type.USB);
                        // USB is written from the Enable radio, so false is sent when Disable is
                        // checked.
                        device.SetUsbConfig(radioUSBEnable.Checked, SetExecuteCallback);
                    }
                    else if ( list.Contains(Execute_Type.CHECK_USB) )
                    {
                        Console.WriteLine("[USB CHECK][" + device.Network.IPAddress + "]");
                        list.Remove(Execute_Type.CHECK_USB);
                        if ( resultMessage.Equals("Success") )
                        {
                            list.Add(Execute_Type.RESULT_USB);
                            device.GetUsbConfig(SetExecuteCallback);
                        }
                        else
                        {
                            setTag(device, "USB", true);
                            breakFlag = true;
                        }
                    }
                    else if ( list.Contains(Execute_Type.RESULT_USB) )
                    {
                        isResult = true;
                        list.Remove(Execute_Type.RESULT_USB);
                        if ( resultMessage.Contains("Success") )
                        {
                            setTag(device, "USB");
                            setCurrentValue(device);
                        }
                        else
                        {
                            setTag(device, "USB", true);
                            breakFlag = true;
                        }
                    }

                    // Any failed check or read-back ends this device's run: its remaining steps
                    // are dropped with the entry, and the row is marked Fail and counted. Example:
                    // if the CVBS set fails at its check step, FLIP and POLICY are never sent to
                    // this device.
                    if ( breakFlag )
                    {
                        SetResultMessage(device, MultilingualOperation.GetTransText("Fail"));
                        deviceExecuteList.Remove(device.Network.MacAddress);
                        return;
                    }

                    // After a read-back, the next step starts at once with an empty message, which
                    // the set branches do not use. With no steps left, the row is refreshed and
                    // its result derived from the tags.
                    if ( isResult )
                    {
                        if ( list.Count > 0 )
                        {
                            ExecuteSetRequest(device);
                        }
                        else
                        {
                            setCurrentValue(device);
                            SetResultMessage(device, "");
                        }
                        return;
                    }

                }
                else
                {
                    // An empty queue at entry, for example when setRequestList found nothing to
                    // send, finishes the device with a result taken from its tags; with all tags
                    // null that result is Success.
                    deviceExecuteList.Remove(device.Network.MacAddress);
                    SetResultMessage(device, "");
                }
            }
        }

        /// <summary>
        /// Reply handler for every apply step. It forwards calls from other threads to the UI
        /// thread, then passes the reply text to ExecuteSetRequest.
        /// </summary>
        public void SetExecuteCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if ( GridView.InvokeRequired )
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = SetExecuteCallback;
                this.GridView.Parent.Invoke(callback, device, resultMessage, arg);
                return;
            }

            Console.WriteLine("[SetCallback][" + device.Network.IPAddress + "][" + resultMessage + "]");

            ExecuteSetRequest(device, resultMessage);
        }

        #endregion
        #region control submit

        /// <summary>
        /// Starts an apply on every checked row. Counts and tags are cleared, but totalCount is the
        /// checked-row count kept from the last grid build or selection change. Controls stay
        /// locked until SetResultMessage sees every row counted. Each device that is found gets its
        /// own queue, and its first step is sent at once. A device that cannot be looked up fails
        /// on the spot, with all seven cells tagged false.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            ClearGridViewItem();
            // With no checked rows nothing runs, and the user is warned instead.
            if ( totalCount == 0 )
            {
                MessageBox.Show(MultilingualOperation.GetTransText("No device selected"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if ( totalCount > 0 )
            {
                setComponentEnable(false);
            }

            RemoteDevice device;

            foreach ( Telerik.WinControls.UI.GridViewDataRowInfo row in GridView.Rows )
            {
                System.Threading.Tasks.Task.Delay(200);

                if ( row.Cells["SelectCheck"] != null && row.Cells["SelectCheck"].Value != null )
                {
                    if ( (bool)row.Cells["SelectCheck"].Value )
                    {
                        if ( row.Cells["MacAddress"] != null && row.Cells["MacAddress"].Value != null )
                        {
                            if ( deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device, FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success )
                            {
                                device.Description = "";
                                // setRequestList runs once per device and reads the same controls
                                // each time.
                                deviceExecuteList.Add(device.Network.MacAddress, setRequestList());
                                ExecuteSetRequest(device);
                            }
                            else
                            {
                                foreach ( string cellName in new[] { "USB", "CVBSType", "VideoOutput", "Flip", "Mirror", "Hallway", "Policy" } )
                                    row.Cells[cellName].Tag = false;
                                row.Cells["Result"].Value = MultilingualOperation.GetTransText("Fail");
                                failCount++;
                                SetToolStripStateCount();
                                LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "][" + row.Cells["MacAddress"].Value + "] Apply get device fail");
                            }
                        }
                    }
                }
            }
            // Rows that fail inside the loop are counted without SetResultMessage. So when every
            // row ended here, for example because every lookup failed, the controls are unlocked
            // at this point.
            if ( totalCount == ( failCount + successCount ) )
            {
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form even while a child control has focus.
        /// </summary>
        private void DeviceSetupAdvanceForm_KeyDown(object sender, KeyEventArgs e)
        {
            if ( e.KeyCode == Keys.Escape )
            {
                Close();
            }
        }


        /// <summary>
        /// Keeps the grid panel as wide as the left pane and 130 pixels shorter; for example a
        /// 463-pixel-high pane gives a 333-pixel-high panel.
        /// </summary>
        private void SplitContainer1Panel1Resize(object sender, EventArgs e)
        {
            int new_width = splitContainer.Panel1.Width;
            int new_height = splitContainer.Panel1.Height - 130;
            Size grid_size = gridviewPanel.Size;
            grid_size.Width = new_width;
            grid_size.Height = new_height;

            gridviewPanel.Size = grid_size;
        }

        /// <summary>
        /// Stretches the Video Output group to the width of the right pane minus its left and right
        /// margins; with 3-pixel margins, a 283-pixel pane gives 277.
        /// </summary>
        private void SplitContainer1Panel2Resize(object sender, EventArgs e)
        {
            int new_width = splitContainer.Panel2.Width;
            groupBoxBnc.Width = new_width - groupBoxBnc.Margin.Left - groupBoxBnc.Margin.Right;
        }

        /// <summary>
        /// Sizes the split container to the client area less 27 pixels of width, and moves the
        /// Close button to 100 pixels from the right and 50 from the bottom. Example: a 993 x 491
        /// client gives a 966 x 491 container and the button at (893, 441).
        /// </summary>
        private void VideoSetupAdvance_Form_Resize(object sender, EventArgs e)
        {
            int new_height = this.ClientSize.Height;
            int new_width = this.ClientSize.Width - 27;
            Size contain_size = splitContainer.Size;
            contain_size.Height = new_height;
            contain_size.Width = new_width;

            splitContainer.Size = contain_size;
            Button_Cancel.Location = new Point(this.ClientSize.Width - 100, this.ClientSize.Height - 50);
        }

        #endregion
        #region refresh button
        /// <summary>
        /// Re-reads the devices of checked rows whose Result Tag is true, meaning rows that are not
        /// busy. Each such row's result text is cleared. For a found, logged-in device the tag is
        /// set to false until the read finishes, then the same paths as getInformation are used.
        /// Rows with a null or false tag are skipped, as are devices not found or not logged in.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            RemoteDevice device;
            foreach ( Telerik.WinControls.UI.GridViewDataRowInfo row in GridView.Rows )
            {
                if ( row.Cells["Result"] != null )
                {
                    // The Result Tag holds only a bool or null, as set by GetGridViewDevice,
                    // ClearGridViewItem and setRefreshTag.
                    bool? tag = (bool?)row.Cells["Result"].Tag;
                    if ( tag != null )
                    {
                        if ( row.Cells["SelectCheck"] != null && row.Cells["SelectCheck"].Value != null )
                        {
                            if ( (bool)row.Cells["SelectCheck"].Value )
                            {
                                if ( row.Cells["MacAddress"] != null && row.Cells["MacAddress"].Value != null )
                                {
                                    if ( tag.HasValue && tag.Value )
                                    {
                                        row.Cells["Result"].Value = "";
                                        if ( deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device, FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success 
                                            && device.LoginStatus == DeviceLoginStatus.Ok)
                                        {
                                            setRefreshTag(device, false);
                                            device.Description = "";
                                            if ( device.SupportSunapi )
                                            {
                                                device.GetAllAttributes(GetAllAtributeCallback);
                                            }
                                            else
                                            {
                                                DelegateCallback3RemoteDeviceAndStringAndObject videoPolicyCallback = UpdateAttributeVideoPolicy;
                                                device.GetAttributeVideoProfilePolicy(videoPolicyCallback);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the refreshable flag in the Result Tag of the device's row; when no row matches,
        /// for example for a device of another model, nothing changes.
        /// </summary>
        private void setRefreshTag(RemoteDevice device, bool isPossible)
        {
            Telerik.WinControls.UI.GridViewDataRowInfo row = GetRowByMac(GridView, device.Network.MacAddress);
            if ( row != null )
            {
                if ( row.Cells["Result"] != null )
                {
                    row.Cells["Result"].Tag = isPossible;
                }
            }
        }
        #endregion

        private void Button_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Replaces each text set in InitializeComponent with MultilingualOperation's translation,
        /// passing the English text; the title is joined from the two translated words "Video" and
        /// "Setup". Column headers are translated separately in InitGridViewColumn.
        /// </summary>
        void TranslateFormLanguage()
        {
            Label_ModelInfo.Text = MultilingualOperation.GetTransText("Model Name");
            LabelCameraChannel.Text = MultilingualOperation.GetTransText("Channel");
            outputTypeLabel.Text = MultilingualOperation.GetTransText("CVBS Type");
            labelFlipMode.Text = MultilingualOperation.GetTransText("Flip mode");
            labelMirrorMode.Text = MultilingualOperation.GetTransText("Mirror mode");
            labelHallwayView.Text = MultilingualOperation.GetTransText("Hallway View");
            groupBoxBnc.Text = MultilingualOperation.GetTransText("Video Output");
            groupBoxVideoPolicy.Text = MultilingualOperation.GetTransText("Video profile connection policy");
            groupBoxVideoRotation.Text = MultilingualOperation.GetTransText("Video Rotation");
            buttonApply.Text = MultilingualOperation.GetTransText("Apply");
            Button_Cancel.Text = MultilingualOperation.GetTransText("Close");

            radioVideoOutputEnable.Text = MultilingualOperation.GetTransText("Enable");
            radioVideoOutputDisable.Text = MultilingualOperation.GetTransText("Disable");

            radioFlipEnable.Text = MultilingualOperation.GetTransText("Enable");
            radioFlipDisable.Text = MultilingualOperation.GetTransText("Disable");
            radioMirrorEnable.Text = MultilingualOperation.GetTransText("Enable");
            radioMirrorDisable.Text = MultilingualOperation.GetTransText("Disable");

            radioUSBEnable.Text = MultilingualOperation.GetTransText("Enable");
            radioUSBDisable.Text = MultilingualOperation.GetTransText("Disable");

            checkBoxKeepConnection.Text = MultilingualOperation.GetTransText("Keep connection when profile setting is changed");

            this.Text = MultilingualOperation.GetTransText("Video") + " " + MultilingualOperation.GetTransText("Setup");
        }
    }
}
