using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.UI.Main_Button_Function.Video_Setup;
using Telerik.WinControls.UI;
using Xunit;

namespace IP_Installer.Tests
{
    // Video profiles (ProfileForm): media.cgi videoprofile / videoprofilepolicy / videosource through the RemoteDevice calls the form makes.
    [Collection("camera")]
    public class VideoProfileTests
    {
        private readonly StandInCamera _camera;
        public VideoProfileTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void ProfileUpdateReadsBackIntoTheChannelsProfileList()
        {
            RemoteDevice device = _camera.Sunapi();
            // Only the flagged fields (resolution, bitrate, frame rate) are sent, so other
            // ProfileData values are left off the request.
            device.ProfileData.IsActivate = EnumVideoSetupActivate.Resolution | EnumVideoSetupActivate.Bitrate | EnumVideoSetupActivate.Framerate;
            device.ProfileData.Resoultion = "1280x720";
            device.ProfileData.Bitrate = 2048;
            device.ProfileData.Framerate = 15;
            // The arguments are profile 2 and channel 0, matching the ProfileList[2] entry of
            // Channel[0] read after the reload.
            DeviceCall.Ok(cb => device.SetVideoInfo(2, 0, cb));
            DeviceCall.Ok(cb => device.GetAllVideoProfileInfo(cb));
            ProfileObject profile = device.Channel[0].ProfileList[2];
            Assert.Equal("1280x720", profile.Resolution);
            Assert.Equal(2048, profile.Bitrate);
            Assert.Equal(15, profile.FrameRate);
            // Profile 1 was not touched and keeps 30 fps; the MJPEG test below restores it to 30
            // for the same reason.
            Assert.Equal(30, device.Channel[0].ProfileList[1].FrameRate);
        }

        // Profile Type picker of a camera whose DigitalPTZ is fixed: VoIP checked on a DigitalPTZ profile keeps DigitalPTZ,
        // which the picker checks again, in the type it gives back when it closes.
        [Fact]
        public void VoipPickedOverAFixedDigitalPtzKeepsIt()
        {
            var types = new System.ComponentModel.BindingList<string> { "Default", "Edge Recording", "DigitalPTZ", "VoIP" };
            // "DigitalPTZ;" is the current type of the profile, and the following arguments set
            // the picker's size and options; the last flag stands for the camera whose DigitalPTZ
            // is fixed.
            using (var picker = new ProfileTypeSetting(types, "DigitalPTZ;", 200, 20, false, false, true))
            {
                string result = null;
                picker.ShowResultEvent += r => result = r;
                ((RadCheckedDropDownList)picker.Controls.Find("radCheckedDropDownList1", true)[0]).Items.Single(i => i.Text == "VoIP").Checked = true;
                // The private Deactivate handler runs as it would when the drop-down loses focus;
                // that is what raises ShowResultEvent with the chosen types.
                typeof(ProfileTypeSetting).GetMethod("ProfileTypeSetting_Deactivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picker, new object[] { picker, System.EventArgs.Empty });
                // The result is a semicolon-terminated list, with DigitalPTZ kept first and VoIP
                // added after it.
                Assert.Equal("DigitalPTZ;VoIP;", result);
            }
        }

        // An MJPEG profile has no bitrate control key, so the chosen control must not ride on the frame rate sent before it.
        [Fact]
        public void BitrateControlOfAnMjpegProfileLeavesItsFrameRateIntact()
        {
            RemoteDevice device = _camera.Sunapi();
            // Both the frame rate and the bitrate control are flagged, so the request carries
            // both; the assert shows the frame rate key still holds 25 afterwards.
            device.ProfileData.IsActivate = EnumVideoSetupActivate.Framerate | EnumVideoSetupActivate.Bitratecontrol;
            device.ProfileData.CodecType = EncodingType.MJPEG;
            device.ProfileData.BitControl = BitrateControl.VBR;
            device.ProfileData.Framerate = 25;
            try
            {
                DeviceCall.Ok(cb => device.SetVideoInfo(1, 0, cb));
                // Profile 1 of channel 0 is the profile SetVideoInfo(1, 0) addressed.
                Assert.Equal("25", DeviceCall.Value(device, "media.cgi", "videoprofile", "Channel.0.Profile.1.FrameRate"));
            }
            finally
            {
                // Only the frame rate is flagged here, so the restore sends 30 fps to profile 1
                // and nothing else.
                device.ProfileData.IsActivate = EnumVideoSetupActivate.Framerate;
                device.ProfileData.Framerate = 30;
                DeviceCall.Run(cb => device.SetVideoInfo(1, 0, cb));
            }
        }

        [Fact]
        public void AddedProfileBecomesDefaultAndIsRemoved()
        {
            RemoteDevice device = _camera.Sunapi();
            device.ProfileData.ProfileName = "Lobby";
            // The new profile goes to channel 0 under the name "Lobby"; its number is chosen by
            // the device, so it is found below by name after a reload.
            DeviceCall.Ok(cb => device.AddVideoInfo(0, "Lobby", 0, 0, cb));
            DeviceCall.Ok(cb => device.GetAllVideoProfileInfo(cb));
            int added = -1;
            foreach (var p in device.Channel[0].ProfileList) if (p.Value.Name == "Lobby") added = p.Key;
            // Profiles 1 and 2 already exist, so the added one must be numbered above 2.
            Assert.True(added > 2);

            // Both policy flags are sent: the new profile becomes the default, and because
            // IsRecordProfile is false the record profile is expected to stay at 2.
            device.ProfileData.IsActivate = EnumVideoSetupActivate.DefaultProfile | EnumVideoSetupActivate.RecordProfile;
            device.ProfileData.IsDefaultProfile = true;
            device.ProfileData.IsRecordProfile = false;
            DeviceCall.Ok(cb => device.SetVideoProfilePolicy(added, 0, cb));
            DeviceCall.Ok(cb => device.GetAllProfilePolicy(cb));
            Assert.Equal(added, device.Channel[0].Profilepolicy.DefaultProfile);
            Assert.Equal(2, device.Channel[0].Profilepolicy.RecordProfile);

            // The delete reports "Delete" as its result text, and the profile's Name key is then
            // gone from media.cgi.
            Assert.Equal("Delete", DeviceCall.Run(cb => device.DeleteVideoInfo(0, added, cb)).Item1);
            Assert.Null(DeviceCall.Value(device, "media.cgi", "videoprofile", "Channel.0.Profile." + added + ".Name"));
        }

        // Video Profile as the user works it: profile 2 picked shows its own frame rate, and a frame rate chosen in the
        // cell's drop-down reaches the cell (the editor closes, the row is marked for Add/Update).
        [Fact]
        public void FrameRateChosenInTheGridReachesTheCell()
        {
            RemoteDevice device = Jobs.LoggedIn(_camera);
            device.ProfileData.IsActivate = EnumVideoSetupActivate.Framerate;
            device.ProfileData.Framerate = 25;
            // Profile 2 is set to 25 fps first, so the grid has a known value to show once that
            // profile is picked.
            DeviceCall.Ok(cb => device.SetVideoInfo(2, 0, cb));
            // Attributes, profiles and policy are loaded into the device before the form opens,
            // because the form builds its rows from what the device holds.
            DeviceCall.Ok(cb => device.GetAllAttributes(cb));
            DeviceCall.Ok(cb => device.GetAllVideoProfileInfo(cb));
            DeviceCall.Ok(cb => device.GetAllProfilePolicy(cb));
            DeviceManagerSingleton.Instance.ClearDeviceList();
            DeviceManagerSingleton.Instance.AddDevice(device, StandInCamera.Mac, device.DeviceName);
            var form = new ProfileForm(new List<string> { StandInCamera.Mac });
            try
            {
                form.Show();
                var grid = (RadGridView)typeof(ProfileForm).GetField("ProfileGridView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                ((ComboBox)typeof(ProfileForm).GetField("cbProfileNum", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).SelectedIndex = 1;
                GridViewRowInfo row = grid.Rows[0];
                Assert.Equal("25", row.Cells["FrameRate"].Value.ToString());

                // The WinForms table inside the grid is the one that hosts the cell editor, so the
                // drop-down is worked there.
                var table = grid.Controls.OfType<DataGridView>().Single();
                Assert.True(MessagePump.Until(() => table.RowCount == 1));
                // Each table column is tagged with the grid column it mirrors, which is how the
                // FrameRate column is found.
                table.CurrentCell = table.Rows[0].Cells[table.Columns.Cast<DataGridViewColumn>().Single(c => c.Tag == grid.Columns["FrameRate"]).Index];
                Assert.True(table.BeginEdit(true));
                var editor = (ComboBox)table.EditingControl;
                // 20 is set as an int, matching the items of the frame rate drop-down.
                editor.SelectedItem = 20;
                // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the
                // protected handler is invoked by reflection as a user pick would do.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { System.EventArgs.Empty });
                Assert.False(table.IsCurrentCellInEditMode);
                Assert.Equal("20", row.Cells["FrameRate"].Value.ToString());
                // Committing the new value also ticks the row's SelectCheck cell, which marks it
                // for Add/Update.
                Assert.Equal(true, row.Cells["SelectCheck"].Value);
            }
            finally { form.Close(); } // as its Close button: the check timer stops
        }

        // Channel manager (VideoProfileManagementForm, opened from a View Mode cell): the camera's only view mode is in
        // its channel row, so no mode is left to offer; the form still opens and Add adds nothing.
        [Fact]
        public void ChannelManagerOpensWithEveryViewModeInUse()
        {
            RemoteDevice device = Jobs.LoggedIn(_camera);
            DeviceCall.Ok(cb => device.GetAllAttributes(cb));
            DeviceCall.Ok(cb => device.GetAllVideoProfileInfo(cb));
            device.Attributes.Image.Limit[0].ViewModes = 1; // a camera with room for one more channel
            DeviceManagerSingleton.Instance.ClearDeviceList();
            DeviceManagerSingleton.Instance.AddDevice(device, StandInCamera.Mac, device.DeviceName);
            // The form is opened for one MAC, so it looks up the device registered above.
            using (var form = new VideoProfileManagementForm(StandInCamera.Mac))
            {
                form.Show();
                var rows = (ListView)typeof(VideoProfileManagementForm).GetField("ListViewDevice", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // The only row shows the camera's view mode "Overview", so no mode is left to
                // offer.
                Assert.Equal("Overview", rows.Items.Cast<ListViewItem>().Single().SubItems["ViewMode"].Text);
                ((Button)typeof(VideoProfileManagementForm).GetField("btnChannelAdd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
                // Add with nothing left to offer leaves the list at its single row.
                Assert.Single(rows.Items);
            }
        }

        // The profile attributes asked with a refused password report the refusal, not Success.
        [Fact]
        public void ARefusedLoginIsReportedForTheProfileAttributes()
        {
            RemoteDevice device = _camera.Sunapi();
            device.Password = "wrong";
            // The refused login comes back as "LoginFail" in Item1 rather than as Success.
            Assert.Equal("LoginFail", DeviceCall.Run(cb => device.GetAttributeMediaVideoProfile(cb)).Item1);
        }

        [Fact]
        public void SensorCaptureSizeIsSet()
        {
            RemoteDevice device = _camera.Sunapi();
            // The trailing 0 is the channel, matching the Channel.0 key read back.
            DeviceCall.Ok(cb => device.SetMediaVideoSourceSensorCaptureSize("2560x1440", cb, 0));
            Assert.Equal("2560x1440", DeviceCall.Value(device, "media.cgi", "videosource", "Channel.0.SensorCaptureSize"));
        }

        // the codec limits the grid takes its frame-rate range from: a frame-lock maximum is kept apart from MaxFPS
        [Fact]
        public void FrameLockMaximumKeepsTheMaximumFrameRate()
        {
            RemoteDevice device = _camera.Sunapi();
            // A frame-lock maximum is added to the codec info straight through media.cgi, and the
            // finally block removes it with the same key.
            DeviceCall.View(device, "/stw-cgi/media.cgi?msubmenu=videocodecinfo&action=set&H264.General.1920X1080.FrameLockMaxFPS=15000");
            try
            {
                DeviceCall.Ok(cb => device.GetAllAttributes(cb));
                DeviceCall.Ok(cb => device.GetVideoCodecInfo(cb));
                // The program stores this entry with a lower-case "x" in the resolution, while the
                // request above uses an upper-case one.
                var general = device.Attributes.Media.Support[0].GeneralList["H264.1920x1080"];
                Assert.Equal(30000, general.MaxFPS);
                // Both values are kept: MaxFPS stays as it was and the frame-lock value goes to
                // its own field.
                Assert.Equal(15000, general.FrameLockMaxFPS);
            }
            finally { DeviceCall.View(device, "/stw-cgi/media.cgi?msubmenu=videocodecinfo&action=remove&H264.General.1920X1080.FrameLockMaxFPS=15000"); }
        }
    }

    // WiseStream (WiseStreamForm): media.cgi wisestream, read back into the channel.
    [Collection("camera")]
    public class WiseStreamTests
    {
        private readonly StandInCamera _camera;
        public WiseStreamTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void ModeSetReadsBackIntoTheChannel()
        {
            RemoteDevice device = _camera.Sunapi();
            // The trailing 0 is the channel; reading back with GetWisestream fills
            // Channel[0].WiseStream.
            DeviceCall.Ok(cb => device.SetWisestream(new WiseStreamData { Mode = "High", AISupportEnable = true }, cb, 0));
            DeviceCall.Ok(cb => device.GetWisestream(cb, 0));
            Assert.Equal("High", device.Channel[0].WiseStream.Mode);
            Assert.True(device.Channel[0].WiseStream.AISupportEnable);
        }

        [Fact]
        public void AMalformedAnswerIsAFailure()
        {
            RemoteDevice device = _camera.Sunapi();
            // "Maybe" is not a bool, so parsing the answer fails and GetWisestream must report
            // "Fail".
            DeviceCall.View(device, "/stw-cgi/media.cgi?msubmenu=wisestream&action=set&Channel=0&AISupportEnable=Maybe");
            Assert.Equal("Fail", DeviceCall.Run(cb => device.GetWisestream(cb, 0)).Item1);
        }

        // A two-channel camera with WiseStream on its second channel alone: the channel box holds "2", and Apply
        // sets and reads back channel 1, not channel 0.
        [Fact]
        public void ApplySetsTheChannelTheBoxShows()
        {
            const int port = 18480;
            const string mac = "00:09:18:A0:00:81";
            string file = Path.Combine(Path.GetTempPath(), "wisestream-camera.ini");
            // The edits raise MaxChannel to 2, switch WiseStream off for channel 0, add a channel
            // 1 that has WiseStream on, and give channel 1 its own mode line starting at Off.
            var process = StandInCamera.StartCopy(file, port, mac, ini => ini.Replace("name=\"MaxChannel\" type=\"int\" value=\"1\"", "name=\"MaxChannel\" type=\"int\" value=\"2\"")
                .Replace("name=\"WiseStream\" type=\"bool\" value=\"True\"", "name=\"WiseStream\" type=\"bool\" value=\"False\"")
                .Replace("<attribute name=\"Protocol.SUNAPI\" type=\"bool\" value=\"True\"/></channel>",
                    "<attribute name=\"Protocol.SUNAPI\" type=\"bool\" value=\"True\"/></channel><channel number=\"1\"><attribute name=\"WiseStream\" type=\"bool\" value=\"True\"/></channel>")
                .Replace("Channel.0.Mode=Off", "Channel.0.Mode=Off\nChannel.1.Mode=Off"));
            try
            {
                RemoteDevice device = StandInCamera.Listed("Camera", port, mac);
                // SupportSunapi is set before the login so the device is reached over SUNAPI like
                // the shared camera.
                device.SupportSunapi = true;
                Assert.Equal("Success", Jobs.Run(device.LoginAsync));
                // Attributes must be loaded so the form can see that only channel 1 supports
                // WiseStream.
                DeviceCall.Ok(cb => device.GetAllAttributes(cb));
                DeviceManagerSingleton.Instance.ClearDeviceList();
                DeviceManagerSingleton.Instance.AddDevice(device, mac, device.DeviceName);
                using (var form = new UI.Main_Button_Function.WiseStream.WiseStreamForm(new List<string> { mac }))
                {
                    form.Show();
                    var grid = (RadGridView)form.Controls.Find("GridView", true)[0];
                    ((ComboBox)form.Controls.Find("cbMode", true)[0]).SelectedValue = "High";
                    ((Button)form.Controls.Find("buttonApply", true)[0]).PerformClick();
                    // Apply runs in the background; this waits until the Result cell of the one
                    // row is filled.
                    Assert.True(MessagePump.Until(() => (string)grid.Rows[0].Cells["Result"].Value != ""));
                    Assert.Equal("Success", grid.Rows[0].Cells["Result"].Value);
                }
                // Channel 1 must now read High, while channel 0 must stay Off, proving Apply used
                // the channel the box shows.
                Assert.Equal("High", DeviceCall.Value(device, "media.cgi", "wisestream", "Channel.1.Mode"));
                Assert.Equal("Off", DeviceCall.Value(device, "media.cgi", "wisestream", "Channel.0.Mode"));
            }
            finally { StandInCamera.Stop(process); File.Delete(file); }
        }
    }
}
