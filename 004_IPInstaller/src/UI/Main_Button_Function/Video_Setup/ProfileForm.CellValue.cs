/*
 * Processes edits in the video profile grid. Each changed cell is first checked against its last
 * accepted value, then validated or clamped. It then updates the columns that depend on it and
 * ticks the row when it differs from the profile read from the device. A megapixel change needs
 * the user's confirmation and is sent to the device on a background task. Its result comes back
 * through UpdateSetVideoSource, which moves to the UI thread and either records a pending reboot
 * or restores the old value. Cell Tag fields hold the last accepted values, as strings or
 * TagObject instances, and the change handler refreshes them after each processed edit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Common.Attribute;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using IP_Installer.UI.Main_Menu_Function.Project_Setting;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class ProfileForm : Form
    {
        /// <summary>
        /// Runs on every cell change while attached, including the ones the code itself makes. The
        /// steps run in order: early exits for the checkbox column, an unchanged value, a megapixel
        /// change and CheckTextBox. Then come the dependent-column updates, the Tag snapshots and
        /// the select flag. Any write made before the handler is detached re-enters this method.
        /// </summary>
        private void ProfileGridView_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            if (toolTip != null)
            {
                toolTip.Hide();
            }

            // Ticking or unticking the selection checkbox must not start recomputation, so that
            // column returns at once.
            if (e.Column.Name.Equals("SelectCheck"))
            {
                return;
            }

            GridViewRowInfo row = ProfileGridView.Rows[e.RowIndex];

            RemoteDevice device;
            // The device is found by the MAC address in the row's MacAddress cell. The later steps
            // read the device's capabilities and its stored profile.
            deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device, CommonEnum.FormType.All);

            // A null value skips the same-value and megapixel checks and goes straight to
            // validation.
            if (e.Value != null)
            {
                // A value equal to the Tag snapshot ends the handler with no side effects. For
                // example, choosing "H264" again while the Codec Tag is "H264" returns here, so
                // re-selecting a value never ticks the row.
                if (IsSameVlaue(row, e.Column.Name, e.Value.ToString()))
                {
                    return;
                }

                // Only a real megapixel value takes this path. Empty or "-" falls through to
                // normal processing. The handler returns whether or not the change went ahead,
                // because a megapixel change reconfigures the device instead of editing the
                // profile.
                if (e.Column.Name=="MegaPixel" && !string.IsNullOrEmpty(e.Value.ToString())&& !e.Value.ToString().Equals("-"))
                {
                    if (!ExcuteMegaPixelChange(device, row))
                    {
                        if (row.Cells["MegaPixel"].Tag!=null)
                        {
                            // The handler is still attached, so this restore raises a nested pass.
                            // In that pass the restored value equals the non-empty Tag string, so
                            // IsSameVlaue ends it.
                            row.Cells["MegaPixel"].Value = row.Cells["MegaPixel"].Tag.ToString();
                        }
                    }
                    return;
                }
            }

            // Writes made inside CheckTextBox happen while this handler is still attached. Each
            // one raises a nested pass with the corrected value, and that pass does the dependent
            // work. A true result means the outer pass has nothing left to do.
            if (CheckTextBox(row, e.Column.Name, device))
            {
                return;
            }

            try
            {
                // Unhooking the handler stops the cell writes below from re-entering this method
                // for each changed column. If any step throws, the catch block hooks the handler
                // again.
                ProfileGridView.CellValueChanged -= new GridViewCellEventHandler(ProfileGridView_CellValueChanged);
                // Changing view mode or codec resets the resolution and rebuilds the profile type
                // choices. A view mode change also gets a second resolution reset from the next
                // block.
                if (e.Column.Name == "ViewMode" || e.Column.Name == "Codec")
                {
                    SetResolutionDefault(device, row);
                    SetProfileTypeList(row);
                }
                if (e.Column.Name == "ProfileType" || e.Column.Name == "ViewMode")
                {
                    SetResolutionDefault(device, row);
                }
                // Frame rate and max bitrate are recomputed after any resolution reset above, so
                // they read the row as already updated.
                if (e.Column.Name == "Codec" || e.Column.Name == "ProfileType" || e.Column.Name == "ViewMode" || e.Column.Name == "Resolution" || e.Column.Name == "BitrateControl")
                {
                    SetFrameRate(device, row, true);
                    SetMAXBitRate(device, row, true);
                }
                // Defaults, read-only states, GOV and dynamic range are refreshed for every
                // processed column, not only the dependent ones.
                SetItemDefaultValue(row, e.Column.Name);
                SetItemReadOnly(row);
                SetGOVAndDynamicRange(device, row);
                // The cast expects the grid to use a column-groups view. Any other view definition
                // throws, and the catch block logs it.
                ColumnGroupsViewDefinition tableViewDefinition = (ColumnGroupsViewDefinition)this.ProfileGridView.ViewDefinition;
                // For a VoIP profile type, every column in the first row of the Advanced group is
                // set to "-" and locked, and the group is hidden. Any other type only shows the
                // group again; this branch does not restore those cells' values or read-only
                // flags.
                if (row.Cells["ProfileType"].Value.ToString().Contains("VoIP"))
                {
                    foreach (string colName in tableViewDefinition.ColumnGroups["Advanced"].Rows[0].ColumnNames)
                    {
                        row.Cells[colName].Value = "-";
                        row.Cells[colName].ReadOnly = true;
                    }

                    tableViewDefinition.ColumnGroups["Advanced"].IsVisible = false;
                }
                else
                {
                    tableViewDefinition.ColumnGroups["Advanced"].IsVisible = true;
                }
                // These snapshots are what IsSameVlaue compares against and what the result
                // callbacks restore. They are taken after all dependent columns have been
                // rewritten, so they hold the final state of the row, and a null value becomes "".
                row.Cells["Codec"].Tag = row.Cells["Codec"].Value == null ? "" : row.Cells["Codec"].Value.ToString();
                row.Cells["ViewMode"].Tag = row.Cells["ViewMode"].Value == null ? "" : row.Cells["ViewMode"].Value.ToString();
                row.Cells["ProfileType"].Tag = row.Cells["ProfileType"].Value == null ? "" : row.Cells["ProfileType"].Value.ToString();
                row.Cells["Resolution"].Tag = row.Cells["Resolution"].Value == null ? "" : row.Cells["Resolution"].Value.ToString();
                row.Cells["Profile"].Tag = row.Cells["Profile"].Value == null ? "" : row.Cells["Profile"].Value.ToString();
                row.Cells["BitrateControl"].Tag = row.Cells["BitrateControl"].Value == null ? "" : row.Cells["BitrateControl"].Value.ToString();
                // Frame rate keeps a TagObject so that Old sits beside its other fields. An
                // existing object is reused, so fields set elsewhere survive.
                TagObject frItem = row.Cells["FrameRate"].Tag == null ? new TagObject() : row.Cells["FrameRate"].Tag as TagObject;
                frItem.Old = row.Cells["FrameRate"].Value.ToString();
                row.Cells["FrameRate"].Tag = frItem;
                // ATC mode and sensitivity store the raw value object, not a string.
                row.Cells["ATCMode"].Tag = row.Cells["ATCMode"].Value;
                row.Cells["ATCSensitivity"].Tag = row.Cells["ATCSensitivity"].Value;
                TagObject atcLimit = row.Cells["ATCLimit"].Tag == null ? new TagObject() : row.Cells["ATCLimit"].Tag as TagObject;
                atcLimit.Old = row.Cells["ATCLimit"].Value.ToString();
                // The ATC limit range comes from the device's video profile attributes, and a
                // missing bound becomes 0. For example, no minimum and a maximum of 100 gives
                // 0..100. With both bounds absent the range is 0..0, so CheckTextBox clamps any
                // entry to 0.
                atcLimit.Min = !device.MediaAttributes.Videoprofile.MinATCLimit.HasValue ? 0 : device.MediaAttributes.Videoprofile.MinATCLimit.Value;
                atcLimit.Max = !device.MediaAttributes.Videoprofile.MaxATCLimit.HasValue ? 0 : device.MediaAttributes.Videoprofile.MaxATCLimit.Value;
                row.Cells["ATCLimit"].Tag = atcLimit;

                TagObject tag = row.Tag as TagObject;

                // A row flagged with an error column from an earlier attempt has the flag cleared.
                // It is ticked again on any edit, even one that matches the device.
                if (tag!=null && !string.IsNullOrEmpty(tag.ErrorColumn))
                {
                    tag.ErrorColumn = string.Empty;
                    if (!row.Cells["SelectCheck"].ReadOnly)
                    {
                        row.Cells["SelectCheck"].Value = true;
                    }
                }

                // The row is ticked only when this column now differs from the device's stored
                // profile and the checkbox is editable. Editing back to the device value does not
                // untick a row that is already ticked.
                if (IsChangeValue(device, row, e.Column.Name) && !row.Cells["SelectCheck"].ReadOnly)
                {
                    row.Cells["SelectCheck"].Value = true;
                }
                // The handler is attached again only on this success path or in the catch block.
                // Both are needed so the grid keeps reacting to user edits.
                ProfileGridView.CellValueChanged += new GridViewCellEventHandler(ProfileGridView_CellValueChanged);

            }
            catch (Exception ex)
            {
                // The exception is logged with the form name. The row may be left partly updated,
                // with some Tag snapshots not refreshed.
                LogManager.LogManagerSingleton.Instance.WriteTempLog("[" + Name + "][ProfileGridView_CellValueChanged][Exception] " + ex.ToString());
                ProfileGridView.CellValueChanged += new GridViewCellEventHandler(ProfileGridView_CellValueChanged);
            }

        }

        /// <summary>
        /// Returns true only when the user confirms and the size is non-empty. In that case the
        /// first cell is unticked and locked with MegaPixel, and the request goes out in the
        /// background. A false result lets the caller restore the Tag value.
        /// </summary>
        private bool ExcuteMegaPixelChange(RemoteDevice device,GridViewRowInfo row)
        {
            if (MessageBox.Show(MultilingualOperation.GetTransText("Changing to megapixel mode will change existing video settings.") + "\n" + MultilingualOperation.GetTransText("Do you want to continue?") + " (" + MultilingualOperation.GetTransText("The device will reboot.") + ")", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The channel index and size are read now, before the task starts. The background
                // request therefore uses the values at confirmation time, not later UI state.
                int channel = cbChannel.SelectedIndex;
                string size = row.Cells["MegaPixel"].Value == null ? "" : row.Cells["MegaPixel"].Value.ToString();
                if (string.IsNullOrEmpty(size))
                {
                    MessageBox.Show("[" + device.Network.IPAddress + "] : " + MultilingualOperation.GetTransText("Megapixel") + MultilingualOperation.GetTransText("Value is not valid."));
                    return false;
                }
                
                // The row stays locked until UpdateSetVideoSource reports a timeout or failure,
                // which unlocks it. A success keeps it locked while the device reboots.
                row.Cells[0].Value = false;
                row.Cells[0].ReadOnly = true;
                row.Cells["MegaPixel"].ReadOnly = true;

                // The async lambda is converted to an Action, so it runs as async void. Start
                // returns without waiting for the delay or the request, and exceptions raised
                // after the await do not reach this method.
                Main_Menu_Function.Project_Setting.Certificate_Setting.TaskUtil.Start(new Action(
                     async () =>
                     {
                         await System.Threading.Tasks.Task.Delay(200);
                         // The device call reports back through this delegate, possibly off the UI
                         // thread.
                         DelegateCallback3RemoteDeviceAndStringAndObject callback = UpdateSetVideoSource;
                         device.SetMediaVideoSourceSensorCaptureSize(size, callback, channel);
                     }
                ));

            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handles the device's reply to a sensor capture size request. Off the UI thread it calls
        /// itself again through the parent's Invoke, which blocks until the UI thread has run it.
        /// The row is looked up again by MAC address, and every row write checks it for null.
        /// </summary>
        private void UpdateSetVideoSource(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.ProfileGridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = UpdateSetVideoSource;
                this.ProfileGridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                GridViewRowInfo rowInfo = SearchRowInfo(device.Network.MacAddress);

                // Only the exact text "Success" counts as success. The row Tag records MegaPixel
                // as the reboot column, the device shows a reboot result and it is queued by MAC
                // address. The row's cells stay read-only in this branch.
                if (resultMessage.Equals("Success"))
                {
                    if (rowInfo != null)
                    {
                        TagObject tag = (rowInfo).Tag == null ? new TagObject() : (rowInfo).Tag as TagObject;
                        tag.RebootColumn = "MegaPixel";
                        rowInfo.Tag = tag;
                    }

                    string resultText = "[" + MultilingualOperation.GetTransText("Megapixel") + "] : " + MultilingualOperation.GetTransText("Device rebooting");
                    SetDeviceResult(device, resultType.REBOOT, false, resultText);
                    EnqueueRequestData(device.Network.MacAddress);
                }
                else
                {
                    // Timeouts are recognised by the substring "Timeout", and any other message is
                    // a failure. Both branches untick and unlock the row and restore MegaPixel
                    // from its Tag. They differ only in result type and text, and a failure shows
                    // the device's own message.
                    if (resultMessage.Contains("Timeout"))
                    {
                        if (rowInfo != null)
                        {
                            rowInfo.Cells[0].Value = false;
                            rowInfo.Cells[0].ReadOnly = false;
                            rowInfo.Cells["MegaPixel"].ReadOnly = false;
                        }

                        SetDeviceResult(device, resultType.TIMEOUT, false, "[" + MultilingualOperation.GetTransText("Megapixel") + "] : " + MultilingualOperation.GetTransText("Timeout"));
                        // The restore writes to the device's own row, and only when a tagged
                        // value exists.
                        if (rowInfo != null && rowInfo.Cells["MegaPixel"].Tag != null)
                        {
                            // This restore raises CellValueChanged. The value then equals the Tag
                            // string, so IsSameVlaue ends that pass when the Tag is non-empty.
                            rowInfo.Cells["MegaPixel"].Value = rowInfo.Cells["MegaPixel"].Tag.ToString();
                        }
                    }
                    else
                    {
                        if (rowInfo != null)
                        {
                            rowInfo.Cells[0].Value = false;
                            rowInfo.Cells[0].ReadOnly = false;
                            rowInfo.Cells["MegaPixel"].ReadOnly = false;
                        }

                        SetDeviceResult(device, resultType.FAIL, false, "[" + MultilingualOperation.GetTransText("Megapixel") + "] : " + resultMessage);
                        if (rowInfo != null && rowInfo.Cells["MegaPixel"].Tag != null)
                        {
                            rowInfo.Cells["MegaPixel"].Value = rowInfo.Cells["MegaPixel"].Tag.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as UpdateSetVideoSource, for view mode results. Success is signalled by the
        /// exact text "Added CH" or "Deleted CH", which marks ViewMode as the reboot column and
        /// queues the device. A timeout or failure unlocks the row and puts back the ViewMode value
        /// held in its Tag.
        /// </summary>
        private void UpdateViewMode(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.ProfileGridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = UpdateViewMode;
                this.ProfileGridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                GridViewRowInfo rowInfo = SearchRowInfo(device.Network.MacAddress);

                // Either channel message means the device accepted the change and will reboot.
                if (resultMessage.Equals("Added CH") || resultMessage.Equals("Deleted CH"))
                {
                    if (rowInfo != null)
                    {
                        TagObject tag = (rowInfo).Tag == null ? new TagObject() : (rowInfo).Tag as TagObject;
                        tag.RebootColumn = "ViewMode";
                        rowInfo.Tag = tag;
                    }

                    string resultText = "[ViewMode] : " + MultilingualOperation.GetTransText("Device rebooting");
                    SetDeviceResult(device, resultType.REBOOT, false, resultText);
                    EnqueueRequestData(device.Network.MacAddress);
                }
                else
                {
                    if (resultMessage.Contains("Timeout"))
                    {
                        if (rowInfo != null)
                        {
                            rowInfo.Cells[0].Value = false;
                            rowInfo.Cells[0].ReadOnly = false;
                            rowInfo.Cells["ViewMode"].ReadOnly = false;
                        }

                        SetDeviceResult(device, resultType.TIMEOUT, false, "[" + MultilingualOperation.GetTransText("View Mode") + "] : " + MultilingualOperation.GetTransText("Timeout"));
                        if (rowInfo != null && rowInfo.Cells["ViewMode"].Tag != null)
                        {
                            rowInfo.Cells["ViewMode"].Value = rowInfo.Cells["ViewMode"].Tag.ToString();
                        }
                    }
                    else
                    {
                        if (rowInfo != null)
                        {
                            rowInfo.Cells[0].Value = false;
                            rowInfo.Cells[0].ReadOnly = false;
                            rowInfo.Cells["ViewMode"].ReadOnly = false;
                        }

                        SetDeviceResult(device, resultType.FAIL, false, "[" + MultilingualOperation.GetTransText("View Mode") + "] : " + resultMessage);
                        if (rowInfo != null && rowInfo.Cells["ViewMode"].Tag != null)
                        {
                            rowInfo.Cells["ViewMode"].Value = rowInfo.Cells["ViewMode"].Tag.ToString();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns true when the new text equals the last accepted value held in the cell's Tag.
        /// FrameRate reads TagObject.Old, and every other column uses Tag.ToString(). An empty
        /// snapshot never matches. For example, Tag "H264" with now "H264" gives true and now
        /// "H265" gives false. FrameRate with Old "30" and now "30" gives true.
        /// </summary>
        private bool IsSameVlaue(GridViewRowInfo row, string colName, string now)
        {
            if (row.Cells[colName]!=null ){
                if (row.Cells[colName].Tag != null)
                {
                    string old = "";

                    // For FrameRate, old stays "", so the general comparison below is skipped and
                    // only TagObject.Old decides.
                    if (colName.Equals("FrameRate"))
                    {
                        TagObject t = row.Cells[colName].Tag as TagObject;

                        if (t != null && !string.IsNullOrEmpty(t.Old))
                        {
                            if (now.Equals(t.Old))
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        old = row.Cells[colName].Tag.ToString();
                    }


                    if (!string.IsNullOrEmpty(old))
                    {
                        if (now.Equals(old))
                        {
                            return true;
                        }
                    }
                }

            }
            

            return false;
        }


        
        /// <summary>
        /// Returns true when this method has already handled the column: corrected it or rejected
        /// it. The caller then skips the dependent updates and the change check.
        /// Columns other than those below return false.
        /// </summary>
        private bool CheckTextBox(GridViewRowInfo row, string colName, RemoteDevice device)
        {
            // The "-" placeholder is not validated. It marks a cell with no value for this device.
            if (colName == "Name")
            {
                string name = row.Cells["Name"].Value == null ? "" : row.Cells["Name"].Value.ToString();
                if (!name.Equals("-"))
                {
                    string newvalue;
                    bool specialCharsEnable = false;
                    // The version must have at least three dot-separated parts and be strictly
                    // greater than 2.5.1 to allow the wider character set. "2.5.1" stays
                    // restricted, "2.5.4" is allowed, and "2.6" has only two parts and stays
                    // restricted. A parse failure is logged and leaves the flag false.
                    string suffixVersion = device.GetStringSunapiVersion();
                    try
                    {
                        if (!string.IsNullOrEmpty(suffixVersion))
                        {
                            if (suffixVersion.Split('.').Length >= 3)
                            {
                                System.Version curver = new System.Version(suffixVersion);
                                System.Version minver = new System.Version("2.5.1");

                                if (curver.CompareTo(minver) > 0)
                                {
                                    specialCharsEnable = true;
                                }
                            }
                        }
                    }
                    catch (Exception er)
                    {
                        LogManager.LogManagerSingleton.Instance.WriteTempLog("[" + Name + "][CheckTextBox][Exception] " + er.ToString());
                    }

                    TagObject itemTag = row.Cells["Name"].Tag as TagObject;
                    if (specialCharsEnable)
                    {
                        // Keeps letters, digits, '.', '_', '/' and '-'. For example, "front cam#2"
                        // becomes "frontcam2".
                        newvalue = System.Text.RegularExpressions.Regex.Replace(name, "[^a-zA-Z0-9._/-]", "");

                    }
                    else
                    {
                        // On restricted firmware, a fixed profile that carries a TagObject is
                        // reset to the device's stored name and returns true, so it cannot be
                        // renamed. Otherwise only letters and digits are kept: "lobby_1" becomes
                        // "lobby1".
                        if (device.Channel[CurrentChannelNumber].ProfileList.ContainsKey(CurrentProfileNumber) && device.Channel[CurrentChannelNumber].ProfileList[CurrentProfileNumber].IsFixedProfile && itemTag!=null)
                        {
                            row.Cells["Name"].Value = device.Channel[CurrentChannelNumber].ProfileList[CurrentProfileNumber].Name;
                            return true;
                        }
                        else
                        {
                            newvalue = System.Text.RegularExpressions.Regex.Replace(name, "[^a-zA-Z0-9]", "");

                        }

                    }
                    // Without a TagObject, the cleaned name is not written back and the typed
                    // value stays in the cell. With one, the name is cut to Max characters. For
                    // example, Max 8 turns "entrance2" into "entrance". An empty result or a
                    // duplicate shows a warning and restores Old.
                    if (itemTag != null)
                    {
                        if (newvalue.Length > itemTag.Max)
                        {
                            newvalue = newvalue.Substring(0, itemTag.Max);
                        }
                        if (string.IsNullOrEmpty(newvalue))
                        {
                            MessageBox.Show("[" + device.Network.IPAddress + "] : " + MultilingualOperation.GetTransText("Value is not valid."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            row.Cells["Name"].Value = itemTag.Old;
                            return true;
                        }
                        if (IsDuplicateName(device, newvalue))
                        {
                            MessageBox.Show("[" + device.Network.IPAddress + "] : " + MultilingualOperation.GetTransText("Duplicate value."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            row.Cells["Name"].Value = itemTag.Old;
                            return true;
                        }
                        // Old is updated to the accepted name so that later rejections restore to
                        // it. The method then falls through to false, so the caller continues with
                        // the dependent updates.
                        itemTag.Old = newvalue;
                        row.Cells["Name"].Value = newvalue;
                        row.Cells["Name"].Tag = itemTag;
                    }


                }
            }

            // Compression level is checked only when the selected channel lists the row's codec. A
            // value in range returns false so normal processing continues. A value out of range is
            // clamped, and a missing bound counts as 0. For example, bounds 10..51 turn 60 into 51
            // and 5 into 10.
            if (colName == "CompressionLevel")
            {

                string codec = row.Cells["Codec"].Value.ToString();

                if (device.Attributes.Media.Support[cbChannel.SelectedIndex].CompressionList.ContainsKey(codec))
                {
                    AttributesMediaGroup.Compression comp = device.Attributes.Media.Support[cbChannel.SelectedIndex].CompressionList[codec];
                    if (comp != null)
                    {
                        string newvalue = row.Cells["CompressionLevel"].Value.ToString();

                        int value = 0;
                        if (int.TryParse(newvalue, out value))
                        {
                            int min = !comp.MinCompressionLevel.HasValue ? 0 : comp.MinCompressionLevel.Value;
                            int max = !comp.MaxCompressionLevel.HasValue ? 0 : comp.MaxCompressionLevel.Value;
                            if (min<=value && value<=max)
                            {
                                return false;
                            }

                            if (value<min)
                            {
                                value = min;
                            }
                            if (value>max)
                            {
                                value = max;
                            }
                            row.Cells["CompressionLevel"].Value = value;
                            return true;
                        }
                        else
                        {
                            // Non-numeric text becomes the default level, or 0 if there is none.
                            // This write raises a nested pass, yet the method still returns false,
                            // so the outer pass also continues.
                            row.Cells["CompressionLevel"].Value = !comp.DefaultCompressionLevel.HasValue ? 0 : comp.DefaultCompressionLevel.Value;
                        }
                    }
                }
            }

            // ATC limit uses the Min and Max the change handler stored in the cell's TagObject,
            // and there is no check without one. For example, with 10..50, "70" becomes 50.
            // Non-numeric text such as "abc" is set to Max and the method returns false.
            if (colName == "ATCLimit")
            {
                TagObject limit = row.Cells["ATCLimit"].Tag as TagObject;

                if (limit != null)
                {

                    string newvalue = row.Cells["ATCLimit"].Value.ToString();
                    int data = 0;
                    if (int.TryParse(newvalue, out data))
                    {
                        if (limit.Min <= data && data <= limit.Max)
                        {
                            return false;
                        }

                        if (data < limit.Min)
                        {
                            data = limit.Min;
                        }
                        if (data > limit.Max)
                        {
                            data = limit.Max;
                        }
                        row.Cells["ATCLimit"].Value = data;
                        return true;
                    }
                    else
                    {
                        row.Cells["ATCLimit"].Value = limit.Max;
                    }

                }
            }

            return false;

        }

        /// <summary>
        /// Checks the name against every profile of the selected channel except the current one.
        /// Keys are compared with the profile combo index plus one as strings, so combo index 2
        /// skips key 3. The name comparison is exact and case-sensitive.
        /// </summary>
        private bool IsDuplicateName(RemoteDevice device, string name)
        {
            foreach (KeyValuePair<int, ProfileObject> item in device.Channel[cbChannel.SelectedIndex].ProfileList)
            {
                if (item.Key.ToString() != (cbProfileNum.SelectedIndex+1).ToString())
                {
                    if (item.Value.Name.Equals(name))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when the row's value for colName differs from the device's stored profile.
        /// Columns in onlyReadColumnList, StatusImage and unknown channels never count.
        /// </summary>
        private bool IsChangeValue(RemoteDevice device, GridViewRowInfo row, string colName)
        {
            if(onlyReadColumnList.Contains(colName) || colName.Equals("StatusImage"))
            {
                return false;
            }
            else
            {
                if (!device.Channel.ContainsKey(CurrentChannelNumber))
                {
                    return false;
                }

                // A profile the device does not have yet counts as changed for any value that is
                // non-empty, not "-" and not a boolean. For example, "H264" gives true, while
                // "True" and "-" give false.
                if (!device.Channel[CurrentChannelNumber].ProfileList.ContainsKey(CurrentProfileNumber))
                {
                    bool bData = false;
                    if (!string.IsNullOrEmpty(row.Cells[colName].Value.ToString()) && !row.Cells[colName].Value.ToString().Equals("-")&& !bool.TryParse(row.Cells[colName].Value.ToString(),out bData))
                    {
                        return true;
                    }
                }
                else
                {
                    ProfileObject profile = device.Channel[CurrentChannelNumber].ProfileList[CurrentProfileNumber];
                    // Read-only cells and "-" placeholders never count as changes.
                    if (row.Cells[colName].ReadOnly)
                    {
                        return false;
                    }
                    if (row.Cells[colName].Value != null)
                    {
                        if (row.Cells[colName].Value.Equals("-"))
                        {
                            return false;
                        }
                    }

                    if (colName.Equals("Name"))
                    {
                        if (!profile.Name.Equals(row.Cells["Name"].Value.ToString()))
                        {
                            return true;
                        }
                    }
                    else if (colName.Equals("Codec"))
                    {
                        if (!profile.Codec.ToString().Equals(row.Cells["Codec"].Value.ToString()))
                        {
                            return true;
                        }
                    }
                    else if (colName.Equals("ViewMode"))
                    {
                        if (!profile.ViewModeType.ToString().Equals(row.Cells["ViewMode"].Value.ToString()))
                        {
                            return true;
                        }
                    }
                    else if (colName.Equals("ProfileType"))
                    {
                        // The ProfileType text lists its roles as substrings. Each role (Default,
                        // Record, Event) is compared with the channel's profile policy. It counts
                        // as changed if this profile holds the role but the text lacks it, or the
                        // text has it but the policy points elsewhere. For example, DefaultProfile
                        // 1, current profile 2 and text "Default" gives true.
                        if (((device.Channel[CurrentChannelNumber].Profilepolicy.DefaultProfile == CurrentProfileNumber && !row.Cells["ProfileType"].Value.ToString().Contains("Default"))
                                    || (device.Channel[CurrentChannelNumber].Profilepolicy.DefaultProfile != CurrentProfileNumber) && row.Cells["ProfileType"].Value.ToString().Contains("Default")))
                        {
                            return true;
                        }
                        if (((device.Channel[CurrentChannelNumber].Profilepolicy.RecordProfile == CurrentProfileNumber && !row.Cells["ProfileType"].Value.ToString().Contains("Record"))
                            || (device.Channel[CurrentChannelNumber].Profilepolicy.RecordProfile != CurrentProfileNumber) && row.Cells["ProfileType"].Value.ToString().Contains("Record")))
                        {
                            return true;
                        }
                        if (((device.Channel[CurrentChannelNumber].Profilepolicy.EventProfile == CurrentProfileNumber && !row.Cells["ProfileType"].Value.ToString().Contains("Event"))
                                        || (device.Channel[CurrentChannelNumber].Profilepolicy.EventProfile != CurrentProfileNumber) && row.Cells["ProfileType"].Value.ToString().Contains("Event")))
                        {
                            return true;
                        }

                        // The flag types Frame, DigitalPTZ and VoIP are compared only when the
                        // device lists that attribute at all. A null DigitalPTZ or VoIP flag
                        // counts as false.
                        if (device.MediaAttributes.Videoprofile.IsFixedFrameRateProfile.Count>0 && (profile.IsFixedFrameRateProfile!=row.Cells["ProfileType"].Value.ToString().Contains("Frame")))
                        {
                            return true;
                        }
                        if (device.MediaAttributes.Videoprofile.IsDigitalPTZProfile.Count > 0)
                        {
                            if(((profile.IsDigitalPTZProfile.HasValue && profile.IsDigitalPTZProfile.Value) != row.Cells["ProfileType"].Value.ToString().Contains("DigitalPTZ")))
                            {
                                return true;
                            }
                        }
                        if (device.MediaAttributes.Videoprofile.IsVoIPProfile.Count > 0)
                        {
                            if (((profile.IsVoIPProfile.HasValue && profile.IsVoIPProfile.Value) != row.Cells["ProfileType"].Value.ToString().Contains("VoIP")))
                            {
                                return true;
                            }
                        }
                    }
                    else if (colName.Equals("AudioInput"))
                    {
                        // Expects the AudioInput cell to hold a bool value, since it is unboxed
                        // directly.
                        if (profile.IsAudioInputEnable != (Boolean)row.Cells["AudioInput"].Value)
                        {
                            return true;
                        }
                    }
                    else if (colName.Equals("Resolution"))
                    {
                        if (!profile.Resolution.ToString().Equals(row.Cells["Resolution"].Value.ToString()))
                        {
                            return true;
                        }
                    }
                    else if (colName.Equals("FrameRate"))
                    {
                        // The numeric columns are parsed with int.Parse. Non-numeric text throws,
                        // and the exception is caught and logged by the change handler's catch
                        // block.
                        if (profile.FrameRate!= int.Parse(row.Cells["FrameRate"].Value.ToString()))
                        {
                            return true;
                        }
                    }
                    else if (colName.Equals("MaxBitrate"))
                    {
                        if (profile.Bitrate != int.Parse(row.Cells["MaxBitrate"].Value.ToString()))
                        {
                            return true;
                        }
                    }
                    else if (colName.Equals("ATCMode"))
                    {
                        // The cell is compared with ATCMode when the trigger is "Network" and with
                        // ATCEventType when it is "Event". With any other trigger this column
                        // never counts as changed.
                        if (profile.ATCTrigger.Equals("Network"))
                        {
                            if (!profile.ATCMode.ToString().Equals(row.Cells["ATCMode"].Value.ToString()))
                            {
                                return true;
                            }
                        }
                        else if (profile.ATCTrigger.Equals("Event"))
                        {
                            if (!profile.ATCEventType.ToString().Equals(row.Cells["ATCMode"].Value.ToString()))
                            {
                                return true;
                            }
                        }
                       
                    }
                    else if (colName.Equals("ATCSensitivity"))
                    {
                        if (!profile.ATCSensitivity.ToString().Equals(row.Cells["ATCSensitivity"].Value.ToString()))
                        {
                            return true;
                        }
                    }
                    else if (colName.Equals("ATCLimit"))
                    {
                        // A null limit turns into "", so any non-empty cell then counts as
                        // changed.
                        int? data = profile.ATCLimit;
                        if (!data.ToString().Equals(row.Cells["ATCLimit"].Value.ToString()))
                        {
                            return true;
                        }
                    }
                    else if (colName.Equals("BitrateControl"))
                    {
                        // With no bitrate control type on the device, any value other than "-"
                        // counts as changed. Otherwise the text must match the stored type.
                        if (string.IsNullOrEmpty(profile.BitrateControlType) && !row.Cells["BitrateControl"].Value.ToString().Equals("-"))
                        {
                            return true;
                        }
                        else if (!string.IsNullOrEmpty(profile.BitrateControlType) && !profile.BitrateControlType.ToString().Equals(row.Cells["BitrateControl"].Value.ToString()))
                        {
                            return true;
                        }

                    }
                    else if (colName.Equals("CompressionLevel"))
                    {
                        int gov = profile.CompressionLevel;
                        if (!gov.ToString().Equals(row.Cells["CompressionLevel"].Value.ToString()))
                        {
                            return true;
                        }
                    }
                    else if (colName.Equals("EncodingPriority"))
                    {
                        if (!profile.PriorityType.ToString().Equals(row.Cells["EncodingPriority"].Value.ToString()))
                        {
                            return true;
                        }
                    }
                    else if (colName.Equals("GOVLength"))
                    {
                        if (profile.GOVLength!= int.Parse(row.Cells["GOVLength"].Value.ToString()))
                        {
                            return true;
                        }
                    }
                    else if (colName.Equals("Profile"))
                    {
                        if (profile.Profile == null || !profile.Profile.Equals(row.Cells["Profile"].Value.ToString()))
                        {
                            return true;
                        }
                    }
                    else if (colName.Equals("EntropyCoding"))
                    {
                        if (!profile.EntropyCoding.Equals(row.Cells["EntropyCoding"].Value.ToString()))
                        {
                            return true;
                        }
                    }
                    else if (colName.Equals("SmartCodec"))
                    {
                        // The cell holds translated text, so it is compared with the translated
                        // "Enable" to work in any UI language. Any other text means disabled.
                        bool enable = row.Cells["SmartCodec"].Value.ToString().Equals(MultilingualOperation.GetTransText("Enable")) ? true : false;
                        if (profile.SmartCodecEnable!= enable)
                        {
                            return true;
                        }
                    }
                    else if (colName.Equals("DynamicGOV"))
                    {
                        // The cell shows either the translated "Disable" or a length. The first
                        // test catches an on/off mismatch: enabled with "Disable" shown, or
                        // disabled with a number shown. When enabled with a number shown, the
                        // number is compared with DynamicGOVLength. For example, length 60 and
                        // cell "60" is no change.
                        if (profile.DynamicGOVEnable == row.Cells["DynamicGOV"].Value.ToString().Equals(MultilingualOperation.GetTransText("Disable")))
                        {
                            return true;
                        }
                        else if(profile.DynamicGOVEnable != row.Cells["DynamicGOV"].Value.ToString().Equals(MultilingualOperation.GetTransText("Disable")))
                        {
                            int val = profile.DynamicGOVLength;
                            if (!val.ToString().Equals(row.Cells["DynamicGOV"].Value.ToString()))
                            {
                                return true;
                            }
                        }
                    }
                    else if (colName.Equals("DynamicFPS"))
                    {
                        // Same scheme as DynamicGOV. The cell shows "Disable" or a number, and
                        // when the device is enabled the number is compared with MinDynamicFPS, so
                        // for example 5 and "5" is no change.
                        if (profile.DynamicFPSEnable == row.Cells["DynamicFPS"].Value.ToString().Equals(MultilingualOperation.GetTransText("Disable")))
                        {
                            return true;
                        }
                        else if (profile.DynamicFPSEnable != row.Cells["DynamicFPS"].Value.ToString().Equals(MultilingualOperation.GetTransText("Disable")))
                        {
                            int val = profile.MinDynamicFPS;
                            if (!val.ToString().Equals(row.Cells["DynamicFPS"].Value.ToString()))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
    }
}
