/*
 * Lists the devices whose MAC addresses are passed in, shows per channel whether each supports
 * focus initialization and simple focus, and sends either command to the checked rows. The
 * constructor translates the labels, builds the grid (which also raises MaxChannel), and then
 * fills the channel combo. Setting the combo's first item fires the channel handler, which
 * refreshes the support columns and filters the grid for that channel. Both button handlers hand
 * UpdateResult to the device as a callback. UpdateResult marshals back to the UI thread, writes
 * the result into the row with the matching MAC and logs the outcome.
 */
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using System.Drawing;

namespace IP_Installer.UI.Main_Button_Function.Focus_Setup
{
    public class FocusSetupForm : Form
    {
        /// <summary>
        /// Shared scratch slot for the device lookup in InitProfileGridView; it is overwritten on
        /// every loop pass and holds the last device found.
        /// </summary>
        private RemoteDevice _device = null;
        private List<string> _macList = null;
        private IContainer components = null;
        private SplitContainer splitContainer;
        private ImageList imageListCheckBox;
        private ImageList imageList;
        private ComboBox comboBoxChannel;
        private Label LabelCameraChannel;
        private Button buttonFocusInitialize;
        private Button buttonSimpleFocus;
        private Button buttonClose;
        private GroupBox groupBox1;
        private RadGridView GridView_Device;
        /// <summary>
        /// Lookup point for devices by MAC; every handler here reads device state through it rather
        /// than caching devices.
        /// </summary>
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
        /// <summary>
        /// Highest channel count among the listed logged-in devices, starting at 1 so the combo
        /// always has at least one entry; it is only valid after InitProfileGridView has run.
        /// </summary>
        private int MaxChannel = 1;

        public FocusSetupForm(List<string> macList)
        {
            InitializeComponent();

            try
            {
                this._macList = macList;

                // Grid headers fetch their own translations, so only the fixed controls are
                // translated here.
                TranslateFormLanguage();

                InitProfileGridView(GridView_Device);

                // Must follow InitProfileGridView, because MaxChannel is only raised there;
                // selecting index 0 inside also triggers the first channel refresh and filter.
                initComboBoxChannel();
            }
            catch (Exception ex)
            {
                // Any failure while building the grid ends up here, leaving the form open with
                // whatever rows were added before the failure.
                MessageBox.Show(ex.Message, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Offers channels numbered from 1, while every handler uses the zero-based SelectedIndex
        /// as the channel and Support index. For example, MaxChannel 4 gives items 1..4, and
        /// choosing "3" means index 2.
        /// </summary>
        private void initComboBoxChannel()
        {
            this.comboBoxChannel.Items.Clear();
            this.comboBoxChannel.Enabled = true;

            for (int i = 1; i <= MaxChannel; i++)
                this.comboBoxChannel.Items.Add(i);

            // Clear leaves no selection, so moving to index 0 raises SelectedIndexChanged and runs
            // comboBoxChannel_SelectedIndexChanged once.
            this.comboBoxChannel.SelectedIndex = 0;
        }

        private void InitProfileGridView(RadGridView gridView)
        {
            try
            {
                var columnCollection = gridView.MasterTemplate.Columns;
                // Selection column; the header check box toggles every row, and it is the only
                // editable column.
                columnCollection.Add(new GridViewCheckBoxColumn()
                {
                    Name = "cbSelect",
                    HeaderText = "",
                    MinWidth = 30,
                    MaxWidth = 30,
                    EnableHeaderCheckBox = true,
                });

                var columnCollection2 = gridView.MasterTemplate.Columns;
                // Name column is filled for each row but kept hidden.
                columnCollection2.Add(new GridViewTextBoxColumn()
                {
                    Name = "colName",
                    HeaderText = MultilingualOperation.GetTransText("Name"),

                    TextAlignment = ContentAlignment.MiddleCenter,
                    Width = 100,
                    AllowResize = false,
                    ReadOnly = true,
                    IsVisible = false
                });

                var columnCollection3 = gridView.MasterTemplate.Columns;
                columnCollection3.Add(new GridViewTextBoxColumn()
                {
                    Name = "MacAddress",
                    HeaderText = MultilingualOperation.GetTransText("MAC Address"),

                    TextAlignment = ContentAlignment.MiddleCenter,
                    Width = 100,
                    AllowResize = false,
                    ReadOnly = true
                });

                var columnCollection4 = gridView.MasterTemplate.Columns;
                columnCollection4.Add(new GridViewTextBoxColumn()
                {
                    Name = "Model",
                    HeaderText = MultilingualOperation.GetTransText("Model"),

                    TextAlignment = ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 100
                });

                var columnCollection5 = gridView.MasterTemplate.Columns;
                columnCollection5.Add(new GridViewTextBoxColumn()
                {
                    Name = "IpAddress",
                    HeaderText = MultilingualOperation.GetTransText("IP Address"),

                    TextAlignment = ContentAlignment.MiddleCenter,
                    Width = 90,
                    AllowResize = false,
                    ReadOnly = true
                });

                var columnCollection6 = gridView.MasterTemplate.Columns;
                columnCollection6.Add(new GridViewTextBoxColumn()
                {
                    Name = "colFocusInitalize",
                    HeaderText = MultilingualOperation.GetTransText("Focus Initialize"),

                    TextAlignment = ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 80
                });

                var columnCollection7 = gridView.MasterTemplate.Columns;
                columnCollection7.Add(new GridViewTextBoxColumn()
                {
                    Name = "colSimpleFocus",
                    HeaderText = MultilingualOperation.GetTransText("Simple Focus"),

                    TextAlignment = ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 80
                });

                var columnCollection8 = gridView.MasterTemplate.Columns;
                columnCollection8.Add(new GridViewTextBoxColumn()
                {
                    Name = "colResult",
                    HeaderText = MultilingualOperation.GetTransText("Result"),

                    TextAlignment = ContentAlignment.MiddleCenter,
                    Width = 67,
                    AllowResize = false,
                    ReadOnly = true
                });

                // Fill mode stretches the columns across the grid width, so the fixed widths act
                // as starting proportions.
                gridView.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
                gridView.MultiSelect = false;
                gridView.AllowCellContextMenu = true;
                gridView.AllowColumnHeaderContextMenu = false;
                gridView.ShowFilteringRow = false;

                // The table element may not exist yet during construction, so the header height is
                // only set when it does.
                if (gridView.TableElement != null)
                {
                    gridView.TableElement.TableHeaderHeight = 40;
                }

                // Only MACs that resolve to a device with login status Ok get a row; all others
                // are silently left out.
                foreach (var mac in _macList)
                {
                    if (deviceManager.GetDevice(mac, out _device, CommonEnum.FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
                    {
                        if (_device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                        {
                            try
                            {
                                // Example: devices reporting 1 and 4 channels leave MaxChannel at
                                // 4.
                                if (this.MaxChannel < _device.Attributes.System.Limit.MaxChannel)
                                    this.MaxChannel = _device.Attributes.System.Limit.MaxChannel;


                                // The row is built against the master view and only appears once
                                // it is added to gridView.Rows below.
                                GridViewDataRowInfo rowInfo = new GridViewDataRowInfo(this.GridView_Device.MasterView);
                                if (rowInfo.Cells["cbSelect"] != null)
                                {
                                    // Every device starts checked, so a button press acts on all
                                    // rows unless the user unticks some.
                                    rowInfo.Cells["cbSelect"].Value = true;
                                    rowInfo.Cells["cbSelect"].ReadOnly = false;
                                }

                                if (rowInfo.Cells["colName"] != null)
                                {
                                    rowInfo.Cells["colName"].Value = _device.Name;
                                }

                                if (rowInfo.Cells["MacAddress"] != null)
                                {
                                    rowInfo.Cells["MacAddress"].Value = _device.Network.MacAddress;
                                }

                                if (rowInfo.Cells["IpAddress"] != null)
                                {
                                    rowInfo.Cells["IpAddress"].Value = _device.Network.IPAddress;
                                }

                                if (rowInfo.Cells["Model"] != null)
                                {
                                    rowInfo.Cells["Model"].Value = _device.DeviceName;
                                }

                                if (rowInfo.Cells["colFocusInitalize"] != null)
                                {
                                    // Shows support for the first channel only; the channel
                                    // handler overwrites this for the selected channel. An empty
                                    // Support list throws here, and that row is skipped.
                                    rowInfo.Cells["colFocusInitalize"].Value = _device.Attributes.Image.Support[0].ResetFocus == true ? MultilingualOperation.GetTransText("Supported") : MultilingualOperation.GetTransText("Not Supported");
                                }

                                if (rowInfo.Cells["colSimpleFocus"] != null)
                                {
                                    rowInfo.Cells["colSimpleFocus"].Value = _device.Attributes.Image.Support[0].SimpleFocus == true ? MultilingualOperation.GetTransText("Supported") : MultilingualOperation.GetTransText("Not Supported");
                                }

                                if (rowInfo.Cells["colResult"] != null)
                                {
                                    rowInfo.Cells["colResult"].Value = "";
                                }

                                gridView.Rows.Add(rowInfo);
                            }
                            catch (Exception ex)
                            {
                                // A failure on one device is logged and only that row is lost; the
                                // loop continues with the next MAC.
                                LogManagerSingleton.Instance.WriteTempLog($"[{this.Name}][InitProfileGridView][Exception] {ex}");
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // Rethrown so the constructor's handler reports it to the user.
                throw;
            }
        }

        /// <summary>
        /// Wired to the split panels' Resize events in InitializeComponent but does nothing.
        /// </summary>
        private void SplitContainer1Panel1Resize(object sender, EventArgs e)
        {
        }

        private void SplitContainer1Panel2Resize(object sender, EventArgs e)
        {
        }


        #region FocusButtonEventHandler

        /// <summary>
        /// Sends focus initialization on the selected channel to each checked row whose device
        /// supports it. Rows without support get "Not Supported" at once, while supported rows wait
        /// for UpdateResult.
        /// </summary>
        private void buttonFocusInitialize_Click(object sender, EventArgs e)
        {
            ResetcolumnrResultText();

            RemoteDevice device;
            // Iterates ChildRows, which follows the grid's current filter, so rows hidden for this
            // channel are not sent the command.
            foreach (GridViewDataRowInfo rowInfo in this.GridView_Device.ChildRows)
            {
                if (rowInfo.Cells["colResult"] != null && rowInfo.Cells["cbSelect"] != null && rowInfo.Cells["cbSelect"].Value != null && rowInfo.Cells["MacAddress"] != null && rowInfo.Cells["MacAddress"].Value != null)
                {
                    rowInfo.Cells["colResult"].Value = "";
                }

                // The device is looked up again by MAC with the VideoSetup form type, so a row
                // acts on the current device state, not the one captured when the grid was built.
                if ((bool)rowInfo.Cells["cbSelect"].Value && deviceManager.GetDevice(rowInfo.Cells["MacAddress"].Value.ToString(), out device, CommonEnum.FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success)
                {
                    if (device.Attributes.Image.Support[comboBoxChannel.SelectedIndex].ResetFocus == true)
                    {
                        // The device reports back through this callback, possibly from another
                        // thread; UpdateResult handles the marshalling.
                        DelegateCallback3RemoteDeviceAndStringAndObject deleUpdateResult = UpdateResult;
                        device.SetFocusInit(comboBoxChannel.SelectedIndex, deleUpdateResult);
                    }
                    else
                    {
                        rowInfo.Cells["colResult"].Value = MultilingualOperation.GetTransText("Not Supported");
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as focus initialization but for simple focus. Each row runs inside its own
        /// try, so a failure on one row is logged with its IP and the loop moves on.
        /// </summary>
        private void buttonSimpleFocus_Click(object sender, EventArgs e)
        {
            ResetcolumnrResultText();

            RemoteDevice device;
            foreach (GridViewDataRowInfo rowInfo in this.GridView_Device.ChildRows)
            {
                try
                {
                    rowInfo.Cells["colResult"].Value = "";

                    if ((bool)rowInfo.Cells["cbSelect"].Value && deviceManager.GetDevice(rowInfo.Cells["MacAddress"].Value.ToString(), out device, CommonEnum.FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success)
                    {
                        if (device.Attributes.Image.Support[comboBoxChannel.SelectedIndex].SimpleFocus == true)
                        {
                            DelegateCallback3RemoteDeviceAndStringAndObject deleUpdateResult = UpdateResult;
                            device.SetSimpleFocus(comboBoxChannel.SelectedIndex, deleUpdateResult);
                        }
                        else
                        {
                            rowInfo.Cells["colResult"].Value = MultilingualOperation.GetTransText("Not Supported");
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (rowInfo.Cells["IpAddress"] != null && rowInfo.Cells["IpAddress"].Value != null)
                    {
                        LogManagerSingleton.Instance.WriteTempLog($"[{this.Name}][{rowInfo.Cells["IpAddress"].Value}] buttonSimpleFocus_Click Fail\n{ex}");
                    }
                }
            }
        }

        /// <summary>
        /// Completion callback for both focus commands. Off the UI thread, it re-enters itself
        /// through the grid's parent with Invoke and waits for it to finish. On the UI thread, it
        /// shows the raw message in the row, then reduces it to "Success" when it equals
        /// device.Description and "Fail" otherwise for the log. For example, if Description and the
        /// message are the same text, the log records Success.
        /// </summary>
        public void UpdateResult(RemoteDevice device, string resultMessage, object arg)
        {
            try
            {
                if (this.GridView_Device.InvokeRequired)
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject delUpdateUI = UpdateResult;
                    this.GridView_Device.Parent.Invoke(delUpdateUI, new object[] { device, resultMessage, arg });
                }
                else
                {
                    SetResultMessage(device, resultMessage);

                    if (resultMessage.Equals(device.Description))
                        resultMessage = "Success";
                    else
                        resultMessage = "Fail";

                    // Nothing is written to the main log when the device has an empty Description;
                    // only the grid cell is updated.
                    if (!device.Description.Equals(""))
                    {
                        LogManagerSingleton.Instance.WriteLog(device.DeviceName, device.Network.MacAddress,
                            device.Network.IPAddress, device.Description, resultMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog($"[{this.Name}][UpdateResult][Exception] {ex}");
            }
        }

        /// <summary>
        /// Matches rows by MAC string and updates only rows that are still checked, so unticking a
        /// row before its reply arrives leaves its result blank.
        /// </summary>
        public void SetResultMessage(RemoteDevice device, string resultMessage)
        {
            foreach (GridViewRowInfo rowInfo in this.GridView_Device.ChildRows)
            {
                if ((bool)rowInfo.Cells["cbSelect"].Value
                    && rowInfo.Cells["MacAddress"] != null && rowInfo.Cells["MacAddress"].Value != null && device.Network.MacAddress.Equals(rowInfo.Cells["MacAddress"].Value.ToString())
                    && rowInfo.Cells["colResult"] != null)
                {
                    rowInfo.Cells["colResult"].Value = resultMessage;
                }
            }
        }

        /// <summary>
        /// Walks Rows rather than ChildRows, so rows hidden by the channel filter are cleared too.
        /// </summary>
        public void ResetcolumnrResultText()
        {
            foreach (GridViewRowInfo rowInfo in this.GridView_Device.Rows)
            {
                if (rowInfo.Cells["colResult"] != null)
                {
                    rowInfo.Cells["colResult"].Value = "";
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape closes it even while a child control has focus.
        /// </summary>
        private void FocusSetupForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void TranslateFormLanguage()
        {
            this.LabelCameraChannel.Text = MultilingualOperation.GetTransText("Channel");
            // The two translations are joined with no separator between them.
            this.Text = MultilingualOperation.GetTransText("Focus") + MultilingualOperation.GetTransText("Setup");
            this.groupBox1.Text = MultilingualOperation.GetTransText("Focus");
            this.buttonFocusInitialize.Text = MultilingualOperation.GetTransText("Focus Initialize");
            this.buttonSimpleFocus.Text = MultilingualOperation.GetTransText("Simple Focus");
            this.buttonClose.Text = MultilingualOperation.GetTransText("Close");
        }

        /// <summary>
        /// Rebuilds the support columns and the filter for the newly chosen channel, and clears old
        /// results since they belonged to the previous channel.
        /// </summary>
        private void comboBoxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old filter is removed first so that every row is visible to the loop, and the
            // new filter is built from scratch.
            this.GridView_Device.FilterDescriptors.Clear();
            CompositeFilterDescriptor compositeFilter = new CompositeFilterDescriptor();

            foreach (GridViewRowInfo rowInfo in this.GridView_Device.Rows)
            {
                try
                {
                    if (rowInfo.Cells["colResult"] != null)
                    {
                        rowInfo.Cells["colResult"].Value = "";
                    }

                    RemoteDevice device;

                    if (rowInfo.Cells["MacAddress"] != null && rowInfo.Cells["MacAddress"].Value != null
                         && rowInfo.Cells["colFocusInitalize"] != null && rowInfo.Cells["colSimpleFocus"] != null
                         && deviceManager.GetDevice(rowInfo.Cells["MacAddress"].Value.ToString(), out device, CommonEnum.FormType.All) == IDeviceFunction.FunctionErrorCode.Success)
                    {
                        // A device needs a Support entry for the chosen index. For example,
                        // picking channel 2 (index 1) on a device with one Support entry gives 1
                        // >= 2, which is false, so the row shows "-" and gets no filter entry.
                        if (device.Attributes.Image.Support.Count >= this.comboBoxChannel.SelectedIndex + 1)
                        {
                            // Each device that covers the channel adds one equality term on
                            // MacAddress; rows with no term are hidden once the filter is applied.
                            compositeFilter.FilterDescriptors.Add(new FilterDescriptor("MacAddress", FilterOperator.IsEqualTo, device.Network.MacAddress));

                            string resetFocus = device.Attributes.Image.Support[this.comboBoxChannel.SelectedIndex].ResetFocus == true ? MultilingualOperation.GetTransText("Supported") : MultilingualOperation.GetTransText("Not Supported");
                            string simpleFocus = device.Attributes.Image.Support[this.comboBoxChannel.SelectedIndex].SimpleFocus == true ? MultilingualOperation.GetTransText("Supported") : MultilingualOperation.GetTransText("Not Supported");

                            rowInfo.Cells["colFocusInitalize"].Value = resetFocus;
                            rowInfo.Cells["colSimpleFocus"].Value = simpleFocus;
                        }
                        else
                        {
                            rowInfo.Cells["colFocusInitalize"].Value = "-";
                            rowInfo.Cells["colSimpleFocus"].Value = "-";
                        }
                    }
                }
                catch(Exception ex)
                {
                    if (rowInfo.Cells["IpAddress"] != null && rowInfo.Cells["IpAddress"].Value != null)
                    {
                        LogManagerSingleton.Instance.WriteTempLog($"[{this.Name}][{rowInfo.Cells["IpAddress"].Value}] comboBoxChannel_SelectedIndexChanged Fail\n{ex}");
                    }
                }
            }

            // The terms are OR-ed, so a row stays visible when its MAC matches any qualifying
            // device.
            compositeFilter.LogicalOperator = FilterLogicalOperator.Or;
            this.GridView_Device.FilterDescriptors.Add(compositeFilter);
        }

        #endregion

        /// <summary>
        /// Releases the components container, which owns the two image lists, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: the grid, channel combo and label on the left panel of a fixed
        /// splitter, and the focus buttons and Close on the right. Filtering is enabled on the grid
        /// template so the channel handler's filter takes effect. The form is fixed-size with no
        /// minimize or maximize box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            TableViewDefinition tableViewDefinition = new TableViewDefinition();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FocusSetupForm));
            this.splitContainer = new SplitContainer();
            this.GridView_Device = new RadGridView();
            this.comboBoxChannel = new ComboBox();
            this.LabelCameraChannel = new Label();
            this.groupBox1 = new GroupBox();
            this.buttonFocusInitialize = new Button();
            this.buttonSimpleFocus = new Button();
            this.buttonClose = new Button();
            this.imageListCheckBox = new ImageList(this.components);
            this.imageList = new ImageList(this.components);
            ((ISupportInitialize)this.splitContainer).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((ISupportInitialize)this.GridView_Device).BeginInit();
            ((ISupportInitialize)this.GridView_Device.MasterTemplate).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.GridView_Device);
            this.splitContainer.Panel1.Controls.Add(this.comboBoxChannel);
            this.splitContainer.Panel1.Controls.Add(this.LabelCameraChannel);
            this.splitContainer.Panel1.Resize += new EventHandler(this.SplitContainer1Panel1Resize);
            this.splitContainer.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer.Panel2.Controls.Add(this.buttonClose);
            this.splitContainer.Panel2.Resize += new EventHandler(this.SplitContainer1Panel2Resize);
            this.splitContainer.Size = new Size(846, 451);
            this.splitContainer.SplitterDistance = 572;
            this.splitContainer.TabIndex = 55;
            // 
            // GridView_Device
            // 
            this.GridView_Device.AllowDrop = true;
            this.GridView_Device.BackColor = SystemColors.ControlLightLight;
            this.GridView_Device.Location = new Point(10, 33);
            this.GridView_Device.MasterTemplate.AllowAddNewRow = false;
            this.GridView_Device.MasterTemplate.AllowColumnChooser = false;
            this.GridView_Device.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.GridView_Device.MasterTemplate.AllowColumnReorder = false;
            this.GridView_Device.MasterTemplate.AllowDeleteRow = false;
            this.GridView_Device.MasterTemplate.AllowDragToGroup = false;
            this.GridView_Device.MasterTemplate.AllowRowResize = false;
            this.GridView_Device.MasterTemplate.AutoExpandGroups = true;
            this.GridView_Device.MasterTemplate.EnableFiltering = true;
            this.GridView_Device.MasterTemplate.EnableGrouping = false;
            this.GridView_Device.MasterTemplate.ShowRowHeaderColumn = false;
            this.GridView_Device.MasterTemplate.ViewDefinition = tableViewDefinition;
            this.GridView_Device.Name = "GridView_Device";
            this.GridView_Device.RootElement.ControlBounds = new Rectangle(10, 33, 240, 150);
            this.GridView_Device.Size = new Size(554, 415);
            this.GridView_Device.TabIndex = 54;
            this.GridView_Device.ThemeName = "VisualStudio2012Light";
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxChannel.Font = new Font("Tahoma", 8.25F);
            this.comboBoxChannel.FormattingEnabled = true;
            this.comboBoxChannel.Location = new Point(503, 9);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new Size(61, 21);
            this.comboBoxChannel.TabIndex = 53;
            this.comboBoxChannel.SelectedIndexChanged += new EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            // 
            // LabelCameraChannel
            // 
            this.LabelCameraChannel.AutoSize = true;
            this.LabelCameraChannel.Font = new Font("Tahoma", 9.25F);
            this.LabelCameraChannel.Location = new Point(444, 11);
            this.LabelCameraChannel.Name = "LabelCameraChannel";
            this.LabelCameraChannel.Size = new Size(54, 16);
            this.LabelCameraChannel.TabIndex = 52;
            this.LabelCameraChannel.Text = "Channel";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonFocusInitialize);
            this.groupBox1.Controls.Add(this.buttonSimpleFocus);
            this.groupBox1.Font = new Font("Tahoma", 9.25F);
            this.groupBox1.Location = new Point(9, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(253, 100);
            this.groupBox1.TabIndex = 59;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Focus";
            // 
            // buttonFocusInitialize
            // 
            this.buttonFocusInitialize.Font = new Font("Tahoma", 9.25F);
            this.buttonFocusInitialize.Location = new Point(31, 24);
            this.buttonFocusInitialize.Name = "buttonFocusInitialize";
            this.buttonFocusInitialize.Size = new Size(193, 25);
            this.buttonFocusInitialize.TabIndex = 52;
            this.buttonFocusInitialize.Text = "Focus Initialize";
            this.buttonFocusInitialize.UseVisualStyleBackColor = true;
            this.buttonFocusInitialize.Click += new EventHandler(this.buttonFocusInitialize_Click);
            // 
            // buttonSimpleFocus
            // 
            this.buttonSimpleFocus.Font = new Font("Tahoma", 9.25F);
            this.buttonSimpleFocus.Location = new Point(31, 57);
            this.buttonSimpleFocus.Name = "buttonSimpleFocus";
            this.buttonSimpleFocus.Size = new Size(193, 25);
            this.buttonSimpleFocus.TabIndex = 50;
            this.buttonSimpleFocus.Text = "Simple Focus";
            this.buttonSimpleFocus.UseVisualStyleBackColor = true;
            this.buttonSimpleFocus.Click += new EventHandler(this.buttonSimpleFocus_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new Font("Tahoma", 9.25F);
            this.buttonClose.Location = new Point(177, 409);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(81, 30);
            this.buttonClose.TabIndex = 58;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // imageListCheckBox
            // 
            this.imageListCheckBox.ColorDepth = ColorDepth.Depth32Bit;
            this.imageListCheckBox.ImageSize = new Size(13, 17);
            this.imageListCheckBox.TransparentColor = Color.Transparent;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new Size(13, 17);
            this.imageList.TransparentColor = Color.Transparent;
            // 
            // FocusSetupForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(846, 451);
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FocusSetupForm";
            this.Text = "Focus Setup";
            this.KeyDown += new KeyEventHandler(this.FocusSetupForm_KeyDown);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((ISupportInitialize)this.GridView_Device.MasterTemplate).EndInit();
            ((ISupportInitialize)this.GridView_Device).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
