/*
 * Drives a dialog that lists, applies and removes video profiles for the logged-in cameras of one
 * model, chosen from a list of MAC addresses handed to the form. Picking a model finds the first
 * logged-in device with that name and fetches all its attributes asynchronously. On success, the
 * device list, codec, video-select and channel controls are filled from that device. Device calls
 * report back through a callback taking a device, a result message and an argument, and each
 * handler re-invokes itself on the list view's parent when called off the UI thread. SUNAPI
 * profile deletes are counted in a shared field so the profile name leaves the combo box only
 * after the last delete completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.network;
using IP_Installer.Common;
using IP_Installer.userControl;
using IP_Installer.viewForm;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class VideoSetupForm : Form
    {
        /// <summary>
        /// Tracks the header checkbox state so each click on column 0 flips every row the opposite
        /// way.
        /// </summary>
        private CommonEnum.AllCheckIndex allCheckIndex = CommonEnum.AllCheckIndex.AllChecked;
        /// <summary>
        /// Reference device picked by the model-change handler; its default codec list also defines
        /// which profile combo entries are built-in.
        /// </summary>
        private RemoteDevice _device = null;
        private string _targetbitRange = null;
        private string _targetDefaultBitrate = null;
        private CommonEnum.EnumVideoSetupActivate _isActivate = CommonEnum.EnumVideoSetupActivate.None;
        /// <summary>
        /// Default codec names split from a comma-separated string; profile combo indexes below
        /// this length count as built-in profiles.
        /// </summary>
        private string[] _strDeviceDefaultCodec;
        private string _codecList;
        /// <summary>
        /// MACs given to the form; both the model combo box and the device list are filtered from
        /// this list.
        /// </summary>
        private List<string> _macList;
        private int totalCount;
        /// <summary>
        /// Incremented per reported device result and shown in the status strip together with the
        /// fail count.
        /// </summary>
        private int successCount;
        private int failCount;
        /// <summary>
        /// SUNAPI devices whose profile delete has not yet finished; it goes down on each delete
        /// callback or when a device has no matching profile.
        /// </summary>
        private int _pendingSunapiDeletes;

        private IContainer components;
        private Label Label_ModelInfo;
        private Label Label_Videoprofile;
        private Button ButtonApply;
        private Button ButtonCancel;
        private ComboBox ComboBoxProfile;
        private ComboBox ComboBoxModelName;
        private ComboBox ComboBoxVideoSelect;
        private Label Label_MegapixelMode;
        private ColumnHeader columnMacAddress;
        private ColumnHeader columnIpAddress;
        private ColumnHeader columnResult;
        private ColumnHeader columnCheckBox;
        private CoustomListViewEx ListViewVideoProfile;
        private ColumnHeader columnCheckbox_Right;
        private ColumnHeader columnMenu__Right;
        private ColumnHeader columnSetOption_Right;
        private ImageList imageListCheckBox;
        private SplitContainer splitContainer;
        private CoustomListViewEx ListViewDevice;
        private ColumnHeader columnCurrent;
        private Label Label_ProfileName;
        private TextBox TextBoxUserProfileName;
        private Label Label_ProfileCodec;
        private ComboBox ComboBoxUserProfileCodec;
        private Button ButtonDeleteProfile;
        private ImageList imageList;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripState;
        private ComboBox comboBoxChannel;
        private Label labelChannel;
        private Button btnChannelManager;

        /// <summary>
        /// Handles the delete button. It requires at least one checked device, refuses built-in
        /// profiles and asks for confirmation before starting deletion on every checked device.
        /// </summary>
        private void ButtonDeleteProfileClick(object sender, EventArgs e)
        {
            // Results are cleared first, so the column is blank even when one of the checks below
            // returns early.
            ResetDeviceColumnrResultText();

            if (ListViewDevice.CheckedItems.Count == 0)
            {
                return; //장비 선택 x 
            }
            else
            {
                //장비 선택 o
                // 프로파일 선택
                if (ComboBoxProfile.SelectedIndex < _strDeviceDefaultCodec.Length)
                {
                    // Example: default codecs "H264,MJPEG" give length 2, so profile indexes 0 and
                    // 1 land here and index 2 proceeds.
                    MessageBox.Show(
                        MultilingualOperation .GetTransText("Select user profile.")
                        , MultilingualOperation .GetTransText("Warning")
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Exclamation);
                    return;
                }

                //프로파일 삭제 처리 여부
                if (MessageBox.Show(this, MultilingualOperation.GetTransText("Do you want to remove?"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                GetProfileListDelete();
            }
        }

        /// <summary>
        /// Starts a delete on each checked device that the device manager resolves. SUNAPI devices
        /// refresh their profile list first, and the others delete straight away.
        /// </summary>
        private void GetProfileListDelete()
        {
            // This local hides the field, so the reference device stored by the model-change
            // handler is left untouched.
            RemoteDevice _device;
            // Reset before the loop so this round's callbacks count only the requests issued here.
            _pendingSunapiDeletes = 0;

            foreach (ListViewItem tempListViewItem in ListViewDevice.CheckedItems)
            {
                if (deviceManager.GetDevice(tempListViewItem.SubItems["MacAddress"].Text, out _device, CommonEnum.FormType.VideoSetup) ==IDeviceFunction.FunctionErrorCode.Success )
                {
                    if (_device.SupportSunapi)
                    {
                        Common.DelegateCallback3RemoteDeviceAndStringAndObject tempDelegate = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetDeleteVideoInfo);
                        // Counted before the request is sent so the count already includes this
                        // device when its callback arrives.
                        _pendingSunapiDeletes++;
                        _device.GetVideoProfileListSunapi(tempDelegate);
                    }
                    else
                    {   
                        // Non-SUNAPI devices never touch the pending counter.
                        DeleteProfile(_device);
                    }
                }
            }
        }

        /// <summary>
        /// Continues a SUNAPI delete once the device's profile list has been refreshed; the result
        /// message is not inspected.
        /// </summary>
        public void UpdateGetDeleteVideoInfo(RemoteDevice device, string resultMessage, object arg)
        {
            if (ListViewDevice.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject tempDelegate = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetDeleteVideoInfo);
                ListViewDevice.Parent.Invoke(tempDelegate, device, resultMessage, arg);
                return;
            }
            else
            {
                DeleteProfile(device);
                return;
            }           
        }


        /// <summary>
        /// Resolves the profile slot and sends the delete for the selected channel. Example: a
        /// SUNAPI name not found gives -1, so no request is sent; a non-SUNAPI combo index of 2
        /// gives slot 3.
        /// </summary>
        private void DeleteProfile (RemoteDevice device)
        {
            int iProfileIndex = GetProfileNumber(device);
            int iChannelIndex = comboBoxChannel.SelectedIndex;

            if (iProfileIndex > 0)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject tempDelegate = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateDeleteVideoInfo);
                device.DeleteVideoInfo(iChannelIndex, iProfileIndex, tempDelegate);
            }
            else if (device.SupportSunapi)
            {
                // Such a device will never get a delete callback, so it is dropped from the
                // outstanding count here.
                _pendingSunapiDeletes--;
            }
        }

        /// <summary>
        /// Records each device's delete result and, for SUNAPI devices, forgets the deleted profile
        /// name.
        /// </summary>
        public void UpdateDeleteVideoInfo(RemoteDevice device, string resultMessage, object arg)
        {
            if (ListViewDevice.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject tempDelegate = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateDeleteVideoInfo);
                ListViewDevice.Parent.Invoke(tempDelegate, device, resultMessage, arg);
                return;
            }
            else
            {
                // A delete that went through is reported as "Delete" rather than "Success".
                SetDeviceColumnResultText(device, resultMessage.Equals("Delete") ? "Success" : resultMessage);

                // Only SUNAPI devices keep cached profile names; non-SUNAPI deletes leave the
                // combo box as it is.
                if (device.SupportSunapi)
                {
                    // The slot is looked up again from the current combo text, which works only
                    // because the combo entry has not been removed yet.
                    int iProfileIndex = GetProfileNumber(device);
                    int iChannelIndex = comboBoxChannel.SelectedIndex;

                    // The slot is 1-based and the array is 0-based, so slot 3 clears column 2 of
                    // the selected channel's row.
                    device.ProfileNameArray[iChannelIndex, iProfileIndex - 1] = "";
                    // The name stays in the combo until the last pending SUNAPI delete ends, so
                    // earlier callbacks can still resolve it by text.
                    if (--_pendingSunapiDeletes <= 0)
                        ComboBoxProfile.Items.Remove(ComboBoxProfile.Text);
                }
            }
        }

        /// <summary>
        /// Only checked rows are cleared; unchecked rows keep their previous results.
        /// </summary>
        public void ResetDeviceColumnrResultText()
        {
            foreach (object listViewObject in ListViewDevice.CheckedItems)
            {
                ListViewItem item = (ListViewItem)listViewObject;

                item.SubItems["Result"].Text = "";
            }
        }

        /// <summary>
        /// Matches the checked row by MAC and counts "Success" as a success and any other message
        /// as a failure. It then refreshes the status strip totals and writes the translated
        /// message into that row. An unchecked or unlisted device changes neither the row nor the
        /// counters.
        /// </summary>
        public void SetDeviceColumnResultText(RemoteDevice device, string resultMessage)
        {
            foreach (ListViewItem tempListViewItem in ListViewDevice.CheckedItems)
            {
                if (tempListViewItem.SubItems["MacAddress"].Text == device.Network.MacAddress)
                {
                    if (resultMessage.Equals("Success"))
                    {
                        successCount++;
                    }
                    else
                    {                        
                        failCount++;
                    }

                    toolStripState.Text = String.Format("{0} : {1}, {2} : {3}, {4} : {5}", MultilingualOperation.GetTransText("Total"), totalCount, MultilingualOperation.GetTransText("Success"), successCount, MultilingualOperation.GetTransText("Fail"), failCount);
                    tempListViewItem.SubItems["Result"].Text = MultilingualOperation.GetTransText(resultMessage);
                    return;
                }
            }
        }

        /// <summary>
        /// Resets the codec list and disables the controls, then requests all attributes from the
        /// first logged-in device of the chosen model. Because of the break, only one device is
        /// queried; if none matches, the controls stay disabled.
        /// </summary>
        void ComboBoxModelNameSelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            if (_codecList != null)
                _codecList = null;

            _isActivate = CommonEnum.EnumVideoSetupActivate.None;    
            ChangeVideoSelectStatus(false);
            ChangeDefaultControlStatus(false);
            ChangeChannelManageStatus(false);

            IDeviceFunction.FunctionErrorCode functionError = IDeviceFunction.FunctionErrorCode.Success;

            string strModelName = ComboBoxModelName.SelectedItem.ToString();
            foreach (string mac in _macList)
            {
                functionError = deviceManager.GetDevice(mac, out _device, CommonEnum.FormType.VideoSetup);
                if (functionError.Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (_device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok) && _device.DeviceName.Equals(strModelName))
                    {
                        // Criterion ( Selected Device )                                                
                        Common.DelegateCallback3RemoteDeviceAndStringAndObject tempCallback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateVideoSetupForm);
                        functionError = _device.GetAllAttributes(tempCallback);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Fills the form from the reference device once its attributes arrive; any result other
        /// than "Success" leaves the controls disabled.
        /// </summary>
        public void UpdateVideoSetupForm(RemoteDevice device, string resultMessage, object arg)
        {
            if (ListViewDevice.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject tempDelegate = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateVideoSetupForm);
                ListViewDevice.Parent.Invoke(tempDelegate, device, resultMessage, arg);
                return;
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    ChangeDefaultControlStatus(true);

                    // ListViewDevice Added.
                    AddListViewDevice(device.DeviceName, _macList);                                       

                    // SUNAPI VideoProfile
                    if (device.SupportSunapi)
                    {
                        // SUNAPI devices pass the device itself to GetActivation. Other devices
                        // pass the model name and then also load the internal target bitrate
                        // range.
                        device.DeviceVideoSpec.GetActivation(device, CommonEnum.EncodingType.MJPEG, CommonEnum.VideoSelect.Nouse, 1);
                    }
                    else
                    {                        
                        device.DeviceVideoSpec.GetActivation(device.DeviceName, CommonEnum.EncodingType.MJPEG, CommonEnum.VideoSelect.Nouse);
                        GetInternalTargetBitrateRange();
                    }
                    // Read from the field set by the model-change handler, which is the same
                    // device whose attributes were just requested.
                    _strDeviceDefaultCodec = _device.DeviceVideoSpec.DeviceDefaultCodec.Split(',');
                    SetComboBoxUserProfileCodec();

                    // The channel manager is enabled only when the first image support entry
                    // reports a fisheye lens; null counts as no fisheye lens.
                    ChangeChannelManageStatus(device.Attributes.Image.Support[0].FisheyeLens ?? false);

                    SetComboBoxVideoSelect();
                    SetComboBoxChannel(device, "", null);
                }
            }
        }

        /// <summary>
        /// A click on the checkbox header column checks or unchecks every row in one step.
        /// </summary>
        void ListView_Device_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == 0)
            {
                // Detached so the mass update does not raise ItemChecked once per row; it is
                // reattached after the loop.
                this.ListViewDevice.ItemChecked -= new ItemCheckedEventHandler(this.ListViewDeviceItemChecked);

                allCheckIndex = allCheckIndex == CommonEnum.AllCheckIndex.AllChecked ? CommonEnum.AllCheckIndex.AllUnchecked : CommonEnum.AllCheckIndex.AllChecked;

                // The enum's integer value selects the header checkbox image.
                columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);

                foreach (ListViewItem item in this.ListViewDevice.Items)
                {
                    item.Checked = allCheckIndex == CommonEnum.AllCheckIndex.AllChecked;
                }
                this.ListViewDevice.ItemChecked += new ItemCheckedEventHandler(this.ListViewDeviceItemChecked);
            }
        }

        /// <summary>
        /// Keeps the checkbox column at a fixed width by cancelling any resize and restoring its
        /// current width.
        /// </summary>
        void ListView_Device_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                e.Cancel = true;
                e.NewWidth = this.ListViewDevice.Columns[e.ColumnIndex].Width;
            }
        }

        /// <summary>
        /// Target의 모델명을 콤보박스에 추가하는 함수
        /// </summary>
        /// <param name="macList">target의 MAC 주소 list</param>
        /// <returns>모델명 콤보박스가 추가되었는지 여부</returns>
        bool AddComboBoxModelName(List<string> macList)
        {
            List<string> targetNames = new List<string>();
            RemoteDevice tempDevice;
            IDeviceFunction.FunctionErrorCode functionError = IDeviceFunction.FunctionErrorCode.Success;
            
            foreach (string mac in macList)
            {
                functionError = deviceManager.GetDevice(mac, out tempDevice, CommonEnum.FormType.VideoSetup);
                if (functionError.Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (tempDevice.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok))
                    {
                        // Only logged-in DeviceIpcam2 devices are kept, each model name once.
                        // Example: MACs of models A, A and B give ["A", "B"].
                        if (tempDevice.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceIpcam2) && !targetNames.Contains(tempDevice.DeviceName))
                            targetNames.Add(tempDevice.DeviceName);
                    }
                }
            }
            foreach (string device in targetNames)
                ComboBoxModelName.Items.Add(device.ToString());

            if (targetNames.Count > 0)
            {
                ComboBoxModelName.SelectedIndex = 0;
                return true;
            }
            else
            {
                return false;
            }
            
        }
       
        /// <summary>
        /// Rebuilds the device list with one checked row per logged-in device of the model.
        /// Sub-items are named MacAddress, IpAddress and Result so that other methods look them up
        /// by name, and the empty first cell holds the checkbox.
        /// </summary>
        private void AddListViewDevice(string modelName, List<string> macList)
        {
            ListViewDevice.Items.Clear();
            RemoteDevice tempDevice;
            IDeviceFunction.FunctionErrorCode functionError = IDeviceFunction.FunctionErrorCode.Success;

            foreach (string mac in macList)
            {
                functionError = deviceManager.GetDevice(mac, out tempDevice, CommonEnum.FormType.VideoSetup);
                if (functionError.Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (tempDevice.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok) && tempDevice.DeviceName.Equals(modelName))
                    {
                        ListViewItem lviTempItem = new ListViewItem("");

                        lviTempItem.Checked = true;
                        lviTempItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "MacAddress", Text = tempDevice.Network.MacAddress });
                        lviTempItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "IpAddress", Text = tempDevice.Network.IPAddress });
                        lviTempItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Result", Text = "" });

                        ListViewDevice.Items.Add(lviTempItem);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the profile management dialog modally with the MACs of every listed row, whether
        /// checked or not.
        /// </summary>
        private void btnChannelManager_Click(object sender, EventArgs e)
        {
            List<string> macList = new List<string>();
            foreach (ListViewItem lvi in ListViewDevice.Items)
            {
                macList.Add(lvi.SubItems["MacAddress"].Text);
            }

            VideoProfileManagementForm vmf = new VideoProfileManagementForm(macList);
            vmf.StartPosition = FormStartPosition.CenterParent;
            vmf.ShowDialog();
        }
              
        /// <summary>
        /// Writes "Channel " followed by the received value into the Result column of each checked
        /// row whose MAC appears in the data; other rows are left unchanged.
        /// </summary>
        private void DataRecevieEvent(Dictionary<string, string> data)
        {
            foreach (ListViewItem tempLVI in ListViewDevice.CheckedItems)
            {
                if(data.ContainsKey(tempLVI.SubItems["MacAddress"].Text))
                {
                    tempLVI.SubItems["Result"].Text = "Channel " + data[tempLVI.SubItems["MacAddress"].Text] ;
                }
            }
        }

        /// <summary>
        /// SUNAPI devices search the 10 cached names of the selected channel for the profile combo
        /// text and return the 1-based slot, so a match at index 4 returns 5. No match returns -1
        /// and shows a warning unless bAdd is set. Other devices return the combo index plus one,
        /// so no selection gives 0.
        /// </summary>
        public int GetProfileNumber(RemoteDevice device, bool bAdd = false)
        {
            if (device.SupportSunapi)
            {
                for (int iIdx = 0; iIdx < 10; iIdx++)
                {
                    if (device.ProfileNameArray[comboBoxChannel.SelectedIndex, iIdx] == ComboBoxProfile.Text)
                    {
                        return iIdx + 1;
                    }
                }

                if (!bAdd)
                {
                    MessageBox.Show("Empty profile",
                        MultilingualOperation .GetTransText("Warning")
                        , MessageBoxButtons.OK 
                        , MessageBoxIcon.Warning);
                }

                return -1;
            }

            return ComboBoxProfile.SelectedIndex + 1;
        }


        /// <summary>
        /// Shows the profile settings of the double-clicked device, refreshing its profile list
        /// first when it is a SUNAPI device.
        /// </summary>
        void ListViewDeviceMouseDoubleClick(object sender, MouseEventArgs e)
        {
            ClearListViewVideoProfile();

            string mac = ListViewDevice.FocusedItem.SubItems["MacAddress"].Text;

            System.Diagnostics.Trace.WriteLine("double click, mac=" + mac);

            RemoteDevice _device;
            if (deviceManager.GetDevice(mac, out _device, CommonEnum.FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success)
            {
                if (_device.SupportSunapi)
                {
                    Common.DelegateCallback3RemoteDeviceAndStringAndObject tempDelegate = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetVideoInfo2);
                    _device.GetVideoProfileListSunapi(tempDelegate);
                }
                else
                {
                    GetVideoInfo(_device);
                }
            }
        }

        /// <summary>
        /// Continues the double-click path after the SUNAPI profile list refresh; the result
        /// message is not inspected.
        /// </summary>
        public void UpdateGetVideoInfo2(RemoteDevice device, string resultMessage, object arg)
        {
            if (ListViewDevice.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject tempDelegate = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetVideoInfo2);
                ListViewDevice.Parent.Invoke(tempDelegate, device, resultMessage, arg);
                return;
            }
            else
            {
                GetVideoInfo(device);
            }
        }

        /// <summary>
        /// Only moves the call onto the UI thread; once there, it returns without further action.
        /// </summary>
        public void UpdateGetVideoInfo3(RemoteDevice device, string resultMessage, object arg)
        {
            if (ListViewDevice.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject tempDelegate = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetVideoInfo3);
                ListViewDevice.Parent.Invoke(tempDelegate, device, resultMessage, arg);
                return;
            }
        }

        /// <summary>
        /// Requests the policy of the resolved profile slot for the focused device. Rows whose
        /// result reads "Partial Success" after translation go to the partial-result handler, and
        /// all other rows go to UpdateGetDoubleInfo. A slot of 0 or -1 sends nothing.
        /// </summary>
        private void GetVideoInfo(RemoteDevice device)
        {
            if (ListViewDevice.FocusedItem == null)
                return;

            string strResult = ListViewDevice.FocusedItem.SubItems["Result"].Text;
            int iProfileIndex = GetProfileNumber(device);

            if (iProfileIndex > 0)
            {
                if (MultilingualOperation.GetTransText(strResult) == MultilingualOperation.GetTransText("Partial Success"))
                {
                    device.GetProfilePolicy(iProfileIndex, comboBoxChannel.SelectedIndex, new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetPartialVideoInfo));
                }
                else
                {
                    device.GetProfilePolicy(iProfileIndex, comboBoxChannel.SelectedIndex, new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetDoubleInfo));
                }
            }
        }
        /// <summary>
        /// Marshals through the channel combo box's parent and then loads the focused device's
        /// profile; the message and argument are ignored.
        /// </summary>
        private void GetCameraCount(RemoteDevice device, string resultMessage, object arg)
        {
            if (comboBoxChannel.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject tempDelegate = new DelegateCallback3RemoteDeviceAndStringAndObject(GetCameraCount);
                comboBoxChannel.Parent.Invoke(tempDelegate, device, resultMessage, arg);
                return;
            }
            else
            {
                GetVideoInfo(device);
            }
        }


    }
}
