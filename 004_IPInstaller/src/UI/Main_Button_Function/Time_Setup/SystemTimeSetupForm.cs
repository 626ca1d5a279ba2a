/*
 * Builds a dialog that pushes a time setting to a set of network devices chosen by MAC address,
 * and shows one result per device in a list. The constructor keeps only devices that the device
 * manager returns with a successful login. Before the form is shown, the constructor fills the
 * time-zone combo box from the system time zones, filtered through AddTimeZoneId, which also fills
 * the Id-to-city dictionary. When Start is clicked, StartWorkAsync sends one TimeData request per
 * row, choosing NTP, manual or PC time from the radio buttons. Each device reports back through
 * UpdateListViewCallback, which is marshalled onto the UI thread and updates the row, the success
 * and fail counters, the progress bar and the status strip. Running state is cleared when progress
 * reaches 100 percent.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;

#endregion

namespace IP_Installer.UI.Main_Button_Function.Time_Setup
{
    using Control = System.Windows.Forms.Control;
    /// <summary>
    /// Everything the form shares between the send loop and the device callbacks lives in its
    /// instance fields. These fields are only written on the UI thread, because StartWorkAsync runs
    /// there and the callbacks invoke back onto it before they touch any of them.
    /// </summary>
    public class SystemTimeSetupForm : Form
    {
        /// <summary>
        /// Snapshot of the system time zones taken in InitTimeZoneComboBox. The combo box stores
        /// only display names, so this list is how a selected display name is turned back into a
        /// TimeZoneInfo. It must be filled before any combo selection is made.
        /// </summary>
        private ReadOnlyCollection<TimeZoneInfo> timeZones;
        /// <summary>
        /// Maps a TimeZoneInfo.Id to the city or region string sent to devices. AddTimeZoneId fills
        /// it, and it is read back by Id in GetCityNameFormDictionary and GetHourFormDictionary.
        /// </summary>
        private Dictionary<string, string> timeZoneDictionary = new Dictionary<string, string>();

        /// <summary>
        /// Fallback city value. AddTimeZoneId stores it raw for offsets outside the handled range.
        /// GetCityNameFormDictionary returns a translated form of it when a display name has no
        /// mapped entry.
        /// </summary>
        private const string UnknownCityName = "UnKnownCity";

        /// <summary>
        /// True from the start of a send run until a progress update reaches 100 percent. While it
        /// is true, further Start clicks are ignored.
        /// </summary>
        private bool isRunning;
        /// <summary>
        /// Number of device results counted in the current run, including devices that could not be
        /// fetched. It is the numerator of the progress percentage.
        /// </summary>
        private int runningCount;
        private int totalCount;
        /// <summary>
        /// Number of rows the constructor added to the list. It is the denominator of every
        /// progress percentage and the Total shown in the status strip.
        /// </summary>
        private int deviceTotalCount;
        /// <summary>
        /// Per-run result counters, reset in StartWorkAsync. Any result text other than exactly
        /// "Success" counts as a failure.
        /// </summary>
        private int successCount;
        private int failCount;

        /// <summary>
        /// Designer container that owns the timer, so Dispose releases the timer along with the
        /// form.
        /// </summary>
        private IContainer components;
        private ComboBox comboBoxTimeZone;
        private Button buttonStartStop;
        private Button buttonClose;
        private ListView listViewDevice;
        private ColumnHeader columnDevice;
        private ColumnHeader columnIpAddress;
        private ColumnHeader columnMacAddress;
        private ColumnHeader columnResult;
        private Timer timerTick;

        private Dictionary<int, string> listMacAddressOfSelectedItems = new Dictionary<int, string>();
        /// <summary>
        /// Shared device registry. It is queried by MAC address both when the list is built and
        /// again for each send, so each run works on the registry's current device object.
        /// </summary>
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;

        private BackgroundWorker backgroundWorker;
        private CheckBox checkBoxDstEnable;
        private RadioButton radioButtonManual;
        private Label Label_DateManual;
        private DateTimePicker dateTimePickerManualDate;
        private Label Label_TimeManual;
        private DateTimePicker dateTimePickerManualTime;
        private RadioButton radioButtonLocalTime;
        private Label Label_DateSync;
        private Label Label_TimeSync;
        private TextBox textBoxLocalDate;
        private TextBox textBoxLocalTime;
        private GroupBox groupDate;
        private GroupBox groupTimeZone;
        private ProgressBar progressBarStart;
        private Label Label_Timezone;
        private Label Label_Address5;
        private Label Label_Address4;
        private Label Label_Address3;
        private Label Label_Address2;
        private Label Label_Address1;
        private RadioButton radioButtonNtpServer;
        private TextBox textBoxAddress5;
        private TextBox textBoxAddress3;
        private TextBox textBoxAddress4;
        private TextBox textBoxAddress2;
        private TextBox textBoxAddress1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripState;
        private TextBox textBoxTimezoneCaution;

        public SystemTimeSetupForm(List<string> macList)
        {
            // Designer setup must run first, because every later step writes into the controls it
            // creates.
            this.InitializeComponent();
            // Rescales the font of each top-level control to 792 divided by the screen's
            // horizontal DPI, keeping the current style and unit. At 96 DPI this gives 8.25, and
            // at 144 DPI it gives 5.5, so a higher DPI yields a smaller nominal size. Only direct
            // children of the form are touched, but WinForms child controls inherit a parent's
            // font unless they set their own.
            foreach (Control control in Controls)
                control.Font = new Font("Segoe UI", 792f / CreateGraphics().DpiX, Font.Style, Font.Unit, Font.GdiCharSet, Font.GdiVerticalFont);

            // Translation runs before the combo box and counters are filled, so later code that
            // sets Start and status texts overwrites the translated defaults with translated
            // values again.
            this.TranslateFormLanguage();
            // Filling the combo box selects the PC's own zone, and that selection raises
            // SelectedIndexChanged, which sets the DST checkbox to match the zone.
            this.InitTimeZoneComboBox();
            this.UpdateCurrentTime();

            foreach (var macAddress in macList)
            {
                RemoteDevice device;
                // Skips a MAC address silently if the registry does not return it or its login
                // status is not Ok. Such devices never appear in the list and are not counted in
                // deviceTotalCount.
                if (deviceManager.GetDevice(macAddress, out device, CommonEnum.FormType.TimeSetup).Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok))
                    {
                        // The subitems are added in the same order as the designer columns
                        // (Device, MAC Address, IP Address, result). Each subitem is also given a
                        // Name key, because later code looks the cells up as
                        // SubItems["MacAddress"] and SubItems["Status"] rather than by position.
                        var item = new ListViewItem(device.DeviceName);
                        item.SubItems.Add(new ListViewItem.ListViewSubItem
                        {
                            Name = "MacAddress",
                            Text = device.Network.MacAddress
                        });
                        item.SubItems.Add(new ListViewItem.ListViewSubItem
                        {
                            Name = "IPAddress",
                            Text = device.Network.IPAddress
                        });
                        item.SubItems.Add(new ListViewItem.ListViewSubItem
                        {
                            Name = "Status",
                            Text = ""
                        });
                        listViewDevice.Items.Add(item);
                        // Only rows actually added raise the count, which keeps it equal to
                        // listViewDevice.Items.Count for the progress arithmetic.
                        this.deviceTotalCount++;
                    }
                }
            }
            // Shows the initial totals before any run. For example, with three logged-in devices
            // the strip reads Total : 3, Success : 0, Fail : 0.
            this.SetToolStripStateCount();
        }

        private void SetToolStripStateCount()
        {
            // Each label word goes through the translation table, and the numbers come straight
            // from the fields. Callers must refresh this text after changing a counter, because it
            // does not update by itself.
            toolStripState.Text = $"{MultilingualOperation.GetTransText("Total")} : {deviceTotalCount}, {MultilingualOperation.GetTransText("Success")} : {successCount}, {MultilingualOperation.GetTransText("Fail")} : {failCount}";
        }

        private void UpdateCurrentTime()
        {
            // The date and time come from TimeUtility rather than DateTime.Now, so the boxes show
            // the same clock that the PC-time mode sends.
            var dateTime = TimeUtility.Instance.GetLocalTime();
            // Long date and long time formats follow the current culture. These boxes are
            // read-only and display only; they are not parsed back.
            this.textBoxLocalDate.Text = dateTime.ToLongDateString();
            this.textBoxLocalTime.Text = dateTime.ToLongTimeString();
        }

        private void ComboBoxTimeZoneSelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the framework's cached time-zone data before the DST flag is read. The
            // comparison itself still walks the timeZones snapshot taken at startup.
            TimeZoneInfo.ClearCachedData();

            // The combo box holds display-name strings, so the selected item is cast back to
            // string and matched by exact text.
            var displayName = (string) comboBoxTimeZone.SelectedItem;

            foreach (var timeZone in timeZones)
            {
                if (timeZone.DisplayName.Equals(displayName))
                {
                    // The checkbox is both enabled and checked exactly when the zone observes
                    // daylight saving time. Zones without DST therefore always send Dst false with
                    // DstSupport false. The first zone with a matching display name wins because
                    // of the break.
                    var support = timeZone.SupportsDaylightSavingTime;
                    checkBoxDstEnable.Enabled = support;
                    checkBoxDstEnable.Checked = support;
                    break;
                }
            }
        }

        private void InitTimeZoneComboBox()
        {
            // Clears the framework's time-zone cache before the zone list is read, so
            // GetSystemTimeZones and TimeZoneInfo.Local reflect the machine's current settings.
            TimeZoneInfo.ClearCachedData();
            // The list is stored in the field before any combo selection happens, because setting
            // SelectedIndex below immediately calls ComboBoxTimeZoneSelectedIndexChanged, which
            // iterates this list.
            this.timeZones = TimeZoneInfo.GetSystemTimeZones();

            var itemCnt = 0;
            foreach (var timeZone in timeZones)
            {
                // AddTimeZoneId both decides whether the zone is listed and records its city name.
                // It must therefore be called for every zone, including ones that end up hidden.
                var check = AddTimeZoneId(timeZone);
                if (check)
                {
                    // Only accepted zones become items, so combo indexes do not line up with
                    // indexes in timeZones. itemCnt counts the added items instead.
                    comboBoxTimeZone.Items.Add(timeZone.DisplayName);
                    itemCnt++;
                }

                // itemCnt - 1 is the index of the most recently added item. If the local zone is
                // the third accepted zone, itemCnt is 3 and index 2 is selected. If the local zone
                // was not accepted, the item added just before it is selected. If nothing has been
                // added yet, the value is -1, which means no selection.
                if (timeZone.Id == TimeZoneInfo.Local.Id)
                {
                    comboBoxTimeZone.SelectedIndex = itemCnt - 1;
                }
            }
        }

        /// <summary>
        /// Each radio handler acts only when its own button becomes checked. Switching modes raises
        /// CheckedChanged on both the old and new button, and the guard stops the unchecked one
        /// from overriding the new state.
        /// </summary>
        private void RadioButtonManualCheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonManual.Checked)
            {
                // Manual mode enables the two pickers and disables the five NTP address boxes. The
                // pickers start enabled because the designer checks this button by default.
                dateTimePickerManualDate.Enabled = true;
                dateTimePickerManualTime.Enabled = true;

                textBoxAddress1.Enabled = false;
                textBoxAddress2.Enabled = false;
                textBoxAddress3.Enabled = false;
                textBoxAddress4.Enabled = false;
                textBoxAddress5.Enabled = false;
            }
        }

        private void RadioButtonLocalTimeCheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonLocalTime.Checked)
            {
                // PC-time mode needs no input, so both the pickers and the address boxes are
                // disabled. The clock shown in the read-only boxes is what will be sent.
                dateTimePickerManualDate.Enabled = false;
                dateTimePickerManualTime.Enabled = false;

                textBoxAddress1.Enabled = false;
                textBoxAddress2.Enabled = false;
                textBoxAddress3.Enabled = false;
                textBoxAddress4.Enabled = false;
                textBoxAddress5.Enabled = false;
            }
        }

        private void RadioButtonNtpServerCheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNtpServer.Checked)
            {
                // NTP mode enables the five server address boxes and disables the pickers. The
                // address boxes start disabled in the designer because Manual is checked
                // initially.
                dateTimePickerManualDate.Enabled = false;
                dateTimePickerManualTime.Enabled = false;

                textBoxAddress1.Enabled = true;
                textBoxAddress2.Enabled = true;
                textBoxAddress3.Enabled = true;
                textBoxAddress4.Enabled = true;
                textBoxAddress5.Enabled = true;
            }
        }

        /// <summary>
        /// Fires once per second, because the designer sets the interval to 1000 ms and enables the
        /// timer. It keeps the PC date and time boxes current.
        /// </summary>
        private void TimerTickTick(object sender, EventArgs e)
        {
            this.UpdateCurrentTime();
        }

        /// <summary>
        /// The async void event handler awaits the send loop so that its 200 ms pauses do not block
        /// the UI thread.
        /// </summary>
        private async void Button_Start_Click(object sender, EventArgs e)
        {
            await this.StartWorkAsync(sender, e);
        }

        /// <summary>
        /// Sends the five address-box texts directly to each listed device through device.SetNtp,
        /// reporting each result through UpdateListViewCallback. It resets runningCount but not the
        /// success and fail counters.
        /// </summary>
        private void SetNtp()
        {
            RemoteDevice device;

            this.runningCount = 0;

            var addressArr =new string[]
            {
                textBoxAddress1.Text,
                textBoxAddress2.Text,
                textBoxAddress3.Text,
                textBoxAddress4.Text,
                textBoxAddress5.Text
            };
            // The DST values are read from the checkbox as the time-zone handler left it: enabled
            // means the zone supports DST, and checked means the user wants it applied.
            var dstSupport = checkBoxDstEnable.Enabled;
            var dst = checkBoxDstEnable.Checked;

            var timezone = UnknownCityName;
            var url = string.Empty;
            // Turns the selected display name into the mapped city text. This falls back to the
            // translated unknown-city value when no mapping exists.
            timezone = this.GetCityNameFormDictionary(comboBoxTimeZone.Text);

            foreach (ListViewItem item in listViewDevice.Items)
            {
                var callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateListViewCallback);
                // Each row is looked up again by its MAC cell, so a device that has left the
                // registry since the form opened is skipped without a callback.
                if (deviceManager.GetDevice(item.SubItems["MacAddress"].Text, out device, CommonEnum.FormType.TimeSetup).Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    var timeData = new TimeData
                    {
                        Type = (int)IDeviceFunction.EOPERATE_INFO.OPERATE_MANUAL,
                        Dst = dst,
                        DstSupport = dstSupport,
                        City = timezone,
                        NtpUrl = url
                    };
                    device.SetNtp(addressArr, callback);
                }
            }
        }

        private void Button_Close_Click(object sender, EventArgs e)
        {
            // Closing the form raises FormClosing, which stops and disposes the clock timer.
            StopWorkAsync(sender, e);
        }

        /// <summary>
        /// Writes a result for a row the caller already holds, such as a device that could not be
        /// fetched. When called off the UI thread, it re-invokes itself through the list's parent,
        /// which is this form, and waits there. The percentage is supplied by the caller rather
        /// than computed here.
        /// </summary>
        public void UpdateListViewItem(RemoteDevice device,ListViewItem item, string resultMessage, int percentage)
        {
            if(listViewDevice.InvokeRequired)
            {
                var callback = new DelegateCallback4RemoteDeviceAndListViewItemAndStringAndInt(UpdateListViewItem);
                listViewDevice.Parent.Invoke(callback, device, item, resultMessage, percentage);
            }
            else
            {
                // The result key is translated for display, but the success test below compares
                // the untranslated key, so the counting does not depend on the UI language.
                item.SubItems["Status"].Text = MultilingualOperation.GetTransText(resultMessage);
                if (resultMessage.Equals("Success"))
                {
                    successCount++;
                }
                else
                {
                    // Any message other than exactly "Success", including an empty one, counts as
                    // a failure.
                    failCount++;
                }
                // The progress bar's default range of 0 to 100 matches the caller's percentage. At
                // exactly 100 the run is treated as finished, the button returns to Start, and the
                // bar is hidden.
                progressBarStart.Value = percentage;
                if (percentage == 100)
                {
                    isRunning = false;
                    buttonStartStop.Text = MultilingualOperation.GetTransText("Start");
                    progressBarStart.Visible = false;
                }
            }
        }

        /// <summary>
        /// Callback handed to each device with its request. Devices may call it from another
        /// thread, so the first call re-enters itself on the UI thread through Invoke. Only that
        /// second pass changes fields and controls, which keeps the counters from being updated
        /// concurrently.
        /// </summary>
        public void UpdateListViewCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (listViewDevice.InvokeRequired)
            {
                var callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateListViewCallback);
                listViewDevice.Parent.Invoke(callback, device, resultMessage, arg);
            }
            else
            {
                // Every callback advances the run, whether or not a row matches. Failed lookups in
                // StartWorkAsync advance the same counter, so together they reach
                // deviceTotalCount.
                this.runningCount++;
                // Progress is a float percentage of the rows added in the constructor. With three
                // devices, the callbacks give 33.33, 66.67 and then exactly 100.0, which the bar
                // shows as 33, 66 and 100.
                var percentage = (this.runningCount / (float)this.deviceTotalCount) * 100.0f;
                foreach (ListViewItem item in listViewDevice.Items)
                {
                    // The reporting device is matched to its row by MAC address text. If no row
                    // matches, the counter has still advanced, but no status, counters or bar
                    // change.
                    if (item.SubItems["MacAddress"].Text.Equals(device.Network.MacAddress))
                    {
                        item.SubItems["Status"].Text = MultilingualOperation.GetTransText(resultMessage);

                        if (resultMessage.Equals("Success"))
                        {
                            successCount++;
                        }
                        else
                        {
                            failCount++;
                        }
                        progressBarStart.Value = (int)percentage;
                        // Completion is detected only when the count equals the total, because n /
                        // n * 100 evaluates to exactly 100.0. Any callback beyond that count would
                        // push the percentage above 100.
                        if (percentage == 100.0f)
                        {
                            isRunning = false;
                            buttonStartStop.Text = MultilingualOperation.GetTransText("Start");
                            progressBarStart.Visible = false;
                        }
                        break;
                    }
                }
                // The status strip is refreshed after every callback, including ones that matched
                // no row.
                this.SetToolStripStateCount();
            }
        }

        /// <summary>
        /// Despite its name, this only closes the form. It does not cancel requests already sent to
        /// devices.
        /// </summary>
        private void StopWorkAsync(object sender, EventArgs e)
        {
            Close();
        }

        private async Task StartWorkAsync(object sender, EventArgs e)
        {
            // A second click while a run is active returns here, so the Start/Stop button cannot
            // restart or interrupt a run in progress.
            if (this.isRunning)
                return;

            runningCount = 0;
            totalCount = listViewDevice.Items.Count;
            // The counters and Status cells are cleared together so the strip and the rows start
            // the run consistent with each other.
            this.successCount = this.failCount = 0;
            for (int idx = 0; idx < listViewDevice.Items.Count; ++idx)
                listViewDevice.Items[idx].SubItems["Status"].Text = "";

            // isRunning is set before the first await, so a click during the 200 ms pauses is
            // rejected by the guard above.
            this.isRunning = true;
            progressBarStart.Visible = true;
            progressBarStart.Value = 0; // reset progress bar
            RemoteDevice device = null;

            foreach (ListViewItem item in this.listViewDevice.Items)
            {
                // The SubItems string indexer returns null when no subitem has that key. Rows
                // built by the constructor always have one, and this return ends the whole loop,
                // not only the current row.
                if (item.SubItems["MacAddress"] is null) return;

                // The registry is queried again by MAC, so a device that disappeared after the
                // form opened is detected per row here.
                var getDeviceRes = deviceManager.GetDevice(item.SubItems["MacAddress"].Text, out device, CommonEnum.FormType.TimeSetup);
                if (!getDeviceRes.Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    Trace.WriteLine("GetDevice() fail, item mac=" + item.SubItems["MacAddress"].Text);
                    this.runningCount++;
                    // A device that cannot be fetched is counted toward progress exactly like a
                    // reply, so the bar can still reach 100. With three rows and the first
                    // failing, this passes (int)(1 / 3f * 100) = 33. The device argument is passed
                    // through, but the UI branch of UpdateListViewItem never reads it.
                    this.UpdateListViewItem(device, item, "Fail", (int)(this.runningCount / (float)this.deviceTotalCount * 100.0f));
                    this.SetToolStripStateCount();
                    continue;
                }

                // The form's controls are read again for every device, so a change made during the
                // 200 ms pauses applies to the devices not yet sent.
                var dstSupport = checkBoxDstEnable.Enabled;
                var dst = checkBoxDstEnable.Checked;
                var timezone = this.GetCityNameFormDictionary(comboBoxTimeZone.Text);
                var url = string.Empty;
                DateTime dateTime = TimeUtility.Instance.GetLocalTime();

                if (radioButtonNtpServer.Checked)
                {
                    // DeviceNvr2 devices receive only the first address. All others receive the
                    // five boxes joined with '/'. With the designer defaults that gives
                    // pool.ntp.org/asia.pool.ntp.org/europe.pool.ntp.org/north-america.pool.ntp.org/Time.nist.gov,
                    // and empty boxes still leave their separators.
                    if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNvr2))
                    {
                        url = textBoxAddress1.Text;
                    }
                    else
                    {
                        url = textBoxAddress1.Text + "/" + textBoxAddress2.Text + "/" + textBoxAddress3.Text +
                              "/" + textBoxAddress4.Text + "/" + textBoxAddress5.Text;
                    }
                }
                else if (radioButtonManual.Checked)
                {
                    // The date comes from the date picker and the time of day from the time
                    // picker. A date-picker day with a time picker showing 14:30:00 yields that
                    // day at 14:30:00.
                    dateTime = dateTimePickerManualDate.Value.Date;
                    dateTime = dateTime + dateTimePickerManualTime.Value.TimeOfDay;
                }
                else if (radioButtonLocalTime.Checked)
                {
                    // PC mode takes a fresh reading here. If no radio button is checked, the
                    // reading taken earlier in this iteration is used.
                    dateTime = TimeUtility.Instance.GetLocalTime();
                }

                // Only NTP mode sends OPERATE_NTP. Manual and PC modes both send OPERATE_MANUAL
                // and differ only in ManulTime. Hour is the whole-hour part of the zone's base
                // offset, so India at +5:30 sends 5.
                var timeData = new TimeData
                {
                    Type = (radioButtonNtpServer.Checked) ?
                    (int) IDeviceFunction.EOPERATE_INFO.OPERATE_NTP : (int) IDeviceFunction.EOPERATE_INFO.OPERATE_MANUAL,
                    Dst = dst,
                    DstSupport = dstSupport,
                    City = timezone,
                    ManulTime = dateTime,
                    NtpUrl = url,
                    Hour = GetHourFormDictionary(comboBoxTimeZone.Text)
                };
                var callback = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateListViewCallback);
                // The pause is awaited on the UI thread, so device callbacks marshalled by Invoke
                // can run between sends, and the list updates while the loop is still going.
                await Task.Delay(200);
                device.SetTimeInformation(timeData, callback);
                // Set after each send, so it can run after the last callback has already reset the
                // text to Start if a device replies within this same step.
                buttonStartStop.Text = MultilingualOperation.GetTransText("Stop");
            }
        }

        /// <summary>
        /// Whitelists the time zones shown in the combo box and records the city text each one
        /// sends. It branches on the whole-hour part of BaseUtcOffset and then on the exact zone
        /// Id. It returns true only for the listed Ids, and only those get a dictionary entry,
        /// except for out-of-range offsets.
        /// </summary>
        private bool AddTimeZoneId(TimeZoneInfo timeZone)
        {
            var check = true;
            var tmpCityName = timeZone.Id;

            // For negative offsets both TimeSpan parts are negative. For example, -3:30 gives
            // Hours -3 and Minutes -30, which is why the half-hour checks below compare against
            // -30.
            if (timeZone.BaseUtcOffset.Hours == -12)
            {
                // The lower-cased comparison lets the Id "Dateline Standard Time" match regardless
                // of its capitalisation.
                if (tmpCityName.Equals("Dateline standard time") || tmpCityName.ToLower().Equals("dateline standard time"))
                {
                    // The indexer overwrites instead of throwing, so running this more than once
                    // for the same Id is harmless.
                    this.timeZoneDictionary[tmpCityName]="International Date Line West";
                    check = true;
                }else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == -11)
            {
                if (tmpCityName.Equals("UTC-11"))
                {
                    this.timeZoneDictionary[tmpCityName]="Coordinated Universal Time-11";
                }else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == -10)
            {
                if (tmpCityName.Equals("Hawaiian Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Hawaii";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == -9)
            {
                if (tmpCityName.Equals("Alaskan Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Alaska";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == -8)
            {
                if (tmpCityName.Equals("Pacific Standard Time (Mexico)"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Baja California";
                }
                else if (tmpCityName.Equals("Pacific Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Pacific Time (US & Canada)";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == -7)
            {
                if (tmpCityName.Equals("US Mountain Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Arizona";
                }
                else if (tmpCityName.Equals("Mountain Standard Time (Mexico)"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Chihuahua, La Paz, Mazatlan";
                }
                else if (tmpCityName.Equals("Mountain Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Mountain Time (US & Canada)";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == -6)
            {
                if (tmpCityName.Equals("Central Standard Time (Mexico)"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Guadalajara, Mexico City, Monterrey";
                }
                else if (tmpCityName.Equals("Canada Central Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Saskatchewan";
                }
                else if (tmpCityName.Equals("Central Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Central Time (US & Canada)";
                }
                else if (tmpCityName.Equals("Central America Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Central America";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == -5)
            {
                if (tmpCityName.Equals("Eastern Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Eastern Time (US & Canada)";
                }
                else if (tmpCityName.Equals("SA Pacific Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Bogota, Lima, Quito";
                }
                else if (tmpCityName.Equals("US Eastern Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Indiana (East)";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == -4)
            {
                // Within the -4 hour branch, a zone with a -30 minute part only matches Venezuela
                // Standard Time. Zones with whole-hour offsets fall through to the Id checks
                // below.
                if (timeZone.BaseUtcOffset.Minutes == -30)
                {
                    if (tmpCityName.Equals("Venezuela Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Caracas";
                    }
                    else
                    {
                        check = false;
                    }
                }
                else if (tmpCityName.Equals("Atlantic Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Atlantic Time (Canada)";
                }
                else if (tmpCityName.Equals("Pacific SA Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Santiago";
                }
                else if (tmpCityName.Equals("Paraguay Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Asuncion";
                }
                else if (tmpCityName.Equals("SA Western Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Georgetown, La Paz, Manaus, San Juan";
                }
                else if (tmpCityName.Equals("Central Brazilian Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Cuiaba";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == -3)
            {
                // The same pattern applies at -3. Only Newfoundland Standard Time is accepted with
                // a -30 minute part.
                if (timeZone.BaseUtcOffset.Minutes == -30)
                {
                    if (tmpCityName.Equals("Newfoundland Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Newfoundland";
                    }
                    else
                    {
                        check = false;
                    }
                }
                else if (tmpCityName.Equals("Greenland Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Greenland";
                }
                else if (tmpCityName.Equals("Montevideo Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Montevideo";
                }
                else if (tmpCityName.Equals("Argentina Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Buenos Aires";
                }
                else if (tmpCityName.Equals("E. South America Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Brasilia";
                }
                else if (tmpCityName.Equals("Bahia Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Salbador";
                }
                else if (tmpCityName.Equals("SA Eastern Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Cayenne, Fortaleza";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == -2)
            {
                if (tmpCityName.Equals("Mid-Atlantic Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Mid-Atlantic";
                }
                else if (tmpCityName.Equals("UTC-02"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Coordinated Universal Time-02";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == -1)
            {
                if (tmpCityName.Equals("Azores Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Azores";
                }
                else if (tmpCityName.Equals("Cape Verde Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Cape Verde Is";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == 0)
            {
                if (tmpCityName.Equals("GMT Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Greenwich Mean Time : Dublin, Edinburgh, Lisbon, London";
                }
                else if (tmpCityName.Equals("Greenwich Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Monrovia, Reykjavik";
                }
                else if (tmpCityName.Equals("Morocco Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Casablanca";
                }
                else if (tmpCityName.Equals("UTC"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Coordinated Universal Time";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == 1)
            {
                if (tmpCityName.Equals("Central Europe Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Belgrade, Bratislava, Budapest, Ljubljana, Prague";
                }
                else if (tmpCityName.Equals("Romance Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Brussels, Copenhagen, Madrid, Paris";
                }
                else if (tmpCityName.Equals("Namibia Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Windhoek";
                }
                else if (tmpCityName.Equals("Central European Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Sarajevo, Skopje, Warsaw, Zagreb";
                }
                else if (tmpCityName.Equals("W. Central Africa Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "West Central Africa";
                }
                else if (tmpCityName.Equals("W. Europe Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Amsterdam, Berlin, Bern, Rome, Stockholm, Vienna";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == 2)
            {
                if (tmpCityName.Equals("E. Europe Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Nicosia";
                }
                else if (tmpCityName.Equals("Syria Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Damascus";
                }
                else if (tmpCityName.Equals("Middle East Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Beirut";
                }
                else if (tmpCityName.Equals("GTB Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Athens, Bucharest";
                }
                else if (tmpCityName.Equals("Jordan Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Amman";
                }
                else if (tmpCityName.Equals("Israel Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Jerusalem";
                }
                else if (tmpCityName.Equals("Turkey Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Istanbul";
                }
                else if (tmpCityName.Equals("Egypt Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Cairo";
                }
                else if (tmpCityName.Equals("South Africa Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Harare, Pretoria";
                }
                else if (tmpCityName.Equals("FLE Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Helsinki, Kyiv, Riga, Sofia, Tallinn, Vilnius";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == 3)
            {
                // At +3, whole-hour zones are checked against the first group. Any other minute
                // part, such as +3:30, is checked only against Iran Standard Time.
                if (timeZone.BaseUtcOffset.Minutes == 00)
                {
                    if (tmpCityName.Equals("E. Africa Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Nairobi";
                    }
                    else if (tmpCityName.Equals("Arabic Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Baghdad";
                    }
                    else if (tmpCityName.Equals("Kaliningrad Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Kaliningrad";
                    }
                    else if (tmpCityName.Equals("Arab Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Kuwait, Riyadh";
                    }
                    else
                    {
                        check = false;
                    }
                }
                else if (tmpCityName.Equals("Iran Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Tehran";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == 4)
            {
                // At +4, any non-zero minute part, such as +4:30, is accepted only for Afghanistan
                // Standard Time.
                if (timeZone.BaseUtcOffset.Minutes == 0)
                {
                    if (tmpCityName.Equals("Russian Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Moscow, St. Petersburg, Volgograd";
                    }
                    else if (tmpCityName.Equals("Azerbaijan Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Baku";
                    }
                    else if (tmpCityName.Equals("Arabian Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Abu Dhabi, Muscat";
                    }
                    else if (tmpCityName.Equals("Caucasus Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Yerevan";
                    }
                    else if (tmpCityName.Equals("Georgian Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Tbilisi";
                    }
                    else if (tmpCityName.Equals("Mauritius Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Port Louis";
                    }
                    else
                    {
                        check = false;
                    }
                }
                else if (tmpCityName.Equals("Afghanistan Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Kabul";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == 5)
            {
                // The +5 branch tests each minute part separately: 0, 30 and 45. Any other minute
                // part at +5 is rejected by the final else.
                if (timeZone.BaseUtcOffset.Minutes == 0)
                {
                    if (tmpCityName.Equals("Pakistan Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Islamabad, Karachi";
                    }
                    else if (tmpCityName.Equals("West Asia Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Tashkent";
                    }
                    else
                    {
                        check = false;
                    }
                }
                else if (timeZone.BaseUtcOffset.Minutes == 30)
                {
                    if (tmpCityName.Equals("Sri Lanka Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Sri Jayawardenepura";
                    }
                    else if (tmpCityName.Equals("India Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Chennai, Kolkata, Mumbai, New Delhi";
                    }
                    else
                    {
                        check = false;
                    }
                }
                else if (timeZone.BaseUtcOffset.Minutes == 45)
                {
                    if (tmpCityName.Equals("Nepal Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Kathmandu";
                    }
                    else
                    {
                        check = false;
                    }
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == 6)
            {
                // At +6, whole-hour zones and the :30 zone are listed separately. Any other minute
                // part is rejected.
                if (timeZone.BaseUtcOffset.Minutes == 0)
                {
                    if (tmpCityName.Equals("Bangladesh Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Dhaka";
                    }
                    else if (tmpCityName.Equals("Central Asia Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Astana";
                    }
                    else if (tmpCityName.Equals("Ekaterinburg Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Ekaterinburg";
                    }
                    else
                    {
                        check = false;
                    }
                }
                else if (timeZone.BaseUtcOffset.Minutes == 30)
                {
                    if (tmpCityName.Equals("Myanmar Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Yangon (Rangoon)";
                    }
                    else
                    {
                        check = false;
                    }
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == 7)
            {
                if (tmpCityName.Equals("N. Central Asia Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Novosibirsk";
                }
                else if (tmpCityName.Equals("SE Asia Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Bangkok, Hanoi, Jakarta";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == 8)
            {
                if (tmpCityName.Equals("China Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Beijing, Chongqing, Hong Kong, Urumqi";
                }
                else if (tmpCityName.Equals("Ulaanbaatar Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Ulaanbaatar";
                }
                else if (tmpCityName.Equals("Singapore Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Kuala Lumpur, Singapore";
                }
                else if (tmpCityName.Equals("North Asia Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Krasnoyarsk";
                }
                else if (tmpCityName.Equals("Taipei Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Taipei";
                }
                else if (tmpCityName.Equals("W. Australia Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Perth";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == 9)
            {
                // At +9, any non-zero minute part, such as +9:30, is checked against the two
                // Australian Ids.
                if (timeZone.BaseUtcOffset.Minutes == 0)
                {
                    if (tmpCityName.Equals("Korea Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Seoul";
                    }
                    else if (tmpCityName.Equals("Tokyo Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Osaka, Sapporo, Tokyo";
                    }
                    else if (tmpCityName.Equals("North Asia East Standard Time"))
                    {
                        this.timeZoneDictionary[tmpCityName] = "Irkutsk";
                    }
                    else
                    {
                        check = false;
                    }
                }
                else if (tmpCityName.Equals("Cen. Australia Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Adelaide";
                }
                else if (tmpCityName.Equals("AUS Central Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Darwin";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == 10)
            {
                if (tmpCityName.Equals("West Pacific Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Guam, Port Moresby";
                }
                else if (tmpCityName.Equals("E. Australia Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Brisbane";
                }
                else if (tmpCityName.Equals("Yakutsk Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Yakutsk";
                }
                else if (tmpCityName.Equals("AUS Eastern Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Canberra, Melbourne, Sydney";
                }
                else if (tmpCityName.Equals("Tasmania Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Hobart";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == 11)
            {
                if (tmpCityName.Equals("Vladivostok Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Vladivostok";
                }
                else if (tmpCityName.Equals("Central Pacific Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Solomon Is., New Caledonia";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == 12)
            {
                if (tmpCityName.Equals("Magadan Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Magadan";
                }
                else if (tmpCityName.Equals("New Zealand Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Auckland, Wellington";
                }
                else if (tmpCityName.Equals("Kamchatka Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Petropavlovsk-Kamchatskiy";
                }
                else if (tmpCityName.Equals("Fiji Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Fiji";
                }
                else if (tmpCityName.Equals("UTC+12"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Coordinated Universal Time+12";
                }
                else
                {
                    check = false;
                }
            }
            else if (timeZone.BaseUtcOffset.Hours == 13)
            {
                if (tmpCityName.Equals("Tonga Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Nuku'alofa";
                }
                else if (tmpCityName.Equals("Samoa Standard Time"))
                {
                    this.timeZoneDictionary[tmpCityName] = "Samoa";
                }
                else
                {
                    check = false;
                }
            }
            else
            {
                // Zones whose whole-hour offset is outside -12 to +13, for example +14, are never
                // listed. They are still mapped to the raw unknown-city value.
                this.timeZoneDictionary[tmpCityName] = UnknownCityName;
                check = false;
            }
            return check;
        }

        /// <summary>
        /// Returns the city text for a combo display name by finding the zone with that display
        /// name and reading the dictionary by its Id. If the name is empty, matches no zone, or
        /// matches only unmapped zones, the translated unknown-city value is returned instead.
        /// </summary>
        private string GetCityNameFormDictionary(string displayName)
        {
            foreach (var timeZone in timeZones)
            {
                string cityName;
                if (displayName.Equals(timeZone.DisplayName))
                {
                    if (this.timeZoneDictionary.TryGetValue(timeZone.Id, out cityName))
                    {
                        return cityName;
                    }
                }
            }
            return MultilingualOperation.GetTransText(UnknownCityName);
        }

        /// <summary>
        /// Returns the whole-hour base UTC offset of the mapped zone whose display name matches.
        /// The minutes part is dropped, so Newfoundland at -3:30 gives -3, and Nepal at +5:45 gives
        /// 5. An unmatched name returns 0, which cannot be told apart from a real zero-offset zone.
        /// </summary>
        private int GetHourFormDictionary(string displayName)
        {
            foreach (var timeZone in timeZones)
            {
                string cityName;
                if (displayName.Equals(timeZone.DisplayName))
                {
                    if (this.timeZoneDictionary.TryGetValue(timeZone.Id, out cityName))
                    {
                        return timeZone.BaseUtcOffset.Hours;
                    }
                }
            }
            return 0;
        }

        private void SystemTimeSetup_Form_Resize(object sender, EventArgs e)
        {
            var groupTimeZoneHeight = groupTimeZone.Height;
            // Width shared by both group boxes and the list: 27 pixels narrower than the client
            // area. At the designer's client width of 494 this is 467.
            var windowsWidth = this.ClientSize.Width - 27;

            /// groupTimeZone
            var size = groupTimeZone.Size;
            // The reused Size value keeps the group box at its existing height and changes only
            // its width.
            size.Height = groupTimeZoneHeight;
            size.Width = windowsWidth;
            groupTimeZone.Size = size;

            /// comboBox
            size.Width = windowsWidth - 20;
            // The combo box is 20 pixels narrower than the group box, for example 447 at the
            // default width. It reuses the size value, so its requested height is the group box
            // height.
            comboBoxTimeZone.Size = size;

            /// checkBoxDstEnable
            checkBoxDstEnable.Location = new Point(this.ClientSize.Width - 130, 24);

            /// groupDate
            var groupDateHeight = groupDate.Height;
            size.Width = windowsWidth;
            size.Height = groupDateHeight;
            groupDate.Size = size;

            // The list is pinned at y = 343 on every resize, while its height below tracks the
            // form's outer height.
            listViewDevice.Location = new Point(16, 343);
            
            /// listViewDevice
            size.Width = windowsWidth;
            // The height uses the form's outer Height, which includes the title bar and borders,
            // not ClientSize. It subtracts the list top, the button height of 30, and a further 50
            // pixels.
            size.Height = this.Height - listViewDevice.Location.Y - buttonStartStop.Height - 50;
            listViewDevice.Size = size;

            /// Buttons
            progressBarStart.Location = new Point(17, this.ClientSize.Height - 40);
            // The progress bar and buttons sit 40 pixels above the client bottom. The Start button
            // sits 180 pixels and Close 90 pixels from the right edge, so at width 494 their left
            // edges are 314 and 404.
            this.buttonStartStop.Location = new Point(this.ClientSize.Width - 180, this.ClientSize.Height - 40);
            this.buttonClose.Location = new Point(this.ClientSize.Width - 90, this.ClientSize.Height - 40);
        }

        private void SystemTimeSetup_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped and disposed here so its once-per-second tick cannot update the
            // date and time boxes on a form that is being torn down.
            timerTick.Stop();
            timerTick.Dispose();
        }

        private void TranslateFormLanguage()
        {
            // The translated texts replace the English designer defaults. The address labels
            // append their number to the translated word, so only "Address" itself needs an entry
            // in the translation table.
            radioButtonNtpServer.Text = MultilingualOperation.GetTransText("Synchronize with NTP Server");
            Label_Address1.Text = MultilingualOperation.GetTransText("Address") + "1";
            Label_Address2.Text = MultilingualOperation.GetTransText("Address") + "2";
            Label_Address3.Text = MultilingualOperation.GetTransText("Address") + "3";
            Label_Address4.Text = MultilingualOperation.GetTransText("Address") + "4";
            Label_Address5.Text = MultilingualOperation.GetTransText("Address") + "5";
            buttonStartStop.Text = MultilingualOperation.GetTransText("Start");
            buttonClose.Text = MultilingualOperation.GetTransText("Close");
            columnDevice.Text = MultilingualOperation.GetTransText("Model");
            columnMacAddress.Text = MultilingualOperation.GetTransText("MAC Address");
            columnIpAddress.Text = MultilingualOperation.GetTransText("IP Address");
            columnResult.Text = MultilingualOperation.GetTransText("Time sync result");
            checkBoxDstEnable.Text = MultilingualOperation.GetTransText("DST enable");
            radioButtonManual.Text = MultilingualOperation.GetTransText("Manual");
            Label_DateManual.Text = MultilingualOperation.GetTransText("Date");
            Label_TimeManual.Text = MultilingualOperation.GetTransText("Time");
            textBoxTimezoneCaution.Text = MultilingualOperation.GetTransText("To change the time zone, there may be a time zone that is not supported depending non the device. Be sure to confirm the change on device's web page.");
            radioButtonLocalTime.Text = MultilingualOperation.GetTransText("Synchronize with PC");
            Label_DateSync.Text = MultilingualOperation.GetTransText("Date");
            Label_TimeSync.Text = MultilingualOperation.GetTransText("Time");
            groupDate.Text = MultilingualOperation.GetTransText("Time setup");
            groupTimeZone.Text = MultilingualOperation.GetTransText("Timezone");
            Label_Timezone.Text = MultilingualOperation.GetTransText("Change timezone");
            Text = MultilingualOperation.GetTransText("Time Sync");
        }

        private void SystemTimeSetupForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview to true, so Escape reaches this handler even while a
            // child control has focus, and closes the form like the Close button.
            if(e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the timer created in InitializeComponent. The form's own controls
            // are released by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code Done

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemTimeSetupForm));
            this.comboBoxTimeZone = new System.Windows.Forms.ComboBox();
            this.buttonStartStop = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.listViewDevice = new System.Windows.Forms.ListView();
            this.columnDevice = new System.Windows.Forms.ColumnHeader();
            this.columnMacAddress = new System.Windows.Forms.ColumnHeader();
            this.columnIpAddress = new System.Windows.Forms.ColumnHeader();
            this.columnResult = new System.Windows.Forms.ColumnHeader();
            this.timerTick = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.checkBoxDstEnable = new System.Windows.Forms.CheckBox();
            this.radioButtonManual = new System.Windows.Forms.RadioButton();
            this.Label_DateManual = new System.Windows.Forms.Label();
            this.dateTimePickerManualDate = new System.Windows.Forms.DateTimePicker();
            this.Label_TimeManual = new System.Windows.Forms.Label();
            this.dateTimePickerManualTime = new System.Windows.Forms.DateTimePicker();
            this.radioButtonLocalTime = new System.Windows.Forms.RadioButton();
            this.Label_DateSync = new System.Windows.Forms.Label();
            this.Label_TimeSync = new System.Windows.Forms.Label();
            this.textBoxLocalDate = new System.Windows.Forms.TextBox();
            this.textBoxLocalTime = new System.Windows.Forms.TextBox();
            this.groupDate = new System.Windows.Forms.GroupBox();
            this.textBoxAddress5 = new System.Windows.Forms.TextBox();
            this.textBoxAddress3 = new System.Windows.Forms.TextBox();
            this.textBoxAddress4 = new System.Windows.Forms.TextBox();
            this.textBoxAddress2 = new System.Windows.Forms.TextBox();
            this.textBoxAddress1 = new System.Windows.Forms.TextBox();
            this.Label_Address5 = new System.Windows.Forms.Label();
            this.Label_Address4 = new System.Windows.Forms.Label();
            this.Label_Address3 = new System.Windows.Forms.Label();
            this.Label_Address2 = new System.Windows.Forms.Label();
            this.Label_Address1 = new System.Windows.Forms.Label();
            this.radioButtonNtpServer = new System.Windows.Forms.RadioButton();
            this.groupTimeZone = new System.Windows.Forms.GroupBox();
            this.textBoxTimezoneCaution = new System.Windows.Forms.TextBox();
            this.Label_Timezone = new System.Windows.Forms.Label();
            this.progressBarStart = new System.Windows.Forms.ProgressBar();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupDate.SuspendLayout();
            this.groupTimeZone.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxTimeZone
            // 
            this.comboBoxTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxTimeZone.Location = new System.Drawing.Point(13, 44);
            this.comboBoxTimeZone.Name = "comboBoxTimeZone";
            this.comboBoxTimeZone.Size = new System.Drawing.Size(445, 21);
            this.comboBoxTimeZone.TabIndex = 1;
            this.comboBoxTimeZone.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTimeZoneSelectedIndexChanged);
            // 
            // buttonStartStop
            // 
            this.buttonStartStop.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonStartStop.Location = new System.Drawing.Point(316, 584);
            this.buttonStartStop.Name = "buttonStartStop";
            this.buttonStartStop.Size = new System.Drawing.Size(80, 30);
            this.buttonStartStop.TabIndex = 13;
            this.buttonStartStop.Text = "Start";
            this.buttonStartStop.UseVisualStyleBackColor = true;
            this.buttonStartStop.Click += new System.EventHandler(this.Button_Start_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClose.Location = new System.Drawing.Point(402, 584);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 30);
            this.buttonClose.TabIndex = 12;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.Button_Close_Click);
            // 
            // listViewDevice
            // 
            this.listViewDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnDevice,
            this.columnMacAddress,
            this.columnIpAddress,
            this.columnResult});
            this.listViewDevice.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.listViewDevice.GridLines = true;
            this.listViewDevice.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewDevice.HideSelection = false;
            this.listViewDevice.Location = new System.Drawing.Point(16, 385);
            this.listViewDevice.Name = "listViewDevice";
            this.listViewDevice.Size = new System.Drawing.Size(465, 155);
            this.listViewDevice.TabIndex = 15;
            this.listViewDevice.UseCompatibleStateImageBehavior = false;
            this.listViewDevice.View = System.Windows.Forms.View.Details;
            // 
            // columnDevice
            // 
            this.columnDevice.Text = "Device";
            this.columnDevice.Width = 78;
            // 
            // columnMacAddress
            // 
            this.columnMacAddress.Text = "MAC Address";
            this.columnMacAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnMacAddress.Width = 120;
            // 
            // columnIpAddress
            // 
            this.columnIpAddress.Text = "IP Address";
            this.columnIpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnIpAddress.Width = 120;
            // 
            // columnResult
            // 
            this.columnResult.Text = "Time sync result";
            this.columnResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnResult.Width = 110;
            // 
            // timerTick
            // 
            this.timerTick.Enabled = true;
            this.timerTick.Interval = 1000;
            this.timerTick.Tick += new System.EventHandler(this.TimerTickTick);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            // 
            // checkBoxDstEnable
            // 
            this.checkBoxDstEnable.AutoSize = true;
            this.checkBoxDstEnable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxDstEnable.Location = new System.Drawing.Point(367, 21);
            this.checkBoxDstEnable.Name = "checkBoxDstEnable";
            this.checkBoxDstEnable.Size = new System.Drawing.Size(93, 20);
            this.checkBoxDstEnable.TabIndex = 16;
            this.checkBoxDstEnable.Text = "DST enable";
            this.checkBoxDstEnable.UseVisualStyleBackColor = true;
            // 
            // radioButtonManual
            // 
            this.radioButtonManual.AutoSize = true;
            this.radioButtonManual.Checked = true;
            this.radioButtonManual.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioButtonManual.Location = new System.Drawing.Point(13, 20);
            this.radioButtonManual.Name = "radioButtonManual";
            this.radioButtonManual.Size = new System.Drawing.Size(67, 20);
            this.radioButtonManual.TabIndex = 2;
            this.radioButtonManual.TabStop = true;
            this.radioButtonManual.Text = "Manual";
            this.radioButtonManual.UseVisualStyleBackColor = true;
            this.radioButtonManual.CheckedChanged += new System.EventHandler(this.RadioButtonManualCheckedChanged);
            // 
            // Label_DateManual
            // 
            this.Label_DateManual.AutoSize = true;
            this.Label_DateManual.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_DateManual.Location = new System.Drawing.Point(16, 51);
            this.Label_DateManual.Name = "Label_DateManual";
            this.Label_DateManual.Size = new System.Drawing.Size(34, 16);
            this.Label_DateManual.TabIndex = 3;
            this.Label_DateManual.Text = "Date";
            // 
            // dateTimePickerManualDate
            // 
            this.dateTimePickerManualDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dateTimePickerManualDate.Location = new System.Drawing.Point(57, 48);
            this.dateTimePickerManualDate.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerManualDate.Name = "dateTimePickerManualDate";
            this.dateTimePickerManualDate.Size = new System.Drawing.Size(171, 21);
            this.dateTimePickerManualDate.TabIndex = 4;
            // 
            // Label_TimeManual
            // 
            this.Label_TimeManual.AutoSize = true;
            this.Label_TimeManual.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_TimeManual.Location = new System.Drawing.Point(240, 51);
            this.Label_TimeManual.Name = "Label_TimeManual";
            this.Label_TimeManual.Size = new System.Drawing.Size(37, 16);
            this.Label_TimeManual.TabIndex = 5;
            this.Label_TimeManual.Text = "Time";
            // 
            // dateTimePickerManualTime
            // 
            this.dateTimePickerManualTime.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dateTimePickerManualTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerManualTime.Location = new System.Drawing.Point(287, 48);
            this.dateTimePickerManualTime.Name = "dateTimePickerManualTime";
            this.dateTimePickerManualTime.ShowUpDown = true;
            this.dateTimePickerManualTime.Size = new System.Drawing.Size(171, 21);
            this.dateTimePickerManualTime.TabIndex = 6;
            // 
            // radioButtonLocalTime
            // 
            this.radioButtonLocalTime.AutoSize = true;
            this.radioButtonLocalTime.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioButtonLocalTime.Location = new System.Drawing.Point(13, 187);
            this.radioButtonLocalTime.Name = "radioButtonLocalTime";
            this.radioButtonLocalTime.Size = new System.Drawing.Size(142, 20);
            this.radioButtonLocalTime.TabIndex = 7;
            this.radioButtonLocalTime.Text = "Synchronize with PC";
            this.radioButtonLocalTime.UseVisualStyleBackColor = true;
            this.radioButtonLocalTime.CheckedChanged += new System.EventHandler(this.RadioButtonLocalTimeCheckedChanged);
            // 
            // Label_DateSync
            // 
            this.Label_DateSync.AutoSize = true;
            this.Label_DateSync.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_DateSync.Location = new System.Drawing.Point(16, 219);
            this.Label_DateSync.Name = "Label_DateSync";
            this.Label_DateSync.Size = new System.Drawing.Size(34, 16);
            this.Label_DateSync.TabIndex = 8;
            this.Label_DateSync.Text = "Date";
            // 
            // Label_TimeSync
            // 
            this.Label_TimeSync.AutoSize = true;
            this.Label_TimeSync.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_TimeSync.Location = new System.Drawing.Point(240, 219);
            this.Label_TimeSync.Name = "Label_TimeSync";
            this.Label_TimeSync.Size = new System.Drawing.Size(37, 16);
            this.Label_TimeSync.TabIndex = 9;
            this.Label_TimeSync.Text = "Time";
            // 
            // textBoxLocalDate
            // 
            this.textBoxLocalDate.Enabled = false;
            this.textBoxLocalDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxLocalDate.Location = new System.Drawing.Point(64, 216);
            this.textBoxLocalDate.Name = "textBoxLocalDate";
            this.textBoxLocalDate.ReadOnly = true;
            this.textBoxLocalDate.Size = new System.Drawing.Size(170, 21);
            this.textBoxLocalDate.TabIndex = 10;
            // 
            // textBoxLocalTime
            // 
            this.textBoxLocalTime.Enabled = false;
            this.textBoxLocalTime.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxLocalTime.Location = new System.Drawing.Point(286, 216);
            this.textBoxLocalTime.Name = "textBoxLocalTime";
            this.textBoxLocalTime.ReadOnly = true;
            this.textBoxLocalTime.Size = new System.Drawing.Size(172, 21);
            this.textBoxLocalTime.TabIndex = 11;
            // 
            // groupDate
            // 
            this.groupDate.Controls.Add(this.textBoxAddress5);
            this.groupDate.Controls.Add(this.textBoxAddress3);
            this.groupDate.Controls.Add(this.textBoxAddress4);
            this.groupDate.Controls.Add(this.textBoxAddress2);
            this.groupDate.Controls.Add(this.textBoxAddress1);
            this.groupDate.Controls.Add(this.Label_Address5);
            this.groupDate.Controls.Add(this.Label_Address4);
            this.groupDate.Controls.Add(this.Label_Address3);
            this.groupDate.Controls.Add(this.Label_Address2);
            this.groupDate.Controls.Add(this.Label_Address1);
            this.groupDate.Controls.Add(this.radioButtonNtpServer);
            this.groupDate.Controls.Add(this.textBoxLocalTime);
            this.groupDate.Controls.Add(this.textBoxLocalDate);
            this.groupDate.Controls.Add(this.Label_TimeSync);
            this.groupDate.Controls.Add(this.Label_DateSync);
            this.groupDate.Controls.Add(this.radioButtonLocalTime);
            this.groupDate.Controls.Add(this.dateTimePickerManualTime);
            this.groupDate.Controls.Add(this.Label_TimeManual);
            this.groupDate.Controls.Add(this.dateTimePickerManualDate);
            this.groupDate.Controls.Add(this.Label_DateManual);
            this.groupDate.Controls.Add(this.radioButtonManual);
            this.groupDate.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupDate.Location = new System.Drawing.Point(16, 135);
            this.groupDate.Name = "groupDate";
            this.groupDate.Size = new System.Drawing.Size(465, 244);
            this.groupDate.TabIndex = 17;
            this.groupDate.TabStop = false;
            this.groupDate.Text = "Time setup";
            // 
            // textBoxAddress5
            // 
            this.textBoxAddress5.Enabled = false;
            this.textBoxAddress5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxAddress5.Location = new System.Drawing.Point(83, 158);
            this.textBoxAddress5.Name = "textBoxAddress5";
            this.textBoxAddress5.Size = new System.Drawing.Size(151, 21);
            this.textBoxAddress5.TabIndex = 27;
            this.textBoxAddress5.Text = "Time.nist.gov";
            // 
            // textBoxAddress3
            // 
            this.textBoxAddress3.Enabled = false;
            this.textBoxAddress3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxAddress3.Location = new System.Drawing.Point(83, 131);
            this.textBoxAddress3.Name = "textBoxAddress3";
            this.textBoxAddress3.Size = new System.Drawing.Size(151, 21);
            this.textBoxAddress3.TabIndex = 26;
            this.textBoxAddress3.Text = "europe.pool.ntp.org";
            // 
            // textBoxAddress4
            // 
            this.textBoxAddress4.Enabled = false;
            this.textBoxAddress4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxAddress4.Location = new System.Drawing.Point(304, 131);
            this.textBoxAddress4.Name = "textBoxAddress4";
            this.textBoxAddress4.Size = new System.Drawing.Size(154, 21);
            this.textBoxAddress4.TabIndex = 25;
            this.textBoxAddress4.Text = "north-america.pool.ntp.org";
            // 
            // textBoxAddress2
            // 
            this.textBoxAddress2.Enabled = false;
            this.textBoxAddress2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxAddress2.Location = new System.Drawing.Point(304, 104);
            this.textBoxAddress2.Name = "textBoxAddress2";
            this.textBoxAddress2.Size = new System.Drawing.Size(154, 21);
            this.textBoxAddress2.TabIndex = 24;
            this.textBoxAddress2.Text = "asia.pool.ntp.org";
            // 
            // textBoxAddress1
            // 
            this.textBoxAddress1.Enabled = false;
            this.textBoxAddress1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxAddress1.Location = new System.Drawing.Point(83, 104);
            this.textBoxAddress1.Name = "textBoxAddress1";
            this.textBoxAddress1.Size = new System.Drawing.Size(151, 21);
            this.textBoxAddress1.TabIndex = 23;
            this.textBoxAddress1.Text = "pool.ntp.org";
            // 
            // Label_Address5
            // 
            this.Label_Address5.AutoSize = true;
            this.Label_Address5.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_Address5.Location = new System.Drawing.Point(16, 161);
            this.Label_Address5.Name = "Label_Address5";
            this.Label_Address5.Size = new System.Drawing.Size(61, 16);
            this.Label_Address5.TabIndex = 21;
            this.Label_Address5.Text = "Address5";
            // 
            // Label_Address4
            // 
            this.Label_Address4.AutoSize = true;
            this.Label_Address4.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_Address4.Location = new System.Drawing.Point(240, 134);
            this.Label_Address4.Name = "Label_Address4";
            this.Label_Address4.Size = new System.Drawing.Size(61, 16);
            this.Label_Address4.TabIndex = 19;
            this.Label_Address4.Text = "Address4";
            // 
            // Label_Address3
            // 
            this.Label_Address3.AutoSize = true;
            this.Label_Address3.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_Address3.Location = new System.Drawing.Point(16, 134);
            this.Label_Address3.Name = "Label_Address3";
            this.Label_Address3.Size = new System.Drawing.Size(61, 16);
            this.Label_Address3.TabIndex = 17;
            this.Label_Address3.Text = "Address3";
            // 
            // Label_Address2
            // 
            this.Label_Address2.AutoSize = true;
            this.Label_Address2.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_Address2.Location = new System.Drawing.Point(240, 107);
            this.Label_Address2.Name = "Label_Address2";
            this.Label_Address2.Size = new System.Drawing.Size(61, 16);
            this.Label_Address2.TabIndex = 14;
            this.Label_Address2.Text = "Address2";
            // 
            // Label_Address1
            // 
            this.Label_Address1.AutoSize = true;
            this.Label_Address1.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_Address1.Location = new System.Drawing.Point(16, 107);
            this.Label_Address1.Name = "Label_Address1";
            this.Label_Address1.Size = new System.Drawing.Size(61, 16);
            this.Label_Address1.TabIndex = 13;
            this.Label_Address1.Text = "Address1";
            // 
            // radioButtonNtpServer
            // 
            this.radioButtonNtpServer.AutoSize = true;
            this.radioButtonNtpServer.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioButtonNtpServer.Location = new System.Drawing.Point(13, 78);
            this.radioButtonNtpServer.Name = "radioButtonNtpServer";
            this.radioButtonNtpServer.Size = new System.Drawing.Size(192, 20);
            this.radioButtonNtpServer.TabIndex = 12;
            this.radioButtonNtpServer.Text = "Synchronize with NTP Server";
            this.radioButtonNtpServer.UseVisualStyleBackColor = true;
            this.radioButtonNtpServer.CheckedChanged += new System.EventHandler(this.RadioButtonNtpServerCheckedChanged);
            // 
            // groupTimeZone
            // 
            this.groupTimeZone.Controls.Add(this.textBoxTimezoneCaution);
            this.groupTimeZone.Controls.Add(this.Label_Timezone);
            this.groupTimeZone.Controls.Add(this.checkBoxDstEnable);
            this.groupTimeZone.Controls.Add(this.comboBoxTimeZone);
            this.groupTimeZone.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupTimeZone.Location = new System.Drawing.Point(16, 12);
            this.groupTimeZone.Name = "groupTimeZone";
            this.groupTimeZone.Size = new System.Drawing.Size(466, 117);
            this.groupTimeZone.TabIndex = 18;
            this.groupTimeZone.TabStop = false;
            this.groupTimeZone.Text = "Timezone";
            // 
            // textBoxTimezoneCaution
            // 
            this.textBoxTimezoneCaution.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.textBoxTimezoneCaution.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxTimezoneCaution.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxTimezoneCaution.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.textBoxTimezoneCaution.Location = new System.Drawing.Point(16, 69);
            this.textBoxTimezoneCaution.Multiline = true;
            this.textBoxTimezoneCaution.Name = "textBoxTimezoneCaution";
            this.textBoxTimezoneCaution.ReadOnly = true;
            this.textBoxTimezoneCaution.Size = new System.Drawing.Size(442, 45);
            this.textBoxTimezoneCaution.TabIndex = 18;
            this.textBoxTimezoneCaution.TabStop = false;
            this.textBoxTimezoneCaution.Text = "To change the time zone, there may be a time zone that is not supported depending" +
    " non the device. Be sure to confirm the change on device\'s web page.";
            // 
            // Label_Timezone
            // 
            this.Label_Timezone.AutoSize = true;
            this.Label_Timezone.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_Timezone.Location = new System.Drawing.Point(16, 21);
            this.Label_Timezone.Name = "Label_Timezone";
            this.Label_Timezone.Size = new System.Drawing.Size(107, 16);
            this.Label_Timezone.TabIndex = 17;
            this.Label_Timezone.Text = "Change timezone";
            // 
            // progressBarStart
            // 
            this.progressBarStart.Location = new System.Drawing.Point(16, 546);
            this.progressBarStart.Name = "progressBarStart";
            this.progressBarStart.Size = new System.Drawing.Size(466, 24);
            this.progressBarStart.Step = 11;
            this.progressBarStart.TabIndex = 12;
            this.progressBarStart.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripState});
            this.statusStrip1.Location = new System.Drawing.Point(5, 624);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(484, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 19;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripState
            // 
            this.toolStripState.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.toolStripState.Name = "toolStripState";
            this.toolStripState.Size = new System.Drawing.Size(183, 17);
            this.toolStripState.Text = "Total : 0 , Success : 0, Fail : 0";
            // 
            // SystemTimeSetupForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(494, 651);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.progressBarStart);
            this.Controls.Add(this.groupTimeZone);
            this.Controls.Add(this.groupDate);
            this.Controls.Add(this.listViewDevice);
            this.Controls.Add(this.buttonStartStop);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SystemTimeSetupForm";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Time Sync";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SystemTimeSetup_Form_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SystemTimeSetupForm_KeyDown);
            this.Resize += new System.EventHandler(this.SystemTimeSetup_Form_Resize);
            this.groupDate.ResumeLayout(false);
            this.groupDate.PerformLayout();
            this.groupTimeZone.ResumeLayout(false);
            this.groupTimeZone.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
