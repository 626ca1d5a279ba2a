/*
 * Shows the logged-in camera and encoder devices from a list of MAC addresses in a checkable list
 * view, and saves two kinds of data from the checked ones into a chosen folder: a streamed debug
 * log and a one-shot dying message. The Start button switches between start and stop through
 * SetStatus, which sets the shared Program.isDebugLog flag and locks the path and Download buttons
 * while logging runs. RequestDebugLog and RequestDyingMessage give each checked device a file name
 * keyed by its MAC, then ask the device for data with responseCallback as the callback.
 * responseCallback moves onto the UI thread and acts on the result string: it appends debug text
 * to a rolling series of files, writes dying-message bytes, or marks the row's Status cell as
 * failed.
 */
using Ionic.Zip;
using IP_Installer.CommonEnum;
using IP_Installer.Common;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;
using IP_Installer.PM;
using IP_Installer.Upgrade;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Runtime.InteropServices;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Menu_Function.Trouble_Shooting
{
    public partial class DebugLogForm : Form
    {
        /// <summary>
        /// Tri-state of the header checkbox. Its integer value is used directly as an image index,
        /// so the enum's numeric values must match the order MakeCheckbox adds images: empty, full,
        /// half.
        /// </summary>
        private AllCheckIndex _allCheckIndex;
        /// <summary>
        /// Resolves a MAC address string to its RemoteDevice for the list, the debug request and
        /// the dying-message request.
        /// </summary>
        private DeviceManagerSingleton _deviceManager = DeviceManagerSingleton.Instance;
        private List<string> _macList;
        /// <summary>
        /// CalTimerText and SetProgressbar read these two counters; the remaining time is targetCnt
        /// minus progressCnt, in seconds.
        /// </summary>
        private double targetCnt;
        private double progressCnt;
        /// <summary>
        /// Maps MAC to the current debug file name (name only, no folder). responseCallback
        /// replaces the entry when a file rolls over to the next number.
        /// </summary>
        private Dictionary<string, string> DebugSaveFileList;
        /// <summary>
        /// Maps MAC to the dying-message file name, which has no extension.
        /// </summary>
        private Dictionary<string, string> DyingSaveFileList;
        string[] enumSaveDuration = { "10", "20", "30", "40", "50", "60" };
        /// <summary>
        /// Taken once per request batch, so every file in that batch has the same yyMMddHHmmss
        /// stamp.
        /// </summary>
        DateTime currentDateTime;
        public DebugLogForm(List<string> macList)
        {
            this.InitializeComponent();
            // The shared flag starts false, so a newly opened form is in the stopped state.
            Program.isDebugLog = false;
            this.TranslateFormLanguage();

            DebugSaveFileList = new Dictionary<string, string>();
            DyingSaveFileList = new Dictionary<string, string>();

            _macList = macList;
            // Rows must exist before any request, because RequestDebugLog and RequestDyingMessage
            // walk only the list's checked items.
            this.MakeListViewDevice();
            
            // A failure while loading the checkbox images is shown to the user but does not stop
            // the form from opening.
            try
            {
                this.MakeCheckbox();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Converts the remaining seconds into hh:mm:ss. Example: target 3725 and progress 0 gives
        /// 3725; 3725/3600 = 1 hour leaves 125; 125/60 = 2 minutes leaves 5; the result is
        /// "01:02:05". If progress is larger than target, both &gt; 0 tests fail and the negative
        /// remainder ends up in the seconds field.
        /// </summary>
        private string CalTimerText()
        {
            int cHour = 0, cMin = 0, cSec = 0;
            // The cast to int drops any fractional seconds.
            int tempTime = (int)(targetCnt - progressCnt);
            if (tempTime / 3600 > 0)
            {
                cHour = tempTime / 3600;
                tempTime = tempTime - (cHour * 3600);
            }
            if (tempTime / 60 > 0)
            {
                cMin = tempTime / 60;
                tempTime = tempTime - (cMin * 60);
            }
            cSec = tempTime;

            return cHour.ToString("D2") + ":" + cMin.ToString("D2") + ":" + cSec.ToString("D2");
        }


        /// <summary>
        /// Sets each checked row's embedded progress bar in column 7 to a percentage of progressCnt
        /// over targetCnt. Rows whose bar already shows the translated "Fail" text keep that text
        /// and value.
        /// </summary>
        private void SetProgressbar()
        {
            double rate = (progressCnt / targetCnt) * 100;
            foreach (ListViewItem item in listViewDevice.CheckedItems)
            {
                RadProgressBar radProgressBar = listViewDevice.GetEmbeddedControl(7, item.Index) as RadProgressBar;
                if (radProgressBar != null)
                {
                    if (radProgressBar.Text != MultilingualOperation.GetTransText("Fail"))
                    {
                        // Example: progress 30 of target 120 gives rate 25, shown as "00:01:30
                        // (25%)".
                        radProgressBar.Text = string.Format("{0} ({1}%)", CalTimerText(), (int)rate);
                        radProgressBar.Value1 = (int)rate;
                    }
                }
            }
        }

        /// <summary>
        /// The button's translated caption holds the state. "Stop" means logging is running, so a
        /// click stops it; any other caption means a click starts it.
        /// </summary>
        private void StartButton_Click(object sender, EventArgs e)
        {
            // With no checked rows there is nothing to start or stop, and the caption stays
            // unchanged.
            if(listViewDevice.CheckedItems.Count == 0)
            {
                return;
            }

            // Because the state comes from the caption, the caption must change only through
            // SetStatus or TranslateFormLanguage, or start and stop get out of step.
            if (StartButton.Text == MultilingualOperation.GetTransText("Stop"))
            {
                this.SetStatus(0);
            }
            else
            {
                // The folder is checked only when starting. Each debug chunk is later written
                // under pathTextBox.Text, so it must name an existing directory.
                if (string.IsNullOrEmpty(pathTextBox.Text))
                {
                    MessageBox.Show(MultilingualOperation.GetTransText("Please set the File Download Path.") ?? "", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!Directory.Exists(pathTextBox.Text))
                {
                    MessageBox.Show(MultilingualOperation.GetTransText("File Download Path") + " " + MultilingualOperation.GetTransText("Errors"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                this.SetStatus(1);
            }
        }


        /// <summary>
        /// Status 0 stops logging and status 1 starts it; any other value does nothing.
        /// </summary>
        private void SetStatus(int status)
        {
            switch (status)
            {
                case 0: //중지
                    {
                        // Every checked row is set to green "Complete" on stop, which also
                        // overwrites a red failure status from earlier callbacks.
                        foreach (ListViewItem lvItem in listViewDevice.CheckedItems)
                        {
                            this.ChangeListViewColor(lvItem.SubItems, Color.LimeGreen, MultilingualOperation.GetTransText("Complete"));
                        }

                        // The shared flag is cleared here, when the form opens and when it closes;
                        // it is set only when logging starts.
                        Program.isDebugLog = false;

                        this.StartButton.Text = MultilingualOperation.GetTransText("Start");
                        PathButton.Enabled = true;
                        DownloadButton.Enabled = true;
                        break;
                    }
                case 1: //시작
                    {
                        // All rows are blanked first, then only the checked rows get "Saving log",
                        // so unchecked rows stay empty.
                        foreach (ListViewItem lvItem in listViewDevice.Items)
                        {
                            this.ChangeListViewColor(lvItem.SubItems, Color.White, "");
                        }
                        foreach (ListViewItem lvItem in listViewDevice.CheckedItems)
                        {
                            this.ChangeListViewColor(lvItem.SubItems, Color.White, MultilingualOperation.GetTransText("Saving log"));
                        }
                        // The flag is set before any device is asked for its log, so it is already
                        // true when the requests go out.
                        Program.isDebugLog = true;
                        
                        this.StartButton.Text = MultilingualOperation.GetTransText("Stop");

                        // responseCallback reads pathTextBox.Text again for each chunk, so locking
                        // the path button keeps one session's files in one folder. Download is
                        // locked as well while logging runs.
                        PathButton.Enabled = false;
                        DownloadButton.Enabled = false;
                        // If the request throws, a warning is shown, but the caption stays "Stop"
                        // and the buttons stay locked until the user clicks Stop.
                        try
                        {
                            this.RequestDebugLog();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("[" + MultilingualOperation.GetTransText("Debug Log") + " " + MultilingualOperation.GetTransText("Download Fail") + "]\n" + ex.Message, MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                    }
                default:
                    break;
            }
        }
        /// <summary>
        /// For each checked row that has a Model cell, builds "[Debug
        /// Log]&lt;ip&gt;_&lt;stamp&gt;_1.txt", records it under the row's MAC, and asks the device
        /// for its debug log. The counter at the end starts at 1 and is raised by responseCallback
        /// when a file grows past 10 MiB.
        /// </summary>
        private void RequestDebugLog()
        {
            DebugSaveFileList.Clear();
            currentDateTime = DateTime.Now;
            foreach (ListViewItem item in listViewDevice.CheckedItems)
            {
                if (item.SubItems["Model"] != null)
                {

                    RemoteDevice device;

                    string debugFileName = "[Debug Log]" + item.SubItems["IpAddress"].Text + "_" + currentDateTime.ToString("yyMMddHHmmss") + "_1.txt";

                    if (item.SubItems["MacAddress"] != null)
                    {

                        // Dictionary.Add throws on a repeated MAC. The exception leaves this loop
                        // and reaches the catch in SetStatus. The entry is added even if the
                        // device lookup below fails.
                        DebugSaveFileList.Add(item.SubItems["MacAddress"].Text, debugFileName);

                        // Only a successful lookup sends a request. Otherwise the row keeps
                        // "Saving log" and no callback arrives for it.
                        if (_deviceManager.GetDevice(item.SubItems["MacAddress"].Text, out device, FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
                        {
                            DelegateCallback3RemoteDeviceAndStringAndObject callback = this.responseCallback;
                            // The device reports back through responseCallback, possibly from
                            // another thread, which responseCallback handles itself.
                            device.GetDeviceDebugLog(callback);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like RequestDebugLog, but first blanks every row's status, and the file name has
        /// no counter and no extension. A repeated MAC also makes Add throw, which
        /// DownloadButton_Click catches and shows.
        /// </summary>
        private void RequestDyingMessage()
        {
            foreach (ListViewItem item in listViewDevice.Items)
            {
                this.ChangeListViewColor(item.SubItems, Color.White, "");
            }
            DyingSaveFileList.Clear();
            currentDateTime = DateTime.Now;
            foreach (ListViewItem item in listViewDevice.CheckedItems)
            {
                if (item.SubItems["MacAddress"] != null)
                {
                    RemoteDevice device;
                    string mac = item.SubItems["MacAddress"].Text;
                    if (item.SubItems["Model"] != null)
                    {
                        string dyingFileName = "[Dying Msg]" + item.SubItems["IpAddress"].Text + "_" + currentDateTime.ToString("yyMMddHHmmss");

                        DyingSaveFileList.Add(mac, dyingFileName);
                        if (_deviceManager.GetDevice(item.SubItems["MacAddress"].Text, out device, FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
                        {
                            DelegateCallback3RemoteDeviceAndStringAndObject callback = this.responseCallback;
                            device.GetDeviceDyingMessage(callback);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared handler for both request kinds. The result string chooses the branch: "Success"
        /// and any unlisted string do nothing. Any exception inside the branches reaches the outer
        /// catch, which marks the device's row as failed.
        /// </summary>
        private void responseCallback(RemoteDevice device, string resultMessage, Object arg)
        {
            if (listViewDevice.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = this.responseCallback;

                // Control.Invoke runs this same method on the UI thread and blocks the device's
                // thread until it finishes, so the code below can touch controls and the file
                // dictionaries.
                this.Invoke(callback, device, resultMessage, arg);
            }
            else
            {
                try
                {
                    if (!resultMessage.Equals("Success"))
                    {
                        if (resultMessage.Equals("DebugLog"))
                        {
                            // For a "DebugLog" result, arg holds the next chunk of log text.
                            string result = (string)arg;
                            // The UTF-8 byte count is used only for the size check. The text is
                            // written below through a StreamWriter.
                            byte[] xunicode = Encoding.UTF8.GetBytes(result);

                            // A MAC with no entry in the dictionary throws KeyNotFoundException,
                            // which the outer catch handles as a failure.
                            string savedFilePath = pathTextBox.Text + "\\" + DebugSaveFileList[device.Network.MacAddress];

                            FileInfo fileInfo = new FileInfo(savedFilePath);
                            // Rolls over when the existing file plus this chunk would exceed 10
                            // MiB (10,485,760 bytes). A file that does not exist yet is never
                            // rolled.
                            if (fileInfo.Exists && (fileInfo.Length + xunicode.Length) > (1024 * 1024 * 10))
                            {
                                // Drops the 4-character ".txt" and takes the part after the last
                                // '_' as the counter. Example: "[Debug Log]<ip>_<stamp>_3.txt"
                                // gives num "3" and tempLenght 1.
                                string fileName = fileInfo.Name.Substring(0, (fileInfo.Name.Length - 4));
                                string[] extract = fileName.Split('_');
                                string num = extract[extract.Length - 1];
                                int tempLenght = extract[extract.Length - 1].Length;

                                try
                                {
                                    // A counter that is not a number makes int.Parse throw. The
                                    // catch below marks the row "Save Fail", stops the device's
                                    // log and shows the error.
                                    int fileCnt = int.Parse(num);

                                    // At file 25 the device's log is stopped and this chunk is not
                                    // written. That caps one session at about 25 × 10 MiB per
                                    // device.
                                    if (fileCnt == 25)
                                    {
                                        foreach (ListViewItem item in listViewDevice.CheckedItems)
                                        {
                                            if (item.SubItems["MacAddress"] != null && item.SubItems["MacAddress"].Text == device.Network.MacAddress)
                                            {
                                                this.ChangeListViewColor(item.SubItems, Color.LimeGreen, MultilingualOperation.GetTransText("Maximum number of files"));
                                            }
                                        }
                                        LogManager.LogManagerSingleton.Instance.WriteTempLog("[DebugLog][" + device.Network.IPAddress + "] Stop : Maximum number of files");

                                        device.StopDebugLog(true);
                                        return;
                                    }

                                    fileCnt++;
                                    // Replaces only the counter digits. Example: counter 3 gives
                                    // "..._4.txt"; counter 12 (length 2) gives "..._13.txt".
                                    fileName = fileName.Substring(0, fileName.Length - tempLenght) + string.Format("{0}.txt", fileCnt);
                                    savedFilePath = pathTextBox.Text + "\\" + fileName;

                                    // Later chunks go straight to the new file. The new file does
                                    // not exist yet, so the next size check passes until it fills
                                    // up.
                                    DebugSaveFileList[device.Network.MacAddress] = fileName;
                                }
                                catch (Exception ex)
                                {
                                    string errors;
                                    foreach (ListViewItem item in listViewDevice.CheckedItems)
                                    {
                                        if (item.SubItems["MacAddress"] != null && item.SubItems["MacAddress"].Text == device.Network.MacAddress)
                                        {
                                            this.ChangeListViewColor(item.SubItems, Color.Red, MultilingualOperation.GetTransText("Save") + " " + MultilingualOperation.GetTransText("Fail"));
                                        }
                                    }
                                    device.StopDebugLog(true);
                                    errors = string.Format("[{0}][{1}] : {2}", MultilingualOperation.GetTransText("Download Fail"), device.Network.IPAddress, ex);
                                    MessageBox.Show(errors, MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    LogManager.LogManagerSingleton.Instance.WriteTempLog("[DebugLog][" + device.Network.IPAddress + "] " + errors);
                                    return;
                                }
                            }

                            try
                            {
                                // Append mode creates the file if it is missing.
                                // FileShare.ReadWrite lets other readers and writers keep the file
                                // open while this chunk is written.
                                using (FileStream fs = File.Open(savedFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                                using (StreamWriter debugLogFile = new StreamWriter(fs))
                                {
                                    debugLogFile.Write(result);
                                    debugLogFile.Close();
                                }
                            }
                            catch (IOException ioex)
                            {
                                LogManager.LogManagerSingleton.Instance.WriteTempLog(string.Format("[DebugLog][{0}] {1}", device.Network.IPAddress, ioex));
                                GC.Collect();
                                GC.WaitForPendingFinalizers();

                                using (FileStream fs = File.Open(savedFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                                using (StreamWriter debugLogFile = new StreamWriter(fs))
                                {
                                    debugLogFile.Write(result);
                                    debugLogFile.Close();
                                }
                                // The retried chunk text is also copied into the temp log.
                                LogManager.LogManagerSingleton.Instance.WriteTempLog("[DebugLog][" + device.Network.IPAddress + "] 다시 쓰기 내용 : " + result);
                            }
                        }
                        else if (resultMessage.Equals("DebugLog IOException"))
                        {
                            device.StopDebugLog(true);

                            foreach (ListViewItem item in listViewDevice.CheckedItems)
                            {
                                if (item.SubItems["MacAddress"] != null && item.SubItems["MacAddress"].Text == device.Network.MacAddress)
                                {
                                    this.ChangeListViewColor(item.SubItems, Color.Red, MultilingualOperation.GetTransText("Fail") + " : LoginFail");
                                }
                            }
                        }
                        else if (resultMessage.Equals("DebugError"))
                        {
                            foreach (ListViewItem item in listViewDevice.CheckedItems)
                            {
                                if (item.SubItems["MacAddress"] != null && item.SubItems["MacAddress"].Text == device.Network.MacAddress)
                                {
                                    string errorMsg = (string)arg;
                                    string logUiMsg = string.Empty;
                                    if (string.IsNullOrEmpty(errorMsg))
                                    {
                                        logUiMsg = MultilingualOperation.GetTransText("Fail") ?? "";
                                    }
                                    else
                                    {
                                        logUiMsg = MultilingualOperation.GetTransText("Fail") + " : " + errorMsg;
                                    }

                                    this.ChangeListViewColor(item.SubItems, Color.Red, logUiMsg);
                                }
                            }
                        }
                        else if (resultMessage.Equals("DyingMesssage"))
                        {
                            string savedFilePath = pathTextBox.Text + "\\" + DyingSaveFileList[device.Network.MacAddress];

                            // arg is a list of byte arrays, written in order. FileMode.Create
                            // replaces an existing file with the same name. A null or empty list
                            // writes nothing and leaves the row's status blank.
                            List<byte[]> dataList = arg as List<byte[]>;
                            if (dataList != null && dataList.Count > 0)
                            {
                                using (FileStream fileStream = new FileStream(savedFilePath, FileMode.Create))
                                {
                                    foreach (byte[] data in dataList)
                                    {
                                        fileStream.Write(data, 0, data.Length);
                                    }
                                }
                                foreach (ListViewItem item in listViewDevice.CheckedItems)
                                {
                                    if (item.SubItems["MacAddress"] != null && item.SubItems["MacAddress"].Text == device.Network.MacAddress)
                                    {
                                        this.ChangeListViewColor(item.SubItems, Color.LimeGreen, MultilingualOperation.GetTransText("Complete"));
                                    }
                                }
                                // Focus returns to the list after a completed download.
                                this.listViewDevice.Focus();
                            }
                        }
                        else if (resultMessage.Equals("DyingError"))
                        {
                            // Same handling as DebugError, for dying-message failures.
                            foreach (ListViewItem item in listViewDevice.CheckedItems)
                            {
                                if (item.SubItems["MacAddress"] != null && item.SubItems["MacAddress"].Text == device.Network.MacAddress)
                                {
                                    string errorMsg = (string)arg;
                                    string logUiMsg = string.Empty;
                                    if (string.IsNullOrEmpty(errorMsg))
                                    {
                                        logUiMsg = MultilingualOperation.GetTransText("Fail") ?? "";
                                    }
                                    else
                                    {
                                        logUiMsg = MultilingualOperation.GetTransText("Fail") + " : " + errorMsg;
                                    }

                                    this.ChangeListViewColor(item.SubItems, Color.Red, logUiMsg);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the branches above marks the device's row "Fail" and calls
                    // StopDebugLog, even when the failure came from a dying-message result, then
                    // writes the exception to the temp log.
                    string downloadErr;
                    foreach (ListViewItem item in listViewDevice.CheckedItems)
                    {
                        if (item.SubItems["MacAddress"] != null && item.SubItems["MacAddress"].Text == device.Network.MacAddress)
                        {
                            this.ChangeListViewColor(item.SubItems, Color.Red, MultilingualOperation.GetTransText("Fail"));
                        }
                    }
                    device.StopDebugLog(true);
                    downloadErr = string.Format("{0} : {1}", MultilingualOperation.GetTransText("Download Fail"), ex);
                    LogManager.LogManagerSingleton.Instance.WriteTempLog("[DebugLog][" + device.Network.IPAddress + "] " + downloadErr);
                }
            }
        }


        /// <summary>
        /// Writes text and back color into the subitem named "Status". Rows without that subitem
        /// are skipped. The per-cell color shows only because MakeItem turns off
        /// UseItemStyleForSubItems.
        /// </summary>
        private void ChangeListViewColor(ListViewItem.ListViewSubItemCollection item, Color color, string text)
        {
            if (item["Status"] != null)
            {
                item["Status"].Text = text;
                item["Status"].BackColor = color;
            }
        }

        /// <summary>
        /// Image order fixes the index meaning: 0 empty, 1 full, 2 half in the header list. The
        /// state image list gets only empty and full.
        /// </summary>
        private void MakeCheckbox()
        {
            this.imageListCheckBox.Images.Add(IP_Installer.Properties.Resources.CheckboxEmpty);
            this.imageListCheckBox.Images.Add(IP_Installer.Properties.Resources.CheckboxFull);
            this.imageListCheckBox.Images.Add(IP_Installer.Properties.Resources.CheckboxHalf);

            this.imageList.Images.Add(IP_Installer.Properties.Resources.CheckboxEmpty);
            this.imageList.Images.Add(IP_Installer.Properties.Resources.CheckboxFull);
            // The header shows the image for the current tri-state value.
            this.columnCheckBox.ImageIndex = Convert.ToInt32(this._allCheckIndex);
        }

        /// <summary>
        /// Replaces every caption with its translation. The Start caption set here is the one
        /// StartButton_Click later compares against.
        /// </summary>
        private void TranslateFormLanguage()
        {
            this.Text = MultilingualOperation.GetTransText("Debug Log");
            this.columnModel.Text = MultilingualOperation.GetTransText("Model");
            this.columnName.Text = MultilingualOperation.GetTransText("Name");
            this.columnMacAddress.Text = MultilingualOperation.GetTransText("MAC Address");
            this.columnIpAddress.Text = MultilingualOperation.GetTransText("IP Address");
            this.columnFwVersion.Text = MultilingualOperation.GetTransText("F/W Version");
            this.columnStatus.Text = MultilingualOperation.GetTransText("Status");
            this.PathLabel.Text = MultilingualOperation.GetTransText("File Download Path") + " : ";
            this.saveLabel.Text = MultilingualOperation.GetTransText("Save File") + " : ";
            this.saveLabel2.Text = MultilingualOperation.GetTransText("Save File") + " : ";
            this.debugLogGroupBox.Text = MultilingualOperation.GetTransText("Debug Log");
            this.saveDurationLabel.Text = MultilingualOperation.GetTransText("REC Duration") + " : ";
            this.timeLabel.Text = "(" + MultilingualOperation.GetTransText("min") + ")";
            this.StartButton.Text = MultilingualOperation.GetTransText("Start");
            this.dyingMsgGroupBox.Text = MultilingualOperation.GetTransText("Dying Message");
            this.DownloadButton.Text = MultilingualOperation.GetTransText("Download");
            this.buttonClose.Text = MultilingualOperation.GetTransText("Close");
        }
        /// <summary>
        /// Adds one row per MAC, in list order, but only for devices whose ModelType contains
        /// "Camera" or "Encoder" and whose login status is Ok. Other devices are left out.
        /// </summary>
        private void MakeListViewDevice()
        {
            this.listViewDevice.Items.Clear();

            RemoteDevice device;
            int deviceCount = 0;
            foreach (string mac in _macList)
            {
                _deviceManager.GetDevice(mac, out device, FormType.All);

                if (device.ModelType.Contains("Camera") || device.ModelType.Contains("Encoder")) // camera, encoder
                {
                    if (device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {
                        listViewDevice.Items.Add(this.MakeItem(device.DeviceName, device.Name, device.Network.MacAddress, device.Network.IPAddress, device.FirmwareVersion));
                        deviceCount++;
                    }
                }
            }
        }
        /// <summary>
        /// Embeds a progress bar in column 7 of the given row, tagged with the MAC. SetProgressbar
        /// finds it through the same column index.
        /// </summary>
        private void MakeProgressBar(string mac, int row)
        {
            RadProgressBar progressbar = new RadProgressBar();
            progressbar.Tag = mac;
            progressbar.Text = "00:00:00 (0%)";
            this.listViewDevice.AddEmbeddedControl(progressbar, 7, row);
        }

        /// <summary>
        /// The item text is empty so that column 0 holds only the checkbox. The subitem Names are
        /// the keys that the SubItems["..."] lookups use everywhere else, so renaming one makes
        /// those lookups return null and the row gets skipped. Every row starts checked.
        /// </summary>
        private ListViewItem MakeItem(string model, string name, string mac, string ip, string fw)
        {
            return new ListViewItem("")
            {
                Checked = true,
                SubItems =
                {
                    new ListViewItem.ListViewSubItem {Name = "Model", Text = model},
                    new ListViewItem.ListViewSubItem {Name = "Name", Text = name},
                    new ListViewItem.ListViewSubItem {Name = "MacAddress", Text = mac},
                    new ListViewItem.ListViewSubItem {Name = "IpAddress", Text = ip},
                    new ListViewItem.ListViewSubItem {Name = "F/W Version", Text = fw},
                    new ListViewItem.ListViewSubItem {Name = "Status", Text = ""}
                },
                UseItemStyleForSubItems = false
            };
        }

        /// <summary>
        /// Clicking the header checkbox checks all rows only from the all-unchecked state. From
        /// all-checked or half-checked it unchecks every row.
        /// </summary>
        private void ListView_Device_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == 0)    //CheckBox Click
            {
                // Detaching ItemChecked stops each row change in the loop from recomputing the
                // tri-state halfway through; it is attached again after the loop.
                this.listViewDevice.ItemChecked -= this.ListViewDeviceItemChecked;

                if (this._allCheckIndex.Equals(AllCheckIndex.AllUnchecked))
                {
                    this._allCheckIndex = AllCheckIndex.AllChecked;
                }
                else
                {
                    this._allCheckIndex = AllCheckIndex.AllUnchecked;

                }

                this.columnCheckBox.ImageIndex = Convert.ToInt32(this._allCheckIndex);

                foreach (ListViewItem item in this.listViewDevice.Items)
                {
                    item.Checked = this._allCheckIndex.Equals(AllCheckIndex.AllChecked);
                }
                this.listViewDevice.ItemChecked += this.ListViewDeviceItemChecked;
            }

        }
        /// <summary>
        /// Recomputes the header state from counts. Example: 3 of 5 checked gives half; 0 gives
        /// unchecked; 5 of 5 gives checked. With an empty list, 0 checked gives unchecked.
        /// </summary>
        private void ListViewDeviceItemChecked(object sender, ItemCheckedEventArgs e)
        {
            int checkedCount = this.listViewDevice.CheckedItems.Count;
            int totalCount = this.listViewDevice.Items.Count;

            if (checkedCount > 0 && checkedCount < totalCount)
            {
                this._allCheckIndex = AllCheckIndex.HalfChecked;
                this.columnCheckBox.ImageIndex = Convert.ToInt32(this._allCheckIndex);
            }
            else if (checkedCount == 0)
            {
                this._allCheckIndex = AllCheckIndex.AllUnchecked;
                this.columnCheckBox.ImageIndex = Convert.ToInt32(this._allCheckIndex);
            }
            else if (checkedCount == totalCount)
            {
                this._allCheckIndex = AllCheckIndex.AllChecked;
                this.columnCheckBox.ImageIndex = Convert.ToInt32(this._allCheckIndex);
            }
        }

        /// <summary>
        /// While logging runs, each check change is reverted, so the set of checked rows that
        /// callbacks search by MAC stays the same as when the requests were sent.
        /// </summary>
        private void listViewDevice_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (this.StartButton.Text == MultilingualOperation.GetTransText("Stop"))
            {
                e.NewValue = e.CurrentValue;
            }
        }

        private void ButtonCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form even while a child control has focus.
        /// </summary>
        private void DebugLogForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void DebugLogForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.CloseFunction();
        }

        /// <summary>
        /// Closing only clears the shared flag. It makes no StopDebugLog call on the devices.
        /// </summary>
        private void CloseFunction()
        {
            Program.isDebugLog = false;
        }

        /// <summary>
        /// If the chosen folder does not exist, the path is cleared and the button clicks itself to
        /// reopen the dialog. After any outcome, cancel included, every row's status is blanked.
        /// </summary>
        private void PathButton_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDlg = new FolderBrowserDialog();

                if (folderBrowserDlg.ShowDialog() == DialogResult.OK)
                {
                    if (!Directory.Exists(folderBrowserDlg.SelectedPath))
                    {
                        MessageBox.Show(MultilingualOperation.GetTransText("File Download Path") + " " + MultilingualOperation.GetTransText("Errors"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.pathTextBox.Text = string.Empty;
                        this.PathButton.PerformClick();
                        return;
                    }
                    this.pathTextBox.Text = folderBrowserDlg.SelectedPath;
                }

                folderBrowserDlg.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0} : {1}", MultilingualOperation.GetTransText("Errors"), ex), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.pathTextBox.Text = string.Empty;
            }
            foreach (ListViewItem item in listViewDevice.Items)
            {
                this.ChangeListViewColor(item.SubItems, Color.White, "");
            }
        }

        /// <summary>
        /// Uses the same row and folder checks as starting a debug log, then asks each checked
        /// device once for its dying message. There is no stop state for this download.
        /// </summary>
        private void DownloadButton_Click(object sender, EventArgs e)
        {
            if(listViewDevice.CheckedItems.Count == 0)
            {
                return;
            }
            if (string.IsNullOrEmpty(pathTextBox.Text))
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please set the File Download Path.") ?? "", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!Directory.Exists(pathTextBox.Text))
            {
                MessageBox.Show(MultilingualOperation.GetTransText("File Download Path") + " " + MultilingualOperation.GetTransText("Errors"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            try
            {
                this.RequestDyingMessage();
            }
            catch (Exception ex)
            {
                MessageBox.Show("[" + MultilingualOperation.GetTransText("Dying Message") + " " + MultilingualOperation.GetTransText("Download Fail") + "]\n" + ex.Message, MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
