using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.UI.Main_Button_Function.Report;
using Xunit;

namespace IP_Installer.Tests
{
    // Report (ReportForm -> ReportKD -> CReportCsv): the chosen items are read from each logged-in device
    // and written to a CSV file, one row per device.
    [Collection("camera")]
    public class ReportTests
    {
        private readonly StandInCamera _camera;
        public ReportTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void ReportOfALoggedInDeviceIsWrittenWithTheItemsReadFromIt()
        {
            DeviceManagerSingleton.Instance.ClearDeviceList();
            RemoteDevice device = _camera.Camera();
            device.DeviceName = "CAM-9000"; // the model, as a search reply names it
            Assert.Equal("Success", OpenSdkTests.Call(device.LoginAsync)); // the status read, as the program does first
            device.Channel.Add(0, new ChannelObject());
            device.Attributes.System.Support.OpenSDK = true;
            DeviceManagerSingleton.Instance.AddDevice(device, StandInCamera.Mac, device.DeviceName);
            // an unknown device is left out of the report
            string[] lines = Report(new List<string> { StandInCamera.Mac, "00:09:18:A0:00:99" }, EnumReportActivate.DNS | EnumReportActivate.OpenSDK);
            Assert.Equal(2, lines.Length);
            Assert.Equal("Model,IP Address,MAC Address,Firmware Version,Serial Number,Status,DNS,OpenSDK", lines[0]);
            Assert.Equal("CAM-9000,127.0.0.1," + StandInCamera.Mac + ",1.41.00_20240310,SN0000000001,Ok,127.0.0.1 ,CloudConnector (Stopped)", lines[1]);
        }

        [Fact]
        public void ReportOfADeviceWithoutChannelsOrSunapiStillFinishes()
        {
            DeviceManagerSingleton.Instance.ClearDeviceList();
            RemoteDevice device = _camera.Camera();
            device.DeviceName = "CAM-9000";
            Assert.Equal("Success", OpenSdkTests.Call(device.LoginAsync));
            device.SupportSunapi = false;
            DeviceManagerSingleton.Instance.AddDevice(device, StandInCamera.Mac, device.DeviceName);
            // with no channels to fetch the device is finished at once, so the report box opens inside GatherInformation
            Assert.Equal(2, Report(new List<string> { StandInCamera.Mac }, EnumReportActivate.DNS, 10000).Length);
        }

        // ReportKD as ReportForm.buttonStart_Click runs it with CSV chosen; the lines of the file it writes
        internal static string[] Report(List<string> macs, EnumReportActivate items, int ms = 60000)
        {
            string file = Path.Combine(Path.GetTempPath(), "IP_Installer.Tests.report.csv");
            File.Delete(file);
            using (var form = new ReportForm(macs, new Dictionary<string, bool>()))
            {
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                bool finished = false;
                var report = new ReportKD(form, macs, items, file, false, new Dictionary<string, bool>());
                report.EventHappened += message => finished |= message == "finish";
                report.InitReportKD();
                MessagePump.Answering(() => { report.GatherInformation(); return 0; }); // a report that finishes at once opens its box here
                // a read the device leaves unanswered is retried after the program's 25 s timeout
                Assert.True(MessagePump.Until(() => finished && File.Exists(file), ms));
            }
            return File.ReadAllLines(file);
        }
    }
}
