/*
 * Builds a list of setting scripts for one model of video device and saves or loads it through
 * FileScriptEditor. The caller passes MAC addresses, and a chain of SelectedIndexChanged handlers
 * runs from there: model, then device IP, then sensor modes, then capability, then the profile,
 * codec, resolution, frame rate and GOV choices. Device replies come back through callbacks, so
 * most fill methods check InvokeRequired and run themselves again on the UI thread. The shared
 * state is the capability object, the current _device and the script ListView. Each row of that
 * list holds display text, a CGI request and a script type name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;
using System.Threading;

namespace IP_Installer.UI.Main_Menu_Function.ScriptEditor
{
    using Control = System.Windows.Forms.Control;
    using MessageBox = System.Windows.Forms.MessageBox;

    public class ScriptEditorForm : Form
    {
        /// <summary>
        /// Capability reply of the selected device, set by UpdateCallback and null until a
        /// successful reply arrives. The Init methods read its string fields, which hold comma
        /// lists, "a-b" ranges or the literal "false".
        /// </summary>
        Capability capability;
        /// <summary>
        /// MAC addresses given by the caller. The model and device IP lists are both rebuilt by
        /// looking each one up in the device manager.
        /// </summary>
        List<string> _macList;
        /// <summary>
        /// Device picked in the IP combo. ComboBoxDeviceIPSelectedIndexChanged assigns it through
        /// GetDevice's out argument. The profile, codec and query methods read its SupportSunapi,
        /// IsFixedProfile and ProfileNameArray.
        /// </summary>
        RemoteDevice _device;
        private DeviceManagerSingleton _deviceManager = DeviceManagerSingleton.Instance;
        /// <summary>
        /// CGI text of the last row AddListViewItem accepted, compared with the next one to warn
        /// about a repeated setting. Clearing the list leaves it unchanged.
        /// </summary>
        string _prevColumn = "";
        /// <summary>
        /// The model name and device MAC last accepted. SelectPrevModelName and SelectPrevDeviceIP
        /// use them to put the combos back when the user refuses to clear the script list.
        /// </summary>
        string _prevModelName = "";
        string _prevDeviceMac = "";
        /// <summary>
        /// Fonts, texts and layout are set before any data arrives. Setting the model combo's first
        /// index inside AddComboBoxModelName raises ComboBoxModelNameSelectedIndexChanged, which
        /// starts the device and capability chain. The wait cursor set here is reset by
        /// UpdateCallback. An exception only shows its message, and the form stays open with
        /// whatever was filled.
        /// </summary>
        public ScriptEditorForm(List<string> macList)
        {
            InitializeComponent();
            ChangeDpiFont();
            TranslateFormLanguage();
            ScriptEditorForm_Resize(null, null);
            try
            {
                ChangeWaitCursor();
                _macList = macList;
                AddComboBoxModelName();
                InitComboBoxDwellTime();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void ChangeDpiFont()
        {
            SetDpiControlsFont(Controls);
        }

        public void SetDpiControlsFont(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                // Each control gets Segoe UI at 8.25 points times 96 / DpiX, so it stays 8.25 at
                // 96 DPI and becomes 6.6 at 120 DPI. With AutoScaleMode None this keeps text
                // inside the fixed pixel layout. Style, unit and charset come from the form's own
                // font, and the recursion reaches controls nested in panels and group boxes.
                c.Font = new System.Drawing.Font("Segoe UI", 8.25f * 96f / CreateGraphics().DpiX, Font.Style, Font.Unit, Font.GdiCharSet, Font.GdiVerticalFont);
                if (c.HasChildren)
                {
                    SetDpiControlsFont(c.Controls);
                }
            }
        }
        /// <summary>
        /// Dwell times are in seconds, the unit shown by labelSec. The chosen value ends up in an
        /// EstimateProfile row such as "3,60", and index 0 preselects 30.
        /// </summary>
        private void InitComboBoxDwellTime()
        {
            foreach (string dwellTime in new string[] { "30", "60", "120", "180", "300" })
            {
                comboBoxDwellTime.Items.Add(dwellTime);
            }
            comboBoxDwellTime.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds each distinct model name of the devices that are found for the video setup form,
        /// are logged in and use the DeviceIpcam2 protocol. modelNameList only guards against
        /// duplicates; the combo receives the same names.
        /// </summary>
        private void AddComboBoxModelName()
        {
            if (comboBoxModelName.InvokeRequired)
            {
                DelegateCallbackNoArguments closeCallback = new DelegateCallbackNoArguments(AddComboBoxModelName);
                comboBoxModelName.Parent.Invoke(closeCallback);
                return;
            }
            List<string> modelNameList = new List<string>();
            RemoteDevice device;
            foreach (string mac in _macList)
            {
                if (_deviceManager.GetDevice(mac, out device, CommonEnum.FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success
                    && device.LoginStatus.Equals(DeviceLoginStatus.Ok) && !modelNameList.Contains(device.DeviceName)
                    && device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2))
                {
                    modelNameList.Add(device.DeviceName);
                    comboBoxModelName.Items.Add(device.DeviceName);
                }
            }
            if (modelNameList.Count > 0)
            {
                // Selecting index 0 raises ComboBoxModelNameSelectedIndexChanged, which fills the
                // device IP combo. With no matching device nothing else loads.
                comboBoxModelName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Turns off the profile editing controls while a new device's capability is being fetched.
        /// UpdateCallback and the Init methods turn each one on again as its data arrives, and the
        /// file and script buttons are not touched here.
        /// </summary>
        private void DisabelControl()
        {
            comboBoxCodec.Enabled = textBoxName.Enabled = comboBoxVideoProfile.Enabled = comboBoxMegaSelect.Enabled = false;
            textBoxBitrate.Enabled = comboBoxCompression.Enabled = comboBoxFramerate.Enabled = comboBoxResolution.Enabled = false;
            comboBoxBitrateControl.Enabled = comboBoxGop.Enabled = false;
            comboBoxSensorMode.Enabled = false;
            comboBoxEstimateProfileNumber.Enabled = false;
        }

        /// <summary>
        /// Last step of the device chain; GetCapability passes it to RemoteDevice.GetCapability. On
        /// "Success", param is taken as a Capability. A different type leaves capability null,
        /// skips the combo fills and still enables the buttons. Any other result disables the file
        /// and script buttons and shows the message. Exceptions are only written to the trace.
        /// </summary>
        public void UpdateCallback(RemoteDevice device, string result, object param)
        {
            try
            {
                if (result.Equals("Success"))
                {
                    capability = param as Capability;                    
                    if (capability != null)
                    {
                        InitComboBoxCompression();
                        InitComboBoxMegaSelect();
                        // DisabelControl has turned the mega combo off, and InitComboBoxMegaSelect
                        // turns it on only for multi-mega devices. In that case its
                        // SelectedIndexChanged handler loads the profiles, so profile and
                        // resolution are filled here only when it stayed off.
                        if (!comboBoxMegaSelect.Enabled)
                        {
                            InitComboBoxVideoProfile();
                            InitComboBoxResolution();
                        }
                    }
                    EnabelControl(true);
                }
                else
                {
                    EnabelControl(false);
                    MessageBox.Show(result.ToString());
                }
                ChangeDefaultCursor();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Sets the four buttons together. Each InvokeRequired check runs the method again on that
        /// button's parent thread with the same flag. Once it is on the UI thread no check fires
        /// and the single assignment runs.
        /// </summary>
        private void EnabelControl(bool bEnable)
        {
            if (buttonSaveFile.InvokeRequired)
            {
                DelegateCallbackBool closeCallback = new DelegateCallbackBool(EnabelControl);
                buttonSaveFile.Parent.Invoke(closeCallback, new object[] { bEnable });
                return;
            }
            if (buttonOpenFile.InvokeRequired)
            {
                DelegateCallbackBool closeCallback = new DelegateCallbackBool(EnabelControl);
                buttonOpenFile.Parent.Invoke(closeCallback, new object[] { bEnable });
                return;
            }
            if (buttonEstimateBitrate.InvokeRequired)
            {
                DelegateCallbackBool closeCallback = new DelegateCallbackBool(EnabelControl);
                buttonEstimateBitrate.Parent.Invoke(closeCallback, new object[] { bEnable });
                return;
            }
            if (buttonAddScript.InvokeRequired)
            {
                DelegateCallbackBool closeCallback = new DelegateCallbackBool(EnabelControl);
                buttonAddScript.Parent.Invoke(closeCallback, new object[] { bEnable });
                return;
            }
            buttonSaveFile.Enabled = buttonOpenFile.Enabled = buttonEstimateBitrate.Enabled = buttonAddScript.Enabled = bEnable;          
        }

        /// <summary>
        /// ThreadStart serves only as a parameterless delegate type for Invoke, which runs this
        /// same method again on the form's thread.
        /// </summary>
        private void ChangeWaitCursor()
        {
            if (InvokeRequired)
            {
                Invoke(new ThreadStart(ChangeWaitCursor), null);
            }
            else
            {
                Cursor = Cursors.WaitCursor;
            }
        }

        private void ChangeDefaultCursor()
        {
            if (InvokeRequired)
            {
                Invoke(new ThreadStart(ChangeDefaultCursor), null);
            }
            else
            {
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Only MJPEG may be an Email/FTP profile, so the box is enabled for that codec alone. Its
        /// checked state is kept here; ComboBoxVideoProfileSelectedIndexChanged clears it.
        /// </summary>
        private void InitCheckBoxEventProfile()
        {
            if (checkBoxEmailFtpProfile.InvokeRequired)
            {
                DelegateCallbackNoArguments closeCallback = new DelegateCallbackNoArguments(InitCheckBoxEventProfile);
                checkBoxEmailFtpProfile.Parent.Invoke(closeCallback);
                return;
            }
            if (comboBoxCodec.SelectedItem != null && comboBoxCodec.SelectedItem.ToString().Equals("MJPEG"))
            {
                checkBoxEmailFtpProfile.Enabled = true;
            }
            else
            {
                checkBoxEmailFtpProfile.Enabled = false;               
            }
        }

        /// <summary>
        /// Fills the mega choices only when all three mega resolution fields exist, the capability
        /// is for the selected model, and neither the 2 Mega list nor at least one of the 3 or 5
        /// Mega lists is "false". Each field that is neither empty nor "false" adds its item, so a
        /// device with 2 and 5 only offers "2 Mega" and "5 Mega".
        /// </summary>
        private void InitComboBoxMegaSelect()
        {
            if (comboBoxMegaSelect.InvokeRequired)
            {
                DelegateCallbackNoArguments closeCallback = new DelegateCallbackNoArguments(InitComboBoxMegaSelect);
                comboBoxMegaSelect.Parent.Invoke(closeCallback);
                return;
            }
            comboBoxMegaSelect.Items.Clear();
            if (capability.StrVideoResolution2Mega == null
                || capability.StrVideoResolution3Mega == null
                || capability.StrVideoResolution5Mega == null)
            {
                return;
            }
            if (comboBoxModelName.SelectedItem != null && capability.StrModelName.Equals(comboBoxModelName.SelectedItem.ToString()))
            {
                if (!capability.StrVideoResolution2Mega.Equals("false") && !capability.StrVideoResolution3Mega.Equals("false")
                    || !capability.StrVideoResolution2Mega.Equals("false") && !capability.StrVideoResolution5Mega.Equals("false"))
                {
                    string[] megaStr = new string[] { "2 Mega", "3 Mega", "5 Mega" };
                    if (!capability.StrVideoResolution2Mega.Equals("") && !capability.StrVideoResolution2Mega.Equals("false"))
                    {
                        comboBoxMegaSelect.Items.Add(megaStr[0]);
                    }
                    if (!capability.StrVideoResolution3Mega.Equals("") && !capability.StrVideoResolution3Mega.Equals("false"))
                    {
                        comboBoxMegaSelect.Items.Add(megaStr[1]);
                    }
                    if (!capability.StrVideoResolution5Mega.Equals("") && !capability.StrVideoResolution5Mega.Equals("false"))
                    {
                        comboBoxMegaSelect.Items.Add(megaStr[2]);
                    }
                    comboBoxMegaSelect.Enabled = true;
                    // If the current resolution list equals the 2 Mega list, the first item is
                    // chosen, otherwise the second. After the Clear above this changes the index
                    // from -1, so ComboBoxMegaSelectSelectedIndexChanged runs.
                    if (capability.StrVideoResolution.Equals(capability.StrVideoResolution2Mega))
                    {
                        comboBoxMegaSelect.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBoxMegaSelect.SelectedIndex = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the allowed bitrate range for the current codec, bitrate control, resolution and
        /// record flag as "(range)" in labelBitrateRange. The text box keeps what the user typed.
        /// Branch order matters: MJPEG is tested before CBR, then H.264 and H.265. Anything else,
        /// including no codec selected, takes the MPEG4 fields.
        /// </summary>
        private void InitBitrate()
        {
            if (textBoxBitrate.InvokeRequired)
            {
                DelegateCallbackNoArguments closeCallback = new DelegateCallbackNoArguments(InitBitrate);
                textBoxBitrate.Parent.Invoke(closeCallback);
                return;
            }
            if (labelBitrateRange.InvokeRequired)
            {
                DelegateCallbackNoArguments closeCallback = new DelegateCallbackNoArguments(InitBitrate);
                labelBitrateRange.Parent.Invoke(closeCallback);
                return;
            }
            textBoxBitrate.Enabled = true;
            labelBitrateRange.Enabled = true;
            string str = "";
            if (comboBoxCodec.SelectedItem != null && comboBoxCodec.SelectedItem.ToString().Equals("MJPEG"))
            {
                if (checkBoxRecordProfile.Checked)
                {
                    str = capability.StrVideoVbrMaximumBitrateMjpegRecordProfile;
                }
                else
                {
                    str = capability.StrVideoVbrMaximumBitrateMjpeg;
                }
            }
            else if (comboBoxBitrateControl.SelectedItem != null && comboBoxBitrateControl.SelectedItem.ToString().Equals("CBR"))
            {
                // Under CBR the range depends on the resolution. Each entry is "resolution:range",
                // and the first one whose left part equals the selected resolution text wins: an
                // entry "A:100-200" with A selected gives "(100-200)". Entries without exactly one
                // colon are skipped, and no match leaves "()".
                List<string> arrTargetBitrate;
                if (checkBoxRecordProfile.Checked)
                {
                    arrTargetBitrate = capability.StrVideoTargetBitrateRecordProfile;
                }
                else
                {
                    arrTargetBitrate = capability.StrVideoTargetBitrate;
                }
                foreach (string target in arrTargetBitrate)
                {
                    string[] arrTarget = Regex.Split(target, ":");
                    if (arrTarget.Length == 2)
                    {
                        if (comboBoxResolution.SelectedItem != null && arrTarget[0].Equals(comboBoxResolution.SelectedItem.ToString()))
                        {
                            str = arrTarget[1];
                            break;
                        }
                    }
                }
            }
            else if (comboBoxCodec.SelectedItem != null && comboBoxCodec.SelectedItem.ToString().Equals("H.264"))
            {
                if (checkBoxRecordProfile.Checked)
                {
                    str = capability.StrVideoVbrMaximumBitrateH264RecordProfile;
                }
                else
                {
                    str = capability.StrVideoVbrMaximumBitrateH264;
                }
            }
            else if (comboBoxCodec.SelectedItem != null && comboBoxCodec.SelectedItem.ToString().Equals("H.265"))
            {
                if (checkBoxRecordProfile.Checked)
                {
                    str = capability.StrVideoVbrMaximumBitrateH265RecordProfile;
                }
                else
                {
                    str = capability.StrVideoVbrMaximumBitrateH265;
                }
            }
            else
            {
                if (checkBoxRecordProfile.Checked)
                {
                    str = capability.StrVideoVbrMaximumBitrateMpeg4RecordProfile;
                }
                else
                {
                    str = capability.StrVideoVbrMaximumBitrateMpeg4;
                }
            }
            labelBitrateRange.Text = "(" + str + ")";
        }

        /// <summary>
        /// MJPEG has no bitrate control, so the combo is disabled for it and when no codec is
        /// selected. Otherwise VBR and CBR are offered with VBR preselected, which raises
        /// ComboBoxBitrateControlSelectedIndexChanged and refreshes the bitrate range.
        /// </summary>
        private void InitComboBoxBitrateControl()
        {
            if (comboBoxBitrateControl.InvokeRequired)
            {
                DelegateCallbackNoArguments closeCallback = new DelegateCallbackNoArguments(InitComboBoxBitrateControl);
                comboBoxBitrateControl.Parent.Invoke(closeCallback);
                return;
            }
            comboBoxBitrateControl.Items.Clear();
            if (comboBoxCodec.SelectedItem != null && !comboBoxCodec.SelectedItem.ToString().Equals("MJPEG"))
            {
                comboBoxBitrateControl.Enabled = true;
                comboBoxBitrateControl.Items.Add("VBR");
                comboBoxBitrateControl.Items.Add("CBR");
                comboBoxBitrateControl.SelectedIndex = 0;
            }
            else
            {
                comboBoxBitrateControl.Enabled = false;
            }
        }

        /// <summary>
        /// Highest GOV the device allows. Without mega mode StrVideoGop is a comma list and its
        /// last entry counts, so a list ending in 120 gives 120. In mega mode the chosen mega's
        /// field is a range and its upper end counts, so "1-60" gives 60. An unparsable last part
        /// gives 0, because TryParse sets result to 0.
        /// </summary>
        private int GetDeviceMaxGov()
        {
            int result;
            string[] str;
            if (!comboBoxMegaSelect.Enabled)
            {
                str = Regex.Split(capability.StrVideoGop, ",");
            }
            else
            {
                string govString;
                if (comboBoxMegaSelect.SelectedItem != null && comboBoxMegaSelect.SelectedItem.ToString().Equals("2 Mega"))
                {
                    govString = capability.StrVideoGop2Mega;
                }
                else if (comboBoxMegaSelect.SelectedItem != null && comboBoxMegaSelect.SelectedItem.ToString().Equals("5 Mega"))
                {
                    govString = capability.StrVideoGop5Mega;
                }
                else
                {
                    govString = capability.StrVideoGop3Mega;
                }
                str = Regex.Split(govString, "-");
            }
            int.TryParse(str.Last(), out result);
            return result;
        }

        /// <summary>
        /// GOV ceiling for the chosen frame rate. A frame rate of 1 gives 1. A record profile gives
        /// half the frame rate, rounded by decimal Math.Round to even on ties, so 15 gives 8 and 5
        /// gives 2. Otherwise the limit is the smaller of the device maximum and eight times the
        /// frame rate: with a device maximum of 120, 10 fps gives 80 and 30 fps gives 120. A
        /// missing or unparsable frame rate gives 0.
        /// </summary>
        private int GetCurrentMaxGov()
        {
            decimal maxGov;
            maxGov = 0;
            decimal iCurrentFrameRate;
            iCurrentFrameRate = 0;
            if (comboBoxFramerate.SelectedItem != null && decimal.TryParse(comboBoxFramerate.SelectedItem.ToString(), out iCurrentFrameRate))
            {
                int deviceMaxGov = GetDeviceMaxGov();
                if (Convert.ToDecimal(1.0).Equals(iCurrentFrameRate))
                {
                    maxGov = 1;
                }
                else
                {
                    if (checkBoxRecordProfile.Checked)
                    {
                        maxGov = Math.Round(iCurrentFrameRate / Convert.ToDecimal(2.0));
                    }
                    else
                    {
                        if (deviceMaxGov > (iCurrentFrameRate * Convert.ToDecimal(8.0)))
                        {
                            maxGov = (iCurrentFrameRate * Convert.ToDecimal(8.0));
                        }
                        else
                        {
                            maxGov = deviceMaxGov;
                        }
                    }
                }
            }
            return Convert.ToInt32(maxGov);
        }
        /// <summary>
        /// Lists GOV choices for codecs other than MJPEG. A record profile gets only its single
        /// value; other profiles get 1 up to the ceiling, with "(1-n)" shown unless the ceiling is
        /// 1. A ceiling of 0 adds no items. MJPEG or no codec disables the combo, leaving it and
        /// the range label empty.
        /// </summary>
        private void InitComboBoxGop()
        {
            if (comboBoxGop.InvokeRequired)
            {
                DelegateCallbackNoArguments closeCallback = new DelegateCallbackNoArguments(InitComboBoxGop);
                comboBoxGop.Parent.Invoke(closeCallback);
                return;
            }
            comboBoxGop.Items.Clear();
            labelGOPRange.Text = "";
            if (comboBoxCodec.SelectedItem != null && !comboBoxCodec.SelectedItem.ToString().Equals("MJPEG"))
            {
                int maxGov = GetCurrentMaxGov();
                if (checkBoxRecordProfile.Checked)
                {
                    comboBoxGop.Items.Add(maxGov.ToString());
                }
                else
                {
                    for (int i = 0; i < maxGov; i++)
                    {
                        comboBoxGop.Items.Add((i + 1).ToString());
                    }
                    if (maxGov != 1) 
                    {
                        labelGOPRange.Text = "(1-" + maxGov.ToString() + ")";
                    }
                }
                comboBoxGop.Enabled = true;
                    
                // Frame-rate index 0, or a record profile, selects the first item. Any other index k
                // selects item 2k+1, which is GOV 2k+2, so frame-rate index 3 selects GOV 8. That
                // index must exist among the items added above.
                if (comboBoxFramerate.SelectedIndex == 0 || checkBoxRecordProfile.Checked)
                {
                    comboBoxGop.SelectedIndex = 0;
                }
                else
                {
                    comboBoxGop.SelectedIndex = (comboBoxFramerate.SelectedIndex * 2) + 1;
                }
            }
            else
            {
                comboBoxGop.Enabled = false;
            }
        }

        /// <summary>
        /// Expands an "a-b" range into each whole number as text, so "1-5" gives
        /// "1","2","3","4","5". Anything that is not two integers around one hyphen, such as
        /// "1,5,10" or an empty string, gives null. InitComboBoxFramerate treats null as no items.
        /// </summary>
        private static string[] GetComboBoxDataList(string str)
        {
            string[] comboList;
            string[] str2 = Regex.Split(str, "-");
            int iStart, iEnd;
            if (str2.Length == 2 && int.TryParse(str2[0], out iStart) && int.TryParse(str2[1], out iEnd))
            {
                int length = (iEnd - iStart) + 1;
                comboList = new string[length];
                for (int i = 0; i < length; i++)
                {
                    comboList[i] = (i + iStart).ToString();
                }
            }
            else
            {
                comboList = null;
            }
            return comboList;
        }

        /// <summary>
        /// StrVideoCompression is either "false", which disables the combo, or a comma list whose
        /// entries become the choices, with the first one selected.
        /// </summary>
        private void InitComboBoxCompression()
        {
            if (comboBoxCompression.InvokeRequired)
            {
                DelegateCallbackNoArguments closeCallback = new DelegateCallbackNoArguments(InitComboBoxCompression);
                comboBoxCompression.Parent.Invoke(closeCallback);
                return;
            }
            comboBoxCompression.Items.Clear();
            if (capability.StrVideoCompression.Equals("false"))
            {
                comboBoxCompression.Enabled = false;
            }
            else
            {
                string[] compressionList = Regex.Split(capability.StrVideoCompression, ",");
                foreach (string compression in compressionList)
                {
                    comboBoxCompression.Items.Add(compression);
                }
                comboBoxCompression.Enabled = true;
                if (comboBoxCompression.Items.Count > 0)
                {
                    comboBoxCompression.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// A frame rate field holds either one range for every resolution or a comma list with one
        /// range per resolution, in the resolution combo's order. A single entry is returned whole.
        /// Otherwise the entry at the selected resolution's index is taken, so "1-30,1-15" with the
        /// second resolution selected gives "1-15".
        /// </summary>
        private string GetCurrentFrameRate(string frameRateList)
        {
            string[] str = Regex.Split(frameRateList, ",");
            string frameRate;
            if (str.Length == 1)
            {
                frameRate = frameRateList;
            }
            else
            {
                frameRate = str[comboBoxResolution.SelectedIndex];
            }
            return frameRate;
        }

        /// <summary>
        /// Picks where the frame rates come from. An Email/FTP profile uses the event profile
        /// range, and a visible mega choice uses that mega's range. Otherwise the full resolution
        /// list is compared with each mega list. Only the final fallback adds the split
        /// StrVideoFramerate entries directly; the other cases expand a range. Exceptions go to the
        /// console, and the combo keeps whatever it had reached.
        /// </summary>
        private void InitComboBoxFramerate()
        {
            if (comboBoxFramerate.InvokeRequired)
            {
                DelegateCallbackNoArguments closeCallback = new DelegateCallbackNoArguments(InitComboBoxFramerate);
                comboBoxFramerate.Parent.Invoke(closeCallback);
                return;
            }
            try
            {
                comboBoxFramerate.Items.Clear();
                string[] comboList;
                if (checkBoxEmailFtpProfile.Checked)
                {
                    comboList = GetComboBoxDataList(capability.StrVideoFramerateEventProfile);
                }
                else if (comboBoxMegaSelect.Enabled)
                {
                    string framerateStr = "";
                    if (comboBoxMegaSelect.SelectedItem != null && comboBoxMegaSelect.SelectedItem.ToString().Equals("2 Mega"))
                    {
                        framerateStr = GetListFrameRate2Mega();
                    }
                    else if (comboBoxMegaSelect.SelectedItem != null && comboBoxMegaSelect.SelectedItem.ToString().Equals("5 Mega"))
                    {
                        framerateStr = GetListFrameRate5Mega();
                    }
                    else
                    {
                        framerateStr = GetListFrameRate3Mega();
                    }
                    comboList = GetComboBoxDataList(framerateStr);
                }
                else
                {
                    // Returns with the combo empty when no capability reply has arrived yet, as
                    // when the sensor mode selection comes before the first reply.
                    if (capability == null) return;
                    if (capability.StrVideoResolution.Equals(capability.StrVideoResolution2Mega))
                    {
                        comboList = GetComboBoxDataList(GetListFrameRate2Mega());
                    }
                    else if (capability.StrVideoResolution.Equals(capability.StrVideoResolution3Mega))
                    {
                        comboList = GetComboBoxDataList(GetListFrameRate3Mega());
                    }
                    else if (capability.StrVideoResolution.Equals(capability.StrVideoResolution5Mega))
                    {
                        comboList = GetComboBoxDataList(GetListFrameRate5Mega());
                    }
                    else
                    {
                        comboList = Regex.Split(capability.StrVideoFramerate, ",");
                    }
                }
                if (comboList != null && comboList.Length > 0)
                {
                    // Every added item sets index 0 again. The first of these changes the index
                    // from -1 and raises ComboBoxFramerateSelectedIndexChanged, which rebuilds the
                    // GOV list for the first frame rate.
                    foreach (string combo in comboList)
                    {
                        comboBoxFramerate.Items.Add(combo);
                        if (comboBoxFramerate.Items.Count > 0)
                        {
                            comboBoxFramerate.SelectedIndex = 0;
                        }
                        comboBoxFramerate.Enabled = true;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Returns the frame rate range for the chosen codec at 2 Mega, skipping each codec field
        /// that is absent. With no usable field it builds a range from the first and last entries
        /// of StrVideoFramerate, so "1,5,10,30" gives "1-30". MPEG4 reads the shared MPEG4 field
        /// rather than a 2 Mega one.
        /// </summary>
        private string GetListFrameRate2Mega()
        {
            string rateString = "";
            if (capability.StrVideoFramerateMjpeg2Mega != null &&
                comboBoxCodec.SelectedItem != null && comboBoxCodec.SelectedItem.ToString().Equals("MJPEG"))
            {
                rateString = GetCurrentFrameRate(capability.StrVideoFramerateMjpeg2Mega);
            }
            else if (capability.StrVideoFramerateH2642Mega != null &&
                comboBoxCodec.SelectedItem != null && comboBoxCodec.SelectedItem.ToString().Equals("H.264"))
            {
                rateString = GetCurrentFrameRate(capability.StrVideoFramerateH2642Mega);
            }
            else if (capability.StrVideoFramerateH2652Mega != null &&
                comboBoxCodec.SelectedItem != null && comboBoxCodec.SelectedItem.ToString().Equals("H.265"))
            {
                rateString = GetCurrentFrameRate(capability.StrVideoFramerateH2652Mega);
            }
            else if (capability.StrVideoFramerateMpeg4 != null &&
                comboBoxCodec.SelectedItem != null && comboBoxCodec.SelectedItem.ToString().Equals("MPEG4"))
            {
                rateString = GetCurrentFrameRate(capability.StrVideoFramerateMpeg4);
            }
            else
            {
                string[] rateList = capability.StrVideoFramerate.Split(',');
                if (rateList.Length > 0)
                {
                    rateString = rateList[0] + "-" + rateList[rateList.Length - 1] + "";
                }
            }
            return rateString;
        }

        /// <summary>
        /// Chooses the 3 Mega field for MJPEG, H.264 or H.265. Any other codec, or no codec, reads
        /// the MPEG4 field. The result goes through GetCurrentFrameRate, so it depends on the
        /// selected resolution.
        /// </summary>
        private string GetListFrameRate3Mega()
        {
            string rateString;
            if (comboBoxCodec.SelectedItem != null && comboBoxCodec.SelectedItem.ToString().Equals("MJPEG"))
            {
                rateString = GetCurrentFrameRate(capability.StrVideoFramerateMjpeg3Mega);
            }
            else if (comboBoxCodec.SelectedItem != null && comboBoxCodec.SelectedItem.ToString().Equals("H.264"))
            {
                rateString = GetCurrentFrameRate(capability.StrVideoFramerateH2643Mega);
            }
            else if (comboBoxCodec.SelectedItem != null && comboBoxCodec.SelectedItem.ToString().Equals("H.265"))
            {
                rateString = GetCurrentFrameRate(capability.StrVideoFramerateH2653Mega);
            }
            else
            {
                rateString = GetCurrentFrameRate(capability.StrVideoFramerateMpeg4);
            }
            return rateString;
        }

        /// <summary>
        /// Mirrors GetListFrameRate3Mega with the 5 Mega fields.
        /// </summary>
        private string GetListFrameRate5Mega()
        {
            string rateString;
            if (comboBoxCodec.SelectedItem != null && comboBoxCodec.SelectedItem.ToString().Equals("MJPEG"))
            {
                rateString = GetCurrentFrameRate(capability.StrVideoFramerateMjpeg5Mega);
            }
            else if (comboBoxCodec.SelectedItem != null && comboBoxCodec.SelectedItem.ToString().Equals("H.264"))
            {
                rateString = GetCurrentFrameRate(capability.StrVideoFramerateH2645Mega);
            }
            else if (comboBoxCodec.SelectedItem != null && comboBoxCodec.SelectedItem.ToString().Equals("H.265"))
            {
                rateString = GetCurrentFrameRate(capability.StrVideoFramerateH2655Mega);
            }
            else
            {
                rateString = GetCurrentFrameRate(capability.StrVideoFramerateMpeg4);
            }
            return rateString;
        }

        /// <summary>
        /// Resolutions come from the chosen mega's list when the mega combo is enabled, otherwise
        /// from StrVideoResolution; both are comma separated. Selecting the first one raises
        /// ComboBoxResolutionSelectedIndexChanged, which refreshes the bitrate range and frame
        /// rates. Their per-resolution lists are indexed in this combo's order.
        /// </summary>
        private void InitComboBoxResolution()
        {
            if (comboBoxResolution.InvokeRequired)
            {
                DelegateCallbackNoArguments closeCallback = new DelegateCallbackNoArguments(InitComboBoxResolution);
                comboBoxResolution.Parent.Invoke(closeCallback);
                return;
            }
            comboBoxResolution.Items.Clear();
            string[] videoResolution;
            if (comboBoxMegaSelect.Enabled)
            {
                string resolutionStr;
                if (comboBoxMegaSelect.SelectedItem != null && comboBoxMegaSelect.SelectedItem.ToString().Equals("2 Mega"))
                {
                    resolutionStr = capability.StrVideoResolution2Mega;
                }
                else if (comboBoxMegaSelect.SelectedItem != null && comboBoxMegaSelect.SelectedItem.ToString().Equals("5 Mega"))
                {
                    resolutionStr = capability.StrVideoResolution5Mega;
                }
                else
                {
                    resolutionStr = capability.StrVideoResolution3Mega;
                }
                videoResolution = Regex.Split(resolutionStr, ",");
            }
            else
            {
                videoResolution = Regex.Split(capability.StrVideoResolution, ",");
            }
            foreach (string resolution in videoResolution)
            {
                comboBoxResolution.Items.Add(resolution);
            }
            comboBoxResolution.Enabled = true;
            if (comboBoxResolution.Items.Count > 0)
            {
                comboBoxResolution.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// SUNAPI devices are asked for their profile names asynchronously, and
        /// UpdateProfileComboBox fills both profile combos when the reply comes. Other devices get
        /// StrVideoNumProfile entries labelled from the encoding list. A count that is not a number
        /// leaves the combos unchanged.
        /// </summary>
        private void InitComboBoxVideoProfile()
        {
            int iChannelProfile;
            string[] videoProfile = Regex.Split(capability.StrVideoEncoding, ",");
            if (_device.SupportSunapi)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateProfileComboBox);
                _device.GetVideoProfileListSunapi(callback);

            }
            else
            {
                if (int.TryParse(capability.StrVideoNumProfile, out iChannelProfile))
                {
                    SetComboBoxNum(iChannelProfile, videoProfile, comboBoxVideoProfile);
                    SetComboBoxNum(iChannelProfile, videoProfile, comboBoxEstimateProfileNumber);
                }
            }
        }

        /// <summary>
        /// Reply handler for GetVideoProfileListSunapi. After moving to the UI thread it reads the
        /// names from _device.ProfileNameArray.
        /// </summary>
        public void UpdateProfileComboBox(RemoteDevice device, string resultMessage, Object arg)
        {
            if (comboBoxVideoProfile.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject closeCallback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateProfileComboBox);
                comboBoxVideoProfile.Parent.Invoke(closeCallback, new Object[] { device, resultMessage, arg });
                return;
            }
            SetComboBoxProfileName(_device.ProfileNameArray);
        }

        /// <summary>
        /// Builds iResult entries of the form "[n] label". The label comes from the encoding list
        /// while it lasts and is "Profile" plus the number after that: with 3 profiles and
        /// encodings MJPEG and H.264 the items are "[1] MJPEG", "[2] H.264" and "[3] Profile3".
        /// Selecting the first item of comboBoxVideoProfile raises its change handler.
        /// </summary>
        private void SetComboBoxNum(int iResult, string[] videoEncoding, ComboBox comboBoxNum)
        {
            if (comboBoxNum.InvokeRequired)
            {
                DelegateCallback3IntAndStringArrayAndComboBox closeCallback = new DelegateCallback3IntAndStringArrayAndComboBox(SetComboBoxNum);
                comboBoxNum.Parent.Invoke(closeCallback, new Object[] { iResult, videoEncoding, comboBoxNum });
                return;
            }
            comboBoxNum.Items.Clear();
            for (int i = 0; i < iResult; i++)
            {
                string profileNumStr = "[" + (i + 1).ToString() + "] ";
                if (videoEncoding.Length > i)
                {
                    profileNumStr = profileNumStr + videoEncoding[i];
                }
                else
                {
                    profileNumStr = profileNumStr + "Profile" + (i + 1).ToString();
                }
                comboBoxNum.Items.Add(profileNumStr);
            }
            comboBoxNum.Enabled = true;
            if (comboBoxNum.Items.Count > 0)
            {
                comboBoxNum.SelectedIndex = 0;
            }
        }
       
        /// <summary>
        /// Adds ten entries from row 0 of the device's profile name array to both profile combos,
        /// so that array needs at least ten columns. A named profile becomes "[4] Name". An empty
        /// name drops the bracket and becomes just "Profile4"; GetSelectedProfileNum still reads
        /// that as 4, and ButtonEstimateBitrateClick treats it as unknown.
        /// </summary>
        private void SetComboBoxProfileName(string[,] nameArray)
        {
            comboBoxVideoProfile.Items.Clear();
            comboBoxEstimateProfileNumber.Items.Clear();
            for (int i = 0; i < 10; i++)
            {
                string profileNumStr = "[" + (i + 1).ToString() + "] ";
                if (_device.ProfileNameArray[0, i].Equals(""))
                {
                    profileNumStr = "Profile" + (i + 1).ToString();
                }
                profileNumStr = profileNumStr + _device.ProfileNameArray[0, i];
                comboBoxVideoProfile.Items.Add(profileNumStr);
                comboBoxEstimateProfileNumber.Items.Add(profileNumStr);
            }
            comboBoxEstimateProfileNumber.Enabled = true;
            comboBoxVideoProfile.Enabled = true;
            if (comboBoxVideoProfile.Items.Count > 0)
            {
                comboBoxEstimateProfileNumber.SelectedIndex = 0;
                comboBoxVideoProfile.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the codecs for the selected profile from StrVideoEncoding and selects the one its
        /// text names. "[2] H.264" splits into two words, and the codec equal to the second word
        /// becomes fixedIndex, counted among the codecs actually added. A fixed profile whose text
        /// lacks MJPEG gets no MJPEG entry. Selecting fixedIndex raises
        /// ComboBoxCodecSelectedIndexChanged and the rest of the chain.
        /// </summary>
        private void InitComboBoxCodec()
        {
            if (comboBoxCodec.InvokeRequired)
            {
                DelegateCallbackNoArguments closeCallback = new DelegateCallbackNoArguments(InitComboBoxCodec);
                comboBoxCodec.Parent.Invoke(closeCallback);
                return;
            }
            comboBoxCodec.Items.Clear();
            string[] strEncoding = Regex.Split(capability.StrVideoEncoding, ",");
            if (comboBoxVideoProfile.SelectedItem != null)
            {
                string[] strComboBoxProfile = Regex.Split(comboBoxVideoProfile.SelectedItem.ToString(), " ");
                bool bEnableMjpeg = true;
                // IsFixedProfile is indexed by [0, profile index], so the selected combo index
                // must lie within its second dimension.
                bool isProfileNumEnable = _device.IsFixedProfile[0, comboBoxVideoProfile.SelectedIndex] == false;
                int index = 0;
                int fixedIndex = 0;
                foreach (string encoding in strEncoding)
                {
                    if (strComboBoxProfile.Length == 2)
                    {
                        if (strComboBoxProfile[1].Equals(encoding))
                        {
                            fixedIndex = index;
                        }
                    }
                    if (!_device.IsFixedProfile[0, comboBoxVideoProfile.SelectedIndex] || !encoding.Equals("MJPEG")
                        || comboBoxVideoProfile.SelectedItem.ToString().Contains("MJPEG"))
                    {
                        comboBoxCodec.Items.Add(encoding);
                        index++;
                    }
                }
                // Scans the whole IsFixedProfile array. bEnableMjpeg ends true as soon as any
                // entry is true and false when none is; an empty array leaves it true.
                bool bFoundFixed = false;
                for (int i = _device.IsFixedProfile.GetLowerBound(0); i <= _device.IsFixedProfile.GetUpperBound(0) && !bFoundFixed; i++)
                {
                    for (int j = _device.IsFixedProfile.GetLowerBound(1); j <= _device.IsFixedProfile.GetUpperBound(1) && !bFoundFixed; j++)
                    {
                        if (_device.IsFixedProfile[i, j])
                        {
                            bEnableMjpeg = true;
                            bFoundFixed = true;
                        }
                        else
                        {
                            bEnableMjpeg = false;
                        }
                    }
                }
                // With no fixed profile anywhere and a profile name that is not a codec name,
                // codec, name and delete are locked. A fixed selected profile with a non-codec
                // name sets them from isProfileNumEnable. The third branch enables the codec combo
                // and sets delete from isProfileNumEnable without touching the name box. Every
                // other case enables all three.
                if (comboBoxCodec.Items.Count > 0)
                {
                    if (!bEnableMjpeg && !IsChangedCodec(comboBoxVideoProfile.SelectedItem.ToString()))
                    {
                        comboBoxCodec.Enabled = textBoxName.Enabled = buttonDeleteProfile.Enabled = false;
                    }
                    else if (_device.IsFixedProfile[0, comboBoxVideoProfile.SelectedIndex] && !IsChangedCodec(comboBoxVideoProfile.SelectedItem.ToString()))
                    {
                        comboBoxCodec.Enabled = textBoxName.Enabled = buttonDeleteProfile.Enabled = isProfileNumEnable;                        
                    }
                    else if (_device.IsFixedProfile[0, comboBoxVideoProfile.SelectedIndex] && !comboBoxVideoProfile.SelectedItem.Equals("MJPEG"))
                    {
                        comboBoxCodec.Enabled = buttonDeleteProfile.Enabled = isProfileNumEnable;                        
                        comboBoxCodec.Enabled = true;                        
                    }
                    else
                    {
                        comboBoxCodec.Enabled = textBoxName.Enabled = buttonDeleteProfile.Enabled = true;                        
                    }
                    comboBoxCodec.SelectedIndex = fixedIndex;
                }
            }
        }
      
        /// <summary>
        /// Returns true unless the second space-separated word, upper-cased, is one of the listed
        /// codec spellings. "[2] h.264" gives false, while "[2] Lobby" or a single word gives true.
        /// Only that word is checked, so "[2] H.264 extra" also gives false.
        /// </summary>
        private bool IsChangedCodec(string itemindex)
        {
            string[] codecArray = System.Text.RegularExpressions.Regex.Split(itemindex.ToUpper(), " ");
            if (codecArray.Length > 1)
            {
                if (codecArray[1].Equals("MJPEG")) return false;
                if (codecArray[1].Equals("MPEG-4")) return false;
                if (codecArray[1].Equals("MPEG4")) return false;
                if (codecArray[1].Equals("H.264")) return false;
                if (codecArray[1].Equals("H264")) return false;
                if (codecArray[1].Equals("H.265")) return false;
                if (codecArray[1].Equals("H265")) return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the profile's name into the text box: "[3] Lobby" gives "Lobby". A placeholder
        /// such as "Profile3", or a name with spaces, keeps the whole item text. Name and delete
        /// become editable for any item text containing "Profile", which covers the placeholders,
        /// and for profiles not marked fixed.
        /// </summary>
        private void InitTextBoxName()
        {
            if (textBoxName.InvokeRequired)
            {
                DelegateCallbackNoArguments closeCallback = new DelegateCallbackNoArguments(InitTextBoxName);
                textBoxName.Parent.Invoke(closeCallback);
                return;
            }
            if (buttonDeleteProfile.InvokeRequired)
            {
                DelegateCallbackNoArguments closeCallback = new DelegateCallbackNoArguments(InitTextBoxName);
                buttonDeleteProfile.Parent.Invoke(closeCallback);
                return;
            }
            if (comboBoxVideoProfile.SelectedItem != null)
            {
                string[] strComboBoxProfile = Regex.Split(comboBoxVideoProfile.SelectedItem.ToString(), " ");
                if (strComboBoxProfile.Length == 2)
                {
                    textBoxName.Text = strComboBoxProfile[1];
                }
                else
                {
                    textBoxName.Text = comboBoxVideoProfile.SelectedItem.ToString();
                }

                if (comboBoxVideoProfile.SelectedItem.ToString().Contains("Profile") || _device.IsFixedProfile[0, comboBoxVideoProfile.SelectedIndex] == false)
                {
                    buttonDeleteProfile.Enabled = textBoxName.Enabled = true;
                }
                else
                {
                    buttonDeleteProfile.Enabled = textBoxName.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Detaches the change handler while restoring the previous model, so the restore neither
        /// prompts again nor clears the lists. When FindStringExact finds no match it returns -1
        /// and nothing stays selected.
        /// </summary>
        private void SelectPrevModelName()
        {
            if (comboBoxModelName.InvokeRequired)
            {
                DelegateCallbackNoArguments closeCallback = new DelegateCallbackNoArguments(SelectPrevModelName);
                comboBoxModelName.Parent.Invoke(closeCallback);
                return;
            }
            comboBoxModelName.SelectedIndexChanged -= ComboBoxModelNameSelectedIndexChanged;
            comboBoxModelName.SelectedIndex = comboBoxModelName.FindStringExact(_prevModelName);
            comboBoxModelName.SelectedIndexChanged += ComboBoxModelNameSelectedIndexChanged;
        }

        /// <summary>
        /// Restores the IP of the previously chosen device with the handler detached. If that MAC
        /// is no longer known, the combo keeps the new selection.
        /// </summary>
        private void SelectPrevDeviceIP()
        {
            if (comboBoxDeviceIp.InvokeRequired)
            {
                DelegateCallbackNoArguments closeCallback = new DelegateCallbackNoArguments(SelectPrevDeviceIP);
                comboBoxDeviceIp.Parent.Invoke(closeCallback);
                return;
            }
            RemoteDevice device;
            if (_deviceManager.GetDevice(_prevDeviceMac, out device, FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
            {
                comboBoxDeviceIp.SelectedIndexChanged -= ComboBoxDeviceIPSelectedIndexChanged;
                comboBoxDeviceIp.SelectedIndex = comboBoxDeviceIp.FindStringExact(device.Network.IPAddress);
                comboBoxDeviceIp.SelectedIndexChanged += ComboBoxDeviceIPSelectedIndexChanged;
            }
        }

        /// <summary>
        /// Changing the model discards the script rows, so when rows exist the user must confirm,
        /// and declining restores the old model. The IP combo is then rebuilt from logged-in
        /// devices of the selected model. Selecting the first IP raises
        /// ComboBoxDeviceIPSelectedIndexChanged. With no match the IP combo stays empty and the
        /// profile controls keep their earlier contents.
        /// </summary>
        private void ComboBoxModelNameSelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxDeviceIp.InvokeRequired)
            {
                DelegateCallback2ObjectAndEventArgs closeCallback = new DelegateCallback2ObjectAndEventArgs(ComboBoxModelNameSelectedIndexChanged);
                comboBoxDeviceIp.Parent.Invoke(closeCallback, new object[] { sender, e });
                return;
            }
            if (listViewScript.InvokeRequired)
            {
                DelegateCallback2ObjectAndEventArgs closeCallback = new DelegateCallback2ObjectAndEventArgs(ComboBoxModelNameSelectedIndexChanged);
                listViewScript.Parent.Invoke(closeCallback, new object[] { sender, e });
                return;
            }
            if (listViewScript.Items.Count > 0)
            {
                if (!DialogResult.Yes.Equals(MessageBox.Show(MultilingualOperation.GetTransText("If you change model name, script lists are clear.") + " " +
                MultilingualOperation.GetTransText("Do you want to keep going?"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo)))
                {
                    SelectPrevModelName();                    
                    ChangeDefaultCursor();
                    return;
                }
            }
            ChangeWaitCursor();
            if (comboBoxModelName.SelectedItem != null)
            {
                _prevModelName = comboBoxModelName.SelectedItem.ToString();
            }
            listViewScript.Items.Clear();
            comboBoxDeviceIp.Items.Clear();
            RemoteDevice device;
            foreach (string mac in _macList)
            {
                // Unlike AddComboBoxModelName, devices are looked up for every form type and their
                // protocol is not checked.
                if (_deviceManager.GetDevice(mac, out device, CommonEnum.FormType.All) == IDeviceFunction.FunctionErrorCode.Success
                    && device.LoginStatus.Equals(DeviceLoginStatus.Ok) && comboBoxModelName.SelectedItem != null && device.DeviceName.Equals(comboBoxModelName.SelectedItem.ToString()))
                {
                    comboBoxDeviceIp.Items.Add(device.Network.IPAddress);
                }
            }
            if (comboBoxDeviceIp.Items.Count > 0)
            {
                comboBoxDeviceIp.SelectedIndex = 0;
            } 
        }

        /// <summary>
        /// Each English caption is passed to MultilingualOperation.GetTransText as the lookup text,
        /// and the result replaces the design-time caption.
        /// </summary>
        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Script Editor");
            labelModelName.Text = MultilingualOperation.GetTransText("Model Name");
            labelMegaSelect.Text = MultilingualOperation.GetTransText("Mega Select");
            labelSensorMode.Text = MultilingualOperation.GetTransText("Sensor Mode");
            radGroupBoxProfileSetting.Text = MultilingualOperation.GetTransText("Profile Setting");
            labelVideoProfile.Text = MultilingualOperation.GetTransText("Video Profile");
            labelName.Text = MultilingualOperation.GetTransText("Name");
            labelCodec.Text = MultilingualOperation.GetTransText("Codec");
            radGroupBoxProfileSettingDetail.Text = MultilingualOperation.GetTransText("Profile Setting Detail");
            labelProfileType.Text = MultilingualOperation.GetTransText("Profile Type");
            labelResolution.Text = MultilingualOperation.GetTransText("Resolution");
            labelFramerate.Text = MultilingualOperation.GetTransText("Framerate");
            labelCompression.Text = MultilingualOperation.GetTransText("Compression");
            labelBitrate.Text = MultilingualOperation.GetTransText("Bitrate");
            labelBitrateControl.Text = MultilingualOperation.GetTransText("Bitrate Control");
            checkBoxDefaultProfile.Text = MultilingualOperation.GetTransText("Default Profile");
            checkBoxEmailFtpProfile.Text = MultilingualOperation.GetTransText("Email/FTP Profile");
            checkBoxRecordProfile.Text = MultilingualOperation.GetTransText("Record Profile");
            radGroupBoxEstimate.Text = MultilingualOperation.GetTransText("Estimate Bitrate");
            labelProfileNumber.Text = MultilingualOperation.GetTransText("Profile Number");
            labelDwellTime.Text = MultilingualOperation.GetTransText("Dwell Time");
            buttonDeleteProfile.Text = MultilingualOperation.GetTransText("Delete Profile");
            buttonAddScript.Text = MultilingualOperation.GetTransText("Add Script");
            buttonEstimateBitrate.Text = MultilingualOperation.GetTransText("Estimate Bitrate");
            buttonDeleteScript.Text = MultilingualOperation.GetTransText("Delete Script");
            buttonOpenFile.Text = MultilingualOperation.GetTransText("Open File");
            buttonSaveFile.Text = MultilingualOperation.GetTransText("Save File");
            buttonClose.Text = MultilingualOperation.GetTransText("Close");
        }

        /// <summary>
        /// Lays out the panels by hand. The main and bottom panels take the client width minus
        /// their margins and left offset, and the main panel takes the height left above the bottom
        /// panel. The three columns match that height, and the right column and the script list
        /// fill the remaining width. The constructor calls it once with null arguments, which it
        /// does not read.
        /// </summary>
        private void ScriptEditorForm_Resize(object sender, EventArgs e)
        {
            panelMain.Width = (ClientSize.Width - panelMain.Margin.Left - panelMain.Margin.Right) - panelMain.Location.X;
            panelBottom.Width = (ClientSize.Width - panelBottom.Margin.Left - panelBottom.Margin.Right) - panelBottom.Location.X;
            panelMain.Height = (ClientSize.Height - panelMain.Location.Y) - panelBottom.Height - panelBottom.Margin.Top - panelBottom.Margin.Bottom;
            panelBottom.Location = new Point(panelBottom.Location.X, panelMain.Location.Y + panelMain.Height + panelMain.Margin.Bottom);
            panelLeft.Height = panelCenter.Height = panelRight.Height = panelMain.Height;
            panelRight.Location = new Point(panelCenter.Location.X + panelCenter.Width, panelRight.Location.Y);
            panelRight.Width = (panelMain.Width - panelRight.Location.X - panelRight.Margin.Right);
            panelSetting.Height = (panelLeft.Height - panelSetting.Margin.Top - panelSetting.Margin.Bottom - panelSetting.Location.Y);
            radPanel.Height = (panelSetting.Height - radPanel.Margin.Left - radPanel.Margin.Right) - radPanel.Location.Y;
            panelButton.Location = new Point(panelBottom.Width - panelButton.Width, panelButton.Location.Y);
            listViewScript.Width = (panelRight.Width - listViewScript.Margin.Left - listViewScript.Margin.Right);
            listViewScript.Height = (panelRight.Height - listViewScript.Margin.Top - listViewScript.Margin.Bottom);
        }

        /// <summary>
        /// Clearing the three profile-type boxes raises the CheckedChanged handlers of the record
        /// and Email/FTP boxes where their state changes. This refreshes bitrate, GOV and frame
        /// rate before the name and codec are reloaded for the new profile.
        /// </summary>
        private void ComboBoxVideoProfileSelectedIndexChanged(object sender, EventArgs e)
        {
            if (checkBoxDefaultProfile.InvokeRequired)
            {
                DelegateCallback2ObjectAndEventArgs closeCallback = new DelegateCallback2ObjectAndEventArgs(ComboBoxVideoProfileSelectedIndexChanged);
                checkBoxDefaultProfile.Parent.Invoke(closeCallback, new object[] { sender, e });
                return;
            }
            if (checkBoxEmailFtpProfile.InvokeRequired)
            {
                DelegateCallback2ObjectAndEventArgs closeCallback = new DelegateCallback2ObjectAndEventArgs(ComboBoxVideoProfileSelectedIndexChanged);
                checkBoxEmailFtpProfile.Parent.Invoke(closeCallback, new object[] { sender, e });
                return;
            }
            if (checkBoxRecordProfile.InvokeRequired)
            {
                DelegateCallback2ObjectAndEventArgs closeCallback = new DelegateCallback2ObjectAndEventArgs(ComboBoxVideoProfileSelectedIndexChanged);
                checkBoxRecordProfile.Parent.Invoke(closeCallback, new object[] { sender, e });
                return;
            }
            checkBoxDefaultProfile.Checked = checkBoxEmailFtpProfile.Checked = checkBoxRecordProfile.Checked = false;              
            InitTextBoxName();
            InitComboBoxCodec();
        }

        /// <summary>
        /// Confirms before discarding rows, then clears the script list, locks the profile controls
        /// and looks for the device with the selected IP. GetDevice writes straight into _device,
        /// so the field changes with each lookup and holds the matching device after the break. Its
        /// MAC and firmware are shown, and the MAC is kept for SelectPrevDeviceIP. The media video
        /// source attributes are then requested with UpdateAttribute as the reply handler.
        /// </summary>
        private void ComboBoxDeviceIPSelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewScript.InvokeRequired)
            {
                DelegateCallback2ObjectAndEventArgs closeCallback = new DelegateCallback2ObjectAndEventArgs(ComboBoxDeviceIPSelectedIndexChanged);
                listViewScript.Parent.Invoke(closeCallback, new object[] { sender, e });
                return;
            }
            if (listViewScript.Items.Count > 0)
            {
                if (!DialogResult.Yes.Equals(MessageBox.Show(MultilingualOperation.GetTransText("If you change IP, script lists are clear.") + " " +
                MultilingualOperation.GetTransText("Do you want to keep going?"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo)))
                {
                    SelectPrevDeviceIP();                    
                    ChangeDefaultCursor();
                    return;
                }
            }
            ChangeWaitCursor();
            listViewScript.Items.Clear();
            DisabelControl();
            foreach (string mac in _macList)
            {
                if (_deviceManager.GetDevice(mac, out _device, CommonEnum.FormType.All) == IDeviceFunction.FunctionErrorCode.Success
                    && comboBoxDeviceIp.SelectedItem != null && comboBoxDeviceIp.SelectedItem.ToString().Equals(_device.Network.IPAddress))
                {
                    _prevDeviceMac = textBoxMac.Text = _device.MacAddress;
                    textBoxFwVersion.Text = _device.FirmwareVersion;
                    DelegateCallback3RemoteDeviceAndStringAndObject closeCallback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateAttribute);
                    _device.GetAttributeMediaVideosource(closeCallback);
                    break;
                }
            }
        }

        /// <summary>
        /// Handles the video source attribute reply, where arg is expected to be a list of sensor
        /// modes. Only a list with more than one mode fills the combo and asks for the current mode
        /// through UpdateCurrentSensorMode. A failure, a missing list or a single mode goes
        /// straight to the capability request and leaves the combo empty, so AddSensorModeScript
        /// adds nothing.
        /// </summary>
        public void UpdateAttribute(RemoteDevice device, string resultMessage, Object arg)
        {
            if (comboBoxSensorMode.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject closeCallback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateAttribute);
                comboBoxSensorMode.Parent.Invoke(closeCallback, new Object[] { device, resultMessage, arg });
                return;
            }
            try
            {
                comboBoxSensorMode.Items.Clear();
                if (resultMessage.Equals("Success"))
                {                    
                    List<string> sensorMode = arg as List<string>;
                    if (sensorMode != null && sensorMode.Count > 1)
                    {
                        foreach (string mode in sensorMode)
                        {
                            comboBoxSensorMode.Items.Add(mode);
                        }
                        DelegateCallback3RemoteDeviceAndStringAndObject closeCallback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateCurrentSensorMode);
                        device.GetMediaVideosource(closeCallback, 0);
                    }
                    else
                    {
                        GetCapability(device);
                    }
                }
                else
                {
                    GetCapability(device);
                }
            }
            catch(Exception e)
            {
                Trace.WriteLine(e.ToString());
            }
        }
        /// <summary>
        /// Requests the capability with UpdateCallback as the reply handler; the sensor mode steps
        /// lead here.
        /// </summary>
        private void GetCapability(RemoteDevice device)
        {
            DelegateCallback3RemoteDeviceAndStringAndObject closeCallback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateCallback);
            device.GetCapability(closeCallback);
        }
        /// <summary>
        /// Here resultMessage carries the current mode name, matched exactly against the listed
        /// modes; an unknown name selects the first mode. The selection raises
        /// ComboBoxSensorModeSelectedIndexChanged, and the capability is requested afterwards
        /// either way.
        /// </summary>
        public void UpdateCurrentSensorMode(RemoteDevice device, string resultMessage, object arg)
        {
            if (comboBoxSensorMode.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject closeCallback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateCurrentSensorMode);
                comboBoxSensorMode.Parent.Invoke(closeCallback, new Object[] { device, resultMessage, arg });
                return;
            }
            int index = comboBoxSensorMode.FindStringExact(resultMessage);
            try
            {
                if (index != -1)
                {
                    comboBoxSensorMode.SelectedIndex = index;
                }
                else
                {
                    comboBoxSensorMode.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            GetCapability(device);
        }

        /// <summary>
        /// A new mega choice changes the allowed profiles and the GOV limit, so both are rebuilt;
        /// errors go to the console.
        /// </summary>
        private void ComboBoxMegaSelectSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                InitComboBoxVideoProfile();
                InitComboBoxGop();
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.ToString());
            }
        }

        /// <summary>
        /// A codec change rebuilds the bitrate control, the resolutions and the Email/FTP box. The
        /// resolution rebuild then refreshes the bitrate range and frame rates.
        /// </summary>
        private void ComboBoxCodecSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                InitComboBoxBitrateControl();
                InitComboBoxResolution();
                InitCheckBoxEventProfile();
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.ToString());
            }
        }

        /// <summary>
        /// The CBR bitrate range and the per-resolution frame rate lists both depend on the
        /// selected resolution.
        /// </summary>
        private void ComboBoxResolutionSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                InitBitrate();
                InitComboBoxFramerate();
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.ToString());
            }
        }

        private void ComboBoxBitrateControlSelectedIndexChanged(object sender, EventArgs e)
        {
            InitBitrate();
        }

        /// <summary>
        /// A record profile has its own bitrate range and a single GOV value.
        /// </summary>
        private void CheckBoxRecordProfileCheckedChanged(object sender, EventArgs e)
        {
            InitBitrate();
            InitComboBoxGop();
        }

        /// <summary>
        /// An Email/FTP profile takes its frame rates from the event profile range.
        /// </summary>
        private void CheckBoxEmailFtpProfileCheckedChanged(object sender, EventArgs e)
        {
            InitComboBoxFramerate();
        }

        /// <summary>
        /// The GOV ceiling depends on the frame rate.
        /// </summary>
        private void ComboBoxFramerateSelectedIndexChanged(object sender, EventArgs e)
        {
            InitComboBoxGop();
        }

        /// <summary>
        /// Frame rates are reloaded when the sensor mode changes, still taken from the capability
        /// fields.
        /// </summary>
        private void ComboBoxSensorModeSelectedIndexChanged(object sender, EventArgs e)
        {
            InitComboBoxFramerate();
        }

        /// <summary>
        /// Appends one script row. When its CGI equals that of the previously accepted row, the
        /// user must confirm first. The item's own text stays empty and matches the zero-width
        /// first column. The named subitems No, Action, CGI and ScriptType follow in column order
        /// and are later found by name. No is the next count, so a fourth row gets "4".
        /// </summary>
        private void AddListViewItem(string condition, string cgi, string type)
        {
            ListViewItem listViewItem = new ListViewItem();
            if (cgi.Equals(_prevColumn))
            {
                if (!DialogResult.Yes.Equals(MessageBox.Show(MultilingualOperation.GetTransText("This is the same setting as previous one.") + " " +
                    MultilingualOperation.GetTransText("Do you want to keep going?"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo)))
                {
                    return;
                }
            }
            _prevColumn = cgi;
            listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "No", Text = (listViewScript.Items.Count + 1).ToString() });
            listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Action", Text = condition });
            listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "CGI", Text = cgi });
            listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "ScriptType", Text = type });
            listViewScript.Items.Add(listViewItem);
        }

        /// <summary>
        /// Scans from the newest row for the latest row of the given type. For ChangeMegaMode that
        /// row counts only if its Action text contains the current mega choice, so switching from
        /// "2 Mega" to "3 Mega" lets a new mega row be added; older mega rows are not checked. For
        /// other types any matching row returns true.
        /// </summary>
        private bool FindListViewItem(string type)
        {
            for (int i = listViewScript.Items.Count; i > 0; i--)
            {
                ListViewItem lvi = listViewScript.Items[i - 1];
                if (lvi.SubItems["ScriptType"] != null && lvi.SubItems["ScriptType"].Text.Equals(type))
                {
                    if (lvi.SubItems["ScriptType"].Text.Equals(ScriptType.ChangeMegaMode.ToString()))
                    {
                        if (lvi.SubItems["Action"] != null && comboBoxMegaSelect.SelectedItem != null && lvi.SubItems["Action"].Text.Contains(comboBoxMegaSelect.SelectedItem.ToString()))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds at most one sensor mode row per list. None is added when the device offered no
        /// modes, or when a sensor mode row already exists, even one with a different mode.
        /// </summary>
        private void AddSensorModeScript()
        {
            if (comboBoxSensorMode.Items.Count > 0)
            {
                if (!FindListViewItem(ScriptType.ChangeSensorMode.ToString()) && comboBoxSensorMode.SelectedItem != null)
                {
                    AddListViewItem(dalbeRexConverter.AsString(ScriptType.ChangeSensorMode) + ":" + comboBoxSensorMode.SelectedItem.ToString(),
                        "/stw-cgi/media.cgi?msubmenu=videosource&action=set&SensorCaptureFrameRate=" + comboBoxSensorMode.SelectedItem.ToString(),
                        ScriptType.ChangeSensorMode.ToString());
                }
            }
        }

        /// <summary>
        /// Scans from the newest line. The latest AddProfile or DeleteProfile line whose Action
        /// text ends in ":number" decides: AddProfile gives true, DeleteProfile gives false, and
        /// finding neither gives false.
        /// </summary>
        private bool FindListViewItemAddProfile(int number)
        {
            for (int i = listViewScript.Items.Count; i > 0; i--)
            {
                ListViewItem lvi = listViewScript.Items[i - 1];
                if(lvi.SubItems["ScriptType"] != null)
                {
                    if (lvi.SubItems["ScriptType"].Text.Equals(ScriptType.AddProfile.ToString()))
                    {
                        if (lvi.SubItems["Action"] != null && lvi.SubItems["Action"].Text.EndsWith(":" + number.ToString()))
                        {
                            return true;
                        }
                    }
                }
                if(lvi.SubItems["ScriptType"] != null)
                {
                    if (lvi.SubItems["ScriptType"].Text.Equals(ScriptType.DeleteProfile.ToString()))
                    {
                        if (lvi.SubItems["Action"] != null && lvi.SubItems["Action"].Text.EndsWith(":" + number.ToString()))
                        {
                            return false;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns whether the ChangeProfile row may follow. With the name box disabled nothing is
        /// added and the result is true. Otherwise an AddProfile row is added unless
        /// FindListViewItemAddProfile already finds one for this number. An empty name shows a
        /// message and returns false. The request carries the number, the name and the codec index
        /// from GetCodecIndex.
        /// </summary>
        private bool AddProfileScript(int profileNumber)
        {
            if (textBoxName.Enabled.Equals(true))
            {
                if (!FindListViewItemAddProfile(profileNumber) && !string.IsNullOrEmpty(textBoxName.Text))
                {
                    string strScript = "/cgi-bin/basic.cgi?msubmenu=video&action=apply&profile_no=" + profileNumber.ToString();
                    strScript = strScript + "&profile_name=" + textBoxName.Text;
                    if (comboBoxCodec.SelectedItem != null)
                    {
                        strScript = strScript + "&encoding_type=" + GetCodecIndex(comboBoxCodec.SelectedItem.ToString());
                    }
                    AddListViewItem(dalbeRexConverter.AsString(ScriptType.AddProfile) + ":" + profileNumber.ToString(), strScript, ScriptType.AddProfile.ToString());
                    return true;
                }
                else if (string.IsNullOrEmpty(textBoxName.Text))
                {
                    MessageBox.Show(MultilingualOperation.GetTransText("Please input profile name"));
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Maps codec text to the index sent as encoding_type. MJPEG is tested before MPEG because
        /// "MJPEG" contains "MPEG". "MPEG4" gives "1", "H.265" gives "3", and unknown text gives an
        /// empty string.
        /// </summary>
        private string GetCodecIndex(string codec)
        {
            string codecIndex = "";
            if (codec.Contains("MJPEG"))
            {
                codecIndex = "0";
            }
            else if (codec.Contains("MPEG"))
            {
                codecIndex = "1";
            }
            else if (codec.Contains("H.264"))
            {
                codecIndex = "2";
            }
            else if (codec.Contains("H.265"))
            {
                codecIndex = "3";
            }
            return codecIndex;
        }
        /// <summary>
        /// Adds rows in a fixed order: mega mode and sensor mode, each only if not already present,
        /// then, for a profile with a readable number, the AddProfile row if needed and the
        /// ChangeProfile row. SUNAPI devices get the media.cgi form of the query, other devices the
        /// basic.cgi form.
        /// </summary>
        private void ButtonAddScriptClick(object sender, EventArgs e)
        {
            AddMegaScript();
            AddSensorModeScript();
            if (comboBoxVideoProfile.SelectedItem != null)
            {
                int index = GetSelectedProfileNum(comboBoxVideoProfile.SelectedItem.ToString());
                if (index != 0)
                {
                    if (AddProfileScript(index))
                    {
                        string cgi = "";
                        string settingValue;
                        if (_device.SupportSunapi)
                            settingValue = MakeChangeSunapiQuery(index, out cgi);
                        else
                            settingValue = MakeChangeQuery(index, out cgi);

                        AddListViewItem(settingValue, cgi, ScriptType.ChangeProfile.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Accepts an empty bitrate, or a whole number inside a label range such as "(64-30720)".
        /// The brackets are stripped and the rest is split on the hyphen, so 100 passes and 50
        /// fails. Any parse failure or exception gives false.
        /// </summary>
        private bool CheckBitrateRange(string bitrate, string range)
        {
            bool result = false;
            if (bitrate.Equals(""))
            {
                result = true;
            }
            else
            {
                try
                {                    
                    range = range.Replace("(", "");
                    range = range.Replace(")", "");
                    string[] rangeArray = Regex.Split(range, "-");
                    int start, end, now;
                    if (int.TryParse(rangeArray[0], out start) && int.TryParse(rangeArray[1], out end)
                        && int.TryParse(bitrate, out now) && now >= start && now <= end)
                    {
                        result = true;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the Action text and builds the matching media.cgi request in cgi, adding each
        /// selected field to both. Name and codec appear only when the name box is editable. The
        /// codec loses its dots, so "H.264" is sent as "H264", and the resolution is lower-cased.
        /// GOV and bitrate control parameters come from DataDefine helpers. The profile-type check
        /// boxes are not included.
        /// </summary>
        private string MakeChangeSunapiQuery(int profileNum, out string cgi)
        {
            string str = dalbeRexConverter.AsString(ScriptType.ChangeProfile) + ":" + profileNum.ToString();            
            cgi = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=update&Profile=" + profileNum.ToString();
            if (textBoxName.Enabled)
            {
                str = str + " Name:" + textBoxName.Text;
                if (comboBoxCodec.SelectedItem != null)
                {
                    str = str + " Codec:" + comboBoxCodec.SelectedItem.ToString();
                }
                cgi = cgi + "&Name=" + textBoxName.Text;
                if (comboBoxCodec.SelectedItem != null)
                {
                    cgi = cgi + "&EncodingType=" + comboBoxCodec.SelectedItem.ToString().Replace(".", "");
                }
            }
            if (comboBoxResolution.SelectedItem != null)
            {
                str = str + " Resolution:" + comboBoxResolution.SelectedItem.ToString();
                cgi = cgi + "&Resolution=" + comboBoxResolution.SelectedItem.ToString().ToLower();
            }
            if (comboBoxFramerate.SelectedItem != null)
            {
                str = str + " Framerate:" + comboBoxFramerate.SelectedItem.ToString();
                cgi = cgi + "&FrameRate=" + comboBoxFramerate.SelectedItem.ToString();
            }
            if (comboBoxCompression.Enabled && comboBoxCompression.SelectedItem != null)
            {
                str = str + " Compression:" + comboBoxCompression.SelectedItem.ToString();
                cgi = cgi + "&CompressionLevel=" + comboBoxCompression.SelectedItem.ToString();
            }
            if (!textBoxBitrate.Text.Equals(""))
            {
                str = str + " Bitrate:" + textBoxBitrate.Text;
                cgi = cgi + "&Bitrate=" + textBoxBitrate.Text;
            }
            if (comboBoxGop.Enabled)
            {
                if (comboBoxGop.SelectedItem != null)
                {
                    str = str + " GOV:" + comboBoxGop.SelectedItem.ToString();
                }
                if (comboBoxCodec.SelectedItem != null && comboBoxGop.SelectedItem != null)
                {
                    cgi = cgi + DataDefine.MakeSetVideoGovSunapiQuery(comboBoxCodec.SelectedItem.ToString(), comboBoxGop.SelectedItem.ToString());
                }
            }
            if (comboBoxBitrateControl.Enabled)
            {
                if (comboBoxBitrateControl.SelectedItem != null)
                {
                    str = str + " Bitrate control:" + comboBoxBitrateControl.SelectedItem.ToString();
                }
                if (comboBoxCodec.SelectedItem != null && comboBoxBitrateControl.SelectedItem != null)
                {
                    cgi = cgi + DataDefine.MakeSetVideoBitrateControlSunapiQuery(comboBoxCodec.SelectedItem.ToString(), comboBoxBitrateControl.SelectedItem.ToString());
                }
            }
            return str;
        }
        /// <summary>
        /// Builds the same Action text for the basic.cgi request, adding the default, record and
        /// Email/FTP flags when they are checked. Resolution, frame rate, compression, bitrate, GOV
        /// and bitrate control go through DataDefine helpers that also take the codec. With no
        /// codec selected these are left out of cgi but still shown in the Action text.
        /// </summary>
        private string MakeChangeQuery(int profileNum, out string cgi)
        {
            string str = dalbeRexConverter.AsString(ScriptType.ChangeProfile) + ":" + profileNum.ToString();
            cgi = "/cgi-bin/basic.cgi?msubmenu=video&action=apply&profile_no=" + profileNum.ToString();
            if (textBoxName.Enabled)
            {
                str = str + " Name:" + textBoxName.Text;
                if (comboBoxCodec.SelectedItem != null)
                {
                    str = str + " Codec:" + comboBoxCodec.SelectedItem.ToString();
                }
                cgi = cgi + DataDefine.MakeSetVideoName(textBoxName.Text);
                if (comboBoxCodec.SelectedItem != null)
                {
                    cgi = cgi + DataDefine.MakeSetVideoCodec(comboBoxCodec.SelectedItem.ToString());
                }
            }
            if (checkBoxDefaultProfile.Checked)
            {
                str += " Default Profile:Check";
                cgi = cgi + DataDefine.MakeSetVideoDefaultProfileQuery(checkBoxDefaultProfile.Checked);
            }
            if (checkBoxRecordProfile.Checked)
            {
                str += " Record Profile:Check";
                cgi = cgi + DataDefine.MakeSetVideoRecordProfileQuery(checkBoxRecordProfile.Checked);
            }
            if (checkBoxEmailFtpProfile.Checked)
            {
                str += " Email/FTP Profile:Check";
                cgi = cgi + DataDefine.MakeSetVideoEmailFtpProfileQuery(checkBoxEmailFtpProfile.Checked);
            }
            if (comboBoxResolution.SelectedItem != null)
            {
                str = str + " Resolution:" + comboBoxResolution.SelectedItem.ToString();
            }
            if (comboBoxCodec.SelectedItem != null && comboBoxResolution.SelectedItem != null)
            {
                cgi = cgi + DataDefine.MakeSetVideoResolutionQuery(comboBoxCodec.SelectedItem.ToString(), comboBoxResolution.SelectedItem.ToString());
            }
            if (comboBoxFramerate.SelectedItem != null)
            {
                str = str + " Framerate:" + comboBoxFramerate.SelectedItem.ToString();
            }
            if (comboBoxCodec.SelectedItem != null && comboBoxFramerate.SelectedItem != null)
            {
                cgi = cgi + DataDefine.MakeSetVideoFrameRateQuery(comboBoxCodec.SelectedItem.ToString(), comboBoxFramerate.SelectedItem.ToString());
            }
            if (comboBoxCompression.Enabled)
            {
                if (comboBoxCompression.SelectedItem != null)
                {
                    str = str + " Compression:" + comboBoxCompression.SelectedItem.ToString();
                }
                if (comboBoxCodec.SelectedItem != null && comboBoxCompression.SelectedItem != null)
                {
                    cgi = cgi + DataDefine.MakeSetVideoCompressionQuery(comboBoxCodec.SelectedItem.ToString(), comboBoxCompression.SelectedItem.ToString());
                }
            }
            if (!textBoxBitrate.Text.Equals(""))
            {
                str = str + " Bitrate:" + textBoxBitrate.Text;
                if (comboBoxCodec.SelectedItem != null)
                {
                    cgi = cgi + DataDefine.MakeSetVideoBitrateQuery(comboBoxCodec.SelectedItem.ToString(), textBoxBitrate.Text);
                }
            }
            if (comboBoxGop.Enabled)
            {
                if (comboBoxGop.SelectedItem != null)
                {
                    str = str + " GOV:" + comboBoxGop.SelectedItem.ToString();
                }
                if (comboBoxCodec.SelectedItem != null && comboBoxGop.SelectedItem != null)
                {
                    cgi = cgi + DataDefine.MakeSetVideoGovQuery(comboBoxCodec.SelectedItem.ToString(), comboBoxGop.SelectedItem.ToString());
                }
            }
            if (comboBoxBitrateControl.Enabled)
            {
                if (comboBoxBitrateControl.SelectedItem != null)
                {
                    str = str + " Bitrate control:" + comboBoxBitrateControl.SelectedItem.ToString();
                }
                if (comboBoxCodec.SelectedItem != null && comboBoxBitrateControl.SelectedItem != null)
                {
                    cgi = cgi + DataDefine.MakeSetVideoBitrateControlQuery(comboBoxCodec.SelectedItem.ToString(), comboBoxBitrateControl.SelectedItem.ToString());
                }
            }
            return str;
        }

        /// <summary>
        /// Splits on runs of non-digits and returns the first number: "[4] Lobby" gives 4 and
        /// "Profile7" gives 7. Digits inside a name do not matter, since the bracketed number comes
        /// first. Text without digits gives 0, which every caller here treats as no profile.
        /// </summary>
        private int GetSelectedProfileNum(string selectedItem)
        {
            int iNum;
            foreach (string s in Regex.Split(selectedItem, @"\D+"))
            {
                if (int.TryParse(s, out iNum))
                {
                    return iNum;
                }
            }
            return 0;
        }

        /// <summary>
        /// Moves each selected row one place up. If the row or the neighbour above it is a sensor
        /// mode, mega mode or add-profile row and the user declines the warning, the whole handler
        /// stops. The No column is renumbered after each move.
        /// </summary>
        private void ButtonUpClick(object sender, EventArgs e)
        {            
            foreach (ListViewItem item in listViewScript.SelectedItems)
            {
                int index = item.Index - 1;
                if (index > -1)
                {
                    if (CheckScriptType("move", item) || CheckScriptType("move", listViewScript.Items[index]))
                    {
                        return;
                    }
                    listViewScript.Items.RemoveAt(item.Index);
                    listViewScript.Items.Insert(index, item);
                    ReOrderListViewScript();
                }
            }
        }

        /// <summary>
        /// Renumbers the No column from 1 in the current row order.
        /// </summary>
        private void ReOrderListViewScript()
        {
            foreach (ListViewItem item in listViewScript.Items)
            {
                if (item.SubItems["No"] != null)
                {
                    item.SubItems["No"].Text = (item.Index + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Moves each selected row one place down under the same warning rules as ButtonUpClick,
        /// then renumbers.
        /// </summary>
        private void ButtonDownClick(object sender, EventArgs e)
        {            
            foreach (ListViewItem item in listViewScript.SelectedItems)
            {
                int index = item.Index + 1;
                if (listViewScript.Items.Count > index)
                {
                    if (CheckScriptType("move", item) || CheckScriptType("move", listViewScript.Items[index]))
                    {
                        return;
                    }
                    listViewScript.Items.RemoveAt(item.Index);
                    listViewScript.Items.Insert(index, item);
                    ReOrderListViewScript();
                }
            }
        }

        /// <summary>
        /// With every row selected, the rows are removed without warnings. Otherwise each protected
        /// row asks first, and declining stops removal of the rest of the selection.
        /// </summary>
        private void ButtonDeleteScriptClick(object sender, EventArgs e)
        {
            bool bAll = listViewScript.Items.Count == listViewScript.SelectedItems.Count;
            foreach (ListViewItem item in listViewScript.SelectedItems)
            {                
                if (!bAll && CheckScriptType("remove", item)) 
                {
                    return;                    
                }
                listViewScript.Items.Remove(item);
                ReOrderListViewScript();
            }
        }

        /// <summary>
        /// Returns true when the row is a sensor mode, mega mode or add-profile row and the user
        /// answers No to the warning. The action word, "move" or "remove", is built into the
        /// message. Other rows return false without asking.
        /// </summary>
        static private bool CheckScriptType(string action, ListViewItem item)
        {
            if (item.SubItems["ScriptType"] != null && item.SubItems["ScriptType"].Text.Equals(ScriptType.ChangeSensorMode.ToString()))
            {
                if (!DialogResult.Yes.Equals(MessageBox.Show(MultilingualOperation.GetTransText("If you " + action + " Sensor mode Script, it may not work properly.") + " " +
                    MultilingualOperation.GetTransText("Do you want to keep going?"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo)))
                {
                    return true;                    
                }
            }
            if (item.SubItems["ScriptType"] != null && item.SubItems["ScriptType"].Text.Equals(ScriptType.ChangeMegaMode.ToString()))
            {
                if (!DialogResult.Yes.Equals(MessageBox.Show(MultilingualOperation.GetTransText("If you " + action + " Mega Select mode Script, it may not work properly.") + " " +
                    MultilingualOperation.GetTransText("Do you want to keep going?"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo)))
                {
                    return true;                    
                }
            }
            if (item.SubItems["ScriptType"] != null && item.SubItems["ScriptType"].Text.Equals(ScriptType.AddProfile.ToString()))
            {
                if (!DialogResult.Yes.Equals(MessageBox.Show(MultilingualOperation.GetTransText("If you " + action + " add profile Script, it may not work properly.") + " " +
                    MultilingualOperation.GetTransText("Do you want to keep going?"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo)))
                {
                    return true;                    
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a mega mode row when the device offers mega choices and the latest mega row does
        /// not already name the current one. The selected text, such as "2 Mega", goes into
        /// video_select unchanged.
        /// </summary>
        private void AddMegaScript()
        {
            if (comboBoxMegaSelect.Items.Count > 0)
            {
                if (!FindListViewItem(ScriptType.ChangeMegaMode.ToString()) && comboBoxMegaSelect.SelectedItem != null)
                {
                    AddListViewItem(dalbeRexConverter.AsString(ScriptType.ChangeMegaMode) + ":" + comboBoxMegaSelect.SelectedItem.ToString(),
                        "/cgi-bin/basic.cgi?msubmenu=video&action=change&video_select=" + comboBoxMegaSelect.SelectedItem.ToString(),
                        ScriptType.ChangeMegaMode.ToString());
                }
            }
        }
        
        /// <summary>
        /// Adds a DeleteProfile row for the selected profile's number. FindListViewItemAddProfile
        /// then answers false for that number until a newer AddProfile row appears.
        /// </summary>
        private void ButtonDeleteProfileClick(object sender, EventArgs e)
        {
            if (comboBoxVideoProfile.SelectedItem != null)
            {
                int index = GetSelectedProfileNum(comboBoxVideoProfile.SelectedItem.ToString());
                if (index != 0)
                {
                    AddListViewItem(dalbeRexConverter.AsString(ScriptType.DeleteProfile) + ":" + index.ToString(),
                       "/cgi-bin/basic.cgi?msubmenu=video&action=delete&profile_no=" + index.ToString(), ScriptType.DeleteProfile.ToString());
                }
            }
        }

        /// <summary>
        /// Adds an EstimateProfile row for the chosen profile and dwell time. An entry whose text
        /// contains "Profile", such as the placeholder "Profile5", with no AddProfile row found,
        /// has unknown settings, so the user must confirm. The row's CGI field holds only
        /// "number,seconds", for example "5,60", and not a request path.
        /// </summary>
        private void ButtonEstimateBitrateClick(object sender, EventArgs e)
        {
            if (comboBoxEstimateProfileNumber.SelectedItem != null)
            {
                string str = comboBoxEstimateProfileNumber.SelectedItem.ToString();
                int index = GetSelectedProfileNum(str);
                if (index != 0)
                {
                    if (str.Contains("Profile") && !FindListViewItemAddProfile(index))
                    {
                        if (!DialogResult.Yes.Equals(MessageBox.Show(MultilingualOperation.GetTransText("We don't know this profile's setting value.") + " " +
                            MultilingualOperation.GetTransText("Do you want to keep going?"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo)))
                        {
                            return;
                        }
                    }
                    if (comboBoxDwellTime.SelectedItem != null)
                    {
                        AddListViewItem(dalbeRexConverter.AsString(ScriptType.EstimateProfile) + ":" + index.ToString() + " Dwell Time:"
                            + comboBoxDwellTime.SelectedItem.ToString(),
                            index.ToString() + "," + comboBoxDwellTime.SelectedItem.ToString(), ScriptType.EstimateProfile.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the delete button against the group box's right edge, inside the button margin and
        /// box padding, whenever the box resizes.
        /// </summary>
        private void RadGroupBoxProfileSettingResize(object sender, EventArgs e)
        {
            buttonDeleteProfile.Location = new Point((radGroupBoxProfileSetting.Width - buttonDeleteProfile.Width - buttonDeleteProfile.Margin.Right)
                - radGroupBoxProfileSetting.Padding.Right, buttonDeleteProfile.Location.Y);
        }

        /// <summary>
        /// Keeps the add-script button at the right edge of its group box on resize.
        /// </summary>
        private void RadGroupBoxProfileSettingDetailResize(object sender, EventArgs e)
        {
            buttonAddScript.Location = new Point((radGroupBoxProfileSettingDetail.Width - buttonAddScript.Width - buttonAddScript.Margin.Right)
                - radGroupBoxProfileSettingDetail.Padding.Right, buttonAddScript.Location.Y);
        }

        /// <summary>
        /// Keeps the estimate button at the right edge of its group box on resize.
        /// </summary>
        private void RadGroupBoxEstimateResize(object sender, EventArgs e)
        {
            buttonEstimateBitrate.Location = new Point((radGroupBoxEstimate.Width - buttonEstimateBitrate.Width - buttonEstimateBitrate.Margin.Right)
                - radGroupBoxEstimate.Padding.Right, buttonEstimateBitrate.Location.Y);
        }

        /// <summary>
        /// Saves through FileScriptEditor together with the model name and firmware version, which
        /// ButtonOpenFileClick later compares. Nothing is saved without a selected model, and an
        /// empty list only shows a warning. Exceptions are written to the trace.
        /// </summary>
        private void ButtonSaveFileClick(object sender, EventArgs e)
        {
            try
            {
                if (listViewScript.Items.Count > 0)
                {
                    if (comboBoxModelName.SelectedItem != null)
                    {
                        FileScriptEditor.Instance.SaveFile(comboBoxModelName.SelectedItem.ToString(), textBoxFwVersion.Text, listViewScript);
                    }

                }
                else
                {
                    MessageBox.Show(MultilingualOperation.GetTransText("No Script."), MultilingualOperation.GetTransText("Warning"));
                }
            }
            catch (Exception exception)
            {
                Trace.Write(exception.ToString());
            }
        }

        /// <summary>
        /// The list is cleared before the file is read, so a refused warning leaves it empty, and a
        /// null result from OpenFile adds nothing. A different model asks first, and the same model
        /// with different firmware asks as well. Rows are re-added through AddListViewItem, so
        /// consecutive equal CGI entries ask again.
        /// </summary>
        private void ButtonOpenFileClick(object sender, EventArgs e)
        {
            listViewScript.Items.Clear();
            ScriptManager sc = FileScriptEditor.Instance.OpenFile();
            if(sc != null)
            {
                if (comboBoxModelName.SelectedItem != null && !sc.ModelName.Equals(comboBoxModelName.SelectedItem.ToString()))
                {
                    if (!DialogResult.Yes.Equals(MessageBox.Show(MultilingualOperation.GetTransText("The model name is different to selected one.") + " " +
                    MultilingualOperation.GetTransText("Do you want to keep going?"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo)))
                    {
                        return;
                    }
                }
                if (comboBoxModelName.SelectedItem != null && sc.ModelName.Equals(comboBoxModelName.SelectedItem.ToString()))
                {
                    if (!sc.FwVersion.Equals(textBoxFwVersion.Text))
                    {
                        if (!DialogResult.Yes.Equals(MessageBox.Show(MultilingualOperation.GetTransText("The fw version is different to selected one.") + " " +
                        MultilingualOperation.GetTransText("Do you want to keep going?"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo)))
                        {
                            return;
                        }
                    }
                }
                foreach (Script script in sc.List)
                {
                    AddListViewItem(script.Conditon, script.Cgi, script.Type);
                }
            }
        }

        /// <summary>
        /// The Action column takes the width left over by the No column; columns 0, 3 and 4 are set
        /// to zero width in InitializeComponent.
        /// </summary>
        private void ListViewScriptResize(object sender, EventArgs e)
        {
            listViewScript.Columns[2].Width = listViewScript.Width - listViewScript.Columns[1].Width;
        }

        private void ButtonCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptEditorForm));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelButton = new System.Windows.Forms.Panel();
            this.buttonOpenFile = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonSaveFile = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.listViewScript = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderNo = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCondition = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCGI = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderScriptType = new System.Windows.Forms.ColumnHeader();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.buttonDeleteScript = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.radPanel = new Telerik.WinControls.UI.RadPanel();
            this.radGroupBoxDevice = new Telerik.WinControls.UI.RadGroupBox();
            this.textBoxFwVersion = new System.Windows.Forms.TextBox();
            this.comboBoxSensorMode = new System.Windows.Forms.ComboBox();
            this.labelSensorMode = new System.Windows.Forms.Label();
            this.textBoxMac = new System.Windows.Forms.TextBox();
            this.comboBoxMegaSelect = new System.Windows.Forms.ComboBox();
            this.labelMegaSelect = new System.Windows.Forms.Label();
            this.comboBoxDeviceIp = new System.Windows.Forms.ComboBox();
            this.labelDevice = new System.Windows.Forms.Label();
            this.comboBoxModelName = new System.Windows.Forms.ComboBox();
            this.labelModelName = new System.Windows.Forms.Label();
            this.radGroupBoxEstimate = new Telerik.WinControls.UI.RadGroupBox();
            this.buttonEstimateBitrate = new System.Windows.Forms.Button();
            this.labelSec = new System.Windows.Forms.Label();
            this.comboBoxDwellTime = new System.Windows.Forms.ComboBox();
            this.comboBoxEstimateProfileNumber = new System.Windows.Forms.ComboBox();
            this.labelDwellTime = new System.Windows.Forms.Label();
            this.labelProfileNumber = new System.Windows.Forms.Label();
            this.radGroupBoxProfileSettingDetail = new Telerik.WinControls.UI.RadGroupBox();
            this.buttonAddScript = new System.Windows.Forms.Button();
            this.labelGOPRange = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelBitrateRange = new System.Windows.Forms.Label();
            this.comboBoxBitrateControl = new System.Windows.Forms.ComboBox();
            this.labelBitrateControl = new System.Windows.Forms.Label();
            this.comboBoxGop = new System.Windows.Forms.ComboBox();
            this.labelGop = new System.Windows.Forms.Label();
            this.checkBoxEmailFtpProfile = new System.Windows.Forms.CheckBox();
            this.checkBoxRecordProfile = new System.Windows.Forms.CheckBox();
            this.checkBoxDefaultProfile = new System.Windows.Forms.CheckBox();
            this.textBoxBitrate = new System.Windows.Forms.TextBox();
            this.labelBitrate = new System.Windows.Forms.Label();
            this.comboBoxCompression = new System.Windows.Forms.ComboBox();
            this.comboBoxFramerate = new System.Windows.Forms.ComboBox();
            this.labelCompression = new System.Windows.Forms.Label();
            this.comboBoxResolution = new System.Windows.Forms.ComboBox();
            this.labelFramerate = new System.Windows.Forms.Label();
            this.labelResolution = new System.Windows.Forms.Label();
            this.labelProfileType = new System.Windows.Forms.Label();
            this.radGroupBoxProfileSetting = new Telerik.WinControls.UI.RadGroupBox();
            this.buttonDeleteProfile = new System.Windows.Forms.Button();
            this.comboBoxCodec = new System.Windows.Forms.ComboBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.comboBoxVideoProfile = new System.Windows.Forms.ComboBox();
            this.labelCodec = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelVideoProfile = new System.Windows.Forms.Label();
            this.panelBottom.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel)).BeginInit();
            this.radPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDevice)).BeginInit();
            this.radGroupBoxDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxEstimate)).BeginInit();
            this.radGroupBoxEstimate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxProfileSettingDetail)).BeginInit();
            this.radGroupBoxProfileSettingDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxProfileSetting)).BeginInit();
            this.radGroupBoxProfileSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.Control;
            this.panelBottom.Controls.Add(this.panelButton);
            this.panelBottom.Location = new System.Drawing.Point(3, 575);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(900, 38);
            this.panelBottom.TabIndex = 3;
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.buttonOpenFile);
            this.panelButton.Controls.Add(this.buttonClose);
            this.panelButton.Controls.Add(this.buttonSaveFile);
            this.panelButton.Location = new System.Drawing.Point(626, 4);
            this.panelButton.Margin = new System.Windows.Forms.Padding(0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(274, 34);
            this.panelButton.TabIndex = 3;
            // 
            // buttonOpenFile
            // 
            this.buttonOpenFile.Location = new System.Drawing.Point(3, 2);
            this.buttonOpenFile.Name = "buttonOpenFile";
            this.buttonOpenFile.Size = new System.Drawing.Size(75, 32);
            this.buttonOpenFile.TabIndex = 0;
            this.buttonOpenFile.Text = "Open File";
            this.buttonOpenFile.UseVisualStyleBackColor = true;
            this.buttonOpenFile.Click += new System.EventHandler(this.ButtonOpenFileClick);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(196, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 32);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
            // 
            // buttonSaveFile
            // 
            this.buttonSaveFile.Location = new System.Drawing.Point(84, 2);
            this.buttonSaveFile.Name = "buttonSaveFile";
            this.buttonSaveFile.Size = new System.Drawing.Size(75, 32);
            this.buttonSaveFile.TabIndex = 1;
            this.buttonSaveFile.Text = "Save File";
            this.buttonSaveFile.UseVisualStyleBackColor = true;
            this.buttonSaveFile.Click += new System.EventHandler(this.ButtonSaveFileClick);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.Control;
            this.panelMain.Controls.Add(this.panelRight);
            this.panelMain.Controls.Add(this.panelCenter);
            this.panelMain.Controls.Add(this.panelLeft);
            this.panelMain.Location = new System.Drawing.Point(3, 9);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(899, 563);
            this.panelMain.TabIndex = 4;
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.SystemColors.Control;
            this.panelRight.Controls.Add(this.listViewScript);
            this.panelRight.Location = new System.Drawing.Point(502, 0);
            this.panelRight.Margin = new System.Windows.Forms.Padding(0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(391, 556);
            this.panelRight.TabIndex = 2;
            // 
            // listViewScript
            // 
            this.listViewScript.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeaderNo,
            this.columnHeaderCondition,
            this.columnHeaderCGI,
            this.columnHeaderScriptType});
            this.listViewScript.FullRowSelect = true;
            this.listViewScript.HideSelection = false;
            this.listViewScript.Location = new System.Drawing.Point(0, 0);
            this.listViewScript.Name = "listViewScript";
            this.listViewScript.Size = new System.Drawing.Size(394, 549);
            this.listViewScript.TabIndex = 0;
            this.listViewScript.UseCompatibleStateImageBehavior = false;
            this.listViewScript.View = System.Windows.Forms.View.Details;
            this.listViewScript.Resize += new System.EventHandler(this.ListViewScriptResize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 0;
            // 
            // columnHeaderNo
            // 
            this.columnHeaderNo.Text = "No";
            this.columnHeaderNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderNo.Width = 40;
            // 
            // columnHeaderCondition
            // 
            this.columnHeaderCondition.Text = "Action";
            this.columnHeaderCondition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderCondition.Width = 350;
            // 
            // columnHeaderCGI
            // 
            this.columnHeaderCGI.Width = 0;
            // 
            // columnHeaderScriptType
            // 
            this.columnHeaderScriptType.Text = "ColumnHeaderScriptType";
            this.columnHeaderScriptType.Width = 0;
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.SystemColors.Control;
            this.panelCenter.Controls.Add(this.buttonDeleteScript);
            this.panelCenter.Controls.Add(this.buttonDown);
            this.panelCenter.Controls.Add(this.buttonUp);
            this.panelCenter.Location = new System.Drawing.Point(409, 0);
            this.panelCenter.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(81, 556);
            this.panelCenter.TabIndex = 1;
            // 
            // buttonDeleteScript
            // 
            this.buttonDeleteScript.Location = new System.Drawing.Point(3, 286);
            this.buttonDeleteScript.Name = "buttonDeleteScript";
            this.buttonDeleteScript.Size = new System.Drawing.Size(75, 40);
            this.buttonDeleteScript.TabIndex = 6;
            this.buttonDeleteScript.Text = "Delete Script";
            this.buttonDeleteScript.UseVisualStyleBackColor = true;
            this.buttonDeleteScript.Click += new System.EventHandler(this.ButtonDeleteScriptClick);
            // 
            // buttonDown
            // 
            this.buttonDown.Location = new System.Drawing.Point(1, 234);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(75, 40);
            this.buttonDown.TabIndex = 4;
            this.buttonDown.Text = "↓";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.ButtonDownClick);
            // 
            // buttonUp
            // 
            this.buttonUp.Location = new System.Drawing.Point(1, 188);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(75, 40);
            this.buttonUp.TabIndex = 3;
            this.buttonUp.Text = "↑";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.ButtonUpClick);
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.SystemColors.Control;
            this.panelLeft.Controls.Add(this.panelSetting);
            this.panelLeft.Location = new System.Drawing.Point(3, 0);
            this.panelLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(401, 556);
            this.panelLeft.TabIndex = 0;
            // 
            // panelSetting
            // 
            this.panelSetting.BackColor = System.Drawing.SystemColors.Control;
            this.panelSetting.Controls.Add(this.radPanel);
            this.panelSetting.Location = new System.Drawing.Point(3, 3);
            this.panelSetting.Margin = new System.Windows.Forms.Padding(0);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(395, 553);
            this.panelSetting.TabIndex = 35;
            // 
            // radPanel
            // 
            this.radPanel.Controls.Add(this.radGroupBoxDevice);
            this.radPanel.Controls.Add(this.radGroupBoxEstimate);
            this.radPanel.Controls.Add(this.radGroupBoxProfileSettingDetail);
            this.radPanel.Controls.Add(this.radGroupBoxProfileSetting);
            this.radPanel.Location = new System.Drawing.Point(3, 1);
            this.radPanel.Name = "radPanel";
            this.radPanel.Size = new System.Drawing.Size(389, 545);
            this.radPanel.TabIndex = 0;
            // 
            // radGroupBoxDevice
            // 
            this.radGroupBoxDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxDevice.Controls.Add(this.textBoxFwVersion);
            this.radGroupBoxDevice.Controls.Add(this.comboBoxSensorMode);
            this.radGroupBoxDevice.Controls.Add(this.labelSensorMode);
            this.radGroupBoxDevice.Controls.Add(this.textBoxMac);
            this.radGroupBoxDevice.Controls.Add(this.comboBoxMegaSelect);
            this.radGroupBoxDevice.Controls.Add(this.labelMegaSelect);
            this.radGroupBoxDevice.Controls.Add(this.comboBoxDeviceIp);
            this.radGroupBoxDevice.Controls.Add(this.labelDevice);
            this.radGroupBoxDevice.Controls.Add(this.comboBoxModelName);
            this.radGroupBoxDevice.Controls.Add(this.labelModelName);
            this.radGroupBoxDevice.HeaderText = "";
            this.radGroupBoxDevice.Location = new System.Drawing.Point(6, 6);
            this.radGroupBoxDevice.Margin = new System.Windows.Forms.Padding(0);
            this.radGroupBoxDevice.Name = "radGroupBoxDevice";
            this.radGroupBoxDevice.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBoxDevice.Size = new System.Drawing.Size(380, 119);
            this.radGroupBoxDevice.TabIndex = 18;
            // 
            // textBoxFwVersion
            // 
            this.textBoxFwVersion.Location = new System.Drawing.Point(253, 62);
            this.textBoxFwVersion.Name = "textBoxFwVersion";
            this.textBoxFwVersion.ReadOnly = true;
            this.textBoxFwVersion.Size = new System.Drawing.Size(116, 21);
            this.textBoxFwVersion.TabIndex = 57;
            // 
            // comboBoxSensorMode
            // 
            this.comboBoxSensorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSensorMode.FormattingEnabled = true;
            this.comboBoxSensorMode.Location = new System.Drawing.Point(117, 94);
            this.comboBoxSensorMode.Name = "comboBoxSensorMode";
            this.comboBoxSensorMode.Size = new System.Drawing.Size(118, 20);
            this.comboBoxSensorMode.TabIndex = 56;
            this.comboBoxSensorMode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSensorModeSelectedIndexChanged);
            // 
            // labelSensorMode
            // 
            this.labelSensorMode.AutoSize = true;
            this.labelSensorMode.Location = new System.Drawing.Point(9, 94);
            this.labelSensorMode.Name = "labelSensorMode";
            this.labelSensorMode.Size = new System.Drawing.Size(75, 13);
            this.labelSensorMode.TabIndex = 55;
            this.labelSensorMode.Text = "Sensor Mode";
            // 
            // textBoxMac
            // 
            this.textBoxMac.Location = new System.Drawing.Point(253, 35);
            this.textBoxMac.Name = "textBoxMac";
            this.textBoxMac.ReadOnly = true;
            this.textBoxMac.Size = new System.Drawing.Size(116, 21);
            this.textBoxMac.TabIndex = 54;
            // 
            // comboBoxMegaSelect
            // 
            this.comboBoxMegaSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMegaSelect.FormattingEnabled = true;
            this.comboBoxMegaSelect.Location = new System.Drawing.Point(117, 64);
            this.comboBoxMegaSelect.Name = "comboBoxMegaSelect";
            this.comboBoxMegaSelect.Size = new System.Drawing.Size(118, 20);
            this.comboBoxMegaSelect.TabIndex = 53;
            this.comboBoxMegaSelect.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMegaSelectSelectedIndexChanged);
            // 
            // labelMegaSelect
            // 
            this.labelMegaSelect.AutoSize = true;
            this.labelMegaSelect.Location = new System.Drawing.Point(9, 67);
            this.labelMegaSelect.Name = "labelMegaSelect";
            this.labelMegaSelect.Size = new System.Drawing.Size(69, 13);
            this.labelMegaSelect.TabIndex = 52;
            this.labelMegaSelect.Text = "Mega Select";
            // 
            // comboBoxDeviceIp
            // 
            this.comboBoxDeviceIp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDeviceIp.FormattingEnabled = true;
            this.comboBoxDeviceIp.Location = new System.Drawing.Point(117, 37);
            this.comboBoxDeviceIp.Name = "comboBoxDeviceIp";
            this.comboBoxDeviceIp.Size = new System.Drawing.Size(118, 20);
            this.comboBoxDeviceIp.TabIndex = 51;
            this.comboBoxDeviceIp.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDeviceIPSelectedIndexChanged);
            // 
            // labelDevice
            // 
            this.labelDevice.AutoSize = true;
            this.labelDevice.Location = new System.Drawing.Point(9, 43);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Size = new System.Drawing.Size(40, 13);
            this.labelDevice.TabIndex = 50;
            this.labelDevice.Text = "Device";
            // 
            // comboBoxModelName
            // 
            this.comboBoxModelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModelName.FormattingEnabled = true;
            this.comboBoxModelName.Location = new System.Drawing.Point(118, 10);
            this.comboBoxModelName.Name = "comboBoxModelName";
            this.comboBoxModelName.Size = new System.Drawing.Size(117, 20);
            this.comboBoxModelName.TabIndex = 49;
            this.comboBoxModelName.SelectedIndexChanged += new System.EventHandler(this.ComboBoxModelNameSelectedIndexChanged);
            // 
            // labelModelName
            // 
            this.labelModelName.AutoSize = true;
            this.labelModelName.Location = new System.Drawing.Point(8, 16);
            this.labelModelName.Name = "labelModelName";
            this.labelModelName.Size = new System.Drawing.Size(72, 13);
            this.labelModelName.TabIndex = 48;
            this.labelModelName.Text = "Model Name";
            // 
            // radGroupBoxEstimate
            // 
            this.radGroupBoxEstimate.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxEstimate.Controls.Add(this.buttonEstimateBitrate);
            this.radGroupBoxEstimate.Controls.Add(this.labelSec);
            this.radGroupBoxEstimate.Controls.Add(this.comboBoxDwellTime);
            this.radGroupBoxEstimate.Controls.Add(this.comboBoxEstimateProfileNumber);
            this.radGroupBoxEstimate.Controls.Add(this.labelDwellTime);
            this.radGroupBoxEstimate.Controls.Add(this.labelProfileNumber);
            this.radGroupBoxEstimate.HeaderText = "Estimate Bitrate";
            this.radGroupBoxEstimate.Location = new System.Drawing.Point(6, 467);
            this.radGroupBoxEstimate.Margin = new System.Windows.Forms.Padding(0);
            this.radGroupBoxEstimate.Name = "radGroupBoxEstimate";
            this.radGroupBoxEstimate.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBoxEstimate.Size = new System.Drawing.Size(380, 70);
            this.radGroupBoxEstimate.TabIndex = 18;
            this.radGroupBoxEstimate.Text = "Estimate Bitrate";
            this.radGroupBoxEstimate.Resize += new System.EventHandler(this.RadGroupBoxEstimateResize);
            // 
            // buttonEstimateBitrate
            // 
            this.buttonEstimateBitrate.Location = new System.Drawing.Point(300, 25);
            this.buttonEstimateBitrate.Name = "buttonEstimateBitrate";
            this.buttonEstimateBitrate.Size = new System.Drawing.Size(75, 40);
            this.buttonEstimateBitrate.TabIndex = 7;
            this.buttonEstimateBitrate.Text = "Estimate Bitrate";
            this.buttonEstimateBitrate.UseVisualStyleBackColor = true;
            this.buttonEstimateBitrate.Click += new System.EventHandler(this.ButtonEstimateBitrateClick);
            // 
            // labelSec
            // 
            this.labelSec.AutoSize = true;
            this.labelSec.Location = new System.Drawing.Point(241, 49);
            this.labelSec.Name = "labelSec";
            this.labelSec.Size = new System.Drawing.Size(24, 13);
            this.labelSec.TabIndex = 43;
            this.labelSec.Text = "Sec";
            // 
            // comboBoxDwellTime
            // 
            this.comboBoxDwellTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDwellTime.FormattingEnabled = true;
            this.comboBoxDwellTime.Location = new System.Drawing.Point(114, 46);
            this.comboBoxDwellTime.Name = "comboBoxDwellTime";
            this.comboBoxDwellTime.Size = new System.Drawing.Size(121, 20);
            this.comboBoxDwellTime.TabIndex = 16;
            // 
            // comboBoxEstimateProfileNumber
            // 
            this.comboBoxEstimateProfileNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEstimateProfileNumber.Enabled = false;
            this.comboBoxEstimateProfileNumber.FormattingEnabled = true;
            this.comboBoxEstimateProfileNumber.Location = new System.Drawing.Point(114, 20);
            this.comboBoxEstimateProfileNumber.Name = "comboBoxEstimateProfileNumber";
            this.comboBoxEstimateProfileNumber.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEstimateProfileNumber.TabIndex = 15;
            // 
            // labelDwellTime
            // 
            this.labelDwellTime.AutoSize = true;
            this.labelDwellTime.Location = new System.Drawing.Point(6, 46);
            this.labelDwellTime.Name = "labelDwellTime";
            this.labelDwellTime.Size = new System.Drawing.Size(62, 13);
            this.labelDwellTime.TabIndex = 13;
            this.labelDwellTime.Text = "Dwell Time";
            // 
            // labelProfileNumber
            // 
            this.labelProfileNumber.AutoSize = true;
            this.labelProfileNumber.Location = new System.Drawing.Point(6, 23);
            this.labelProfileNumber.Name = "labelProfileNumber";
            this.labelProfileNumber.Size = new System.Drawing.Size(84, 13);
            this.labelProfileNumber.TabIndex = 12;
            this.labelProfileNumber.Text = "Profile Number";
            // 
            // radGroupBoxProfileSettingDetail
            // 
            this.radGroupBoxProfileSettingDetail.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.buttonAddScript);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.labelGOPRange);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.label1);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.labelBitrateRange);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.comboBoxBitrateControl);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.labelBitrateControl);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.comboBoxGop);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.labelGop);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.checkBoxEmailFtpProfile);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.checkBoxRecordProfile);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.checkBoxDefaultProfile);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.textBoxBitrate);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.labelBitrate);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.comboBoxCompression);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.comboBoxFramerate);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.labelCompression);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.comboBoxResolution);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.labelFramerate);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.labelResolution);
            this.radGroupBoxProfileSettingDetail.Controls.Add(this.labelProfileType);
            this.radGroupBoxProfileSettingDetail.HeaderText = "Profile Setting Detail";
            this.radGroupBoxProfileSettingDetail.Location = new System.Drawing.Point(6, 237);
            this.radGroupBoxProfileSettingDetail.Margin = new System.Windows.Forms.Padding(0);
            this.radGroupBoxProfileSettingDetail.Name = "radGroupBoxProfileSettingDetail";
            this.radGroupBoxProfileSettingDetail.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBoxProfileSettingDetail.Size = new System.Drawing.Size(380, 221);
            this.radGroupBoxProfileSettingDetail.TabIndex = 18;
            this.radGroupBoxProfileSettingDetail.Text = "Profile Setting Detail";
            this.radGroupBoxProfileSettingDetail.Resize += new System.EventHandler(this.RadGroupBoxProfileSettingDetailResize);
            // 
            // buttonAddScript
            // 
            this.buttonAddScript.Location = new System.Drawing.Point(300, 180);
            this.buttonAddScript.Name = "buttonAddScript";
            this.buttonAddScript.Size = new System.Drawing.Size(75, 38);
            this.buttonAddScript.TabIndex = 43;
            this.buttonAddScript.Text = "Add Script";
            this.buttonAddScript.UseVisualStyleBackColor = true;
            this.buttonAddScript.Click += new System.EventHandler(this.ButtonAddScriptClick);
            // 
            // labelGOPRange
            // 
            this.labelGOPRange.AutoSize = true;
            this.labelGOPRange.Location = new System.Drawing.Point(257, 170);
            this.labelGOPRange.Name = "labelGOPRange";
            this.labelGOPRange.Size = new System.Drawing.Size(41, 13);
            this.labelGOPRange.TabIndex = 42;
            this.labelGOPRange.Text = "(1-240)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(219, 147);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "kbps";
            // 
            // labelBitrateRange
            // 
            this.labelBitrateRange.AutoSize = true;
            this.labelBitrateRange.Enabled = false;
            this.labelBitrateRange.Location = new System.Drawing.Point(257, 147);
            this.labelBitrateRange.Name = "labelBitrateRange";
            this.labelBitrateRange.Size = new System.Drawing.Size(59, 13);
            this.labelBitrateRange.TabIndex = 40;
            this.labelBitrateRange.Text = "(64-30720)";
            // 
            // comboBoxBitrateControl
            // 
            this.comboBoxBitrateControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBitrateControl.Enabled = false;
            this.comboBoxBitrateControl.FormattingEnabled = true;
            this.comboBoxBitrateControl.Items.AddRange(new object[] {
            "VBR",
            "CBR"});
            this.comboBoxBitrateControl.Location = new System.Drawing.Point(114, 198);
            this.comboBoxBitrateControl.Name = "comboBoxBitrateControl";
            this.comboBoxBitrateControl.Size = new System.Drawing.Size(121, 20);
            this.comboBoxBitrateControl.TabIndex = 39;
            this.comboBoxBitrateControl.SelectedIndexChanged += new System.EventHandler(this.ComboBoxBitrateControlSelectedIndexChanged);
            // 
            // labelBitrateControl
            // 
            this.labelBitrateControl.AutoSize = true;
            this.labelBitrateControl.Location = new System.Drawing.Point(7, 196);
            this.labelBitrateControl.Name = "labelBitrateControl";
            this.labelBitrateControl.Size = new System.Drawing.Size(83, 13);
            this.labelBitrateControl.TabIndex = 38;
            this.labelBitrateControl.Text = "Bitrate Control";
            // 
            // comboBoxGop
            // 
            this.comboBoxGop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGop.Enabled = false;
            this.comboBoxGop.FormattingEnabled = true;
            this.comboBoxGop.Location = new System.Drawing.Point(113, 170);
            this.comboBoxGop.Name = "comboBoxGop";
            this.comboBoxGop.Size = new System.Drawing.Size(121, 20);
            this.comboBoxGop.TabIndex = 37;
            // 
            // labelGop
            // 
            this.labelGop.AutoSize = true;
            this.labelGop.Location = new System.Drawing.Point(7, 169);
            this.labelGop.Name = "labelGop";
            this.labelGop.Size = new System.Drawing.Size(31, 13);
            this.labelGop.TabIndex = 36;
            this.labelGop.Text = "GOV";
            // 
            // checkBoxEmailFtpProfile
            // 
            this.checkBoxEmailFtpProfile.AutoSize = true;
            this.checkBoxEmailFtpProfile.Location = new System.Drawing.Point(114, 40);
            this.checkBoxEmailFtpProfile.Name = "checkBoxEmailFtpProfile";
            this.checkBoxEmailFtpProfile.Size = new System.Drawing.Size(110, 17);
            this.checkBoxEmailFtpProfile.TabIndex = 35;
            this.checkBoxEmailFtpProfile.Text = "Email/FTP Profile";
            this.checkBoxEmailFtpProfile.UseVisualStyleBackColor = true;
            this.checkBoxEmailFtpProfile.CheckedChanged += new System.EventHandler(this.CheckBoxEmailFtpProfileCheckedChanged);
            // 
            // checkBoxRecordProfile
            // 
            this.checkBoxRecordProfile.AutoSize = true;
            this.checkBoxRecordProfile.Location = new System.Drawing.Point(249, 19);
            this.checkBoxRecordProfile.Name = "checkBoxRecordProfile";
            this.checkBoxRecordProfile.Size = new System.Drawing.Size(98, 17);
            this.checkBoxRecordProfile.TabIndex = 34;
            this.checkBoxRecordProfile.Text = "Record Profile";
            this.checkBoxRecordProfile.UseVisualStyleBackColor = true;
            this.checkBoxRecordProfile.CheckedChanged += new System.EventHandler(this.CheckBoxRecordProfileCheckedChanged);
            // 
            // checkBoxDefaultProfile
            // 
            this.checkBoxDefaultProfile.AutoSize = true;
            this.checkBoxDefaultProfile.Location = new System.Drawing.Point(114, 16);
            this.checkBoxDefaultProfile.Name = "checkBoxDefaultProfile";
            this.checkBoxDefaultProfile.Size = new System.Drawing.Size(100, 17);
            this.checkBoxDefaultProfile.TabIndex = 33;
            this.checkBoxDefaultProfile.Text = "Default Profile";
            this.checkBoxDefaultProfile.UseVisualStyleBackColor = true;
            // 
            // textBoxBitrate
            // 
            this.textBoxBitrate.Enabled = false;
            this.textBoxBitrate.Location = new System.Drawing.Point(113, 144);
            this.textBoxBitrate.Name = "textBoxBitrate";
            this.textBoxBitrate.Size = new System.Drawing.Size(100, 21);
            this.textBoxBitrate.TabIndex = 32;
            // 
            // labelBitrate
            // 
            this.labelBitrate.AutoSize = true;
            this.labelBitrate.Location = new System.Drawing.Point(7, 142);
            this.labelBitrate.Name = "labelBitrate";
            this.labelBitrate.Size = new System.Drawing.Size(41, 13);
            this.labelBitrate.TabIndex = 31;
            this.labelBitrate.Text = "Bitrate";
            // 
            // comboBoxCompression
            // 
            this.comboBoxCompression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCompression.Enabled = false;
            this.comboBoxCompression.FormattingEnabled = true;
            this.comboBoxCompression.Location = new System.Drawing.Point(113, 118);
            this.comboBoxCompression.Name = "comboBoxCompression";
            this.comboBoxCompression.Size = new System.Drawing.Size(121, 20);
            this.comboBoxCompression.TabIndex = 30;
            // 
            // comboBoxFramerate
            // 
            this.comboBoxFramerate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFramerate.Enabled = false;
            this.comboBoxFramerate.FormattingEnabled = true;
            this.comboBoxFramerate.Location = new System.Drawing.Point(113, 91);
            this.comboBoxFramerate.Name = "comboBoxFramerate";
            this.comboBoxFramerate.Size = new System.Drawing.Size(121, 20);
            this.comboBoxFramerate.TabIndex = 29;
            this.comboBoxFramerate.SelectedIndexChanged += new System.EventHandler(this.ComboBoxFramerateSelectedIndexChanged);
            // 
            // labelCompression
            // 
            this.labelCompression.AutoSize = true;
            this.labelCompression.Location = new System.Drawing.Point(7, 115);
            this.labelCompression.Name = "labelCompression";
            this.labelCompression.Size = new System.Drawing.Size(74, 13);
            this.labelCompression.TabIndex = 28;
            this.labelCompression.Text = "Compression";
            // 
            // comboBoxResolution
            // 
            this.comboBoxResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResolution.Enabled = false;
            this.comboBoxResolution.FormattingEnabled = true;
            this.comboBoxResolution.Location = new System.Drawing.Point(113, 62);
            this.comboBoxResolution.Name = "comboBoxResolution";
            this.comboBoxResolution.Size = new System.Drawing.Size(121, 20);
            this.comboBoxResolution.TabIndex = 27;
            this.comboBoxResolution.SelectedIndexChanged += new System.EventHandler(this.ComboBoxResolutionSelectedIndexChanged);
            // 
            // labelFramerate
            // 
            this.labelFramerate.AutoSize = true;
            this.labelFramerate.Location = new System.Drawing.Point(7, 89);
            this.labelFramerate.Name = "labelFramerate";
            this.labelFramerate.Size = new System.Drawing.Size(58, 13);
            this.labelFramerate.TabIndex = 26;
            this.labelFramerate.Text = "Framerate";
            // 
            // labelResolution
            // 
            this.labelResolution.AutoSize = true;
            this.labelResolution.Location = new System.Drawing.Point(7, 61);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.Size = new System.Drawing.Size(63, 13);
            this.labelResolution.TabIndex = 25;
            this.labelResolution.Text = "Resolution";
            // 
            // labelProfileType
            // 
            this.labelProfileType.AutoSize = true;
            this.labelProfileType.Location = new System.Drawing.Point(7, 26);
            this.labelProfileType.Name = "labelProfileType";
            this.labelProfileType.Size = new System.Drawing.Size(66, 13);
            this.labelProfileType.TabIndex = 24;
            this.labelProfileType.Text = "Profile Type";
            // 
            // radGroupBoxProfileSetting
            // 
            this.radGroupBoxProfileSetting.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxProfileSetting.Controls.Add(this.buttonDeleteProfile);
            this.radGroupBoxProfileSetting.Controls.Add(this.comboBoxCodec);
            this.radGroupBoxProfileSetting.Controls.Add(this.textBoxName);
            this.radGroupBoxProfileSetting.Controls.Add(this.comboBoxVideoProfile);
            this.radGroupBoxProfileSetting.Controls.Add(this.labelCodec);
            this.radGroupBoxProfileSetting.Controls.Add(this.labelName);
            this.radGroupBoxProfileSetting.Controls.Add(this.labelVideoProfile);
            this.radGroupBoxProfileSetting.HeaderText = "Profile Setting";
            this.radGroupBoxProfileSetting.Location = new System.Drawing.Point(6, 135);
            this.radGroupBoxProfileSetting.Margin = new System.Windows.Forms.Padding(0);
            this.radGroupBoxProfileSetting.Name = "radGroupBoxProfileSetting";
            this.radGroupBoxProfileSetting.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBoxProfileSetting.Size = new System.Drawing.Size(380, 92);
            this.radGroupBoxProfileSetting.TabIndex = 13;
            this.radGroupBoxProfileSetting.Text = "Profile Setting";
            this.radGroupBoxProfileSetting.Resize += new System.EventHandler(this.RadGroupBoxProfileSettingResize);
            // 
            // buttonDeleteProfile
            // 
            this.buttonDeleteProfile.Location = new System.Drawing.Point(312, 42);
            this.buttonDeleteProfile.Name = "buttonDeleteProfile";
            this.buttonDeleteProfile.Size = new System.Drawing.Size(63, 45);
            this.buttonDeleteProfile.TabIndex = 18;
            this.buttonDeleteProfile.Text = "Delete Profile";
            this.buttonDeleteProfile.UseVisualStyleBackColor = true;
            this.buttonDeleteProfile.Click += new System.EventHandler(this.ButtonDeleteProfileClick);
            // 
            // comboBoxCodec
            // 
            this.comboBoxCodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCodec.Enabled = false;
            this.comboBoxCodec.FormattingEnabled = true;
            this.comboBoxCodec.Location = new System.Drawing.Point(137, 65);
            this.comboBoxCodec.Name = "comboBoxCodec";
            this.comboBoxCodec.Size = new System.Drawing.Size(121, 20);
            this.comboBoxCodec.TabIndex = 17;
            this.comboBoxCodec.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCodecSelectedIndexChanged);
            // 
            // textBoxName
            // 
            this.textBoxName.Enabled = false;
            this.textBoxName.Location = new System.Drawing.Point(137, 39);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(100, 21);
            this.textBoxName.TabIndex = 16;
            // 
            // comboBoxVideoProfile
            // 
            this.comboBoxVideoProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVideoProfile.Enabled = false;
            this.comboBoxVideoProfile.FormattingEnabled = true;
            this.comboBoxVideoProfile.Location = new System.Drawing.Point(137, 15);
            this.comboBoxVideoProfile.Name = "comboBoxVideoProfile";
            this.comboBoxVideoProfile.Size = new System.Drawing.Size(121, 20);
            this.comboBoxVideoProfile.TabIndex = 15;
            this.comboBoxVideoProfile.SelectedIndexChanged += new System.EventHandler(this.ComboBoxVideoProfileSelectedIndexChanged);
            // 
            // labelCodec
            // 
            this.labelCodec.AutoSize = true;
            this.labelCodec.Location = new System.Drawing.Point(8, 68);
            this.labelCodec.Name = "labelCodec";
            this.labelCodec.Size = new System.Drawing.Size(39, 13);
            this.labelCodec.TabIndex = 14;
            this.labelCodec.Text = "Codec";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(8, 48);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(36, 13);
            this.labelName.TabIndex = 13;
            this.labelName.Text = "Name";
            // 
            // labelVideoProfile
            // 
            this.labelVideoProfile.AutoSize = true;
            this.labelVideoProfile.Location = new System.Drawing.Point(8, 26);
            this.labelVideoProfile.Name = "labelVideoProfile";
            this.labelVideoProfile.Size = new System.Drawing.Size(73, 13);
            this.labelVideoProfile.TabIndex = 12;
            this.labelVideoProfile.Text = "Video Profile";
            // 
            // ScriptEditorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(905, 617);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ScriptEditorForm";
            this.Text = "Script Editor";
            this.Resize += new System.EventHandler(this.ScriptEditorForm_Resize);
            this.panelBottom.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.panelSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel)).EndInit();
            this.radPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDevice)).EndInit();
            this.radGroupBoxDevice.ResumeLayout(false);
            this.radGroupBoxDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxEstimate)).EndInit();
            this.radGroupBoxEstimate.ResumeLayout(false);
            this.radGroupBoxEstimate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxProfileSettingDetail)).EndInit();
            this.radGroupBoxProfileSettingDetail.ResumeLayout(false);
            this.radGroupBoxProfileSettingDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxProfileSetting)).EndInit();
            this.radGroupBoxProfileSetting.ResumeLayout(false);
            this.radGroupBoxProfileSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelCenter;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonSaveFile;
        private System.Windows.Forms.Button buttonOpenFile;
        /// <summary>
        /// Script rows, with the column layout described at AddListViewItem; the order of Items is
        /// the order handed to SaveFile.
        /// </summary>
        private System.Windows.Forms.ListView listViewScript;
        /// <summary>
        /// Zero-width column bound to each item's own text, which AddListViewItem leaves empty.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeaderNo;
        private System.Windows.Forms.ColumnHeader columnHeaderCondition;
        private System.Windows.Forms.Button buttonEstimateBitrate;
        private System.Windows.Forms.Button buttonDeleteScript;
        private System.Windows.Forms.Panel panelButton;
        private Telerik.WinControls.UI.RadPanel radPanel;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxEstimate;
        /// <summary>
        /// Filled together with comboBoxVideoProfile with the same entries;
        /// ButtonEstimateBitrateClick reads its profile number.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxEstimateProfileNumber;
        private System.Windows.Forms.Label labelDwellTime;
        private System.Windows.Forms.Label labelProfileNumber;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxProfileSettingDetail;
        private System.Windows.Forms.ComboBox comboBoxBitrateControl;
        private System.Windows.Forms.Label labelBitrateControl;
        private System.Windows.Forms.ComboBox comboBoxGop;
        private System.Windows.Forms.Label labelGop;
        private System.Windows.Forms.CheckBox checkBoxEmailFtpProfile;
        private System.Windows.Forms.CheckBox checkBoxRecordProfile;
        private System.Windows.Forms.CheckBox checkBoxDefaultProfile;
        private System.Windows.Forms.TextBox textBoxBitrate;
        private System.Windows.Forms.Label labelBitrate;
        private System.Windows.Forms.ComboBox comboBoxCompression;
        private System.Windows.Forms.ComboBox comboBoxFramerate;
        private System.Windows.Forms.Label labelCompression;
        private System.Windows.Forms.ComboBox comboBoxResolution;
        private System.Windows.Forms.Label labelFramerate;
        private System.Windows.Forms.Label labelResolution;
        private System.Windows.Forms.Label labelProfileType;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxProfileSetting;
        private System.Windows.Forms.ComboBox comboBoxCodec;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.ComboBox comboBoxVideoProfile;
        private System.Windows.Forms.Label labelCodec;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelVideoProfile;
        private System.Windows.Forms.ComboBox comboBoxDwellTime;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxDevice;
        /// <summary>
        /// Its Enabled state marks a multi-mega device: the GOV, frame rate and resolution methods
        /// test Enabled rather than the item count.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxMegaSelect;
        private System.Windows.Forms.Label labelMegaSelect;
        private System.Windows.Forms.ComboBox comboBoxDeviceIp;
        private System.Windows.Forms.Label labelDevice;
        private System.Windows.Forms.ComboBox comboBoxModelName;
        private System.Windows.Forms.Label labelModelName;
        private System.Windows.Forms.TextBox textBoxMac;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The design-time range text is replaced by InitBitrate with the range for the current
        /// settings.
        /// </summary>
        private System.Windows.Forms.Label labelBitrateRange;
        /// <summary>
        /// The design-time text is cleared and rewritten by InitComboBoxGop.
        /// </summary>
        private System.Windows.Forms.Label labelGOPRange;
        /// <summary>
        /// Stays empty unless the device reports more than one sensor mode.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxSensorMode;
        private System.Windows.Forms.Label labelSensorMode;
        private System.Windows.Forms.Label labelSec;
        /// <summary>
        /// The CGI and ScriptType columns have zero width: their subitems are stored and read by
        /// name but not shown.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeaderCGI;
        private System.Windows.Forms.ColumnHeader columnHeaderScriptType;
        private System.Windows.Forms.Button buttonDeleteProfile;
        private System.Windows.Forms.Button buttonAddScript;
        private System.Windows.Forms.TextBox textBoxFwVersion;
        #endregion
    }
}
