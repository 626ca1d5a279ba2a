/*
 * Builds and maintains the video-profile list of the video setup form, where each row is one
 * setting the device's video spec supports. MakeListViewVideoProfile adds rows in a fixed order
 * from DeviceVideoSpec.IsActivate. InitListViewVideoProfile removes rows and calls it again.
 * ListView_VideoProfile_ItemChecked keeps the shared _isActivate flag set in step with the checked
 * rows, and locks or unlocks controls in related rows. Rows are found by their title text from
 * _listViewDictionary, because row numbers depend on which settings the device has. A separate
 * handler shows the device list's checked count as a three-state header checkbox image.
 */
using IP_Installer.CommonEnum;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using IP_Installer.Device;
using IP_Installer.DeviceInfo;
using IP_Installer.XmlReaders;
using static IP_Installer.CommonEnum.CommonEnumHelpers;
using IP_Installer.Core.Helpers.Device;
using IP_Installer.WinForm;
using IP_Installer.Device.CommonDevice;
using IP_Installer.Device.CommonModel;
using IP_Installer.Device.RemoteModel;
using IP_Installer.UI.NetFirmwareUpgrade;
using IP_Installer.userControl;
using IP_Installer.UI;
using IP_Installer.UI.Device_Setting.ImageProcess;
using IP_Installer.UI.NetDeviceSetting;
using IP_Installer.Core.Helper.Device;
using IP_Installer.Util;
using System.Linq.Expressions;
using IP_Installer.Common;
using IP_Installer.Core.Helper.Device.NetDevice;
using IP_Installer.Controller;
using IP_Installer.UI.Simple_Wizard;
using IP_Installer.UIConverter;
using IP_Installer.ONVIF.CommandForm;
using IP_Installer.Core.Helpers.Log;
using IP_Installer.UI.CsvLog;
using IP_Installer.ONVIF.Batch;
using IP_Installer.Core.Helper.ExceptionHandle;
using WinFormComboBox = System.Windows.Forms.ComboBox;
using IP_Installer.Device.DevicelistHelper;
using IP_Installer.UI.Main_Button_Function.Video_Setup;
using IP_Installer.UI.Main_Button_Function.Advanced_Network;
using IP_Installer.UI.Main_Button_Function.Event_Rule;
using IP_Installer.Core.Helper.device;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    using Control = System.Windows.Forms.Control;
    public partial class VideoSetupForm : Form
    {
        /// <summary>
        /// Runs on each check or uncheck of a video-profile row. It takes the row's embedded
        /// control and title, then walks an if/else chain that compares the title with
        /// _listViewDictionary entries. Only the first match runs: it sets that setting's
        /// EnumVideoSetupActivate bit when the row is checked and clears it when unchecked. The
        /// framerate, GOP size, compression and bitrate-control branches also enable or disable
        /// combos in other rows. The final locked state therefore depends on which rows are checked
        /// and what their combos read at that moment.
        /// </summary>
        private void ListView_VideoProfile_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            Control control = ListViewVideoProfile.GetEmbeddedControl(COMBOBOX_COLUMN, e.Item.Index);

            // 등록된 컨트롤이 아니면 pass.
            if (control == null)
            {
                // Leaving before any flag change means a row without an embedded control never
                // adds to or removes from _isActivate.
                return;
            }

            // Every branch below keys on this title, so it must match the _listViewDictionary text
            // the row was created with in MakeListViewVideoProfile.
            string currRowTitle = GetCurrentRowTitle(e.Item.Index);

            // 체크가 된 경우
            if (e.Item.Checked)
            {
                // Enabled up front for every title; the compression, bitrate-control and GOP size
                // branches may switch this same control off again.
                control.Enabled = true;

                // Titles are tested in a fixed order and the first equal one wins. Where the H264
                // and H265 variants share a title, the branches further down split them using the
                // device spec's flags.
                if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.DEFAULT_PROFILE]))
                {
                    // OR only adds the bit, so a repeated check event for an already active
                    // setting leaves _isActivate unchanged.
                    _isActivate |= EnumVideoSetupActivate.DefaultProfile;
                }
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.EMAIL_FTP_PROFILE]))
                {
                    _isActivate |= EnumVideoSetupActivate.EmailFtpProfile;
                }
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.RECORD_PROFILE]))
                {
                    _isActivate |= EnumVideoSetupActivate.RecordProfile;
                }
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.RESOLUTION]))
                {
                    _isActivate |= EnumVideoSetupActivate.Resolution; //Resolution
                }
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.FRAMERATE]))
                {
                    _isActivate |= EnumVideoSetupActivate.Framerate; //Framerate


                    // Checked + Dependency
                    // GopSize && Framerate == 1  >>>>  Disabled
                    if ((_isActivate & EnumVideoSetupActivate.GopSize) == EnumVideoSetupActivate.GopSize &&
                        GetControlItemByRow(_listViewDictionary[(int)IndexNum.FRAMERATE]).Equals("1") &&
                        GetCurrentRow(_listViewDictionary[(int)IndexNum.GOPSIZE]) != NO_EXIST_ROW &&
                        ListViewVideoProfile.GetEmbeddedControl(COMBOBOX_COLUMN, GetCurrentRow(_listViewDictionary[(int)IndexNum.GOPSIZE])) != null)
                    {
                        // Reached only when GopSize is active, the framerate row's value from
                        // GetControlItemByRow is "1", and the GOP size row exists with a control.
                        // For example, picking framerate 1 and then checking the framerate row
                        // locks the GOP size combo. Unchecking framerate unlocks it again in the
                        // else branch.
                        Control controlGopsize = ListViewVideoProfile.GetEmbeddedControl(COMBOBOX_COLUMN, GetCurrentRow(_listViewDictionary[(int)IndexNum.GOPSIZE]));
                        if (controlGopsize != null)
                        {
                            controlGopsize.Enabled = false;
                        }
                    }



                }
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.COMPRESION]))
                {
                    // The compression combo was just enabled above; the block below can switch it
                    // off again depending on the bitrate-control row.
                    _isActivate |= EnumVideoSetupActivate.Compression; //Compression


                    // Checked + Dependency
                    // Compression && BitControl == Enable
                    if (GetCurrentRow(_listViewDictionary[(int)IndexNum.BITRATE_CONTROL]) != NO_EXIST_ROW &&
                        ListViewVideoProfile.GetEmbeddedControl(COMBOBOX_COLUMN, GetCurrentRow(_listViewDictionary[(int)IndexNum.BITRATE_CONTROL])) != null && ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[(int)IndexNum.BITRATE_CONTROL])].Checked)
                    {
                        // The CBR start value is always overwritten below: a bitrate-control row
                        // reading "CBR" gives CBR and any other text gives VBR.
                        BitrateControl bitControl = CommonEnum.BitrateControl.CBR;

                        // Device is NOT Compression CBR
                        if (GetControlItemByRow(_listViewDictionary[(int)IndexNum.BITRATE_CONTROL]).Equals("CBR"))
                        {
                            bitControl = BitrateControl.CBR;
                        }
                        // Device is Compression CBR
                        else
                        {
                            bitControl = BitrateControl.VBR;
                        }
                        
                        // Compression stays usable only when Bitratecontrol is active and the
                        // chosen mode differs from the device's current ProfileData.BitControl.
                        // Example: the row reads "VBR" while the device reports CBR, so
                        // compression is enabled; the row reads "CBR" and the device reports CBR,
                        // so it is disabled. If the bitrate-control row is absent or unchecked,
                        // this block is skipped and the combo keeps the enabled state set above.
                        if ((_isActivate & EnumVideoSetupActivate.Bitratecontrol) == EnumVideoSetupActivate.Bitratecontrol &&
                            !_device.ProfileData.BitControl.Equals(bitControl))
                        {
                            control.Enabled = true;
                        }
                        else
                        {
                            control.Enabled = false;
                        }
                    }
                }
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.BIT_RATE]))
                {
                    _isActivate |= EnumVideoSetupActivate.Bitrate;
                }
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.BITRATE_CONTROL]))
                {
                    // Checking bitrate control first lets the record-profile row decide whether
                    // this combo stays enabled, then may lock the compression combo.
                    _isActivate |= EnumVideoSetupActivate.Bitratecontrol;

                    // Record Profile = Enabled
                    if (GetCurrentRow(_listViewDictionary[(int)IndexNum.RECORD_PROFILE]) != NO_EXIST_ROW &&
                        ListViewVideoProfile.GetEmbeddedControl(COMBOBOX_COLUMN, GetCurrentRow(_listViewDictionary[(int)IndexNum.RECORD_PROFILE])) != null &&
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[(int)IndexNum.RECORD_PROFILE])].Checked)
                    {
                        // Applies only when the record-profile row exists, has a control and is
                        // checked. A value of "Enable" disables the bitrate-control combo just
                        // enabled at the top of the method; any other value keeps it enabled.
                        if (GetControlItemByRow(_listViewDictionary[(int)IndexNum.RECORD_PROFILE]).Equals("Enable"))
                        {
                            control.Enabled = false;
                        }
                        else
                        {
                            control.Enabled = true;
                        }
                    }


                    // Dependency Applied
                    // Compression && Bitratecontrol == Enable
                    if ((_isActivate & EnumVideoSetupActivate.Compression) == EnumVideoSetupActivate.Compression &&
                        GetControlItemByRow(_listViewDictionary[(int)IndexNum.BITRATE_CONTROL]).Equals("CBR") &&
                        GetCurrentRow(_listViewDictionary[(int)IndexNum.COMPRESION]) != NO_EXIST_ROW &&
                        ListViewVideoProfile.GetEmbeddedControl(COMBOBOX_COLUMN, GetCurrentRow(_listViewDictionary[(int)IndexNum.COMPRESION])) != null)
                    {
                        // Reached only when Compression is active, this row reads "CBR" and the
                        // compression row exists with a control; the compression combo is then
                        // locked. Unchecking bitrate control later unlocks it in the else branch.
                        Control controlCompression = ListViewVideoProfile.GetEmbeddedControl(COMBOBOX_COLUMN, GetCurrentRow(_listViewDictionary[(int)IndexNum.COMPRESION]));
                        if (controlCompression != null)
                        {
                            controlCompression.Enabled = false;
                        }
                    }
                }
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.ENCODING_PRIORITY]))
                {
                    _isActivate |= EnumVideoSetupActivate.EncodignPriority; //EncodingPriority
                }
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.GOPSIZE]))
                {
                    _isActivate |= EnumVideoSetupActivate.GopSize; //GopSize


                    // Checked + Dependency (Framerate == 1 >>> Disabled)
                    if (GetCurrentRow(_listViewDictionary[(int)IndexNum.FRAMERATE]) != NO_EXIST_ROW &&
                        ListViewVideoProfile.GetEmbeddedControl(COMBOBOX_COLUMN, GetCurrentRow(_listViewDictionary[(int)IndexNum.FRAMERATE])) != null && ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[(int)IndexNum.FRAMERATE])].Checked)
                    {
                        // GOP size mirrors the framerate rule from its own side. It is decided
                        // only when the framerate row exists, has a control, is checked and
                        // Framerate is active; otherwise the GOP combo keeps the enabled state set
                        // above.
                        if ((_isActivate & EnumVideoSetupActivate.Framerate) == EnumVideoSetupActivate.Framerate)
                        {
                            // A framerate of "1" disables the GOP size combo; any other value,
                            // e.g. "30", leaves it enabled.
                            if (GetControlItemByRow(_listViewDictionary[(int)IndexNum.FRAMERATE]).Equals("1"))
                            {
                                control.Enabled = false;
                            }
                            else
                            {
                                control.Enabled = true;
                            }
                        }
                    }
                }
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_PROFILE]) &&
                    (_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264Profile) == EnumVideoSetupActivate.H264Profile)
                {
                    // The H264 and H265 profile rows are both titled with the H264_PROFILE entry.
                    // When the device spec carries the H264Profile flag, the H264 bit is set here;
                    // otherwise the next branch sets H265Profile.
                    _isActivate |= EnumVideoSetupActivate.H264Profile; //H264Profile
                }
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_PROFILE]))
                {
                    // Reached for any H264_PROFILE-titled row that failed the spec test above;
                    // this branch itself does not consult the spec's H265Profile flag.
                    _isActivate |= EnumVideoSetupActivate.H265Profile; //H265Profile
                }
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_ENTROPY_CODING]) &&
                    (_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264EntropyCoding) == EnumVideoSetupActivate.H264EntropyCoding)
                {
                    // Entropy coding uses the same shared-title split: the H264 bit when the spec
                    // has H264EntropyCoding, else H265EntropyCoding below.
                    _isActivate |= EnumVideoSetupActivate.H264EntropyCoding; //H264EntropyCoding
                }
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_ENTROPY_CODING]))
                {
                    _isActivate |= EnumVideoSetupActivate.H265EntropyCoding; //H265EntropyCoding
                }
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.VIEW_MODE_TYPE]))
                {
                    _isActivate |= EnumVideoSetupActivate.ViewModeType; //ViewModeType
                }
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.AUDIOINPUT_ENABLE]))
                {
                    _isActivate |= EnumVideoSetupActivate.AudioInputEnable; //AudioInputEnable
                }
                // H264_DYNAMIC_GOV_ENABLE
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_GOV_ENABLE]) &&
                    (_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264DynamicGovEnable) == EnumVideoSetupActivate.H264DynamicGovEnable)
                {
                    // The dynamic GOV enable, GOV size, FPS enable and FPS titles are shared as
                    // well, but here both codec variants are tested against the device spec. A
                    // title whose spec has neither flag falls through every branch and sets
                    // nothing.
                    _isActivate |= EnumVideoSetupActivate.H264DynamicGovEnable;
                }
                // H265_DYNAMIC_GOV_ENABLE
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_GOV_ENABLE]) &&
                    (_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H265DynamicGovEnable) == EnumVideoSetupActivate.H265DynamicGovEnable)
                {
                    // Only reached when the spec lacks H264DynamicGovEnable, so a spec holding
                    // both flags always sets the H264 bit for this title.
                    _isActivate |= EnumVideoSetupActivate.H265DynamicGovEnable;
                }
                // H264_DYNAMIC_GOV_SIZE
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_GOV_SIZE]) &&
                    (_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264DynamicGovSize) == EnumVideoSetupActivate.H264DynamicGovSize)
                {
                    _isActivate |= EnumVideoSetupActivate.H264DynamicGovSize;
                }
                // H265_DYNAMIC_GOV_SIZE
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_GOV_SIZE]) &&
                    (_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H265DynamicGovSize) == EnumVideoSetupActivate.H265DynamicGovSize)
                {
                    // GOV size follows the same H264-first order as the GOV enable pair above.
                    _isActivate |= EnumVideoSetupActivate.H265DynamicGovSize;
                }
                // H264_DYNAMIC_FPS_ENABLE
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_FPS_ENABLE]) &&
                    (_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264DynamicFPSEnable) == EnumVideoSetupActivate.H264DynamicFPSEnable)
                {
                    // The dynamic FPS enable and FPS pairs below follow the same H264-first order.
                    _isActivate |= EnumVideoSetupActivate.H264DynamicFPSEnable;
                }
                // H265_DYNAMIC_FPS_ENABLE
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_FPS_ENABLE]) &&
                    (_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H265DynamicFPSEnable) == EnumVideoSetupActivate.H265DynamicFPSEnable)
                {
                    _isActivate |= EnumVideoSetupActivate.H265DynamicFPSEnable;
                }
                // H264_DYNAMIC_FPS
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_FPS]) &&
                    (_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264DynamicFPS) == EnumVideoSetupActivate.H264DynamicFPS)
                {
                    _isActivate |= EnumVideoSetupActivate.H264DynamicFPS;
                }
                // H265_DYNAMIC_FPS
                else if (currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_FPS]) &&
                    (_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H265DynamicFPS) == EnumVideoSetupActivate.H265DynamicFPS)
                {
                    _isActivate |= EnumVideoSetupActivate.H265DynamicFPS;
                }
            }
            else // 체크가 되지 않은 경우
            {
                // Unchecking disables the row's own control whatever its title, before any bit is
                // cleared.
                control.Enabled = false;

                // Every branch checks that the bit is set before toggling it with XOR; without
                // that guard XOR would set a clear bit. Because the bit test comes first,
                // unchecking a row whose bit is already clear leaves that bit clear instead of
                // setting it.
                if ((_isActivate & EnumVideoSetupActivate.DefaultProfile) == EnumVideoSetupActivate.DefaultProfile && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.DEFAULT_PROFILE]))
                {
                    // For example, _isActivate holding DefaultProfile and Resolution is left with
                    // Resolution alone.
                    _isActivate ^= EnumVideoSetupActivate.DefaultProfile;
                }
                else if ((_isActivate & EnumVideoSetupActivate.EmailFtpProfile) == EnumVideoSetupActivate.EmailFtpProfile && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.EMAIL_FTP_PROFILE]))
                {
                    _isActivate ^= EnumVideoSetupActivate.EmailFtpProfile;
                }
                else if ((_isActivate & EnumVideoSetupActivate.RecordProfile) == EnumVideoSetupActivate.RecordProfile && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.RECORD_PROFILE]))
                {
                    _isActivate ^= EnumVideoSetupActivate.RecordProfile;
                }
                else if ((_isActivate & EnumVideoSetupActivate.Resolution) == EnumVideoSetupActivate.Resolution && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.RESOLUTION]))
                {
                    _isActivate ^= EnumVideoSetupActivate.Resolution;
                }
                else if ((_isActivate & EnumVideoSetupActivate.Framerate) == EnumVideoSetupActivate.Framerate && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.FRAMERATE]))
                {
                    _isActivate ^= EnumVideoSetupActivate.Framerate;

                    // Unchecked + Dependency
                    if ((_isActivate & EnumVideoSetupActivate.GopSize) == EnumVideoSetupActivate.GopSize)
                    {
                        // Unchecking framerate lifts the framerate-1 lock: when GopSize is active,
                        // the GOP size combo is re-enabled regardless of the framerate value.
                        var controlGopsize = ListViewVideoProfile.GetEmbeddedControl(COMBOBOX_COLUMN, GetCurrentRow(_listViewDictionary[(int)IndexNum.GOPSIZE]));
                        if (controlGopsize != null)
                        {
                            controlGopsize.Enabled = true;
                        }
                    }
                }
                else if ((_isActivate & EnumVideoSetupActivate.Compression) == EnumVideoSetupActivate.Compression && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.COMPRESION]))
                {
                    _isActivate ^= EnumVideoSetupActivate.Compression; //Compression
                }
                else if ((_isActivate & EnumVideoSetupActivate.Bitrate) == EnumVideoSetupActivate.Bitrate && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.BIT_RATE]))
                {
                    _isActivate ^= EnumVideoSetupActivate.Bitrate; //Bitrate
                }
                else if ((_isActivate & EnumVideoSetupActivate.Bitratecontrol) == EnumVideoSetupActivate.Bitratecontrol && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.BITRATE_CONTROL]))
                {
                    _isActivate ^= EnumVideoSetupActivate.Bitratecontrol;


                    // Unchecked Case
                    if ((_isActivate & EnumVideoSetupActivate.Compression) == EnumVideoSetupActivate.Compression)
                    {
                        // Likewise, unchecking bitrate control re-enables the compression combo
                        // when Compression is active, undoing the CBR lock set in the checked
                        // branch.
                        var controlCompression = ListViewVideoProfile.GetEmbeddedControl(COMBOBOX_COLUMN, GetCurrentRow(_listViewDictionary[(int)IndexNum.COMPRESION]));
                        if (controlCompression != null)
                        {
                            controlCompression.Enabled = true;
                        }
                    }
                }
                else if ((_isActivate & EnumVideoSetupActivate.EncodignPriority) == EnumVideoSetupActivate.EncodignPriority && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.ENCODING_PRIORITY]))
                {
                    _isActivate ^= EnumVideoSetupActivate.EncodignPriority; //EncodingPriority
                }
                else if ((_isActivate & EnumVideoSetupActivate.GopSize) == EnumVideoSetupActivate.GopSize && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.GOPSIZE]))
                {
                    _isActivate ^= EnumVideoSetupActivate.GopSize; //GopSize
                }
                else if ((_isActivate & EnumVideoSetupActivate.H264Profile) == EnumVideoSetupActivate.H264Profile && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_PROFILE]))
                {
                    // For the shared profile title, the H264 bit is cleared if set, otherwise the
                    // H265 bit; one uncheck clears at most one bit.
                    _isActivate ^= EnumVideoSetupActivate.H264Profile; //H264Profile
                }
                else if ((_isActivate & EnumVideoSetupActivate.H265Profile) == EnumVideoSetupActivate.H265Profile && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_PROFILE]))
                {
                    _isActivate ^= EnumVideoSetupActivate.H265Profile; //H265Profile
                }
                else if ((_isActivate & EnumVideoSetupActivate.H264EntropyCoding) == EnumVideoSetupActivate.H264EntropyCoding && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_ENTROPY_CODING]))
                {
                    _isActivate ^= EnumVideoSetupActivate.H264EntropyCoding; //H264EntropyCoding
                }
                else if ((_isActivate & EnumVideoSetupActivate.H265EntropyCoding) == EnumVideoSetupActivate.H265EntropyCoding && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_ENTROPY_CODING]))
                {
                    _isActivate ^= EnumVideoSetupActivate.H265EntropyCoding; //H265EntropyCoding
                }
                else if ((_isActivate & EnumVideoSetupActivate.ViewModeType) == EnumVideoSetupActivate.ViewModeType && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.VIEW_MODE_TYPE]))
                {
                    _isActivate ^= EnumVideoSetupActivate.ViewModeType; //ViewModeType
                }
                else if ((_isActivate & EnumVideoSetupActivate.AudioInputEnable) == EnumVideoSetupActivate.AudioInputEnable && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.AUDIOINPUT_ENABLE]))
                {
                    _isActivate ^= EnumVideoSetupActivate.AudioInputEnable; //AudioInputEnable
                }
                // H264_DYNAMIC_GOV_ENABLE
                else if ((_isActivate & EnumVideoSetupActivate.H264DynamicGovEnable) == EnumVideoSetupActivate.H264DynamicGovEnable && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_GOV_ENABLE]))
                {
                    // The shared dynamic GOV and FPS titles clear whichever codec bit is set, H264
                    // first, one bit per uncheck.
                    _isActivate ^= EnumVideoSetupActivate.H264DynamicGovEnable;
                }
                // H265_DYNAMIC_GOV_ENABLE
                else if ((_isActivate & EnumVideoSetupActivate.H265DynamicGovEnable) == EnumVideoSetupActivate.H265DynamicGovEnable && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_GOV_ENABLE]))
                {
                    _isActivate ^= EnumVideoSetupActivate.H265DynamicGovEnable;
                }
                // H264_DYNAMIC_GOV_SIZE
                else if ((_isActivate & EnumVideoSetupActivate.H264DynamicGovSize) == EnumVideoSetupActivate.H264DynamicGovSize && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_GOV_SIZE]))
                {
                    _isActivate ^= EnumVideoSetupActivate.H264DynamicGovSize;
                }
                // H265_DYNAMIC_GOV_SIZE
                else if ((_isActivate & EnumVideoSetupActivate.H265DynamicGovSize) == EnumVideoSetupActivate.H265DynamicGovSize && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_GOV_SIZE]))
                {
                    _isActivate ^= EnumVideoSetupActivate.H265DynamicGovSize;
                }
                // H264_DYNAMIC_FPS_ENABLE
                else if ((_isActivate & EnumVideoSetupActivate.H264DynamicFPSEnable) == EnumVideoSetupActivate.H264DynamicFPSEnable && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_FPS_ENABLE]))
                {
                    _isActivate ^= EnumVideoSetupActivate.H264DynamicFPSEnable;
                }
                // H265_DYNAMIC_FPS_ENABLE
                else if ((_isActivate & EnumVideoSetupActivate.H265DynamicFPSEnable) == EnumVideoSetupActivate.H265DynamicFPSEnable && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_FPS_ENABLE]))
                {
                    _isActivate ^= EnumVideoSetupActivate.H265DynamicFPSEnable;
                }
                // H264_DYNAMIC_FPS
                else if ((_isActivate & EnumVideoSetupActivate.H264DynamicFPS) == EnumVideoSetupActivate.H264DynamicFPS && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_FPS]))
                {
                    _isActivate ^= EnumVideoSetupActivate.H264DynamicFPS;
                }
                // H265_DYNAMIC_FPS
                else if ((_isActivate & EnumVideoSetupActivate.H265DynamicFPS) == EnumVideoSetupActivate.H265DynamicFPS && currRowTitle.Equals(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_FPS]))
                {
                    _isActivate ^= EnumVideoSetupActivate.H265DynamicFPS;
                }
            }
        }

        /// <summary>
        /// Rebuilds the video-profile rows from the current _device. It removes existing embedded
        /// controls with their rows, adds rows again through MakeListViewVideoProfile, then assigns
        /// a new image list from SetImageList to the list's SmallImageList.
        /// </summary>
        private void InitListViewVideoProfile()
        {
            // remove CheckBox
            var itemCount = ListViewVideoProfile.Items.Count;

            // itemCount was read before the loop, so the bound stays fixed while rows are removed
            // inside it.
            for (int i = 0; i < itemCount; i++)
            {
                Control comp = ListViewVideoProfile.GetEmbeddedControl(COMBOBOX_COLUMN, i);

                // Each index i that still has an embedded control in COMBOBOX_COLUMN detaches that
                // control and removes the list's current first item; indices without a control
                // remove nothing.
                if (comp != null)
                {
                    ListViewVideoProfile.RemoveEmbeddedControl(comp);
                    ListViewVideoProfile.Items[0].Remove();
                }
            }

            // add CheckBox
            MakeListViewVideoProfile();

            // refresh CheckBox and TextBox
            ListViewVideoProfile.SmallImageList = SetImageList();
        }

        /// <summary>
        /// Adds one row per setting allowed by DeviceVideoSpec.IsActivate, in the fixed order
        /// below, which is also the on-screen order. Each row gets its title from
        /// _listViewDictionary, the spec's values for that setting and the next row index. All rows
        /// use MakeInnerComboBox except bitrate, which uses MakeInnerTextBox. The titles passed
        /// here are what ListView_VideoProfile_ItemChecked and GetCurrentRow later match on.
        /// </summary>
        private void MakeListViewVideoProfile()
        {
            // Pre-incremented at each add, so the first row is 0 and rows stay contiguous whatever
            // settings are skipped. For example, a spec with only DefaultProfile, Resolution and
            // Bitrate yields rows 0, 1 and 2.
            int i = -1; // 컨트롤마다 행 번식을 바꾸기 위한 변수

            // Default Profile
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.DefaultProfile) == EnumVideoSetupActivate.DefaultProfile)
            {
                // The last argument is empty for every combo row except bitrate control.
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.DEFAULT_PROFILE], _device.DeviceVideoSpec.DefaultProfile, ++i, "");
            }


            // Pinpoint profile
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.EmailFtpProfile) == EnumVideoSetupActivate.EmailFtpProfile)
            {
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.EMAIL_FTP_PROFILE], _device.DeviceVideoSpec.EmailFtpProfile, ++i, "");
            }

            // Record Profile
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.RecordProfile) == EnumVideoSetupActivate.RecordProfile)
            {
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.RECORD_PROFILE], _device.DeviceVideoSpec.RecordProfile, ++i, "");
            }

            // Resolution
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.Resolution) == EnumVideoSetupActivate.Resolution)
            {
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.RESOLUTION], _device.DeviceVideoSpec.Resolution, ++i, "");
            }

            // Framerate
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.Framerate) == EnumVideoSetupActivate.Framerate)
            {
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.FRAMERATE], _device.DeviceVideoSpec.Framerate, ++i, "");
            }

            // Compression
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.Compression) == EnumVideoSetupActivate.Compression)
            {
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.COMPRESION], _device.DeviceVideoSpec.Compression, ++i, "");
            }

            // Bitrate
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.Bitrate) == EnumVideoSetupActivate.Bitrate)
            {
                // Bitrate is the one text-box row; its starting text comes from
                // _targetDefaultBitrate rather than from the spec.
                MakeInnerTextBox(_listViewDictionary[(int)IndexNum.BIT_RATE], _targetDefaultBitrate, ++i);
            }

            // BitrateControl
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.Bitratecontrol) == EnumVideoSetupActivate.Bitratecontrol)
            {
                // Passes an empty string when _targetBitrateControl is NONE, otherwise the enum
                // name, e.g. "CBR" for BitrateControl.CBR.
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.BITRATE_CONTROL], _device.DeviceVideoSpec.BitrateControl, ++i, _targetBitrateControl == BitrateControl.NONE ? "" : _targetBitrateControl.ToString());
            }

            // EncodingPriority
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.EncodignPriority) == EnumVideoSetupActivate.EncodignPriority)
            {
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.ENCODING_PRIORITY], _device.DeviceVideoSpec.EncodingPriority, ++i, "");
            }

            // GopSize
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.GopSize) == EnumVideoSetupActivate.GopSize)
            {
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.GOPSIZE], _device.DeviceVideoSpec.GopSize, ++i, "");
            }

            // H264Profile
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264Profile) == EnumVideoSetupActivate.H264Profile && _device.DeviceVideoSpec.H264Profile.Count > 0)
            {
                // From the codec-specific rows on, a row also needs a non-empty value collection,
                // not only the spec flag.
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.H264_PROFILE], _device.DeviceVideoSpec.H264Profile, ++i, "");
            }

            // H265Profile
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H265Profile) == EnumVideoSetupActivate.H265Profile 
                && _device.DeviceVideoSpec.H265Profile.Count > 0)
            {
                // The H265 profile row reuses the H264_PROFILE title, which is why the checked
                // handler separates the two by spec flags.
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.H264_PROFILE], _device.DeviceVideoSpec.H265Profile, ++i, "");
            }

            // H264EntropyCoding
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264EntropyCoding) == EnumVideoSetupActivate.H264EntropyCoding && _device.DeviceVideoSpec.H264EntropyCoding.Count > 0)
            {
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.H264_ENTROPY_CODING], _device.DeviceVideoSpec.H264EntropyCoding, ++i, "");
            }
            // H265EntropyCoding
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H265EntropyCoding) == EnumVideoSetupActivate.H265EntropyCoding && _device.DeviceVideoSpec.H265EntropyCoding.Count > 0)
            {
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.H264_ENTROPY_CODING], _device.DeviceVideoSpec.H265EntropyCoding, ++i, "");
            }
            // ViewModeType
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.ViewModeType) == EnumVideoSetupActivate.ViewModeType && _device.DeviceVideoSpec.ViewModeType.Count > 0)
            {
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.VIEW_MODE_TYPE], _device.DeviceVideoSpec.ViewModeType, ++i, "");
            }

            // AudioInputEnable
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.AudioInputEnable) == EnumVideoSetupActivate.AudioInputEnable && _device.DeviceVideoSpec.AudioIn.Length > 0)
            {
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.AUDIOINPUT_ENABLE], _device.DeviceVideoSpec.AudioIn, ++i, "");
            }

            // Dynamic GOP (H264)
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264DynamicGovEnable) == EnumVideoSetupActivate.H264DynamicGovEnable && !_device.DeviceVideoSpec.H264DynamicGovEnable.Equals(""))
            {
                // One flag adds two rows, the enable row then the size row, so i advances by two;
                // both rows exist or neither does.
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_GOV_ENABLE], _device.DeviceVideoSpec.H264DynamicGovEnable, ++i, "");
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_GOV_SIZE], _device.DeviceVideoSpec.H264DynamicGopSize, ++i, "");
            }

            // Dynamic GOP (H265)
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H265DynamicGovEnable) == EnumVideoSetupActivate.H265DynamicGovEnable && !_device.DeviceVideoSpec.H265DynamicGovEnable.Equals(""))
            {
                // H265 reuses the H264 dynamic GOV titles, as the profile and entropy rows do.
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_GOV_ENABLE], _device.DeviceVideoSpec.H265DynamicGovEnable, ++i, "");
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_GOV_SIZE], _device.DeviceVideoSpec.H265DynamicGopSize, ++i, "");
            }

            // Dynamic FPS (H264)
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264DynamicFPSEnable) == EnumVideoSetupActivate.H264DynamicFPSEnable && !_device.DeviceVideoSpec.H264DynamicFPSEnable.Equals(""))
            {
                // Dynamic FPS follows the same pattern: an enable row then the FPS row under one
                // flag.
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_FPS_ENABLE], _device.DeviceVideoSpec.H264DynamicFPSEnable, ++i, "");
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_FPS], _device.DeviceVideoSpec.H264DynamicFPS, ++i, "");
            }


            // Dynamic FPS (H265)
            if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H265DynamicFPSEnable) == EnumVideoSetupActivate.H265DynamicFPSEnable && !_device.DeviceVideoSpec.H265DynamicFPSEnable.Equals(""))
            {
                // The H265 pair again shares the H264 titles.
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_FPS_ENABLE], _device.DeviceVideoSpec.H265DynamicFPSEnable, ++i, "");
                MakeInnerComboBox(_listViewDictionary[(int)IndexNum.H264_DYNAMIC_FPS], _device.DeviceVideoSpec.H265DynamicFPS, ++i, "");
            }
        }

        // Video Setup Form Resize
        private void VideoSetup_Form_Resize(object sender, EventArgs e)
        {
        }

        private void SplitContainer1Panel1Resize(object sender, EventArgs e)
        {
        }

        private void SplitContainer1Panel2Resize(object sender, EventArgs e)
        {
        }
        #region ListViewDevice CheckBox event
        /// <summary>
        /// Sets allCheckIndex to one of three states from the device list's checked count and shows
        /// it as the header checkbox image. The tests run in order and the first match returns.
        /// </summary>
        private void ListViewDeviceItemChecked(object sender, ItemCheckedEventArgs e)
        {
            var checkedCount = ListViewDevice.CheckedItems.Count; // 체크된 아이템 수
            var totalCount = ListViewDevice.Items.Count; // listview 모든 아이템 수


            // 다중 선택
            if (checkedCount > 0 && checkedCount < totalCount)
            {
                // Partial selection is tested first; e.g. 3 of 5 checked gives HalfChecked.
                allCheckIndex = AllCheckIndex.HalfChecked;
                // ImageIndex takes the enum's numeric value, so the header's images must be
                // ordered to match AllCheckIndex.
                columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);
                return;
            }

            // 모두 체크 안된 경우
            if (checkedCount == 0)
            {
                // Also covers an empty list: 0 checked of 0 lands here rather than in the
                // all-checked case.
                allCheckIndex = AllCheckIndex.AllUnchecked;
                columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);
                return;
            }

            // 전체 체크인 경우
            if (checkedCount == totalCount)
            {
                // For example, 5 of 5 gives AllChecked. Since the checked count can't exceed the
                // item count, this is the only case left after the two tests above.
                allCheckIndex = AllCheckIndex.AllChecked;
                columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);
                return;
            }
        }
        #endregion
    }
}
