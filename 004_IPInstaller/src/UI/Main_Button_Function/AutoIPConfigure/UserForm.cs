/*
 * Lets the user edit one list of device user accounts and push it to every selected device in the
 * left grid, or remove all users except the admin account from them. The constructor fills the
 * device grid from the MAC list and asks each device for its users; each reply sets the shared
 * limits and adds permission columns to the right grid. Apply or Delete All builds a per-MAC
 * request list in requestData and queues the device; a 50 ms timer starts queued devices, at most
 * ten in flight, and each device then sends its list one request at a time through
 * setUsersCallback. When a device's list is done, its users are read back and checked, and
 * SetResultMessage counts the outcome and re-enables the controls once every selected device has a
 * result. Callbacks may arrive off the UI thread and are marshalled back before they touch the
 * grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using IP_Installer.Device;
using IP_Installer.CommonEnum;
using IP_Installer.MultiLanguage;
using IP_Installer.UI.Main_Button_Function.User;

namespace IP_Installer.UI.Main_Button_Function.AutoIPConfigure
{
    public partial class UserForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared device registry; every MAC in this form is turned into a RemoteDevice through its
        /// GetDevice call.
        /// </summary>
        private IP_Installer.Device.DeviceManagerSingleton deviceManager = IP_Installer.Device.DeviceManagerSingleton.Instance;
        /// <summary>
        /// Scratch out-parameter for GetDevice in InitGridView and GridView_CommandCellClick; it
        /// holds only whichever device was looked up last.
        /// </summary>
        private IP_Installer.Device.RemoteDevice _device;
        /// <summary>
        /// MACs passed in by the caller; InitGridView builds one device row from each that resolves
        /// to a logged-in device.
        /// </summary>
        private List<string> _macList;
        /// <summary>
        /// Number of checked device rows; the run code compares successCount + failCount against it
        /// to know when every device has a result.
        /// </summary>
        private int totalCount;
        /// <summary>
        /// Per-run outcome counters, raised in SetResultMessage and zeroed by
        /// ResetcolumnrResultText and by any change of device selection.
        /// </summary>
        private int successCount;
        private int failCount;
        /// <summary>
        /// Limits taken from device replies in getUsersCallback; all three stay zero until the
        /// first successful reply, which is how that method knows to build the user grid.
        /// MaxUsersCount caps the rows in buttonAdd and the slot range in setRequsetData.
        /// </summary>
        private int MaxUsersCount;
        private int MaxUserID;
        private int MaxPassword;

        /// <summary>
        /// Guards the three limits and the row-count check in buttonAdd.
        /// </summary>
        private readonly object objLock = new object();
        /// <summary>
        /// Held while AddUserGridviewColumn checks for and adds permission columns.
        /// </summary>
        private readonly object addLock = new object();

        /// <summary>
        /// Created on the first Apply or Delete All and kept running until the form closes; each
        /// tick starts at most one queued device.
        /// </summary>
        private System.Windows.Forms.Timer requestTimer;
        /// <summary>
        /// Static, so it is shared by every open instance of this form; UserForm_FormClosing clears
        /// it.
        /// </summary>
        private static Queue<IP_Installer.Device.RemoteDevice> requestQueue = new Queue<IP_Installer.Device.RemoteDevice>();
        private readonly object requestqueueLock = new object();
        private readonly object _parallelLock = new object();
        /// <summary>
        /// Number of devices with a request sequence in progress; raised in RequestTimer_Tick,
        /// lowered in SetResultMessage, and compared with MAX_PARALLEL_CNT.
        /// </summary>
        private int _parallel;
        private readonly object requestDataLock = new object();
        /// <summary>
        /// A tick starts at most one device, so with the 50 ms interval ten can be in flight after
        /// about half a second of ticks when enough are queued.
        /// </summary>
        private int MAX_PARALLEL_CNT = 10;
        /// <summary>
        /// Per MAC, the requests still to send; index 0 is the one in flight. An entry is removed
        /// when its list finishes or is found empty, and the whole map is replaced on each Apply or
        /// Delete All.
        /// </summary>
        private Dictionary<string, List<IP_Installer.Common.UsersData>> requestData = new Dictionary<string, List<IP_Installer.Common.UsersData>>();
        /// <summary>
        /// Per MAC, the user rows sent by Apply; IsSuccessComplete reads the device back against
        /// these. Delete All leaves the map empty.
        /// </summary>
        private Dictionary<string, List<IP_Installer.Common.UsersData>> checkData = new Dictionary<string, List<IP_Installer.Common.UsersData>>();

        /// <summary>
        /// Zero until the first resize, then the fixed left-pane width reapplied on every resize.
        /// </summary>
        private int initSplitterDistance = 0;

        /// <summary>
        /// Set by the last run button pressed; SetResultMessage passes it on so IsSuccessComplete
        /// picks the delete-all check or the apply check.
        /// </summary>
        private bool isDeleteAll;
        /// <summary>
        /// Columns that are not permissions: the AdminAccess handler leaves them alone, and only
        /// columns outside this list are forced on while their cell is disabled.
        /// </summary>
        private string[] excludeCheckList = new string[] { "SelectCheck", "Index", "Use", "Name", "Password", "AdminAccess" };
        /// <summary>
        /// Order matters: _macList must be set before InitGridView builds device rows, and
        /// getUserInfo walks those rows. Any exception is shown in a message box and the form is
        /// still created.
        /// </summary>
        public UserForm(List<string> macList)
        {
            this.InitializeComponent();
            try
            {
                this._macList = macList;
                // Init
                this.TranslateFormLanguage();
                this.InitGridView();

                // Replies arrive through getUsersCallback, which builds the user grid on the first
                // success, so the right grid has no columns until some device answers.
                this.getUserInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MultiLanguage.MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds a device to the shared queue under requestqueueLock; the timer dequeues it later.
        /// </summary>
        private void EnqueueRequestData(RemoteDevice device)
        {
            lock (requestqueueLock)
            {
                requestQueue.Enqueue(device);
            }
        }

        /// <summary>
        /// Returns the oldest queued device, or null when the queue is empty, both under the same
        /// lock as EnqueueRequestData.
        /// </summary>
        private RemoteDevice DequeueRequestData()
        {
            lock (requestqueueLock)
            {
                if (requestQueue.Count > 0)
                {
                    return requestQueue.Dequeue();
                }

                return null;
            }
        }

        /// <summary>
        /// Runs on the UI thread every 50 ms. It returns at once while MAX_PARALLEL_CNT devices are
        /// in flight, otherwise starts the next queued device: a device whose passwords are sent
        /// encrypted first fetches an RSA key and goes on in UpdateRSAKey, others go straight to
        /// requestSetUsers.
        /// </summary>
        private void RequestTimer_Tick(object sender, EventArgs e)
        {
            lock (_parallelLock)
            {
                if (_parallel >= MAX_PARALLEL_CNT)
                {
                    return;
                }
            }

            RemoteDevice device = DequeueRequestData();

            if (device == null)
            {
                lock (_parallelLock)
                {
                    if (_parallel > 0)
                    {
                        _parallel--;
                    }
                }
                return;
            }

            // Counted before the first request is sent; SetResultMessage lowers the count again
            // when this device gets its result.
            lock (_parallelLock)
            {
                _parallel++;
            }

            try
            {
                // Only devices with a pending request list in the current run are started.
                if (requestData.ContainsKey(device.Network.MacAddress))
                {
                    if (device.SecurityAttributes.Users.IsPasswordEncrypted)
                    {
                        device.GetPWRsaKey(new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateRSAKey));
                    }
                    else
                    {
                        requestSetUsers(device);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the form name.
                LogManager.LogManagerSingleton.Instance.WriteTempLog(String.Format("[{0}][Exception] {1}", Name, ex));
            }
        }

        /// <summary>
        /// Completes the key fetch started in RequestTimer_Tick. Called back possibly from another
        /// thread, it re-invokes itself on the grid's parent so grid cells are only written on the
        /// UI thread.
        /// </summary>
        public void UpdateRSAKey(RemoteDevice device, String resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject cb = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateRSAKey);
                GridView.Parent.Invoke(cb, new object[] { device, resultMessage, arg });
            }
            else
            {
                // A device that is no longer logged in gets a failure result and none of its
                // requests are sent.
                if (device.LoginStatus == DeviceLoginStatus.Ok)
                {
                    // Strips the PEM header and footer lines, the PublicKey= prefix, line breaks
                    // and spaces so only the key body remains in PasswordRsaKey. An empty key is
                    // left as is and the requests still go out.
                    if (device.PasswordRsaKey != "")
                    {
                        device.PasswordRsaKey = device.PasswordRsaKey.Replace("PublicKey=", "");
                        device.PasswordRsaKey = device.PasswordRsaKey.Replace("-----BEGIN RSA PUBLIC KEY-----", "");
                        device.PasswordRsaKey = device.PasswordRsaKey.Replace("-----END RSA PUBLIC KEY-----", "");
                        device.PasswordRsaKey = device.PasswordRsaKey.Replace("-----BEGIN PUBLIC KEY-----", "");
                        device.PasswordRsaKey = device.PasswordRsaKey.Replace("-----END PUBLIC KEY-----", "");
                        device.PasswordRsaKey = device.PasswordRsaKey.Replace("\n", "");
                        device.PasswordRsaKey = device.PasswordRsaKey.Replace(" ", "");
                    }
                    requestSetUsers(device);
                }
                else
                {
                    SetResultMessage(device.Network.MacAddress, MultilingualOperation.GetTransText("Failed to get RSAKey"));
                }
            }
        }

        /// <summary>
        /// Precondition: requestData holds a list for this MAC. Only its head is sent here, and
        /// setUsersCallback sends the rest. An empty list sends nothing and is reported at once.
        /// </summary>
        public void requestSetUsers(RemoteDevice device)
        {
            // Lock statements are re-entrant on the same thread, so the nested call from
            // setUsersCallback, which already holds requestDataLock, does not block.
            lock (requestDataLock)
            {
                // An empty list counts as finished: the entry is removed and SetResultMessage runs
                // its normal outcome check with an empty message.
                if (requestData[device.Network.MacAddress].Count == 0)
                {
                    requestData.Remove(device.Network.MacAddress);
                    SetResultMessage(device.Network.MacAddress, "");
                    return;
                }

                // Only the head is sent; it stays in the list until setUsersCallback sees Success,
                // so the failure branch there can still report its method and index.
                Common.UsersData requestMessage = requestData[device.Network.MacAddress][0];
                GridViewDataRowInfo rowInfo = GetRowByMac(GridView, device.Network.MacAddress);

                // The device hands itself back with the result string to setUsersCallback, which
                // continues the sequence.
                device.SetUsers(device, requestMessage, new Common.DelegateCallback3RemoteDeviceAndStringAndObject(setUsersCallback));
            }
        }

        /// <summary>
        /// Drives each device's sequence. On "Success" the head is dropped and the next request is
        /// sent; when the list runs out, the MAC entry is removed and the users are read back into
        /// checkUsersCallback. Any other result stops the sequence for that device, reports which
        /// request failed and refreshes the user count.
        /// </summary>
        private void setUsersCallback(RemoteDevice device, String resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject cb = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(setUsersCallback);
                GridView.Parent.Invoke(cb, new object[] { device, resultMessage, arg });
            }
            else
            {
                try
                {
                    if (resultMessage.Equals("Success"))
                    {
                        lock (requestDataLock)
                        {
                            // Example: the list [remove 3, add 3, remove 5] takes three successes;
                            // each sends the next entry, and the third leaves the list empty,
                            // which starts the read-back.
                            requestData[device.Network.MacAddress].RemoveAt(0);
                            if (requestData[device.Network.MacAddress].Count > 0)
                            {
                                requestSetUsers(device);
                            }
                            else
                            {
                                requestData.Remove(device.Network.MacAddress);
                                device.GetUsers(new Common.DelegateCallback3RemoteDeviceAndStringAndObject(checkUsersCallback));
                            }
                        }
                    }
                    else
                    {
                        string msg = MultilingualOperation.GetTransText("Fail");
                        if (requestData[device.Network.MacAddress].Count > 0)
                        {
                            var request = requestData[device.Network.MacAddress][0];
                            var method = request.Method;
                            // The failure text names the head request, for example "Fail : add
                            // (index=3)", using the translated Fail word.
                            msg = String.Format("{0} : {1} (index={2})", MultilingualOperation.GetTransText("Fail"), method, request.Index);
                        }
                        SetResultMessage(device.Network.MacAddress, msg);

                        // Earlier requests in the list may already have been applied, so the user
                        // list is read again to refresh the Count column; the Result cell is
                        // already final.
                        device.GetUsers(new Common.DelegateCallback3RemoteDeviceAndStringAndObject(refreshUsersCountCallback));
                    }
                }
                catch (Exception ex)
                {
                    LogManager.LogManagerSingleton.Instance.WriteTempLog(String.Format("[{0}][{1}] set users fail\n{2}", Name, device.Network.IPAddress, ex));
                }
            }
        }

        /// <summary>
        /// Refreshes only the Count column after a failed request, which was already reported.
        /// </summary>
        private void refreshUsersCountCallback(RemoteDevice device, String resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject cb = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(refreshUsersCountCallback);
                GridView.Parent.Invoke(cb, new object[] { device, resultMessage, arg });
            }
            else
            {
                setCurrentValue(device, null);
            }
        }

        /// <summary>
        /// End of a successful sequence: updates the Count column from the fresh user list, then
        /// the empty message makes SetResultMessage compare the device with checkData, or after
        /// Delete All check that one user is left.
        /// </summary>
        private void checkUsersCallback(RemoteDevice device, String resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject cb = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(checkUsersCallback);
                GridView.Parent.Invoke(cb, new object[] { device, resultMessage, arg });
            }
            else
            {
                setCurrentValue(device, null);
                SetResultMessage(device.Network.MacAddress, "");
            }
        }

        /// <summary>
        /// Builds the fixed columns of the user grid once, on the first successful user reply, so
        /// Name and Password take their MaxLength from the limits known at that moment. Permission
        /// columns are added later per device by AddUserGridviewColumn.
        /// </summary>
        private void InitUserGridView()
        {
            GridViewCheckBoxColumn selectCheckColumn1 = new GridViewCheckBoxColumn();
            selectCheckColumn1.Name = "SelectCheck";
            selectCheckColumn1.HeaderText = "";
            selectCheckColumn1.MinWidth = 30;
            selectCheckColumn1.MaxWidth = 30;
            selectCheckColumn1.EnableHeaderCheckBox = true;
            selectCheckColumn1.AllowSort = false;
            userGridView.MasterTemplate.Columns.Add(selectCheckColumn1);

            // Holds the 0-based row number; setRequsetData adds one to get the device's user slot.
            GridViewTextBoxColumn column1 = new GridViewTextBoxColumn();
            column1.Name = "Index";
            column1.HeaderText = MultilingualOperation.GetTransText("No.");
            column1.TextAlignment = ContentAlignment.MiddleCenter;
            column1.MinWidth = 50;
            column1.MaxWidth = 50;
            column1.AllowResize = false;
            column1.ReadOnly = true;
            userGridView.MasterTemplate.Columns.Add(column1);

            GridViewCheckBoxColumn checkColumn2 = new GridViewCheckBoxColumn();
            checkColumn2.Name = "Use";
            checkColumn2.HeaderText = MultilingualOperation.GetTransText("Use");
            checkColumn2.MinWidth = 50;
            checkColumn2.EnableHeaderCheckBox = true;
            checkColumn2.AllowSort = false;
            userGridView.MasterTemplate.Columns.Add(checkColumn2);

            GridViewTextBoxColumn Column2 = new GridViewTextBoxColumn();
            Column2.Name = "Name";
            Column2.HeaderText = MultilingualOperation.GetTransText("Name");
            Column2.TextAlignment = ContentAlignment.MiddleCenter;
            Column2.MinWidth = 90;
            Column2.MaxLength = MaxUserID;
            Column2.AllowSort = false;
            userGridView.MasterTemplate.Columns.Add(Column2);

            GridViewTextBoxColumn Column3 = new GridViewTextBoxColumn();
            Column3.Name = "Password";
            Column3.HeaderText = MultilingualOperation.GetTransText("Password");
            Column3.TextAlignment = ContentAlignment.MiddleCenter;
            Column3.MinWidth = 90;
            Column3.MaxLength = MaxPassword;
            Column3.AllowSort = false;
            userGridView.MasterTemplate.Columns.Add(Column3);

            // Handlers are attached here rather than in the designer, and this method runs only
            // once per form, so each is attached once.
            userGridView.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

            userGridView.ValueChanged += new System.EventHandler(UserGridView_ValueChanged);
            userGridView.CellFormatting += new CellFormattingEventHandler(UserGridView_CellFormatting);
            userGridView.CellEditorInitialized += new GridViewCellEventHandler(UserGridView_CellEditorInitialized);
            userGridView.CellValidating += new CellValidatingEventHandler(UserGridView_CellValidating);
            userGridView.CellValueChanged += new GridViewCellEventHandler(UserGridView_CellValueChanged);
            userGridView.ToolTipTextNeeded += new ToolTipTextNeededEventHandler(GridView_ToolTipTextNeeded1);
            userGridView.ViewCellFormatting += new CellFormattingEventHandler(UserGridView_ViewCellFormatting);
            userGridView.ContextMenuOpening += UserGridView_ContextMenuOpening;

            if (userGridView.TableElement != null)
            {
                // The taller header, with text wrap from UserGridView_ViewCellFormatting, gives
                // translated header texts room for more than one line.
                userGridView.TableElement.TableHeaderHeight = 35;
            }
        }

        /// <summary>
        /// Cancelling the event suppresses the grid's built-in context menu for the user grid.
        /// </summary>
        private void UserGridView_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.Cancel = true; //Set as required.
        }

        /// <summary>
        /// Lets long translated header texts wrap instead of being cut off.
        /// </summary>
        private void UserGridView_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement is GridHeaderCellElement)
            {
                e.CellElement.TextWrap = true;
            }
        }

        /// <summary>
        /// Header cells show their accessible name as tooltip; Password cells show the validation
        /// message that UserGridView_CellFormatting stored in the cell's Tag, or an empty tooltip
        /// when the password passes.
        /// </summary>
        private void GridView_ToolTipTextNeeded1(object sender, ToolTipTextNeededEventArgs e)
        {
            if (sender is GridHeaderCellElement)
            {
                GridHeaderCellElement element = sender as GridHeaderCellElement;
                e.ToolTipText = element.AccessibleName;
            }
            else if (sender is GridDataCellElement element)
            {                
                if (element != null
                    && element.ColumnInfo.Name == "Password")
                {
                    string errMsg = "";
                    if (element.Value != null && this.userGridView.Rows[element.RowIndex].Cells[element.ColumnInfo.Name].Tag != null)
                    {
                        errMsg = this.userGridView.Rows[element.RowIndex].Cells[element.ColumnInfo.Name].Tag.ToString();
                    }
                    e.ToolTipText = errMsg;
                }
            }
        }

        /// <summary>
        /// Adds one permission column for each permission this device supports that has no column
        /// yet, so the grid ends up with the union over all answering devices. The Contains checks
        /// make repeated calls for devices of the same model add nothing. The Profile column is a
        /// drop-down of All or Default and maps to a bool in setRequsetData.
        /// </summary>
        private void AddUserGridviewColumn(RemoteDevice device)
        {
            if (device.SecurityAttributes.Users.IsAdminAccess
                && !userGridView.MasterTemplate.Columns.Contains("AdminAccess"))
            {
                GridViewCheckBoxColumn checkColumn = new GridViewCheckBoxColumn();
                checkColumn.Name = "AdminAccess";
                checkColumn.HeaderText = MultilingualOperation.GetTransText("Admin privilege");
                checkColumn.MinWidth = 80;
                checkColumn.EnableHeaderCheckBox = true;
                checkColumn.AllowSort = false;
                userGridView.MasterTemplate.Columns.Add(checkColumn);
            }

            if (device.SecurityAttributes.Users.IsVideoProfileSettingAccess
                && !userGridView.MasterTemplate.Columns.Contains("VideoProfileSettingAccess"))
            {
                GridViewCheckBoxColumn checkColumn = new GridViewCheckBoxColumn();
                checkColumn.Name = "VideoProfileSettingAccess";
                checkColumn.HeaderText = MultilingualOperation.GetTransText("Profile") + " " + MultilingualOperation.GetTransText("Setting");
                checkColumn.MinWidth = 80;
                checkColumn.EnableHeaderCheckBox = true;
                checkColumn.AllowSort = false;
                userGridView.MasterTemplate.Columns.Add(checkColumn);
            }

            if (device.SecurityAttributes.Users.IsVideoSetupAccess
                && !userGridView.MasterTemplate.Columns.Contains("VideoSetupAccess"))
            {
                GridViewCheckBoxColumn checkColumn = new GridViewCheckBoxColumn();
                checkColumn.Name = "VideoSetupAccess";
                checkColumn.HeaderText = MultilingualOperation.GetTransText("Video") + " " + MultilingualOperation.GetTransText("Setting");
                checkColumn.MinWidth = 80;
                checkColumn.EnableHeaderCheckBox = true;
                checkColumn.AllowSort = false;
                userGridView.MasterTemplate.Columns.Add(checkColumn);
            }

            if (device.SecurityAttributes.Users.IsFocusSetupAccess
                && !userGridView.MasterTemplate.Columns.Contains("FocusSetupAccess"))
            {
                GridViewCheckBoxColumn checkColumn = new GridViewCheckBoxColumn();
                checkColumn.Name = "FocusSetupAccess";
                checkColumn.HeaderText = MultilingualOperation.GetTransText("Focus") + " " + MultilingualOperation.GetTransText("Setting");
                checkColumn.MinWidth = 80;
                checkColumn.EnableHeaderCheckBox = true;
                checkColumn.AllowSort = false;
                userGridView.MasterTemplate.Columns.Add(checkColumn);
            }

            if (device.SecurityAttributes.Users.IsImageSettingAccess
                && !userGridView.MasterTemplate.Columns.Contains("ImageSettingAccess"))
            {
                GridViewCheckBoxColumn checkColumn = new GridViewCheckBoxColumn();
                checkColumn.Name = "ImageSettingAccess";
                checkColumn.HeaderText = MultilingualOperation.GetTransText("Camera") + " " + MultilingualOperation.GetTransText("Setting");
                checkColumn.MinWidth = 80;
                checkColumn.EnableHeaderCheckBox = true;
                checkColumn.AllowSort = false;
                userGridView.MasterTemplate.Columns.Add(checkColumn);
            }

            if (device.SecurityAttributes.Users.IsAudioInAccess
                && !userGridView.MasterTemplate.Columns.Contains("AudioIn"))
            {
                GridViewCheckBoxColumn checkColumn = new GridViewCheckBoxColumn();
                checkColumn.Name = "AudioIn";
                checkColumn.HeaderText = MultilingualOperation.GetTransText("Audio in");
                checkColumn.MinWidth = 80;
                checkColumn.EnableHeaderCheckBox = true;
                checkColumn.AllowSort = false;
                userGridView.MasterTemplate.Columns.Add(checkColumn);
            }

            if (device.SecurityAttributes.Users.IsAudioOutAccess
                && !userGridView.MasterTemplate.Columns.Contains("AudioOut"))
            {
                GridViewCheckBoxColumn checkColumn = new GridViewCheckBoxColumn();
                checkColumn.Name = "AudioOut";
                checkColumn.HeaderText = MultilingualOperation.GetTransText("Audio out");
                checkColumn.MinWidth = 80;
                checkColumn.EnableHeaderCheckBox = true;
                checkColumn.AllowSort = false;
                userGridView.MasterTemplate.Columns.Add(checkColumn);
            }

            if (device.SecurityAttributes.Users.IsAlarmOutputAccess
                && !userGridView.MasterTemplate.Columns.Contains("AlarmOutput"))
            {
                GridViewCheckBoxColumn checkColumn = new GridViewCheckBoxColumn();
                checkColumn.Name = "AlarmOutput";
                checkColumn.HeaderText = MultilingualOperation.GetTransText("Alarm output");
                checkColumn.MinWidth = 80;
                checkColumn.EnableHeaderCheckBox = true;
                checkColumn.AllowSort = false;
                userGridView.MasterTemplate.Columns.Add(checkColumn);
            }

            if (device.SecurityAttributes.Users.IsPrivacyAreaAccess
                && !userGridView.MasterTemplate.Columns.Contains("PrivacyArea"))
            {
                GridViewCheckBoxColumn checkColumn = new GridViewCheckBoxColumn();
                checkColumn.Name = "PrivacyArea";
                checkColumn.HeaderText = MultilingualOperation.GetTransText("Privacy area");
                checkColumn.MinWidth = 90;
                checkColumn.EnableHeaderCheckBox = true;
                checkColumn.AllowSort = false;
                userGridView.MasterTemplate.Columns.Add(checkColumn);
            }

            if (device.SecurityAttributes.Users.IsPTZAccess
                && !userGridView.MasterTemplate.Columns.Contains("PTZ"))
            {
                GridViewCheckBoxColumn checkColumn = new GridViewCheckBoxColumn();
                checkColumn.Name = "PTZ";
                checkColumn.HeaderText = MultilingualOperation.GetTransText("PTZ");
                checkColumn.MinWidth = 80;
                checkColumn.EnableHeaderCheckBox = true;
                checkColumn.AllowSort = false;
                userGridView.MasterTemplate.Columns.Add(checkColumn);
            }

            if (device.SecurityAttributes.Users.IsVideoProfileAccess
                && !userGridView.MasterTemplate.Columns.Contains("Profile"))
            {
                GridViewComboBoxColumn comboBoxColumn = new GridViewComboBoxColumn();
                comboBoxColumn.Name = "Profile";
                comboBoxColumn.HeaderText = MultilingualOperation.GetTransText("Profile");
                comboBoxColumn.MinWidth = 80;
                comboBoxColumn.AllowSort = false;
                comboBoxColumn.DropDownStyle = RadDropDownStyle.DropDownList;
                // The translated All and Default texts are the stored cell values; setRequsetData
                // and the change and formatting handlers compare against the same GetTransText
                // results.
                comboBoxColumn.DataSource = new List<string>() { MultilingualOperation.GetTransText("All"), MultilingualOperation.GetTransText("Default") };
                userGridView.MasterTemplate.Columns.Add(comboBoxColumn);
            }

            if (device.SecurityAttributes.Users.IsPlayBackAccess
                && !userGridView.MasterTemplate.Columns.Contains("PlayBackAccess"))
            {
                GridViewCheckBoxColumn checkColumn = new GridViewCheckBoxColumn();
                checkColumn.Name = "PlayBackAccess";
                checkColumn.HeaderText = MultilingualOperation.GetTransText("Playback") ?? "";
                checkColumn.MinWidth = 80;
                checkColumn.EnableHeaderCheckBox = true;
                checkColumn.AllowSort = false;
                userGridView.MasterTemplate.Columns.Add(checkColumn);
            }

            // Keeps Profile as the last column whatever order the devices added columns in.
            if (userGridView.MasterTemplate.Columns.Contains("Profile"))
            {
                var profileColIndex = userGridView.Columns.IndexOf("Profile");

                if ((userGridView.MasterTemplate.Columns.Count - 1) != profileColIndex)
                { 
                    userGridView.Columns.Move(profileColIndex, userGridView.MasterTemplate.Columns.Count - 1);
                }
            }

            // Moves PrivacyArea to one slot before PTZ's current index so the two linked columns
            // sit together; the change and formatting handlers tie PTZ to PrivacyArea.
            if (userGridView.MasterTemplate.Columns.Contains("PrivacyArea")
                && userGridView.MasterTemplate.Columns.Contains("PTZ"))
            {
                var privacyAreaColIndex = userGridView.Columns.IndexOf("PrivacyArea");
                var ptzColIndex = userGridView.Columns.IndexOf("PTZ");

                if (ptzColIndex > 0)
                {
                    userGridView.Columns.Move(privacyAreaColIndex, ptzColIndex - 1);
                }
            }
        }

        /// <summary>
        /// Masks typing in the Password editor with '*'; every other text editor gets
        /// char.MinValue, meaning no mask, so a masked setting never carries over to another
        /// column.
        /// </summary>
        private void UserGridView_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            RadTextBoxEditor textBoxEditor = e.ActiveEditor as RadTextBoxEditor;
            if (textBoxEditor != null)
            {
                RadTextBoxEditorElement editorElement = textBoxEditor.EditorElement as RadTextBoxEditorElement;
                if (editorElement != null)
                {
                    editorElement.PasswordChar = 
                        e.Column.Name == "Password"
                        ? '*'
                        : char.MinValue;
                }
            }
        }
            
        /// <summary>
        /// Scans every row's committed Name; a match on any row other than rowIdx shows a warning
        /// with that row's 1-based number and returns true. Example: the same ID already in the row
        /// with Index 2 shows "(No.3)".
        /// </summary>
        private bool isDuplicatedUserID(int rowIdx, string userID)
        {
            foreach (GridViewDataRowInfo rowInfo in userGridView.Rows)
            {
                if (rowInfo.Cells["Name"] != null
                    && rowInfo.Cells["Name"].Value != null
                    && rowInfo.Cells["Name"].Value.Equals(userID))
                {
                    if (rowIdx != rowInfo.Index)
                    {
                        MessageBox.Show(string.Format("{0} (No.{1})", MultiLanguage.MultilingualOperation.GetTransText("The same User ID exists."), rowInfo.Index + 1), MultiLanguage.MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Runs before an edit is committed. Only Name values are checked: they must be
        /// alphanumeric, must not be "admin", and must not repeat another row's ID; setting
        /// e.Cancel keeps the rejected value out of the cell.
        /// </summary>
        private void UserGridView_CellValidating(object sender, CellValidatingEventArgs e)
        {
            if (e.Column == null)
            {
                return;
            }

            if (e.Column.Name.Equals("Name")
                && e.Value != null)
            {
                if (!Common.TextUtils.IsAlphanumeric(e.Value.ToString()))
                {
                    e.Cancel = true;
                    MessageBox.Show(MultiLanguage.MultilingualOperation.GetTransText("English letters and numbers can be entered."), MultiLanguage.MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK);
                }
                else if (e.Value.ToString().Equals("admin"))
                {
                    e.Cancel = true;
                    MessageBox.Show(MultiLanguage.MultilingualOperation.GetTransText("Admin ID already exists."), MultiLanguage.MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK);
                }
                else if (isDuplicatedUserID(e.RowIndex, e.Value.ToString()))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Keeps the permission cells of a row consistent with each other. The handler detaches
        /// itself while it writes other cells so those writes do not re-enter it, and reattaches at
        /// the end.
        /// </summary>
        private void UserGridView_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            if (e.Column == null
                || e.RowIndex == -1)
            {
                return;
            }

            userGridView.CellValueChanged -= new GridViewCellEventHandler(UserGridView_CellValueChanged);

            // Checking AdminAccess turns on every permission column in the row and sets Profile to
            // All; unchecking turns them off and sets Profile to Default.
            if (e.Column.Name.Equals("AdminAccess")
                && e.Value != null)
            {
                foreach (var col in userGridView.MasterTemplate.Columns)
                {
                    if (!excludeCheckList.ToList().Contains(col.Name))
                    {
                        if (col.Name.Equals("Profile"))
                        {
                            userGridView.Rows[e.RowIndex].Cells[col.Name].Value = (bool)e.Value
                                                                                    ? MultiLanguage.MultilingualOperation.GetTransText("All")
                                                                                    : MultiLanguage.MultilingualOperation.GetTransText("Default");
                        }
                        else
                        {
                            userGridView.Rows[e.RowIndex].Cells[col.Name].Value = (bool)e.Value;
                        }
                    }
                }
            }

            // Checking PrivacyArea also checks PTZ; while PrivacyArea stays on,
            // UserGridView_CellFormatting keeps the PTZ cell disabled.
            if (e.Column.Name.Equals("PrivacyArea")
                && userGridView.Columns.Contains("PTZ")
                && e.Value != null
                && (bool)e.Value
                && userGridView.Rows[e.RowIndex].Cells["PTZ"] != null)
            {
                userGridView.Rows[e.RowIndex].Cells["PTZ"].Value = (bool)e.Value;
            }

            // Checking VideoProfileSettingAccess forces Profile to All, and formatting keeps
            // Profile disabled while that box stays on.
            if (e.Column.Name.Equals("VideoProfileSettingAccess")
                && userGridView.Columns.Contains("Profile")
                && e.Value != null
                && (bool)e.Value
                && userGridView.Rows[e.RowIndex].Cells["Profile"] != null)
            {
                userGridView.Rows[e.RowIndex].Cells["Profile"].Value = MultiLanguage.MultilingualOperation.GetTransText("All");
            }

            // A permission cell that formatting has disabled, because its controlling column is
            // on, is forced back to checked, or to All for Profile, so a disabled cell does not
            // hold an off value.
            if (!excludeCheckList.ToList().Contains(e.Column.Name)
                && userGridView.TableElement != null)
            {
                var cell = userGridView.TableElement.GetCellElement(e.Row, e.Column);

                if (cell != null
                    && !cell.Enabled
                    && cell.Value != null)
                {
                    var userGridViewCell = userGridView.Rows[e.RowIndex].Cells[e.Column.Name];

                    if (userGridViewCell != null)
                    {
                        if (e.Column.Name.Equals("Profile"))
                        {
                            if (!userGridView.Rows[e.RowIndex].Cells[e.Column.Name].Value.Equals(MultiLanguage.MultilingualOperation.GetTransText("All")))
                            {
                                userGridView.Rows[e.RowIndex].Cells[e.Column.Name].Value = MultiLanguage.MultilingualOperation.GetTransText("All");
                            }
                        }
                        else if (!(bool)cell.Value)
                        {
                            userGridView.Rows[e.RowIndex].Cells[e.Column.Name].Value = true;
                        }

                        if (!e.Column.Name.Equals("Profile"))
                        {
                            userGridView.Rows[e.RowIndex].Cells[e.Column.Name].Value = true;
                        }
                    }
                }
            }

            userGridView.CellValueChanged += new GridViewCellEventHandler(UserGridView_CellValueChanged);
        }

        /// <summary>
        /// Formats the user grid cells. RadGridView reuses cell elements for other rows, so the
        /// Password branch clears local colour and font first and the last else clears fill
        /// settings. Password text is replaced by asterisks and then validated; an error is kept in
        /// the cell's Tag for the tooltip and shown in bold red.
        /// </summary>
        private void UserGridView_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.Column.Name == "Password" && e.CellElement is GridDataCellElement)
            {
                e.CellElement.ResetValue(LightVisualElement.BackColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.ForeColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.FontProperty, ValueResetFlags.Local);

                if (e.CellElement.Value != null)
                {
                    // Example: a stored value of "abc12" is shown as "*****", one star per
                    // character.
                    e.CellElement.Text = new string('*', e.CellElement.Value.ToString().Length);
                }

                if (userGridView.Rows[e.RowIndex].Cells["Password"] != null
                    && userGridView.Rows[e.RowIndex].Cells["Password"].Value != null
                    && userGridView.Rows[e.RowIndex].Cells["Name"] != null)
                {
                    string _id = userGridView.Rows[e.RowIndex].Cells["Name"].Value != null
                                                     ? userGridView.Rows[e.RowIndex].Cells["Name"].Value.ToString()
                                                     : "";

                    // An empty or null result means the password is accepted; the row's Name is
                    // passed along with the password.
                    string errorMessage = Common.TextUtils.IsValidNewPassword(userGridView.Rows[e.RowIndex].Cells["Password"].Value.ToString(), _id);
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        userGridView.Rows[e.RowIndex].Cells["Password"].Tag = errorMessage;
                        e.CellElement.ForeColor = Color.Red;
                        Font currentFont = e.CellElement.Font;
                        e.CellElement.Font = new Font(currentFont.FontFamily, currentFont.Size, FontStyle.Bold);
                    }
                    else
                    {
                        userGridView.Rows[e.RowIndex].Cells["Password"].Tag = null;
                    }
                }
            }
            else if (e.Column.Name == "PTZ"
                     && userGridView.Columns.Contains("PrivacyArea"))
            {
                // PTZ is disabled while PrivacyArea is checked in the same row.
                if (userGridView.Rows[e.RowIndex].Cells["PrivacyArea"] != null
                    && userGridView.Rows[e.RowIndex].Cells["PrivacyArea"].Value != null)
                {
                    e.CellElement.Enabled = !(bool)userGridView.Rows[e.RowIndex].Cells["PrivacyArea"].Value;
                }
            }
            else if (e.Column.Name == "Profile"
                     && userGridView.Columns.Contains("VideoProfileSettingAccess"))
            {
                // Profile is disabled while VideoProfileSettingAccess is checked in the same row.
                if (userGridView.Rows[e.RowIndex].Cells["VideoProfileSettingAccess"] != null
                    && userGridView.Rows[e.RowIndex].Cells["VideoProfileSettingAccess"].Value != null)
                {
                    e.CellElement.Enabled = !(bool)userGridView.Rows[e.RowIndex].Cells["VideoProfileSettingAccess"].Value;
                }
            }
            else if (!e.Column.Name.Equals("SelectCheck")
                     && !e.Column.Name.Equals("Index")
                     && !e.Column.Name.Equals("Use")
                     && !e.Column.Name.Equals("Name")
                     && !e.Column.Name.Equals("AdminAccess"))
            {
                // Every other permission column is disabled while AdminAccess is checked. Because
                // the PTZ and Profile branches come first, those two follow their own controlling
                // column instead whenever that column exists.
                if (userGridView.Rows[e.RowIndex].Cells["AdminAccess"] != null
                    && userGridView.Rows[e.RowIndex].Cells["AdminAccess"].Value != null)
                {
                    bool isAdmin = (bool)userGridView.Rows[e.RowIndex].Cells["AdminAccess"].Value;
                    e.CellElement.Enabled = !isAdmin;
                }
            }
            else
            {
                // Reached for SelectCheck, Index, Use, Name and AdminAccess, and for PTZ or
                // Profile when their controlling column is absent.
                e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.BackColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);
            }

            if (e.Column.Name == "Profile")
            {
                // Applied to every Profile cell whichever branch ran, so the drop-down text keeps
                // a small inner margin.
                e.CellElement.Padding = new Padding(5, 0, 5, 0);
            }
        }

        /// <summary>
        /// Commits a checkbox edit as soon as it is clicked, so CellValueChanged fires at once and
        /// the linked cells update without leaving the cell.
        /// </summary>
        private void UserGridView_ValueChanged(object sender, EventArgs e)
        {
            if (userGridView.ActiveEditor is RadCheckBoxEditor)
            {
                userGridView.EndEdit();
            }
        }

        /// <summary>
        /// Adds an editable user row while the grid has fewer rows than MaxUsersCount, the largest
        /// user count any device reported; further clicks do nothing. The row starts selected,
        /// numbered with the current row count, with the listed permissions off and Profile set to
        /// Default.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            lock (objLock)
            {
                if (userGridView.Rows.Count < MaxUsersCount)
                {
                    // Grid 항목 생성
                    GridViewDataRowInfo rowInfo = new GridViewDataRowInfo(userGridView.MasterView);

                    if (rowInfo.Cells[0] != null)
                    {
                        rowInfo.Cells[0].ReadOnly = false;
                        rowInfo.Cells[0].Value = true;
                    }

                    if (rowInfo.Cells[1] != null)
                    {
                        // 0-based numbering: the first row gets 0 and the third gets 2, which
                        // setRequsetData turns into device slots 1 and 3.
                        rowInfo.Cells[1].Value = userGridView.Rows.Count;
                    }

                    if (rowInfo.Cells["AdminAccess"] != null)
                    {
                        rowInfo.Cells["AdminAccess"].Value = false;
                    }

                    if (rowInfo.Cells["PrivacyArea"] != null)
                    {
                        rowInfo.Cells["PrivacyArea"].Value = false;
                    }

                    if (rowInfo.Cells["VideoProfileSettingAccess"] != null)
                    {
                        rowInfo.Cells["VideoProfileSettingAccess"].Value = false;
                    }

                    if (rowInfo.Cells["Profile"] != null)
                    {
                        rowInfo.Cells["Profile"].Value = MultiLanguage.MultilingualOperation.GetTransText("Default");
                    }

                    userGridView.Rows.Add(rowInfo);
                }
            }
        }

        /// <summary>
        /// Removes every checked row, walking from the end so each removal does not shift rows
        /// still to be visited, then renumbers the rest from 0 so the indices stay contiguous.
        /// Example: four rows with the second checked leave three rows numbered 0, 1, 2.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (userGridView.Rows.Count > 0)
            {
                for (int i = userGridView.Rows.Count - 1; i >= 0; i--)
                {
                    if (userGridView.Rows[i].Cells["SelectCheck"] != null
                        && userGridView.Rows[i].Cells["SelectCheck"].Value != null
                        && (bool)userGridView.Rows[i].Cells["SelectCheck"].Value)
                    {
                        userGridView.Rows.RemoveAt(i);
                    }
                }

                if (userGridView.Rows.Count > 0)
                {
                    int idx = 0;

                    foreach (GridViewDataRowInfo row in userGridView.Rows)
                    {
                        if (row.Cells["Index"] != null)
                        {
                            row.Cells["Index"].Value = idx++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the device grid: fixed columns, handlers, then one row per MAC that GetDevice
        /// resolves to a logged-in device; other MACs get no row. Every row starts checked, so
        /// totalCount starts at the number of rows. Count and Result stay empty until replies and
        /// runs fill them.
        /// </summary>
        private void InitGridView()
        {
            GridViewCheckBoxColumn selectCheckColumn = new GridViewCheckBoxColumn();
            selectCheckColumn.Name = "SelectCheck";
            selectCheckColumn.HeaderText = "";
            selectCheckColumn.MinWidth = 30;
            selectCheckColumn.MaxWidth = 30;
            selectCheckColumn.EnableHeaderCheckBox = true;
            selectCheckColumn.AllowSort = false;
            GridView.MasterTemplate.Columns.Add(selectCheckColumn);

            GridViewTextBoxColumn column1 = new GridViewTextBoxColumn();
            column1.Name = "MacAddress";
            column1.HeaderText = MultilingualOperation.GetTransText("MAC Address");
            column1.TextAlignment = ContentAlignment.MiddleCenter;
            column1.Width = 100;
            column1.AllowResize = false;
            column1.ReadOnly = true;
            GridView.MasterTemplate.Columns.Add(column1);

            GridViewTextBoxColumn column2 = new GridViewTextBoxColumn();
            column2.Name = "IpAddress";
            column2.HeaderText = MultilingualOperation.GetTransText("IP Address");
            column2.TextAlignment = ContentAlignment.MiddleCenter;
            column2.Width = 90;
            column2.AllowResize = false;
            column2.ReadOnly = true;
            GridView.MasterTemplate.Columns.Add(column2);

            GridViewTextBoxColumn column4 = new GridViewTextBoxColumn();
            column4.Name = "Count";
            column4.HeaderText = MultilingualOperation.GetTransText("User");
            column4.TextAlignment = ContentAlignment.MiddleCenter;
            column4.MinWidth = 50;
            column4.ReadOnly = true;
            GridView.MasterTemplate.Columns.Add(column4);

            GridViewCommandColumn commandColumn1 = new GridViewCommandColumn();
            commandColumn1.Name = "Detail";
            commandColumn1.HeaderText = MultilingualOperation.GetTransText("Detail");
            commandColumn1.TextAlignment = ContentAlignment.MiddleCenter;
            commandColumn1.MinWidth = 60;
            commandColumn1.AllowResize = false;
            commandColumn1.ReadOnly = true;
            commandColumn1.AllowSort = false;
            GridView.MasterTemplate.Columns.Add(commandColumn1);

            GridViewTextBoxColumn column5 = new GridViewTextBoxColumn();
            column5.Name = "Result";
            column5.HeaderText = MultilingualOperation.GetTransText("Result");
            column5.TextAlignment = ContentAlignment.MiddleCenter;
            column5.MinWidth = 80;
            column5.ReadOnly = true;
            column5.AllowSort = false;
            GridView.MasterTemplate.Columns.Add(column5);

            if (GridView.TableElement != null)
            {
                GridView.TableElement.TableHeaderHeight = 25;
            }

            GridView.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

            GridView.ValueChanged += new System.EventHandler(GridView_ValueChanged);
            GridView.CellValueChanged += new GridViewCellEventHandler(GridView_CellValueChanged);
            GridView.ToolTipTextNeeded += new ToolTipTextNeededEventHandler(GridView_ToolTipTextNeeded);
            GridView.CommandCellClick += new CommandCellClickEventHandler(GridView_CommandCellClick);

            List<GridViewRowInfo> rowList = new List<GridViewRowInfo>();
            foreach (var mac in this._macList)
            {
                if (deviceManager.GetDevice(mac, out _device, FormType.All).Equals(IP_Installer.Device.IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (_device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {
                        GridViewDataRowInfo rowInfo = new GridViewDataRowInfo(GridView.MasterView);
                        if (rowInfo.Cells[0] != null)
                        {
                            // Cells 0 to 2 are SelectCheck, MacAddress and IpAddress, in the
                            // column order added above.
                            rowInfo.Cells[0].ReadOnly = false;
                            rowInfo.Cells[0].Value = true;
                        }

                        if (rowInfo.Cells[1] != null)
                        {
                            rowInfo.Cells[1].Value = _device.Network.MacAddress;
                        }

                        if (rowInfo.Cells[2] != null)
                        {
                            rowInfo.Cells[2].Value = _device.Network.IPAddress;
                        }

                        if (rowInfo.Cells["Count"] != null)
                        {
                            rowInfo.Cells["Count"].Value = "";
                        }

                        if (rowInfo.Cells["Detail"] != null)
                        {
                            rowInfo.Cells["Detail"].Value = MultiLanguage.MultilingualOperation.GetTransText("Detail");
                        }

                        if (rowInfo.Cells["Result"] != null)
                        {
                            rowInfo.Cells["Result"].Value = "";
                        }

                        rowList.Add(rowInfo);
                    }
                }
            }
            totalCount = rowList.Count;
            // All rows are added in one AddRange after the loop.
            GridView.Rows.AddRange(rowList.ToArray());
        }

        /// <summary>
        /// Opens UserDetailForm for the row's device as a modal dialog, but only once the Count
        /// cell has been filled with a positive number and the device is still logged in. An empty
        /// Count means the user list has not arrived yet.
        /// </summary>
        private void GridView_CommandCellClick(object sender, GridViewCellEventArgs e)
        {
            if (GridView.Rows[e.RowIndex].Cells["Count"] == null)
            {
                return;
            }

            string count = GridView.Rows[e.RowIndex].Cells["Count"].Value.ToString();
            int countValue = 0;
            if (string.IsNullOrEmpty(count))
            {
                return;
            }

            // Example: a Count of "0" returns here, while "3" goes on to open the detail form.
            if (int.TryParse(count, out countValue) && countValue <= 0)
            {
                return;
            }

            if (GridView.Rows[e.RowIndex].Cells["MacAddress"] != null)
            {
                string mac = GridView.Rows[e.RowIndex].Cells["MacAddress"].Value.ToString();
                if (deviceManager.GetDevice(mac, out _device, FormType.All).Equals(IP_Installer.Device.IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (_device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {
                        UserDetailForm form = new UserDetailForm(_device);
                        form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the full Result text as a tooltip, since failure details may be longer than the
        /// column.
        /// </summary>
        private void GridView_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            GridDataCellElement element = sender as GridDataCellElement;

            if (element != null
                && element.ColumnInfo.Name == "Result"
                && element.Value != null)
            {
                e.ToolTipText = element.Value.ToString();
            }
        }

        /// <summary>
        /// Recomputes totalCount from the checked device rows whenever a selection box changes and
        /// zeroes the outcome counters, since the target set for the next run has changed. EndEdit
        /// commits the clicked box first so its new value is counted.
        /// </summary>
        private void GridView_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            if ((e.Column.Name == "SelectCheck") && e.Row is GridViewDataRowInfo)
            {
                GridView.EndEdit();
                totalCount = 0;
                successCount = failCount = 0;
                foreach (GridViewDataRowInfo rowInfo in GridView.Rows)
                {
                    if (rowInfo.Cells["SelectCheck"] != null && rowInfo.Cells["SelectCheck"].Value != null)
                    {
                        totalCount = (bool)rowInfo.Cells["SelectCheck"].Value ? totalCount + 1 : totalCount;
                    }
                }
            }
        }

        /// <summary>
        /// Same immediate commit as UserGridView_ValueChanged, for the device grid's selection
        /// boxes.
        /// </summary>
        private void GridView_ValueChanged(object sender, System.EventArgs e)
        {
            if (GridView.ActiveEditor is RadCheckBoxEditor)
            {
                GridView.EndEdit();
            }
        }

        /// <summary>
        /// Linear search for the first row whose MacAddress equals mac; returns null when none
        /// matches, which callers treat as nothing to update.
        /// </summary>
        private GridViewDataRowInfo GetRowByMac(RadGridView gridView, string mac)
        {
            foreach (GridViewDataRowInfo rowInfo in gridView.Rows)
            {
                if (rowInfo.Cells["MacAddress"] != null && rowInfo.Cells["MacAddress"].Value != null)
                {
                    if (rowInfo.Cells["MacAddress"].Value.Equals(mac))
                    {
                        return rowInfo;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Requests the user list of every device row. A device that does not use the user
        /// attribute skips the request and goes to getUsersCallback at once with "Success", so it
        /// still sets limits and columns.
        /// </summary>
        private void getUserInfo()
        {
            RemoteDevice device;
            foreach (GridViewDataRowInfo rowInfo in GridView.Rows)
            {
                if (rowInfo.Cells["MacAddress"] != null
                    && rowInfo.Cells["MacAddress"].Value != null
                    && this.deviceManager.GetDevice(rowInfo.Cells["MacAddress"].Value.ToString(), out device, FormType.All) == IP_Installer.Device.IDeviceFunction.FunctionErrorCode.Success)
                {
                    if (device.SecurityAttributes.Users.UseAttribute)
                    {
                        device.GetUsers(new Common.DelegateCallback3RemoteDeviceAndStringAndObject(getUsersCallback));
                    }
                    else
                    {
                        this.getUsersCallback(device, "Success", null);
                    }
                }
            }
        }

        /// <summary>
        /// Handles each device's user-list reply. The first success sets MaxUsersCount, MaxUserID
        /// and MaxPassword and builds the user grid; later ones keep the largest user count and the
        /// smallest password length, while MaxUserID keeps the first device's value. Then the
        /// device's Count cell is filled and its permission columns are added. A reply other than
        /// "Success" leaves the device's row unchanged.
        /// </summary>
        private void getUsersCallback(RemoteDevice device, String resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject cb = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(getUsersCallback);
                GridView.Parent.Invoke(cb, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    lock (objLock)
                    {
                        // All three still zero means no device has answered successfully yet.
                        if (MaxUsersCount == 0 && MaxUserID == 0 && MaxPassword == 0)
                        {
                            MaxUsersCount = device.SecurityAttributes.Users.Index.Max;
                            MaxUserID = device.SecurityAttributes.Users.UserID.Max;
                            MaxPassword = device.SecurityAttributes.Users.Password.Max;

                            InitUserGridView();
                        }
                        else
                        {
                            // Example: a first device with Index.Max 10 and Password.Max 16 and a
                            // second with 20 and 12 give MaxUsersCount 20 and MaxPassword 12; the
                            // second reply also writes a log line since 20 exceeds 10.
                            MaxUsersCount = MaxUsersCount < device.SecurityAttributes.Users.Index.Max ? device.SecurityAttributes.Users.Index.Max : MaxUsersCount;
                            MaxPassword = MaxPassword > device.SecurityAttributes.Users.Password.Max ? device.SecurityAttributes.Users.Password.Max : MaxPassword;

                            if (device.SecurityAttributes.Users.Index.Max > 10)
                            {
                                LogManager.LogManagerSingleton.Instance.WriteTempLog(String.Format("[{0}][{1}] Users.Index.Max = {2}", Name, device.Network.IPAddress, device.SecurityAttributes.Users.Index.Max));
                            }
                        }
                    }

                    setCurrentValue(device, null);

                    lock (addLock)
                    {
                        AddUserGridviewColumn(device);
                    }
                }
            }
        }

        /// <summary>
        /// Turns the checked user rows into the ordered request list for one device. For each row
        /// it queues removal of the slot now holding that ID and of the target slot if another user
        /// holds it, then an add at the target; afterwards every slot in 1..MaxUsersCount not used
        /// by a row and occupied on the device is removed. The add entries also go to checkData for
        /// the read-back check. Returns null on any exception.
        /// </summary>
        private List<Common.UsersData> setRequsetData(RemoteDevice device)
        {
            List<Common.UsersData> requestDatas = new List<Common.UsersData>();
            List<Common.UsersData> checkDatas = new List<Common.UsersData>();

            try
            {
                int maxUsersCount = 0;

                lock (objLock)
                {
                    maxUsersCount = MaxUsersCount;
                }

                // Candidate slots 1..MaxUsersCount; each slot that a row targets or frees is
                // dropped from this list, and whatever remains is checked for removal at the end.
                List<int> idxList = Enumerable.Range(1, maxUsersCount).ToList();


                foreach (GridViewDataRowInfo rowInfo in userGridView.Rows)
                {
                    if (rowInfo.Cells["SelectCheck"] != null
                        && rowInfo.Cells["SelectCheck"].Value != null
                        && (bool)rowInfo.Cells["SelectCheck"].Value)
                    {
                        Common.UsersData userData = new Common.UsersData();

                        if (rowInfo.Cells["Name"] != null && rowInfo.Cells["Name"].Value != null)
                        {
                            userData.UserID = rowInfo.Cells["Name"].Value.ToString();
                        }

                        if (rowInfo.Cells["Index"] != null && rowInfo.Cells["Index"].Value != null)
                        {
                            // Grid Index is 0-based while device slots are 1-based: Index 2
                            // becomes slot 3.
                            int newIdx = int.Parse(rowInfo.Cells["Index"].Value.ToString()) + 1;

                            // A row targeting a slot past this device's own limit ends the build:
                            // the requests collected so far are returned and no checkData entry is
                            // made. Example: a device with Index.Max 10 reached by the row with
                            // Index 10, which is slot 11.
                            if (device.SecurityAttributes.Users.Index.Max < newIdx) return requestDatas;

                            // The slot that already holds this ID on the device, or -1 when the ID
                            // is not there.
                            int curIdx = device.Security.getUserIdIndex(userData.UserID);

                            if (curIdx != -1)
                            {
                                Common.UsersData removeCurIdx = new Common.UsersData();
                                removeCurIdx.Method = "remove";
                                removeCurIdx.Index = curIdx;
                                requestDatas.Add(removeCurIdx);

                                if (idxList.Contains(curIdx))
                                {
                                    idxList.Remove(curIdx);
                                }
                            }

                            // Example: user cam1 at slot 5 and a row targeting slot 3, held by
                            // another user, give remove 5, remove 3, add 3 in that order.
                            if (curIdx != newIdx
                                && device.Security.HasUserIndex(newIdx))
                            {
                                Common.UsersData removeNewIdx = new Common.UsersData();
                                removeNewIdx.Method = "remove";
                                removeNewIdx.Index = newIdx;
                                requestDatas.Add(removeNewIdx);
                            }

                            userData.Index = newIdx;
                            userData.Method = "add";
                            idxList.Remove(newIdx);
                        }

                        if (rowInfo.Cells["Use"] != null)
                        {
                            userData.Enable = rowInfo.Cells["Use"].Value != null ? (bool)rowInfo.Cells["Use"].Value : false;
                        }

                        if (rowInfo.Cells["Password"] != null && rowInfo.Cells["Password"].Value != null)
                        {
                            userData.Password = rowInfo.Cells["Password"].Value.ToString();
                        }

                        // Each permission is copied only when the column exists and this device
                        // supports it; otherwise the field is left unset on the request.
                        if (rowInfo.Cells["AdminAccess"] != null && device.SecurityAttributes.Users.IsAdminAccess)
                        {
                            userData.AdminAccess = rowInfo.Cells["AdminAccess"].Value != null ? (bool)rowInfo.Cells["AdminAccess"].Value : false;
                        }

                        if (rowInfo.Cells["AudioIn"] != null && device.SecurityAttributes.Users.IsAudioInAccess)
                        {
                            userData.AudioInAccess = rowInfo.Cells["AudioIn"].Value != null ? (bool)rowInfo.Cells["AudioIn"].Value : false;
                        }

                        if (rowInfo.Cells["AudioOut"] != null && device.SecurityAttributes.Users.IsAudioOutAccess)
                        {
                            userData.AudioOutAccess = rowInfo.Cells["AudioOut"].Value != null ? (bool)rowInfo.Cells["AudioOut"].Value : false;
                        }

                        if (rowInfo.Cells["AlarmOutput"] != null && device.SecurityAttributes.Users.IsAlarmOutputAccess)
                        {
                            userData.AlarmOutputAccess = rowInfo.Cells["AlarmOutput"].Value != null ? (bool)rowInfo.Cells["AlarmOutput"].Value : false;
                        }

                        if (rowInfo.Cells["PrivacyArea"] != null && device.SecurityAttributes.Users.IsPrivacyAreaAccess)
                        {
                            userData.PrivacyAreaAccess = rowInfo.Cells["PrivacyArea"].Value != null ? (bool)rowInfo.Cells["PrivacyArea"].Value : false;
                        }

                        if (rowInfo.Cells["PTZ"] != null && device.SecurityAttributes.Users.IsPTZAccess)
                        {
                            userData.PTZAccess = rowInfo.Cells["PTZ"].Value != null ? (bool)rowInfo.Cells["PTZ"].Value : false;
                        }

                        if (rowInfo.Cells["Profile"] != null && device.SecurityAttributes.Users.IsVideoProfileAccess)
                        {
                            // Profile maps to true only for the translated All text; Default or no
                            // value gives false.
                            userData.VideoProfileAccess = rowInfo.Cells["Profile"].Value != null ? (rowInfo.Cells["Profile"].Value.ToString().Equals(MultilingualOperation.GetTransText("All")) ? true : false) : false;
                        }

                        if (rowInfo.Cells["VideoProfileSettingAccess"] != null && device.SecurityAttributes.Users.IsVideoProfileSettingAccess)
                        {
                            userData.VideoProfileSettingAccess = rowInfo.Cells["VideoProfileSettingAccess"].Value != null ? (bool)rowInfo.Cells["VideoProfileSettingAccess"].Value : false;
                        }

                        if (rowInfo.Cells["ImageSettingAccess"] != null && device.SecurityAttributes.Users.IsImageSettingAccess)
                        {
                            userData.ImageSettingAccess = rowInfo.Cells["ImageSettingAccess"].Value != null ? (bool)rowInfo.Cells["ImageSettingAccess"].Value : false;
                        }

                        if (rowInfo.Cells["VideoSetupAccess"] != null && device.SecurityAttributes.Users.IsVideoSetupAccess)
                        {
                            userData.VideoSetupAccess = rowInfo.Cells["VideoSetupAccess"].Value != null ? (bool)rowInfo.Cells["VideoSetupAccess"].Value : false;
                        }

                        if (rowInfo.Cells["FocusSetupAccess"] != null && device.SecurityAttributes.Users.IsFocusSetupAccess)
                        {
                            userData.FocusSetupAccess = rowInfo.Cells["FocusSetupAccess"].Value != null ? (bool)rowInfo.Cells["FocusSetupAccess"].Value : false;
                        }

                        if (rowInfo.Cells["PlayBackAccess"] != null && device.SecurityAttributes.Users.IsPlayBackAccess)
                        {
                            userData.PlayBackAccess = rowInfo.Cells["PlayBackAccess"].Value != null ? (bool)rowInfo.Cells["PlayBackAccess"].Value : false;
                        }

                        // The same object goes into both lists, so checkData holds exactly the add
                        // requests for this device.
                        requestDatas.Add(userData);
                        checkDatas.Add(userData);
                    }
                }

                // Example: MaxUsersCount 4 and rows targeting slots 1 and 2 leave 3 and 4; a
                // device holding a user at slot 3 gets remove 3 appended after all row requests.
                if (idxList.Count > 0)
                {
                    foreach (int i in idxList)
                    {
                        if (i <= device.SecurityAttributes.Users.Index.Max
                            && device.Security.HasUserIndex(i))
                        {
                            Common.UsersData removeIdx = new Common.UsersData();
                            removeIdx.Method = "remove";
                            removeIdx.Index = i;
                            requestDatas.Add(removeIdx);
                        }
                    }
                }

                // Dictionary.Add throws if this MAC already has an entry in the current run; the
                // catch then returns null and the caller reports Fail for the device.
                checkData.Add(device.Network.MacAddress, checkDatas);
            }
            catch (Exception ex)
            {
                LogManager.LogManagerSingleton.Instance.WriteTempLog(String.Format("[{0}] Exception :: {1}", Name, ex));
                return null;
            }

            return requestDatas;
        }

        /// <summary>
        /// Checks only the selected user rows and stops at the first problem with a warning: an
        /// empty user ID, or a password that IsUserSetupValidNewPassword rejects for that ID.
        /// Returns true when every selected row passes or none is selected.
        /// </summary>
        private bool IsValidText()
        {
            foreach (GridViewDataRowInfo rowInfo in userGridView.Rows)
            {
                if (rowInfo.Cells["SelectCheck"] != null
                    && rowInfo.Cells["SelectCheck"].Value != null
                    && (bool)rowInfo.Cells["SelectCheck"].Value)
                {
                    string id = "";
                    if (rowInfo.Cells["Name"] != null
                        && rowInfo.Cells["Name"].Value != null)
                    {
                        id = rowInfo.Cells["Name"].Value.ToString();
                    }

                    if (rowInfo.Cells["Name"] != null)
                    {
                        if (rowInfo.Cells["Name"].Value == null
                            || String.IsNullOrEmpty(id))
                        {
                            MessageBox.Show(MultiLanguage.MultilingualOperation.GetTransText("Please check the User ID and enter again."), MultiLanguage.MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK);
                            return false;
                        }
                    }

                    if (rowInfo.Cells["Password"] != null)
                    {
                        string pw = rowInfo.Cells["Password"].Value == null ? string.Empty : rowInfo.Cells["Password"].Value.ToString();

                        if (!string.IsNullOrEmpty(id))
                        {
                            string errorMsg = Common.TextUtils.IsUserSetupValidNewPassword(pw, id);
                            if (!string.IsNullOrEmpty(errorMsg))
                            {
                                MessageBox.Show(errorMsg ?? "", MultiLanguage.MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK);
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Queues removal of every user except the one at index 0 named admin on each checked
        /// device. A device with nothing to remove is reported Success at once and one that
        /// GetDevice cannot find is reported Fail; the rest are counted later through
        /// SetResultMessage with isDeleteAll set.
        /// </summary>
        private void buttonDeleteAll_Click(object sender, EventArgs e)
        {
            isDeleteAll = true;
            // Clears the previous run's results first, even when the run is then refused.
            ResetcolumnrResultText();
            if (totalCount == 0)
            {
                MessageBox.Show(MultiLanguage.MultilingualOperation.GetTransText("No device selected"), MultiLanguage.MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show(MultiLanguage.MultilingualOperation.GetTransText("Do you want to delete all users information on the device?"), MultiLanguage.MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            // Controls stay disabled until SetResultMessage has counted a result for every
            // selected device.
            setComponentEnable(false);

            // The timer is created once and then left running, so later runs reuse it.
            if (requestTimer == null)
            {
                requestTimer = new System.Windows.Forms.Timer();
                requestTimer.Interval = 50;
                requestTimer.Tick += RequestTimer_Tick;
                requestTimer.Start();
            }

            // Fresh maps per run; entries from an earlier run are dropped here.
            requestData = new Dictionary<string, List<Common.UsersData>>();
            checkData = new Dictionary<string, List<Common.UsersData>>();
            RemoteDevice device;
            foreach (GridViewDataRowInfo rowInfo in GridView.Rows)
            {
                if (rowInfo.Cells["SelectCheck"] != null && rowInfo.Cells["SelectCheck"].Value != null && (bool)rowInfo.Cells["SelectCheck"].Value &&
                    rowInfo.Cells["MacAddress"] != null && rowInfo.Cells["MacAddress"].Value != null)
                {
                    if (this.deviceManager.GetDevice(rowInfo.Cells["MacAddress"].Value.ToString(), out device, FormType.All) == IP_Installer.Device.IDeviceFunction.FunctionErrorCode.Success)
                    {
                        List<Common.UsersData> usersDataList = new List<Common.UsersData>();

                        foreach (var data in device.Security.Users)
                        {
                            // Only the account at index 0 named admin is kept; any other user,
                            // including one at index 0 with another name, is queued for removal.
                            if (data.Index == 0 && data.UserID == "admin") continue;

                            Common.UsersData usersData = new Common.UsersData();
                            usersData.Method = "remove";
                            usersData.Index = data.Index;
                            usersDataList.Add(usersData);
                        }

                        // Example: a device with users at 0 (admin), 2 and 5 gets the list remove
                        // 2, remove 5.
                        if (usersDataList.Count > 0)
                        {
                            requestData.Add(device.Network.MacAddress, usersDataList);
                            EnqueueRequestData(device);
                        }
                        else
                        {
                            SetResultMessage(device.Network.MacAddress, MultilingualOperation.GetTransText("Success"));
                        }
                    }
                    else
                    {
                        SetResultMessage(rowInfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail"));
                    }
                }
            }

            // When every selected device was settled inside the loop, no callback will re-enable
            // the controls, so this does it.
            if (totalCount == (failCount + successCount))
            {
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Same run as Delete All but with the edited user list: it returns at once when the user
        /// grid is empty, when IsValidText rejects a row, or, with a warning, when no device is
        /// selected. Each checked device gets its own list from setRequsetData, and a null list
        /// marks that device Fail.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            isDeleteAll = false;
            ResetcolumnrResultText();

            if (userGridView.Rows.Count == 0)
            {
                return;
            }

            if (!IsValidText())
            {
                return;
            }

            if (totalCount == 0)
            {
                MessageBox.Show(MultiLanguage.MultilingualOperation.GetTransText("No device selected"), MultiLanguage.MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            setComponentEnable(false);

            if (requestTimer == null)
            {
                requestTimer = new System.Windows.Forms.Timer();
                requestTimer.Interval = 50;
                requestTimer.Tick += RequestTimer_Tick;
                requestTimer.Start();
            }

            requestData = new Dictionary<string, List<Common.UsersData>>();
            checkData = new Dictionary<string, List<Common.UsersData>>();
            RemoteDevice device;
            foreach (GridViewDataRowInfo rowInfo in GridView.Rows)
            {
                if (rowInfo.Cells["SelectCheck"] != null && rowInfo.Cells["SelectCheck"].Value != null && (bool)rowInfo.Cells["SelectCheck"].Value &&
                    rowInfo.Cells["MacAddress"] != null && rowInfo.Cells["MacAddress"].Value != null)
                {
                    if (this.deviceManager.GetDevice(rowInfo.Cells["MacAddress"].Value.ToString(), out device, FormType.All) == IP_Installer.Device.IDeviceFunction.FunctionErrorCode.Success)
                    {
                        List<Common.UsersData> usersDataList = setRequsetData(device);
                        if (usersDataList != null)
                        {
                            requestData.Add(device.Network.MacAddress, usersDataList);
                            EnqueueRequestData(device);
                        }
                        else
                        {
                            SetResultMessage(device.Network.MacAddress, MultilingualOperation.GetTransText("Fail"));
                        }
                    }
                    else
                    {
                        SetResultMessage(rowInfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail"));
                    }
                }
            }

            if (totalCount == (failCount + successCount))
            {
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Toggles the action buttons and locks device selection during a run. Close stays enabled,
        /// but buttonClose_Click ignores it while Apply is disabled.
        /// </summary>
        private void setComponentEnable(bool enable)
        {
            this.buttonAdd.Enabled = enable;
            this.buttonDelete.Enabled = enable;
            this.buttonDeleteAll.Enabled = enable;
            this.buttonApply.Enabled = enable;
            foreach (GridViewDataRowInfo rowInfo in GridView.Rows)
            {
                if (rowInfo.Cells["SelectCheck"] != null)
                {
                    rowInfo.Cells["SelectCheck"].ReadOnly = !enable;
                }
            }
        }

        /// <summary>
        /// Writes the device's current user count into the Count column of its row, found by MAC
        /// when no row is given; exceptions are logged rather than thrown.
        /// </summary>
        private void setCurrentValue(RemoteDevice device, GridViewDataRowInfo rowInfo = null)
        {
            try
            {
                if (rowInfo == null)
                {
                    rowInfo = GetRowByMac(GridView, device.Network.MacAddress);
                }

                if (rowInfo != null
                    && rowInfo.Cells["Count"] != null)
                {
                    rowInfo.Cells["Count"].Value = device.Security.Users.Count;
                }
            }
            catch (Exception ex)
            {
                LogManager.LogManagerSingleton.Instance.WriteTempLog(String.Format("[{0}][setCurrentValue][Exception] {1}", Name, ex));
            }
        }

        /// <summary>
        /// Records one device's outcome in its Result cell and the counters. A non-empty forceMsg
        /// is shown as is and counts as success only if it contains "Success" or its translation;
        /// an empty one asks IsSuccessComplete and shows Success, Fail, or Fail with the listed
        /// user IDs. A MAC with no row changes nothing.
        /// </summary>
        public void SetResultMessage(string mac, string forceMsg = "")
        {
            GridViewDataRowInfo rowInfo = GetRowByMac(GridView, mac);
            if (rowInfo != null
                && rowInfo.Cells["Result"] != null)
            {
                if (!string.IsNullOrEmpty(forceMsg))
                {
                    rowInfo.Cells["Result"].Value = forceMsg;
                    if (forceMsg.Contains("Success") || forceMsg.Contains(MultiLanguage.MultilingualOperation.GetTransText("Success")))
                    {
                        successCount++;
                    }
                    else
                    {
                        failCount++;
                    }
                }
                else
                {
                    var detail = "";
                    var isSuccessComplete = IsSuccessComplete(mac, isDeleteAll, out detail);
                    if (isSuccessComplete)
                    {
                        successCount++;
                    }
                    else
                    {
                        failCount++;
                    }

                    rowInfo.Cells["Result"].Value = !isSuccessComplete
                        ? string.IsNullOrEmpty(detail)
                            ? MultilingualOperation.GetTransText("Fail")
                            : MultilingualOperation.GetTransText("Fail") + " : User ID (" + detail + ")"
                        : MultilingualOperation.GetTransText("Success");
                }

                // Each recorded result frees one parallel slot so the timer can start the next
                // queued device.
                lock (_parallelLock)
                {
                    if (_parallel > 0)
                    {
                        _parallel--;
                    }
                }

                // The last outstanding device re-enables the controls.
                if (totalCount == (successCount + failCount))
                {
                    setComponentEnable(true);
                }
            }
        }

        /// <summary>
        /// Checks whether a finished device matches what was sent. After Delete All it fails unless
        /// the device has exactly one user; after Apply it fails when the user count is not the
        /// number of rows sent plus one, when a sent slot is empty on the device, or when a
        /// permission that was set differs, with fields left null not compared. A device that
        /// cannot be looked up or is not logged in, or a MAC with no checkData entry, counts as
        /// success.
        /// </summary>
        public bool IsSuccessComplete(string mac, bool isDeleteAll, out string detail)
        {
            detail = "";
            var compList = new List<string>();

            bool result = false;
            RemoteDevice device;
            IP_Installer.Device.IDeviceFunction.FunctionErrorCode errorCode = deviceManager.GetDevice(mac, out device, FormType.All);
            if (device != null && result == false && errorCode.Equals(IP_Installer.Device.IDeviceFunction.FunctionErrorCode.Success))
            {
                DeviceLoginStatus status = device.LoginStatus;
                if (status.Equals(DeviceLoginStatus.Ok))
                {
                    if (isDeleteAll)
                    {
                        // Exactly one user left, the kept admin, means success; any other count
                        // sets result and so fails.
                        if (device.Security.Users.Count != 1)
                        {
                            result = true;
                        }
                    }
                    else
                    {
                        if (checkData.ContainsKey(mac))
                        {
                            var checkSecurity = checkData[mac];
                            foreach (var checkSecurityDataList in checkSecurity)
                            {
                                // Example: three rows sent means the device must report four
                                // users; checked on each pass, so a mismatch returns false at the
                                // first user.
                                if (device.Security.Users.Count != checkSecurity.Count + 1)
                                {
                                    return false;
                                }

                                // A sent slot that is empty on the device fails the check at once.
                                var attrData = device.Security.GetUserByIndex(checkSecurityDataList.Index);

                                if (attrData == null)
                                {
                                    return false;
                                }

                                if (checkSecurityDataList.AdminAccess != null && checkSecurityDataList.AdminAccess != attrData.AdminAccess)
                                {
                                    result = true;
                                }

                                if (checkSecurityDataList.VideoProfileAccess != null && checkSecurityDataList.VideoProfileAccess != attrData.VideoProfileAccess)
                                {
                                    result = true;
                                }

                                if (checkSecurityDataList.PTZAccess != null && checkSecurityDataList.PTZAccess != attrData.PTZAccess)
                                {
                                    result = true;
                                }

                                if (checkSecurityDataList.AudioInAccess != null && checkSecurityDataList.AudioInAccess != attrData.AudioInAccess)
                                {
                                    result = true;
                                }

                                if (checkSecurityDataList.AudioOutAccess != null && checkSecurityDataList.AudioOutAccess != attrData.AudioOutAccess)
                                {
                                    result = true;
                                }

                                if (checkSecurityDataList.AlarmOutputAccess != null && checkSecurityDataList.AlarmOutputAccess != attrData.AlarmOutputAccess)
                                {
                                    result = true;
                                }

                                if (checkSecurityDataList.PrivacyAreaAccess != null && checkSecurityDataList.PrivacyAreaAccess != attrData.PrivacyAreaAccess)
                                {
                                    result = true;
                                }

                                if (checkSecurityDataList.VideoProfileSettingAccess != null && checkSecurityDataList.VideoProfileSettingAccess != attrData.VideoProfileSettingAccess)
                                {
                                    result = true;
                                }

                                if (checkSecurityDataList.ImageSettingAccess != null && checkSecurityDataList.ImageSettingAccess != attrData.ImageSettingAccess)
                                {
                                    result = true;
                                }

                                if (checkSecurityDataList.VideoSetupAccess != null && checkSecurityDataList.VideoSetupAccess != attrData.VideoSetupAccess)
                                {
                                    result = true;
                                }

                                if (checkSecurityDataList.FocusSetupAccess != null && checkSecurityDataList.FocusSetupAccess != attrData.FocusSetupAccess)
                                {
                                    result = true;
                                }

                                if (checkSecurityDataList.PlayBackAccess != null && checkSecurityDataList.PlayBackAccess != attrData.PlayBackAccess)
                                {
                                    result = true;
                                }

                                if (result)
                                {
                                    compList.Add(checkSecurityDataList.UserID);
                                }
                            }

                            // detail joins the collected IDs with commas, for example "cam1,cam2",
                            // which SetResultMessage shows in parentheses after the Fail text.
                            detail = string.Join(",", compList);
                        }
                    }
                }
            }

            return !result;
        }

        /// <summary>
        /// Clears both outcome counters, every Result cell and each row's Tag before a run.
        /// </summary>
        public void ResetcolumnrResultText()
        {
            successCount = failCount = 0;

            foreach (GridViewDataRowInfo rowInfo in GridView.Rows)
            {
                if (rowInfo.Cells["Result"] != null)
                {
                    rowInfo.Cells["Result"].Value = "";
                }
                rowInfo.Tag = null;
            }
        }

        /// <summary>
        /// Closes only while Apply is enabled, so the button does nothing while a run is in
        /// progress.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonApply.Enabled)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Replaces the designer's texts with translations; called from the constructor before the
        /// grids get their translated headers.
        /// </summary>
        private void TranslateFormLanguage()
        {
            this.buttonClose.Text = MultiLanguage.MultilingualOperation.GetTransText("Close");
            this.buttonApply.Text = MultiLanguage.MultilingualOperation.GetTransText("Apply");
            this.buttonDeleteAll.Text = MultiLanguage.MultilingualOperation.GetTransText("Delete All Users");
            this.buttonAdd.Text = MultiLanguage.MultilingualOperation.GetTransText("Add");
            this.buttonDelete.Text = MultiLanguage.MultilingualOperation.GetTransText("Delete");
            this.Label_Alarm.Text = "* " + MultiLanguage.MultilingualOperation.GetTransText("When configuring devices of different models at once, only the supported permissions will be set because all configuration permissions of the selected devices are displayed.");
            this.Text = MultilingualOperation.GetTransText("User") + " " + MultilingualOperation.GetTransText("Setup");
        }

        /// <summary>
        /// Keeps the left pane at its first width: the first resize records panel1's width plus 18
        /// and every resize restores it, then the warning label is sized to the user grid panel's
        /// width.
        /// </summary>
        private void UserForm_Resize(object sender, EventArgs e)
        {
            if (initSplitterDistance == 0)
            {
                initSplitterDistance = this.panel1.Width + 18;
            }
            this.splitContainer.SplitterDistance = initSplitterDistance;
            this.Label_Alarm.Width = userGridViewPanel.Width;
        }

        /// <summary>
        /// Empties the shared static queue so queued devices do not carry over to another instance
        /// of the form, and stops and disposes the timer so no tick runs after closing.
        /// </summary>
        private void UserForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            requestQueue.Clear();
            if (requestTimer != null)
            {
                requestTimer.Stop();
                requestTimer.Dispose();
                requestTimer = null;
            }
        }
    }
}
