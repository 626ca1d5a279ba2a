/*
 * Drives the camera setup, focus, colour palette and device setup calls of RemoteDevice against
 * the shared camera and checks what the camera then holds. DeviceCall.Ok runs a call that is
 * expected to succeed. DeviceCall.Run returns its status as Item1 and its data as Item2, and
 * DeviceCall.Value reads one parameter back from a CGI view. Two tests build a CameraSetupForm on
 * the test thread and poll the camera from a worker task, while MessagePump.Until keeps the
 * window's messages moving. Settings written to the shared camera are left in place after each
 * test.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Common.Attribute;
using IP_Installer.Common.Value;
using IP_Installer.Device;
using IP_Installer.UI.Main_Button_Function.Camera_Setup;
using Xunit;

namespace IP_Installer.Tests
{
    // Camera setup (CameraSetupForm): image.cgi through the RemoteDevice calls the form makes.
    [Collection("camera")]
    public class CameraSetupTests
    {
        private readonly StandInCamera _camera;
        public CameraSetupTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void IrLedSetReadsBackThroughTheFormsGet()
        {
            RemoteDevice device = _camera.Sunapi();
            // Channel 0 is the last argument of both the set and the get.
            DeviceCall.Ok(cb => device.SetIrLedData(new IrLedData { IrMode = "Manual", IrLevel = "30" }, cb, 0));
            // Item2 of the get is the data object, cast to the type the set took.
            var read = (IrLedData)DeviceCall.Run(cb => device.GetIrLedData(cb, 0)).Item2;
            Assert.Equal("Manual", read.IrMode);
            Assert.Equal("30", read.IrLevel);
        }

        [Fact]
        public void ExposureSetsTheCameraThenTheBrightness()
        {
            RemoteDevice device = _camera.Sunapi();
            DeviceCall.Ok(cb => device.SetExposure(new ExposureData { Brightness = 61, Agc = "Low", MaxShutter = "1/60", MinShutter = "1/10000", Ssnr = "True", SsnrLevel = 7, Iris = "DC", AntiFlicker = "False" }, cb, 0));
            var read = (ExposureData)DeviceCall.Run(cb => device.GetExposure(cb, 0)).Item2;
            Assert.Equal(61, read.Brightness);
            Assert.Equal("Low", read.Agc);
            Assert.Equal("1/60", read.MaxShutter);
            Assert.Equal(7, read.SsnrLevel);
        }

        [Fact]
        public void ExposureListsComeFromTheCamerasImageAttributes()
        {
            RemoteDevice device = _camera.Sunapi();
            // The attribute read fills device.ImageAttributes, from which the lists below are
            // taken.
            DeviceCall.Run(cb => device.GetAttributeImage(cb));
            var exposure = device.ImageAttributes.Exposure;
            // Each list holds the options named in the camera's image attributes; one entry of
            // each is checked, and each level range by its maximum.
            Assert.Contains("1/12000", exposure.MinimumShutterSpeed);
            Assert.Contains("1/60", exposure.PreferShutterSpeed);
            Assert.Contains("60Hz", exposure.AntiFlcker);
            Assert.Contains("Manual", exposure.SsnrMode);
            Assert.Equal(32, exposure.Ssnr3DLevel.Max);
            Assert.Contains("F4.0", exposure.IrisFNo);
            Assert.Contains("MaxGain", exposure.Agc);
            Assert.Equal(32, exposure.AGCMaxGainLevel.Max);
        }

        [Fact]
        public void WhiteBalanceLevelsGoOnlyInManualAndSsdrOffKeepsItsLevel()
        {
            RemoteDevice device = _camera.Sunapi();
            // In Manual mode the red and blue levels are sent, so both get stored.
            DeviceCall.Ok(cb => device.SetWhiteBalance(new WhiteBalanceData { Mode = "Manual", RedLevel = 41, BlueLevel = 62 }, cb, 0));
            Assert.Equal("41", DeviceCall.Value(device, "image.cgi", "whitebalance", "Channel.0.WhiteBalanceManualRedLevel"));
            // With ATW and levels of 5 the mode changes but blue stays at 62 from the step before,
            // so levels are written only in Manual.
            DeviceCall.Ok(cb => device.SetWhiteBalance(new WhiteBalanceData { Mode = "ATW", RedLevel = 5, BlueLevel = 5 }, cb, 0));
            Assert.Equal("ATW", DeviceCall.Value(device, "image.cgi", "whitebalance", "Channel.0.WhiteBalanceMode"));
            Assert.Equal("62", DeviceCall.Value(device, "image.cgi", "whitebalance", "Channel.0.WhiteBalanceManualBlueLevel"));

            DeviceCall.Ok(cb => device.SetSsdr(new SsdrData { Enable = true, Level = 7 }, cb, 0));
            // Disabling SSDR with level 2 leaves level 7 in place, so the level is not written
            // while Enable is false.
            DeviceCall.Ok(cb => device.SetSsdr(new SsdrData { Enable = false, Level = 2 }, cb, 0));
            Assert.Equal("False", DeviceCall.Value(device, "image.cgi", "ssdr", "Channel.0.Enable"));
            Assert.Equal("7", DeviceCall.Value(device, "image.cgi", "ssdr", "Channel.0.Level"));
        }

        [Fact]
        public void MultiLineOverlayAddedReadsBackWithItsSpaces()
        {
            RemoteDevice device = _camera.Sunapi();
            // The title has spaces, which must come through the request and the read-back
            // unchanged.
            var osd = new CameraMultiLineOverlayData { Index = "3", Enable = "True", OSDType = "Title", OSD = "Gate 7 North", PositionX = "10", PositionY = "20" };
            DeviceCall.Ok(cb => device.SetCameraMultiLineOverlayData(osd, cb, 0));
            var list = (List<CameraMultiLineOverlayData>)DeviceCall.Run(cb => device.GetCameraMultiLineOverlayData(cb, 0)).Item2;
            // The read returns every overlay line; the one just set is found by its Index.
            CameraMultiLineOverlayData read = list.Find(o => o.Index == "3");
            Assert.Equal("Gate 7 North", read.OSD);
            Assert.Equal("20", read.PositionY);
        }

        [Fact]
        public void TwoMultiLineOverlaysReadBackAsTwo()
        {
            RemoteDevice device = _camera.Sunapi();
            DeviceCall.Ok(cb => device.SetCameraMultiLineOverlayData(new CameraMultiLineOverlayData { Index = "1", Enable = "True", OSDType = "Title", OSD = "Door" }, cb, 0));
            DeviceCall.Ok(cb => device.SetCameraMultiLineOverlayData(new CameraMultiLineOverlayData { Index = "2", Enable = "False", OSDType = "Title", OSD = "Yard" }, cb, 0));
            // Both lines come back, each under its own Index, so the second set did not replace
            // the first.
            var list = (List<CameraMultiLineOverlayData>)DeviceCall.Run(cb => device.GetCameraMultiLineOverlayData(cb, 0)).Item2;
            Assert.Equal("Door", list.Find(o => o.Index == "1").OSD);
            Assert.Equal("Yard", list.Find(o => o.Index == "2").OSD);
        }

        [Fact]
        public void ExposureWithAnIrisFNumberButNoIrisModeIsSent()
        {
            RemoteDevice device = _camera.Sunapi();
            // Only a brightness and an iris F-number, with no Iris mode; the set still has to
            // succeed.
            DeviceCall.Ok(cb => device.SetExposure(new ExposureData { Brightness = 61, IrisFNo = "F4.0" }, cb, 0));
        }

        [Fact]
        public void ASetRefusedByTheDeviceIsNotReportedAsDone()
        {
            RemoteDevice device = _camera.Sunapi();
            device.Password = "wrong";
            // With a wrong password each set reports LoginFail rather than success, and
            // LoginStatus is marked as well.
            Assert.Equal("LoginFail", DeviceCall.Run(cb => device.SetIrLedData(new IrLedData { IrMode = "Off" }, cb, 0)).Item1);
            Assert.Equal("LoginFail", DeviceCall.Run(cb => device.SetExposure(new ExposureData { Brightness = 1 }, cb, 0)).Item1);
            Assert.Equal(CommonEnum.DeviceLoginStatus.LoginFail, device.LoginStatus);
        }

        // A two-channel camera with image settings on its second channel alone: the channel box offers "2" only,
        // and an IR mode the user picks is written to channel 1, not to the box's position 0.
        [Fact]
        public void TheChannelBoxsEntryIsTheChannelWritten()
        {
            RemoteDevice device = _camera.Sunapi();
            device.LoginStatus = CommonEnum.DeviceLoginStatus.Ok;
            device.DeviceProtocol = CommonEnum.DeviceProtocolType.DeviceIpcam2;
            // Image settings are supported on channel 1 only, so the box's single entry stands for
            // channel 1 although it sits at position 0.
            device.Attributes.Image.Support[0].ImageSettings = false;
            device.Attributes.Image.Support[1] = new AttributesImageGroup.ImageSupport { ImageSettings = true };
            // The form finds its devices by MAC in DeviceManagerSingleton, so the list is cleared
            // and this device alone is registered under the camera's MAC.
            DeviceManagerSingleton.Instance.ClearDeviceList();
            DeviceManagerSingleton.Instance.AddDevice(device, StandInCamera.Mac, "CAM-9000");
            using (var form = new CameraSetupForm(new List<string> { StandInCamera.Mac }, 0))
            {
                // Reading Handle forces the window to be created without the form being shown.
                Assert.NotEqual(System.IntPtr.Zero, form.Handle);
                var mode = (ComboBox)typeof(CameraSetupForm).GetField("comboBoxIRMode", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                mode.Items.AddRange(new object[] { "Off", "Manual" }); // as SetIRPage fills it from the camera's IR modes
                mode.Enabled = true;
                // Picking Manual is expected to make the form write the IR mode to the camera.
                mode.SelectedItem = "Manual";
                // read off the window's thread: the form's replies wait for it, holding their connections
                string written = null;
                // Tries up to 100 times, 100 ms apart (about 10 seconds), and stops early once
                // Channel.1.Mode reads Manual.
                var read = Task.Run(() => { for (int i = 0; i < 100 && written != "Manual"; i++, Thread.Sleep(100)) written = DeviceCall.Value(device, "image.cgi", "irled", "Channel.1.Mode"); });
                // Pumps the form's messages for up to 30 seconds, until the poll has finished.
                Assert.True(MessagePump.Until(() => read.IsCompleted, 30000));
                Assert.Equal("Manual", written);
            }
        }

        // The OSD page given a title X the camera reports beyond its range: the bar widens to show it, and the page's
        // change handlers are back, so the title typed next is sent to the camera.
        [Fact]
        public void OsdTitlePositionBeyondTheRangeIsShownAndEditsStillReachTheCamera()
        {
            RemoteDevice device = _camera.Sunapi();
            device.LoginStatus = CommonEnum.DeviceLoginStatus.Ok;
            device.DeviceProtocol = CommonEnum.DeviceProtocolType.DeviceIpcam2;
            device.Attributes.Image.Support[0].ImageSettings = true;
            AttributeImageOsd osd = device.ImageAttributes.Osd; // as the camera's overlay attributes give it
            // Channel 0 supports a title, title enable offers True and False, and both positions
            // run to 100, so an X of 120 lies beyond the range.
            osd.AbleChannel.Add("0");
            osd.UseTilte = true;
            osd.TitleEnable.AddRange(new[] { "True", "False" });
            osd.TitlePositionMaxX = osd.TitlePositionMaxY = 100;
            DeviceManagerSingleton.Instance.ClearDeviceList();
            DeviceManagerSingleton.Instance.AddDevice(device, StandInCamera.Mac, "CAM-9000");
            using (var form = new CameraSetupForm(new List<string> { StandInCamera.Mac }, 0))
            {
                Assert.NotEqual(System.IntPtr.Zero, form.Handle);
                // SetOsdPage builds the page from these attributes before UpdateGetOsd loads the
                // camera's values into it.
                typeof(CameraSetupForm).GetMethod("SetOsdPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                form.UpdateGetOsd(device, "Success", new CameraOsdData { TitleEnable = "True", Title = "Gate", TitlePositionX = "120", TitlePositionY = "10" });
                // The bar shows 120, so its maximum was raised past the 100 from the attributes.
                Assert.Equal(120, ((TrackBar)typeof(CameraSetupForm).GetField("trackBarOsdTitlePositionX", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Value);
                ((CheckBox)typeof(CameraSetupForm).GetField("checkBoxOsdCameraTitle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Checked = true;
                ((TextBox)typeof(CameraSetupForm).GetField("textBoxOsdCameraTitle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = "Gate7";
                string written = null;
                // The same poll as above, this time waiting for the typed title Gate7 to appear in
                // the overlay view.
                var read = Task.Run(() => { for (int i = 0; i < 100 && written != "Gate7"; i++, Thread.Sleep(100)) written = DeviceCall.Value(device, "image.cgi", "overlay", "Channel.0.Title"); });
                Assert.True(MessagePump.Until(() => read.IsCompleted, 30000));
                Assert.Equal("Gate7", written);
            }
        }
    }

    // Focus (FocusSetupForm): simple focus and focus reset as image.cgi focus controls.
    [Collection("camera")]
    public class FocusTests
    {
        private readonly StandInCamera _camera;
        public FocusTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void SimpleFocusAndResetReachTheDevice()
        {
            RemoteDevice device = _camera.Sunapi();
            // Simple focus and reset both write the focus Mode of channel 0, which is read back
            // after each step.
            DeviceCall.Ok(cb => device.SetSimpleFocus(0, cb));
            Assert.Equal("SimpleFocus", DeviceCall.Value(device, "image.cgi", "focus", "Channel.0.Mode"));
            DeviceCall.Ok(cb => device.SetFocusInit(0, cb));
            Assert.Equal("Reset", DeviceCall.Value(device, "image.cgi", "focus", "Channel.0.Mode"));
        }

        // Zoom on channel 1 of a camera with more channels goes to channel 1 (the call calls back only on a timeout).
        [Fact]
        public void ZoomReachesTheChannelAsked()
        {
            RemoteDevice device = _camera.Sunapi();
            // Channel 1 and zoom 5 are the last two arguments; with no callback to wait on, the
            // poll looks for 5 under Channel.1.Zoom for up to 5 seconds.
            device.SetCameraZoom((d, s, o) => { }, 1, 5);
            Assert.True(MessagePump.Until(() => DeviceCall.Value(device, "image.cgi", "focus", "Channel.1.Zoom") == "5", 5000));
        }

        [Fact]
        public void ARefusedLoginIsReportedForTheFocusAttributes()
        {
            RemoteDevice device = _camera.Sunapi();
            device.Password = "wrong";
            Assert.Equal("LoginFail", DeviceCall.Run(cb => device.GetAttributeFocusSetup(cb)).Item1);
        }
    }

    // Colour palette (ColorPaletteForm): image.cgi camera ThermalColorPalette, read back into the channel.
    [Collection("camera")]
    public class ColorPaletteTests
    {
        private readonly StandInCamera _camera;
        public ColorPaletteTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void PaletteSetReadsBackIntoTheChannel()
        {
            RemoteDevice device = _camera.Sunapi();
            // The channel is given as the string "0", and GetColorPalette then fills
            // Channel[0].CamSetup.Thermal, where both values are read.
            DeviceCall.Ok(cb => device.SetColorPalette(new ThermalObject { ThermalColorPalette = "Rainbow", ThermalVariationSensitivity = 4 }, "0", cb));
            DeviceCall.Ok(cb => device.GetColorPalette(cb));
            Assert.Equal("Rainbow", device.Channel[0].CamSetup.Thermal.ThermalColorPalette);
            Assert.Equal(4, device.Channel[0].CamSetup.Thermal.ThermalVariationSensitivity);
        }
    }

    // Device setup (DeviceSetupAdvanceForm): flip/mirror/rotate, video output and USB.
    [Collection("camera")]
    public class DeviceSetupTests
    {
        private readonly StandInCamera _camera;
        public DeviceSetupTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void FlipVideoOutputAndUsbAreSetAndReadBack()
        {
            RemoteDevice device = _camera.Sunapi();
            // FlipEnable comes back as VerticalFlipEnable and MirrorEnable as
            // HorizontalFlipEnable, and the rotation is kept as the string "90".
            DeviceCall.Ok(cb => device.SetFlip(new FlipInfo { FlipEnable = true, MirrorEnable = false, Rotate = "90" }, 0, cb));
            DeviceCall.Ok(cb => device.GetFlip(cb, 0));
            Assert.True(device.Channel[0].VideoSetup.Flip.VerticalFlipEnable);
            Assert.False(device.Channel[0].VideoSetup.Flip.HorizontalFlipEnable);
            Assert.Equal("90", device.Channel[0].VideoSetup.Flip.Rotate);

            // SetAdjustCamera takes the output settings from ProfileData, which are set before the
            // call; with BNC on, CVBS is written as channel 0's output type.
            device.ProfileData.IsBncOn = true;
            device.ProfileData.VideoOutputType = "CVBS";
            DeviceCall.Ok(cb => device.SetAdjustCamera(0, cb));
            Assert.Equal("CVBS", DeviceCall.Value(device, "media.cgi", "videooutput", "Channel.0.Type"));

            DeviceCall.Ok(cb => device.SetUsbConfig(false, cb));
            // The flag is set to true first, so a false after the read can only come from
            // GetUsbConfig.
            device.usbConfigEnable = true;
            DeviceCall.Ok(cb => device.GetUsbConfig(cb));
            Assert.False(device.usbConfigEnable);
        }

        [Fact]
        public void ARefusedLoginAndADeviceThatDoesNotAnswerAreReported()
        {
            RemoteDevice device = _camera.Sunapi();
            device.Password = "wrong";
            Assert.Equal("LoginFail", DeviceCall.Run(cb => device.SetUsbConfig(true, cb)).Item1);
            Assert.Equal(CommonEnum.DeviceLoginStatus.LoginFail, device.LoginStatus);

            RemoteDevice gone = _camera.Sunapi();
            // The test expects no answer on port 1, which reports NotConnect and marks
            // ConnectFail.
            gone.Network.Http = 1;
            Assert.Equal("NotConnect", DeviceCall.Run(cb => gone.SetUsbConfig(true, cb)).Item1);
            Assert.Equal(CommonEnum.DeviceLoginStatus.ConnectFail, gone.LoginStatus);
        }

        // The image attributes and options the camera setup reads, asked with a refused password: the refusal is reported.
        [Fact]
        public void ARefusedLoginIsReportedForTheImageAttributesAndOptions()
        {
            RemoteDevice device = _camera.Sunapi();
            device.Password = "wrong";
            Assert.Equal("LoginFail", DeviceCall.Run(cb => device.GetAttributeImage(cb)).Item1);
            Assert.Equal("LoginFail", DeviceCall.Run(cb => device.GetCameraImageOptions(cb, 0)).Item1);
        }

        // A camera that answers the image options with its failure reply: the read is reported as Fail.
        [Fact]
        public void ImageOptionsTheCameraRefusesAreAFailure()
        {
            const int port = 18530;
            const string mac = "00:09:18:A0:00:53";
            string file = Path.Combine(Path.GetTempPath(), "imageoptions-ng-camera.ini");
            // Starts a copy of the camera on its own port and MAC, with an appended section that
            // scripts an NG reply with an error code for imageoptions.
            var process = StandInCamera.StartCopy(file, port, mac, ini => ini + "\n[image.cgi/imageoptions]\nNG\nError Code: 600\n");
            try
            {
                RemoteDevice device = StandInCamera.Listed("Camera", port, mac);
                device.SupportSunapi = true;
                Assert.Equal("Fail", DeviceCall.Run(cb => device.GetCameraImageOptions(cb, 0)).Item1);
            }
            finally { StandInCamera.Stop(process); File.Delete(file); }
        }

        [Fact]
        public void UnifiedFlipSendsTheMirrorAsTheOnlyFlip()
        {
            RemoteDevice device = _camera.Sunapi();
            // With UnifiedFlip on channel 0, the mirror choice is sent as VerticalFlipEnable True,
            // and the rotation of 180 is not written.
            device.Attributes.Image.Support[0].UnifiedFlip = true;
            DeviceCall.Ok(cb => device.SetFlip(new FlipInfo { FlipEnable = false, MirrorEnable = true, Rotate = "180" }, 0, cb));
            Assert.Equal("True", DeviceCall.Value(device, "image.cgi", "flip", "Channel.0.VerticalFlipEnable"));
            Assert.NotEqual("180", DeviceCall.Value(device, "image.cgi", "flip", "Channel.0.Rotate"));
        }

        [Fact]
        public void UnifiedFlipWithOnlyAHallwayModeChosenIsSent()
        {
            RemoteDevice device = _camera.Sunapi();
            device.Attributes.Image.Support[0].UnifiedFlip = true;
            // Only a rotation of 90, with no flip or mirror flag; the set still has to succeed.
            DeviceCall.Ok(cb => device.SetFlip(new FlipInfo { Rotate = "90" }, 0, cb));
        }
    }
}
