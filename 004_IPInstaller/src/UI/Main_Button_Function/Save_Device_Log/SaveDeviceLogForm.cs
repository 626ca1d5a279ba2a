/*
 * Lists the devices behind the given MAC addresses, lets the user tick devices, log types and an
 * optional date range, and opens a log viewer for that selection. The constructor fills the device
 * list from the shared device manager, sets up the date pickers and loads the header checkbox
 * images. The header checkbox and the item checkboxes share one tri-state value, `_allCheckIndex`,
 * kept in step by the column-click and item-checked handlers. The Log Viewer button turns the
 * current ticks and dates into arguments for `DeviceLogViewerForm` and shows it modally.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IP_Installer.userControl;
using IP_Installer.MultiLanguage;
using IP_Installer.Device;
using IP_Installer.CommonEnum;
using IP_Installer.Common;
using IP_Installer.RestAPI_SDK;

namespace IP_Installer.UI.Main_Button_Function.Save_Device_Log
{
    using Control = System.Windows.Forms.Control;
    public partial class SaveDeviceLogForm : Form
    {
        #region Fields

        /// <summary>
        /// Sub-item position of the Status cell: MakeItem puts the item text at 0, Model through
        /// F/W Version at 1 to 5, and Status at 6.
        /// </summary>
        private readonly int embeddedProgressBarIndex = 6;
        /// <summary>
        /// Its numeric value is used directly as an index into imageListCheckBox, so it must line
        /// up with the order MakeCheckbox adds images: empty, full, half.
        /// </summary>
        private AllCheckIndex _allCheckIndex;

        /// <summary>
        /// Number of ticked log-type boxes, from 0 to 3, recomputed by CalculateCheckBoxCount.
        /// </summary>
        private int _checkedCount;
        private DeviceManagerSingleton _deviceManager = DeviceManagerSingleton.Instance;
        private FtpManager ftpManager = FtpManager.Instance;
        /// <summary>
        /// Set by MakeListViewDevice to the number of logged-in devices that were listed;
        /// successCount and failCount keep their default of zero in this class.
        /// </summary>
        private int totalCount;
        private int successCount;
        private int failCount;
        private List<string> _macList;

        #endregion Fields



        #region Constructor

        public SaveDeviceLogForm(List<string> macList)
        {
            InitializeComponent();
            TranslateFormLanguage();

            // MakeListViewDevice reads this list, so it must be stored before that call.
            _macList = macList;

            // The counts are read here, before MakeListViewDevice sets totalCount.
            toolStripState.Text = $"{MultilingualOperation.GetTransText("Total")} : {totalCount}, {MultilingualOperation.GetTransText("Success")} : {successCount}, {MultilingualOperation.GetTransText("Fail")} : {failCount}";
            MakeListViewDevice();
            MakeDatePicker();

            // A failure while loading the checkbox images shows an error box but still lets the
            // form open.
            try
            {
                MakeCheckbox();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Constructor



        #region Events

        private void SaveDeviceLogForm_Load(object sender, EventArgs e)
        {
            // These tooltip texts name the log categories each checkbox covers and are not passed
            // through translation.
            string strSystemLog = $"PowerOn | PowerReboot | Network | TimeChange | ConfigChange\n" +
                        $"Backup | Record | SDFormat | SDFail | SDFull | SDInsert | SDRemove\n" +
                        $"FWUpdate | FactoryReset | ConfigurationBackup | ConfigurationRestore\n" +
                        $"NASFormat | NASFail | NASFull | NASConnect | NASDisconnect";
            string strAccessLog = $"AdminLogin | AdminLogout | UserLogin | UserLogout | GuestLogin | GuestLogout";
            string strEventLog = $"AlarmInput | AlarmOutput | TamperingDetection | NetworkDisconnect | FaceDetection\n" +
                        $"AudioDetection | GotoPreset | MotionDetection | VideoAnalysis | UserInput";

            toolTip1.SetToolTip(checkBoxSystemLog, strSystemLog);
            toolTip1.SetToolTip(checkBoxAccessnLog, strAccessLog);
            toolTip1.SetToolTip(checkBoxEventLog, strEventLog);
        }



        private void TranslateFormLanguage()
        {
            // title
            Text = MultilingualOperation.GetTransText("Log Backup");
            columnModel.Text = MultilingualOperation.GetTransText("Model");
            columnName.Text = MultilingualOperation.GetTransText("Name");
            columnMacAddress.Text = MultilingualOperation.GetTransText("MAC Address");
            columnIpAddress.Text = MultilingualOperation.GetTransText("IP Address");
            columnFwVersion.Text = MultilingualOperation.GetTransText("F/W Version");
            buttonClose.Text = MultilingualOperation.GetTransText("Close");

            // checkbox
            checkBoxSystemLog.Text = MultilingualOperation.GetTransText("System log");
            checkBoxAccessnLog.Text = MultilingualOperation.GetTransText("Access log");
            checkBoxEventLog.Text = MultilingualOperation.GetTransText("Event log");
            // Group titles are built from two separately translated words joined by a space.
            groupBoxLogType.Text = MultilingualOperation.GetTransText("Log") + " " + MultilingualOperation.GetTransText("Type");
            groupBoxSavaDate.Text = MultilingualOperation.GetTransText("Save") + " " + MultilingualOperation.GetTransText("Date");
            btnErrorSearch.Text = MultilingualOperation.GetTransText("Log") + " " + MultilingualOperation.GetTransText("Viewer");
        }



        #endregion Events



        #region Helper Methods

        // make checkbox on listview columnHeader
        private void MakeCheckbox()
        {
            imageListCheckBox.Images.Add(Properties.Resources.CheckboxEmpty);
            imageListCheckBox.Images.Add(Properties.Resources.CheckboxFull);
            imageListCheckBox.Images.Add(Properties.Resources.CheckboxHalf);
            imageList.Images.Add(Properties.Resources.CheckboxEmpty);
            imageList.Images.Add(Properties.Resources.CheckboxFull);

            // The header image starts at the enum's default value.
            columnCheckBox.ImageIndex = Convert.ToInt32(_allCheckIndex);
        }

        private void MakeListViewDevice()
        {
            // clear
            listViewDevice.Items.Clear();

            //get device
            RemoteDevice device;

            //add item
            int count = 0;
            // Only devices whose login status is Ok are listed; for example, 5 MACs with 3 logged
            // in give 3 rows and a totalCount of 3.
            foreach (string mac in _macList)
            {
                _deviceManager.GetDevice(mac, out device, FormType.All);
                if (device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                {
                    // The first argument is the device's DeviceName, shown in the Model column.
                    listViewDevice.Items.Add(MakeItem(device.DeviceName, device.Name, device.Network.MacAddress, device.Network.IPAddress, device.FirmwareVersion));
                    count++;
                }

            }

            // calculate totalCount
            totalCount = count;
        }

        private void MakeFilterType(List<string> macList)
        {

            // get device
            RemoteDevice device;

            // make list
            List<string> deviceType = new List<string>();
            // Collects each ModelType once, in first-seen order; for example, types A, B, A give
            // the list A, B.
            foreach (var mac in macList)
            {
                _deviceManager.GetDevice(mac, out device, FormType.All);
                // 목록에 추가
                if (!deviceType.Contains(device.ModelType))
                    deviceType.Add(device.ModelType);

            }
        }

        private void MakeDatePicker()
        {
            DateTime now = DateTime.Today;

            // The chained assignments set the same format on both pickers.
            startDateTimePicker.CustomFormat = endDateTimePicker.CustomFormat = "yyyy-MM-dd";
            endDateTimePicker.Format = startDateTimePicker.Format = DateTimePickerFormat.Custom;
            // The right-hand assignment runs first: the start picker becomes today, which raises
            // the shared ValueChanged handler, and then the end picker's lower bound is set to
            // that value.
            endDateTimePicker.MinDate = startDateTimePicker.Value = now;
        }

        private ListViewItem MakeItem(string model, string name, string mac, string ip, string fw)
        {
            // The empty item text fills the checkbox column, and every row starts checked.
            ListViewItem item = new ListViewItem("")
            {
                Checked = true,
                SubItems =
                {
                    new ListViewItem.ListViewSubItem{Name = "Model", Text = model},
                    new ListViewItem.ListViewSubItem{Name = "Name", Text = name},
                    new ListViewItem.ListViewSubItem{Name = "MacAddress", Text = mac},
                    new ListViewItem.ListViewSubItem{Name = "IpAddress", Text = ip},
                    new ListViewItem.ListViewSubItem{Name = "F/W Version", Text = fw},
                    new ListViewItem.ListViewSubItem{Name = "Status", Text = MultilingualOperation.GetTransText("Ready")}
                }
            };
            return item;
        }

        #endregion Helper Methods



        #region Event Handler Methods

        private void ListView_Device_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // 특정 컬럼이 클릭되었을 때 동작한다
            if (e.Column == 0) // CheckBox Column
            {
                // Detaching the handler stops each item change below from recomputing the header
                // state one row at a time.
                listViewDevice.ItemChecked -= ListViewDeviceItemChecked;

                // Anything other than AllUnchecked, including HalfChecked, toggles to
                // AllUnchecked; so a half-checked header clears every row when clicked.
                if (_allCheckIndex == AllCheckIndex.AllUnchecked)
                    _allCheckIndex = AllCheckIndex.AllChecked;
                else
                    _allCheckIndex = AllCheckIndex.AllUnchecked;

                columnCheckBox.ImageIndex = Convert.ToInt32(_allCheckIndex);

                foreach (ListViewItem item in listViewDevice.Items)
                {

                        item.Checked = ((_allCheckIndex == AllCheckIndex.AllChecked) ? true : false);
                }
                // Re-attached only after every row is set, so the header image chosen above is
                // kept.
                listViewDevice.ItemChecked += ListViewDeviceItemChecked;
            }
        }

        private void ListViewDeviceItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // For example, 2 of 5 checked gives HalfChecked and 5 of 5 gives AllChecked; an empty
            // list hits the checkCount == 0 branch and shows AllUnchecked.
            int checkCount = listViewDevice.CheckedItems.Count;
            int itemCount = listViewDevice.Items.Count;

            // 그리고 해당 결과를 올바르게 표시하도록 한다
            if (checkCount > 0 && checkCount < itemCount)
            {
                _allCheckIndex = AllCheckIndex.HalfChecked;
                columnCheckBox.ImageIndex = Convert.ToInt32(_allCheckIndex);
            }
            else if (checkCount == 0)
            {
                _allCheckIndex = AllCheckIndex.AllUnchecked;
                columnCheckBox.ImageIndex = Convert.ToInt32(_allCheckIndex);
            }
            else if (checkCount == itemCount)
            {
                _allCheckIndex = AllCheckIndex.AllChecked;
                columnCheckBox.ImageIndex = Convert.ToInt32(_allCheckIndex);
            }
        }

        #endregion Event Handler Methods



        #region Button

        private void ButtonCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        #endregion


        #region Support Method

        private void CalculateCheckBoxCount()
        {
            _checkedCount = 0;
            if (checkBoxSystemLog.Checked) _checkedCount++;
            if (checkBoxAccessnLog.Checked) _checkedCount++;
            if (checkBoxEventLog.Checked) _checkedCount++;
        }

        // 항목 클리어
        private void ClearListViewItem()
        {
            // When called from another thread, the call is re-posted through the list's parent,
            // which runs this method again on the UI thread.
            if (listViewDevice.InvokeRequired)
            {
                DelegateCallbackNoArguments callback = ClearListViewItem;
                listViewDevice.Parent.Invoke(callback);
            }
            else
            {
                foreach (ListViewItem item in listViewDevice.Items)
                {
                    // Rows with no embedded control at the Status position are left untouched.
                    Control control = listViewDevice.GetEmbeddedControl(embeddedProgressBarIndex, item.Index);
                    if (control != null)
                    {
                        ProgressBar bar = (ProgressBar)control;
                        bar.Value = 0;
                        bar.Text = MultilingualOperation.GetTransText("Ready");
                    }
                }
            }
        }



        #endregion



        #region Date picker

        /// <summary>
        /// Both pickers raise this handler, so the end date is pulled up to the start date whenever
        /// the start moves past it, and the end date can never be set earlier than the start.
        /// </summary>
        private void startDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (startDateTimePicker.Value > endDateTimePicker.Value)
                endDateTimePicker.Value = startDateTimePicker.Value;

            endDateTimePicker.MinDate = startDateTimePicker.Value;
        }

        #endregion

        private void checkBoxLog_CheckedChanged(object sender, EventArgs e)
        {
        }



        // make directory path
        private void MakeDirectoryPath(TextBox path)
        {
            // The using block disposes the dialog; the text box changes only when the user
            // confirms with OK.
            using (FolderBrowserDialog folderBrowser = new FolderBrowserDialog())
            {
                folderBrowser.SelectedPath = path.Text;
                if (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    path.Text = folderBrowser.SelectedPath;
                }
            }
        }


        private void btnErrorSearch_Click(object sender, EventArgs e)
        {
            List<string> item = new List<string>();

            // Only ticked rows are passed on, matched by the "MacAddress" sub-item name set in
            // MakeItem.
            foreach (ListViewItem listitem in listViewDevice.CheckedItems)
            {
                if (listitem.SubItems["MacAddress"] != null)
                {
                    item.Add(listitem.SubItems["MacAddress"].Text);
                }
            }

            string startDate = null;
            string endDate = null;

            // The flags are combined with OR; for example, Event and Access ticked give EventLog |
            // AccessLog, and no ticks leave None.
            LogActivate logFlag = LogActivate.None;

            //필터 값을 결정
            if (checkBoxEventLog.Checked)
                logFlag |= LogActivate.EventLog;
            if (checkBoxSystemLog.Checked)
                logFlag |= LogActivate.SystemLog;
            if (checkBoxAccessnLog.Checked)
                logFlag |= LogActivate.AccessLog;

            // A picker whose own checkbox is cleared sends null, leaving that end of the date
            // range open.
            if (startDateTimePicker.Checked)
                startDate = $"{startDateTimePicker.Value:yyyy-MM-dd}";

            if (endDateTimePicker.Checked)
                endDate = $"{endDateTimePicker.Value:yyyy-MM-dd}";

            // ShowDialog blocks until the viewer closes.
            DeviceLogViewerForm form = new DeviceLogViewerForm(item, startDate, endDate, "", logFlag) { StartPosition = FormStartPosition.CenterParent };
            form.ShowDialog();
        }

        private void SaveDeviceLogForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it even when a child control has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
