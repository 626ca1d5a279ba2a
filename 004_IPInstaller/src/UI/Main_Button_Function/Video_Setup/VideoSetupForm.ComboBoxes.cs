using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    using Control = System.Windows.Forms.Control;
    public partial class VideoSetupForm : Form
    {
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;

        /// <summary>
        /// The last entry of the profile combo: choosing it makes a new user profile on apply.
        /// </summary>
        private const string ADD_PROFILE_ITEM = "<<Add profile..>>";

        /// <summary>
        /// Opens the screen for the given cameras. The model combo lists the logged-in models;
        /// picking one (the first is picked here) reads its attributes and fills the rest.
        /// </summary>
        public VideoSetupForm(List<string> macList)
        {
            InitializeComponent();
            _macList = macList;
            _strDeviceDefaultCodec = new string[0];
            // Option row titles in IndexNum order; they are also the tags of the row editors.
            _listViewDictionary = new string[] { "Default Profile", "E-mail/FTP Profile", "Record Profile", "Resolution", "Framerate",
                "Compression", "Bitrate", "Bitrate control", "Encoding priority", "GOV Length", "Profile", "Entropy coding",
                "View Mode", "Audio In", "Dynamic GOV", "Dynamic GOV Length", "Dynamic FPS", "Dynamic FPS Value" };
            foreach (Control c in new Control[] { this, Label_ModelInfo, Label_Videoprofile, Label_MegapixelMode, Label_ProfileName,
                Label_ProfileCodec, labelChannel, ButtonApply, ButtonCancel, ButtonDeleteProfile, btnChannelManager })
                c.Text = MultilingualOperation.GetTransText(c.Text);
            ChangeVideoSelectStatus(false);
            ChangeDefaultControlStatus(false);
            ChangeChannelManageStatus(false);
            AddComboBoxModelName(macList);
        }

        private void ChangeVideoSelectStatus(bool enable)
        {
            ComboBoxVideoSelect.Enabled = enable;
            Label_MegapixelMode.Enabled = enable;
        }

        /// <summary>
        /// The controls every model uses; they stay off until the model's attributes are read.
        /// </summary>
        private void ChangeDefaultControlStatus(bool enable)
        {
            comboBoxChannel.Enabled = ComboBoxProfile.Enabled = ButtonApply.Enabled = ListViewVideoProfile.Enabled = enable;
            if (!enable)
                TextBoxUserProfileName.Enabled = ComboBoxUserProfileCodec.Enabled = ButtonDeleteProfile.Enabled = false;
        }

        private void ChangeChannelManageStatus(bool enable)
        {
            btnChannelManager.Enabled = enable;
        }

        /// <summary>
        /// Name and codec can be edited only for user profiles, the entries after the device's
        /// default-codec profiles; the add entry cannot be deleted.
        /// </summary>
        private void ChangeUserProfileActivation(ComboBox profileCombo)
        {
            bool isUser = profileCombo.SelectedIndex >= _strDeviceDefaultCodec.Length;
            TextBoxUserProfileName.Enabled = ComboBoxUserProfileCodec.Enabled = isUser;
            ButtonDeleteProfile.Enabled = isUser && profileCombo.Text != ADD_PROFILE_ITEM;
        }

        /// <summary>
        /// Fills the codec combo from the model's codec list (kept in _codecList until the model
        /// changes).
        /// </summary>
        private void SetComboBoxUserProfileCodec()
        {
            if (_codecList == null)
                _codecList = _device.DeviceVideoSpec.DeviceDefaultCodec;
            ComboBoxUserProfileCodec.Items.Clear();
            foreach (string codec in _codecList.Split(','))
                if (codec != "") ComboBoxUserProfileCodec.Items.Add(codec);
            if (ComboBoxUserProfileCodec.Items.Count > 0)
                ComboBoxUserProfileCodec.SelectedIndex = 0;
        }

        /// <summary>
        /// Selects the codec the device reports for the profile just read.
        /// </summary>
        private void SetComboBoxUserProfileCodecIndex(RemoteDevice device)
        {
            for (int i = 0; i < ComboBoxUserProfileCodec.Items.Count; i++)
            {
                if (DataDefine.ConvertCodec(ComboBoxUserProfileCodec.Items[i].ToString()) == device.ProfileData.CodecType)
                {
                    ComboBoxUserProfileCodec.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Lists the megapixel modes and selects the camera's current one, since apply sends the
        /// selected mode to every camera whose spec has video select.
        /// </summary>
        private void SetComboBoxVideoSelect()
        {
            ComboBoxVideoSelect.Items.Clear();
            foreach (string mode in _device.DeviceVideoSpec.DeviceVideoSelect.Split(','))
                if (mode != "") ComboBoxVideoSelect.Items.Add(mode);
            ChangeVideoSelectStatus(ComboBoxVideoSelect.Items.Count > 0 &&
                (_device.DeviceVideoSpec.IsActivate & CommonEnum.EnumVideoSetupActivate.VideoSelect) == CommonEnum.EnumVideoSetupActivate.VideoSelect);
            if (ComboBoxVideoSelect.Items.Count > 0)
            {
                var sensor = _device.SensorCaptureData as Common.VideoSetup.SensorCaptureData;
                ComboBoxVideoSelect.SelectedIndex = Math.Max(0, sensor == null ? 0 : ComboBoxVideoSelect.Items.IndexOf(sensor.CurrentMode ?? ""));
            }
        }

        /// <summary>
        /// Lists the channels (shown from 1) and selects the first, which loads its profiles.
        /// </summary>
        private void SetComboBoxChannel(RemoteDevice device, string resultMessage, object arg)
        {
            comboBoxChannel.Items.Clear();
            for (int ch = 0; ch < Math.Max(1, device.Attributes.Media.Limit.Count); ch++)
                comboBoxChannel.Items.Add(ch + 1);
            comboBoxChannel.SelectedIndex = 0;
        }

        private void comboBoxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_device == null || comboBoxChannel.SelectedIndex < 0)
                return;
            // SUNAPI cameras report their profile names per channel; the list arrives in the
            // callback. Other cameras only have their default-codec profiles.
            if (_device.SupportSunapi)
                _device.GetVideoProfileListSunapi(new DelegateCallback3RemoteDeviceAndStringAndObject(SetComboBoxProfile));
            else
                SetComboBoxProfile(_device, "", null);
        }

        /// <summary>
        /// Refills the profile combo for the selected channel and selects the entry named by
        /// profileName, or the first entry. Also the callback of the profile list request.
        /// </summary>
        private void SetComboBoxProfile(RemoteDevice device, string profileName, object arg)
        {
            if (ComboBoxProfile.InvokeRequired)
            {
                ComboBoxProfile.Invoke(new DelegateCallback3RemoteDeviceAndStringAndObject(SetComboBoxProfile), device, profileName, arg);
                return;
            }
            ComboBoxProfile.Items.Clear();
            if (device.SupportSunapi)
            {
                for (int i = 0; i < 10; i++)
                    if (!string.IsNullOrEmpty(device.ProfileNameArray[comboBoxChannel.SelectedIndex, i]))
                        ComboBoxProfile.Items.Add(device.ProfileNameArray[comboBoxChannel.SelectedIndex, i]);
            }
            else
                ComboBoxProfile.Items.AddRange(_strDeviceDefaultCodec);
            ComboBoxProfile.Items.Add(ADD_PROFILE_ITEM);
            ComboBoxProfile.SelectedIndex = Math.Max(0, ComboBoxProfile.FindStringExact(profileName ?? ""));
        }

        /// <summary>
        /// A new profile choice rebuilds the option rows for its codec and, for a profile that
        /// exists on the camera, reads its settings into the Current column.
        /// </summary>
        private void ComboBoxProfileSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_device == null || ComboBoxProfile.SelectedItem == null)
                return;
            ResetDeviceColumnrResultText();
            ChangeUserProfileActivation(ComboBoxProfile);
            bool isAdd = ComboBoxProfile.Text == ADD_PROFILE_ITEM;
            TextBoxUserProfileName.Text = isAdd ? "" : ComboBoxProfile.Text;
            if (ComboBoxProfile.SelectedIndex < _strDeviceDefaultCodec.Length)
                ComboBoxUserProfileCodec.SelectedItem = _strDeviceDefaultCodec[ComboBoxProfile.SelectedIndex];
            ComboBoxUserProfileCodecSelectedIndexChanged(sender, e);
            int profile = GetProfileNumber(_device, true);
            if (!isAdd && profile > 0)
                _device.GetProfilePolicy(profile, comboBoxChannel.SelectedIndex, new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetDoubleInfo));
        }

        /// <summary>
        /// Reloads which settings the camera offers for the chosen codec and video select, and
        /// rebuilds the option rows; nothing is marked for change afterwards.
        /// </summary>
        private void ComboBoxUserProfileCodecSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_device == null || ComboBoxProfile.SelectedItem == null || ComboBoxUserProfileCodec.SelectedItem == null)
                return;
            _isActivate = CommonEnum.EnumVideoSetupActivate.None;
            SetProfileData(_device, ComboBoxUserProfileCodec.SelectedItem.ToString());
            GetInternalTargetBitrateRange();
            InitListViewVideoProfile();
        }

        private void ComboBoxVideoSelectSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_device == null)
                return;
            _device.ProfileData.VideoSelect = GetVideoSelectInfo();
            ComboBoxUserProfileCodecSelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Profile names take ASCII letters and digits only.
        /// </summary>
        private void TextBoxUserProfileNameKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b' && !(e.KeyChar < 128 && char.IsLetterOrDigit(e.KeyChar)))
                e.Handled = true;
        }

        /// <summary>
        /// A small image list whose height sets the row height, so the embedded editors fit.
        /// </summary>
        private ImageList SetImageList()
        {
            return new ImageList { ImageSize = new Size(1, ComboBoxProfile.Height + 2) };
        }

        private void ButtonCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        private void VideoSetupForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
