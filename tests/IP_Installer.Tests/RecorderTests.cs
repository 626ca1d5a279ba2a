/*
 * Drives the recorder-facing parts of the program against a local recorder process.
 * StandInRecorder starts that process once for the test class and hands out a RemoteDevice set up
 * as a search and login would leave it. RecorderTests uses that device for NVR Setup's backup
 * import, firmware bypass to the cameras behind channels 0 and 1, a report, manual registration
 * through DeviceRegister, and Cloud Connector's app reads, and several tests also take the camera
 * from the shared StandInCamera fixture. Being in the camera collection, these tests do not run in
 * parallel with the other camera tests that share those processes and the device list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Common.Value;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.UI.Main_Button_Function.CloudConnector;
using IP_Installer.UI.Main_Button_Function.DeviceRegister;
using IP_Installer.UI.Main_Button_Function.NVR_Setup;
using IP_Installer.userControl;
using Telerik.WinControls.UI;
using Xunit;

namespace IP_Installer.Tests
{
    // The stand-in recorder (stubs/Device/recorder.ini: 4 channels, cameras behind channels 0 and 1) for NVR Setup
    // (its configuration backup) and NVR firmware bypass (bypass.cgi to the cameras behind it).
    public sealed class StandInRecorder : IDisposable
    {
        /// <summary>
        /// HTTP port of the recorder process; the manual-add test types it into the register
        /// dialog, so both use this one constant.
        /// </summary>
        public const int HttpPort = 18380;
        /// <summary>
        /// Started when xUnit builds the fixture, before any test of the class; the ini path is
        /// quoted so a directory containing spaces stays one argument.
        /// </summary>
        private readonly Process _process = StandInCamera.Start("\"" + Path.Combine(StandInCamera.Dir, "bin/Debug/recorder.ini") + "\"", HttpPort);

        // the recorder as the device list holds it after a search and login
        public RemoteDevice Recorder()
        {
            // MaxChannel is preset to 4, the recorder's channel count; the bypass test reads the
            // count from the recorder and expects the same 4.
            RemoteDevice device = StandInCamera.Listed("Recorder", HttpPort, "00:09:18:B0:00:01");
            device.SupportSunapi = true;
            device.Attributes.System.Limit.MaxChannel = 4;
            return device;
        }

        /// <summary>
        /// Stops the process once the class's tests finish, which frees the port for the next run.
        /// </summary>
        public void Dispose() { StandInCamera.Stop(_process); }
    }

    [Collection("camera")]
    public class RecorderTests : IClassFixture<StandInRecorder>
    {
        private readonly StandInRecorder _nvr;
        private readonly StandInCamera _camera;
        /// <summary>
        /// xUnit supplies the class fixture and the collection's camera fixture through this
        /// constructor.
        /// </summary>
        public RecorderTests(StandInRecorder nvr, StandInCamera camera) { _nvr = nvr; _camera = camera; }

        // NVR Setup as opened from the main window; the list is filled from the recorder's backup
        private static NVRSetup Open(RemoteDevice recorder, out ListViewEx list)
        {
            var form = new NVRSetup(DeviceManagerSingleton.Instance, recorder);
            form.Show();
            list = (ListViewEx)form.Controls.Find("listViewCameraList", true)[0];
            // Copied into a local because an out parameter cannot be captured by the lambda below.
            var l = list;
            // The form reads the backup asynchronously; row 1's MAC cell turning non-empty is
            // taken as the sign the list is filled.
            Assert.True(MessagePump.Until(() => l.Items[1].SubItems["MAC Address"].Text != ""));
            return form;
        }

        [Fact]
        public void NvrSetupShowsTheCamerasOfTheBackupAndSavesANameThatReadsBack()
        {
            RemoteDevice recorder = _nvr.Recorder();
            ListViewEx list;
            string dir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Application.StartupPath; // as the program runs: it names its files (nvrconfig*) both ways
            try
            {
                using (NVRSetup form = Open(recorder, out list))
                {
                    // Row 1 carries the MAC the recorder reports for channel 1, and row 2 has an
                    // empty model, matching a channel without a camera.
                    Assert.Equal("00:09:18:A0:00:12", list.Items[1].SubItems["MAC Address"].Text);
                    Assert.Equal("", list.Items[2].SubItems["Model"].Text);
                    // Column 0 of row 2 is an embedded editable control, and its text is the name
                    // the save must write.
                    list.GetEmbeddedControl(2, 0).Text = "Lobby";
                    // Only messages shown after this count are searched, so a Success left by an
                    // earlier test cannot end the wait.
                    int shown = MessagePump.Shown.Count;
                    form.ConfigImport();
                    Assert.True(MessagePump.Until(() => MessagePump.Shown.Skip(shown).Any(t => t.Contains("Success"))));
                }
                // A reopened form reads the backup again, so seeing Lobby shows the name was
                // written to the recorder, not just kept in the form.
                using (Open(recorder, out list))
                    Assert.Equal("Lobby", list.GetEmbeddedControl(2, 0).Text);
            }
            finally { Environment.CurrentDirectory = dir; }
        }

        [Fact]
        public void NvrSetupSaveKeepsTheProfileKeysOfTheBackup()
        {
            RemoteDevice recorder = _nvr.Recorder();
            ListViewEx list;
            string dir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Application.StartupPath;
            try
            {
                using (NVRSetup form = Open(recorder, out list))
                {
                    int shown = MessagePump.Shown.Count;
                    // Saved with no edits, so any change the reopened form shows comes from the
                    // write itself.
                    form.ConfigImport();
                    Assert.True(MessagePump.Until(() => MessagePump.Shown.Skip(shown).Any(t => t.Contains("Success"))));
                }
                // the backup's cameras use Profile2 for recording and live view
                using (Open(recorder, out list))
                {
                    // Columns 9 and 10 hold the recording and live-view profiles; both must still
                    // name Profile2 after the save.
                    Assert.Equal("1CH.Profile2.(H.264)", list.GetEmbeddedControl(9, 0).Text);
                    Assert.Equal("1CH.Profile2.(H.264)", list.GetEmbeddedControl(10, 0).Text);
                }
            }
            finally { Environment.CurrentDirectory = dir; }
        }

        [Fact]
        public void BypassListsTheCamerasBehindAndListsThemAgainAfterUpgradingBoth()
        {
            RemoteDevice recorder = _nvr.Recorder();
            // Reads the channel count from the recorder, which must match the 4 Recorder() preset.
            DeviceCall.Ok(cb => recorder.GetNVRMaxChannel(cb));
            Assert.Equal(4, recorder.Attributes.System.Limit.MaxChannel);
            // Item2 is the callback's object argument; the as cast yields null when a channel
            // reports no camera, as channel 2 does.
            Func<int, NVRInCamData> camera = channel => DeviceCall.Run(cb => recorder.GetNVRinCamInfo(channel, cb)).Item2 as NVRInCamData;
            Assert.Equal("00:09:18:A0:00:12", camera(1).MacAddr);
            Assert.Null(camera(2));

            string file = Path.Combine(Path.GetTempPath(), "cam9000-bypass.img");
            // A one-line header naming model and version, then 1024 filler characters; the version
            // later read back from channel 1 is the one in this header.
            File.WriteAllText(file, "STAND-IN FIRMWARE CAM-9000 1.50.00_20250101\n" + new string('.', 1024));
            // Sent to channels 0 and 1, the two with cameras behind them.
            foreach (int channel in new[] { 0, 1 }) DeviceCall.Ok(cb => recorder.SendBypassFW(file, Path.GetFileName(file), channel, cb));
            Assert.Equal("1.50.00_20250101", camera(1).CurrentVersion);
        }

        // NVR firmware bypass: a camera query the recorder refuses (its password changed since the login) fails, and is not
        // answered with the camera the query before it read
        [Fact]
        public void BypassReportsARefusedCameraQueryAsFail()
        {
            RemoteDevice recorder = _nvr.Recorder();
            // The first query succeeds with the login account and fills the camera data for
            // channel 1.
            Assert.Equal("00:09:18:A0:00:12", (DeviceCall.Run(cb => recorder.GetNVRinCamInfo(1, cb)).Item2 as NVRInCamData).MacAddr);
            recorder.Password = "Changed1234!";
            // Item1 is the callback's message; once the password no longer matches, it must be
            // Fail, with no camera data from the query before.
            Assert.Equal("Fail", DeviceCall.Run(cb => recorder.GetNVRinCamInfo(1, cb)).Item1);
        }

        // Report with the items ReportForm checks first: the steps a recorder lacks (event attributes, video profiles) are passed over
        [Fact]
        public void ReportOfTheRecorderPassesOverTheStepsItLacks()
        {
            DeviceManagerSingleton.Instance.ClearDeviceList();
            RemoteDevice recorder = _nvr.Recorder();
            recorder.DeviceName = "NVR-9000";
            Assert.Equal("Success", OpenSdkTests.Call(recorder.LoginAsync));
            // Channel 0 is added directly to the recorder's Channel list before the report is run.
            recorder.Channel.Add(0, new ChannelObject());
            DeviceManagerSingleton.Instance.AddDevice(recorder, recorder.Network.MacAddress, recorder.DeviceName);
            string[] lines = ReportTests.Report(new List<string> { recorder.Network.MacAddress },
                EnumReportActivate.Videoanalysis2Check | EnumReportActivate.MotionDetection | EnumReportActivate.Profile | EnumReportActivate.DNS);
            // Two lines, the first ahead of the recorder's row, so the skipped steps add no
            // further lines.
            Assert.Equal(2, lines.Length);
            // The row starts with the device name, IP and MAC in that order.
            Assert.StartsWith("NVR-9000,127.0.0.1,00:09:18:B0:00:01,", lines[1]);
        }

        // Manually Add Device with the recorder model, its address, HTTP port and account: the recorder is read and
        // added to the device list under its MAC
        [Fact]
        public void ManuallyAddedRecorderJoinsTheDeviceList()
        {
            DeviceManagerSingleton.Instance.ClearDeviceList();
            if (UI.Program.GUserInfo == null) UI.Program.GUserInfo = new DeviceConfig(); // as Program.Main
            // Set only when absent, so a project loaded by another test is kept.
            if (UI.Program.DMProject == null) UI.Program.DMProject = new ProjectConfig();
            using (var main = new MainForm())
            using (var dialog = new DeviceRegister(main))
            {
                dialog.Show();
                Func<string, Control> field = name => dialog.Controls.Find(name, true)[0];
                ((ComboBox)field("comboBoxModelName")).SelectedItem = "Elmebex Recorder";
                field("CustomTextBox_IP").Text = "127.0.0.1";
                field("textBoxHttpPort").Text = StandInRecorder.HttpPort.ToString();
                field("textBoxID").Text = StandInCamera.User;
                field("textBoxPassword").Text = StandInCamera.Password;
                ((Button)field("Button_Register")).PerformClick();
                RemoteDevice added = null;
                // Registration completes in the background; the wait ends once the recorder is
                // listed under the MAC it reports.
                Assert.True(MessagePump.Until(() => DeviceManagerSingleton.Instance.GetDevice("00:09:18:B0:00:01", out added) == Device.IDeviceFunction.FunctionErrorCode.Success));
                // The name was never typed into the dialog, so it must have been read from the
                // recorder.
                Assert.Equal("NVR-9000", added.DeviceName);
            }
        }

        // Cloud Connector over a recorder, which has no apps and never answers their read, then a camera: the recorder's
        // row is marked failed and the camera's is still read
        [Fact]
        public void CloudConnectorMarksTheRecorderAndReadsTheCameraAfterIt()
        {
            DeviceManagerSingleton.Instance.ClearDeviceList();
            RemoteDevice recorder = _nvr.Recorder(), camera = _camera.Camera();
            foreach (RemoteDevice device in new[] { recorder, camera })
            {
                Assert.Equal("Success", OpenSdkTests.Call(device.LoginAsync));
                // Both devices log in and are added to the list so CloudConnector can find them by
                // the MACs it is given.
                DeviceManagerSingleton.Instance.AddDevice(device, device.Network.MacAddress, device.DeviceName);
            }
            using (var form = new CloudConnector(new List<string> { recorder.Network.MacAddress, camera.Network.MacAddress }))
            {
                form.Show();
                var grid = (RadGridView)form.Controls.Find("GridView_Device", true)[0];
                // Rows are matched by MAC, not by position, so the check does not depend on the
                // order the grid fills in.
                Func<RemoteDevice, object> status = device => grid.Rows.First(row => device.Network.MacAddress.Equals(row.Cells["MacAddress"].Value)).Cells["AppStatus"].Value;
                // The camera comes after the recorder, so a status on its row shows the queue got
                // past the unanswered recorder.
                Assert.True(MessagePump.Until(() => status(camera) != null));
                Assert.Equal("Fail", status(recorder));
                Assert.Equal("Stopped", status(camera));
            }
        }
    }
}
