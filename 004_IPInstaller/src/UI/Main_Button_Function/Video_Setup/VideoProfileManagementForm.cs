/*
 * Builds a dialog where the channel layout of one or more devices is edited and then sent to them.
 * Both constructors look up the first MAC's device, fill the preview list from its channels, then
 * fill the view-mode combo with modes not yet in that list. Add and Delete only change the preview
 * and the enabled state of the buttons. Apply reads that enabled state to decide whether to send
 * an add or a delete-all request to every logged-in device in the MAC list. A device's reply comes
 * back through Update, which closes the form, and FormClosing passes the result on through
 * DataPassEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Export;
using IP_Installer.Common;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.EtcForm;
using IP_Installer.userControl;
using IP_Installer.MultiLanguage;
using IP_Installer.License;
using IP_Installer.CommonEnum;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class VideoProfileManagementForm : Form
    {
        /// <summary>
        /// Refreshed by every GetDevice call on the first MAC; it backs both the preview and the
        /// add limit.
        /// </summary>
        private IP_Installer.Device.RemoteDevice _device;
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
        private List<String> _macList;
        private string mac;
        /// <summary>
        /// Comma-joined view modes picked with Add, in click order, for example "A,B,".
        /// </summary>
        private string addViewModeList = "";
        /// <summary>
        /// Stays empty until Update receives a device reply; FormClosing uses this to tell a
        /// completed request from a plain close.
        /// </summary>
        private string resultMsg = "";
        private Dictionary<string, string> result = new Dictionary<string, string>();


        /// <summary>
        /// Has the same shape as Update, so owners receive the device, its result text and the
        /// added view-mode list.
        /// </summary>
        public delegate void DataPassEventHandler(RemoteDevice device, string ret, object arg);
        public event DataPassEventHandler DataPassEvent;
        /// <summary>
        /// Only the first MAC feeds the preview and the combo, but Apply sends the request to every
        /// MAC in the list.
        /// </summary>
        public VideoProfileManagementForm(List<string> maclist)
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it writes to controls created there.
            TranslateFormLanguage();

            this._macList = maclist;
            this.mac = maclist[0];
            this.deviceManager.GetDevice(this.mac, out this._device, FormType.All);
            InitChannelList();
            // Runs after InitChannelList so that modes already shown in the preview are left out
            // of the combo.
            InitViewModeCombobox();
        }

        public VideoProfileManagementForm(string macAddr)
        {
            InitializeComponent();
            TranslateFormLanguage();

            this._macList = new List<string>();
            this._macList.Add(macAddr);
            this.mac = macAddr;
            this.deviceManager.GetDevice(this.mac, out this._device, FormType.All);
            InitChannelList();
            InitViewModeCombobox();
        }

        /// <summary>
        /// Rebuilds the combo from the device's view-mode types minus those already in the preview;
        /// for example, spec modes A, B and C with B listed offer A and C. Nothing is added unless
        /// the lookup succeeds and the device is logged in.
        /// </summary>
        private void InitViewModeCombobox()
        {
            try
            {
                IDeviceFunction.FunctionErrorCode result = IDeviceFunction.FunctionErrorCode.Success;

                cbBoxViewMode.Items.Clear();
                result = this.deviceManager.GetDevice(this.mac, out this._device, FormType.All);
                if (result.Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (this._device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {
                        // ConvertAll gives a separate list, so removing entries does not change
                        // the spec list that the next loop iterates.
                        List<string> viewMode = this._device.DeviceVideoSpec.ViewModeType.ConvertAll<string>(s => (s));
                        foreach (string viewModeType in this._device.DeviceVideoSpec.ViewModeType)
                        {
                            foreach (ListViewItem item in this.ListViewDevice.Items)
                            {
                                if (item.SubItems["ViewMode"].Text == viewModeType)
                                {
                                    viewMode.Remove(viewModeType);
                                }
                            }
                        }
                        cbBoxViewMode.Items.AddRange(viewMode.ToArray());
                        // Selects the first remaining mode; when every mode is used, the combo
                        // stays empty and Add does nothing.
                        if (cbBoxViewMode.Items.Count > 0)
                            cbBoxViewMode.SelectedIndex = 0;
                    }
                    
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Adds one checked row for each channel that has profiles, numbered from 1 by channel
        /// index. The shown mode comes from the profile at index 1. Channels without profiles get a
        /// warning box instead of a row.
        /// </summary>
        private void InitChannelList()
        {
            try
            {
                IDeviceFunction.FunctionErrorCode result = IDeviceFunction.FunctionErrorCode.Success;

                result = this.deviceManager.GetDevice(this.mac, out this._device, FormType.All);
                if (result.Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (this._device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {
                        for (int i = 0; i < _device.Channel.Count; i++)
                        {
                            if (this._device.Channel[i].ProfileList.Count() > 0)
                            {
                                ListViewItem listItem = new ListViewItem("");
                                listItem.Checked = true;
                                listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Channel", Text = (i + 1).ToString() });
                                listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "ViewMode", Text = this._device.Channel[i].ProfileList[1].ViewModeType });
                                this.ListViewDevice.Items.Add(listItem);
                            }
                            else
                            {
                                MessageBox.Show(MultilingualOperation.GetTransText("Profile does not exist."), MultilingualOperation.GetTransText("Warning"));
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Line number of the innermost frame; it reads 0 when no debug symbols are
                // present.
                int linenumber = new System.Diagnostics.StackTrace(ex, true).GetFrame(0).GetFileLineNumber();

                MessageBox.Show(mac + " Error : " + linenumber + "\n" + ex, MultilingualOperation.GetTransText("Fail"),
               MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Rethrown after the message, so a failure here also fails the constructor.
                throw;
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The limit allows one row more than the device's first image limit; with ViewModes = 3,
        /// rows can be added until there are 4. A null limit becomes 0, which allows a row only
        /// while the list is empty.
        /// </summary>
        private void btnChannelAdd_Click(object sender, EventArgs e)
        {
            if (cbBoxViewMode.SelectedItem != null && ListViewDevice.Items.Count < _device.Attributes.Image.Limit[0].ViewModes.GetValueOrDefault()+1)
            {
                ListViewItem listItem = new ListViewItem("");
                listItem.Checked = true;
                listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Channel", Text = (ListViewDevice.Items.Count+1).ToString() });
                listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "ViewMode", Text = this.cbBoxViewMode.SelectedItem.ToString() });
                this.ListViewDevice.Items.Add(listItem);
                // Kept with a trailing comma; Apply trims it before sending.
                addViewModeList += this.cbBoxViewMode.SelectedItem.ToString() +",";

                // Refreshing the combo here removes the mode just added, so it can't be picked
                // twice.
                InitViewModeCombobox();
                // Disabling Delete after an add is what lets Apply recognise the add case.
                btnCHDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Replaces the preview with a single channel 1 showing channel 0's profile-1 mode, then
        /// disables all three editing controls; Apply reads that state as a delete-all request.
        /// </summary>
        private void btnCHDelete_Click(object sender, EventArgs e)
        {
            ListViewDevice.Items.Clear();
            ListViewItem listItem = new ListViewItem("");
            listItem.Checked = true;
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Channel", Text = "1" });
            listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "ViewMode", Text = this._device.Channel[0].ProfileList[1].ViewModeType });
            this.ListViewDevice.Items.Add(listItem);

            cbBoxViewMode.Enabled = false;
            btnChannelAdd.Enabled = false;
            btnCHDelete.Enabled = false;
            
        }

        private void btnChannelListApply_Click(object sender, EventArgs e)
        {
            DelegateCallback3RemoteDeviceAndStringAndObject delegateUpdate = new DelegateCallback3RemoteDeviceAndStringAndObject(this.Update);

            // Combo and Add still enabled with Delete disabled means at least one Add and no
            // Delete.
            if (cbBoxViewMode.Enabled == true && btnChannelAdd.Enabled == true && btnCHDelete.Enabled == false)
            {
                if (DialogResult.Yes == MessageBox.Show(MultilingualOperation.GetTransText("When setting the channel, the device reboots.") 
                    + "\n" + MultilingualOperation.GetTransText("After the device is rebooted, proceed with the profile setting again.") + "\n" + MultilingualOperation.GetTransText("Do you want to continue?"),
                    MultilingualOperation.GetTransText("Channel Setup"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // For example, "A,B," becomes "A,B". This is done only after the user
                    // confirms.
                    addViewModeList = addViewModeList.TrimEnd(',');

                    foreach (string macaddress in _macList)
                    {
                        RemoteDevice device;
                        IDeviceFunction.FunctionErrorCode getResult = IDeviceFunction.FunctionErrorCode.Fail;
                        getResult = this.deviceManager.GetDevice(macaddress, out device, FormType.All);
                        if (getResult.Equals(IDeviceFunction.FunctionErrorCode.Success))
                        {
                            if (device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                            {
                                // Update is the callback; it runs when this device answers.
                                device.AddVideoChannelSunapi(delegateUpdate, addViewModeList);
                            }
                        }
                    }

                }
            }
            else if (btnCHDelete.Enabled == false && btnChannelAdd.Enabled == false && btnCHDelete.Enabled == false)
            {
                if (DialogResult.Yes == MessageBox.Show(MultilingualOperation.GetTransText("When deleting a channel, the device reboots.") + "\n" + MultilingualOperation.GetTransText("After the device is rebooted, proceed with the profile setting again.") + "\n" + MultilingualOperation.GetTransText("Do you want to continue?"),
                    MultilingualOperation.GetTransText("Channel Setup"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    foreach (string macaddress in _macList)
                    {
                        RemoteDevice device;
                        IDeviceFunction.FunctionErrorCode getResult = IDeviceFunction.FunctionErrorCode.Fail;
                        getResult = this.deviceManager.GetDevice(macaddress, out device, FormType.All);
                        if (getResult.Equals(IDeviceFunction.FunctionErrorCode.Success))
                        {
                            if (device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                            {
                                // Sends "All", matching the single-channel preview that Delete
                                // builds.
                                device.DeleteVideoChannelSunapi(delegateUpdate, "All");
                            }
                        }
                    }

                }
            }
            else
            {
                // Reached when neither Add nor Delete has been used, since Delete starts enabled.
                MessageBox.Show(MultilingualOperation.GetTransText("No items have been modified."), MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Device replies can arrive off the UI thread, so the call is passed to the UI thread
        /// before the form is touched. The message is stored before Close so that FormClosing can
        /// forward it.
        /// </summary>
        public void Update(IP_Installer.Device.RemoteDevice device, string resultMessage, object arg)
        {
            if (ListViewDevice.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = new DelegateCallback3RemoteDeviceAndStringAndObject(Update);
                ListViewDevice.Parent.Invoke(d, new object[] { device, resultMessage, arg});
                return;
            }
            this.resultMsg = resultMessage;
            this.Close();            
        }

        private void VideoProfileManagementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Forwards the form's first-MAC device and the added-mode list. That list is still
            // empty after a delete.
            if(resultMsg != "")
            {
                DataPassEvent(this._device, this.resultMsg, addViewModeList);
            }
        }

        private void TranslateFormLanguage()
        {
            this.Text = MultilingualOperation.GetTransText("Profile Channel Management");
            label1.Text = MultilingualOperation.GetTransText("Channel List Preview");
            label2.Text = MultilingualOperation.GetTransText("View Mode");
            label3.Text = MultilingualOperation.GetTransText("All") + " " + MultilingualOperation.GetTransText("Channel");

            btnChannelAdd.Text = MultilingualOperation.GetTransText("Add");
            btnCHDelete.Text = MultilingualOperation.GetTransText("Delete");
            btnChannelListApply.Text = MultilingualOperation.GetTransText("Channel List Apply");

            //column header
            ListViewDevice.Columns[1].Text = MultilingualOperation.GetTransText("Channel");
            ListViewDevice.Columns[2].Text = MultilingualOperation.GetTransText("View Mode");
        }
    }
}
