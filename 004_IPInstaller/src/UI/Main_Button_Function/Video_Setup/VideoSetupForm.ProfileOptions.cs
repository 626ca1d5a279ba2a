/*
 * Copies edited video-profile settings from the form's controls into a RemoteDevice's ProfileData
 * and drives the chain of asynchronous device calls that create or update that profile. Each
 * public Update method is a device callback. It re-invokes itself on the UI thread, moves to the
 * next step when the message is "Success", and otherwise writes the message to the device's result
 * column. The shared _isActivate flag set decides which settings are copied, and each flag reads a
 * fixed row of _listViewDictionary. Adding runs UpdateAddeVideoSelectInfo, then AddVideoInfo, then
 * UpdateSetVideoInfo (directly or through UpdateGetAddProfileList), then GetProfilePolicy;
 * changing runs ChangeProfileOption, an optional ChangeVideoSelectInfo,
 * UpdateChangeVideoSelectInfo, SetVideoInfo, then UpdateSetVideoInfo.
 */
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Common.VideoSetup;
using IP_Installer.Device;
using IP_Installer.userControl;
using System;
using System.Linq;
using System.Windows.Forms;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class VideoSetupForm : Form
    {
        /// <summary>
        /// Callback for the add path: once the previous device step succeeds, it fills
        /// device.ProfileData from the controls and asks the device to add the profile. It reads
        /// form controls, so it must run on the UI thread.
        /// </summary>
        public void UpdateAddeVideoSelectInfo(RemoteDevice device, string resultMessage, object arg)
        {
            // Device callbacks may arrive on a worker thread; the same method is queued onto the
            // control's owner thread with identical arguments, and the second pass takes the else
            // branch.
            if (ListViewVideoProfile.InvokeRequired)
            {
                var d = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateAddeVideoSelectInfo);
                ListViewVideoProfile.Parent.Invoke(d, new object[] { device, resultMessage, arg });
            }
            else
            {
                // Only the exact, case-sensitive string "Success" continues; any other text,
                // including an empty string, is shown as the device's result instead.
                if (resultMessage.Equals("Success"))
                {
                    // With no flags set there is nothing to send, so the chain stops here and the
                    // result column keeps its previous text.
                    if (_isActivate.Equals(EnumVideoSetupActivate.None))
                        return;

                    ResetDeviceColumnrResultText();

                    // Each block tests one flag with (flags & F) == F, so several settings can be
                    // copied in one pass; a cleared flag leaves that ProfileData field unchanged.
                    if ((_isActivate & EnumVideoSetupActivate.ProfileName) == EnumVideoSetupActivate.ProfileName)
                    {
                        device.ProfileData.ProfileName = TextBoxUserProfileName.Text;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.Codec) == EnumVideoSetupActivate.Codec)
                    {
                        // The codec combo must have a selection; a null SelectedItem throws on
                        // ToString here and again in the later codec reads.
                        device.ProfileData.CodecType = DataDefine.ConvertCodec(ComboBoxUserProfileCodec.SelectedItem.ToString());
                    }
                    if ((_isActivate & EnumVideoSetupActivate.DefaultProfile) == EnumVideoSetupActivate.DefaultProfile)
                    {
                        // Only the exact texts "Enable" and "Disable" change the boolean; any
                        // other cell text leaves the previous ProfileData value in place. The same
                        // rule holds for every Enable/Disable row below.
                        if (GetControlItemByRow(_listViewDictionary[0]).Equals("Enable")) device.ProfileData.IsDefaultProfile = true;
                        else if (GetControlItemByRow(_listViewDictionary[0]).Equals("Disable")) device.ProfileData.IsDefaultProfile = false;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.EmailFtpProfile) == EnumVideoSetupActivate.EmailFtpProfile)
                    {
                        if (GetControlItemByRow(_listViewDictionary[1]).Equals("Enable")) device.ProfileData.IsEmailFtpProfile = true;
                        else if (GetControlItemByRow(_listViewDictionary[1]).Equals("Disable")) device.ProfileData.IsEmailFtpProfile = false;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.RecordProfile) == EnumVideoSetupActivate.RecordProfile)
                    {
                        if (GetControlItemByRow(_listViewDictionary[2]).Equals("Enable")) device.ProfileData.IsRecordProfile = true;
                        else if (GetControlItemByRow(_listViewDictionary[2]).Equals("Disable")) device.ProfileData.IsRecordProfile = false;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.Resolution) == EnumVideoSetupActivate.Resolution)
                    {
                        device.ProfileData.Resoultion = GetControlItemByRow(_listViewDictionary[3]);
                    }
                    if ((_isActivate & EnumVideoSetupActivate.Framerate) == EnumVideoSetupActivate.Framerate)
                    {
                        // int.Parse throws FormatException if the cell is not a plain integer,
                        // which aborts the rest of this callback. The same applies to every
                        // numeric row below.
                        device.ProfileData.Framerate = int.Parse(GetControlItemByRow(_listViewDictionary[4]));
                    }
                    if ((_isActivate & EnumVideoSetupActivate.Compression) == EnumVideoSetupActivate.Compression)
                    {
                        // Only the text before the first space is stored, so a cell reading "10
                        // abc" stores 10. Split always returns at least one token, and an empty
                        // cell gives "", which int.Parse rejects.
                        string[] tokens = GetControlItemByRow(_listViewDictionary[5]).Split(' ');
                        if (tokens.Length > 0)
                        {
                            device.ProfileData.Compression = int.Parse(tokens.First());
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.Bitrate) == EnumVideoSetupActivate.Bitrate)
                    {
                        // If the bitrate fails CheckBitrateRange, the method returns before
                        // anything is sent. Fields already copied above stay changed in
                        // ProfileData.
                        if (CheckBitrateRange(GetControlItemByRow(_listViewDictionary[6])) == null) return;
                        device.ProfileData.Bitrate = int.Parse(GetControlItemByRow(_listViewDictionary[6]));
                    }
                    if ((_isActivate & EnumVideoSetupActivate.Bitratecontrol) == EnumVideoSetupActivate.Bitratecontrol)
                    {
                        if (GetControlItemByRow(_listViewDictionary[7]).Equals("CBR")) device.ProfileData.BitControl = BitrateControl.CBR;
                        else if (GetControlItemByRow(_listViewDictionary[7]).Equals("VBR")) device.ProfileData.BitControl = BitrateControl.VBR;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.EncodignPriority) == EnumVideoSetupActivate.EncodignPriority)
                    {
                        if (GetControlItemByRow(_listViewDictionary[8]).Equals("FrameRate")) device.ProfileData.EncodingPriority = EncodingPriority.FrameRate;
                        else if (GetControlItemByRow(_listViewDictionary[8]).Equals("CompressionLevel")) device.ProfileData.EncodingPriority = EncodingPriority.Compression;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.GopSize) == EnumVideoSetupActivate.GopSize)
                    {
                        device.ProfileData.GopSize = int.Parse(GetControlItemByRow(_listViewDictionary[9]));
                    }
                    // H.264 and H.265 profiles share row 10, and the entropy-coding settings below
                    // share row 11; the active flag decides which ProfileData field the shared
                    // cell fills.
                    if ((_isActivate & EnumVideoSetupActivate.H264Profile) == EnumVideoSetupActivate.H264Profile)
                    {
                        device.ProfileData.ProfileH264 = ConvertH264Profile.Convert(GetControlItemByRow(_listViewDictionary[10]));
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H265Profile) == EnumVideoSetupActivate.H265Profile)
                    {
                        device.ProfileData.ProfileH265 = ConvertH265Profile.Convert(GetControlItemByRow(_listViewDictionary[10]));
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H264EntropyCoding) == EnumVideoSetupActivate.H264EntropyCoding)
                    {
                        device.ProfileData.H264EntropyCoding = ConvertH264EntropyCoding.Convert(GetControlItemByRow(_listViewDictionary[11]));
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H265EntropyCoding) == EnumVideoSetupActivate.H265EntropyCoding)
                    {
                        device.ProfileData.H265EntropyCoding = ConvertH265EntropyCoding.Convert(GetControlItemByRow(_listViewDictionary[11]));
                    }
                    if ((_isActivate & EnumVideoSetupActivate.ViewModeType) == EnumVideoSetupActivate.ViewModeType)
                    {
                        device.ProfileData.ViewModeType = GetControlItemByRow(_listViewDictionary[12]);
                    }
                    if ((_isActivate & EnumVideoSetupActivate.AudioInputEnable) == EnumVideoSetupActivate.AudioInputEnable)
                    {
                        if (GetControlItemByRow(_listViewDictionary[13]).Equals("Enable")) device.ProfileData.IsAudioInputEnable = true;
                        else if (GetControlItemByRow(_listViewDictionary[13]).Equals("Disable")) device.ProfileData.IsAudioInputEnable = false;
                    }
                    // Dynamic GOV enable and size use rows 14 and 15 for both codecs, just as
                    // dynamic FPS uses rows 16 and 17 further down.
                    if ((_isActivate & EnumVideoSetupActivate.H264DynamicGovEnable) == EnumVideoSetupActivate.H264DynamicGovEnable)
                    {
                        if (GetControlItemByRow(_listViewDictionary[14]).Equals("Enable")) device.ProfileData.IsH264DynamicGovEnable = true;
                        else if (GetControlItemByRow(_listViewDictionary[14]).Equals("Disable")) device.ProfileData.IsH264DynamicGovEnable = false;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H264DynamicGovSize) == EnumVideoSetupActivate.H264DynamicGovSize)
                    {
                        device.ProfileData.H264DynamicGovSize = int.Parse(GetControlItemByRow(_listViewDictionary[15]));
                    }

                    if ((_isActivate & EnumVideoSetupActivate.H265DynamicGovEnable) == EnumVideoSetupActivate.H265DynamicGovEnable)
                    {
                        if (GetControlItemByRow(_listViewDictionary[14]).Equals("Enable")) device.ProfileData.IsH265DynamicGovEnable = true;
                        else if (GetControlItemByRow(_listViewDictionary[14]).Equals("Disable")) device.ProfileData.IsH265DynamicGovEnable = false;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H265DynamicGovSize) == EnumVideoSetupActivate.H265DynamicGovSize)
                    {
                        device.ProfileData.H265DynamicGovSize = int.Parse(GetControlItemByRow(_listViewDictionary[15]));
                    }

                    
                    if ((_isActivate & EnumVideoSetupActivate.H264DynamicFPSEnable) == EnumVideoSetupActivate.H264DynamicFPSEnable)
                    {
                        if (GetControlItemByRow(_listViewDictionary[16]).Equals("Enable")) device.ProfileData.IsH264DynamicFPSEnable = true;
                        else if (GetControlItemByRow(_listViewDictionary[16]).Equals("Disable")) device.ProfileData.IsH264DynamicFPSEnable = false;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H264DynamicFPS) == EnumVideoSetupActivate.H264DynamicFPS)
                    {
                        device.ProfileData.H264DynamicFPS = int.Parse(GetControlItemByRow(_listViewDictionary[17]));
                    }

                    if ((_isActivate & EnumVideoSetupActivate.H265DynamicFPSEnable) == EnumVideoSetupActivate.H265DynamicFPSEnable)
                    {
                        if (GetControlItemByRow(_listViewDictionary[16]).Equals("Enable")) device.ProfileData.IsH265DynamicFPSEnable = true;
                        else if (GetControlItemByRow(_listViewDictionary[16]).Equals("Disable")) device.ProfileData.IsH265DynamicFPSEnable = false;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H265DynamicFPS) == EnumVideoSetupActivate.H265DynamicFPS)
                    {
                        device.ProfileData.H265DynamicFPS = int.Parse(GetControlItemByRow(_listViewDictionary[17]));
                    }

  
                    // The video-select value and SetProfileData run on every successful pass,
                    // whichever flags are set.
                    device.ProfileData.VideoSelect = GetVideoSelectInfo();
                    SetProfileData(device, ComboBoxUserProfileCodec.SelectedItem.ToString());

					// The flag set is handed to the device so it knows which fields of ProfileData
					// to apply.
					device.ProfileData.IsActivate = _isActivate;

					if (device.ProfileData.IsActivate != 0)
					{
						DelegateCallback3RemoteDeviceAndStringAndObject cb;

						// A positive profile number leads straight to UpdateSetVideoInfo once the
						// add completes. Zero or a negative number goes first through
						// UpdateGetAddProfileList, which reloads the device's profile list before
						// the set step.
						var profile = GetProfileNumber(device, true);
						if (profile > 0)
						{
							cb = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateSetVideoInfo);
							device.AddVideoInfo(profile,
								TextBoxUserProfileName.Text,
								comboBoxChannel.SelectedIndex, 
								(int)DataDefine.ConvertCodec(ComboBoxUserProfileCodec.SelectedItem.ToString()), 
								cb);
						}
						else
						{
							cb = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetAddProfileList);
							device.AddVideoInfo(profile,
								TextBoxUserProfileName.Text,
								comboBoxChannel.SelectedIndex,
								(int)DataDefine.ConvertCodec(ComboBoxUserProfileCodec.SelectedItem.ToString()), 
								cb);
						}
						
					}
				}
				else
				{
					// A failed earlier step stops the chain; the message is shown against this
					// device.
					SetDeviceColumnResultText(device, resultMessage);
				}
			}
        }

        /// <summary>
        /// Intermediate add-path step: it ignores resultMessage and arg, and always refreshes the
        /// device's profile list with UpdateSetVideoInfo as the next callback. It touches no
        /// controls, so it does not switch threads.
        /// </summary>
        private void UpdateGetAddProfileList(RemoteDevice device, string resultMessage, object arg)
        {
			var cb = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateSetVideoInfo);
            device.GetVideoProfileListSunapi(cb);
		}

        /// <summary>
        /// Maps the video-select combo text to a VideoSelect value by keeping only its digits.
        /// Empty text gives Nouse. Digits matching none of the listed values give Mega5.
        /// </summary>
        private VideoSelect GetVideoSelectInfo()
        {
            if (!ComboBoxVideoSelect.Text.Equals(""))
            {
                string tmp = ComboBoxVideoSelect.Text;
                // Every non-digit is removed and the remaining digits are joined, so "12M" becomes
                // "12". Text containing two numbers, such as "2 and 3", becomes "23", which
                // matches no case and falls to Mega5.
                string result = System.Text.RegularExpressions.Regex.Replace(tmp, @"\D", "");

                if (result.Equals("2")) return VideoSelect.Mega2;
                else if (result.Equals("3")) return VideoSelect.Mega3;
                else if (result.Equals("4")) return VideoSelect.Mega4;
                else if (result.Equals("5")) return VideoSelect.Mega5;
                else if (result.Equals("8")) return VideoSelect.Mega8;
                else if (result.Equals("9")) return VideoSelect.Mega9;
                else if (result.Equals("12")) return VideoSelect.Mega12;
                else return VideoSelect.Mega5;
            }
            return VideoSelect.Nouse;
        }

        /// <summary>
        /// Entry point of the change path. It checks the bitrate, then either pushes the
        /// video-select setting to the device first or goes straight to UpdateChangeVideoSelectInfo
        /// with a synthetic "Success".
        /// </summary>
        private void ChangeProfileOption(RemoteDevice device)
        {
            // An out-of-range bitrate ends the whole change here, before any device call is made.
            if ((_isActivate & EnumVideoSetupActivate.Bitrate) == EnumVideoSetupActivate.Bitrate)
                if (CheckBitrateRange(GetControlItemByRow(_listViewDictionary[6])) == null) return;

            // The test reads the spec of the form's _device field, not the device parameter. When
            // the flag is set, only VideoSelect is flagged for ChangeVideoSelectInfo;
            // UpdateChangeVideoSelectInfo later replaces IsActivate with the full _isActivate set.
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.VideoSelect) == EnumVideoSetupActivate.VideoSelect)
            {
                device.ProfileData.IsActivate = EnumVideoSetupActivate.VideoSelect;
                device.ProfileData.VideoSelect = GetVideoSelectInfo();

                var cb = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateChangeVideoSelectInfo);
                device.ChangeVideoSelectInfo(cb);
            }
            else UpdateChangeVideoSelectInfo(device, "Success", null);
        }

        /// <summary>
        /// Final callback of both paths: after a successful add or set, it updates the profile
        /// combo when a new profile was added, then reads the profile policy back through
        /// UpdateGetVideoInfo.
        /// </summary>
        public void UpdateSetVideoInfo(RemoteDevice device, string resultMessage, object arg)
        {
            // This callback checks ListViewDevice rather than ListViewVideoProfile before
            // marshalling to the UI thread.
            if (ListViewDevice.InvokeRequired)
            {
                var d = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateSetVideoInfo);
                ListViewDevice.Parent.Invoke(d, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    // When the combo still shows the add placeholder, the new profile name
                    // replaces it. The SelectedIndexChanged handler is detached during the change
                    // so that SetComboBoxProfile's change does not trigger
                    // ComboBoxProfileSelectedIndexChanged, and is reattached afterwards. The combo
                    // must have a selection, or ToString throws on null.
                    if ((ComboBoxProfile.SelectedItem.ToString()) == "<<Add profile..>>")
                    {
                        ComboBoxProfile.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxProfileSelectedIndexChanged);
                        SetComboBoxProfile(device, TextBoxUserProfileName.Text, null);
                        ComboBoxProfile.SelectedIndexChanged += new System.EventHandler(this.ComboBoxProfileSelectedIndexChanged);
                    }
                    // With no positive profile number, the chain ends quietly without reading the
                    // policy back.
                    var profile = GetProfileNumber(device, true);
                    if (profile > 0)
                    {
                        device.GetProfilePolicy(profile, comboBoxChannel.SelectedIndex, new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetVideoInfo));
                    }
                }
                else
                {
                    // The failure message from the add or set call is shown in the device's result
                    // column.
                    SetDeviceColumnResultText(device, resultMessage);
                }
            }
        }

        /// <summary>
        /// Callback for the change path: once the video-select change succeeds (or is skipped), it
        /// copies the flagged settings into ProfileData and sends them with SetVideoInfo for the
        /// existing profile.
        /// </summary>
        public void UpdateChangeVideoSelectInfo(RemoteDevice device, string resultMessage, object arg)
        {
            if (ListViewVideoProfile.InvokeRequired)
            {
                var d = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateChangeVideoSelectInfo);
                ListViewVideoProfile.Parent.Invoke(d, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    // Unlike the add path, the result column is cleared before the empty-flags
                    // check, so even a no-op change clears the previous result text.
                    ResetDeviceColumnrResultText();

                    if (_isActivate.Equals(EnumVideoSetupActivate.None))
                        return;

                    // UpdateSetVideoInfo runs after SetVideoInfo succeeds. It reloads the profile
                    // policy, and because the placeholder is not normally selected on this path,
                    // the combo is left as it is.
                    var cb = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateSetVideoInfo);

                    if ((_isActivate & EnumVideoSetupActivate.ProfileName) == EnumVideoSetupActivate.ProfileName)
                    {
                        device.ProfileData.ProfileName = TextBoxUserProfileName.Text;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.Codec) == EnumVideoSetupActivate.Codec)
                    {
                        device.ProfileData.CodecType = DataDefine.ConvertCodec(ComboBoxUserProfileCodec.SelectedItem.ToString());
                    }
                    if ((_isActivate & EnumVideoSetupActivate.DefaultProfile) == EnumVideoSetupActivate.DefaultProfile)
                    {
                        if (GetControlItemByRow(_listViewDictionary[0]).Equals("Enable")) device.ProfileData.IsDefaultProfile = true;
                        else if (GetControlItemByRow(_listViewDictionary[0]).Equals("Disable")) device.ProfileData.IsDefaultProfile = false;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.EmailFtpProfile) == EnumVideoSetupActivate.EmailFtpProfile)
                    {
                        if (GetControlItemByRow(_listViewDictionary[1]).Equals("Enable")) device.ProfileData.IsEmailFtpProfile = true;
                        else if (GetControlItemByRow(_listViewDictionary[1]).Equals("Disable")) device.ProfileData.IsEmailFtpProfile = false;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.RecordProfile) == EnumVideoSetupActivate.RecordProfile)
                    {
                        if (GetControlItemByRow(_listViewDictionary[2]).Equals("Enable")) device.ProfileData.IsRecordProfile = true;
                        else if (GetControlItemByRow(_listViewDictionary[2]).Equals("Disable")) device.ProfileData.IsRecordProfile = false;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.Resolution) == EnumVideoSetupActivate.Resolution)
                    {
                        device.ProfileData.Resoultion = GetControlItemByRow(_listViewDictionary[3]);
                    }
                    if ((_isActivate & EnumVideoSetupActivate.Framerate) == EnumVideoSetupActivate.Framerate)
                    {
                        device.ProfileData.Framerate = int.Parse(GetControlItemByRow(_listViewDictionary[4]));
                    }
                    if ((_isActivate & EnumVideoSetupActivate.Compression) == EnumVideoSetupActivate.Compression)
                    {
                        string[] tokens = GetControlItemByRow(_listViewDictionary[5]).Split(' ');
                        if (tokens.Length > 0)
                        {
                            device.ProfileData.Compression = int.Parse(tokens.First());
                        }
                    }
                    // Rows and parsing rules below match the add path: the same row indexes, the
                    // same Enable/Disable handling and the same early return on a failed bitrate
                    // check.
                    if ((_isActivate & EnumVideoSetupActivate.Bitrate) == EnumVideoSetupActivate.Bitrate)
                    {
                        if (CheckBitrateRange(GetControlItemByRow(_listViewDictionary[6])) == null) return;
                        device.ProfileData.Bitrate = int.Parse(GetControlItemByRow(_listViewDictionary[6]));
                    }

                    if ((_isActivate & EnumVideoSetupActivate.Bitratecontrol) == EnumVideoSetupActivate.Bitratecontrol)
                    {
                        if (GetControlItemByRow(_listViewDictionary[7]).Equals("CBR")) device.ProfileData.BitControl = BitrateControl.CBR;
                        else if (GetControlItemByRow(_listViewDictionary[7]).Equals("VBR")) device.ProfileData.BitControl = BitrateControl.VBR;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.EncodignPriority) == EnumVideoSetupActivate.EncodignPriority)
                    {
                        if (GetControlItemByRow(_listViewDictionary[8]).Equals("FrameRate")) device.ProfileData.EncodingPriority = EncodingPriority.FrameRate;
                        else if (GetControlItemByRow(_listViewDictionary[8]).Equals("CompressionLevel")) device.ProfileData.EncodingPriority = EncodingPriority.Compression;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.GopSize) == EnumVideoSetupActivate.GopSize)
                    {
                        device.ProfileData.GopSize = int.Parse(GetControlItemByRow(_listViewDictionary[9]));
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H264Profile) == EnumVideoSetupActivate.H264Profile)
                    {
                        device.ProfileData.ProfileH264 = ConvertH264Profile.Convert(GetControlItemByRow(_listViewDictionary[10]));
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H265Profile) == EnumVideoSetupActivate.H265Profile)
                    {
                        device.ProfileData.ProfileH265 = ConvertH265Profile.Convert(GetControlItemByRow(_listViewDictionary[10]));
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H264EntropyCoding) == EnumVideoSetupActivate.H264EntropyCoding)
                    {
                        device.ProfileData.H264EntropyCoding = ConvertH264EntropyCoding.Convert(GetControlItemByRow(_listViewDictionary[11]));
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H265EntropyCoding) == EnumVideoSetupActivate.H265EntropyCoding)
                    {
                        device.ProfileData.H265EntropyCoding = ConvertH265EntropyCoding.Convert(GetControlItemByRow(_listViewDictionary[11]));
                    }
                    if ((_isActivate & EnumVideoSetupActivate.ViewModeType) == EnumVideoSetupActivate.ViewModeType)
                    {
                        device.ProfileData.ViewModeType = GetControlItemByRow(_listViewDictionary[12]);
                    }
                    if ((_isActivate & EnumVideoSetupActivate.AudioInputEnable) == EnumVideoSetupActivate.AudioInputEnable)
                    {
                        if (GetControlItemByRow(_listViewDictionary[13]).Equals("Enable")) device.ProfileData.IsAudioInputEnable = true;
                        else if (GetControlItemByRow(_listViewDictionary[13]).Equals("Disable")) device.ProfileData.IsAudioInputEnable = false;
                    }


                    if ((_isActivate & EnumVideoSetupActivate.H264DynamicGovEnable) == EnumVideoSetupActivate.H264DynamicGovEnable)
                    {
                        if (GetControlItemByRow(_listViewDictionary[14]).Equals("Enable")) device.ProfileData.IsH264DynamicGovEnable = true;
                        else if (GetControlItemByRow(_listViewDictionary[14]).Equals("Disable")) device.ProfileData.IsH264DynamicGovEnable = false;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H264DynamicGovSize) == EnumVideoSetupActivate.H264DynamicGovSize)
                    {
                        device.ProfileData.H264DynamicGovSize = int.Parse(GetControlItemByRow(_listViewDictionary[15]));
                    }

                    if ((_isActivate & EnumVideoSetupActivate.H265DynamicGovEnable) == EnumVideoSetupActivate.H265DynamicGovEnable)
                    {
                        if (GetControlItemByRow(_listViewDictionary[14]).Equals("Enable")) device.ProfileData.IsH265DynamicGovEnable = true;
                        else if (GetControlItemByRow(_listViewDictionary[14]).Equals("Disable")) device.ProfileData.IsH265DynamicGovEnable = false;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H265DynamicGovSize) == EnumVideoSetupActivate.H265DynamicGovSize)
                    {
                        device.ProfileData.H265DynamicGovSize = int.Parse(GetControlItemByRow(_listViewDictionary[15]));
                    }

                    if ((_isActivate & EnumVideoSetupActivate.H264DynamicFPSEnable) == EnumVideoSetupActivate.H264DynamicFPSEnable)
                    {
                        if (GetControlItemByRow(_listViewDictionary[16]).Equals("Enable")) device.ProfileData.IsH264DynamicFPSEnable = true;
                        else if (GetControlItemByRow(_listViewDictionary[16]).Equals("Disable")) device.ProfileData.IsH264DynamicFPSEnable = false;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H264DynamicFPS) == EnumVideoSetupActivate.H264DynamicFPS)
                    {
                        device.ProfileData.H264DynamicFPS = int.Parse(GetControlItemByRow(_listViewDictionary[17]));
                    }

                    if ((_isActivate & EnumVideoSetupActivate.H265DynamicFPSEnable) == EnumVideoSetupActivate.H265DynamicFPSEnable)
                    {
                        if (GetControlItemByRow(_listViewDictionary[16]).Equals("Enable")) device.ProfileData.IsH265DynamicFPSEnable = true;
                        else if (GetControlItemByRow(_listViewDictionary[16]).Equals("Disable")) device.ProfileData.IsH265DynamicFPSEnable = false;
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H265DynamicFPS) == EnumVideoSetupActivate.H265DynamicFPS)
                    {
                        device.ProfileData.H265DynamicFPS = int.Parse(GetControlItemByRow(_listViewDictionary[17]));
                    }

                    // As on the add path, video select and SetProfileData are applied whatever
                    // flags are set, before the flag set is stored on the device.
                    device.ProfileData.VideoSelect = GetVideoSelectInfo();
                    SetProfileData(device, ComboBoxUserProfileCodec.SelectedItem.ToString());

					device.ProfileData.IsActivate = _isActivate;

					if (device.ProfileData.IsActivate != 0)
					{
						// The second argument is false here and true on the add and read-back
						// paths. Zero or a negative number means no SetVideoInfo call, so the
						// chain stops without any result text.
						var profile = GetProfileNumber(device, false);
						if (profile > 0)
						{
							device.SetVideoInfo(profile, comboBoxChannel.SelectedIndex, cb);
						}
					}
				}
				else
				{
					SetDeviceColumnResultText(device, resultMessage);
				}
			}
		}

		/// <summary>
		/// Replaces the text of the currently selected profile entry in place and keeps the same
		/// index selected, without firing ComboBoxProfileSelectedIndexChanged. It needs a
		/// selection: with SelectedIndex at -1, RemoveAt throws ArgumentOutOfRangeException.
		/// </summary>
		private void ChangeComboBoxProfileItem(string item)
        {
            ComboBoxProfile.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxProfileSelectedIndexChanged);
            // The index is saved first because RemoveAt clears the selection; the new item goes
            // back into the same slot, so the order of the list does not change.
            int tmp = ComboBoxProfile.SelectedIndex;
            ComboBoxProfile.Items.RemoveAt(ComboBoxProfile.SelectedIndex);
            ComboBoxProfile.Items.Insert(tmp, item);
            // Restoring the selection would raise SelectedIndexChanged, so the handler is
            // reattached only after this line.
            ComboBoxProfile.SelectedIndex = tmp;
            ComboBoxProfile.SelectedIndexChanged += new System.EventHandler(this.ComboBoxProfileSelectedIndexChanged);
        }
    }
}
