/*
 * Provides the profile grid's right-click actions and the routine that fills that grid with one
 * row per device profile. AddProfileGridViewItem turns a device's channel and profile data into a
 * grid row, storing loaded values in cell Tags and hiding columns the device does not support. The
 * context-menu handlers then work on those rows. One handler copies the current row's settings to
 * every other compatible row, clamping frame rate and GOV length to limits. Another asks the
 * device to delete the selected profile and reports back through a callback.
 */
using IP_Installer.Common;
using IP_Installer.Common.VideoSetup;
using IP_Installer.Device;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class ProfileForm : Form
    {
        /// <summary>
        /// Builds the two context-menu entries, duplicate-to-all and delete, wires their click
        /// handlers and hooks the grid's ContextMenuOpening event. Call it once, because each call
        /// adds the items and subscribes the handlers again.
        /// </summary>
        private void initContextMenu()
        {
            Telerik.WinControls.UI.RadMenuItem duplicateMenuItem = new Telerik.WinControls.UI.RadMenuItem(MultilingualOperation.GetTransText("Duplicate row \u200B\u200Bto all lists."));
            ((Telerik.WinControls.RadElement)duplicateMenuItem).Click += menuItemSetAllValue_Click;
            Telerik.WinControls.UI.RadMenuItem removeProfileMenuItem = new Telerik.WinControls.UI.RadMenuItem(MultilingualOperation.GetTransText("Delete Profile"));
            ((Telerik.WinControls.RadElement)removeProfileMenuItem).Click += menuItemDeleteProfile_Click;
            ((Telerik.WinControls.RadItemCollection)contextMenu.Items).Add((Telerik.WinControls.RadItem)duplicateMenuItem);
            ((Telerik.WinControls.RadItemCollection)contextMenu.Items).Add((Telerik.WinControls.RadItem)removeProfileMenuItem);
            contextMenu.ThemeName = "Office2013Light";
            ProfileGridView.ContextMenuOpening += ProfileGridView_ContextMenuOpening;
        }

        /// <summary>
        /// Deletes the selected profile on the device after the user confirms. The device is found
        /// through the MacAddress cell of the grid's current row. If that cell is empty or the
        /// lookup does not return Success, nothing is sent.
        /// </summary>
        private void menuItemDeleteProfile_Click(object sender, EventArgs e)
        {
            InitCountText();

            // The prompt names CurrentProfileNumber, while the delete request below takes its
            // channel and profile from the combo boxes.
            if (MessageBox.Show(string.Format("{0} : {1}\n\n{2}", MultilingualOperation.GetTransText("Profile Number"), CurrentProfileNumber,

              MultilingualOperation.GetTransText("Do you want to remove?")), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (ProfileGridView.CurrentRow.Cells["MacAddress"].Value != null && deviceManager.GetDevice((ProfileGridView.CurrentRow.Cells["MacAddress"].Value).ToString(), out RemoteDevice device) == Device.IDeviceFunction.FunctionErrorCode.Success)
                {
                    // The device reports the outcome asynchronously through DeletedVideoInfo, so
                    // the grid is not changed here.
                    Common.DelegateCallback3RemoteDeviceAndStringAndObject del = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(DeletedVideoInfo);
                    // Profile numbers are 1-based while the combo index is 0-based, so index 0
                    // becomes profile 1. The channel index is passed unchanged.
                    device.DeleteVideoInfo(cbChannel.SelectedIndex, cbProfileNum.SelectedIndex + 1, del);
                }
            }
        }

        /// <summary>
        /// Clears the red highlight set by menuItem_MouseHover, resetting the background of every
        /// cell in every row to transparent.
        /// </summary>
        private void menuItem_MouseLeave(object sender, EventArgs e)
        {
            foreach (GridViewRowInfo info in ProfileGridView.ChildRows)
            {
                foreach (GridViewCellInfo cell in ((GridViewDataRowInfo)info).Cells)
                {
                    cell.Style.BackColor = System.Drawing.Color.Transparent;
                }
            }
        }

        /// <summary>
        /// Paints every cell in every grid row red while the pointer hovers the menu item, showing
        /// that all rows will be affected.
        /// </summary>
        private void menuItem_MouseHover(object sender, EventArgs e)
        {

            foreach (GridViewRowInfo info in ProfileGridView.ChildRows)
            {
                foreach (GridViewCellInfo cell in ((GridViewDataRowInfo)info).Cells)
                {
                    cell.Style.BackColor = System.Drawing.Color.Red;
                }
            }
        }

        /// <summary>
        /// Copies the current row's editable values only to rows whose SelectCheck box is ticked.
        /// Read-only columns and MegaPixel are left as they are.
        /// </summary>
        private void menuItemSetChkValue_Click(object sender, EventArgs e)
        {
            // 해당 행의 value를 선택된 프로파일에 반영한다.
            foreach (GridViewDataRowInfo r in ProfileGridView.ChildRows)
            {
                // The Equals(true) call throws if a SelectCheck cell holds null, so rows must be
                // created with false, as AddProfileGridViewItem does.
                if (r.IsCurrent == false && ((r.Cells["SelectCheck"].Value).Equals(true)))
                {
                    foreach (GridViewCellInfo cell in r.Cells)
                    {
                        // Cells are matched by column name, so the current row and the target row
                        // line up column by column.
                        if (onlyReadColumnList.Contains(cell.ColumnInfo.Name) == false && cell.ColumnInfo.Name.Equals("MegaPixel") == false)
                            cell.Value = ProfileGridView.CurrentRow.Cells[cell.ColumnInfo.Name].Value;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the current row's profile settings to every other row whose ViewMode and
        /// MegaPixel match it. Frame rate and GOV length are capped so that each target stays
        /// within its own limits.
        /// </summary>
        private void menuItemSetAllValue_Click(object sender, EventArgs e)
        {
            // The lookup result code is not checked here. The profile check below reads deviceInfo
            // directly.
            deviceManager.GetDevice((ProfileGridView.CurrentRow.Cells["MacAddress"].Value).ToString(), out RemoteDevice deviceInfo);

            // Stops when the current channel has no profile with CurrentProfileNumber, so nothing
            // is duplicated from an empty profile.
            if (deviceInfo.Channel[CurrentChannelNumber].ProfileList.ContainsKey(CurrentProfileNumber) == false)
            {
                // The warnings below only inform the user and do not stop the copy. The ViewMode
                // and MegaPixel match test in the loop is what filters rows.
                MessageBox.Show(MultilingualOperation.GetTransText("Empty Profile."), MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // DewarpView 지원유무에 따라서 ViewMode 작동여부 필요
            if (deviceInfo.Attributes.Image.Support[cbChannel.SelectedIndex].DewarpedView.GetValueOrDefault())
                MessageBox.Show(MultilingualOperation.GetTransText("Duplicate proceeds only if the ViewMode entries are the same."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (deviceInfo.MediaAttributes.Videosource.SensorCaptureSize.Count() > 0)
                MessageBox.Show(MultilingualOperation.GetTransText("Duplicate proceeds only if the MegaPixel entries are the same."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // The current row is the source and is skipped. Every other row is a candidate target.
            foreach (GridViewDataRowInfo r in ProfileGridView.ChildRows)
            {
                if (!r.IsCurrent)
                {
                    // A target qualifies when both its ViewMode and MegaPixel are either "-" or
                    // equal to the source's values. "-" is the placeholder AddProfileGridViewItem
                    // writes when no data was loaded, so such rows never block the copy.
                    if ((object.Equals(r.Cells["ViewMode"].Value, "-") || object.Equals(r.Cells["ViewMode"].Value, ProfileGridView.CurrentRow.Cells["ViewMode"].Value))
                        && (object.Equals(r.Cells["MegaPixel"].Value, "-") || object.Equals(r.Cells["MegaPixel"].Value, ProfileGridView.CurrentRow.Cells["MegaPixel"].Value))) // List에 - 값이 등록되어 있는 경우 불러온 데이터가 없는 경우)
                    {
                        // Cells are processed in column order. That matters for GOVLength, which
                        // reads the target's FrameRate cell and sees the newly copied value only
                        // if FrameRate comes first.
                        foreach (GridViewCellInfo cell in r.Cells)
                        {
                            // Each cell has its own try block, so a parse failure in one cell is
                            // logged and the remaining cells are still copied.
                            try
                            {
                                // 성능(FPS), 해상도를 제외한 값들은 value를 복사한다.
                                if (onlyReadColumnList.Contains(cell.ColumnInfo.Name) || (cell.ColumnInfo.Name.Equals("MegaPixel")
                                  || cell.ColumnInfo.Name.Equals("ViewMode")))
                                {
                                    // SelectCheck reaches this branch only through
                                    // onlyReadColumnList. When it does, the target row is ticked,
                                    // though its value is not copied.
                                    if (cell.ColumnInfo.Name.Equals("SelectCheck"))
                                        cell.Value = true;
                                    // Read-only, MegaPixel and ViewMode cells keep the target's
                                    // own values.
                                    continue;
                                }
                                else
                                {
                                    switch (cell.ColumnInfo.Name)
                                    {
                                        // Frame rate is capped at the target's limit. For example,
                                        // with Tag.Max 15 and a source value of 30 the target gets
                                        // 15, and with a source value of 10 it gets 10.
                                        case "FrameRate":
                                            // The Tag is set as a TagObject in
                                            // AddProfileGridViewItem. If it is absent, the sensor
                                            // capture frame rate serves as the cap instead.
                                            if (r.Cells["FrameRate"].Tag != null)
                                            {
                                                TagObject tageObj = r.Cells["FrameRate"].Tag as TagObject;
                                                // 1. 대상 행의 fps가 Limit의 최대값보다 큰지 확인한다.
                                                // 큰 경우 Limit의 최대값으로 Value를 설정한다.
                                                if (tageObj.Max < int.Parse((ProfileGridView.CurrentRow.Cells[cell.ColumnInfo.Name].Value).ToString()))
                                                    cell.Value = tageObj.Max;
                                                else
                                                    cell.Value = ProfileGridView.CurrentRow.Cells[cell.ColumnInfo.Name].Value;
                                            }
                                            else
                                            {
                                                // 2. 선택한 행의 프레임레이트가 sensor Capture Framerate보다 큰지 확인한다.
                                                // 큰 경우 센서캡쳐 프레임레이트로 value를 설정한다.
                                                if (deviceInfo.SensorCaptureData is SensorCaptureData sensorData)
                                                {
                                                    // Example: a sensor rate of 25 and a source rate of
                                                    // 30 give 25. With no SensorCaptureData, the source
                                                    // value is copied unchanged.
                                                    int framerate = int.Parse(sensorData.SensorCaptureFrameRate);
                                                    if (framerate < int.Parse((ProfileGridView.CurrentRow.Cells[cell.ColumnInfo.Name].Value).ToString()))
                                                        cell.Value = framerate;
                                                    else
                                                        cell.Value = ProfileGridView.CurrentRow.Cells[cell.ColumnInfo.Name].Value;
                                                }
                                                else
                                                    cell.Value = ProfileGridView.CurrentRow.Cells[cell.ColumnInfo.Name].Value;
                                            }
                                            // The source value must parse as an integer. Otherwise
                                            // the catch below logs it and this cell stays as it
                                            // was.
                                            break;
                                        // GOV length is capped by the target's frame rate. Above
                                        // 30 fps the cap is 240, otherwise fps × 8. Example: 10
                                        // fps gives 80, so a source value of 120 becomes 80 and 60
                                        // stays 60. At exactly 30 fps the cap is 30 × 8 = 240.
                                        case "GOVLength":
                                            // A "-" source value is copied as is, with no integer
                                            // parse.
                                            if (!(ProfileGridView.CurrentRow.Cells[cell.ColumnInfo.Name].Value).Equals("-"))
                                            {
                                                // 1. 193.1 GOV Length Rule에 만족하는지 확인한다.
                                                // (fps가 30fps 이상에는 govlength 최대값이 240fps. 30fps 이하는 설정값의 8배)
                                                int val = int.Parse((r.Cells["FrameRate"].Value).ToString()) > 30 ? 240 : int.Parse((r.Cells["FrameRate"].Value).ToString()) * 8;
                                                // The source value is kept only when it is strictly
                                                // below the cap. When it equals the cap, the cap
                                                // itself is written, which is the same number.
                                                if (val > int.Parse((ProfileGridView.CurrentRow.Cells[cell.ColumnInfo.Name].Value).ToString()))
                                                    cell.Value = ProfileGridView.CurrentRow.Cells[cell.ColumnInfo.Name].Value;
                                                else
                                                    cell.Value = val;
                                            }
                                            else
                                                cell.Value = ProfileGridView.CurrentRow.Cells[cell.ColumnInfo.Name].Value;
                                            break;
                                        // All other editable columns are copied without any limit
                                        // check.
                                        default:
                                            cell.Value = ProfileGridView.CurrentRow.Cells[cell.ColumnInfo.Name].Value;
                                            break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Logs the failing cell and carries on with the next one, so a
                                // target row can end up partly updated.
                                LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "][menuItemSetAllValue_Click][Exception] " + ex.ToString());
                            }
                        }
                    }
                }
                else
                    continue;
            }
        }

        /// <summary>
        /// Adds one grid row for channel ch, profile pf of the device. ch defaults to 0 and pf to
        /// 1. Devices lacking that channel or profile go to InitFailList and get no row.
        /// </summary>
        private void AddProfileGridViewItem(RemoteDevice device, int ch = 0, int pf = 1)
        {
            try
            {
                // Grid rows must be created on the UI thread. A call from another thread re-enters
                // this method through Invoke with the same arguments.
                if (ProfileGridView.InvokeRequired)
                {
                    Common.DelegateCallbackRemoteDeviceAndIntAndInt d = new Common.DelegateCallbackRemoteDeviceAndIntAndInt(AddProfileGridViewItem);
                    ProfileGridView.Invoke(d, new object[] { device, ch, pf });
                }
                else
                {
                    // A missing channel or a missing profile is recorded the same way. The caller
                    // can inspect InitFailList for either case.
                    if (device.Channel.ContainsKey(ch) == false)
                    {
                        InitFailList.Add(device);
                        return;
                    }

                    if (device.Channel[ch].ProfileList.ContainsKey(pf) == false)
                    {
                        InitFailList.Add(device);
                        return;
                    }

                    // The row is filled before it is added to the grid. Cells whose Tag is set
                    // here keep the value as loaded next to the displayed one.
                    Telerik.WinControls.UI.GridViewDataRowInfo row = new Telerik.WinControls.UI.GridViewDataRowInfo(ProfileGridView.MasterView);
                    // SelectCheck starts as false, never null, which the Equals(true) test in
                    // menuItemSetChkValue_Click depends on.
                    row.Cells["SelectCheck"].Value = false;
                    row.Cells["StatusImage"].Value = null;       //상태 image
                    row.Cells["MacAddress"].Value = device.Network.MacAddress;
                    row.Cells["Model"].Value = device.DeviceName;
                    row.Cells["IpAddress"].Value = device.Network.IPAddress;
                    row.Cells["Name"].Value = device.Channel[ch].ProfileList[pf].Name;
                    row.Cells["Codec"].Value = device.Channel[ch].ProfileList[pf].Codec;
                    // ProfileType starts empty, and each role this profile holds appends a
                    // ";"-terminated token. Example: a profile that is both default and record
                    // profile shows "Default;Edge Recording;".
                    row.Cells["ProfileType"].Value = "";

                    if (device.Channel[ch].Profilepolicy.DefaultProfile == pf)
                        row.Cells["ProfileType"].Value += "Default;";

                    if (device.Channel[ch].Profilepolicy.RecordProfile == pf)
                        row.Cells["ProfileType"].Value += "Edge Recording;";

                    if (device.Channel[ch].Profilepolicy.EventProfile == pf)
                        row.Cells["ProfileType"].Value += "Event;";

                    // Each optional flag is shown only if the device reports the attribute,
                    // meaning its list count is above zero, and the profile has that flag set.
                    if (device.MediaAttributes.Videoprofile.IsFixedFrameRateProfile.Count > 0 && device.Channel[ch].ProfileList[pf].IsFixedFrameRateProfile == true)
                        row.Cells["ProfileType"].Value += "Frame Lock;";

                    if (device.MediaAttributes.Videoprofile.IsDigitalPTZProfile.Count > 0 && device.Channel[ch].ProfileList[pf].IsDigitalPTZProfile.GetValueOrDefault() == true)
                        if (device.Channel[ch].ProfileList[pf].IsDigitalPTZProfile.HasValue && device.Channel[ch].ProfileList[pf].IsDigitalPTZProfile.Value == true)
                            row.Cells["ProfileType"].Value += "DigitalPTZ;";

                    if (device.MediaAttributes.Videoprofile.IsVoIPProfile.Count > 0)
                        if (device.Channel[ch].ProfileList[pf].IsVoIPProfile.HasValue && device.Channel[ch].ProfileList[pf].IsVoIPProfile.Value == true)
                            row.Cells["ProfileType"].Value += "VoIP;";

                    row.Cells["AudioInput"].Value = device.Channel[ch].ProfileList[pf].IsAudioInputEnable;
                    row.Cells["ViewMode"].Value = device.Channel[ch].ProfileList[pf].ViewModeType;

                    // ViewMode visibility is set on or off for each row added, so the last device
                    // added decides whether the column shows.
                    if (device.Attributes.Image.Support[ch].DewarpedView.GetValueOrDefault() && device.MediaAttributes.Videoprofile.ViewModeType.Count > 2)
                        ProfileGridView.MasterTemplate.Columns["ViewMode"].IsVisible = true;
                    else
                        ProfileGridView.MasterTemplate.Columns["ViewMode"].IsVisible = false;

                    row.Cells["Resolution"].Value = device.Channel[ch].ProfileList[pf].Resolution;
                    row.Cells["FrameRate"].Value = device.Channel[ch].ProfileList[pf].FrameRate;
                    row.Cells["MaxBitrate"].Value = device.Channel[ch].ProfileList[pf].Bitrate;

                    // MegaPixel shows the sensor's current mode, or "-" when no SensorCaptureData
                    // is present. That "-" lets the row pass the duplicate filter.
                    if (device.MediaAttributes.Videosource.SensorCaptureSize.Count > 0)
                    {
                        SensorCaptureData data = device.SensorCaptureData as SensorCaptureData;
                        row.Cells["MegaPixel"].Value = (data == null ? "-" : data.CurrentMode);
                        row.Cells["MegaPixel"].Tag = row.Cells["MegaPixel"].Value;
                    }
                    else
                        ProfileGridView.MasterTemplate.Columns["MegaPixel"].IsVisible = false;

                    if (device.MediaAttributes.Videoprofile.ATCMode.Count > 0)
                    {
                        // An empty trigger becomes "-". For any trigger other than "Network" or
                        // "Event", the ATCMode cell is left unset.
                        string atcTrigger = (string.IsNullOrEmpty(device.Channel[ch].ProfileList[pf].ATCTrigger) ? "-" : device.Channel[ch].ProfileList[pf].ATCTrigger);
                        if (atcTrigger.Equals("Network"))
                        {
                            row.Cells["ATCMode"].Value = (string.IsNullOrEmpty(device.Channel[ch].ProfileList[pf].ATCMode) ? "-" : device.Channel[ch].ProfileList[pf].ATCMode);
                            row.Cells["ATCMode"].Tag = row.Cells["ATCMode"].Value;
                        }
                        else if (atcTrigger.Equals("Event"))
                        {
                            row.Cells["ATCMode"].Value = (string.IsNullOrEmpty(device.Channel[ch].ProfileList[pf].ATCEventType) ? "-" : device.Channel[ch].ProfileList[pf].ATCEventType);
                            row.Cells["ATCMode"].Tag = row.Cells["ATCMode"].Value;
                        }
                    }
                    else
                        ProfileGridView.MasterTemplate.Columns["ATCMode"].IsVisible = false;

                    if (device.MediaAttributes.Videoprofile.ATCSensitivity.Count > 0)
                    {
                        row.Cells["ATCSensitivity"].Value = (string.IsNullOrEmpty(device.Channel[ch].ProfileList[pf].ATCSensitivity) ? "-" : device.Channel[ch].ProfileList[pf].ATCSensitivity);
                        row.Cells["ATCSensitivity"].Tag = row.Cells["ATCSensitivity"].Value;
                    }
                    else
                        ProfileGridView.MasterTemplate.Columns["ATCSensitivity"].IsVisible = false;

                    if (device.MediaAttributes.Videoprofile.MinATCLimit != null && device.MediaAttributes.Videoprofile.MaxATCLimit != null)
                    {
                        // ATCLimit is shown as text, either the limit or "-". Its TagObject keeps
                        // that text as Old plus the device's Min and Max bounds.
                        row.Cells["ATCLimit"].Value = (device.Channel[ch].ProfileList[pf].ATCLimit != null ? device.Channel[ch].ProfileList[pf].ATCLimit.Value.ToString() : "-");
                        TagObject tag = (row.Cells["ATCLimit"].Tag == null ? new TagObject() : row.Cells["ATCLimit"].Tag as TagObject);
                        tag.Old = (row.Cells["ATCLimit"].Value).ToString();
                        // Both limits were checked non-null above, so the 0 fallbacks are not
                        // reached here.
                        tag.Min = (device.MediaAttributes.Videoprofile.MinATCLimit != null ? device.MediaAttributes.Videoprofile.MinATCLimit.Value : 0);
                        tag.Max = (device.MediaAttributes.Videoprofile.MaxATCLimit != null ? device.MediaAttributes.Videoprofile.MaxATCLimit.Value : 0);
                        row.Cells["ATCLimit"].Tag = tag;
                    }
                    else
                        ProfileGridView.MasterTemplate.Columns["ATCLimit"].IsVisible = false;

                    row.Cells["BitrateControl"].Value = device.Channel[ch].ProfileList[pf].BitrateControlType;
                    row.Cells["CompressionLevel"].Value = device.Channel[ch].ProfileList[pf].CompressionLevel;
                    row.Cells["EncodingPriority"].Value = device.Channel[ch].ProfileList[pf].PriorityType;
                    row.Cells["GOVLength"].Value = device.Channel[ch].ProfileList[pf].GOVLength;
                    row.Cells["Profile"].Value = device.Channel[ch].ProfileList[pf].Profile;
                    row.Cells["EntropyCoding"].Value = device.Channel[ch].ProfileList[pf].EntropyCoding;

                    // SmartCodec is shown only when the channel has a MaxSmartCodecArea limit. The
                    // enabled state is shown as translated text.
                    if (device.Attributes.Image.Limit[ch].MaxSmartCodecArea != null)
                    {
                        row.Cells["SmartCodec"].Value = (device.Channel[ch].ProfileList[pf].SmartCodecEnable ? MultilingualOperation.GetTransText("Enable") : MultilingualOperation.GetTransText("Disable"));
                        row.Cells["SmartCodec"].Tag = row.Cells["SmartCodec"].Value;
                    }
                    else
                        ProfileGridView.MasterTemplate.Columns["SmartCodec"].IsVisible = false;

                    // DynamicGOV shows the dynamic length when enabled and the translated
                    // "Disable" otherwise. DynamicFPS below does the same with its minimum FPS.
                    if (device.Channel[ch].ProfileList[pf].DynamicGOVEnable == true)
                        row.Cells["DynamicGOV"].Value = device.Channel[ch].ProfileList[pf].DynamicGOVLength;
                    else
                        row.Cells["DynamicGOV"].Value = MultilingualOperation.GetTransText("Disable");

                    if (device.Channel[ch].ProfileList[pf].DynamicFPSEnable == true)
                        row.Cells["DynamicFPS"].Value = device.Channel[ch].ProfileList[pf].MinDynamicFPS;
                    else
                        row.Cells["DynamicFPS"].Value = MultilingualOperation.GetTransText("Disable");

                    // These Tags and the helper calls run on the row after it has been added to
                    // the grid.
                    ProfileGridView.Rows.Add(row);

                    // The Name Tag keeps the loaded name as Old and the device's maximum name
                    // length as Max, which is 0 when the device reports none.
                    TagObject obj = (row.Cells["Name"].Tag == null ? new TagObject() : row.Cells["Name"].Tag as TagObject);
                    obj.Old = (row.Cells["Name"].Value).ToString();
                    obj.Max = (device.MediaAttributes.Videoprofile.MaxNameLength != null ? device.MediaAttributes.Videoprofile.MaxNameLength.Value : 0);
                    row.Cells["Name"].Tag = obj;
                    row.Cells["Codec"].Tag = row.Cells["Codec"].Value;
                    row.Cells["ProfileType"].Tag = row.Cells["ProfileType"].Value;
                    row.Cells["Resolution"].Tag = row.Cells["Resolution"].Value;
                    row.Cells["BitrateControl"].Tag = row.Cells["BitrateControl"].Value;
                    row.Cells["Profile"].Tag = row.Cells["Profile"].Value;

                    // The FrameRate Tag keeps the loaded rate as Old. menuItemSetAllValue_Click
                    // relies on this Tag being a TagObject when it reads Max.
                    TagObject ftobj = (row.Cells["FrameRate"].Tag == null ? new TagObject() : row.Cells["FrameRate"].Tag as TagObject);
                    ftobj.Old = (row.Cells["FrameRate"].Value).ToString();
                    row.Cells["FrameRate"].Tag = ftobj;

                    // set FrameRate
                    SetFrameRate(device, row);

                    //set Max Bitrate
                    SetMAXBitRate(device, row);

                    // set readonly
                    SetItemReadOnly(row);
                }
            }
            catch (Exception e)
            {
                // An exception before the row is added leaves the device with neither a row nor an
                // InitFailList entry. Only this log records it.
                LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "][AddProfileGridViewItem][Exception] " + e.ToString());
            }
        }
    }
}
