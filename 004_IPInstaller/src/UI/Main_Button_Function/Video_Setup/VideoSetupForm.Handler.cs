/*
 * Handles a device's reply to a partial video profile read and shows it in the video profile list
 * view. A call from a non-UI thread is first re-run on the UI thread. An empty reply raises a
 * warning and leaves every row as it was. Otherwise the profile name and the profile and codec
 * combo boxes are refreshed, and two passes run over the list view. The first pass covers each
 * setting whose bit is set in _isActivate: it compares the row's text with the value the device
 * reported and writes Fail or Success into the row's Result cell. The second pass covers each bit
 * set in _device.DeviceVideoSpec.IsActivate and writes the reported value into the row's Current
 * cell; the H.264 and H.265 variants share rows 10, 11 and 14 to 17 of _listViewDictionary.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IP_Installer.Device;
using IP_Installer.Device.IpDevice;
using IP_Installer.userControl;
using IP_Installer.CommonEnum;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using IP_Installer.Common.VideoSetup;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class VideoSetupForm : Form
    {

        /// <summary>
        /// Every branch below touches WinForms controls, so the method works in two steps when it
        /// is called from another thread: the first call only marshals, and the re-entered call
        /// does the work. The method never returns a value; its whole effect is the text it writes
        /// into the list view, the profile name box and the combo boxes.
        /// </summary>
        public void UpdateGetPartialVideoInfo(RemoteDevice device, string resultMessage, object arg)
        {


            // InvokeRequired is true when the calling thread is not the one that created the list
            // view. It is checked on the list view because that control receives almost all of the
            // writes below.
            if (ListViewVideoProfile.InvokeRequired)
            {

                // The delegate wraps this same method, so the marshalled call re-enters it with
                // the same three arguments. On the UI thread InvokeRequired is false, so that
                // second call goes straight to the else branch, and the recursion is only one
                // level deep.
                Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetPartialVideoInfo);
                // Control.Invoke is synchronous, so the worker thread blocks until the whole
                // update below has finished on the UI thread. An exception thrown during the
                // update, such as a FormatException from int.Parse, is rethrown on the worker
                // thread through this call.
                ListViewVideoProfile.Parent.Invoke(callback, device, resultMessage, arg);

            }
            else
            {
                //프로파일 정보를 제대로 가져오지 못했음.
                if (device.ProfileData.Resoultion.Equals("") || resultMessage.Equals("Empty"))
                {
                    // The message box is modal, so the UI thread waits here, and a marshalled
                    // worker waits with it. This branch writes no Result or Current text, so every
                    // row keeps whatever it showed before.
                    MessageBox.Show(MultilingualOperation.GetTransText("Empty Profile."), 
                        MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
                else
                {
                    // On a usable reply, the name box and the two combo-box helpers are refreshed
                    // from the device data first, and only then are the rows compared and filled.
                    TextBoxUserProfileName.Text = device.ProfileData.ProfileName;
                    ChangeUserProfileActivation(ComboBoxProfile);
                    SetComboBoxUserProfileCodecIndex(device);

                    // Result pass. Each block tests one bit with (flags & bit) == bit, so it runs
                    // only when that bit is set. For example, if _isActivate holds only Resolution
                    // | Framerate, only rows 3 and 4 get a Result, and every other row keeps its
                    // earlier Result text.
                    if ((_isActivate & EnumVideoSetupActivate.DefaultProfile) == EnumVideoSetupActivate.DefaultProfile)
                    {
                        // String.Equals is ordinal and case-sensitive, so only the exact text
                        // "Enable" gives true. "enable", "Disable", an empty cell and any other
                        // text all give false.
                        bool updateValue = GetControlItemByRow(_listViewDictionary[0]).Equals("Enable") ? true : false;
                        // The requested flag and the flag the device reported are compared. Row
                        // text "Enable" with IsDefaultProfile false gives Fail, and row text
                        // "Disable" with IsDefaultProfile false gives Success.
                        if (device.ProfileData.IsDefaultProfile.Equals(updateValue) == false)
                        {
                            // GetCurrentRow turns the dictionary entry into an item index, and
                            // SubItems["Result"] finds the subitem by its name key. If no subitem
                            // on that row carries the name "Result", the indexer yields null and
                            // setting Text throws.
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[0])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[0])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }

                    if ((_isActivate & EnumVideoSetupActivate.EmailFtpProfile) == EnumVideoSetupActivate.EmailFtpProfile)
                    {

                        // The e-mail/FTP flag uses row 1 and the same exact "Enable" test as row
                        // 0.
                        bool updateValue = GetControlItemByRow(_listViewDictionary[1]).Equals("Enable") ? true : false;
                        if (device.ProfileData.IsEmailFtpProfile.Equals(updateValue) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[1])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[1])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }

                    }

                    if ((_isActivate & EnumVideoSetupActivate.RecordProfile) == EnumVideoSetupActivate.RecordProfile)
                    {
                        // The record profile flag uses row 2 with the same exact "Enable" test.
                        bool updateValue = GetControlItemByRow(_listViewDictionary[2]).Equals("Enable") ? true : false;
                        if (device.ProfileData.IsRecordProfile.Equals(updateValue) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[2])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[2])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }

                    if ((_isActivate & EnumVideoSetupActivate.Resolution) == EnumVideoSetupActivate.Resolution)
                    {
                        // Resolution is compared as text with no parsing. Any difference in
                        // spelling, case or spacing between the row and the reported value counts
                        // as Fail.
                        string updateValue = GetControlItemByRow(_listViewDictionary[3]);
                        if (device.ProfileData.Resoultion.Equals(updateValue) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[3])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[3])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }

                    if ((_isActivate & EnumVideoSetupActivate.Framerate) == EnumVideoSetupActivate.Framerate)
                    {
                        // int.Parse throws FormatException for text that is not an integer, such
                        // as an empty cell or "30fps", and OverflowException outside the Int32
                        // range. Nothing here catches either exception. Row text "15" becomes 15
                        // and is compared with the reported Framerate.
                        int updateValue = int.Parse(GetControlItemByRow(_listViewDictionary[4]));
                        if (device.ProfileData.Framerate.Equals(updateValue) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[4])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[4])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.Compression) == EnumVideoSetupActivate.Compression)
                    {
                        // The compression text is split on single spaces, and only the first token
                        // is parsed. "50 extra" therefore compares 50 with Compression. Split
                        // always returns at least one element, so First() does not throw, but text
                        // that starts with a space gives an empty first token, and int.Parse then
                        // throws.
                        string[] value = GetControlItemByRow(_listViewDictionary[5]).Split(' ');
                        int updateValue = int.Parse(value.First());
                        if (device.ProfileData.Compression.Equals(updateValue) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[5])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[5])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.Bitrate) == EnumVideoSetupActivate.Bitrate)
                    {
                        // The whole bitrate cell is parsed, so it must hold only an integer.
                        // "2048" becomes 2048, while a unit suffix would make int.Parse throw.
                        int updateValue = int.Parse(GetControlItemByRow(_listViewDictionary[6]));
                        if (device.ProfileData.Bitrate.Equals(updateValue) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[6])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[6])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.Bitratecontrol) == EnumVideoSetupActivate.Bitratecontrol)
                    {
                        // The CBR default is always overwritten below. Only the exact text "CBR"
                        // maps to CBR; every other text, empty included, is checked as VBR.
                        BitrateControl updateValue = BitrateControl.CBR;
                        if ((GetControlItemByRow(_listViewDictionary[7])).Equals("CBR"))
                        {
                            updateValue = BitrateControl.CBR;
                        }
                        else
                        {
                            updateValue = BitrateControl.VBR;
                        }
                        if (device.ProfileData.BitControl.Equals(updateValue) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[7])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[7])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.EncodignPriority) == EnumVideoSetupActivate.EncodignPriority)
                    {
                        // Likewise, only the exact text "Compression" selects
                        // EncodingPriority.Compression. Any other row text is checked as
                        // FrameRate.
                        EncodingPriority updateValue = EncodingPriority.Compression;
                        if ((GetControlItemByRow(_listViewDictionary[8])).Equals("Compression"))
                        {
                            updateValue = EncodingPriority.Compression;
                        }
                        else
                        {
                            updateValue = EncodingPriority.FrameRate;
                        }
                        if (device.ProfileData.EncodingPriority.Equals(updateValue) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[8])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[8])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.GopSize) == EnumVideoSetupActivate.GopSize)
                    {
                        // The GOP size row is parsed like the frame rate row and has the same
                        // integer-only requirement.
                        int updateValue = int.Parse(GetControlItemByRow(_listViewDictionary[9]));
                        if (device.ProfileData.GopSize.Equals(updateValue) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[9])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[9])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H264Profile) == EnumVideoSetupActivate.H264Profile)
                    {
                        // The reported ProfileH264 is compared with the raw row string through
                        // Equals, without going through ConvertH264Profile, so Success needs the
                        // stored value to equal that exact text.
                        if (device.ProfileData.ProfileH264.Equals(GetControlItemByRow(_listViewDictionary[10])) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[10])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[10])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    // The H.265 profile reuses row 10. Because this block comes after the H.264
                    // block, it would overwrite row 10's Result if both bits were set.
                    if ((_isActivate & EnumVideoSetupActivate.H265Profile) == EnumVideoSetupActivate.H265Profile)
                    {
                        if (device.ProfileData.ProfileH265.Equals(GetControlItemByRow(_listViewDictionary[10])) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[10])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[10])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H264EntropyCoding) == EnumVideoSetupActivate.H264EntropyCoding)
                    {
                        // The H.264 entropy coding value is compared with the raw text of row 11
                        // through Equals, the same way as the profile check.
                        if (device.ProfileData.H264EntropyCoding.Equals(GetControlItemByRow(_listViewDictionary[11])) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[11])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[11])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H265EntropyCoding) == EnumVideoSetupActivate.H265EntropyCoding)
                    {
                        // The H.265 entropy coding check also uses row 11 and runs after the H.264
                        // check, so it decides that row's Result when both bits are set.
                        if (device.ProfileData.H265EntropyCoding.Equals(GetControlItemByRow(_listViewDictionary[11])) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[11])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[11])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.ViewModeType) == EnumVideoSetupActivate.ViewModeType)
                    {
                        // The view mode type is compared with the row text through Equals
                        // directly.
                        if (device.ProfileData.ViewModeType.Equals(GetControlItemByRow(_listViewDictionary[12])) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[12])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[12])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.AudioInputEnable) == EnumVideoSetupActivate.AudioInputEnable)
                    {
                        // Here the "Enable" test is done inline: the bool from Equals("Enable") is
                        // compared with IsAudioInputEnable. "Enable" with the flag on gives
                        // Success.
                        if (device.ProfileData.IsAudioInputEnable.Equals(GetControlItemByRow(_listViewDictionary[13]).Equals("Enable")) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[13])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[13])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H264DynamicGovEnable) == EnumVideoSetupActivate.H264DynamicGovEnable)
                    {
                        // The H.264 dynamic GOV switch uses row 14 and the exact "Enable" test.
                        if (device.ProfileData.IsH264DynamicGovEnable.Equals(GetControlItemByRow(_listViewDictionary[14]).Equals("Enable")) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[14])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[14])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H264DynamicGovSize) == EnumVideoSetupActivate.H264DynamicGovSize)
                    {
                        // The dynamic GOV size in row 15 goes through int.Parse, so non-integer
                        // text throws.
                        int updateValue = int.Parse(GetControlItemByRow(_listViewDictionary[15]));
                        if (device.ProfileData.H264DynamicGovSize.Equals(updateValue) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[15])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[15])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H265DynamicGovEnable) == EnumVideoSetupActivate.H265DynamicGovEnable)
                    {
                        // The H.265 dynamic GOV switch reads the same row 14 as H.264 and runs
                        // later, so its outcome is what remains if both bits are set.
                        if (device.ProfileData.IsH265DynamicGovEnable.Equals(GetControlItemByRow(_listViewDictionary[14]).Equals("Enable")) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[14])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[14])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H265DynamicGovSize) == EnumVideoSetupActivate.H265DynamicGovSize)
                    {
                        // The H.265 dynamic GOV size shares row 15 with H.264 and is parsed the
                        // same way.
                        int updateValue = int.Parse(GetControlItemByRow(_listViewDictionary[15]));
                        if (device.ProfileData.H265DynamicGovSize.Equals(updateValue) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[15])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[15])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H264DynamicFPSEnable) == EnumVideoSetupActivate.H264DynamicFPSEnable)
                    {
                        // The dynamic FPS enable row holds "Enable" or "Disable", and only the
                        // exact text "Enable" counts as true.
                        bool updateValue = GetControlItemByRow(_listViewDictionary[16]).Equals("Enable") ? true : false;
                        if (device.ProfileData.IsH264DynamicFPSEnable.Equals(updateValue) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[16])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[16])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H265DynamicFPSEnable) == EnumVideoSetupActivate.H265DynamicFPSEnable)
                    {
                        // The H.265 dynamic FPS switch shares row 16 and runs after the H.264
                        // check.
                        bool updateValue = GetControlItemByRow(_listViewDictionary[16]).Equals("Enable") ? true : false;
                        if (device.ProfileData.IsH265DynamicFPSEnable.Equals(updateValue) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[16])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[16])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H264DynamicFPS) == EnumVideoSetupActivate.H264DynamicFPS)
                    {
                        // The dynamic FPS value in row 17 must be an integer, for example "10"
                        // becomes 10.
                        int updateValue = int.Parse(GetControlItemByRow(_listViewDictionary[17]));
                        if (device.ProfileData.H264DynamicFPS.Equals(updateValue) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[17])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[17])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }
                    if ((_isActivate & EnumVideoSetupActivate.H265DynamicFPS) == EnumVideoSetupActivate.H265DynamicFPS)
                    {
                        // The H.265 dynamic FPS value shares row 17, and its Result replaces the
                        // H.264 one when both bits are set.
                        int updateValue = int.Parse(GetControlItemByRow(_listViewDictionary[17]));
                        if (device.ProfileData.H265DynamicFPS.Equals(updateValue) == false)
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[17])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Fail");
                        }
                        else
                        {
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[17])].SubItems["Result"].Text = MultilingualOperation.GetTransText("Success");
                        }
                    }

                    //INFORMATION

                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.DefaultProfile) == EnumVideoSetupActivate.DefaultProfile)
                    {
                        // Current pass. It is gated by _device.DeviceVideoSpec.IsActivate, not by
                        // _isActivate, and it reads its values from the device parameter. A row
                        // therefore gets a Current value whenever its spec bit is set, whether or
                        // not a Result was checked for it. Booleans are written as plain "Enable"
                        // or "Disable", without GetTransText.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[0])].SubItems["Current"].Text 
                            = device.ProfileData.IsDefaultProfile == true ? "Enable" : "Disable";
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.EmailFtpProfile) == EnumVideoSetupActivate.EmailFtpProfile)
                    {

                        // The e-mail/FTP row's Current cell uses the same Enable/Disable words
                        // that its Result check compares against.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[1])].SubItems["Current"].Text 
                            = device.ProfileData.IsEmailFtpProfile == true ? "Enable" : "Disable";

                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.RecordProfile) == EnumVideoSetupActivate.RecordProfile)
                    {
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[2])].SubItems["Current"].Text 
                            = device.ProfileData.IsRecordProfile == true ? "Enable" : "Disable";

                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.Resolution) == EnumVideoSetupActivate.Resolution)
                    {
                        // The reported resolution is shown through ToString, so the cell shows the
                        // value that the Result check compared as text.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[3])].SubItems["Current"].Text = device.ProfileData.Resoultion.ToString();
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.Framerate) == EnumVideoSetupActivate.Framerate)
                    {
                        // Numeric values such as the frame rate are shown with ToString in the
                        // current culture.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[4])].SubItems["Current"].Text = device.ProfileData.Framerate.ToString();
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.Compression) == EnumVideoSetupActivate.Compression)
                    {
                        // Only the reported number is shown here, although the Result check took
                        // just the first space-separated token of the row text.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[5])].SubItems["Current"].Text = device.ProfileData.Compression.ToString();
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.Bitrate) == EnumVideoSetupActivate.Bitrate)
                    {
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[6])].SubItems["Current"].Text = device.ProfileData.Bitrate.ToString();
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.Bitratecontrol) == EnumVideoSetupActivate.Bitratecontrol)
                    {
                        // The bit rate control value is shown through ToString.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[7])].SubItems["Current"].Text = device.ProfileData.BitControl.ToString();
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.EncodignPriority) == EnumVideoSetupActivate.EncodignPriority)
                    {
                        // The encoding priority is shown through ToString.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[8])].SubItems["Current"].Text = device.ProfileData.EncodingPriority.ToString();
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.GopSize) == EnumVideoSetupActivate.GopSize)
                    {
                        // The GOP size is shown through ToString.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[9])].SubItems["Current"].Text = device.ProfileData.GopSize.ToString();
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264Profile) == EnumVideoSetupActivate.H264Profile)
                    {
                        // The profile is shown through ConvertH264Profile.Convert, while the
                        // Result check above compared the unconverted value.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[10])].SubItems["Current"].Text = ConvertH264Profile.Convert(device.ProfileData.ProfileH264);
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H265Profile) == EnumVideoSetupActivate.H265Profile)
                    {
                        // The H.265 profile writes the same row 10 Current cell. When both spec
                        // bits are set, the H.265 text is what remains.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[10])].SubItems["Current"].Text = ConvertH265Profile.Convert(device.ProfileData.ProfileH265);
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264EntropyCoding) == EnumVideoSetupActivate.H264EntropyCoding)
                    {
                        // The entropy coding is shown through ConvertH264EntropyCoding.Convert.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[11])].SubItems["Current"].Text = ConvertH264EntropyCoding.Convert(device.ProfileData.H264EntropyCoding);
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H265EntropyCoding) == EnumVideoSetupActivate.H265EntropyCoding)
                    {
                        // The H.265 entropy coding shares row 11, so when both spec bits are set
                        // its text replaces the H.264 text.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[11])].SubItems["Current"].Text = ConvertH265EntropyCoding.Convert(device.ProfileData.H265EntropyCoding);
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.ViewModeType) == EnumVideoSetupActivate.ViewModeType)
                    {
                        // The view mode type is shown through ToString.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[12])].SubItems["Current"].Text = device.ProfileData.ViewModeType.ToString();
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.AudioInputEnable) == EnumVideoSetupActivate.AudioInputEnable)
                    {

                        // Even with the spec bit set, the audio input cell is written only when
                        // AudioIn has a nonzero Length. With a length of 0 the cell keeps its
                        // previous text.
                        if(_device.DeviceVideoSpec.AudioIn.Length > 0)
                            ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[13])].SubItems["Current"].Text 
                                = device.ProfileData.IsAudioInputEnable == true ? "Enable" : "Disable";
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264DynamicGovEnable) == EnumVideoSetupActivate.H264DynamicGovEnable)
                    {

                        // The H.264 dynamic GOV switch is shown as Enable or Disable in row 14.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[14])].SubItems["Current"].Text 
                            = device.ProfileData.IsH264DynamicGovEnable == true ? "Enable" : "Disable";

                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264DynamicGovSize) == EnumVideoSetupActivate.H264DynamicGovSize)
                    {
                        // The H.264 dynamic GOV size is shown through ToString in row 15.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[15])].SubItems["Current"].Text 
                            = device.ProfileData.H264DynamicGovSize.ToString();
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H265DynamicGovEnable) == EnumVideoSetupActivate.H265DynamicGovEnable)
                    {
                        // Row 14 is shared with H.264, so this later write decides the shown text
                        // when both bits are set.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[14])].SubItems["Current"].Text 
                            = device.ProfileData.IsH265DynamicGovEnable == true ? "Enable" : "Disable";
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H265DynamicGovSize) == EnumVideoSetupActivate.H265DynamicGovSize)
                    {
                        // The H.265 dynamic GOV size also lands in row 15, after the H.264 value.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[15])].SubItems["Current"].Text 
                            = device.ProfileData.H265DynamicGovSize.ToString();
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264DynamicFPSEnable) == EnumVideoSetupActivate.H264DynamicFPSEnable)
                    {

                        // This cell shows "Enable" or "Disable", the same words its Result check
                        // above compares against.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[16])].SubItems["Current"].Text 
                            = device.ProfileData.IsH264DynamicFPSEnable == true ? "Enable" : "Disable";

                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H264DynamicFPS) == EnumVideoSetupActivate.H264DynamicFPS)
                    {
                        // The H.264 dynamic FPS value is shown through ToString in row 17.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[17])].SubItems["Current"].Text 
                            = device.ProfileData.H264DynamicFPS.ToString();
                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H265DynamicFPSEnable) == EnumVideoSetupActivate.H265DynamicFPSEnable)
                    {

                        // The H.265 dynamic FPS switch also writes row 16, after the H.264 write.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[16])].SubItems["Current"].Text 
                            = device.ProfileData.IsH265DynamicFPSEnable == true ? "Enable" : "Disable";

                    }
                    if ((_device.DeviceVideoSpec.IsActivate & EnumVideoSetupActivate.H265DynamicFPS) == EnumVideoSetupActivate.H265DynamicFPS)
                    {
                        // The last write to row 17. When both dynamic FPS bits are set, the H.265
                        // value is what the Current cell shows.
                        ListViewVideoProfile.Items[GetCurrentRow(_listViewDictionary[17])].SubItems["Current"].Text 
                            = device.ProfileData.H265DynamicFPS.ToString();
                    }
                }

            }
        }

    }
}
