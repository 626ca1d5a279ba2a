/*
 * Runs a video-profile editing window for a list of devices, along with a background loop that
 * re-checks devices after they are sent a change. The constructor fills the model combo box and
 * the grid from the device manager, wires the grid events, and starts a one-second timer. Each
 * tick takes one MAC address from a locked queue and, on a background thread, waits 20 seconds
 * before asking the device for its info. A successful reply starts a chain of calls on the UI
 * thread: attributes, then video profiles, then profile policy. CheckPolicy then compares the grid
 * row with the device and sets the row's result. A failed info request puts the MAC back on the
 * queue, so the device is tried again on a later tick.
 */
using IP_Installer.Analytics;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using IP_Installer.UI.Basic_Function.DialogMessageBox;
using IP_Installer.UI.Basic_Function.ImageResource;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class ProfileForm : Form
    {
        /// <summary>
        /// Shared device registry; every MAC lookup in this form goes through it, with
        /// FormType.VideoSetup when filling the form and FormType.All when re-checking.
        /// </summary>
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
        private List<RemoteDevice> AddSuccessList;
        private List<RemoteDevice> InitFailList;
        public RadToolTip toolTip;
        /// <summary>
        /// Maps each Ipcam2 device name to the Media.Limit count of the first logged-in device
        /// found with that name; its keys fill the model combo box.
        /// </summary>
        private Dictionary<string, int> modelList = new Dictionary<string, int>();
        private RadContextMenu contextMenu = new RadContextMenu();

        private readonly object objectLock = new object();

        /// <summary>
        /// Profile numbers are 1-based here, while channel numbers are 0-based indexes; these
        /// starting values match the AddProfileGridViewItem(device, 0, 1) call used to fill the
        /// grid.
        /// </summary>
        int CurrentProfileNumber = 1; 
        private int total;
        private int success;
        private int fail;
        int CurrentChannelNumber = 0;
        /// <summary>
        /// Guards checkRequestQueue in EnqueueRequestData and DequeueRequestData.
        /// </summary>
        private readonly object checkRequestqueueLock = new object();                   
        private System.Windows.Forms.Timer checkTimer = null;
        private Thread checkThread = null;
        List<string> onlyReadColumnList = new List<string>(){
            "SelectCheck",
            "MacAddress",
            "Model",
            "IpAddress"
        };

        private System.ComponentModel.IContainer components;
        private VisualStudio2012LightTheme visualStudio2012LightTheme1;
        private RadSplitContainer radSplitContainer1;
        private SplitPanel splitPanel1;
        private ComboBox cbModel;
        private SplitPanel splitPanel2;
        private SplitPanel splitPanel3;
        private RadGridView ProfileGridView;
        private Label lbModel;
        private Label lbProfileNumber;
        private ComboBox cbProfileNum;
        private Label lbChannel;
        private ComboBox cbChannel;
        private RadStatusStrip statusStrip1;
        private RadLabelElement statusLabel;
        private RadWaitingBarElement statusWaitingbar;
        private Button btnDelete;
        private Button btnClose;
        private Button ButtonApply;

        /// <summary>
        /// Returns how many MAC addresses are still waiting to be re-checked.
        /// </summary>
        public int GeRequestQueueCount()
        {
            return checkRequestQueue.Count;
        }

        private void EnqueueRequestData(string mac)
        {
            lock (checkRequestqueueLock)
            {
                checkRequestQueue.Enqueue(mac);
            }
        }

        /// <summary>
        /// Returns null when the queue is empty, so the timer tick can skip work without throwing.
        /// </summary>
        private string DequeueRequestData()
        {
            lock (checkRequestqueueLock)
            {
                if (checkRequestQueue.Count > 0)
                {
                    return checkRequestQueue.Dequeue();
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Handles at most one MAC per tick, so with the 1000 ms interval the queue drains at about
        /// one device per second. Each handled MAC gets its own background thread, and the
        /// checkThread field keeps only the latest one.
        /// </summary>
        private void CheckTimer_Tick(object sender, EventArgs e)
        {
            string mac = DequeueRequestData();

            if (string.IsNullOrEmpty(mac))
            {
                return;
            }
            try
            {
                checkThread = new Thread(() =>
                {
                    // A MAC that no longer resolves to a device is dropped silently and is not put
                    // back on the queue.
                    if (deviceManager.GetDevice(mac, out RemoteDevice device, FormType.All) == FunctionErrorCode.Success)
                    {
                        DeviceConnectionCheck(device);
                    }
                });
                checkThread.IsBackground = true;
                checkThread.Start();
            }
            catch (Exception x)
            {
                // Only the thread creation and start run inside this try; exceptions thrown inside
                // the thread body are not caught here.
                System.Console.WriteLine(x);
                LogManagerSingleton.Instance.WriteTempLog("[" + Name + "][CheckTimer_Tick][Exception] " + x.ToString());
            }

        }

        /// <summary>
        /// Waits 20 seconds before asking for device info, which gives the device time to come back
        /// before it is polled. The reply arrives in ConnectionCallback.
        /// </summary>
        private void DeviceConnectionCheck(RemoteDevice device)
        {
            TaskUtil.Start(async () =>
            {
                DateTime StartDelayTime = DateTime.Now;

                await Task.Delay(20 * 1000);

                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(ConnectionCallback);
                
                device.GetDeviceInfo(callback);

                TimeSpan span = DateTime.Now - StartDelayTime;

            });
        }


        /// <summary>
        /// Every callback in the chain re-invokes itself on the grid's parent control when called
        /// off the UI thread. Invoke is synchronous, so the calling thread blocks until the UI
        /// thread has run the handler.
        /// </summary>
        private void ConnectionCallback(RemoteDevice device, string resultMessage, object arg)
        {
          
            if (this.ProfileGridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject _delegate = new DelegateCallback3RemoteDeviceAndStringAndObject(ConnectionCallback);
                this.ProfileGridView.Parent.Invoke(_delegate, new object[] { device, resultMessage, arg });
                return;
            }

            // Only the exact text "Success" moves on to the attribute request. Any other reply
            // re-queues the MAC, so it is retried after the next tick plus another 20-second wait.
            if (resultMessage.Equals("Success"))
            {
                device.GetAllAttributes(new DelegateCallback3RemoteDeviceAndStringAndObject(CheckAllAttributes));
             
            }
            else
            {
                EnqueueRequestData(device.Network.MacAddress);
            }
        }

        /// <summary>
        /// Second step of the re-check chain: once attributes have been read, it requests all video
        /// profile info, whose reply goes to CheckProfileInfo.
        /// </summary>
        private void CheckAllAttributes( RemoteDevice device, string resultMessage, object arg)
        {
            if (this.ProfileGridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject _delegate = new DelegateCallback3RemoteDeviceAndStringAndObject(CheckAllAttributes);
                this.ProfileGridView.Parent.Invoke(_delegate, new object[] { device, resultMessage, arg });
                return;
            }
            device.GetAllVideoProfileInfo(new DelegateCallback3RemoteDeviceAndStringAndObject(CheckProfileInfo));

        }

        /// <summary>
        /// Third step: requests the profile policy, whose reply goes to CheckPolicy, the step that
        /// updates the grid.
        /// </summary>
        void CheckProfileInfo(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.ProfileGridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject _delegate = new DelegateCallback3RemoteDeviceAndStringAndObject(CheckProfileInfo);
                this.ProfileGridView.Parent.Invoke(_delegate, new object[] { device, resultMessage, arg });
                return;
            }

            device.GetAllProfilePolicy(new DelegateCallback3RemoteDeviceAndStringAndObject(CheckPolicy));
        }
        
       
        /// <summary>
        /// Last step of the re-check chain. It reads which column's change the row was waiting on
        /// (tag.RebootColumn), then clears that marker and the status image tag before it looks at
        /// the result.
        /// </summary>
        private void CheckPolicy(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.ProfileGridView.InvokeRequired)
            {
                var _delegate = new DelegateCallback3RemoteDeviceAndStringAndObject(CheckPolicy);
                this.ProfileGridView.Parent.Invoke(_delegate, new object[] { device, resultMessage, arg });
                return;
            }

            var rebootColusm = String.Empty;
            // The row can be missing. In that case rebootColusm stays empty, the success branch
            // changes nothing, and a failure message names no column.
            var row = SearchRowInfo(device.Network.MacAddress);
            if (row != null && row.Tag != null)
            {
                TagObject tag = row.Tag as TagObject;
                if (tag != null)
                {
                    rebootColusm = tag.RebootColumn;
                    tag.RebootColumn = String.Empty;
                }
                row.Cells["StatusImage"].Tag = null;
            }
                                   

            if (resultMessage.Equals("Success"))
            {
                if (row != null && !string.IsNullOrEmpty(rebootColusm))
                {
                    // For a MegaPixel change, the row's check box and the MegaPixel cell are
                    // unlocked again. The MegaPixel cell's Tag holds the last value the device
                    // confirmed, and the cell falls back to that value when the device disagrees.
                    if (rebootColusm == "MegaPixel")
                    {

                        row.Cells[0].Value = false;
                        row.Cells[0].ReadOnly = false;
                        row.Cells["MegaPixel"].ReadOnly = false;
                        if (IsSuccessMegaPixel(device, row))
                        {
                            SetDeviceResult(device, resultType.CLEAR, false, "");
                            // Stores the confirmed value as the new fallback for the next
                            // mismatch.
                            row.Cells["MegaPixel"].Tag = row.Cells["MegaPixel"].Value;
                        }
                        else
                        {
                            SetDeviceResult(device, resultType.FAIL, false, "[" + MultilingualOperation.GetTransText("Megapixel") + "] : " + MultilingualOperation.GetTransText("Different from the value of the device"));
                            row.Cells["MegaPixel"].Value = row.Cells["MegaPixel"].Tag;
                        }
                    }
                    else if (rebootColusm == "ViewMode")
                    {
                        row.Cells[0].Value = false;
                        row.Cells[0].ReadOnly = false;
                        row.Cells["ViewMode"].ReadOnly = false;
                        SetDeviceResult(device, resultType.CLEAR, false, "");
                    }
                    
                }
            }
            else
            {
                // A timeout is reported separately from other failures. Its message names the
                // column that was pending but leaves out the device's reply text.
                if(resultMessage.Contains("Timeout"))
                {
                    SetDeviceResult(device, resultType.TIMEOUT, true, "[" + MultilingualOperation.GetTransText("Timeout") + "] : Get " + rebootColusm + " info");
                    return;
                }
                
                SetDeviceResult(device, resultType.FAIL, true, "[" + MultilingualOperation.GetTransText("Fail") + "] : Get " + rebootColusm + " info\n" + resultMessage);
            }
        }
        /// <summary>
        /// Compares the device's current sensor capture mode with the grid's MegaPixel text. When
        /// no SensorCaptureData is available, "-" is used, so the check passes only if the cell
        /// also shows "-". A null cell value always fails.
        /// </summary>
        private bool IsSuccessMegaPixel(RemoteDevice device, GridViewRowInfo row)
        {
            IP_Installer.Common.VideoSetup.SensorCaptureData deviceSensor = device.SensorCaptureData as IP_Installer.Common.VideoSetup.SensorCaptureData;
            string megaPixel = (deviceSensor == null) ? "-" : deviceSensor.CurrentMode;
            if (!string.IsNullOrEmpty (megaPixel) && row.Cells["MegaPixel"].Value != null && megaPixel.Equals( row.Cells["MegaPixel"].Value.ToString()))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sets things up in order: the result lists exist before Shown can fire, and the grid rows
        /// and combo boxes are filled before the grid event handlers are attached.
        /// </summary>
        public ProfileForm(List<string> macList)
        { 
            InitializeComponent();
            try
            {
                AddSuccessList = new List<RemoteDevice>();
                InitFailList = new List<RemoteDevice>();
                this.Shown += new EventHandler(ProfileForm_Shown);
                InitProfileGridView(ProfileGridView);
                initComboBoxList(macList);
                InitProfileGridViewItem(macList);
                initContextMenu();
                TranslateFormLanguage();


                ProfileGridView.AutoGenerateColumns = false;
                // Attached after the rows are added, so filling the grid does not reach these
                // handlers.
                ProfileGridView.CellValueChanged += new GridViewCellEventHandler(ProfileGridView_CellValueChanged);
                ProfileGridView.ToolTipTextNeeded += new ToolTipTextNeededEventHandler(ProfileGridView_ToolTipTextNeeded);
                ProfileGridView.CellClick += new GridViewCellEventHandler(ProfileGridView_CellClick);
                ProfileGridView.ColumnWidthChanged += new ColumnWidthChangedEventHandler(ProfileGridView_ColumnWidthChanged);                 
                ProfileGridView.CellEndEdit += new GridViewCellEventHandler(ProfileGridView_CellEndEdit);
                // Keeps the ProfileType column width; ProfileGridView_ColumnWidthChanged refreshes
                // it.
                ProfileTypeColWidth = ProfileGridView.Columns["ProfileType"].Width;

                statusStrip1.SizingGrip = true;
                this.statusWaitingbar.WaitingIndicatorSize = new Size(1, 14);
                this.statusWaitingbar.StretchIndicatorsHorizontally = false;
                this.statusWaitingbar.Text = "";

                // The queue is created, and the timer started, only at the end of construction, so
                // ticks never see a null queue once the form is built.
                checkRequestQueue = new Queue<string>();
                this.checkTimer = new System.Windows.Forms.Timer();
                this.checkTimer.Interval = 1000;
                this.checkTimer.Tick += new EventHandler(CheckTimer_Tick);
                this.checkTimer.Start();
            }
            catch
            {
                throw;
            }
          
            


        }

        /// <summary>
        /// Devices collected in InitFailList during setup are listed in a modal dialog right after
        /// the form first appears; with an empty list no dialog is shown.
        /// </summary>
        private void ProfileForm_Shown(object sender, EventArgs e)
        {
            if (InitFailList.Count > 0)
            {
                ProflieListResultForm resultForm = new ProflieListResultForm(InitFailList);
                resultForm.ShowDialog();
            }

        }

        private void ProfileGridView_CellClick(object sender, GridViewCellEventArgs e)
        {
            // Row index -1 means a header or other non-data row was clicked.
            if (e.RowIndex == -1)
                return;
            if (ProfileGridView.Rows[e.RowIndex].Cells["ProfileType"].ReadOnly)
                return;

            // Before ProfileType is edited, this loads the type choices for the row and remembers
            // the current value, with "" for null. It also sets the fix flags from the current
            // row's device and records the cell's position as the cell rectangle offset by the
            // grid's location.
            if (e.Column.Name == "ProfileType")
            {
                SetProfileTypeList(ProfileGridView.Rows[e.RowIndex]);

                ProfileTypeValue = ProfileGridView.Rows[e.RowIndex].Cells["ProfileType"].Value == null ? "" : ProfileGridView.Rows[e.RowIndex].Cells["ProfileType"].Value.ToString();

                if (ProfileGridView.CurrentRow.Cells["MacAddress"].Value != null && deviceManager.GetDevice(ProfileGridView.CurrentRow.Cells["MacAddress"].Value.ToString(), out RemoteDevice device, FormType.All) == FunctionErrorCode.Success)
                {
                    setProfileTypeFix(device);
                }

                profileX = ProfileGridView.CurrentCell.ControlBoundingRectangle.X + ProfileGridView.Location.X;
                profileY = ProfileGridView.CurrentCell.ControlBoundingRectangle.Y + ProfileGridView.Location.Y;
            }
        }

        /// <summary>
        /// Each flag is tested against the selected channel. Because the combo box index is
        /// 0-based, profile index 0 means profile 1; if the channel's DefaultProfile is 1,
        /// ProfileTypeDefulatFix becomes true. A null ProfileBasedDigitalPTZ counts as false.
        /// </summary>
        private void setProfileTypeFix(RemoteDevice device)
        {
            ProfileTypeDefulatFix = device.Channel[cbChannel.SelectedIndex].Profilepolicy.DefaultProfile == cbProfileNum.SelectedIndex + 1;
            ProfileTypeRecordFix = device.Channel[cbChannel.SelectedIndex].Profilepolicy.RecordProfile == cbProfileNum.SelectedIndex + 1;
            ProfileTypeDPTZFix = device.Attributes.PTZSupport.Support[cbChannel.SelectedIndex].ProfileBasedDigitalPTZ.GetValueOrDefault();
        }

        /// <summary>
        /// Any column resize re-reads the ProfileType width, whichever column changed.
        /// </summary>
        private void ProfileGridView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            foreach(GridViewDataColumn col in ProfileGridView.Columns)
            {
                if(col.Name == "ProfileType")
                {
                    ProfileTypeColWidth = col.Width;
                }
            }
        }       

        /// <summary>
        /// Lists one model per device name, using only devices that resolve, are logged in, and use
        /// the Ipcam2 protocol. For example, three such devices named A, A and B produce the
        /// entries A and B, and A's limit count comes from the first A.
        /// </summary>
        private void initComboBoxList(List<string> macList)
        {          
            foreach(var mac in macList)
            {
                var errorCode = deviceManager.GetDevice(mac, out RemoteDevice device, FormType.VideoSetup);
                if (errorCode.Equals(FunctionErrorCode.Success))
                {
                    if(device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {                       
                        if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2) && !modelList.ContainsKey(device.DeviceName))
                        {                            
                            modelList.Add(device.DeviceName, device.Attributes.Media.Limit.Count);
                        }
                    }
                }
            }

            cbModel.Items.AddRange(modelList.Keys.Distinct().ToArray());           

            // With no qualifying devices the model box has no selection.
            if (modelList.Count > 0)
                cbModel.SelectedIndex = 0;

            // The channel and profile handlers are attached only after the model list is filled
            // and selected.
            this.cbChannel.SelectedIndexChanged += new EventHandler(this.cbChannel_SelectedIndexChanged);
            this.cbProfileNum.SelectedIndexChanged += new EventHandler(this.cbProfileNum_SelectedIndexChanged);
        }

        /// <summary>
        /// Adds one row per qualifying device, using the same filter as initComboBoxList, showing
        /// channel 0 and profile 1.
        /// </summary>
        private void InitProfileGridViewItem(List<string> macList)
        {
            foreach (var mac in macList)
            {
                var errorCode = deviceManager.GetDevice(mac, out RemoteDevice device, FormType.VideoSetup);
                if (errorCode.Equals(FunctionErrorCode.Success))
                {
                    if (device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {
                        if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2))
                        {
                            AddProfileGridViewItem(device, 0, 1); 
                        }
                    }
                }
            }
        }


    }
}
