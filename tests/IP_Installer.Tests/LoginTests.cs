using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.Device.IDeviceFunction;
using Xunit;

namespace IP_Installer.Tests
{
    [Collection("camera")]
    public class LoginTests
    {
        private readonly StandInCamera _camera;
        public LoginTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void LoginReadsModelAndFirmwareOfTheDevice()
        {
            RemoteDevice device = _camera.Camera();
            var done = new ManualResetEventSlim();
            string result = null;
            Assert.Equal(FunctionErrorCode.Success, new SunapiLogin().GetDeviceInfo(device, (d, code, arg) => { result = code; done.Set(); }));
            Assert.True(done.Wait(10000));
            Assert.Equal("Success", result);
            Assert.Equal("1.41.00_20240310", device.FirmwareVersion);
            Assert.Equal("CAM-9000", device.Name);
        }

        // Two logins of one device before the first has answered (a search's and the Login dialog's): each answer goes
        // to the callback of its own call.
        [Fact]
        public void EachLoginAnswersItsOwnCallback()
        {
            RemoteDevice device = _camera.Camera();
            var login = new SunapiLogin();
            var answers = new List<string>();
            var both = new ManualResetEventSlim();
            DelegateCallback3RemoteDeviceAndStringAndObject Answer(string call) => (d, r, a) => { lock (answers) { answers.Add(call); if (answers.Count == 2) both.Set(); } };
            Assert.Equal(FunctionErrorCode.Success, login.GetDeviceInfo(device, Answer("search")));
            Assert.Equal(FunctionErrorCode.Success, login.GetDeviceInfo(device, Answer("dialog")));
            Assert.True(both.Wait(30000), "no answer from the device");
            Assert.Contains("search", answers);
            Assert.Contains("dialog", answers);
        }

        // A camera set to HTTPS only shows its own self-signed certificate: the login reaches it, and the process's other
        // HTTPS connections (the firmware server's) still check the certificate they are shown.
        [Fact]
        public void HttpsCameraIsReachedAndOtherConnectionsStillCheckTheCertificate()
        {
            RemoteDevice device = _camera.Camera();
            device.Network.IsHttp = false;
            device.Network.Https = 18443;
            DeviceCall.Ok(cb => new SunapiLogin().GetDeviceInfo(device, cb));
            var e = Assert.Throws<WebException>(() => WebRequest.Create("https://127.0.0.1:18443/").GetResponse());
            Assert.Equal(WebExceptionStatus.TrustFailure, e.Status);
        }

        // A device info reply without CGIVersion still fills the device and answers the login.
        [Fact]
        public void DeviceInfoWithoutCgiVersionAnswersTheLogin()
        {
            const int port = 18580;
            const string mac = "00:09:18:A0:00:91";
            string file = Path.Combine(Path.GetTempPath(), "no-cgiversion-camera.ini");
            var process = StandInCamera.StartCopy(file, port, mac, ini => ini.Replace("CGIVersion=2.6.1", ""));
            try
            {
                RemoteDevice device = StandInCamera.Listed("Camera", port, mac);
                DeviceCall.Ok(cb => new SunapiLogin().GetDeviceInfo(device, cb));
                Assert.Equal("SN0000000001", device.SerialNumber);
            }
            finally { StandInCamera.Stop(process); File.Delete(file); }
        }
    }
}
