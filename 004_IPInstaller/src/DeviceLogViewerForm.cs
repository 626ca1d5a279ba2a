/*
 * Shows device logs in a read-only grid and can save the listed rows to a CSV file. The
 * constructor asks each selected device for the first log type set in the LogActivate flags. Each
 * log type has its own callback, which moves itself onto the UI thread, splits the device's reply
 * into rows and then requests the next flagged type for that device, so a device's logs arrive one
 * type after another. Replies are parsed on the "]" character into date, type and description
 * columns. The grid's grouping state decides both whether a hint label is shown and whether saving
 * is allowed.
 */
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using IP_Installer.MultiLanguage.DB;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.CommonEnum;
using System.Text.RegularExpressions;

namespace IP_Installer
{
    public partial class DeviceLogViewerForm : Form
    {
        /// <summary>
        /// MAC addresses of the devices whose logs are requested, one request chain per entry.
        /// </summary>
        private List<string> _macList;
        /// <summary>
        /// Kept so that the callbacks can pass the same date range to the follow-up requests for
        /// the later log types.
        /// </summary>
        private string _fromDate;
        private string _toDate;
        private DeviceManagerSingleton _deviceManager = DeviceManagerSingleton.Instance;
        /// <summary>
        /// Flags for the log types to fetch; tested with bitwise AND, so more than one type can be
        /// set.
        /// </summary>
        private LogActivate _checklog;
        public DeviceLogViewerForm(List<string> macList, string fromDate, string toDate, string keyword, LogActivate checklog)
        {
            // InitializeComponent must run first because the translation step sets text on
            // controls that it creates.
            InitializeComponent();
            TranslateFormLanguage();

            _macList = macList;
            _fromDate = fromDate;
            _toDate = toDate;
            _checklog = checklog;

            // The if/else-if chain starts only the first flagged type here. Later types are
            // requested from inside the callbacks, in the order Event, System, Access.
            foreach (string macaddress in _macList)
            {
                RemoteDevice device;
                _deviceManager.GetDevice(macaddress, out device, FormType.All);

                if ((_checklog & LogActivate.EventLog) == (LogActivate.EventLog))
                {
                    Common.DelegateCallback3RemoteDeviceAndStringAndObject cb = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGridViewEventLog);
                    device.GetDeviceViewLog(DeviceLogType.EventLog, fromDate, toDate, null, null, cb);
                }
                else if ((_checklog & LogActivate.SystemLog) == (LogActivate.SystemLog))
                {
                    Common.DelegateCallback3RemoteDeviceAndStringAndObject cb = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGridViewSystemLog);
                    device.GetDeviceViewLog(DeviceLogType.SystemLog, fromDate, toDate, null, null, cb);
                }
                else if ((_checklog & LogActivate.AccessLog) == (LogActivate.AccessLog))
                {
                    Common.DelegateCallback3RemoteDeviceAndStringAndObject cb = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGridViewAccessLog);
                    device.GetDeviceViewLog(DeviceLogType.AccessLog, fromDate, toDate, null, null, cb);
                }
            }
        }

        /// <summary>
        /// Adds one row to the master view. The cell indexes 0 to 5 follow the designer's column
        /// order: log type, model, IP, date, type, description.
        /// </summary>
        public void AddGridviewLogItem(string logtype, string modelname, string ip, string date, string type, string Description)
        {
            GridViewDataRowInfo viewInfo = new GridViewDataRowInfo(radGridView1.MasterView);
            viewInfo.Cells[0].Value = logtype;
            viewInfo.Cells[1].Value = modelname;
            viewInfo.Cells[2].Value = ip;
            viewInfo.Cells[3].Value = date;
            viewInfo.Cells[4].Value = type;
            viewInfo.Cells[5].Value = Description;
            this.radGridView1.Rows.Add(viewInfo);
        }

        /// <summary>
        /// Handles an event-log reply. On "Success", arg holds lines separated by CRLF. On any
        /// other result, one row with resultMessage as its description is added and no further log
        /// type is requested for this device.
        /// </summary>
        public void UpdateGridViewEventLog(RemoteDevice device, string resultMessage, object arg)
        {
            // Device callbacks can arrive on another thread, so the call is sent through Invoke
            // (which blocks until done) and re-enters this method on the UI thread.
            if (this.radGridView1.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject cb = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGridViewEventLog);
                this.radGridView1.Invoke(cb, new object[] { device, resultMessage, arg });
                return;
            }

            if (resultMessage.Equals("Success"))
            {
                // BeginUpdate/EndUpdate wrap the batch so the grid redraws once, not once per
                // added row.
                this.radGridView1.BeginUpdate();

                foreach (string line in Regex.Split(arg.ToString(), "\r\n"))
                {
                    string date = "";
                    string type = "";
                    string description = "";

                    // An "NG" line or an empty line ends parsing, so any lines after it are
                    // dropped. This includes the empty piece left by a trailing CRLF.
                    if (line.Equals("NG") || line.Equals(""))
                        break;

                    // Lines containing "Total" are skipped and produce no row.
                    if (!line.Contains("Total"))
                    {
                        // Example: "[t1][Warn]Port [2] down" splits into "[t1]", "[Warn]", "Port
                        // [2" and " down". The "]" is put back on the first two, giving date
                        // "[t1]" and type "[Warn]", and on every later piece except the last,
                        // giving description "Port [2] down".
                        string[] stringSeparators = Regex.Split(line, "]");

                        for (int i = 0; i < stringSeparators.Length; ++i)
                        {
                            // With fewer than three pieces the line has no date/type layout: the
                            // first piece becomes the description and the loop stops.
                            if (stringSeparators.Length < 3)
                            {
                                description = stringSeparators[0];
                                break;
                            }

                            if (i == 0)
                                date = stringSeparators[i] + "]";
                            else if (i == 1)
                                type = stringSeparators[i] + "]";
                            else if (i >= 2)
                            {
                                if (i != stringSeparators.Length - 1)
                                    stringSeparators[i] += "]";
                                description += stringSeparators[i];
                            }
                        }

                        // A line with no "]" gives one piece and is dropped. A line with one "]"
                        // is kept, with an empty date and type.
                        if (stringSeparators.Length != 1)
                            AddGridviewLogItem("Event Log", device.DeviceName, device.Network.IPAddress, date, type, description);
                    }
                }

                this.radGridView1.EndUpdate();

                // Only after this device's event log is shown, the next flagged type is requested:
                // System Log if set, otherwise Access Log.
                if ((_checklog & LogActivate.SystemLog) == (LogActivate.SystemLog))
                {
                    Common.DelegateCallback3RemoteDeviceAndStringAndObject cb = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGridViewSystemLog);
                    device.GetDeviceViewLog(DeviceLogType.SystemLog, _fromDate, _toDate, null, null, cb);
                }
                else if ((_checklog & LogActivate.AccessLog) == (LogActivate.AccessLog))
                {
                    Common.DelegateCallback3RemoteDeviceAndStringAndObject cb = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGridViewAccessLog);
                    device.GetDeviceViewLog(DeviceLogType.AccessLog, _fromDate, _toDate, null, null, cb);
                }
            }
            else
            {
                AddGridviewLogItem("Event Log", device.DeviceName, device.Network.IPAddress, "", "", resultMessage);
            }
        }

        /// <summary>
        /// Same parsing as the event-log handler, with rows marked "System Log". On success it
        /// requests only the Access Log, since it is the middle step of the chain.
        /// </summary>
        public void UpdateGridViewSystemLog(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.radGridView1.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject cb = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGridViewSystemLog);
                this.radGridView1.Invoke(cb, new object[] { device, resultMessage, arg });
                return;
            }

            // A failure adds a single error row and ends the chain for this device, so no Access
            // Log is requested.
            if (resultMessage.Equals("Success"))
            {
                this.radGridView1.BeginUpdate();

                foreach (string line in Regex.Split(arg.ToString(), "\r\n"))
                {
                    string date = "";
                    string type = "";
                    string description = "";

                    if (line.Equals("NG") || line.Equals(""))
                        break;

                    if (!line.Contains("Total"))
                    {
                        string[] stringSeparators = Regex.Split(line, "]");

                        for (int i = 0; i < stringSeparators.Length; ++i)
                        {
                            if (stringSeparators.Length < 3)
                            {
                                description = stringSeparators[0];
                                break;
                            }

                            if (i == 0)
                                date = stringSeparators[i] + "]";
                            else if (i == 1)
                                type = stringSeparators[i] + "]";
                            else if (i >= 2)
                            {
                                if (i != stringSeparators.Length - 1)
                                    stringSeparators[i] += "]";
                                description += stringSeparators[i];
                            }
                        }

                        if (stringSeparators.Length != 1)
                            AddGridviewLogItem("System Log", device.DeviceName, device.Network.IPAddress, date, type, description);
                    }
                }

                this.radGridView1.EndUpdate();

                if ((_checklog & LogActivate.AccessLog) == (LogActivate.AccessLog))
                {
                    Common.DelegateCallback3RemoteDeviceAndStringAndObject cb = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGridViewAccessLog);
                    device.GetDeviceViewLog(DeviceLogType.AccessLog, _fromDate, _toDate, null, null, cb);
                }
            }
            else
            {
                AddGridviewLogItem("System Log", device.DeviceName, device.Network.IPAddress, "", "", resultMessage);
            }
        }

        /// <summary>
        /// Last step of the per-device chain. It uses the same parsing rules, tags rows "Access
        /// Log" and requests nothing after it.
        /// </summary>
        public void UpdateGridViewAccessLog(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.radGridView1.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject cb = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGridViewAccessLog);
                this.radGridView1.Invoke(cb, new object[] { device, resultMessage, arg });
                return;
            }

            // Like the other handlers, a reply other than "Success" becomes one row whose
            // description is the result message.
            if (resultMessage.Equals("Success"))
            {
                this.radGridView1.BeginUpdate();

                foreach (string line in Regex.Split(arg.ToString(), "\r\n"))
                {
                    string date = "";
                    string type = "";
                    string description = "";

                    if (line.Equals("NG") || line.Equals(""))
                        break;

                    if (!line.Contains("Total"))
                    {
                        string[] stringSeparators = Regex.Split(line, "]");

                        for (int i = 0; i < stringSeparators.Length; ++i)
                        {
                            if (stringSeparators.Length < 3)
                            {
                                description = stringSeparators[0];
                                break;
                            }

                            if (i == 0)
                                date = stringSeparators[i] + "]";
                            else if (i == 1)
                                type = stringSeparators[i] + "]";
                            else if (i >= 2)
                            {
                                if (i != stringSeparators.Length - 1)
                                    stringSeparators[i] += "]";
                                description += stringSeparators[i];
                            }
                        }

                        if (stringSeparators.Length != 1)
                            AddGridviewLogItem("Access Log", device.DeviceName, device.Network.IPAddress, date, type, description);
                    }
                }

                this.radGridView1.EndUpdate();
            }
            else
            {
                AddGridviewLogItem("Access Log", device.DeviceName, device.Network.IPAddress, "", "", resultMessage);
            }
        }

        #region Control Event

        /// <summary>
        /// The Close button and the Escape key both close the form the same way.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Becomes true after the first confirmed save. From then on the fixed DeviceLog folder is
        /// no longer forced as the dialog's start folder.
        /// </summary>
        private bool RestoreDirectory;
        private void button2_Click(object sender, System.EventArgs e)
        {
            // When grouping is active the grid's child rows are group rows, not data rows, so
            // export is refused instead of failing on the cast below.
            if (this.radGridView1.Groups.Count > 0)
            {
                MessageBox.Show("Unable to save if grouped.", "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            if (!RestoreDirectory)
            {
                saveFileDialog.InitialDirectory = @"C:\Users\Public\Documents\Fensafen\Fensafen Device Manager\DeviceLog";
            }
            saveFileDialog.Filter = "csv files (*.csv)|*.csv";
            // RestoreDirectory tells the dialog to reset the process's current directory after it
            // closes. It does not change the start folder.
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                RestoreDirectory = true;
                try
                {
                    // The file is opened with append set to false, so an existing file is
                    // overwritten.
                    using (System.IO.StreamWriter writer = new System.IO.StreamWriter(saveFileDialog.FileName, false))
                    {
                        writer.WriteLine("Log Type, Model, IP, Date, Type, Description");
                        // ChildRows follows the grid's current view, so rows hidden by a filter
                        // are left out and the sort order is kept.
                        foreach (var viewInfo in radGridView1.ChildRows)
                        {
                            int c = ((IEnumerable<Telerik.WinControls.Data.FilterDescriptor>)this.radGridView1.FilterDescriptors).Count();


                            // Cell values are written unquoted and joined with commas. A null cell
                            // becomes an empty field through the null-conditional ToString.
                            writer.WriteLine(((GridViewDataRowInfo)viewInfo).Cells[0].Value?.ToString() + "," +
                                             ((GridViewDataRowInfo)viewInfo).Cells[1].Value?.ToString() + "," +
                                             ((GridViewDataRowInfo)viewInfo).Cells[2].Value?.ToString() + "," +
                                             ((GridViewDataRowInfo)viewInfo).Cells[3].Value?.ToString() + "," +
                                             ((GridViewDataRowInfo)viewInfo).Cells[4].Value?.ToString() + "," +
                                             ((GridViewDataRowInfo)viewInfo).Cells[5].Value?.ToString());
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Save Failed", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                MessageBox.Show("Save File", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        /// <summary>
        /// Replaces the designer's English texts with translations looked up by the English phrase.
        /// The window title is built from two separate keys.
        /// </summary>
        private void TranslateFormLanguage()
        {
            this.Text = MultilingualOperation.GetTransText("Log") + " " + MultilingualOperation.GetTransText("Viewer");
            this.button2.Text = MultilingualOperation.GetTransText("Save to file");
            this.button1.Text = MultilingualOperation.GetTransText("Close");
            this.label1.Text = MultilingualOperation.GetTransText("If you drag the column to the right or down of the sorted group, another group is created.");
        }

        /// <summary>
        /// Shows the grouping hint when the first group is added and hides it once no group
        /// descriptors remain. The early return keeps it from being set again while it is already
        /// visible.
        /// </summary>
        private void radGridView1_GroupByChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (((RadGridView)sender).GroupDescriptors.Count > 0 && label1.Visible == false)
            {
                label1.Visible = true;
                return;
            }
            if (((RadGridView)sender).GroupDescriptors.Count == 0)
            {
                label1.Visible = false;
            }
        }

        /// <summary>
        /// Handled only when the form itself receives the key, for example when no child control
        /// takes the Escape press first.
        /// </summary>
        private void DeviceLogViewerForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        } 
    }
}
