/*
 * Lets the user pick a camera model from a list of MAC addresses, then one device of that model by
 * IP address and one of its image channels, and shows that device's live stream in a low-latency
 * FlyleafLib player. The constructor sets up the player and fills the model list with logged-in
 * devices of one protocol, one entry per model name. Choosing a model fills the device list and
 * rebuilds the channel list. Choosing a device stops playback and requests the device's image
 * attributes. The attribute callback runs on the UI thread and either starts the stream through
 * ConnectDevice or goes on to the tab-change handler. Device lookups overwrite the shared device
 * field, and setChannelComboBox reads whatever device it last held.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.Protocol_Sunapi;
using IP_Installer.Common;
using IP_Installer.UI.Menu_Function.Data_Backup;
using System.Threading.Tasks;
using System.Threading;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using System.Linq;
using Telerik.WinControls.UI.Docking;
using System.Runtime.CompilerServices;
using FlyleafLib.MediaPlayer;
using FlyleafLib.Controls.WinForms;
using FlyleafLib;
using IP_Installer.Common.Attribute;
using Telerik.WinControls.UI.Card;
using IP_Installer.Common.Value;
using System.Web;
using static Telerik.WinControls.Interfaces.IAdaptiveItemContainer;
using IP_Installer.Common.Request;

namespace IP_Installer.UI.Main_Button_Function.Camera_Setup
{
    public partial class CameraSetupForm : Form
    {
        private int RowHeight = 30;

        /// <summary>
        /// Holds the enum's default of zero when MakeCheckbox runs in the constructor, so the
        /// header column starts on image index 0, the empty checkbox.
        /// </summary>
        private CommonEnum.AllCheckIndex allCheckIndex;
        /// <summary>
        /// Every lookup in this form resolves a MAC address to a RemoteDevice through this shared
        /// manager.
        /// </summary>
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
        private List<String> macList;
        /// <summary>
        /// Shared across handlers: the model handler's loop and ConnectDevice both write it through
        /// out parameters, and setChannelComboBox reads it, so the channel list follows the most
        /// recent lookup.
        /// </summary>
        private RemoteDevice device;

        private readonly object callbackLock = new object();
        private string deviceLanguage = "English";

        public FlyleafLib.MediaPlayer.Player _player { get; set; }
        public Config config { get; set; }

        string currentEditText = "";
        private int cellVaiueTimerCNT = -1;

        private int optionTableRow_idx;
        private Label sizeLabel;
        private Label colorLabel;
        private Label transparencyLabel;
        private ComboBox sizeComboBox;
        private ComboBox colorComboBox;
        private ComboBox transparencyComboBox;
        private AttributeImageMultiLineOverlay multiLineOverlayData;
        private Dictionary<string, List<CameraMultiLineOverlayData>> deviceOSDList;
        private List<CameraMultiLineOverlayData> oldList;
        private List<CameraMultiLineOverlayData> removeList;
        private int MAX_INDEX;
        private int listview_idx;
        private int addUpdate_idx;
        private int remove_idx;
        private bool needUpdate;
        private bool isSetOsdNewPage;
        private bool CheckMulitLineOSD;
        private System.Windows.Forms.Timer cellVaiueTimer;

        /// <summary>
        /// Player setup sits in a try block: when the exception message contains "Master", the user
        /// is warned and the form is closed. Any other exception is swallowed and leaves _player
        /// null, which DisconnectDevice and UpdateGetAttributeImage both allow for. In both cases
        /// construction carries on.
        /// </summary>
        public CameraSetupForm(List<String> macListArg, int tDeviceID)
        {
            InitializeComponent();
            try
            {
                TranslateFormLanguage();
                // FFmpeg libraries are registered from the working directory, and this comes
                // before the Player that depends on them is created.
                FlyleafLib.Master.RegisterFFmpeg(System.Environment.CurrentDirectory);
                config = new FlyleafLib.Config();
                // The low_delay demuxer flag and the LowLatencyVideo usage both cut buffering so
                // the live view lags as little as possible.
                config.Demuxer.FormatOpt.Add("flags", "low_delay");
                config.Player.Usage = Usage.LowLatencyVideo;
                _player = new FlyleafLib.MediaPlayer.Player(config);
            }
            catch (Exception e)
            {
                if (e.Message.Contains("Master"))
                {
                    MessageBox.Show(MultilingualOperation.GetTransText("No audio output device available.\r\nPlease check if an audio output device is available.")
                                , MultilingualOperation.GetTransText("Warning")
                                , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Close();
                }
            }

            // Must be assigned before AddComboBoxModelName, which iterates this list.
            this.macList = macListArg;
            AddComboBoxModelName();

            MakeCheckbox();
        }
        /// <summary>
        /// Passes every caption through GetTransText. The acronyms WDR, BLC, HLC and SSNR are
        /// prefixed as literals, so only the word after them is translated.
        /// </summary>
        void TranslateFormLanguage()
        {
            this.Text = MultilingualOperation.GetTransText("Camera Setup");
            columnIpAddress.Text = MultilingualOperation.GetTransText("IP Address");
            columnMacAddress.Text = MultilingualOperation.GetTransText("MAC Address");
            columnResult.Text = MultilingualOperation.GetTransText("Result");

            labelModelName.Text = MultilingualOperation.GetTransText("Model Name");
            labelDisplayDevice.Text = MultilingualOperation.GetTransText("Display Device");
            labelChannel.Text = MultilingualOperation.GetTransText("Channel");
            buttonApply.Text = MultilingualOperation.GetTransText("Apply Selected Devices");

            //sensor
            labelSensor.Text = MultilingualOperation.GetTransText("Sensor Mode");
            tabPageSensor.Text = MultilingualOperation.GetTransText("Sensor");

            //SSDR
            labelSsdrMode.Text = MultilingualOperation.GetTransText("Mode");
            labelSsdrLevel.Text = MultilingualOperation.GetTransText("Level");
            labelSsdrDRange.Text = MultilingualOperation.GetTransText("D-Range");
            radioButtonSsdrOn.Text = MultilingualOperation.GetTransText("On");
            radioButtonSsdrOff.Text = MultilingualOperation.GetTransText("Off");

            //WHITE BALANCE
            tabPageWhiteBalance.Text = MultilingualOperation.GetTransText("White balance");
            labelWhiteBalanceMode.Text = MultilingualOperation.GetTransText("Mode");
            labelWhiteBalanceRedGain.Text = MultilingualOperation.GetTransText("Red gain");
            labelWhiteBalanceBlueGain.Text = MultilingualOperation.GetTransText("Blue gain");
            buttonWhiteBalanceApply.Text = MultilingualOperation.GetTransText("Set");

            //BACK LIGHT
            tabPageBackLight.Text = MultilingualOperation.GetTransText("Back light");
            labelBackLightMode.Text = MultilingualOperation.GetTransText("Mode");
            labelWdrLevel.Text = "WDR " + MultilingualOperation.GetTransText("Level");
            labelWdrControl.Text = "WDR " + MultilingualOperation.GetTransText("Control");
            labelBlcLevel.Text = "BLC " + MultilingualOperation.GetTransText("Level");
            labelHlcLevel.Text = "HLC " + MultilingualOperation.GetTransText("Level");
            labelMaskTone.Text = MultilingualOperation.GetTransText("Mask tone");

            //EXPOSURE
            tabPageExposure.Text = MultilingualOperation.GetTransText("Exposure");
            labelExposureBrightness.Text = MultilingualOperation.GetTransText("Brightness");
            labelExposureMinShutter.Text = MultilingualOperation.GetTransText("Minimum shutter");
            labelExposureMaxShutter.Text = MultilingualOperation.GetTransText("Maximum shutter");
            labelExposurePreferShutter.Text = MultilingualOperation.GetTransText("Prefer shutter");
            checkBoxPreferShutterAI.Text = MultilingualOperation.GetTransText("AI-based prefer shutter control");
            labelExposureAntiFlicker.Text = MultilingualOperation.GetTransText("Anti flicker");
            labelExposureSsnr.Text = MultilingualOperation.GetTransText("SSNR");
            // Builds a caption from two separately translated pieces, for example "Level
            // (Manual)".
            labelExposureLevelManual.Text = MultilingualOperation.GetTransText("Level") + " (" + MultilingualOperation.GetTransText("Manual") + ")";
            labelExposureLevelMaxGain.Text = MultilingualOperation.GetTransText("Level") + " (" + MultilingualOperation.GetTransText("Max gain") + ")";
            labelExposureSsnrLevel.Text = "SSNR " + MultilingualOperation.GetTransText("Level");
            labelExposureIris.Text = MultilingualOperation.GetTransText("Iris");
            labelExposureIrisFNo.Text = MultilingualOperation.GetTransText("Iris F-No");

            //DAY_NIGHT
            tabPageDayNight.Text = MultilingualOperation.GetTransText("Day/Night");
            labelDayNightMode.Text = MultilingualOperation.GetTransText("Mode");
            labelDayNightDwellTime.Text = MultilingualOperation.GetTransText("Dwell Time");
            labelDayNightDuration.Text = MultilingualOperation.GetTransText("Duration");
            labelDayNightAlarmIn.Text = MultilingualOperation.GetTransText("Alarm in");

            //SPECIAL
            tabPageSpecial.Text = MultilingualOperation.GetTransText("Special");
            labelSpecialSharpnessMode.Text = MultilingualOperation.GetTransText("Sharpness mode");
            labelSpecialSharpnessLevel.Text = MultilingualOperation.GetTransText("Sharpness level");
            labelSpecialGamma.Text = MultilingualOperation.GetTransText("Gamma");
            labelSpecialColorLevel.Text = MultilingualOperation.GetTransText("Color level");
            labelSpecialDefog.Text = MultilingualOperation.GetTransText("Defog");
            labelSpecialDefogLevel.Text = MultilingualOperation.GetTransText("Defog level");

            labelOsdCameraTitle.Text = MultilingualOperation.GetTransText("Title overlay");
            checkBoxOsdCameraTitle.Text = MultilingualOperation.GetTransText("Apply camera title");
            labelOsdTitlePositionX.Text = MultilingualOperation.GetTransText("Title position X");
            labelOsdTitlePositionY.Text = MultilingualOperation.GetTransText("Title position Y");
            labelOsdTimeDisplay.Text = MultilingualOperation.GetTransText("Time display");
            labelOsdDateNotation.Text = MultilingualOperation.GetTransText("Date notation");
            labelOsdTimePositionX.Text = MultilingualOperation.GetTransText("Time position X");
            labelOsdTimePositionY.Text = MultilingualOperation.GetTransText("Time position Y");

            labelIRLevel.Text = MultilingualOperation.GetTransText("Level");
            labelIRMode.Text = MultilingualOperation.GetTransText("Mode");
        }
        /// <summary>
        /// The base closing logic runs first, and then the OSD page is closed.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            CloseOsdNewPage();
        }

        /// <summary>
        /// Resolves the MAC to a device, which overwrites the shared device field, and waits 100 ms
        /// before requesting the stream URL. The URL reaches UpdateSunapiStreamUrl through the
        /// callback. Because the method is async void, the caller cannot await it.
        /// </summary>
        private async void ConnectDevice(string mac)
        {
            if (deviceManager.GetDevice(mac, out device, CommonEnum.FormType.All) == IDeviceFunction.FunctionErrorCode.Success)
            {
                await Task.Delay(100);
                // The channel argument is the number shown in comboBoxChannel less one.
                device.GetStreamUrl(SelectedChannel(), 2, new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateSunapiStreamUrl));
            }
        }
        /// <summary>
        /// Only stops playback. The player object is kept so that a later stream can reuse it.
        /// </summary>
        private void DisconnectDevice()
        {
            _player?.Stop();
        }

        /// <summary>
        /// Image order sets the indices: in imageListCheckBox 0 is empty, 1 is full and 2 is half,
        /// and imageList repeats the first two. Code that picks these images by index relies on
        /// this order.
        /// </summary>
        private void MakeCheckbox()
        {
            imageListCheckBox.Images.Add(Properties.Resources.CheckboxEmpty);
            imageListCheckBox.Images.Add(Properties.Resources.CheckboxFull);
            imageListCheckBox.Images.Add(Properties.Resources.CheckboxHalf);

            imageList.Images.Add(Properties.Resources.CheckboxEmpty);
            imageList.Images.Add(Properties.Resources.CheckboxFull);

            columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);
        }
        /// <summary>
        /// A device counts only when lookup with FormType.VideoSetup succeeds, its login status is
        /// Ok, and its protocol is DeviceIpcam2. Names are deduplicated: with three MACs, two
        /// logged-in model-A cameras and one logged-out model-B camera, the list holds just "A".
        /// </summary>
        private void AddComboBoxModelName()
        {
            List<String> tListUseModel = new List<String>();
            RemoteDevice tDevice;

            foreach (String mac in macList)
            {
                if (deviceManager.GetDevice(mac, out tDevice, CommonEnum.FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success)
                {
                    if (tDevice.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok) == true && tListUseModel.Contains(tDevice.DeviceName) == false)
                    {
                        if (tDevice.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceIpcam2))
                        {
                            tListUseModel.Add(tDevice.DeviceName);
                            comboBoxModelName.Items.Add(tDevice.DeviceName);
                        }
                    }
                }
            }

            // With no qualifying device the selection stays at -1 and nothing further is loaded.
            if (tListUseModel.Count > 0)
            {
                comboBoxModelName.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Lists 1-based channel numbers for each Support entry whose ImageSettings is true; null
        /// and false entries are skipped. For example, four entries with true at indexes 0 and 2
        /// give items 1 and 3.
        /// </summary>
        private void setChannelComboBox()
        {
            this.comboBoxChannel.Items.Clear();
            this.comboBoxChannel.Enabled = true;
            for (int channel = 0; channel < device.Attributes.Image.Support.Count; channel++)
            {
                if (device.Attributes.Image.Support[channel].ImageSettings != null)
                {
                    if (device.Attributes.Image.Support[channel].ImageSettings == true)
                        this.comboBoxChannel.Items.Add(channel + 1);
                }
            }
            // Falls back to channel 1 so that a selection always exists for SelectedChannel.
            if (this.comboBoxChannel.Items.Count == 0)
                this.comboBoxChannel.Items.Add(1);
            this.comboBoxChannel.SelectedIndex = 0;

            // The box is disabled when only one channel can be chosen.
            if (this.comboBoxChannel.Items.Count == 1)
            {
                this.comboBoxChannel.Enabled = false;
            }
        }

        /// <summary>
        /// Converts the displayed 1-based number back to a 0-based channel: item 3 gives 2. With no
        /// selected item it returns SelectedIndex, which is -1.
        /// </summary>
        private int SelectedChannel()
        {
            return comboBoxChannel.SelectedItem != null ? Convert.ToInt32(comboBoxChannel.SelectedItem) - 1 : comboBoxChannel.SelectedIndex;
        }
        /// <summary>
        /// Device callback that may arrive off the UI thread. It re-enters itself through the
        /// parent's synchronous Invoke and rebuilds the channel list only when the result is
        /// exactly "Success".
        /// </summary>
        public void UpdateChannel(RemoteDevice device, String resultMessage, Object arg)
        {
            if (comboBoxChannel.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateChannel);
                comboBoxChannel.Parent.Invoke(d, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    setChannelComboBox();
                }

            }
        }
        /// <summary>
        /// Marshals to the UI thread when needed, then rebuilds the device list for the chosen
        /// model.
        /// </summary>
        private void ComboBoxModelNameSelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxDisplayDevice.InvokeRequired)
            {
                DelegateCallback2ObjectAndEventArgs d = new DelegateCallback2ObjectAndEventArgs(ComboBoxModelNameSelectedIndexChanged);
                comboBoxDisplayDevice.Parent.Invoke(d, new object[] { sender, e });
            }
            else
            {
                comboBoxDisplayDevice.Items.Clear();

                // Each matching device adds its IP address and rebuilds the channel list from
                // itself. With two matching cameras, the channel list ends up reflecting the
                // second one, whatever IP address is selected afterwards.
                foreach (String mac in this.macList)
                {
                    if (this.deviceManager.GetDevice(mac, out device, CommonEnum.FormType.All) == IDeviceFunction.FunctionErrorCode.Success)
                    {
                        if (device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok) == true && device.DeviceName.Equals(comboBoxModelName.SelectedItem.ToString()))
                        {
                            comboBoxDisplayDevice.Items.Add(device.Network.IPAddress);

                            setChannelComboBox();
                        }
                    }
                }

                // The first IP address is selected only when at least one device matched.
                if (comboBoxDisplayDevice.Items.Count > 0)
                {
                    comboBoxDisplayDevice.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Maps the selected IP string back to a device by scanning the MAC list and returns the
        /// first device whose IPAddress matches. It returns null when nothing is selected or no
        /// device matches.
        /// </summary>
        private RemoteDevice GetDevice()
        {
            RemoteDevice tDevice;

            foreach (String mac in this.macList)
            {
                if (comboBoxDisplayDevice.SelectedItem != null)
                {
                    if (this.deviceManager.GetDevice(mac, out tDevice, CommonEnum.FormType.All) == IDeviceFunction.FunctionErrorCode.Success)
                    {
                        if (comboBoxDisplayDevice.SelectedItem.ToString().Equals(tDevice.Network.IPAddress))
                        {
                            return tDevice;
                        }
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Stops the current stream first so that the old device's video is not left playing. Then
        /// it fills the MAC box and the list view and asks the device for its image attributes
        /// asynchronously.
        /// </summary>
        private void ComboBoxDisplayDeviceSelectedIndexChanged(object sender, EventArgs e)
        {
            DisconnectDevice();
            RemoteDevice tDevice = GetDevice();
            if (tDevice == null)
                return;
            textBoxMac.Text = tDevice.Network.MacAddress;

            AddListViewDevice(tDevice);

            DelegateCallback3RemoteDeviceAndStringAndObject d = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGetAttributeImage);
            tDevice.GetAttributeImage(d);
        }
        /// <summary>
        /// Runs on the UI thread via the parent's Invoke. It checks overlay data for the device
        /// currently chosen in the combo box rather than the callback's device, and switches to the
        /// Sensor tab.
        /// </summary>
        public void UpdateGetAttributeImage(RemoteDevice device, String resultMessage, Object arg)
        {
            if (tabControl1.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGetAttributeImage);
                tabControl1.Parent.Invoke(d, new object[] { device, resultMessage, arg });
            }
            else
            {
                CheckMultiLineOverlayData(GetDevice());

                tabControl1.SelectedTab = tabControl1.TabPages["tabPageSensor"];

                // The stream is opened only when the player is idle, meaning stopped or paused. A
                // null player or an active stream falls through to the tab handler, which is
                // called with null arguments.
                if (_player != null && (FlyleafLib.MediaPlayer.Status.Stopped == _player.Status || FlyleafLib.MediaPlayer.Status.Paused == _player.Status))
                {
                    ConnectDevice(device.Network.MacAddress);
                }
                else
                {
                    this.TabControl1SelectedIndexChanged(null, null);
                }
            }
        }
    }
}
