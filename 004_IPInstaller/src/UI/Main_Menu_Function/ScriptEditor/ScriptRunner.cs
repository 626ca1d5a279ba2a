/*
 * Runs a loaded script against one chosen, logged-in device, one row at a time, and records each
 * row's result in the list and in the script log. The model box is filled from the MAC list.
 * Choosing a model fills the IP box, and choosing an IP sets _device and the MAC and firmware
 * boxes. Apply opens the log files and calls ReadListViewItem, which handles the first row whose
 * Result is still empty. A command row sends its CGI text, and UpdateCommandLine writes the reply
 * and calls ReadListViewItem again. An estimate row fetches a profile policy, opens media and
 * starts a one-second timer; frame callbacks collect fps and bitrate, and the final tick writes a
 * summary and moves to the next row.
 */
namespace IP_Installer.UI.Main_Menu_Function.ScriptEditor
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    using IP_Installer.Common;
    using IP_Installer.CommonEnum;
    using IP_Installer.Device;
    using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
    using IP_Installer.LogManager;
    using IP_Installer.MultiLanguage;

    using Telerik.WinControls.UI;
    using System.Text.RegularExpressions;
    using System.Threading;

    /// <summary>
    /// A run spans many calls. Each row ends once a device request is issued, and the next callback
    /// or timer tick picks up the run state from this form's fields.
    /// </summary>
    public class ScriptRunner : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel panelMain;
        private Panel panelRight;
        private ListView listViewScript;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeaderNo;
        private ColumnHeader columnHeaderCondition;
        private ColumnHeader columnHeaderCGI;

        /// <summary>
        /// The constructor gives this shared manager the form's video window as slot 0 and the
        /// status and frame-info handlers, so frame and status events for the running device come
        /// back to this form.
        /// </summary>
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;

        private ColumnHeader columnHeaderScriptType;
        private RadPanel panelLeft;
        private RadGroupBox radGroupBoxDisplay;
        private RadGroupBox radGroupBoxDevice;
        private TextBox textBoxFwVersion;
        private TextBox textBoxMac;
        private ComboBox comboBoxDeviceIp;
        private Label labelDevice;
        private ComboBox comboBoxModelName;
        private Label labelModelName;
        private Button buttonOpenFile;
        private Panel panelBottom;
        private Button buttonClose;
        private Button buttonApply;
        private RadioButton radioButtonAvi;
        private RadioButton radioButtonNoData;
        private TextBox textBoxImageResult;
        private Label labelImageResult;
        private TextBox textBoxLogResult;
        private Label labelLogResult;
        /// <summary>
        /// The set of devices this form works over. Every combo fill and device lookup walks this
        /// list and asks the manager for each MAC.
        /// </summary>
        private List<string> macList;
        private AxXNSSDKWINDOWLib.AxXnsSdkWindow axXnsSdkWindow;
        /// <summary>
        /// The device a run acts on. Many lookups write it through an out parameter (IP selection,
        /// Apply, both SDK callbacks, the timer and close), so it always holds the result of the
        /// latest lookup.
        /// </summary>
        private RemoteDevice _device;
        private ColumnHeader columnHeaderResult;
        private Button buttonImageResultPath;
        private Button buttonBandwidthPath;
        /// <summary>
        /// Ticks every 1000 ms, so each tick counts as one second of dwell time during an estimate
        /// row.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private Label labelBitrate;
        private CheckBox checkBoxDisplay;
        private Label labelFramerate;
        private RadioButton radioButtonJPEG;
        /// <summary>
        /// When checked, Apply also opens the bandwidth file, and every WriteScriptLog call
        /// receives this flag.
        /// </summary>
        private CheckBox checkBoxMakeCSV;

        /// <summary>
        /// InitializeComponent must run first, because the font, translation and resize steps all
        /// touch designer controls.
        /// </summary>
        public ScriptRunner(List<string> macList)
        {
            this.InitializeComponent();
            this.ChangeDpiFont();
            this.TranslateFormLanguage();

            // The resize handler is called directly, with null sender and args, to lay out the
            // panels once before the form is shown; the handler never reads its arguments.
            this.ScriptRunner_Resize(null, null);

            // A failure while setting up the SDK window or filling the model list is shown in a
            // message box, and the form still opens.
            try
            {
                this.axXnsSdkWindow.Initialize(0, 0);
                this.deviceManager.XnsSdkWindow[0] = this.axXnsSdkWindow;
                this.deviceManager.ConnectStatusCallback = this.ConnectStatusCallback;
                this.deviceManager.VideoFrameInfoCallback = this.VideoFrameInfoCallback;

                this.macList = macList;
                // Both output paths start at the same folder under the common documents folder.
                // The text boxes are read-only, so they change only through the folder buttons.
                this.textBoxLogResult.Text = this.textBoxImageResult.Text
                    = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + @"\Fensafen\Fensafen Device Manager";
                // Selecting the first model here raises SelectedIndexChanged, which fills the IP
                // box, which in turn fills the MAC and firmware boxes.
                this.AddComboBoxModelName();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void ChangeDpiFont()
        {
            this.SetDpiControlsFont(this.Controls);
        }

        /// <summary>
        /// Walks the control tree depth-first and gives every control a Segoe UI font with the
        /// form's style, unit and charset, recursing into any control that has children.
        /// </summary>
        public void SetDpiControlsFont(Control.ControlCollection controls)
        {
            foreach (Control ctrl in controls)
            {
                // The size is 96 × 8.25 divided by the screen DPI. At 96 DPI it stays 8.25; at 120
                // DPI it becomes 792 / 120 = 6.6. The point size therefore shrinks as the DPI
                // rises.
                ctrl.Font = new System.Drawing.Font("Segoe UI", (float)(96 * 8.25f) / (this.CreateGraphics().DpiX), this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
                if (ctrl.HasChildren)
                {
                    this.SetDpiControlsFont(ctrl.Controls);
                }
            }
        }

        /// <summary>
        /// Lists each model name once. A device counts only if its VideoSetup lookup succeeds, its
        /// login status is Ok and its protocol is DeviceIpcam2.
        /// </summary>
        private void AddComboBoxModelName()
        {
            if (this.comboBoxModelName.InvokeRequired)
            {
                // Control.Invoke runs this same method again, synchronously, on the thread that
                // owns the control's parent, where InvokeRequired is false.
                DelegateCallbackNoArguments callback = new DelegateCallbackNoArguments(this.AddComboBoxModelName);
                this.comboBoxModelName.Parent.Invoke(callback);
            }
            else
            {
                List<string> modelNameList = new List<string>();
                foreach (string mac in this.macList)
                {
                    RemoteDevice device;

                    if (this.deviceManager.GetDevice(mac, out device, FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success)
                    {
                        // modelNameList mirrors the combo items, so a second device of the same
                        // model is skipped.
                        if (device.LoginStatus.Equals(DeviceLoginStatus.Ok) && !(modelNameList.Contains(device.DeviceName)))
                        {
                            if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2))
                            {
                                modelNameList.Add(device.DeviceName);
                                this.comboBoxModelName.Items.Add(device.DeviceName);
                            }
                        }
                    }
                }

                // With no matching device, nothing is selected, so the IP box, MAC and firmware
                // stay empty.
                if (modelNameList.Count > 0)
                {
                    this.comboBoxModelName.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Replaces the designer captions with translated text. The bitrate and framerate labels
        /// keep a " : " suffix, to which VideoFrameInfoCallback later appends live values.
        /// </summary>
        private void TranslateFormLanguage()
        {
            this.Text = MultilingualOperation.GetTransText("Script Runner");
            this.labelModelName.Text = MultilingualOperation.GetTransText("Model Name");
            this.labelDevice.Text = MultilingualOperation.GetTransText("Device");
            this.checkBoxDisplay.Text = MultilingualOperation.GetTransText("Show Display");
            this.labelBitrate.Text = MultilingualOperation.GetTransText("Received Bitrate") + " : ";
            this.labelFramerate.Text = MultilingualOperation.GetTransText("Received Framerate") + " : ";
            this.labelLogResult.Text = MultilingualOperation.GetTransText("Log Result Path");
            this.labelImageResult.Text = MultilingualOperation.GetTransText("Image Result Path");
            this.radioButtonNoData.Text = MultilingualOperation.GetTransText("No Image");
            this.buttonOpenFile.Text = MultilingualOperation.GetTransText("File Open");
            this.buttonApply.Text = MultilingualOperation.GetTransText("Apply");
            this.buttonClose.Text = MultilingualOperation.GetTransText("Close");
        }

        /// <summary>
        /// The main panel takes the client width less its own X and margins, and the height left
        /// above the bottom panel. The bottom panel is then moved to sit just below it. For
        /// example, a client width of 905 with X = 3 and zero margins gives a width of 902.
        /// </summary>
        private void ScriptRunner_Resize(object sender, EventArgs e)
        {
            this.panelMain.Width = (this.ClientSize.Width - this.panelMain.Margin.Left - this.panelMain.Margin.Right - this.panelMain.Location.X);
            this.panelBottom.Width = (this.ClientSize.Width - this.panelBottom.Margin.Left - this.panelBottom.Margin.Right - this.panelBottom.Location.X);
            this.panelMain.Height = (this.ClientSize.Height - this.panelMain.Location.Y - this.panelBottom.Height - this.panelBottom.Margin.Top - this.panelBottom.Margin.Bottom);
            this.panelBottom.Location = new Point(this.panelBottom.Location.X, this.panelMain.Location.Y + this.panelMain.Height + this.panelMain.Margin.Bottom + this.panelMain.Margin.Top);
        }

        /// <summary>
        /// Right-aligns Close and places Apply one button-plus-margins to its left. With a width of
        /// 893, padding 1, 75-pixel buttons and the default 3-pixel margins, Close goes to 893 − 1
        /// − 81 = 811 and Apply to 811 − 81 = 730.
        /// </summary>
        private void PanelBottomResize(object sender, EventArgs e)
        {
            this.buttonApply.Location = new Point(
                this.panelBottom.Width - this.panelBottom.Padding.Right - this.buttonApply.Width - this.buttonApply.Margin.Left - this.buttonApply.Margin.Right - this.buttonClose.Width - this.buttonClose.Margin.Left - this.buttonClose.Margin.Right,
                this.buttonApply.Location.Y);

            this.buttonClose.Location = new Point(
                this.panelBottom.Width - this.panelBottom.Padding.Right - this.buttonClose.Width - this.buttonClose.Margin.Left - this.buttonClose.Margin.Right,
                this.buttonApply.Location.Y);
        }

        private void PanelMainResize(object sender, EventArgs e)
        {
            // Both side panels get the same width, half of the main panel's inner width less the
            // left panel's side margins, and the same height.
            this.panelLeft.Width = this.panelRight.Width = (this.panelMain.Width - this.panelMain.Padding.Left - this.panelMain.Padding.Right) / 2 - this.panelLeft.Margin.Left - this.panelLeft.Margin.Right;
            this.panelLeft.Height = this.panelRight.Height = (this.panelMain.Height - this.panelMain.Padding.Top - this.panelMain.Padding.Bottom) - this.panelLeft.Margin.Left - this.panelLeft.Margin.Right;
            // The right panel starts just after the left panel's right edge and margins, so the
            // two halves never overlap.
            this.panelRight.Location = new Point(this.panelLeft.Location.X + this.panelLeft.Width + this.panelLeft.Margin.Right + this.panelRight.Margin.Left, this.panelRight.Location.Y);
        }

        private void PanelLeftResize(object sender, EventArgs e)
        {
            // Both group boxes stretch to the left panel's width. The display box also takes all
            // the height below its top edge.
            this.radGroupBoxDevice.Width = panelLeft.Width - this.radGroupBoxDevice.Location.X - this.panelLeft.Padding.Left - this.panelLeft.Padding.Right - this.radGroupBoxDevice.Margin.Left - this.radGroupBoxDevice.Margin.Right - this.radGroupBoxDevice.Padding.Left - radGroupBoxDevice.Padding.Right;
            
            this.radGroupBoxDisplay.Width = panelLeft.Width - this.radGroupBoxDisplay.Location.X - this.panelLeft.Padding.Left - this.panelLeft.Padding.Right - this.radGroupBoxDisplay.Margin.Left - this.radGroupBoxDisplay.Margin.Right - this.radGroupBoxDisplay.Padding.Left - radGroupBoxDisplay.Padding.Right;
            
            this.radGroupBoxDisplay.Height = this.panelLeft.Height - this.panelLeft.Margin.Top - this.panelLeft.Margin.Bottom - this.panelLeft.Padding.Top - this.panelLeft.Padding.Bottom - this.radGroupBoxDisplay.Location.Y - this.radGroupBoxDisplay.Margin.Top - this.radGroupBoxDisplay.Margin.Bottom;
        }

        private void RadGroupBoxDisplayResize(object sender, EventArgs e)
        {
            // The video window fills the display group box below its labels and checkbox.
            this.axXnsSdkWindow.Width = this.radGroupBoxDisplay.Width - this.axXnsSdkWindow.Location.X - this.axXnsSdkWindow.Margin.Left - this.axXnsSdkWindow.Margin.Right;
            this.axXnsSdkWindow.Height = this.radGroupBoxDisplay.Height - this.axXnsSdkWindow.Location.Y - this.axXnsSdkWindow.Margin.Top - this.axXnsSdkWindow.Margin.Bottom - this.axXnsSdkWindow.Padding.Top - this.axXnsSdkWindow.Padding.Bottom;
        }

        private void PanelRightResize(object sender, EventArgs e)
        {
            // The script list fills the right panel below the File Open button.
            this.listViewScript.Height = this.panelRight.Height - this.panelRight.Margin.Top - this.panelRight.Margin.Bottom - this.panelRight.Padding.Top - this.panelRight.Padding.Bottom - this.listViewScript.Location.Y;
            this.listViewScript.Width = this.panelRight.Width - this.panelRight.Margin.Left - this.panelRight.Margin.Right - this.panelRight.Padding.Left - this.panelRight.Padding.Right - this.listViewScript.Location.X - this.listViewScript.Margin.Left - this.listViewScript.Margin.Right;
        }

        private void ListViewScriptResize(object sender, EventArgs e)
        {
            // Columns 2 (Action) and 5 (Result) share the width left after column 1 (No). Columns
            // 0, 3 (CGI) and 4 (ScriptType) are 0 wide in the designer, so they hold data but stay
            // hidden. A 437-wide list with a 30-wide No column gives 203 each.
            this.listViewScript.Columns[5].Width = this.listViewScript.Columns[2].Width = (this.listViewScript.Width - this.listViewScript.Columns[1].Width) / 2;
        }

        /// <summary>
        /// The last model name whose change was accepted. It is restored when the user declines a
        /// model change.
        /// </summary>
        string prevModelName = "";
        /// <summary>
        /// Restores the previous model without running the change handler again. That keeps the
        /// confirmation from reappearing and keeps the loaded script from being cleared.
        /// </summary>
        private void SelectPrevModelName()
        {
            if (this.comboBoxModelName.InvokeRequired)
            {
                DelegateCallbackNoArguments callback = new DelegateCallbackNoArguments(this.SelectPrevModelName);
                this.comboBoxModelName.Parent.Invoke(callback);
            }
            else
            {
                this.comboBoxModelName.SelectedIndexChanged -= this.ComboBoxModelNameSelectedIndexChanged;
                // FindStringExact returns -1 when the name is not in the list, for example on the
                // first refusal while prevModelName is still empty; -1 clears the selection.
                this.comboBoxModelName.SelectedIndex = this.comboBoxModelName.FindStringExact(prevModelName);
                this.comboBoxModelName.SelectedIndexChanged += this.ComboBoxModelNameSelectedIndexChanged;
            }
        }

        /// <summary>
        /// Set by EstimateScriptSplitter from an estimate row's "profile,dwell" text and read when
        /// media opens and on each timer tick.
        /// </summary>
        int currentProfileNumber = 0;
        int currentDwellTime = 0;
        /// <summary>
        /// Counts timer ticks since media opened for the current estimate row. It is reset to 0
        /// just before the timer starts.
        /// </summary>
        private int timerCount;
        /// <summary>
        /// Requests a single snapshot. It is set when media opens with JPEG chosen, and cleared
        /// after the next frame callback saves the image.
        /// </summary>
        private bool bJpeg;
        /// <summary>
        /// Both InvokeRequired checks marshal the whole handler to the UI thread before anything is
        /// read. Changing the model drops the loaded script and refills the IP box from the MAC
        /// list.
        /// </summary>
        private void ComboBoxModelNameSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxDeviceIp.InvokeRequired)
            {
                DelegateCallback2ObjectAndEventArgs callback = new DelegateCallback2ObjectAndEventArgs(this.ComboBoxModelNameSelectedIndexChanged);
                this.comboBoxDeviceIp.Parent.Invoke(callback, new object[] { sender, e });
            }
            else if (this.listViewScript.InvokeRequired)
            {
                DelegateCallback2ObjectAndEventArgs callback = new DelegateCallback2ObjectAndEventArgs(this.ComboBoxModelNameSelectedIndexChanged);
                this.listViewScript.Parent.Invoke(callback, new object[] { sender, e });
            }
            else
            {
                if (listViewScript.Items.Count > 0)
                {
                    // Any answer other than Yes, including closing the box, counts as refusal and
                    // puts the old model back.
                    if (!DialogResult.Yes.Equals(MessageBox.Show(MultilingualOperation.GetTransText("Current file will be closed when you change model name.") + " " + MultilingualOperation.GetTransText("Do you want to keep going?"),
                        MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo)))
                    {
                        SelectPrevModelName();

                        return;
                    }
                }

                if (this.comboBoxModelName.SelectedItem != null)
                {
                    // Stored before the list is cleared, so a later refusal can return to this
                    // model.
                    prevModelName = this.comboBoxModelName.SelectedItem.ToString();
                }

                this.listViewScript.Items.Clear();
                this.comboBoxDeviceIp.Items.Clear();
                foreach (string mac in this.macList)
                {
                    RemoteDevice device;
                    // This lookup uses FormType.All, unlike the VideoSetup lookup that built the
                    // model list.
                    IDeviceFunction.FunctionErrorCode result = this.deviceManager.GetDevice(mac, out device, FormType.All);

                    if (this.comboBoxModelName.SelectedItem != null && result.Equals(IDeviceFunction.FunctionErrorCode.Success))
                    {
                        // A device is listed only if it is still logged in and its DeviceName
                        // equals the selected model exactly.
                        if (device.LoginStatus.Equals(DeviceLoginStatus.Ok) && device.DeviceName.Equals(this.comboBoxModelName.SelectedItem.ToString()))
                        {
                            this.comboBoxDeviceIp.Items.Add(device.Network.IPAddress);
                        }
                    }
                }

                if (this.comboBoxDeviceIp.Items.Count > 0)
                {
                    // Selecting the first IP raises the IP handler, which sets _device and the MAC
                    // and firmware boxes.
                    this.comboBoxDeviceIp.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Walks the MAC list until a device's IP equals the selected IP. Each lookup writes
        /// _device, so on a match _device is that device. If nothing matches, _device holds the
        /// last device looked up and the MAC and firmware boxes keep their old text.
        /// </summary>
        private void ComboBoxDeviceIpSelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (string mac in this.macList)
            {
                if (this.comboBoxDeviceIp.SelectedItem != null && this.deviceManager.GetDevice(mac, out this._device, FormType.All) == IDeviceFunction.FunctionErrorCode.Success)
                {
                    if (this.comboBoxDeviceIp.SelectedItem.ToString().Equals(this._device.Network.IPAddress))
                    {
                        this.textBoxMac.Text = this._device.MacAddress;
                        this.textBoxFwVersion.Text = this._device.FirmwareVersion;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Apply is disabled and the list cleared before the file dialog opens. A cancelled dialog
        /// or a refused warning therefore leaves an empty list with Apply disabled. Checks run only
        /// when a model is selected: a different model name asks first, and only a matching model
        /// then has its firmware compared with the firmware box.
        /// </summary>
        private void ButtonOpenFileClick(object sender, EventArgs e)
        {
            this.buttonApply.Enabled = false;
            this.listViewScript.Items.Clear();
            ScriptManager scriptManager = FileScriptEditor.Instance.OpenFile();
            if (scriptManager != null)
            {
                if (this.comboBoxModelName.SelectedItem != null)
                {
                    if (!scriptManager.ModelName.Equals(this.comboBoxModelName.SelectedItem.ToString()))
                    {
                        if (!DialogResult.Yes.Equals(MessageBox.Show(
                            MultilingualOperation.GetTransText("The model name is different to selected one.") + " " + MultilingualOperation.GetTransText("Do you want to keep going?"),
                            MultilingualOperation.GetTransText("Warning"),
                            MessageBoxButtons.YesNo)))
                        {
                            return;
                        }
                    }
                }

                if (this.comboBoxModelName.SelectedItem != null)
                {
                    if (scriptManager.ModelName.Equals(this.comboBoxModelName.SelectedItem.ToString()))
                    {
                        if (!scriptManager.FwVersion.Equals(this.textBoxFwVersion.Text))
                        {
                            if (!DialogResult.Yes.Equals(MessageBox.Show(
                                MultilingualOperation.GetTransText("The fw version is different to selected one.") + " " + MultilingualOperation.GetTransText("Do you want to keep going?"),
                                MultilingualOperation.GetTransText("Warning"),
                                MessageBoxButtons.YesNo)))
                            {
                                return;
                            }
                        }
                    }
                }

                foreach (Script script in scriptManager.List)
                {
                    this.AddListViewItem(script.Conditon, script.Cgi, script.Type);
                }
            }

            // Apply is enabled only when at least one row was loaded.
            if (listViewScript.Items.Count > 0)
            {
                this.buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// A new ListViewItem already has sub-item 0, its own empty text. The five named sub-items
        /// that follow line up with columns 1 to 5, and their names let other methods find them
        /// with SubItems["Result"] and similar. The number is the row count plus one, so the third
        /// row added gets "3". An empty Result marks the row as not yet run.
        /// </summary>
        private void AddListViewItem(string condition, string cgi, string type)
        {
            ListViewItem item = new ListViewItem();
            item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "No", Text = (listViewScript.Items.Count + 1).ToString() });
            item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Action", Text = condition });
            item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "CGI", Text = cgi });
            item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "ScriptType", Text = type });
            item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Result", Text = "" });
            this.listViewScript.Items.Add(item);
        }

        private void ButtonBandwidthPathClick(object sender, EventArgs e)
        {
            this.MakeDirectoryPath(this.textBoxLogResult);
        }

        /// <summary>
        /// The dialog opens at the current path. Only OK copies the chosen folder into the text
        /// box; cancelling leaves it unchanged.
        /// </summary>
        private void MakeDirectoryPath(TextBox path)
        {
            using (FolderBrowserDialog fileSelect = new FolderBrowserDialog())
            {
                fileSelect.SelectedPath = path.Text;
                if (fileSelect.ShowDialog() == DialogResult.OK)
                {
                    path.Text = fileSelect.SelectedPath;
                    return;
                }
            }
        }

        private void ButtonImageResultPathClick(object sender, EventArgs e)
        {
            this.MakeDirectoryPath(this.textBoxImageResult);
        }

        private void ButtonCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Locks the model and IP boxes, Apply, the output choice and both path buttons while a run
        /// is in progress. Close, Show Display and Make CSV are not touched. ReadListViewItem turns
        /// them back on once the last row has a result.
        /// </summary>
        private void ChangeControlActivation(bool bEnable)
        {
            this.comboBoxModelName.Enabled = this.buttonApply.Enabled = this.comboBoxDeviceIp.Enabled = bEnable;
            this.radioButtonJPEG.Enabled = this.radioButtonNoData.Enabled = this.radioButtonAvi.Enabled = bEnable;
            this.buttonOpenFile.Enabled = this.buttonBandwidthPath.Enabled = this.buttonImageResultPath.Enabled = bEnable;
        }

        /// <summary>
        /// Runs only with rows loaded. The device is found again from the MAC text box, and if that
        /// lookup fails nothing happens.
        /// </summary>
        private void ButtonApplyClick(object sender, EventArgs e)
        {
            if (listViewScript.Items.Count > 0)
            {
                if (IDeviceFunction.FunctionErrorCode.Success.Equals(this.deviceManager.GetDevice(this.textBoxMac.Text, out this._device, FormType.All)))
                {
                    // CreateDevice is called with this device's ID before the controls are locked,
                    // the log files are made and the first row is read.
                    this.deviceManager.XnsSdkDevice.CreateDevice(this._device.DeviceID);
                    ChangeControlActivation(false);
                    // The script log is created in the log folder under this device's name and IP.
                    // Every later WriteScriptLog call writes to it.
                    LogManagerSingleton.Instance.MakeScriptFile(this._device.DeviceName, this._device.Network.IPAddress, this.textBoxLogResult.Text);

                    if (checkBoxMakeCSV.Checked)
                    {
                        LogManagerSingleton.Instance.MakeScriptFileForBandwidth(
                            this._device.DeviceName,
                            this._device.Network.IPAddress,
                            this.textBoxLogResult.Text
                        );
                    }

                    this.ReadListViewItem();
                }
            }
        }

        /// <summary>
        /// Performs one step of the run. It finds the first row whose Result is empty, stores its
        /// index in curretIndex and starts the device request for it. The step ends there, and the
        /// callback or timer resumes the run. When every row already has a result, the loop reaches
        /// the last row and unlocks the controls.
        /// </summary>
        private void ReadListViewItem()
        {
            if (this.listViewScript.InvokeRequired)
            {
                DelegateCallbackNoArguments callback = new DelegateCallbackNoArguments(this.ReadListViewItem);
                this.listViewScript.Parent.Invoke(callback);
            }
            else if (this.buttonApply.InvokeRequired)
            {
                DelegateCallbackNoArguments callback = new DelegateCallbackNoArguments(this.ReadListViewItem);
                this.buttonApply.Parent.Invoke(callback);
            }
            else
            {
                // Waits one second before each row, on the thread that runs this code. After the
                // Invoke above, that is the UI thread, so the form does not respond during the
                // pause.
                Thread.Sleep(1000);

                foreach (ListViewItem item in this.listViewScript.Items)
                {
                    if (item.SubItems["Result"] != null && item.SubItems["Result"].Text.Equals(""))
                    {
                        // VideoFrameInfoCallback reads this index to tag per-frame logs with the
                        // current row.
                        curretIndex = item.Index;
                        // Script types are stored as the text of ScriptType enum names, so the
                        // check compares strings. Every type other than EstimateProfile is sent as
                        // a CGI command.
                        if (item.SubItems["ScriptType"] != null && item.SubItems["ScriptType"].Text.Equals(ScriptType.EstimateProfile.ToString()) == false)
                        {
                            DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateCommandLine);
                            if (item.SubItems["CGI"] != null)
                            {
                                // UpdateCommandLine is passed as the reply handler. It fills this
                                // row's Result and calls ReadListViewItem again, so the run moves
                                // forward one row per reply.
                                this._device.SetCommandLine(item.SubItems["CGI"].Text, callback);
                            }
                            break;
                        }
                        else
                        {
                            // An estimate row with no CGI text ends this pass without sending
                            // anything or setting a result.
                            if(item.SubItems["CGI"] == null || item.SubItems["CGI"].Text.Equals(""))
                            {
                                break;
                            }
                            else
                            {
                                if(EstimateScriptSplitter(item))
                                {
                                    DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGetVideoInfo);
                                    // UpdateGetVideoInfo is passed as the reply handler. It opens
                                    // media for this row when the reply says "Success".
                                    this._device.GetProfilePolicy(currentProfileNumber, 0, callback);
                                    break;
                                }
                                else
                                {
                                    // A row that is not "profile,dwell" fails, and the run goes on
                                    // with the next row, as after a refused command.
                                    this.UpdateListViewResult("Fail", item.Index);
                                    this.ReadListViewItem();
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only a row that already has a result reaches this branch. The loop stops
                        // at the first pending row, so reaching the last row here means every row
                        // is done.
                        if ((item.Index + 1) == this.listViewScript.Items.Count)
                        {
                            this.ChangeControlActivation(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses the estimate row's CGI text as "profile,dwell". For example "2,30" runs profile 2
        /// for 30 timer ticks. Returns true on success and false for any other shape, such as "2",
        /// "2,30,5" or "a,30". TryParse writes its out field even when it fails, so a field may
        /// already be overwritten when false is returned.
        /// </summary>
        private bool EstimateScriptSplitter(ListViewItem item)
        {
            if (item.SubItems["CGI"] != null)
            {
                // Splits on every comma, like string.Split. "2,30," gives three parts and is
                // rejected. int.TryParse accepts surrounding spaces, so "2, 30" still parses.
                string[] splits = Regex.Split(item.SubItems["CGI"].Text, ",");
                if(splits.Length == 2)
                {
                    if(int.TryParse(splits[0], out currentProfileNumber) && int.TryParse(splits[1], out currentDwellTime))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        //start - estimate data list
        private ScriptResultList estimateList;

        /// <summary>
        /// The index of the row the run is currently on, set by ReadListViewItem.
        /// </summary>
        private int curretIndex;

        //end
        private void UpdateListViewResult(string result, int index)
        {
            // Writes a result into the row at a given index rather than the first pending row, and
            // logs the row's No, Action and ScriptType with that result. Estimate rows that fail
            // use it.
            if (this.listViewScript.InvokeRequired)
            {
                DelegateCallback2StringAndInt callback = new DelegateCallback2StringAndInt(this.UpdateListViewResult);
                this.listViewScript.Parent.Invoke(callback, new object[] { result, index });
            }
            else
            {
                if (this.listViewScript.Items.Count >= index)
                {
                    ListViewItem item = this.listViewScript.Items[index];
                    if (item.SubItems["Result"] != null)
                    {
                        item.SubItems["Result"].Text = result;
                    }

                    if (item.SubItems["No"] != null && item.SubItems["Action"] != null && item.SubItems["ScriptType"] != null)
                    {
                        LogManagerSingleton.Instance.WriteScriptLog(item.SubItems["No"].Text, item.SubItems["Action"].Text, item.SubItems["ScriptType"].Text, result, checkBoxMakeCSV.Checked);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the result into the first row whose Result is empty and logs it. For
        /// "Disconnect", the loop returns as soon as it meets any row that is not an estimate row,
        /// even one already done. For rows [command done, estimate pending], the disconnect is not
        /// recorded.
        /// </summary>
        private void UpdateListViewResult(string result)
        {
            if (this.listViewScript.InvokeRequired)
            {
                DelegateCallbackString callback = new DelegateCallbackString(this.UpdateListViewResult);
                this.listViewScript.Parent.Invoke(callback, new object[] { result });
            }
            else
            {
                foreach (ListViewItem item in this.listViewScript.Items)
                {
                    if(result.Equals("Disconnect") && item.SubItems["ScriptType"] != null && item.SubItems["ScriptType"].Text.Equals(ScriptType.EstimateProfile.ToString()) == false)
                    {
                        return;
                    }
                    if (item.SubItems["Result"] != null && item.SubItems["Result"].Text.Equals(""))
                    {
                        item.SubItems["Result"].Text = result;

                        if (item.SubItems["No"] != null && item.SubItems["Action"] != null && item.SubItems["ScriptType"] != null)
                        {
                            LogManagerSingleton.Instance.WriteScriptLog(item.SubItems["No"].Text, item.SubItems["Action"].Text, item.SubItems["ScriptType"].Text, result,  checkBoxMakeCSV.Checked);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reply handler for command rows. The device and arg parameters are not used; the reply
        /// text becomes the first pending row's result before the next step runs.
        /// </summary>
        public void UpdateCommandLine(RemoteDevice device, string resultMessage, object arg)
        {
            this.UpdateListViewResult(resultMessage);

            this.ReadListViewItem();
        }


        /// <summary>
        /// Reply handler for the profile policy request. Only a "Success" reply goes on; any other
        /// reply leaves the row pending and sends nothing further.
        /// </summary>
        public void UpdateGetVideoInfo(RemoteDevice device, string resultMessage, object arg)
        {
            if(this.listViewScript.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGetVideoInfo);
                this.listViewScript.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    foreach (ListViewItem item in this.listViewScript.Items)
                    {
                        if (item.SubItems["Result"] != null && item.SubItems["Result"].Text.Equals("") && item.SubItems["ScriptType"] != null && item.SubItems["ScriptType"].Text.Equals(ScriptType.EstimateProfile.ToString()))
                        {
                            // Estimates the recording size as bitrate × 1024 × dwell × 1.1. A
                            // bitrate of 2048 with a dwell of 30 gives 2048 × 1024 × 30 × 11 / 10
                            // = 69,206,016.
                            ulong mediaSize = (ulong)(device.ProfileData.Bitrate * 1024L * currentDwellTime * 11L) / 10UL;

                            // Disk space is checked only when AVI output is chosen. On too little
                            // space the method returns, leaving the row pending and the controls
                            // locked.
                            if (this.radioButtonAvi.Checked && SystemManager.DiskAvailable(textBoxImageResult.Text, mediaSize) == false)
                            {
                                MessageBox.Show(
                                    MultilingualOperation.GetTransText("Available disk space is not efficient.") + " " +
                                    MultilingualOperation.GetTransText("Please check your hdd space."),
                                    MultilingualOperation.GetTransText("warning"));
                                return;
                            }

                            this._device.XnsConnectSync(ConnectType.Connect);
                            // The control ID is the script's profile number minus one, so "2,30"
                            // selects control 1.
                            this._device.ControlID = currentProfileNumber - 1;
                            int index;
                            // The device is fetched again by ID to get the manager index that the
                            // window calls need. The same call refreshes _device.
                            if (this.deviceManager.GetDeviceByID(this._device.DeviceID, out index, out this._device) == IDeviceFunction.FunctionErrorCode.Success)
                            {
                                if(item.SubItems["No"] != null)
                                {
                                    // The path is built from the row's number, so each estimate
                                    // row gets its own file name.
                                    string currentFilePath = GetCurrentFilePath(item.SubItems["No"].Text);
                                    this.estimateList = new ScriptResultList();
                                    this._device.XnsWindowOpenMedia(index, 0, this.checkBoxDisplay.Checked, this.radioButtonAvi.Checked, currentFilePath);
                                    // With JPEG chosen, the next frame callback saves one snapshot
                                    // and clears the flag.
                                    if (this.radioButtonJPEG.Checked)
                                    {
                                        this.bJpeg = true;
                                    }
                                    // The count is reset before start, so dwell and warm-up are
                                    // measured from this row's media opening.
                                    this.timerCount = 0;
                                    this.timer1.Start();
                                    return;
                                }
                                break;
                            }
                            else
                            {
                                // A failed lookup marks this row Fail and returns without reading
                                // the next row.
                                this.UpdateListViewResult("Fail", item.Index);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds "&lt;image folder&gt;\&lt;model&gt;_&lt;ip&gt;_&lt;No&gt;_&lt;time&gt;" with no
        /// extension; the snapshot code adds ".jpg". It returns an empty string when either combo
        /// has no selection.
        /// </summary>
        private string GetCurrentFilePath(string index)
        {
            string filePath = String.Empty;
            if (this.comboBoxModelName.SelectedItem != null && this.comboBoxDeviceIp.SelectedItem != null)
            {
                filePath = this.textBoxImageResult.Text + @"\" + this.comboBoxModelName.SelectedItem.ToString()
                                    + "_" + this.comboBoxDeviceIp.SelectedItem.ToString() + "_" + index + "_"
                                    + TimeUtility.Instance.GetCurrentTime();
            }
            return filePath;
        }

        /// <summary>
        /// Looks up the device by the event's ID, which also replaces _device. The lookup result is
        /// not checked. Any status other than 1 is written as "Disconnect", subject to the rule in
        /// UpdateListViewResult(string).
        /// </summary>
        public void ConnectStatusCallback(AxXNSSDKDEVICELib._DXnsSdkDeviceEvents_OnDeviceStatusChangedEvent e)
        {
            int index;
            this.deviceManager.GetDeviceByID(e.nDeviceID, out index, out this._device);

            if (!e.nDeviceStatus.Equals(1))
            {
                this.UpdateListViewResult("Disconnect");
            }
        }

        /// <summary>
        /// Marshals to the UI thread with this.Invoke, then shows the received bitrate and fps.
        /// During an estimate row it also stores each frame's values and writes a per-frame log
        /// line.
        /// </summary>
        public void VideoFrameInfoCallback(AxXNSSDKDEVICELib._DXnsSdkDeviceEvents_OnVideoFrameInfoReceivedEvent e)
        {
            if (this.labelBitrate.InvokeRequired || this.labelFramerate.InvokeRequired)
            {
                DelegateCallbackVideoFrameInfoReceivedEvent callback = new DelegateCallbackVideoFrameInfoReceivedEvent(this.VideoFrameInfoCallback);
                this.Invoke(callback, new object[] { e });
            }
            else
            {
                try
                {
                    this.labelBitrate.Text = MultilingualOperation.GetTransText("Received Bitrate") + " : " + e.nKbps.ToString() + "kbps";
                    this.labelFramerate.Text = MultilingualOperation.GetTransText("Received FPS") + " : " + e.nFps.ToString();

                    // Frames count only once timerCount is above 1, so with 1000 ms ticks the
                    // frames from the first two seconds after media opens are left out of the
                    // min/max/avg.
                    if (this.listViewScript.Items.Count >= curretIndex && this.timerCount > 1) // exclude first 
                    {
                        estimateList.Add(e.nFps, e.nKbps);
                        string currentStatus = "FPS:" + e.nFps + " Bitrate:" + e.nKbps;
                        ListViewItem item = this.listViewScript.Items[curretIndex];
                        if (item.SubItems["No"] != null && item.SubItems["Action"] != null)
                        {
                            // Per-frame lines are logged with the Estimating type, separate from
                            // the row's own EstimateProfile type.
                            LogManagerSingleton.Instance.WriteScriptLog(item.SubItems["No"].Text, item.SubItems["Action"].Text, ScriptType.Estimating.ToString(), currentStatus, checkBoxMakeCSV.Checked);
                        }
                    }

                    this.Invalidate(false);
                    // The snapshot goes to the first pending estimate row's path. The flag is then
                    // cleared, so each estimate row saves at most one image.
                    if (this.bJpeg)
                    {
                        foreach (ListViewItem item in this.listViewScript.Items)
                        {
                            if (item.SubItems["Result"] != null && item.SubItems["Result"].Text.Equals("") && item.SubItems["ScriptType"] != null
                                && item.SubItems["ScriptType"].Text.Equals(ScriptType.EstimateProfile.ToString()))
                            {
                                if (item.SubItems["No"] != null)
                                {
                                    this._device.XnsWindowSaveSnapshot(GetCurrentFilePath(item.SubItems["No"].Text) + ".jpg", 0);
                                }
                                break;
                            }
                        }
                        this.bJpeg = false;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions in this handler are written to trace output and are not shown to
                    // the user.
                    Trace.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Only looks up _device again by its ID. The checkbox value itself is read when media is
        /// next opened, so a change affects the next estimate row.
        /// </summary>
        private void checkBoxDisplay_CheckStateChanged(object sender, EventArgs e)
        {
            if (this._device != null)
            {
                int index;
                this.deviceManager.GetDeviceByID(this._device.DeviceID, out index, out this._device);
            }
        }

        /// <summary>
        /// Cleanup runs only when the user closes the form. It disconnects the current device
        /// through the manager and stops the timer.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.DisConectDevice();
                this.timer1.Stop();
            }
        }

        /// <summary>
        /// Disconnects by the manager index found from _device's ID. Nothing happens if there is no
        /// device or the lookup fails.
        /// </summary>
        private void DisConectDevice()
        {
            if (this._device != null)
            {
                int index;
                if (IDeviceFunction.FunctionErrorCode.Success.Equals(this.deviceManager.GetDeviceByID(this._device.DeviceID, out index, out this._device)))
                {
                    this.deviceManager.Disconnect(index);
                }
            }
        }

        /// <summary>
        /// Ends the estimate row once timerCount exceeds dwell + 2. For "2,30", the timer stops on
        /// the 33rd tick, about 33 seconds after media opened. Media is then closed, the device
        /// disconnected, the summary written to the first pending row, and the run moves on.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timerCount++;
            if (currentDwellTime + 2 < this.timerCount)
            {
                this.timer1.Stop();
                int index;
                if (this._device != null)
                {
                    if (IDeviceFunction.FunctionErrorCode.Success.Equals(this.deviceManager.GetDeviceByID(this._device.DeviceID, out index, out this._device)))
                    {
                        this._device.XnsWindowCloseMedia(index, 0, this.radioButtonAvi.Checked);
                        this._device.XnsDisconnect();
                    }
                }
                //save average values of device estimate into list
                int fpsMin, fpsMax, fpsAvg, kbpsMin, kbpsMax, kbpsAvg;
                // Reduces the collected frames to min, max and average values. The result reads
                // like "(Min/Max/Avg)FPS:28/30/29 Bitrate:1900/2100/2000".
                this.estimateList.GetResultData(out fpsMin, out fpsMax, out fpsAvg, out kbpsMin, out kbpsMax, out kbpsAvg);
                string currentStatus = "(Min/Max/Avg)FPS:" + fpsMin + "/" + fpsMax+"/" + fpsAvg + " Bitrate:" + kbpsMin + "/" + kbpsMax + "/" + kbpsAvg;
                UpdateListViewResult(currentStatus);
                // The next row is read only while a device is held. The lookup above can leave
                // _device null, and then the run stops here.
                if (this._device != null)
                {
                    ReadListViewItem();
                }
            }
        }


        /// <summary>
        /// timer1 was created with this components container, so disposing the container also
        /// disposes the timer.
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
        /// Builds the layout and wires every resize, click and selection handler. It sets Apply
        /// disabled, No Image selected, AVI hidden, both path boxes read-only, the timer to 1000
        /// ms, and the first, CGI and ScriptType columns to width 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptRunner));
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelLeft = new Telerik.WinControls.UI.RadPanel();
            this.radGroupBoxDisplay = new Telerik.WinControls.UI.RadGroupBox();
            this.labelFramerate = new System.Windows.Forms.Label();
            this.labelBitrate = new System.Windows.Forms.Label();
            this.checkBoxDisplay = new System.Windows.Forms.CheckBox();
            this.axXnsSdkWindow = new AxXNSSDKWINDOWLib.AxXnsSdkWindow();
            this.radGroupBoxDevice = new Telerik.WinControls.UI.RadGroupBox();
            this.textBoxFwVersion = new System.Windows.Forms.TextBox();
            this.textBoxMac = new System.Windows.Forms.TextBox();
            this.comboBoxDeviceIp = new System.Windows.Forms.ComboBox();
            this.labelDevice = new System.Windows.Forms.Label();
            this.comboBoxModelName = new System.Windows.Forms.ComboBox();
            this.labelModelName = new System.Windows.Forms.Label();
            this.panelRight = new System.Windows.Forms.Panel();
            this.buttonOpenFile = new System.Windows.Forms.Button();
            this.listViewScript = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderNo = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderCondition = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderCGI = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderScriptType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderResult = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.radioButtonJPEG = new System.Windows.Forms.RadioButton();
            this.buttonImageResultPath = new System.Windows.Forms.Button();
            this.buttonBandwidthPath = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.radioButtonAvi = new System.Windows.Forms.RadioButton();
            this.radioButtonNoData = new System.Windows.Forms.RadioButton();
            this.textBoxImageResult = new System.Windows.Forms.TextBox();
            this.labelImageResult = new System.Windows.Forms.Label();
            this.textBoxLogResult = new System.Windows.Forms.TextBox();
            this.labelLogResult = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.checkBoxMakeCSV = new System.Windows.Forms.CheckBox();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axXnsSdkWindow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDevice)).BeginInit();
            this.panelRight.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.Control;
            this.panelMain.Controls.Add(this.panelLeft);
            this.panelMain.Controls.Add(this.panelRight);
            this.panelMain.Location = new System.Drawing.Point(3, 2);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(899, 517);
            this.panelMain.TabIndex = 5;
            this.panelMain.Resize += new System.EventHandler(this.PanelMainResize);
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelLeft.Controls.Add(this.radGroupBoxDisplay);
            this.panelLeft.Controls.Add(this.radGroupBoxDevice);
            this.panelLeft.Location = new System.Drawing.Point(6, 6);
            this.panelLeft.Name = "panelLeft";
            // 
            // 
            // 
            this.panelLeft.RootElement.AccessibleDescription = null;
            this.panelLeft.RootElement.AccessibleName = null;
            this.panelLeft.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 200, 100);
            this.panelLeft.Size = new System.Drawing.Size(436, 501);
            this.panelLeft.TabIndex = 4;
            this.panelLeft.Resize += new System.EventHandler(this.PanelLeftResize);
            // 
            // radGroupBoxDisplay
            // 
            this.radGroupBoxDisplay.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxDisplay.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radGroupBoxDisplay.Controls.Add(this.labelFramerate);
            this.radGroupBoxDisplay.Controls.Add(this.labelBitrate);
            this.radGroupBoxDisplay.Controls.Add(this.checkBoxDisplay);
            this.radGroupBoxDisplay.Controls.Add(this.axXnsSdkWindow);
            this.radGroupBoxDisplay.HeaderText = "";
            this.radGroupBoxDisplay.Location = new System.Drawing.Point(6, 79);
            this.radGroupBoxDisplay.Margin = new System.Windows.Forms.Padding(0);
            this.radGroupBoxDisplay.Name = "radGroupBoxDisplay";
            // 
            // 
            // 
            this.radGroupBoxDisplay.RootElement.AccessibleDescription = null;
            this.radGroupBoxDisplay.RootElement.AccessibleName = null;
            this.radGroupBoxDisplay.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 200, 100);
            this.radGroupBoxDisplay.Size = new System.Drawing.Size(418, 418);
            this.radGroupBoxDisplay.TabIndex = 58;
            this.radGroupBoxDisplay.Resize += new System.EventHandler(this.RadGroupBoxDisplayResize);
            // 
            // labelFramerate
            // 
            this.labelFramerate.AutoSize = true;
            this.labelFramerate.Location = new System.Drawing.Point(203, 32);
            this.labelFramerate.Name = "labelFramerate";
            this.labelFramerate.Size = new System.Drawing.Size(115, 13);
            this.labelFramerate.TabIndex = 62;
            this.labelFramerate.Text = "Received Framerate : ";
            // 
            // labelBitrate
            // 
            this.labelBitrate.AutoSize = true;
            this.labelBitrate.Location = new System.Drawing.Point(5, 32);
            this.labelBitrate.Name = "labelBitrate";
            this.labelBitrate.Size = new System.Drawing.Size(98, 13);
            this.labelBitrate.TabIndex = 61;
            this.labelBitrate.Text = "Received Bitrate : ";
            // 
            // checkBoxDisplay
            // 
            this.checkBoxDisplay.AutoSize = true;
            this.checkBoxDisplay.Checked = true;
            this.checkBoxDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDisplay.Location = new System.Drawing.Point(4, 6);
            this.checkBoxDisplay.Name = "checkBoxDisplay";
            this.checkBoxDisplay.Size = new System.Drawing.Size(95, 17);
            this.checkBoxDisplay.TabIndex = 60;
            this.checkBoxDisplay.Text = "Show Display";
            this.checkBoxDisplay.UseVisualStyleBackColor = true;
            this.checkBoxDisplay.CheckedChanged += new System.EventHandler(this.checkBoxDisplay_CheckStateChanged);
            // 
            // axXnsSdkWindow
            // 
            this.axXnsSdkWindow.Enabled = true;
            this.axXnsSdkWindow.Location = new System.Drawing.Point(5, 52);
            this.axXnsSdkWindow.Margin = new System.Windows.Forms.Padding(2);
            this.axXnsSdkWindow.Name = "axXnsSdkWindow";
            this.axXnsSdkWindow.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axXnsSdkWindow.OcxState")));
            this.axXnsSdkWindow.Size = new System.Drawing.Size(410, 363);
            this.axXnsSdkWindow.TabIndex = 22;
            // 
            // radGroupBoxDevice
            // 
            this.radGroupBoxDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxDevice.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radGroupBoxDevice.Controls.Add(this.textBoxFwVersion);
            this.radGroupBoxDevice.Controls.Add(this.textBoxMac);
            this.radGroupBoxDevice.Controls.Add(this.comboBoxDeviceIp);
            this.radGroupBoxDevice.Controls.Add(this.labelDevice);
            this.radGroupBoxDevice.Controls.Add(this.comboBoxModelName);
            this.radGroupBoxDevice.Controls.Add(this.labelModelName);
            this.radGroupBoxDevice.HeaderText = "";
            this.radGroupBoxDevice.Location = new System.Drawing.Point(6, 6);
            this.radGroupBoxDevice.Margin = new System.Windows.Forms.Padding(0);
            this.radGroupBoxDevice.Name = "radGroupBoxDevice";
            // 
            // 
            // 
            this.radGroupBoxDevice.RootElement.AccessibleDescription = null;
            this.radGroupBoxDevice.RootElement.AccessibleName = null;
            this.radGroupBoxDevice.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 200, 100);
            this.radGroupBoxDevice.Size = new System.Drawing.Size(418, 68);
            this.radGroupBoxDevice.TabIndex = 18;
            // 
            // textBoxFwVersion
            // 
            this.textBoxFwVersion.Location = new System.Drawing.Point(241, 37);
            this.textBoxFwVersion.Name = "textBoxFwVersion";
            this.textBoxFwVersion.ReadOnly = true;
            this.textBoxFwVersion.Size = new System.Drawing.Size(116, 21);
            this.textBoxFwVersion.TabIndex = 57;
            // 
            // textBoxMac
            // 
            this.textBoxMac.Location = new System.Drawing.Point(241, 10);
            this.textBoxMac.Name = "textBoxMac";
            this.textBoxMac.ReadOnly = true;
            this.textBoxMac.Size = new System.Drawing.Size(116, 21);
            this.textBoxMac.TabIndex = 54;
            // 
            // comboBoxDeviceIp
            // 
            this.comboBoxDeviceIp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDeviceIp.FormattingEnabled = true;
            this.comboBoxDeviceIp.Location = new System.Drawing.Point(117, 37);
            this.comboBoxDeviceIp.Name = "comboBoxDeviceIp";
            this.comboBoxDeviceIp.Size = new System.Drawing.Size(118, 20);
            this.comboBoxDeviceIp.TabIndex = 51;
            this.comboBoxDeviceIp.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDeviceIpSelectedIndexChanged);
            // 
            // labelDevice
            // 
            this.labelDevice.AutoSize = true;
            this.labelDevice.Location = new System.Drawing.Point(22, 43);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Size = new System.Drawing.Size(40, 13);
            this.labelDevice.TabIndex = 50;
            this.labelDevice.Text = "Device";
            // 
            // comboBoxModelName
            // 
            this.comboBoxModelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModelName.FormattingEnabled = true;
            this.comboBoxModelName.Location = new System.Drawing.Point(118, 10);
            this.comboBoxModelName.Name = "comboBoxModelName";
            this.comboBoxModelName.Size = new System.Drawing.Size(117, 20);
            this.comboBoxModelName.TabIndex = 49;
            this.comboBoxModelName.SelectedIndexChanged += new System.EventHandler(this.ComboBoxModelNameSelectedIndexChanged);
            // 
            // labelModelName
            // 
            this.labelModelName.AutoSize = true;
            this.labelModelName.Location = new System.Drawing.Point(22, 13);
            this.labelModelName.Name = "labelModelName";
            this.labelModelName.Size = new System.Drawing.Size(72, 13);
            this.labelModelName.TabIndex = 48;
            this.labelModelName.Text = "Model Name";
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.SystemColors.Control;
            this.panelRight.Controls.Add(this.buttonOpenFile);
            this.panelRight.Controls.Add(this.listViewScript);
            this.panelRight.Location = new System.Drawing.Point(447, 4);
            this.panelRight.Margin = new System.Windows.Forms.Padding(0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(445, 508);
            this.panelRight.TabIndex = 2;
            this.panelRight.Resize += new System.EventHandler(this.PanelRightResize);
            // 
            // buttonOpenFile
            // 
            this.buttonOpenFile.Location = new System.Drawing.Point(5, 5);
            this.buttonOpenFile.Name = "buttonOpenFile";
            this.buttonOpenFile.Size = new System.Drawing.Size(75, 32);
            this.buttonOpenFile.TabIndex = 6;
            this.buttonOpenFile.Text = "File Open";
            this.buttonOpenFile.UseVisualStyleBackColor = true;
            this.buttonOpenFile.Click += new System.EventHandler(this.ButtonOpenFileClick);
            // 
            // listViewScript
            // 
            this.listViewScript.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeaderNo,
            this.columnHeaderCondition,
            this.columnHeaderCGI,
            this.columnHeaderScriptType,
            this.columnHeaderResult});
            this.listViewScript.FullRowSelect = true;
            this.listViewScript.HideSelection = false;
            this.listViewScript.Location = new System.Drawing.Point(5, 43);
            this.listViewScript.Name = "listViewScript";
            this.listViewScript.Size = new System.Drawing.Size(437, 461);
            this.listViewScript.TabIndex = 0;
            this.listViewScript.UseCompatibleStateImageBehavior = false;
            this.listViewScript.View = System.Windows.Forms.View.Details;
            this.listViewScript.Resize += new System.EventHandler(this.ListViewScriptResize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 0;
            // 
            // columnHeaderNo
            // 
            this.columnHeaderNo.Text = "No";
            this.columnHeaderNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderNo.Width = 30;
            // 
            // columnHeaderCondition
            // 
            this.columnHeaderCondition.Text = "        Action";
            this.columnHeaderCondition.Width = 210;
            // 
            // columnHeaderCGI
            // 
            this.columnHeaderCGI.Width = 0;
            // 
            // columnHeaderScriptType
            // 
            this.columnHeaderScriptType.Text = "ColumnHeaderScriptType";
            this.columnHeaderScriptType.Width = 0;
            // 
            // columnHeaderResult
            // 
            this.columnHeaderResult.Text = "Result";
            this.columnHeaderResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderResult.Width = 200;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.Control;
            this.panelBottom.Controls.Add(this.checkBoxMakeCSV);
            this.panelBottom.Controls.Add(this.radioButtonJPEG);
            this.panelBottom.Controls.Add(this.buttonImageResultPath);
            this.panelBottom.Controls.Add(this.buttonBandwidthPath);
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Controls.Add(this.buttonApply);
            this.panelBottom.Controls.Add(this.radioButtonAvi);
            this.panelBottom.Controls.Add(this.radioButtonNoData);
            this.panelBottom.Controls.Add(this.textBoxImageResult);
            this.panelBottom.Controls.Add(this.labelImageResult);
            this.panelBottom.Controls.Add(this.textBoxLogResult);
            this.panelBottom.Controls.Add(this.labelLogResult);
            this.panelBottom.Location = new System.Drawing.Point(3, 521);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Padding = new System.Windows.Forms.Padding(1);
            this.panelBottom.Size = new System.Drawing.Size(893, 87);
            this.panelBottom.TabIndex = 6;
            this.panelBottom.Resize += new System.EventHandler(this.PanelBottomResize);
            // 
            // radioButtonJPEG
            // 
            this.radioButtonJPEG.AutoSize = true;
            this.radioButtonJPEG.Location = new System.Drawing.Point(253, 64);
            this.radioButtonJPEG.Name = "radioButtonJPEG";
            this.radioButtonJPEG.Size = new System.Drawing.Size(54, 16);
            this.radioButtonJPEG.TabIndex = 80;
            this.radioButtonJPEG.Text = "JPEG";
            this.radioButtonJPEG.UseVisualStyleBackColor = true;
            // 
            // buttonImageResultPath
            // 
            this.buttonImageResultPath.Location = new System.Drawing.Point(676, 36);
            this.buttonImageResultPath.Name = "buttonImageResultPath";
            this.buttonImageResultPath.Size = new System.Drawing.Size(45, 23);
            this.buttonImageResultPath.TabIndex = 79;
            this.buttonImageResultPath.Text = "...";
            this.buttonImageResultPath.UseVisualStyleBackColor = true;
            this.buttonImageResultPath.Click += new System.EventHandler(this.ButtonImageResultPathClick);
            // 
            // buttonBandwidthPath
            // 
            this.buttonBandwidthPath.Location = new System.Drawing.Point(676, 5);
            this.buttonBandwidthPath.Name = "buttonBandwidthPath";
            this.buttonBandwidthPath.Size = new System.Drawing.Size(45, 23);
            this.buttonBandwidthPath.TabIndex = 78;
            this.buttonBandwidthPath.Text = "...";
            this.buttonBandwidthPath.UseVisualStyleBackColor = true;
            this.buttonBandwidthPath.Click += new System.EventHandler(this.ButtonBandwidthPathClick);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(812, 47);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 32);
            this.buttonClose.TabIndex = 65;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
            // 
            // buttonApply
            // 
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(731, 47);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 32);
            this.buttonApply.TabIndex = 64;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.ButtonApplyClick);
            // 
            // radioButtonAvi
            // 
            this.radioButtonAvi.AutoSize = true;
            this.radioButtonAvi.Location = new System.Drawing.Point(367, 63);
            this.radioButtonAvi.Name = "radioButtonAvi";
            this.radioButtonAvi.Size = new System.Drawing.Size(42, 16);
            this.radioButtonAvi.TabIndex = 63;
            this.radioButtonAvi.Text = "AVI";
            this.radioButtonAvi.UseVisualStyleBackColor = true;
            this.radioButtonAvi.Visible = false;
            // 
            // radioButtonNoData
            // 
            this.radioButtonNoData.AutoSize = true;
            this.radioButtonNoData.Checked = true;
            this.radioButtonNoData.Location = new System.Drawing.Point(127, 64);
            this.radioButtonNoData.Name = "radioButtonNoData";
            this.radioButtonNoData.Size = new System.Drawing.Size(78, 16);
            this.radioButtonNoData.TabIndex = 62;
            this.radioButtonNoData.TabStop = true;
            this.radioButtonNoData.Text = "No Image";
            this.radioButtonNoData.UseVisualStyleBackColor = true;
            // 
            // textBoxImageResult
            // 
            this.textBoxImageResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxImageResult.Location = new System.Drawing.Point(140, 36);
            this.textBoxImageResult.Name = "textBoxImageResult";
            this.textBoxImageResult.ReadOnly = true;
            this.textBoxImageResult.Size = new System.Drawing.Size(530, 21);
            this.textBoxImageResult.TabIndex = 61;
            // 
            // labelImageResult
            // 
            this.labelImageResult.AutoSize = true;
            this.labelImageResult.Location = new System.Drawing.Point(9, 44);
            this.labelImageResult.Name = "labelImageResult";
            this.labelImageResult.Size = new System.Drawing.Size(108, 12);
            this.labelImageResult.TabIndex = 60;
            this.labelImageResult.Text = "Image Result Path";
            // 
            // textBoxLogResult
            // 
            this.textBoxLogResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLogResult.Location = new System.Drawing.Point(140, 5);
            this.textBoxLogResult.Name = "textBoxLogResult";
            this.textBoxLogResult.ReadOnly = true;
            this.textBoxLogResult.Size = new System.Drawing.Size(530, 21);
            this.textBoxLogResult.TabIndex = 59;
            // 
            // labelLogResult
            // 
            this.labelLogResult.AutoSize = true;
            this.labelLogResult.Location = new System.Drawing.Point(9, 13);
            this.labelLogResult.Name = "labelLogResult";
            this.labelLogResult.Size = new System.Drawing.Size(94, 12);
            this.labelLogResult.TabIndex = 58;
            this.labelLogResult.Text = "Log Result Path";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // checkBoxMakeCSV
            // 
            this.checkBoxMakeCSV.AutoSize = true;
            this.checkBoxMakeCSV.Location = new System.Drawing.Point(11, 64);
            this.checkBoxMakeCSV.Name = "checkBoxMakeCSV";
            this.checkBoxMakeCSV.Size = new System.Drawing.Size(84, 16);
            this.checkBoxMakeCSV.TabIndex = 81;
            this.checkBoxMakeCSV.Text = "Make CSV";
            this.checkBoxMakeCSV.UseVisualStyleBackColor = true;
            // 
            // ScriptRunner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(905, 617);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ScriptRunner";
            this.Text = "ScriptRunner";
            this.Resize += new System.EventHandler(this.ScriptRunner_Resize);
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axXnsSdkWindow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDevice)).EndInit();
            this.panelRight.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
