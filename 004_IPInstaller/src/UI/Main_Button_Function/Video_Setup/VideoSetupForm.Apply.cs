/*
 * Handles the Apply step of the video setup form and fills the profile grid from device replies.
 * ButtonApplyClick looks up each checked device by MAC address and starts an asynchronous request:
 * a profile policy read when GetProfileNumber returns a positive number, otherwise a profile list
 * read. The replies may arrive off the UI thread, so each callback first marshals itself onto it.
 * The callbacks then choose between ChangeProfileOption for an existing profile and AddUserProfile
 * for a new one. UpdateGetDoubleInfo separately copies one device's profile values into the
 * Current column of ListViewVideoProfile. State shared across these methods includes _isActivate,
 * the reference device _device, the row map _listViewDictionary, and the total, success and fail
 * counters.
 */
using System;
using System.Windows.Forms;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;
using IP_Installer.Common.VideoSetup;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class VideoSetupForm : Form
    {
        /// <summary>
        /// Shows a device's stored profile in the name box, codec combo and the Current column of
        /// the profile grid. It runs as a DelegateCallback3RemoteDeviceAndStringAndObject callback.
        /// </summary>
        public void UpdateGetDoubleInfo(RemoteDevice device, string resultMessage, Object arg)
        {
            // Off the UI thread, the method wraps itself in a delegate and runs synchronously
            // through the grid's parent control. It then returns so the body runs only once, on
            // the UI thread.
            if (ListViewVideoProfile.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d =
                    new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetDoubleInfo);

                ListViewVideoProfile.Parent.Invoke(d, new object[] { device, resultMessage, arg });
                return;
            }

            // A blank resolution or an "Empty" result both mean there is nothing to show. The
            // warning ends the method before any control or row is written.
            if (device.ProfileData.Resoultion.Equals("") || resultMessage.Equals("Empty"))
            {
                MessageBox.Show(MultiLanguage.MultilingualOperation.GetTransText("Empty Profile."),
					MultiLanguage.MultilingualOperation.GetTransText("Warning"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }

            // The header controls are filled first. Every step after this only writes text into
            // grid rows.
            TextBoxUserProfileName.Text = device.ProfileData.ProfileName;
            ChangeUserProfileActivation(ComboBoxProfile);
            SetComboBoxUserProfileCodecIndex(device);

            // Each block below follows one pattern. The activation bit is tested on the form's
            // reference device _device, but the value comes from the device passed in.
            // GetCurrentRow turns _listViewDictionary[n] into a row index. For example, with only
            // DefaultProfile and Bitrate set, only entries 0 and 6 are written.
            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.DefaultProfile)
                == CommonEnum.EnumVideoSetupActivate.DefaultProfile)
            {
                // SubItems["Current"] is null when the row has no subitem with that key, so such a
                // row is skipped instead of throwing. Boolean flags are shown as the text Enable
                // or Disable.
                if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[0])].SubItems["Current"] != null)
                    ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[0])]
                        .SubItems["Current"].Text =
                        device.ProfileData.IsDefaultProfile ? "Enable" : "Disable";
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.EmailFtpProfile)
                == CommonEnum.EnumVideoSetupActivate.EmailFtpProfile)
            {
                if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[1])].SubItems["Current"] != null)
                    ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[1])]
                        .SubItems["Current"].Text =
                        device.ProfileData.IsEmailFtpProfile ? "Enable" : "Disable";
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.RecordProfile)
                == CommonEnum.EnumVideoSetupActivate.RecordProfile)
            {
                if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[2])].SubItems["Current"] != null)
                    ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[2])]
                        .SubItems["Current"].Text =
                        device.ProfileData.IsRecordProfile ? "Enable" : "Disable";
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.Resolution)
                == CommonEnum.EnumVideoSetupActivate.Resolution)
            {
                // Resolution, framerate, compression, bitrate, bit control, encoding priority and
                // GOP size are written with plain ToString. No conversion table is used for them.
                if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[3])].SubItems["Current"] != null)
                    ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[3])]
                        .SubItems["Current"].Text = device.ProfileData.Resoultion.ToString();
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.Framerate)
                == CommonEnum.EnumVideoSetupActivate.Framerate)
            {
                if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[4])].SubItems["Current"] != null)
                    ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[4])]
                        .SubItems["Current"].Text = device.ProfileData.Framerate.ToString();
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.Compression)
                == CommonEnum.EnumVideoSetupActivate.Compression)
            {
                if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[5])].SubItems["Current"] != null)
                    ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[5])]
                        .SubItems["Current"].Text = device.ProfileData.Compression.ToString();
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.Bitrate)
                == CommonEnum.EnumVideoSetupActivate.Bitrate)
            {
                if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[6])].SubItems["Current"] != null)
                    ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[6])]
                        .SubItems["Current"].Text = device.ProfileData.Bitrate.ToString();
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.Bitratecontrol)
                == CommonEnum.EnumVideoSetupActivate.Bitratecontrol)
            {
                if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[7])].SubItems["Current"] != null)
                    ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[7])]
                        .SubItems["Current"].Text = device.ProfileData.BitControl.ToString();
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.EncodignPriority)
                == CommonEnum.EnumVideoSetupActivate.EncodignPriority)
            {
                if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[8])].SubItems["Current"] != null)
                    ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[8])]
                        .SubItems["Current"].Text = device.ProfileData.EncodingPriority.ToString();
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.GopSize)
                == CommonEnum.EnumVideoSetupActivate.GopSize)
            {
                if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[9])].SubItems["Current"] != null)
                    ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[9])]
                        .SubItems["Current"].Text = device.ProfileData.GopSize.ToString();
            }

            // The codec-specific blocks need two things: the activation bit, and a non-empty
            // option list in the reference spec. With the bit set but an empty list, the row keeps
            // its previous text.
            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.H264Profile)
                == CommonEnum.EnumVideoSetupActivate.H264Profile)
            {
                if (_device.DeviceVideoSpec.H264Profile.Count > 0)
                {
                    // The stored H.264 profile value is turned into display text by
                    // ConvertH264Profile before it is written.
                    if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[10])].SubItems["Current"] != null)
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[10])]
                            .SubItems["Current"].Text = ConvertH264Profile.Convert(device.ProfileData.ProfileH264);
                }
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.H265Profile)
                == CommonEnum.EnumVideoSetupActivate.H265Profile)
            {
                if (_device.DeviceVideoSpec.H265Profile.Count > 0)
                {
                    // H.264 and H.265 profiles share entry 10. When both bits and both lists are
                    // present, this later block overwrites the H.264 text.
                    if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[10])].SubItems["Current"] != null)
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[10])]
                            .SubItems["Current"].Text = ConvertH265Profile.Convert(device.ProfileData.ProfileH265);
                }
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.H264EntropyCoding)
                == CommonEnum.EnumVideoSetupActivate.H264EntropyCoding)
            {
                if (_device.DeviceVideoSpec.H264EntropyCoding.Count > 0)
                {
                    // Entropy coding uses entry 11 and goes through ConvertH264EntropyCoding. The
                    // H.265 block below writes the same row.
                    if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[11])].SubItems["Current"] != null)
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[11])]
                            .SubItems["Current"].Text =
                            ConvertH264EntropyCoding.Convert(device.ProfileData.H264EntropyCoding);
                }
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.H265EntropyCoding)
                == CommonEnum.EnumVideoSetupActivate.H265EntropyCoding)
            {
                if (_device.DeviceVideoSpec.H265EntropyCoding.Count > 0)
                {
                    // Same shared row as the H.264 entropy block. Whichever block runs last
                    // decides the text.
                    if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[11])].SubItems["Current"] != null)
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[11])]
                            .SubItems["Current"].Text =
                            ConvertH265EntropyCoding.Convert(device.ProfileData.H265EntropyCoding);
                }
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.ViewModeType)
                == CommonEnum.EnumVideoSetupActivate.ViewModeType)
            {
                // View mode is written as raw ToString text, but only when the spec lists at least
                // one view mode.
                if (_device.DeviceVideoSpec.ViewModeType.Count > 0)
                {
                    if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[12])].SubItems["Current"] != null)
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[12])]
                            .SubItems["Current"].Text = device.ProfileData.ViewModeType.ToString();
                }
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.AudioInputEnable)
                == CommonEnum.EnumVideoSetupActivate.AudioInputEnable)
            {
                // The audio input and dynamic GOV/FPS specs are tested with Length, not Count. A
                // zero length skips the row.
                if (_device.DeviceVideoSpec.AudioIn.Length > 0)
                {
                    if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[13])].SubItems["Current"] != null)
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[13])]
                            .SubItems["Current"].Text = device.ProfileData.IsAudioInputEnable ? "Enable" : "Disable";
                }
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.H264DynamicGovEnable)
                == CommonEnum.EnumVideoSetupActivate.H264DynamicGovEnable)
            {
                if (_device.DeviceVideoSpec.H264DynamicGovEnable.Length > 0)
                {
                    if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[14])].SubItems["Current"] != null)
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[14])]
                            .SubItems["Current"].Text = device.ProfileData.IsH264DynamicGovEnable ? "Enable" : "Disable";
                }
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.H264DynamicGovSize)
                == CommonEnum.EnumVideoSetupActivate.H264DynamicGovSize)
            {
                if (_device.DeviceVideoSpec.H264DynamicGopSize.Length > 0)
                {
                    // The dynamic GOV size row is entry 15, next to the enable flag in entry 14.
                    if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[15])].SubItems["Current"] != null)
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[15])]
                            .SubItems["Current"].Text = device.ProfileData.H264DynamicGovSize.ToString();
                }
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.H265DynamicGovEnable)
                == CommonEnum.EnumVideoSetupActivate.H265DynamicGovEnable)
            {
                if (_device.DeviceVideoSpec.H265DynamicGovEnable.Length > 0)
                {
                    // The H.265 dynamic GOV enable flag reuses entry 14 from the H.264 block. When
                    // both run, this value wins.
                    if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[14])].SubItems["Current"] != null)
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[14])]
                            .SubItems["Current"].Text = device.ProfileData.IsH265DynamicGovEnable ? "Enable" : "Disable";
                }
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.H265DynamicGovSize)
                == CommonEnum.EnumVideoSetupActivate.H265DynamicGovSize)
            {
                if (_device.DeviceVideoSpec.H265DynamicGopSize.Length > 0)
                {
                    // The H.265 dynamic GOV size reuses entry 15, so it replaces the H.264 size
                    // when both bits and specs are present.
                    if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[15])].SubItems["Current"] != null)
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[15])]
                            .SubItems["Current"].Text = device.ProfileData.H265DynamicGovSize.ToString();
                }
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.H264DynamicFPSEnable)
                == CommonEnum.EnumVideoSetupActivate.H264DynamicFPSEnable)
            {
                if (_device.DeviceVideoSpec.H264DynamicFPSEnable.Length > 0)
                {
                    if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[16])].SubItems["Current"] != null)
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[16])]
                            .SubItems["Current"].Text = device.ProfileData.IsH264DynamicFPSEnable ? "Enable" : "Disable";
                }
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.H264DynamicFPS)
                == CommonEnum.EnumVideoSetupActivate.H264DynamicFPS)
            {
                if (_device.DeviceVideoSpec.H264DynamicFPS.Length > 0)
                {
                    if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[17])].SubItems["Current"] != null)
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[17])]
                            .SubItems["Current"].Text = device.ProfileData.H264DynamicFPS.ToString();
                }
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.H265DynamicFPSEnable)
                == CommonEnum.EnumVideoSetupActivate.H265DynamicFPSEnable)
            {
                if (_device.DeviceVideoSpec.H265DynamicFPSEnable.Length > 0)
                {
                    // The H.265 dynamic FPS enable flag shares entry 16 with its H.264
                    // counterpart.
                    if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[16])].SubItems["Current"] != null)
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[16])]
                            .SubItems["Current"].Text = device.ProfileData.IsH265DynamicFPSEnable ? "Enable" : "Disable";
                }
            }

            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.H265DynamicFPS)
                == CommonEnum.EnumVideoSetupActivate.H265DynamicFPS)
            {
                if (_device.DeviceVideoSpec.H265DynamicFPS.Length > 0)
                {
                    // The H.265 dynamic FPS value shares entry 17 with H.264 and is written last.
                    if (ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[17])].SubItems["Current"] != null)
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[17])]
                            .SubItems["Current"].Text = device.ProfileData.H265DynamicFPS.ToString();
                }
            }
        }

        public void GetFixCodecInfo(RemoteDevice device, string resultMessage, Object arg)
        {
            // Marshals onto the UI thread like the other callbacks. This Invoke call passes the
            // three arguments through the params overload instead of an explicit array.
            if (ListViewVideoProfile.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d =
                    new DelegateCallback3RemoteDeviceAndStringAndObject(GetFixCodecInfo);
                ListViewVideoProfile.Parent.Invoke(d, device, resultMessage, arg);
                return;
            }
        }

        /// <summary>
        /// Adjusts the ProfileName and Codec bits of _isActivate only when a user profile entry is
        /// selected, meaning an index past the device's default codec list. Example: with three
        /// default codecs, SelectedIndex 3 gives 4 &gt; 3, a user entry. SelectedIndex 2 gives 3,
        /// which is not greater, so the bits are left alone.
        /// </summary>
        private void SetProfileIsActivate()
        {
            if (ComboBoxProfile.SelectedIndex + 1 > _strDeviceDefaultCodec.Length && TextBoxUserProfileName.Text != "")
            {
                // With a name entered, OR sets both bits whether or not they were set before.
                _isActivate |= CommonEnum.EnumVideoSetupActivate.ProfileName;
                _isActivate |= CommonEnum.EnumVideoSetupActivate.Codec;
            }
            else if (ComboBoxProfile.SelectedIndex + 1 > _strDeviceDefaultCodec.Length && TextBoxUserProfileName.Text == "")
            {
                // With no name, XOR flips both bits, so the result depends on their state before
                // this call.
                _isActivate ^= CommonEnum.EnumVideoSetupActivate.ProfileName;
                _isActivate ^= CommonEnum.EnumVideoSetupActivate.Codec;
            }
        }

        /// <summary>
        /// Applies the form's settings to every checked device. Each device is handled
        /// asynchronously through callbacks, so this method returns before any device has answered.
        /// </summary>
        private void ButtonApplyClick(object sender, EventArgs e)
        {
            // The counters restart at zero on every click, before any early return.
            successCount = failCount = 0;

            // With nothing checked, the method returns before the result column is reset, so
            // earlier results stay visible.
            if (ListViewDevice.CheckedItems.Count == 0) return;

            ResetDeviceColumnrResultText();

            // This runs before the name check, so _isActivate is adjusted even when the warning
            // below ends the click.
            SetProfileIsActivate();

            // This is the same user-profile test as in SetProfileIsActivate. A new user profile
            // cannot be applied without a name.
            if (ComboBoxProfile.SelectedIndex + 1 > _strDeviceDefaultCodec.Length && TextBoxUserProfileName.Text == "")
            {
                MessageBox.Show(IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Input the profile name."),IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Warning"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The total counts every checked row, including devices that the lookup below later
            // skips.
            totalCount = ListViewDevice.CheckedItems.Count;

            // Builds the status line from translated labels. Example: three checked devices give
            // "Total : 3, Success : 0, Fail : 0".
            toolStripState.Text = string.Format("{0} : {1}, {2} : {3}, {4} : {5}", IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Total"), totalCount, IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Success"), successCount, IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Fail"), failCount);

            foreach (ListViewItem item in ListViewDevice.CheckedItems)
            {
                RemoteDevice device;
                // The device is found by the text of the row's MacAddress subitem, scoped to the
                // VideoSetup form type.
                var ret = deviceManager.GetDevice(item.SubItems["MacAddress"].Text,
                    out device, CommonEnum.FormType.VideoSetup);

                // When the lookup does not return Success, that device is skipped. No request is
                // sent and no counter changes.
                if (!IDeviceFunction.FunctionErrorCode.Success.Equals(ret))
                {
                    continue;
                }

                // A positive result means the target profile is known, so its current policy is
                // read first. Otherwise the profile list is fetched and UpdateGetProfileList makes
                // the choice.
                var profileIndex = GetProfileNumber(device, true);
                if (profileIndex > 0)
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject delegateCallBack =
                        new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetVideoInfoButtonApply);
                    // Reads the profile for the selected channel index. The reply goes to
                    // UpdateGetVideoInfoButtonApply.
                    device.GetProfilePolicy(profileIndex, comboBoxChannel.SelectedIndex, delegateCallBack);
                }
                else
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject delegateCallBack =
                        new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetProfileList);
                    // Reads the profile list. The reply goes to UpdateGetProfileList.
                    device.GetVideoProfileListSunapi(delegateCallBack);
                }
            }
        }

        /// <summary>
        /// Callback after the profile list read. It asks GetProfileNumber again with the fresh
        /// list: a positive result changes the existing profile, otherwise a user profile is added.
        /// </summary>
        public void UpdateGetProfileList(RemoteDevice device, string resultMessage, Object arg)
        {
            if (ListViewDevice.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d =
                    new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetProfileList);
                // Marshals through the device grid's parent control, then returns so the body runs
                // only on the UI thread.
                ListViewDevice.Parent.Invoke(d, new object[] { device, resultMessage, arg });
                return;
            }
            
            // This is the same test ButtonApplyClick used, now evaluated after the device has
            // answered.
            if (GetProfileNumber(device, true) > 0)
            {
                ChangeProfileOption(device);
            }
            else
            {
                AddUserProfile(device);
            }

            
        }

        /// <summary>
        /// Callback after the profile policy read for a known profile index.
        /// </summary>
        public void UpdateGetVideoInfoButtonApply(RemoteDevice device, string resultMessage, Object arg)
        {
            if (ComboBoxVideoSelect.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d =
                    new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetVideoInfoButtonApply);

                // Unlike the other callbacks, this one marshals through the combo box itself
                // rather than a parent control.
                ComboBoxVideoSelect.Invoke(d, new object[] { device, resultMessage, arg });
                return;
            }

            // A blank resolution means the profile holds no settings, the same test
            // UpdateGetDoubleInfo uses. That case is treated as adding a profile, and anything
            // else as changing one.
            if (device.ProfileData.Resoultion.Equals(""))
            {
                AddUserProfile(device);
            }
            else
            {
                ChangeProfileOption(device);
            }
        }

        /// <summary>
        /// Starts adding a user profile on one device. The first request sends the video select
        /// setting, and UpdateAddeVideoSelectInfo continues the sequence.
        /// </summary>
        private void AddUserProfile(RemoteDevice device)
        {
            // Bitrate is validated only when its bit is in _isActivate. A null from
            // CheckBitrateRange ends the work for this device without a message here.
            if ((_isActivate & CommonEnum.EnumVideoSetupActivate.Bitrate)
               == CommonEnum.EnumVideoSetupActivate.Bitrate)
            {
                // Entry 6 is the bitrate row, the same entry UpdateGetDoubleInfo writes bitrate
                // into.
                if (CheckBitrateRange(GetControlItemByRow(_listViewDictionary[6])) == null)
                {
                    return;
                }
            }
            #region VideoSelect Info

            // The video select value is read from the form on every call, though only the first
            // branch below sends it.
            var videoSelect = GetVideoSelectInfo();

            // The branch is chosen by the reference device _device's spec, not by the device being
            // updated.
            if ((_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.VideoSelect)
                == CommonEnum.EnumVideoSetupActivate.VideoSelect)
            {
                // This is an assignment, not an OR. The device's ProfileData activation mask is
                // replaced with the single VideoSelect bit before the request.
                device.ProfileData.IsActivate = CommonEnum.EnumVideoSetupActivate.VideoSelect;
                device.ProfileData.VideoSelect = videoSelect;

                DelegateCallback3RemoteDeviceAndStringAndObject updateAddedVideoSelectInfo = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateAddeVideoSelectInfo);

                // The request is asynchronous, and UpdateAddeVideoSelectInfo receives the reply.
                device.ChangeVideoSelectInfo(updateAddedVideoSelectInfo);
            }
            else
            {
                // Without VideoSelect support, the request is skipped and the same continuation is
                // called directly with "Success" and a null argument, so both paths converge.
                UpdateAddeVideoSelectInfo(device, "Success", null);
            }
            #endregion
        }
    }
}
