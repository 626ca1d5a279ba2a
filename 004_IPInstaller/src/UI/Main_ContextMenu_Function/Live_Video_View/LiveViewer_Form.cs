/*
 * Shows one device's snapshot, refreshed by a one-second timer, and drives that device's camera
 * while the viewer is open. Each tick asks the device for a JPEG of the selected channel.
 * UpdateImage later reads the saved file and swaps it into the picture box. The _waiting flag
 * stops the timer from starting a new request while one is pending. The direction and zoom buttons
 * start a move on press and stop it on release, and Home and Preset act on the same channel.
 * Closing the form stops the timer and tells the main window to drop this viewer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_ContextMenu_Function.Live_Video_View
{
    /// <summary>
    /// A live view of one device: its snapshot (video.cgi snapshot) read again each second, with
    /// pan/tilt/zoom while a direction button is held (ptzcontrol.cgi continuous / stop), home and
    /// presets. The main window keeps one viewer per device and is told when it closes.
    /// </summary>
    public partial class LiveViewer_Form : Form
    {
        /// <summary>
        /// Scale applied to each -1/0/1 part of a button's Tag, so a held button moves at 50 or -50
        /// on its axis.
        /// </summary>
        private const int PtzSpeed = 50;
        private readonly MainForm _mainForm;
        private readonly RemoteDevice _device;
        /// <summary>
        /// True from the moment a snapshot request is accepted until its result is posted back; it
        /// is also cleared when the request is refused at once.
        /// </summary>
        private bool _waiting;

        public LiveViewer_Form(List<string> macList, MainForm mainForm)
        {
            InitializeComponent();
            _mainForm = mainForm;
            // Only the first MAC is used, and First throws on an empty list.
            DeviceManagerSingleton.Instance.GetDevice(macList.First(), out _device);
            TranslateFormLanguage();
            // One entry per channel, labelled from 1. Math.Max keeps at least one, so a MaxChannel
            // of 0 still gives "1", and 4 gives "1" to "4".
            for (int channel = 0; channel < Math.Max(1, _device.Attributes.System.Limit.MaxChannel); channel++)
            {
                comboBoxChannel.Items.Add((channel + 1).ToString());
            }
            // Selecting the first entry makes Channel start at 0.
            comboBoxChannel.SelectedIndex = 0;
            toolStripState.Text = _device.DeviceName + " " + _device.Network.IPAddress;
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Live Viewer") + " - " + _device.DeviceName + " (" + _device.Network.IPAddress + ")";
            labelChannel.Text = MultilingualOperation.GetTransText("Channel");
            buttonHome.Text = MultilingualOperation.GetTransText("Home");
            buttonPreset.Text = MultilingualOperation.GetTransText("Preset");
            buttonZoomIn.Text = MultilingualOperation.GetTransText("Zoom") + " +";
            buttonZoomOut.Text = MultilingualOperation.GetTransText("Zoom") + " -";
        }

        private int Channel
        {
            // SelectedIndex is -1 when nothing is chosen, and that falls back to channel 0.
            get { return comboBoxChannel.SelectedIndex < 0 ? 0 : comboBoxChannel.SelectedIndex; }
        }

        private void timerSnapshot_Tick(object sender, EventArgs e)
        {
            if (!_waiting)
            {
                _waiting = true;
                // The flag is reset at once when the call does not return Success, so the next
                // tick can try again instead of waiting for a result.
                if (_device.GetJpegImage(Channel, UpdateImage) != IDeviceFunction.FunctionErrorCode.Success)
                {
                    _waiting = false;
                }
            }
        }

        /// <summary>
        /// The snapshot is saved beside the program as "model_ip_channel_full.jpg".
        /// </summary>
        public void UpdateImage(RemoteDevice device, string resultMessage, object arg)
        {
            // The UI work, including clearing _waiting, runs through DeviceResultGrid.Post on this
            // form.
            DeviceResultGrid.Post(this, () =>
            {
                _waiting = false;
                toolStripState.Text = _device.DeviceName + " " + _device.Network.IPAddress + " : " + MultilingualOperation.GetTransText(resultMessage);
                // The name is built from the device passed back and from arg: name N, address A
                // and arg 0 give "N_A_0_full.jpg".
                string file = string.Format("{0}_{1}_{2}_full.jpg", device.DeviceName, device.Network.IPAddress, arg);
                if (resultMessage.Equals("Success") && File.Exists(file))
                {
                    // The whole file is read into memory first, so the file itself is not held
                    // open while the image is shown.
                    using (var stream = new MemoryStream(File.ReadAllBytes(file)))
                    {
                        Image old = pictureBoxVideo.Image;
                        using (Image image = Image.FromStream(stream))
                        {
                            // GDI+ needs the stream to stay open for an Image.FromStream image,
                            // but the copy made by new Bitmap does not. That lets the stream and
                            // the decoded image both be disposed here.
                            pictureBoxVideo.Image = new Bitmap(image);
                        }
                        // The old image is disposed only after the box holds the new one, so it is
                        // never painted after disposal.
                        if (old != null)
                        {
                            old.Dispose();
                        }
                    }
                }
            });
        }

        /// <summary>
        /// A direction button's Tag holds "pan,tilt,zoom"; the move lasts until it is released.
        /// </summary>
        private void buttonPtz_MouseDown(object sender, MouseEventArgs e)
        {
            // Tag "-1,0,0" gives move {-1,0,0}. A Tag that is not three comma-separated integers
            // makes this throw.
            int[] move = ((System.Windows.Forms.Control)sender).Tag.ToString().Split(',').Select(int.Parse).ToArray();
            // With PtzSpeed 50, the left button sends pan -50, tilt 0, zoom 0 for the selected
            // channel.
            _device.SunapiPtzControl(Channel, move[0] * PtzSpeed, move[1] * PtzSpeed, move[2] * PtzSpeed);
        }

        private void buttonPtz_MouseUp(object sender, MouseEventArgs e)
        {
            // Release sends stop for whichever channel is selected at that moment.
            _device.SunapiPtzSetStop(Channel);
        }

        private void buttonHome_Click(object sender, EventArgs e)
        {
            _device.CgiMoveHome(Channel);
        }

        private void buttonPreset_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog, because ShowDialog leaves a closed form
            // undisposed.
            using (var preset = new PresetForm(_device, Channel))
            {
                preset.StartPosition = FormStartPosition.CenterParent;
                preset.ShowDialog(this);
            }
        }

        /// <summary>
        /// The main window may be closing all viewers while it walks its list, so it forgets this
        /// one afterwards.
        /// </summary>
        private void LiveViewer_Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped first so no tick starts another snapshot request during the
            // close.
            timerSnapshot.Stop();
            int deviceId = _device.DeviceID;
            // BeginInvoke needs the main window's handle; without one, the removal is done
            // directly.
            if (_mainForm.IsHandleCreated)
            {
                _mainForm.BeginInvoke(new Action(() => _mainForm.DestroyLiveViewDialog(deviceId)));
            }
            else
            {
                _mainForm.DestroyLiveViewDialog(deviceId);
            }
        }
    }
}
