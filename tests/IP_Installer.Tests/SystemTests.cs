using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.Device.IDeviceFunction;
using Xunit;

namespace IP_Installer.Tests
{
    // Date / time (SystemTimeSetupForm): system.cgi date, manual time and NTP servers.
    [Collection("camera")]
    public class DateTimeTests
    {
        private readonly StandInCamera _camera;
        public DateTimeTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void ManualTimeAndNtpServersReachTheDevice()
        {
            RemoteDevice device = _camera.Sunapi();
            var time = new TimeData { Type = (int)EOPERATE_INFO.OPERATE_MANUAL, ManulTime = new DateTime(2025, 6, 7, 8, 9, 10), City = "Seoul", DstSupport = true, Dst = true };
            // TimeData with the manual operate type makes the call send a manual clock rather than
            // NTP; SyncType is checked right after to confirm that.
            DeviceCall.Ok(cb => device.SetTimeInformation(time, cb));
            Assert.Equal("Manual", DeviceCall.Value(device, "system.cgi", "date", "SyncType"));
            // The five date fields are joined without zero padding, so single-digit month, day,
            // hour and minute each show as one digit; the seconds (10) are sent but not compared.
            Assert.Equal("2025-6-7 8:9", string.Format("{0}-{1}-{2} {3}:{4}", DeviceCall.Value(device, "system.cgi", "date", "Year"), DeviceCall.Value(device, "system.cgi", "date", "Month"),
                DeviceCall.Value(device, "system.cgi", "date", "Day"), DeviceCall.Value(device, "system.cgi", "date", "Hour"), DeviceCall.Value(device, "system.cgi", "date", "Minute")));
            Assert.Equal("True", DeviceCall.Value(device, "system.cgi", "date", "DSTEnable"));

            // This runs after the manual time on purpose: switching to NTP must turn SyncType from
            // Manual to NTP, which the next assert checks.
            DeviceCall.Ok(cb => device.SetNtp(new[] { "ntp1.test", "", "ntp3.test", "", "" }, cb));
            Assert.Equal("NTP", DeviceCall.Value(device, "system.cgi", "date", "SyncType"));
            // Of the five server slots, the empty ones are dropped, and the two names left are
            // joined by a comma in their slot order.
            Assert.Equal("ntp1.test,ntp3.test", DeviceCall.Value(device, "system.cgi", "date", "NTPURLList"));
        }

        // Time Setup with two cameras: Stop pressed after the first camera has answered keeps its result, and the pass
        // still ends when the second one answers, so Start can be used again.
        [Fact]
        public void StopPressedDuringAPassLetsThePassEnd()
        {
            RemoteDevice first = Jobs.LoggedIn(_camera), second = Jobs.LoggedIn(_camera);
            // The device list is a singleton shared by all tests, so it is emptied first to leave
            // exactly these two entries.
            DeviceManagerSingleton.Instance.ClearDeviceList();
            DeviceManagerSingleton.Instance.AddDevice(first, StandInCamera.Mac, first.DeviceName);
            DeviceManagerSingleton.Instance.AddDevice(second, "00:09:18:A0:00:02", second.DeviceName);
            using (var form = new UI.Main_Button_Function.Time_Setup.SystemTimeSetupForm(new List<string> { StandInCamera.Mac, "00:09:18:A0:00:02" }))
            {
                form.Show();
                // The list view and the Start/Stop button are private fields of the form, reached
                // by reflection.
                var list = (ListView)form.GetType().GetField("listViewDevice", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                var button = (Button)form.GetType().GetField("buttonStartStop", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // The first click starts the pass; the second click, made once row 0 has a status,
                // acts as Stop while row 1 may still be waiting.
                button.PerformClick();
                Assert.True(MessagePump.Until(() => list.Items[0].SubItems["Status"].Text != ""));
                button.PerformClick();
                Assert.True(MessagePump.Until(() => list.Items[1].SubItems["Status"].Text != ""));
                Assert.Equal("Success", list.Items[0].SubItems["Status"].Text);
                // The button reads "Start" again only once the pass has ended; this waits up to
                // 3000 ms for that.
                Assert.True(MessagePump.Until(() => button.Text == "Start", 3000));
            }
        }
    }

    // Restart / reset (RestartForm): system.cgi power and factoryreset.
    [Collection("camera")]
    public class RestartTests
    {
        private readonly StandInCamera _camera;
        public RestartTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void RestartIsSentAndResetBringsBackTheFirstValues()
        {
            RemoteDevice device = _camera.Sunapi();
            // Item1 of the Run result is the result text; the restart is then confirmed through
            // the device's own system log, which records the power request.
            Assert.Equal("Device Restart", DeviceCall.Run(cb => device.SetRestart(cb)).Item1);
            Assert.Contains("msubmenu=power&action=control", DeviceCall.View(device, "/stw-cgi/system.cgi?msubmenu=systemlog&action=view"));

            // USB is turned off first so the reset has something to undo: after it, usbconfig
            // Enable reads True again.
            DeviceCall.Ok(cb => device.SetUsbConfig(false, cb));
            Assert.Equal("Factory Reset Except Network", DeviceCall.Run(cb => device.SetFactoryResetExceptNetwork(cb)).Item1);
            Assert.Equal("True", DeviceCall.Value(device, "system.cgi", "usbconfig", "Enable"));
            device.SerialNumber = ""; // the device info read after the reset is taken: it names this device's MAC
            // Reading device info again after the reset must fill the serial number that was
            // cleared above.
            DeviceCall.Ok(cb => new SunapiLogin().GetDeviceInfo(device, cb));
            Assert.Equal("SN0000000001", device.SerialNumber);
        }
    }

    // Product info / rename (ProductInformationForm, EditDeviceName): deviceinfo set.
    [Collection("camera")]
    public class ProductInfoTests
    {
        private readonly StandInCamera _camera;
        public ProductInfoTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void RenameKeepsSpacesAndSigns()
        {
            RemoteDevice device = _camera.Sunapi();
            try
            {
                // The name holds spaces, '#' and '&', which must reach the device unchanged rather
                // than split or cut the request.
                DeviceCall.Ok(cb => device.SetProductInfo("Lobby Cam #2 & Gate", cb));
                Assert.Equal("Lobby Cam #2 & Gate", DeviceCall.Value(device, "system.cgi", "deviceinfo", "DeviceName"));
            }
            finally { DeviceCall.Run(cb => device.SetProductInfo("CAM-9000", cb)); }
        }
    }

    // Device logs (SaveDeviceLogForm, DeviceLogViewerForm): system.cgi systemlog / accesslog, saved to a file or shown.
    [Collection("camera")]
    public class DeviceLogTests
    {
        private readonly StandInCamera _camera;
        public DeviceLogTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void SystemLogIsSavedAndAccessLogIsShown()
        {
            RemoteDevice device = _camera.Sunapi();
            // Turning USB on here leaves a usbconfig set request by admin in the system log, which
            // is the line looked for below.
            DeviceCall.Ok(cb => device.SetUsbConfig(true, cb));
            string file = Path.GetTempFileName();
            try
            {
                // Null for both range arguments; the log is written to the temp file, which is
                // deleted in the finally block whatever the outcome.
                DeviceCall.Ok(cb => device.GetDeviceLog(DeviceLogType.SystemLog, null, null, file, cb));
                Assert.Contains("],GET /stw-cgi/system.cgi msubmenu=usbconfig&action=set by admin", File.ReadAllText(file));
            }
            finally { File.Delete(file); }

            DeviceCall.Ok(cb => new SunapiLogin().GetDeviceInfo(device, cb));
            // Item2 of the result carries the log text that the viewer shows.
            var shown = DeviceCall.Run(cb => device.GetDeviceViewLog(DeviceLogType.AccessLog, null, null, null, null, cb));
            Assert.Equal("Success", shown.Item1);
            Assert.Contains("] [Login] admin from", (string)shown.Item2); // date, type, text: the three parts the log viewer splits
        }
    }

    // Water remove (the Water tab of the event setup): ptzcontrol.cgi aux commands and the PTZSupport attributes.
    [Collection("camera")]
    public class AuxTests
    {
        private readonly StandInCamera _camera;
        public AuxTests(StandInCamera camera) { _camera = camera; }

        // Two calls on one camera before the first has answered: each answer goes to the callback of its own call.
        [Fact]
        public void EachAuxCallAnswersItsOwnCallback()
        {
            RemoteDevice device = _camera.Sunapi();
            var answers = new List<string>();
            var both = new ManualResetEventSlim();
            // Each callback records its own label; the lock guards the list because the two
            // answers may arrive on different threads, and the event is set once both are in.
            DelegateCallback3RemoteDeviceAndStringAndObject Answer(string call) => (d, r, a) => { lock (answers) { answers.Add(call); if (answers.Count == 2) both.Set(); } };
            // Success here only means the request was accepted; the answer comes later through the
            // callback.
            Assert.Equal(FunctionErrorCode.Success, device.SetAuxCommand("WiperOn", 0, Answer("wiper")));
            Assert.Equal(FunctionErrorCode.Success, device.GetAttributeAuxFunction(Answer("attributes")));
            // Waits up to 30 seconds for both callbacks before the labels are checked.
            Assert.True(both.Wait(30000), "no answer from the device");
            Assert.Contains("wiper", answers);
            Assert.Contains("attributes", answers);
        }
    }
}
