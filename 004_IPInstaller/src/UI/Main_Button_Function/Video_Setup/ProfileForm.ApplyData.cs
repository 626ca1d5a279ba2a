/*
 * Turns one edited row of the video-profile grid into the pending profile settings of a remote
 * device, and checks whether the row's profile-type text still matches the device's profile
 * policy. SetProfileApplyData replaces device.ProfileData with a new VideoData and walks the row
 * column by column. For each value it either ORs the matching EnumVideoSetupActivate bit into
 * IsActivate and stores the converted value, or adds the column name to a comma-separated list of
 * items the user still has to fill. CheckProfileTypeChange reads the same row and compares it with
 * the channel's default, record and event profile numbers. Both methods take the channel from
 * cbChannel.SelectedIndex and the profile number from cbProfileNum.SelectedIndex + 1, so those
 * selections must describe the row being processed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using Telerik.WinControls.Localization;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using IP_Installer.Device;
using IP_Installer.Common.VideoSetup;
using Telerik.WinControls.Export;
using Telerik.WinControls.Layouts;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class ProfileForm : System.Windows.Forms.Form
    {
        #region private Method

        /// <summary>
        /// Returns true as soon as the Default, Record or Event role disagrees between the row's
        /// ProfileType text and the selected channel's policy, and returns false only when all
        /// three agree. Example: the policy has DefaultProfile = 2 and the second profile is
        /// selected (index 1, so profileNum 2), but ProfileType reads "Record". The first test
        /// fires and the method returns true. A null ProfileType becomes "", so any role the policy
        /// gives to this profile counts as a change.
        /// </summary>
        private bool CheckProfileTypeChange(RemoteDevice device, GridViewRowInfo row)
        {
            // Despite its name, this holds the selected channel index and is used directly as the
            // position in device.Channel.
            int channelCount = this.cbChannel.SelectedIndex;
            // The combo box index is zero-based while profile numbers start at 1: index 0 stands
            // for profile 1.
            int profileNum = cbProfileNum.SelectedIndex + 1;
            // One cell can name several roles, and each role is found by a case-sensitive
            // substring test, so the word may appear anywhere in the text.
            string profileType = row.Cells["ProfileType"].Value == null ? "" : row.Cells["ProfileType"].Value.ToString();

            // Tests both directions: the policy points at this profile but the row dropped the
            // word, or the row claims the role while the policy points at another profile.
            if (((device.Channel[channelCount].Profilepolicy.DefaultProfile == profileNum) && !profileType.Contains("Default"))
                || ((device.Channel[channelCount].Profilepolicy.DefaultProfile != profileNum) && profileType.Contains("Default")))
            {
                return true;
            }

            // The same two-way test for the recording role.
            if (((device.Channel[channelCount].Profilepolicy.RecordProfile == profileNum) && !profileType.Contains("Record"))
                || ((device.Channel[channelCount].Profilepolicy.RecordProfile != profileNum) && profileType.Contains("Record")))
            {
                return true;
            }

            // The same two-way test for the event role, which SetProfileApplyData stores as the
            // EmailFtp profile flag.
            if (((device.Channel[channelCount].Profilepolicy.EventProfile == profileNum) && !profileType.Contains("Event"))
                || ((device.Channel[channelCount].Profilepolicy.EventProfile != profileNum) && profileType.Contains("Event")))
            {
                return true;
            }

            // Reached only when the row and the policy agree on all three roles.
            return false;
        }

        /// <summary>
        /// Returns a comma-separated list of the columns that still need a value. An empty string
        /// means every column it checks was captured into device.ProfileData. Example: a null Name
        /// and a Codec of "-" give "Name, Codec". If any step throws, the method returns the list
        /// gathered so far, a newline and the stack trace. Anyone testing for an empty result
        /// therefore sees a failure as non-empty.
        /// </summary>
        private string SetProfileApplyData(RemoteDevice device, GridViewRowInfo row, bool isAdd)
        {
            // Every column uses the same pattern: the first missing name is added without a
            // separator, and later names get a ", " prefix.
            string needToSetItem = "";

            // A new VideoData object for each call, so flags and values from an earlier row are
            // not carried into this one.
            device.ProfileData = new VideoData();

            try
            {
                // Passed through unchanged to tell whether this row adds a new profile.
                device.ProfileData.IsAdd = isAdd;
                device.ProfileData.SetPolicyCount = 0;
                // Same mapping as in CheckProfileTypeChange: combo index 0 becomes profile number
                // 1.
                device.ProfileData.ProfileNumber = cbProfileNum.SelectedIndex + 1;

                // Name, Codec, ViewMode and Resolution are checked whether or not the cell is
                // read-only. Most later columns are skipped entirely when read-only.
                if (row.Cells["Name"].Value == null)
                { needToSetItem = needToSetItem == "" ? "Name" : needToSetItem + ", Name"; }
                else
                {
                    // A "-" in a cell is treated like an empty value and reported as missing.
                    if (row.Cells["Name"].Value.ToString().Equals("-"))
                    { needToSetItem = needToSetItem == "" ? "Name" : needToSetItem + ", Name"; }
                    else
                    {
                        // Each captured value sets its own bit in IsActivate next to the value
                        // itself, so IsActivate records exactly which fields this row supplied.
                        device.ProfileData.IsActivate |= EnumVideoSetupActivate.ProfileName;
                        device.ProfileData.ProfileName = row.Cells["Name"].Value.ToString();
                    }
                }

                if (row.Cells["Codec"].Value == null)
                { needToSetItem = needToSetItem == "" ? "Codec" : needToSetItem + ", Codec"; }
                else
                {
                    if (row.Cells["Codec"].Value.ToString().Equals("-"))
                    { needToSetItem = needToSetItem == "" ? "Codec" : needToSetItem + ", Codec"; }
                    else
                    {
                        device.ProfileData.IsActivate |= EnumVideoSetupActivate.Codec;
                        // The Profile, EntropyCoding, SmartCodec, DynamicGOV and DynamicFPS
                        // sections compare the converted CodecType, not the text. They depend on
                        // this conversion having run first.
                        device.ProfileData.CodecType = DataDefine.ConvertCodec(row.Cells["Codec"].Value.ToString());
                    }
                }

                if (row.Cells["ViewMode"].Value == null)
                { needToSetItem = needToSetItem == "" ? "ViewMode" : needToSetItem + ", ViewMode"; }
                else
                {
                    if (row.Cells["ViewMode"].Value.ToString().Equals("-"))
                    { needToSetItem = needToSetItem == "" ? "ViewMode" : needToSetItem + ", ViewMode"; }
                    else
                    {
                        device.ProfileData.IsActivate |= EnumVideoSetupActivate.ViewModeType;
                        device.ProfileData.ViewModeType = row.Cells["ViewMode"].Value.ToString();
                    }
                }

                // Profile roles are chosen by codec text. A Codec of "-" matches neither branch
                // below, so no Default, Record or Event flag is set for it.
                if (row.Cells["ProfileType"].Value == null)
                { needToSetItem = needToSetItem == "" ? "ProfileType" : needToSetItem + ", ProfileType"; }
                else
                {
                    string profileType = row.Cells["ProfileType"].Value.ToString();
                    // The Codec cell is read again here without a null check. A null Codec makes
                    // ToString throw, which lands in the catch block.
                    string codecType = row.Cells["Codec"].Value.ToString();

                    // For MJPEG and MPEG4, all three role flags are activated, and each role is on
                    // only if its word appears in ProfileType.
                    if (codecType == "MJPEG" || codecType == "MPEG4")
                    {
                        device.ProfileData.IsActivate |= EnumVideoSetupActivate.DefaultProfile;
                        device.ProfileData.IsActivate |= EnumVideoSetupActivate.RecordProfile;
                        device.ProfileData.IsActivate |= EnumVideoSetupActivate.EmailFtpProfile;

                        // Example: ProfileType "Default, Event" gives IsDefaultProfile true,
                        // IsRecordProfile false and IsEmailFtpProfile true.
                        device.ProfileData.IsDefaultProfile = profileType.Contains("Default") ? true : false;
                        device.ProfileData.IsRecordProfile = profileType.Contains("Record") ? true : false;
                        device.ProfileData.IsEmailFtpProfile = profileType.Contains("Event") ? true : false;
                    }
                    else if (codecType == "H264" || codecType == "H265")
                    {
                        // For H264 and H265, Default and Record are always activated. The event
                        // role is added only when the channel reports support for this codec.
                        device.ProfileData.IsActivate |= EnumVideoSetupActivate.DefaultProfile;
                        device.ProfileData.IsActivate |= EnumVideoSetupActivate.RecordProfile;

                        device.ProfileData.IsDefaultProfile = profileType.Contains("Default") ? true : false;
                        device.ProfileData.IsRecordProfile = profileType.Contains("Record") ? true : false;

                        // The per-channel support entry is chosen by the same cbChannel index used
                        // for the profile policy.
                        if (device.Attributes.Media.Support[cbChannel.SelectedIndex].EventProfileSupportedCodecs.Contains(codecType))
                        {
                            device.ProfileData.IsActivate |= EnumVideoSetupActivate.EmailFtpProfile;
                            device.ProfileData.IsEmailFtpProfile = profileType.Contains("Event") ? true : false;
                        }

                        // The fixed-frame-rate role is sent only when the device lists at least
                        // one value for it. The substring "Frame" marks the role in the row.
                        if (device.MediaAttributes.Videoprofile.IsFixedFrameRateProfile.Count > 0)
                        {
                            device.ProfileData.IsActivate |= EnumVideoSetupActivate.FixedFrameRateProfile;
                            device.ProfileData.IsFixedFrameRateProfile = profileType.Contains("Frame") ? true : false;
                        }
                        // Digital PTZ follows the same rule: it is activated only when the
                        // device's list is non-empty.
                        if (device.MediaAttributes.Videoprofile.IsDigitalPTZProfile.Count > 0)
                        {
                            device.ProfileData.IsActivate |= EnumVideoSetupActivate.DigitalPTZProfile;
                            device.ProfileData.IsDigitalPTZProfile = profileType.Contains("DigitalPTZ") ? true : false;
                        }
                    }

                    // The VoIP role is tested for every codec, including MJPEG and MPEG4. It needs
                    // both the device's VoIP list to be non-empty and the channel to list this
                    // codec as VoIP-capable.
                    if (device.MediaAttributes.Videoprofile.IsVoIPProfile.Count > 0
                        && device.Attributes.Media.Support[cbChannel.SelectedIndex].VoipPossibleType.Contains(codecType))
                    {
                        device.ProfileData.IsActivate |= EnumVideoSetupActivate.VOIPProfile;
                        device.ProfileData.IsVoIPProfile = (profileType.Contains("VoIP") ? true : false);
                    }
                }

                // A read-only cell is skipped completely: no flag is set and it is not reported as
                // missing. AudioInput has no "-" check because the cell holds a boolean.
                if (row.Cells["AudioInput"].ReadOnly == false)
                {
                    if (row.Cells["AudioInput"].Value == null)
                    { needToSetItem = needToSetItem == "" ? "AudioInput" : needToSetItem + ", AudioInput"; }
                    else
                    {
                        device.ProfileData.IsActivate |= EnumVideoSetupActivate.AudioInputEnable;
                        // The direct cast needs the cell to hold a boxed bool. Any other type
                        // throws InvalidCastException, which ends in the catch block.
                        device.ProfileData.IsAudioInputEnable = (bool)row.Cells["AudioInput"].Value;
                    }
                }

                if (row.Cells["Resolution"].Value == null)
                { needToSetItem = needToSetItem == "" ? "Resolution" : needToSetItem + ", Resolution"; }
                else
                {
                    if (row.Cells["Resolution"].Value.ToString().Equals("-"))
                    { needToSetItem = needToSetItem == "" ? "Resolution" : needToSetItem + ", Resolution"; }
                    else
                    {
                        device.ProfileData.IsActivate |= EnumVideoSetupActivate.Resolution;
                        // Stored in the property spelled Resoultion.
                        device.ProfileData.Resoultion = row.Cells["Resolution"].Value.ToString();
                    }
                }

                if (row.Cells["FrameRate"].ReadOnly == false)
                {
                    if (row.Cells["FrameRate"].Value == null)
                    { needToSetItem = needToSetItem == "" ? "FrameRate" : needToSetItem + ", FrameRate"; }
                    else
                    {
                        if (row.Cells["FrameRate"].Value.ToString().Equals("-"))
                        { needToSetItem = needToSetItem == "" ? "FrameRate" : needToSetItem + ", FrameRate"; }
                        else
                        {
                            device.ProfileData.IsActivate |= EnumVideoSetupActivate.Framerate;
                            // int.Parse on the cell text. A non-numeric value throws
                            // FormatException, so the remaining columns are never processed and
                            // the catch returns the partial list.
                            device.ProfileData.Framerate = int.Parse(row.Cells["FrameRate"].Value.ToString());
                        }
                    }
                }

                if (row.Cells["MaxBitrate"].ReadOnly == false)
                {
                    if (row.Cells["MaxBitrate"].Value == null)
                    { needToSetItem = needToSetItem == "" ? "MaxBitrate" : needToSetItem + ", MaxBitrate"; }
                    else
                    {
                        if (row.Cells["MaxBitrate"].Value.ToString().Equals("-"))
                        { needToSetItem = needToSetItem == "" ? "MaxBitrate" : needToSetItem + ", MaxBitrate"; }
                        else
                        {
                            device.ProfileData.IsActivate |= EnumVideoSetupActivate.Bitrate;
                            // Parsed the same way as FrameRate. A non-numeric bitrate ends
                            // processing in the catch block.
                            device.ProfileData.Bitrate = int.Parse(row.Cells["MaxBitrate"].Value.ToString());
                        }
                    }
                }

                // ATC is handled only when the device reports at least one ATC mode and the cell
                // is editable.
                if (device.MediaAttributes.Videoprofile.ATCMode.Count > 0 && row.Cells["ATCMode"].ReadOnly == false)
                {
                    if (row.Cells["ATCMode"].Value == null)
                    { needToSetItem = needToSetItem == "" ? "ATCMode" : needToSetItem + ", ATCMode"; }
                    else
                    {
                        if (row.Cells["ATCMode"].Value.ToString().Equals("-"))
                        { needToSetItem = needToSetItem == "" ? "ATCMode" : needToSetItem + ", ATCMode"; }
                        else
                        {
                            string atcMode = row.Cells["ATCMode"].Value.ToString();
                            // The ATCMode cell holds either an ATC mode or an event type. A device
                            // mode gives the Network trigger, and a listed event type gives the
                            // Event trigger. Text in neither list sets nothing and is not reported
                            // as missing.
                            if (device.MediaAttributes.Videoprofile.ATCMode.Contains(atcMode))
                            {
                                device.ProfileData.IsActivate |= EnumVideoSetupActivate.ATCMode;
                                device.ProfileData.ATCMode = atcMode;

                                device.ProfileData.IsActivate |= EnumVideoSetupActivate.ATCTrigger;
                                device.ProfileData.ATCTrigger = "Network";

                                // A "Disabled" mode sends only the mode and trigger, and skips
                                // sensitivity and limit.
                                if (!atcMode.Equals("Disabled"))
                                {
                                    // These two cells are checked only for null, with no "-" or
                                    // read-only test. Their values are taken as they stand.
                                    if (row.Cells["ATCSensitivity"].Value == null)
                                    { needToSetItem = needToSetItem == "" ? "ATCSensitivity" : needToSetItem + ", ATCSensitivity"; }
                                    else
                                    {
                                        device.ProfileData.IsActivate |= EnumVideoSetupActivate.ATCSensitivity;
                                        device.ProfileData.ATCSensitivity = row.Cells["ATCSensitivity"].Value.ToString();
                                    }

                                    if (row.Cells["ATCLimit"].Value == null)
                                    { needToSetItem = needToSetItem == "" ? "ATCLimit" : needToSetItem + ", ATCLimit"; }
                                    else
                                    {
                                        device.ProfileData.IsActivate |= EnumVideoSetupActivate.ATCLimit;
                                        // The limit is parsed as an integer. Non-numeric text
                                        // throws and ends processing in the catch block.
                                        device.ProfileData.ATCLimit = int.Parse(row.Cells["ATCLimit"].Value.ToString());
                                    }
                                }
                            }
                            else if (device.MediaAttributes.Videoprofile.ATCEventType.Contains(atcMode))
                            {
                                // For an event type, the trigger becomes "Event" and the cell text
                                // is stored as the event type. No ATCMode flag is set in this
                                // case.
                                device.ProfileData.IsActivate |= EnumVideoSetupActivate.ATCTrigger;
                                device.ProfileData.ATCTrigger = "Event";

                                device.ProfileData.IsActivate |= EnumVideoSetupActivate.ATCEventType;
                                device.ProfileData.ATCEventType = atcMode;
                            }
                        }
                    }
                }

                if (row.Cells["BitrateControl"].ReadOnly == false)
                {
                    if (row.Cells["BitrateControl"].Value == null)
                    { needToSetItem = needToSetItem == "" ? "BitrateControl" : needToSetItem + ", BitrateControl"; }
                    else
                    {
                        if (row.Cells["BitrateControl"].Value.ToString().Equals("-"))
                        { needToSetItem = needToSetItem == "" ? "BitrateControl" : needToSetItem + ", BitrateControl"; }
                        else
                        {
                            // The flag is set before the text is matched, so text other than "CBR"
                            // or "VBR" leaves BitControl at whatever value a new VideoData holds.
                            device.ProfileData.IsActivate |= EnumVideoSetupActivate.Bitratecontrol;
                            if (row.Cells["BitrateControl"].Value.ToString().Equals("CBR"))
                            {
                                device.ProfileData.BitControl = BitrateControl.CBR;
                            }
                            else if (row.Cells["BitrateControl"].Value.ToString().Equals("VBR"))
                            {
                                device.ProfileData.BitControl = BitrateControl.VBR;
                            }
                        }
                    }
                }

                if (row.Cells["CompressionLevel"].ReadOnly == false)
                {
                    if (row.Cells["CompressionLevel"].Value == null)
                    { needToSetItem = needToSetItem == "" ? "CompressionLevel" : needToSetItem + ", CompressionLevel"; }
                    else
                    {
                        if (row.Cells["CompressionLevel"].Value.ToString().Equals("-"))
                        { needToSetItem = needToSetItem == "" ? "CompressionLevel" : needToSetItem + ", CompressionLevel"; }
                        else
                        {
                            device.ProfileData.IsActivate |= EnumVideoSetupActivate.Compression;
                            // The compression level is parsed as an integer. Non-numeric text
                            // throws and ends processing in the catch block.
                            device.ProfileData.Compression = int.Parse(row.Cells["CompressionLevel"].Value.ToString());
                        }
                    }
                }

                if (row.Cells["EncodingPriority"].ReadOnly == false)
                {
                    if (row.Cells["EncodingPriority"].Value == null)
                    { needToSetItem = needToSetItem == "" ? "EncodingPriority" : needToSetItem + ", EncodingPriority"; }
                    else
                    {
                        if (row.Cells["EncodingPriority"].Value.ToString().Equals("-"))
                        { needToSetItem = needToSetItem == "" ? "EncodingPriority" : needToSetItem + ", EncodingPriority"; }
                        else
                        {
                            device.ProfileData.IsActivate |= EnumVideoSetupActivate.EncodignPriority;

                            // FrameRate is the fallback when the cell text matches none of the
                            // three names below.
                            EncodingPriority priority = EncodingPriority.FrameRate;

                            if (row.Cells["EncodingPriority"].Value.ToString().Equals("FrameRate"))
                            {
                                priority = EncodingPriority.FrameRate;
                            }
                            else if (row.Cells["EncodingPriority"].Value.ToString().Equals("Bitrate"))
                            {
                                priority = EncodingPriority.Bitrate;
                            }
                            else if (row.Cells["EncodingPriority"].Value.ToString().Equals("CompressionLevel"))
                            {
                                // The cell text "CompressionLevel" maps to the enum member
                                // Compression.
                                priority = EncodingPriority.Compression;
                            }

                            device.ProfileData.EncodingPriority = priority;
                        }
                    }
                }

                if (row.Cells["GOVLength"].ReadOnly == false)
                {
                    if (row.Cells["GOVLength"].Value == null)
                    { needToSetItem = needToSetItem == "" ? "GOVLength" : needToSetItem + ", GOVLength"; }
                    else
                    {
                        if (row.Cells["GOVLength"].Value.ToString().Equals("-"))
                        { needToSetItem = needToSetItem == "" ? "GOVLength" : needToSetItem + ", GOVLength"; }
                        else
                        {
                            device.ProfileData.IsActivate |= EnumVideoSetupActivate.GopSize;
                            // The GOVLength column feeds GopSize, parsed as an integer.
                            device.ProfileData.GopSize = int.Parse(row.Cells["GOVLength"].Value.ToString());
                        }
                    }
                }

                if (row.Cells["Profile"].ReadOnly == false)
                {
                    if (row.Cells["Profile"].Value == null)
                    { needToSetItem = needToSetItem == "" ? "Profile" : needToSetItem + ", Profile"; }
                    else
                    {
                        if (row.Cells["Profile"].Value.ToString().Equals("-"))
                        { needToSetItem = needToSetItem == "" ? "Profile" : needToSetItem + ", Profile"; }
                        else
                        {
                            // The codec type comes from the Codec column converted above. For
                            // MJPEG or MPEG4 neither branch runs, and the Profile value is dropped
                            // without being reported.
                            if (device.ProfileData.CodecType == EncodingType.H264)
                            {
                                device.ProfileData.IsActivate |= EnumVideoSetupActivate.H264Profile;
                                device.ProfileData.ProfileH264 = ConvertH264Profile.Convert(row.Cells["Profile"].Value.ToString());
                            }
                            else if (device.ProfileData.CodecType == EncodingType.H265)
                            {
                                device.ProfileData.IsActivate |= EnumVideoSetupActivate.H265Profile;
                                device.ProfileData.ProfileH265 = ConvertH265Profile.Convert(row.Cells["Profile"].Value.ToString());
                            }
                        }
                    }
                }

                if (row.Cells["EntropyCoding"].ReadOnly == false)
                {
                    if (row.Cells["EntropyCoding"].Value == null)
                    { needToSetItem = needToSetItem == "" ? "EntropyCoding" : needToSetItem + ", EntropyCoding"; }
                    else
                    {
                        if (row.Cells["EntropyCoding"].Value.ToString().Equals("-"))
                        { needToSetItem = needToSetItem == "" ? "EntropyCoding" : needToSetItem + ", EntropyCoding"; }
                        else
                        {
                            // Same codec split as Profile: the entropy coding text is converted by
                            // the converter for the matching codec, and other codecs drop the
                            // value.
                            if (device.ProfileData.CodecType == EncodingType.H264)
                            {
                                device.ProfileData.IsActivate |= EnumVideoSetupActivate.H264EntropyCoding;
                                device.ProfileData.H264EntropyCoding = ConvertH264EntropyCoding.Convert(row.Cells["EntropyCoding"].Value.ToString());
                            }
                            else if (device.ProfileData.CodecType == EncodingType.H265)
                            {
                                device.ProfileData.IsActivate |= EnumVideoSetupActivate.H265EntropyCoding;
                                device.ProfileData.H265EntropyCoding = ConvertH265EntropyCoding.Convert(row.Cells["EntropyCoding"].Value.ToString());
                            }
                        }
                    }
                }

                if (row.Cells["SmartCodec"].ReadOnly == false)
                {
                    if (row.Cells["SmartCodec"].Value == null)
                    { needToSetItem = needToSetItem == "" ? "SmartCodec" : needToSetItem + ", SmartCodec"; }
                    else
                    {
                        if (row.Cells["SmartCodec"].Value.ToString().Equals("-"))
                        { needToSetItem = needToSetItem == "" ? "SmartCodec" : needToSetItem + ", SmartCodec"; }
                        else
                        {
                            // SmartCodec is captured only while its grid column is visible. A
                            // hidden column discards an editable value without reporting it.
                            if (ProfileGridView.MasterTemplate.Columns["SmartCodec"].IsVisible)
                            {
                                if (device.ProfileData.CodecType == EncodingType.H264)
                                {
                                    device.ProfileData.IsActivate |= EnumVideoSetupActivate.H264SmartCodecEnable;
                                    // The cell is compared with the translated "Enable" text, so
                                    // it must hold the localized word. Any other text, including
                                    // an untranslated "Enable", counts as disabled.
                                    device.ProfileData.IsH264SmartCodecEnable = (row.Cells["SmartCodec"].Value.ToString() == MultilingualOperation.GetTransText("Enable")) ? true : false;
                                }
                                else if (device.ProfileData.CodecType == EncodingType.H265)
                                {
                                    device.ProfileData.IsActivate |= EnumVideoSetupActivate.H265SmartCodecEnable;
                                    device.ProfileData.IsH265SmartCodecEnable = (row.Cells["SmartCodec"].Value.ToString() == MultilingualOperation.GetTransText("Enable")) ? true : false;
                                }
                            }
                        }
                    }
                }

                if (row.Cells["DynamicGOV"].ReadOnly == false)
                {
                    if (row.Cells["DynamicGOV"].Value == null)
                    { needToSetItem = needToSetItem == "" ? "DynamicGOV" : needToSetItem + ", DynamicGOV"; }
                    else
                    {
                        if (row.Cells["DynamicGOV"].Value.ToString().Equals("-"))
                        { needToSetItem = needToSetItem == "" ? "DynamicGOV" : needToSetItem + ", DynamicGOV"; }
                        else
                        {
                            if (device.ProfileData.CodecType == EncodingType.H264)
                            {
                                device.ProfileData.IsActivate |= EnumVideoSetupActivate.H264DynamicGovEnable;
                                // The DynamicGOV cell holds either the localized "Disable" word or
                                // a number. Anything else enables the feature and is then parsed.
                                // Example: "30" gives enable = true and size 30. A word such as
                                // "On" makes int.Parse throw.
                                device.ProfileData.IsH264DynamicGovEnable = (row.Cells["DynamicGOV"].Value.ToString() == MultilingualOperation.GetTransText("Disable") ? false : true);

                                if (device.ProfileData.IsH264DynamicGovEnable)
                                {
                                    device.ProfileData.IsActivate |= EnumVideoSetupActivate.H264DynamicGovSize;
                                    device.ProfileData.H264DynamicGovSize = int.Parse(row.Cells["DynamicGOV"].Value.ToString());
                                }
                            }
                            else if (device.ProfileData.CodecType == EncodingType.H265)
                            {
                                device.ProfileData.IsActivate |= EnumVideoSetupActivate.H265DynamicGovEnable;
                                // The H265 branch mirrors the H264 branch: any text other than the
                                // localized "Disable" enables the feature and must parse as the
                                // GOV size.
                                device.ProfileData.IsH265DynamicGovEnable = (row.Cells["DynamicGOV"].Value.ToString() == MultilingualOperation.GetTransText("Disable") ? false : true);

                                if (device.ProfileData.IsH265DynamicGovEnable)
                                {
                                    device.ProfileData.IsActivate |= EnumVideoSetupActivate.H265DynamicGovSize;
                                    device.ProfileData.H265DynamicGovSize = int.Parse(row.Cells["DynamicGOV"].Value.ToString());
                                }
                            }
                        }
                    }
                }

                if (row.Cells["DynamicFPS"].ReadOnly == false)
                {
                    if (row.Cells["DynamicFPS"].Value == null)
                    { needToSetItem = needToSetItem == "" ? "DynamicFPS" : needToSetItem + ", DynamicFPS"; }
                    else
                    {
                        if (row.Cells["DynamicFPS"].Value.ToString().Equals("-"))
                        { needToSetItem = needToSetItem == "" ? "DynamicFPS" : needToSetItem + ", DynamicFPS"; }
                        else
                        {
                            if (device.ProfileData.CodecType == EncodingType.H264)
                            {
                                device.ProfileData.IsActivate |= EnumVideoSetupActivate.H264DynamicFPSEnable;
                                // DynamicFPS uses the same convention as DynamicGOV: the localized
                                // "Disable" turns it off, and any other value must be a number
                                // that becomes the dynamic frame rate.
                                device.ProfileData.IsH264DynamicFPSEnable = (row.Cells["DynamicFPS"].Value.ToString() == MultilingualOperation.GetTransText("Disable") ? false : true);

                                if (device.ProfileData.IsH264DynamicFPSEnable)
                                {
                                    device.ProfileData.IsActivate |= EnumVideoSetupActivate.H264DynamicFPS;
                                    device.ProfileData.H264DynamicFPS = int.Parse(row.Cells["DynamicFPS"].Value.ToString());
                                }
                            }
                            else if (device.ProfileData.CodecType == EncodingType.H265)
                            {
                                device.ProfileData.IsActivate |= EnumVideoSetupActivate.H265DynamicFPSEnable;
                                // The H265 branch mirrors the H264 branch: any text other than the
                                // localized "Disable" enables the feature and must parse as the
                                // dynamic frame rate.
                                device.ProfileData.IsH265DynamicFPSEnable = (row.Cells["DynamicFPS"].Value.ToString() == MultilingualOperation.GetTransText("Disable") ? false : true);

                                if (device.ProfileData.IsH265DynamicFPSEnable)
                                {
                                    device.ProfileData.IsActivate |= EnumVideoSetupActivate.H265DynamicFPS;
                                    device.ProfileData.H265DynamicFPS = int.Parse(row.Cells["DynamicFPS"].Value.ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception, with the form name and method name, goes to the temporary
                // log.
                LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "][SetProfileApplyData][Exception] " + ex.ToString());
                // Only the fields captured before the exception remain in device.ProfileData, and
                // columns after the failing one are neither set nor listed.
                return needToSetItem + "\n" + ex.StackTrace;
            }

            // An empty string here means nothing was missing among the columns this method checks.
            return needToSetItem;
        }

        #endregion private Method
    }
}
