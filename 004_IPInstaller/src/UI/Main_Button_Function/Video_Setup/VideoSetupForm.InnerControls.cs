/*
 * Builds and drives the embedded editor controls of the video profile list view, and checks a
 * device's profile after it reports back. Each setting row gets a combo box or numeric text box in
 * column 2, tagged with its label from _listViewDictionary. Every lookup finds a row by that tag,
 * so the tag and the constant indexes below must stay in step. One shared SelectedIndexChanged
 * handler reacts to record, resolution, bitrate-control and framerate changes: it enables or
 * disables dependent rows and recomputes the bitrate range and framerate choices.
 * UpdateGetVideoInfo compares each setting enabled in _isActivate against the device's ProfileData
 * and writes Success, Partial Success or Fail into the device's result column.
 */
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    using Control = System.Windows.Forms.Control;
    public partial class VideoSetupForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Indexes into _listViewDictionary for the rows whose controls react to each other. Each
        /// entry is also the Tag of that row's embedded control, so these numbers must match the
        /// order of the dictionary's labels.
        /// </summary>
        const int RECORD_IDX = 2;
        const int RESOLUTION_IDX = 3;
        const int FRAMERATE_IDX = 4;
        const int COMPRESSION_IDX = 5;
        const int BITRATE_IDX = 6;
        const int BITRATECONTROL_IDX = 7;
        const int GOPSIZE_IDX = 9;

        /// <summary>
        /// Reached once the device has answered with its profile. When called off the UI thread, it
        /// re-invokes itself through the list view's parent and returns. The incoming resultMessage
        /// is always replaced by a verdict computed from comparing each activated setting with the
        /// row the user edited. For example, if Resolution and Bitrate are activated and only
        /// Bitrate differs, the mismatch set is smaller than the activated set, giving Partial
        /// Success.
        /// </summary>
        public void UpdateGetVideoInfo(RemoteDevice device, String resultMessage, object arg)
        {
            if (ListViewDevice.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetVideoInfo);
                ListViewDevice.Parent.Invoke(d, new object[] { device, resultMessage, arg });
                return;
            }

            // Collects one flag per activated setting whose device value differs from what the
            // form asked for.
            CommonEnum.EnumVideoSetupActivate _unmatchActive = CommonEnum.EnumVideoSetupActivate.None;

            // Profile name and codec are only compared when the selected profile lies beyond the
            // default-codec entries, that is, for a user-defined profile.
            if (ComboBoxProfile.SelectedIndex + 1 > _strDeviceDefaultCodec.Length)
            {
                if ((_isActivate & CommonEnum.EnumVideoSetupActivate.ProfileName) == CommonEnum.EnumVideoSetupActivate.ProfileName)
                {
                    if (!device.ProfileData.ProfileName.Equals(TextBoxUserProfileName.Text))
                    {
                        _unmatchActive |= CommonEnum.EnumVideoSetupActivate.ProfileName;
                    }
                    else
                    {
                        // The device now carries the typed name, so the profile combo item is
                        // renamed to match.
                        ChangeComboBoxProfileItem(TextBoxUserProfileName.Text);
                    }
                }
                if ((_isActivate & CommonEnum.EnumVideoSetupActivate.Codec) == CommonEnum.EnumVideoSetupActivate.Codec)
                {
                    // The codec chosen in the form is converted to the enum before comparing,
                    // since ProfileData holds an EncodingType rather than text.
                    CommonEnum.EncodingType deviceCodectype = DataDefine.ConvertCodec(ComboBoxUserProfileCodec.SelectedItem.ToString());

                    if (!device.ProfileData.CodecType.Equals(deviceCodectype))
                    {
                        _unmatchActive |= CommonEnum.EnumVideoSetupActivate.Codec;
                    }
                }

            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.DefaultProfile) == CommonEnum.EnumVideoSetupActivate.DefaultProfile)
            {
                // Boolean rows are compared by mapping the exact text "Enable" to true and any
                // other text, including an empty string for a missing row, to false.
                Boolean deviceBolValue = GetControlItemByRow(_listViewDictionary[0]).Equals("Enable") ? true : false;

                if (!device.ProfileData.IsDefaultProfile.Equals(deviceBolValue))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.DefaultProfile;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.EmailFtpProfile) == CommonEnum.EnumVideoSetupActivate.EmailFtpProfile)
            {
                Boolean deviceBolValue = GetControlItemByRow(_listViewDictionary[1]).Equals("Enable") ? true : false;

                if (!device.ProfileData.IsEmailFtpProfile.Equals(deviceBolValue))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.EmailFtpProfile;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.RecordProfile) == CommonEnum.EnumVideoSetupActivate.RecordProfile)
            {
                Boolean deviceBolValue = GetControlItemByRow(_listViewDictionary[2]).Equals("Enable") ? true : false;

                if (!device.ProfileData.IsRecordProfile.Equals(deviceBolValue))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.RecordProfile;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.Resolution) == CommonEnum.EnumVideoSetupActivate.Resolution)
            {
                if (!device.ProfileData.Resoultion.Equals(GetControlItemByRow(_listViewDictionary[3])))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.Resolution;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.Framerate) == CommonEnum.EnumVideoSetupActivate.Framerate)
            {
                // int.Parse needs the row's text to be numeric. A missing row yields an empty
                // string, which makes the parse throw a FormatException.
                if (!device.ProfileData.Framerate.Equals(int.Parse(GetControlItemByRow(_listViewDictionary[4]))))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.Framerate;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.Compression) == CommonEnum.EnumVideoSetupActivate.Compression)
            {
                // Compression items can carry a suffix such as "1 (Best)" or "20 (Worst)", so only
                // the first space-separated token is parsed. "20 (Worst)" gives 20.
                string[] temp = GetControlItemByRow(_listViewDictionary[5]).Split(' ');
                if (temp.Length > 0)
                {
                    if (!device.ProfileData.Compression.Equals(int.Parse(temp.First())))
                    {
                        _unmatchActive |= CommonEnum.EnumVideoSetupActivate.Compression;
                    }
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.Bitrate) == CommonEnum.EnumVideoSetupActivate.Bitrate)
            {
                if (!device.ProfileData.Bitrate.Equals(int.Parse(GetControlItemByRow(_listViewDictionary[6]))))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.Bitrate;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.Bitratecontrol) == CommonEnum.EnumVideoSetupActivate.Bitratecontrol)
            {
                // Only the exact text "CBR" maps to CBR; any other text is treated as VBR.
                CommonEnum.BitrateControl deviceConversionValue = CommonEnum.BitrateControl.CBR;

                if (GetControlItemByRow(_listViewDictionary[7]).Equals("CBR"))
                {
                    deviceConversionValue = CommonEnum.BitrateControl.CBR;
                }
                else
                {
                    deviceConversionValue = CommonEnum.BitrateControl.VBR;
                }

                if (!device.ProfileData.BitControl.Equals(deviceConversionValue))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.Bitratecontrol;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.EncodignPriority) == CommonEnum.EnumVideoSetupActivate.EncodignPriority)
            {
                CommonEnum.EncodingPriority deviceConversionValue = CommonEnum.EncodingPriority.Compression;

                // Only the exact text "FrameRate" maps to FrameRate priority; anything else counts
                // as Compression.
                if (GetControlItemByRow(_listViewDictionary[8]).Equals("FrameRate"))
                {
                    deviceConversionValue = CommonEnum.EncodingPriority.FrameRate;
                }
                else
                {
                    deviceConversionValue = CommonEnum.EncodingPriority.Compression;
                }

                if (!device.ProfileData.EncodingPriority.Equals(deviceConversionValue))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.EncodignPriority;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.GopSize) == CommonEnum.EnumVideoSetupActivate.GopSize)
            {
                if (!device.ProfileData.GopSize.Equals(int.Parse(GetControlItemByRow(_listViewDictionary[9]))))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.GopSize;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.H264Profile) == CommonEnum.EnumVideoSetupActivate.H264Profile)
            {
                // H.264 and H.265 profiles share the same row, dictionary entry 10, and are parsed
                // by different converters depending on which flag is set. Entropy coding (entry
                // 11), dynamic GOV (14, 15) and dynamic FPS (16, 17) share rows in the same way.
                if (!device.ProfileData.ProfileH264.Equals(IP_Installer.Common.VideoSetup.ConvertH264Profile.Convert(GetControlItemByRow(_listViewDictionary[10]))))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.H264Profile;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.H265Profile) == CommonEnum.EnumVideoSetupActivate.H265Profile)
            {
                if (!device.ProfileData.ProfileH265.Equals(IP_Installer.Common.VideoSetup.ConvertH265Profile.Convert(GetControlItemByRow(_listViewDictionary[10]))))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.H265Profile;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.H264EntropyCoding) == CommonEnum.EnumVideoSetupActivate.H264EntropyCoding)
            {
                if (!device.ProfileData.H264EntropyCoding.Equals(IP_Installer.Common.VideoSetup.ConvertH264EntropyCoding.Convert(GetControlItemByRow(_listViewDictionary[11]))))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.H264EntropyCoding;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.H265EntropyCoding) == CommonEnum.EnumVideoSetupActivate.H265EntropyCoding)
            {
                if (!device.ProfileData.H265EntropyCoding.Equals(IP_Installer.Common.VideoSetup.ConvertH265EntropyCoding.Convert(GetControlItemByRow(_listViewDictionary[11]))))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.H265EntropyCoding;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.ViewModeType) == CommonEnum.EnumVideoSetupActivate.ViewModeType)
            {
                // View mode is compared as the row's raw text.
                if (!device.ProfileData.ViewModeType.Equals(GetControlItemByRow(_listViewDictionary[12])))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.ViewModeType;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.AudioInputEnable) == CommonEnum.EnumVideoSetupActivate.AudioInputEnable)
            {
                Boolean deviceBolValue = GetControlItemByRow(_listViewDictionary[13]).Equals("Enable") ? true : false;

                if (!device.ProfileData.IsAudioInputEnable.Equals(deviceBolValue))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.AudioInputEnable;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.H264DynamicGovEnable) == CommonEnum.EnumVideoSetupActivate.H264DynamicGovEnable)
            {
                Boolean deviceBolValue = GetControlItemByRow(_listViewDictionary[14]).Equals("Enable") ? true : false;

                if (!device.ProfileData.IsH264DynamicGovEnable.Equals(deviceBolValue))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.H264DynamicGovEnable;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.H264DynamicGovSize) == CommonEnum.EnumVideoSetupActivate.H264DynamicGovSize)
            {
                if (!device.ProfileData.H264DynamicGovSize.Equals(int.Parse(GetControlItemByRow(_listViewDictionary[15]))))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.H264DynamicGovSize;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.H265DynamicGovEnable) == CommonEnum.EnumVideoSetupActivate.H265DynamicGovEnable)
            {
                Boolean deviceBolValue = GetControlItemByRow(_listViewDictionary[14]).Equals("Enable") ? true : false;

                if (!device.ProfileData.IsH265DynamicGovEnable.Equals(deviceBolValue))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.H265DynamicGovEnable;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.H265DynamicGovSize) == CommonEnum.EnumVideoSetupActivate.H265DynamicGovSize)
            {
                if (!device.ProfileData.H265DynamicGovSize.Equals(int.Parse(GetControlItemByRow(_listViewDictionary[15]))))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.H265DynamicGovSize;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.H264DynamicFPSEnable) == CommonEnum.EnumVideoSetupActivate.H264DynamicFPSEnable)
            {
                Boolean deviceBolValue = GetControlItemByRow(_listViewDictionary[16]).Equals("Enable") ? true : false;

                if (!device.ProfileData.IsH264DynamicFPSEnable.Equals(deviceBolValue))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.H264DynamicFPSEnable;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.H264DynamicFPS) == CommonEnum.EnumVideoSetupActivate.H264DynamicFPS)
            {
                if (!device.ProfileData.H264DynamicFPS.Equals(int.Parse(GetControlItemByRow(_listViewDictionary[17]))))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.H264DynamicFPS;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.H265DynamicFPSEnable) == CommonEnum.EnumVideoSetupActivate.H265DynamicFPSEnable)
            {
                Boolean deviceBolValue = GetControlItemByRow(_listViewDictionary[16]).Equals("Enable") ? true : false;

                if (!device.ProfileData.IsH265DynamicFPSEnable.Equals(deviceBolValue))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.H265DynamicFPSEnable;
                }
            }
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.H265DynamicFPS) == CommonEnum.EnumVideoSetupActivate.H265DynamicFPS)
            {
                if (!device.ProfileData.H265DynamicFPS.Equals(int.Parse(GetControlItemByRow(_listViewDictionary[17]))))
                {
                    _unmatchActive |= CommonEnum.EnumVideoSetupActivate.H265DynamicFPS;
                }
            }

            // VideoSelect has no comparison above, so it is cleared from a copy of the activated
            // set. This lets "every activated setting mismatched" equal the mismatch set exactly.
            EnumVideoSetupActivate _tempisActivate = _isActivate;
            if ((_tempisActivate & CommonEnum.EnumVideoSetupActivate.VideoSelect) == CommonEnum.EnumVideoSetupActivate.VideoSelect)
            {
                _tempisActivate = _tempisActivate ^ EnumVideoSetupActivate.VideoSelect;
            }

            // No mismatch means Success. Mismatch on every compared setting means Fail. Anything
            // between is Partial Success.
            if (_unmatchActive == EnumVideoSetupActivate.None)
            {
                resultMessage = "Success";
            }
            else if (_unmatchActive.Equals(_tempisActivate))
            {
                resultMessage = "Fail";
            }
            else
            {
                resultMessage = "Partial Success";
            }

            SetDeviceColumnResultText(device, resultMessage);
        }

        /// <summary>
        /// Stores the codec on the device, then asks its video spec to load the matching
        /// capabilities. SUNAPI devices pass the form's current device, the video select value and
        /// the 1-based number of the selected profile. Other devices are looked up by device name
        /// with VideoSelect.Nouse. The codec defaults to MJPEG when none is given.
        /// </summary>
        private void SetProfileData(RemoteDevice device, String profileCodec = "MJPEG")
        {
            CommonEnum.EncodingType codecType = DataDefine.ConvertCodec(profileCodec);
            device.ProfileData.CodecType = codecType;

            if(device.SupportSunapi)
                device.DeviceVideoSpec.GetActivation(_device, codecType, device.ProfileData.VideoSelect, device.GetProfileNumber(ComboBoxProfile.SelectedItem.ToString()));
            else
                device.DeviceVideoSpec.GetActivation(device.DeviceName, codecType, CommonEnum.VideoSelect.Nouse);
        }

        /// <summary>
        /// Accepts only a non-zero integer string. Text that does not parse, or zero, shows a
        /// translated error box and returns null, so callers must treat null as "rejected". For
        /// example, "0" and "abc" both give null, and "2048" is returned unchanged. Range limits
        /// are not checked here.
        /// </summary>
        private String CheckBitrateRange(String target)
        {
            int intTarget;
            if (!int.TryParse(target, out intTarget) || intTarget == 0)
            {
                StringBuilder sb = new StringBuilder("");
                sb.AppendFormat(MultilingualOperation.GetTransText("You must Input Bitrate to other value"));
                MessageBox.Show(sb.ToString(), MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return target;
        }

        /// <summary>
        /// Walks every row's column-2 control and returns the text of the first one whose Tag
        /// equals str. It returns an empty string when no row carries that tag.
        /// </summary>
        private String GetControlItemByRow(String str)
        {
            String result = String.Empty;

            for (int i = 0; i < ListViewVideoProfile.Items.Count; i++)
            {
                Control c = ListViewVideoProfile.GetEmbeddedControl(2, i);
                if (c != null && c.Tag != null && c.Tag.Equals(str))
                {
                    result = c.Text;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Same scan as GetControlItemByRow, but returns the row index of the first tagged match,
        /// or -1 when none exists. Callers test for -1 before using the row.
        /// </summary>
        private Int32 GetCurrentRow(String str)
        {
            Int32 result = -1;

            for (int i = 0; i < ListViewVideoProfile.Items.Count; i++)
            {
                Control c = ListViewVideoProfile.GetEmbeddedControl(2, i);
                if (c != null && c.Tag != null && c.Tag.Equals(str))
                {
                    result = i;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the tag (the row label key) of the control at the given row, or an empty string
        /// when the row has no control or tag.
        /// </summary>
        private string GetCurrentRowTitle(int index)
        {
            Control ctrl = ListViewVideoProfile.GetEmbeddedControl(2, index);
            if (ctrl != null && ctrl.Tag != null)
            {
                return ctrl.Tag.ToString();
            }
            return "";
        }

        /// <summary>
        /// Sets _targetbitRange for the given resolution using the codec chosen in the form. SUNAPI
        /// devices read it from the device's per-profile capability table. Other devices use the
        /// static table, always queried with CBR and the record flag.
        /// </summary>
        private void GetInternalTargetBitrateRange(string resolution, bool record = false)
        {
            if (_device.SupportSunapi)
            {
                GetInternalTargetBitrateRangeSunapi(_device, DataDefine.ConvertCodec(ComboBoxUserProfileCodec.SelectedItem.ToString()), resolution, record);
            }
            else
            {
                _targetbitRange = StaticDeviceInfo.GetTargetBitrateRange(_device.DeviceName, DataDefine.ConvertCodec(ComboBoxUserProfileCodec.SelectedItem.ToString()), resolution, CommonEnum.BitrateControl.CBR, record);
            }
        }

        /// <summary>
        /// profileNumber is 1-based, hence the -1 when indexing the second dimension of
        /// ProfileCurrentBitrateControlArray; row 0 of that array is used. The codec and resolution
        /// must both exist in the capability dictionaries, or the indexers throw
        /// KeyNotFoundException.
        /// </summary>
        private void GetInternalTargetBitrateRangeSunapi(RemoteDevice device, CommonEnum.EncodingType codecType, string resolution, bool record)
        {
            int profileNumber = device.GetProfileNumber(ComboBoxProfile.SelectedItem.ToString());

            Dictionary<string, Common.VideoSetup.ResolutionInfoData> ResInfo = device.DeviceVideoSpec.GetCodecInfoList(device, profileNumber)[codecType.ToString()].ResolutionInfoList;
            _targetBitrateControl = device.ProfileCurrentBitrateControlArray[0, profileNumber - 1];

            // The profile's current bitrate control picks the CBR or VBR limits. The range is
            // stored as "min-max", for example min 1024 and max 8192 give "1024-8192", and the
            // matching default bitrate is stored alongside.
            if (_targetBitrateControl == CommonEnum.BitrateControl.CBR)
            {
                _targetbitRange = ResInfo[resolution].MinCbrBitrate + "-" + ResInfo[resolution].MaxCbrBitrate;
                _targetDefaultBitrate = ResInfo[resolution].DefaultCbrBitrate;
            }
            else
            {
                _targetbitRange = ResInfo[resolution].MinVbrBitrate + "-" + ResInfo[resolution].MaxVbrBitrate;
                _targetDefaultBitrate = ResInfo[resolution].DefaultVbrBitrate;
            }
        }

        /// <summary>
        /// Builds a comma-separated list from 1 up to the maximum framerate of this codec and
        /// resolution for the selected profile. MaxFps is in thousandths and integer division
        /// truncates, so a value of 30000 gives "1,2,...,30". A maximum below 1000 yields an empty
        /// string.
        /// </summary>
        public string GetFrameRate(RemoteDevice device, CommonEnum.EncodingType codecType, String resolution, Boolean email)
        {
            int vMaxFps = int.Parse(device.DeviceVideoSpec.GetCodecInfoList(device, device.GetProfileNumber(ComboBoxProfile.SelectedItem.ToString()))[codecType.ToString()].ResolutionInfoList[resolution].MaxFps) / 1000;   // 15001-->15FPS
            string framerateValue = "";
            for (int i = 0; i < vMaxFps; i++)
            {
                if (i != 0)
                {
                    framerateValue += ",";
                }
                framerateValue += (i + 1).ToString();
            }
            return framerateValue;
        }

        /// <summary>
        /// Recomputes the allowed framerates for a resolution and reloads the framerate row's combo
        /// box with them.
        /// </summary>
        private void ChangeFramerateRange(String resolution, Boolean email = false)
        {
            string temp = "";
            

            // VideoSelect is refreshed first because the non-SUNAPI lookup below depends on it.
            _device.ProfileData.VideoSelect = GetVideoSelectInfo();

            if (_device.SupportSunapi)
            {
                CommonEnum.EncodingType codecType = DataDefine.ConvertCodec(ComboBoxUserProfileCodec.SelectedItem.ToString());
                temp = GetFrameRate(_device, codecType, resolution, email);
            }
            else
            {
                temp = StaticDeviceInfo.GetFramrate(_device.DeviceName, _device.ProfileData.CodecType, _device.ProfileData.VideoSelect, resolution, email, _device.DeviceVideoSpec.DeviceFormat);
            }

            // The list is also kept on the device spec so other code sees the same choices the
            // combo shows.
            _device.DeviceVideoSpec.Framerate = temp;
            String[] frameItems = temp.Split(',');

            Int32 row = GetCurrentRow(_listViewDictionary[FRAMERATE_IDX]);

            if (row != -1)
            {
                ComboBox Temp = (ComboBox)ListViewVideoProfile.GetEmbeddedControl(2, row);
                if (Temp != null)
                {
                    Temp.Items.Clear();
                    for (int i = 0; i < frameItems.Length; i++)
                    {
                        Temp.Items.Add(frameItems[i]);
                    }
                    // Resets the selection to the first framerate, 1. Doing so raises
                    // SelectedIndexChanged, which re-evaluates the GOP size row's enabled state.
                    Temp.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Computes the bitrate range for the first resolution in the device's comma-separated
        /// resolution list, without the record adjustment.
        /// </summary>
        private void GetInternalTargetBitrateRange()
        {
            String[] array_Resolution = _device.DeviceVideoSpec.Resolution.Split(',');
            GetInternalTargetBitrateRange(array_Resolution[0], false);

        }

        /// <summary>
        /// Shared SelectedIndexChanged handler for every embedded combo box. It branches on the
        /// sender's Tag to decide which dependent rows to update.
        /// </summary>
        private void ListviewInComboboxSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox temp = (ComboBox)sender;

            // Record row changed. When record is enabled and both RecordProfile and Bitratecontrol
            // are activated, bitrate control is forced to its first item and locked. Turning
            // record off unlocks it.
            if (temp.Tag != null && temp.Tag.Equals(_listViewDictionary[RECORD_IDX]))
            {
                if (GetCurrentRow(_listViewDictionary[BITRATECONTROL_IDX]) != -1 && ListViewVideoProfile.GetEmbeddedControl(2, GetCurrentRow(_listViewDictionary[BITRATECONTROL_IDX])) != null)
                {
                    Control cont = ListViewVideoProfile.GetEmbeddedControl(2, GetCurrentRow(_listViewDictionary[BITRATECONTROL_IDX]));

                    if (cont != null)
                    {
                        if ((_isActivate & EnumVideoSetupActivate.RecordProfile) == EnumVideoSetupActivate.RecordProfile)
                        {
                            if (GetControlItemByRow(_listViewDictionary[RECORD_IDX]).Equals("Enable"))
                            {
                                if ((_isActivate & EnumVideoSetupActivate.Bitratecontrol) == EnumVideoSetupActivate.Bitratecontrol)
                                {
                                    // Changing the index here raises this handler again for the
                                    // bitrate-control row, which then updates the compression row.
                                    cont.Enabled = false;
                                    ((System.Windows.Forms.ComboBox)cont).SelectedIndex = 0;
                                }
                            }
                            else
                            {
                                if ((_isActivate & EnumVideoSetupActivate.Bitratecontrol) == EnumVideoSetupActivate.Bitratecontrol)
                                {
                                    cont.Enabled = true;
                                }
                            }
                        }
                    }
                }

                // The bitrate row must exist: GetCurrentRow returns -1 otherwise, and indexing
                // Items with -1 throws. The row label is rewritten as "translated label(min-max)"
                // using the current _targetbitRange.
                if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[BITRATE_IDX])].SubItems["Menu"] != null)
                {
                    ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[BITRATE_IDX])].SubItems["Menu"].Text = "" + MultilingualOperation.GetTransText(_listViewDictionary[BITRATE_IDX])
                        + "(" + _targetbitRange + ")";
                }
            }
            // Resolution changed: recompute the bitrate range, refresh the bitrate label, then
            // reload the framerate choices for the new resolution.
            if (temp.Tag != null && temp.Tag.Equals(_listViewDictionary[RESOLUTION_IDX]))
            {
                int currentRow_Bitrate = GetCurrentRow(_listViewDictionary[BITRATE_IDX]);

                GetInternalTargetBitrateRange(temp.SelectedItem.ToString(), false);

                if ((_isActivate & EnumVideoSetupActivate.RecordProfile) == EnumVideoSetupActivate.RecordProfile)
                {
                    Boolean isRecordBol = GetControlItemByRow(_listViewDictionary[RECORD_IDX]).Equals("Enable") ? true : false;

                    // When the record selection differs from the device's current record flag, the
                    // range is computed again with record set to true, overriding the first
                    // result.
                    if (!_device.ProfileData.IsRecordProfile.Equals(isRecordBol))
                    {
                        GetInternalTargetBitrateRange(temp.SelectedItem.ToString(), true);
                    }
                }

               

                if (ListViewVideoProfile.Items[currentRow_Bitrate].SubItems["Menu"] != null)
                {
                    ListViewVideoProfile.Items[currentRow_Bitrate].SubItems["Menu"].Text = "" + MultilingualOperation.GetTransText(_listViewDictionary[BITRATE_IDX])
                        + "(" + _targetbitRange + ")";
                }
                ChangeFramerateRange(temp.SelectedItem.ToString(), false);
            }
            // Bitrate control changed: when both Bitratecontrol and Compression are activated, CBR
            // disables the compression row and any other value enables it.
            if (temp.Tag != null && temp.Tag.Equals(_listViewDictionary[BITRATECONTROL_IDX]))
            {
                if (GetCurrentRow(_listViewDictionary[COMPRESSION_IDX]) != -1 &&
                    ListViewVideoProfile.GetEmbeddedControl(2, GetCurrentRow(_listViewDictionary[COMPRESSION_IDX])) != null)
                {
                    Control compressCont = ListViewVideoProfile.GetEmbeddedControl(2, GetCurrentRow(_listViewDictionary[COMPRESSION_IDX]));

                    if (compressCont != null)
                    {
                        if ((_isActivate & EnumVideoSetupActivate.Bitratecontrol) == EnumVideoSetupActivate.Bitratecontrol &&
                            (_isActivate & EnumVideoSetupActivate.Compression) == EnumVideoSetupActivate.Compression)
                        {
                            if (GetControlItemByRow(_listViewDictionary[BITRATECONTROL_IDX]).Equals("CBR"))
                            {
                                compressCont.Enabled = false;
                            }
                            else
                            {
                                compressCont.Enabled = true;
                            }
                        }
                    }
                }
            }
            // Framerate changed: when GopSize and Framerate are both activated, a framerate of "1"
            // disables the GOP size row and any other value enables it.
            if (temp.Tag != null && temp.Tag.Equals(_listViewDictionary[FRAMERATE_IDX]) && GetCurrentRow(_listViewDictionary[GOPSIZE_IDX]) != -1 && ListViewVideoProfile.GetEmbeddedControl(2, GetCurrentRow(_listViewDictionary[GOPSIZE_IDX])) != null)
            {
                Control gopsizeCont = ListViewVideoProfile.GetEmbeddedControl(2, GetCurrentRow(_listViewDictionary[GOPSIZE_IDX]));
                if (gopsizeCont != null)
                {
                    if ((_isActivate & EnumVideoSetupActivate.GopSize) == EnumVideoSetupActivate.GopSize &&
                    (_isActivate & EnumVideoSetupActivate.Framerate) == EnumVideoSetupActivate.Framerate)
                    {
                        if (GetControlItemByRow(_listViewDictionary[FRAMERATE_IDX]).Equals("1"))
                        {
                            gopsizeCont.Enabled = false;
                        }
                        else
                        {
                            gopsizeCont.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Blanks the "Current" sub-item of every row; each row must have been built with that
        /// named sub-item.
        /// </summary>
        private void ClearListViewVideoProfile()
        {
            foreach (ListViewItem item in ListViewVideoProfile.Items)
            {
                item.SubItems["Current"].Text = "";
            }
        }

        /// <summary>
        /// Appends a row with an embedded numeric text box in column 2. The "Menu" label includes
        /// the current _targetbitRange, the text box is tagged with subitemText so row lookups find
        /// it, and it starts disabled.
        /// </summary>
        private void MakeInnerTextBox(String subitemText, String innerText, int index)
        {
            TextBox textbox = new TextBox();
            ListViewItem item = new ListViewItem("");

            String SubitemName = subitemText + "(" + _targetbitRange + ")";

            item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Menu", Text = SubitemName });
            item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "SettingOption", Text = "" });
            item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Current", Text = "" });
            textbox.KeyPress += new KeyPressEventHandler(InnerTextboxKeyPress);
            textbox.Tag = subitemText;
            // The row is added before the control is embedded, so index is expected to be the new
            // row's position.
            ListViewVideoProfile.Items.Add(item);
            ListViewVideoProfile.AddEmbeddedControl(textbox, 2, index);
            textbox.Enabled = false;
            // The text is set after embedding and disabling, so the control shows innerText from
            // the start.
            textbox.Text = innerText;
        }

        private void InnerTextboxKeyPress(object sender, KeyPressEventArgs e)
        {
            //숫자만 가능
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\b')
            {
                // Marking the key handled drops it. Backspace is let through so digits can still
                // be deleted.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Appends a row with a drop-down-only combo box filled from a comma-separated list, tagged
        /// with subitemText and starting disabled. In the compression row, "1" and "20" get
        /// "(Best)" and "(Worst)" suffixes, which is why readers split on the space.
        /// </summary>
        private void MakeInnerComboBox(String subitemText, String param, int index, String currentItem = "")
        {
            ComboBox combobox = new ComboBox();
            ListViewItem item = new ListViewItem("");
            item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Menu", Text = subitemText });
            item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "SettingOption", Text = "" });
            item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Current", Text = "" });

            String[] array = null;
            array = param.Split(new char[] { ',' });


            for (int i = 0; i < array.Length; i++)
            {
                if (subitemText.Equals(_listViewDictionary[COMPRESSION_IDX]) && array[i].Equals("1"))
                {
                    combobox.Items.Add("1 (Best)");

                }
                else if (subitemText.Equals(_listViewDictionary[COMPRESSION_IDX]) && array[i].Equals("20"))
                {
                    combobox.Items.Add("20 (Worst)");
                }
                else
                {
                    combobox.Items.Add(array[i]);
                }
            }
            combobox.DropDownStyle = ComboBoxStyle.DropDownList;


            // An empty currentItem selects the first entry. Otherwise the exact text is matched,
            // and a miss gives index -1, leaving nothing selected.
            if (currentItem == "")
            {
                combobox.SelectedIndex = 0;
            }
            else
            {
                combobox.SelectedIndex = combobox.FindStringExact(currentItem);
            }
            combobox.Tag = subitemText;
            // The handler is attached only after the initial selection, so building the row does
            // not trigger dependent updates.
            combobox.SelectedIndexChanged += new System.EventHandler(ListviewInComboboxSelectedIndexChanged);

            ListViewVideoProfile.Items.Add(item);
            ListViewVideoProfile.AddEmbeddedControl(combobox, 2, index);
            combobox.Enabled = false;
        }

        /// <summary>
        /// Same as the string overload, but takes a ready list and adds its items without the
        /// compression suffixes.
        /// </summary>
        private void MakeInnerComboBox(String subitemText, List<String> param, int index, String currentItem = "")
        {
            ComboBox combobox = new ComboBox();
            ListViewItem item = new ListViewItem("");
            item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Menu", Text = subitemText });
            item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "SettingOption", Text = "" });
            item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Current", Text = "" });

            foreach (String itemElement in param)
            {
                combobox.Items.Add(itemElement);
            }

            combobox.DropDownStyle = ComboBoxStyle.DropDownList;


            if (currentItem == "")
            {
                combobox.SelectedIndex = 0;
            }
            else
            {
                combobox.SelectedIndex = combobox.FindStringExact(currentItem);
            }
            combobox.Tag = subitemText;
            combobox.SelectedIndexChanged += new System.EventHandler(ListviewInComboboxSelectedIndexChanged);

            ListViewVideoProfile.Items.Add(item);
            ListViewVideoProfile.AddEmbeddedControl(combobox, 2, index);
            combobox.Enabled = false;
        }
    }


}
