/*
 * Checks each device's profile settings against its row in the profile grid, marks the row's
 * status image with a result, and handles the grid's context menu, click selection and incoming
 * data. Rows are found by MAC address through SearchRowInfo. CheckResultProfileData writes the
 * names of mismatching columns to the row Tag's ErrorColumn. SetDeviceResult reads that list when
 * the result is FAIL_VALUE and stores it with the error message on the StatusImage cell, so
 * CheckResultProfileData must run on the row first for the column list to appear. SetDeviceResult
 * also changes the success and fail counters under objectLock, and it detaches CellValueChanged
 * while it writes cells.
 */
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using IP_Installer.Device;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using IP_Installer.Properties;
using System;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.CommonEnum;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class ProfileForm : Form
    {
        /// <summary>
        /// Returns true only when every setting whose bit is set in ProfileData.IsActivate matches
        /// the device's grid row. It returns false when the row is missing or any flagged value
        /// differs. Unflagged settings are never compared, so they cannot cause a mismatch. Every
        /// compared cell must hold a non-null value, and numeric cells must hold integer text,
        /// because they are read through ToString and int.Parse. The names of mismatching columns
        /// are joined with commas; for example, a Codec mismatch followed by a FrameRate mismatch
        /// gives "Codec,FrameRate".
        /// </summary>
        private bool CheckResultProfileData(RemoteDevice device)
        {
            // The device is matched to its row by MAC address; with no row there is nothing to
            // compare, so the result counts as not matching.
            GridViewRowInfo row = SearchRowInfo(device.Network.MacAddress);
            if (row == null)
                return false;

            // Stays empty while everything matches. Each check appends its column name only after
            // a comma when the string is already non-empty, so the list never starts with a comma.
            string errorColumn = "";

            // ANDing IsActivate with a single flag and comparing the result to that flag tests
            // whether that one bit is set, so any combination of settings can be selected at once.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.ProfileName) == EnumVideoSetupActivate.ProfileName)
            {
                // string.Equals(string) is an ordinal, case-sensitive comparison, so "Main" and
                // "main" count as different names.
                if (!device.ProfileData.ProfileName.Equals(row.Cells["Name"].Value.ToString()))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "Name" : errorColumn + ",Name";
                }

            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.Codec) == EnumVideoSetupActivate.Codec)
            {
                // The enum is compared through its ToString name, so the Codec cell must hold
                // exactly that member name.
                if (!device.ProfileData.CodecType.ToString().Equals(row.Cells["Codec"].Value.ToString()))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "Codec" : errorColumn + ",Codec";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.ViewModeType) == EnumVideoSetupActivate.ViewModeType)
            {
                // ViewModeType is compared directly with the cell text.
                if (!device.ProfileData.ViewModeType.Equals(row.Cells["ViewMode"].Value.ToString()))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "ViewMode" : errorColumn + ",ViewMode";
                }

            }
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.DefaultProfile) == EnumVideoSetupActivate.DefaultProfile)
            {
                // Each profile-type flag is checked by whether the shared ProfileType cell text
                // contains a keyword. For example, when IsDefaultProfile is true and the text
                // lacks "Default", it is a mismatch. Several type checks can each add
                // "ProfileType", so the list may contain that name more than once.
                if (device.ProfileData.IsDefaultProfile != row.Cells["ProfileType"].Value.ToString().Contains("Default"))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "ProfileType" : errorColumn + ",ProfileType";
                }

            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.EmailFtpProfile) == EnumVideoSetupActivate.EmailFtpProfile)
            {
                if (device.ProfileData.IsEmailFtpProfile != row.Cells["ProfileType"].Value.ToString().Contains("Event"))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "ProfileType" : errorColumn + ",ProfileType";
                }

            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.RecordProfile) == EnumVideoSetupActivate.RecordProfile)
            {
                if (device.ProfileData.IsRecordProfile != row.Cells["ProfileType"].Value.ToString().Contains("Record"))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "ProfileType" : errorColumn + ",ProfileType";
                }

            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.FixedFrameRateProfile) == EnumVideoSetupActivate.FixedFrameRateProfile)
            {
                if (device.ProfileData.IsFixedFrameRateProfile != row.Cells["ProfileType"].Value.ToString().Contains("Frame"))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "ProfileType" : errorColumn + ",ProfileType";
                }

            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.DigitalPTZProfile) == EnumVideoSetupActivate.DigitalPTZProfile)
            {
                if (device.ProfileData.IsDigitalPTZProfile != row.Cells["ProfileType"].Value.ToString().Contains("DigitalPTZ"))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "ProfileType" : errorColumn + ",ProfileType";
                }

            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.VOIPProfile) == EnumVideoSetupActivate.VOIPProfile)
            {
                if (device.ProfileData.IsVoIPProfile != row.Cells["ProfileType"].Value.ToString().Contains("VoIP"))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "ProfileType" : errorColumn + ",ProfileType";
                }

            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.AudioInputEnable) == EnumVideoSetupActivate.AudioInputEnable)
            {
                // The cell value is unboxed straight to bool, so the AudioInput cell must hold a
                // boxed bool rather than text.
                if (device.ProfileData.IsAudioInputEnable != (bool)row.Cells["AudioInput"].Value)
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "AudioInput" : errorColumn + ",AudioInput";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.Resolution) == EnumVideoSetupActivate.Resolution)
            {
                // Resoultion is compared as a string with the Resolution cell text.
                if (!device.ProfileData.Resoultion.Equals(row.Cells["Resolution"].Value.ToString()))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "Resolution" : errorColumn + ",Resolution";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.Framerate) == EnumVideoSetupActivate.Framerate)
            {
                // The cell text is parsed to an int before comparing; for example, "30" becomes 30
                // and matches a Framerate of 30.
                if (device.ProfileData.Framerate != int.Parse(row.Cells["FrameRate"].Value.ToString()))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "FrameRate" : errorColumn + ",FrameRate";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.Bitrate) == EnumVideoSetupActivate.Bitrate)
            {
                // The MaxBitrate cell must hold integer text that int.Parse accepts.
                if (device.ProfileData.Bitrate != int.Parse(row.Cells["MaxBitrate"].Value.ToString()))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "MaxBitrate" : errorColumn + ",MaxBitrate";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.ATCMode) == EnumVideoSetupActivate.ATCMode)
            {
                // The ATCMode column shows a different value depending on ATCTrigger. For
                // "Network" it is compared with ATCMode, and for "Event" with ATCEventType. Any
                // other trigger value skips the comparison, even though the flag is set.
                if (device.ProfileData.ATCTrigger.Equals("Network"))
                {
                    if (!device.ProfileData.ATCMode.ToString().Equals(row.Cells["ATCMode"].Value.ToString()))
                    {
                        errorColumn = string.IsNullOrEmpty(errorColumn) ? "ATCMode" : errorColumn + ",ATCMode";
                    }
                }
                else if (device.ProfileData.ATCTrigger.Equals("Event"))
                {
                    if (!device.ProfileData.ATCEventType.ToString().Equals(row.Cells["ATCMode"].Value.ToString()))
                    {
                        errorColumn = string.IsNullOrEmpty(errorColumn) ? "ATCMode" : errorColumn + ",ATCMode";
                    }
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.ATCSensitivity) == EnumVideoSetupActivate.ATCSensitivity)
            {
                // Sensitivity, limit and bitrate control are each compared through ToString with
                // their cell text.
                if (!device.ProfileData.ATCSensitivity.ToString().Equals(row.Cells["ATCSensitivity"].Value.ToString()))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "ATCSensitivity" : errorColumn + ",ATCSensitivity";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.ATCLimit) == EnumVideoSetupActivate.ATCLimit)
            {
                if (!device.ProfileData.ATCLimit.ToString().Equals(row.Cells["ATCLimit"].Value.ToString()))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "ATCLimit" : errorColumn + ",ATCLimit";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.Bitratecontrol) == EnumVideoSetupActivate.Bitratecontrol)
            {
                if (!device.ProfileData.BitControl.ToString().Equals(row.Cells["BitrateControl"].Value.ToString()))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "BitrateControl" : errorColumn + ",BitrateControl";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.Compression) == EnumVideoSetupActivate.Compression)
            {
                // CompressionLevel cell text is parsed with int.Parse and compared numerically.
                if (device.ProfileData.Compression != int.Parse(row.Cells["CompressionLevel"].Value.ToString()))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "CompressionLevel" : errorColumn + ",CompressionLevel";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.EncodignPriority) == EnumVideoSetupActivate.EncodignPriority)
            {
                // Maps the cell text to an EncodingPriority: the text "CompressionLevel" maps to
                // Compression. Unrecognised text keeps the FrameRate default, so a device set to
                // FrameRate matches a cell showing any other text.
                EncodingPriority priority = EncodingPriority.FrameRate;
                if (row.Cells["EncodingPriority"].Value.ToString().Equals("FrameRate"))
                {
                    priority = EncodingPriority.FrameRate;
                }
                else if (row.Cells["EncodingPriority"].Value.ToString().Equals("Bitrate"))
                {
                    priority = EncodingPriority.Bitrate;
                }
                else if (row.Cells["EncodingPriority"].Value.ToString().Equals("FrameRate"))
                {
                    priority = EncodingPriority.FrameRate;
                }
                else if (row.Cells["EncodingPriority"].Value.ToString().Equals("CompressionLevel"))
                {
                    priority = EncodingPriority.Compression;
                }

                if (device.ProfileData.EncodingPriority != priority)
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "EncodingPriority" : errorColumn + ",EncodingPriority";
                }
            }
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.GopSize) == EnumVideoSetupActivate.GopSize)
            {
                // GopSize is compared with the GOVLength column after int.Parse.
                if (device.ProfileData.GopSize != int.Parse(row.Cells["GOVLength"].Value.ToString()))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "GOVLength" : errorColumn + ",GOVLength";
                }
            }
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H264Profile) == EnumVideoSetupActivate.H264Profile)
            {
                // The H.264 and H.265 profile checks both read the same Profile column, and the
                // entropy coding checks below share the EntropyCoding column in the same way.
                if (!device.ProfileData.ProfileH264.ToString().Equals(row.Cells["Profile"].Value.ToString()))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "Profile" : errorColumn + ",Profile";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H265Profile) == EnumVideoSetupActivate.H265Profile)
            {
                if (!device.ProfileData.ProfileH265.ToString().Equals(row.Cells["Profile"].Value.ToString()))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "Profile" : errorColumn + ",Profile";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H264EntropyCoding) == EnumVideoSetupActivate.H264EntropyCoding)
            {
                if (!device.ProfileData.H264EntropyCoding.ToString().Equals(row.Cells["EntropyCoding"].Value.ToString()))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "EntropyCoding" : errorColumn + ",EntropyCoding";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H265EntropyCoding) == EnumVideoSetupActivate.H265EntropyCoding)
            {
                if (!device.ProfileData.H265EntropyCoding.ToString().Equals(row.Cells["EntropyCoding"].Value.ToString()))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "EntropyCoding" : errorColumn + ",EntropyCoding";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H264SmartCodecEnable) == EnumVideoSetupActivate.H264SmartCodecEnable)
            {
                string smartCodec = row.Cells["SmartCodec"].Value.ToString();
                // Matches only when the device is disabled and the cell shows the translated
                // "Disable", or when it is enabled and the cell shows the translated "Enable". For
                // example, disabled with "Disable" fails the outer test, and enabled with "Enable"
                // fails the inner one; disabled with "Enable" passes both tests and adds
                // SmartCodec. The text is compared after translation by MultilingualOperation, so
                // it follows the current UI language.
                if (device.ProfileData.IsH264SmartCodecEnable || !smartCodec.Equals(MultilingualOperation.GetTransText("Disable")))
                {
                    if (!device.ProfileData.IsH264SmartCodecEnable || !smartCodec.Equals(MultilingualOperation.GetTransText("Enable")))
                    {
                        errorColumn = string.IsNullOrEmpty(errorColumn) ? "SmartCodec" : errorColumn + ",SmartCodec";
                    }
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H265SmartCodecEnable) == EnumVideoSetupActivate.H265SmartCodecEnable)
            {
                string smartCodec = row.Cells["SmartCodec"].Value.ToString();
                if (device.ProfileData.IsH265SmartCodecEnable || !smartCodec.Equals(MultilingualOperation.GetTransText("Disable")))
                {
                    if (!device.ProfileData.IsH265SmartCodecEnable || !smartCodec.Equals(MultilingualOperation.GetTransText("Enable")))
                    {
                        errorColumn = string.IsNullOrEmpty(errorColumn) ? "SmartCodec" : errorColumn + ",SmartCodec";
                    }
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H264DynamicGovEnable) == EnumVideoSetupActivate.H264DynamicGovEnable)
            {
                string DynamicGOV = row.Cells["DynamicGOV"].Value.ToString();
                // Matches when the enable flag differs from "cell equals translated Disable". For
                // example, enabled with a cell showing a number matches, while disabled matches
                // only when the cell is exactly the translated "Disable".
                if (device.ProfileData.IsH264DynamicGovEnable == DynamicGOV.Equals(MultilingualOperation.GetTransText("Disable")))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "DynamicGOV" : errorColumn + ",DynamicGOV";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H264DynamicGovSize) == EnumVideoSetupActivate.H264DynamicGovSize)
            {
                string DynamicGOV = row.Cells["DynamicGOV"].Value.ToString();
                int GOV = 0;
                // The DynamicGOV column holds either the translated "Disable" or a size. A size
                // check therefore needs integer text, and any non-numeric cell counts as a
                // mismatch. For example, a size of 30 with the cell "30" matches, but the cell
                // "Disable" adds DynamicGOV.
                if (int.TryParse(DynamicGOV, out GOV))
                {
                    if (device.ProfileData.H264DynamicGovSize != GOV)
                    {
                        errorColumn = string.IsNullOrEmpty(errorColumn) ? "DynamicGOV" : errorColumn + ",DynamicGOV";
                    }
                }
                else
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "DynamicGOV" : errorColumn + ",DynamicGOV";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H265DynamicGovEnable) == EnumVideoSetupActivate.H265DynamicGovEnable)
            {
                string DynamicGOV = row.Cells["DynamicGOV"].Value.ToString();
                if (device.ProfileData.IsH265DynamicGovEnable == DynamicGOV.Equals(MultilingualOperation.GetTransText("Disable")))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "DynamicGOV" : errorColumn + ",DynamicGOV";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H265DynamicGovSize) == EnumVideoSetupActivate.H265DynamicGovSize)
            {
                string DynamicGOV = row.Cells["DynamicGOV"].Value.ToString();
                int GOV = 0;
                if (int.TryParse(DynamicGOV, out GOV))
                {
                    if (device.ProfileData.H265DynamicGovSize != GOV)
                    {
                        errorColumn = string.IsNullOrEmpty(errorColumn) ? "DynamicGOV" : errorColumn + ",DynamicGOV";
                    }
                }
                else
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "DynamicGOV" : errorColumn + ",DynamicGOV";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H264DynamicGovEnable) == EnumVideoSetupActivate.H264DynamicGovEnable)
            {
                string DynamicGOV = row.Cells["DynamicGOV"].Value.ToString();
                if (device.ProfileData.IsH264DynamicGovEnable == DynamicGOV.Equals(MultilingualOperation.GetTransText("Disable")))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "DynamicGOV" : errorColumn + ",DynamicGOV";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H264DynamicFPSEnable) == EnumVideoSetupActivate.H264DynamicFPSEnable)
            {
                string DynamicFPS = row.Cells["DynamicFPS"].Value.ToString();
                // The DynamicFPS column follows the same rules as DynamicGOV. The enable flag must
                // differ from "cell equals translated Disable", and the rate check needs integer
                // text.
                if (device.ProfileData.IsH264DynamicFPSEnable == DynamicFPS.Equals(MultilingualOperation.GetTransText("Disable")))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "DynamicFPS" : errorColumn + ",DynamicFPS";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H264DynamicFPS) == EnumVideoSetupActivate.H264DynamicFPS)
            {
                string DynamicFPS = row.Cells["DynamicFPS"].Value.ToString();
                int FPS = 0;
                // Non-numeric DynamicFPS text, such as the translated "Disable", cannot satisfy a
                // rate check and is recorded as a mismatch.
                if (int.TryParse(DynamicFPS, out FPS))
                {
                    if (device.ProfileData.H264DynamicFPS != FPS)
                    {
                        errorColumn = string.IsNullOrEmpty(errorColumn) ? "DynamicFPS" : errorColumn + ",DynamicFPS";
                    }
                }
                else
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "DynamicFPS" : errorColumn + ",DynamicFPS";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H265DynamicFPSEnable) == EnumVideoSetupActivate.H265DynamicFPSEnable)
            {
                string DynamicFPS = row.Cells["DynamicFPS"].Value.ToString();
                if (device.ProfileData.IsH265DynamicFPSEnable == DynamicFPS.Equals(MultilingualOperation.GetTransText("Disable")))
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "DynamicFPS" : errorColumn + ",DynamicFPS";
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H265DynamicFPS) == EnumVideoSetupActivate.H265DynamicFPS)
            {
                string DynamicFPS = row.Cells["DynamicFPS"].Value.ToString();
                int FPS = 0;
                if (int.TryParse(DynamicFPS, out FPS))
                {
                    if (device.ProfileData.H265DynamicFPS != FPS)
                    {
                        errorColumn = string.IsNullOrEmpty(errorColumn) ? "DynamicFPS" : errorColumn + ",DynamicFPS";
                    }
                }
                else
                {
                    errorColumn = string.IsNullOrEmpty(errorColumn) ? "DynamicFPS" : errorColumn + ",DynamicFPS";
                }
            }

            // The row Tag is written only when something mismatched. An existing TagObject is
            // reused, and its ErrorColumn is overwritten rather than appended. A fully matching
            // check leaves any earlier ErrorColumn on the Tag as it was.
            if (!string.IsNullOrEmpty(errorColumn))
            {
                TagObject tag = row.Tag == null ? new TagObject() : row.Tag as TagObject;
                tag.ErrorColumn = errorColumn;
                row.Tag = tag;
                return false;
            }

            return true;
        }


        /// <summary>
        /// Supplies the context menu for data cells of a row that has a MAC address. Menu item 1 is
        /// enabled only when the selected channel holds the selected profile and that profile is
        /// not fixed. Channel keys use cbChannel.SelectedIndex directly, while profile keys are
        /// SelectedIndex + 1; for example, the first entry in cbProfileNum is profile key 1.
        /// </summary>
        private void ProfileGridView_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            RadGridView grid = sender as RadGridView;

            if (grid != null)
            {
                // With no current cell or no MAC value, neither e.ContextMenu nor e.Cancel is
                // changed, so the grid's own handling applies.
                if (grid.CurrentCell != null)
                {
                    if (ProfileGridView.CurrentRow.Cells["MacAddress"].Value != null)
                    {
                        RemoteDevice device;
                        // The device is looked up in deviceManager by the row's MAC text, across
                        // all form types.
                        deviceManager.GetDevice(ProfileGridView.CurrentRow.Cells["MacAddress"].Value.ToString(), out device, FormType.All);

                        // Header or other non-data cells, and channels the device does not have,
                        // cancel the menu entirely.
                        if ((e.ContextMenuProvider is GridDataCellElement) && device.Channel.ContainsKey(cbChannel.SelectedIndex))
                        {
                            if (device.Channel[cbChannel.SelectedIndex].ProfileList.ContainsKey(cbProfileNum.SelectedIndex + 1))
                            {
                                if (device.Channel[cbChannel.SelectedIndex].ProfileList[cbProfileNum.SelectedIndex + 1].IsFixedProfile)
                                {
                                    contextMenu.Items[1].Enabled = false;
                                }
                                else
                                {
                                    contextMenu.Items[1].Enabled = true;
                                }
                            }
                            else
                            {
                                // When the channel lacks the selected profile number, the menu
                                // still opens, but with item 1 disabled.
                                contextMenu.Items[1].Enabled = false;
                            }

                            // Replaces the grid's default menu with the form's own dropdown.
                            e.ContextMenu = contextMenu.DropDown;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the row's StatusImage for one result type, updates the success and fail tallies
        /// and, when a message is present, stores it on the StatusImage cell Tag. Called off the UI
        /// thread, it marshals the same logic through Invoke. CellValueChanged is detached for the
        /// whole update so that writing status cells does not raise that handler. Every exit path
        /// reattaches it: the end of the try, the CLEAR early return in the direct branch, and the
        /// catch.
        /// </summary>
        private void SetDeviceResult(RemoteDevice device, resultType type, bool isSetCountText, string errorMsg = "")
        {
            try
            {
                ProfileGridView.CellValueChanged -= ProfileGridView_CellValueChanged;
                if (this.InvokeRequired)
                {
                    // Invoke blocks until the delegate finishes on the UI thread, so the handler
                    // is reattached after the try only when the cell updates are complete. A
                    // return inside the delegate leaves only the delegate.
                    this.Invoke((MethodInvoker)delegate
                    {
                        GridViewRowInfo info = SearchRowInfo(device.Network.MacAddress);
                        if (info != null)
                        {
                            // Status writes and the success and fail counters are updated under
                            // objectLock.
                            lock (objectLock)
                            {
                                if (type == resultType.SUCCESS)
                                {
                                    info.Cells["StatusImage"].Value = Resources.OK;
                                    // SUCCESS increments success; FAIL, FAIL_VALUE and TIMEOUT
                                    // each increment fail; REBOOT and CLEAR change neither
                                    // counter.
                                    success++;
                                }
                                else if (type == resultType.FAIL)
                                {
                                    info.Cells["StatusImage"].Value = Resources.NG;
                                    fail++;
                                }
                                else if (type == resultType.FAIL_VALUE)
                                {
                                    info.Cells["StatusImage"].Value = Resources.Error;

                                    TagObject tag = info.Tag as TagObject;
                                    if (tag != null)
                                    {
                                        if (!string.IsNullOrEmpty(tag.ErrorColumn))
                                        {
                                            // Appends a newline and the column list left by
                                            // CheckResultProfileData. For example, an empty
                                            // errorMsg with ErrorColumn "Codec" gives "\nCodec",
                                            // which is then stored on the cell Tag.
                                            errorMsg = errorMsg + "\n" + tag.ErrorColumn;
                                        }
                                    }
                                    fail++;
                                }
                                else if (type == resultType.TIMEOUT)
                                {
                                    info.Cells["StatusImage"].Value = Resources.Ready;
                                    fail++;
                                }
                                else if (type == resultType.REBOOT)
                                {
                                    info.Cells["StatusImage"].Value = Resources.Refresh;
                                }
                                else if (type == resultType.CLEAR)
                                {
                                    // CLEAR wipes the image and message and returns from the
                                    // delegate before SetCountText runs.
                                    info.Cells["StatusImage"].Value = null;
                                    info.Cells["StatusImage"].Tag = null;
                                    return;
                                }

                                // The cell Tag is replaced only by a non-empty message, so a
                                // SUCCESS with no message leaves any earlier message on the Tag.
                                if (!string.IsNullOrEmpty(errorMsg))
                                {
                                    if (type != resultType.CLEAR)
                                    {
                                        info.Cells["StatusImage"].Tag = errorMsg;
                                    }
                                }
                            }
                        }

                        // Runs inside the delegate, so SetCountText is called on the UI thread.
                        if (isSetCountText)
                        {
                            SetCountText();
                        }
                    });
                }
                else
                {
                    // Already on the UI thread: the same row update runs directly.
                    GridViewRowInfo info = SearchRowInfo(device.Network.MacAddress);
                    if (info != null)
                    {
                        lock (objectLock)
                        {
                            if (type == resultType.SUCCESS)
                            {
                                info.Cells["StatusImage"].Value = Resources.OK;
                                success++;
                            }
                            else if (type == resultType.FAIL)
                            {
                                info.Cells["StatusImage"].Value = Resources.NG;
                                fail++;
                            }
                            else if (type == resultType.FAIL_VALUE)
                            {
                                info.Cells["StatusImage"].Value = Resources.Error;
                                TagObject tag = info.Tag as TagObject;
                                if (tag != null)
                                {
                                    if (!string.IsNullOrEmpty(tag.ErrorColumn))
                                    {
                                        errorMsg = errorMsg + "\n" + tag.ErrorColumn;
                                    }
                                }
                                fail++;
                            }
                            else if (type == resultType.TIMEOUT)
                            {
                                info.Cells["StatusImage"].Value = Resources.Ready;
                                fail++;
                            }
                            else if (type == resultType.REBOOT)
                            {
                                info.Cells["StatusImage"].Value = Resources.Refresh;
                            }
                            else if (type == resultType.CLEAR)
                            {
                                info.Cells["StatusImage"].Value = null;
                                info.Cells["StatusImage"].Tag = null;
                                // This return skips the reattach at the end of the try, so the
                                // handler is reattached here before leaving.
                                ProfileGridView.CellValueChanged += ProfileGridView_CellValueChanged;
                                return;
                            }

                            if (!string.IsNullOrEmpty(errorMsg))
                            {
                                if (type != resultType.CLEAR)
                                {
                                    info.Cells["StatusImage"].Tag = errorMsg;
                                }
                            }
                        }
                    }

                    if (isSetCountText)
                    {
                        SetCountText();
                    }
                }
                ProfileGridView.CellValueChanged += ProfileGridView_CellValueChanged;
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the form name and method, and the handler is
                // reattached so the grid keeps raising CellValueChanged.
                LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "][SetDeviceResult][Exception] " + ex.ToString());
                ProfileGridView.CellValueChanged += ProfileGridView_CellValueChanged;
            }
        }

        /// <summary>
        /// Scans the rows in order and returns the first whose MacAddress text equals mac, using an
        /// ordinal, case-sensitive comparison. Rows with no MacAddress value are skipped, and null
        /// is returned when none matches. If several rows share a MAC, the earliest one wins.
        /// </summary>
        private GridViewRowInfo SearchRowInfo(string mac)
        {
            foreach (GridViewRowInfo item in ProfileGridView.Rows)
            {
                if (item.Cells["MacAddress"] != null && item.Cells["MacAddress"].Value != null)
                {
                    if (item.Cells["MacAddress"].Value.ToString().Equals(mac))
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// GridView Cell Click Event
        /// </summary>
        private void ProfileGridView_Click(object sender, EventArgs e)
        {
            // Remembers the MAC of the clicked row; with no current row or no MAC value, the
            // previously stored address is kept.
            if (ProfileGridView.CurrentRow != null && ProfileGridView.CurrentRow.Cells["MacAddress"].Value != null)
                currentSelectItemMacAddress = ProfileGridView.CurrentRow.Cells["MacAddress"].Value.ToString();
        }

        /// <summary>
        /// Passes received data unchanged to UpdateViewMode.
        /// </summary>
        private void DataRecevieEvent(RemoteDevice device, string ret, object arg)
        {
            UpdateViewMode(device, ret, arg);
        }

    }
}
