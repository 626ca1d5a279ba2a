/*
 * Tests drive RemoteDevice's SUNAPI calls and the IP-install packets against the StandInCamera
 * fixture. Jobs turns each callback-style device call into a blocking one that returns the first
 * accepted result string. Jobs.View reads the camera's CGI views directly over Digest, so a change
 * can be checked without going through the program's own parsing. Each test that changes the
 * camera puts the old values back in a finally block, because every test in the collection shares
 * the one fixture.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.UI.Main_Button_Function.IP_Install;
using Xunit;

namespace IP_Installer.Tests
{
    // The device calls of the jobs answer through a callback, as the forms take them.
    internal static class Jobs
    {
        // Starts a call (off the test thread: a form made there leaves a context that the calls' awaits would wait for)
        // and returns the first result that `last` accepts (any by default).
        public static string Run(Func<DelegateCallback3RemoteDeviceAndStringAndObject, FunctionErrorCode> call, Func<string, bool> last = null, int ms = 30000)
        {
            // The callback may fire more than once; the IsSet check keeps only the first result
            // that `last` accepts, and later calls are ignored.
            var done = new ManualResetEventSlim();
            string result = null;
            DelegateCallback3RemoteDeviceAndStringAndObject callback = (d, r, a) => { if (!done.IsSet && (last == null || last(r))) { result = r; done.Set(); } };
            // The call must first return Success by itself; a call that fails at once never
            // reaches the callback, so the test fails here instead of waiting out the timeout.
            Assert.Equal(FunctionErrorCode.Success, Task.Run(() => call(callback)).Result);
            // result is written before Set, so once Wait returns true it holds the accepted
            // string.
            Assert.True(done.Wait(ms), "no answer from the device");
            return result;
        }

        // A logged-in camera that speaks SUNAPI, as the program holds it after search and login.
        public static RemoteDevice LoggedIn(StandInCamera camera)
        {
            // Each call builds a new RemoteDevice from the fixture, so the login state belongs to
            // this device only.
            RemoteDevice device = camera.Camera();
            device.SupportSunapi = true;
            Assert.Equal("Success", Run(device.LoginAsync));
            return device;
        }

        // What the stand-in now holds: a view read straight from it (Digest), for checking a job's effect.
        public static string View(string path, int port = StandInCamera.HttpPort, string password = StandInCamera.Password)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + port + path);
            // The cache holds only a Digest entry for this URI, so the request answers a Digest
            // challenge and nothing else; passing another password lets a test read with different
            // credentials.
            request.Credentials = new CredentialCache { { request.RequestUri, "Digest", new NetworkCredential(StandInCamera.User, password) } };
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }
    }

    /// <summary>
    /// The class joins the xUnit "camera" collection, which injects the shared StandInCamera and
    /// keeps these tests from running in parallel, so their restores don't overlap.
    /// </summary>
    [Collection("camera")]
    public class NetworkTests
    {
        private readonly StandInCamera _camera;
        public NetworkTests(StandInCamera camera) { _camera = camera; }

        // Manual register (DeviceRegister): a device known only by address and ports is asked for its password state
        // (pw_init.cgi, no login), logged in, then its network read: its MAC becomes its key in the device list.
        [Fact]
        public void ManualRegisterLearnsTheDeviceFromItsAddress()
        {
            RemoteDevice device = RemoteDevice.DeviceFactory("Camera");
            device.Network.IPAddress = "127.0.0.1";
            device.Network.Http = StandInCamera.HttpPort;
            device.UserName = StandInCamera.User;
            device.Password = StandInCamera.Password;
            device.SupportSunapi = true;
            // This runs before any login; IsNoPassword staying false shows the device reported
            // that a password is already set.
            Assert.Equal("Success", Jobs.Run(device.GetinitCgiStatus));
            Assert.False(device.IsNoPassword);
            Assert.Equal("Success", Jobs.Run(device.LoginAsync));
            Assert.Equal("Success", Jobs.Run(device.GetNetwork));
            // The MAC is upper-cased before the comparison, so the test does not depend on the
            // case the device reports.
            Assert.Equal(StandInCamera.Mac, device.Network.MacAddress.ToUpper());
            Assert.Equal("CAM-9000", device.DeviceName);
            Assert.True(device.IsSupportIpInstall);
        }

        [Fact]
        public void PortsSetThroughIpAndPortReadBackFromTheDevice()
        {
            RemoteDevice device = Jobs.LoggedIn(_camera);
            // This reads the current ports into device.Network first; SetPorts compares against
            // those values, so without it the request would differ from the one the form sends.
            Assert.Equal("Success", Jobs.Run(device.GetPorts));
            try
            {
                // HTTP is kept as read, while HTTPS moves to 18444 and RTSP to 14600.
                Assert.Equal("Success", Jobs.Run(cb => device.SetPorts(device.Network.Http, 18444, 14600, cb)));
                Assert.Equal("Success", Jobs.Run(device.GetPorts));
                Assert.Equal(18444, device.Network.Https);
                // RTSP is checked in the camera's own portconf view rather than only through
                // GetPorts.
                Assert.Contains("RTSPPort=14600", Jobs.View("/stw-cgi/network.cgi?msubmenu=portconf&action=view"));
            }
            finally { RestorePorts(); }
        }

        // the data file's HTTPS and RTSP ports (SetPorts sends only what differs from the ports it holds)
        private void RestorePorts()
        {
            RemoteDevice device = _camera.Camera();
            device.SupportSunapi = true;
            // With both held ports zeroed, 18443 and 14520 each differ from what the device holds,
            // so both are sent; for example, a held 0 against 18443 counts as a change.
            device.Network.Https = device.Network.Rtsp = 0;
            // The returned string isn't checked, but Run still asserts Success and that an answer
            // came.
            Jobs.Run(cb => device.SetPorts(StandInCamera.HttpPort, 18443, 14520, cb));
        }

        [Fact]
        public void HostNameSetThroughTheNetworkInterfaceReadsBack()
        {
            RemoteDevice device = Jobs.LoggedIn(_camera);
            Assert.Equal("Success", Jobs.Run(device.GetNetwork));
            // The current host name is saved before the change so the finally block can write it
            // back.
            string name = device.Network.HostName;
            try
            {
                // Only HostName is filled in the NetworkInfo passed here.
                Assert.Equal("Success", Jobs.Run(cb => device.SetNetworkInterface(new NetworkInfo { HostName = "lobby-cam" }, cb)));
                Assert.Equal("Success", Jobs.Run(device.GetNetwork));
                Assert.Equal("lobby-cam", device.Network.HostName);
            }
            finally { Jobs.Run(cb => device.SetNetworkInterface(new NetworkInfo { HostName = name }, cb)); }
        }

        [Fact]
        public void AutoIpConfigureTurnsUpnpAndBonjourOffAndOn()
        {
            RemoteDevice device = Jobs.LoggedIn(_camera);
            try
            {
                // Both services are turned off first, then each is read back separately.
                Assert.Equal("Success", Jobs.Run(cb => device.SetUPnP(cb, false)));
                Assert.Equal("Success", Jobs.Run(cb => device.SetBonjour(cb, false)));
                Assert.Equal("Disabled", Jobs.Run(device.GetUPnP));
                Assert.Equal("Disabled", Jobs.Run(device.GetBonjour));
            }
            finally
            {
                Jobs.Run(cb => device.SetUPnP(cb, true));
                Jobs.Run(cb => device.SetBonjour(cb, true));
            }
            // These checks sit outside the finally, so they run only after the try succeeds, and
            // they show that re-enabling also worked.
            Assert.Equal("Enabled", Jobs.Run(device.GetUPnP));
            Assert.Equal("Enabled", Jobs.Run(device.GetBonjour));
        }

        [Fact]
        public void MulticastSetOnAProfileReadsBack()
        {
            RemoteDevice device = Jobs.LoggedIn(_camera);
            try
            {
                Assert.Equal("Success", Jobs.Run(cb => device.SetMulticast("1", true, "5560", "8", "239.0.0.9", cb)));
                Assert.Equal("Success", Jobs.Run(cb => device.GetMulticast("1", cb)));
                // GetMulticast leaves its result in CommonObject; IsType both checks that it is a
                // MulticastInfo and casts it.
                var info = Assert.IsType<MulticastInfo>(device.CommonObject);
                Assert.True(info.Use);
                Assert.Equal("239.0.0.9", info.IP);
                Assert.Equal("5560", info.Port);
                Assert.Equal("8", info.TTL);
            }
            finally { Jobs.Run(cb => device.SetMulticast("1", false, "", "", "", cb)); }
        }

        // Set Multicast's Simulate with an odd start port: every camera gets an even port, also after the range wraps
        // to the next address.
        [Fact]
        public void MulticastPlanGivesEvenPortsAfterTheRangeWraps()
        {
            // port and ip are ref state carried from one call to the next. Starting one below
            // 5001, the expected plan moves to 5002, then 5004, and after 5004 goes to the next
            // address at 5002 again.
            int port = 5001 - 1;
            string ip = "239.0.0.1";
            var plan = new List<string>();
            for (int i = 0; i < 4; i++)
            {
                UI.Main_Button_Function.Set_Multicast.SetMulticast.Instance.GetIPPort(5001, 5004, ref port, ref ip);
                plan.Add(ip + ":" + port);
            }
            Assert.Equal(new[] { "239.0.0.1:5002", "239.0.0.1:5004", "239.0.0.2:5002", "239.0.0.2:5004" }, plan);
        }

        // Assign IP: the form asks for a nonce by discovery (mode 10), builds the request device from its row
        // (SetStaticDevice) and sends the IP-setting packet, whose password field hashes user:password:nonce.
        private static int AssignStaticIp(string ip, string password)
        {
            var manager = DeviceManagerSingleton.Instance;
            RemoteDevice device = null;
            using (var got = new ManualResetEventSlim())
            {
                var discovery = new DiscoveryProtocol();
                // Only replies with nMode 12 from the camera's MAC are taken; AddDevice fills
                // `device` through ref before the wait is released.
                discovery.OnReceiveMessage += m => { if (m is IPinstallerObject o && o.nMode == 12 && TextUtils.ConvertCharArrayToString(o.chMAC) == StandInCamera.Mac) { manager.AddDevice(o, ref device); got.Set(); } };
                discovery.Init();
                discovery.StartListening(20);
                // The nonce request goes out only after listening has started, so a quick reply
                // isn't missed.
                discovery.Send((int)IPCommandType.REQUEST_NONCE);
                Assert.True(got.Wait(5000), "no nonce");
                discovery.StopListening();
            }
            // The nonce reply must have marked the device as taking a hashed password, which the
            // setting packet below relies on.
            Assert.True(device.IsEncryptedPassword);
            device.UserName = StandInCamera.User;
            device.Password = password;
            // The protocol and the IP-install flag are set on the device before SetStaticDevice
            // copies it into a request.
            device.DeviceProtocol = DeviceProtocolType.DeviceIpcam2;
            device.IsSupportIpInstall = true;

            // The form is built but never shown; its list has the single row for the camera's MAC.
            var form = new Multi_AssignIPAddress_Form(new List<string> { StandInCamera.Mac }, null);
            try
            {
                // The private ListView is reached by reflection; row 0 is the camera's row, and
                // its subitems are looked up by name.
                var list = (ListView)typeof(Multi_AssignIPAddress_Form).GetField("listViewMultiIP", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                ListViewItem row = list.Items[0];
                row.SubItems["NewIpAddress"].Text = ip;
                row.SubItems["NewSubnet"].Text = "255.0.0.0";
                row.SubItems["NewGateway"].Text = "127.0.0.1";
                // The private SetStaticDevice turns the row's new address, subnet and gateway plus
                // the device's login into the request device.
                var request = (RemoteDevice)typeof(Multi_AssignIPAddress_Form).GetMethod("SetStaticDevice", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { device });

                var setting = new IPSettingProtocol();
                int mode = -1;
                using (var acked = new ManualResetEventSlim())
                {
                    // The handler is attached before Init and the send, and it records the nMode
                    // of the reply from the camera's MAC.
                    setting.OnReceiveMessage += m => { var o = (IPinstallerObject)m; if (TextUtils.ConvertCharArrayToString(o.chMAC) == StandInCamera.Mac) { mode = o.nMode; acked.Set(); } };
                    setting.Init();
                    setting.StartListening();
                    setting.SendIPSettingRequest(request);
                    Assert.True(acked.Wait(5000), "no answer to the IP setting");
                }
                setting.StopListening();
                return mode;
            }
            finally
            {
                // what closing the form stops: its queue timer and its listeners
                ((System.Windows.Forms.Timer)typeof(Multi_AssignIPAddress_Form).GetField("queueTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Stop();
                // The closing handler is called directly with null sender and args, since the form
                // is never shown or closed.
                typeof(Multi_AssignIPAddress_Form).GetMethod("Multi_AssignIPAddress_Form_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                form.Dispose();
            }
        }

        [Fact]
        public void AssignIpSetsTheNewAddressAtTheDeviceAndKeepsItsHttpPort()
        {
            try
            {
                // The reply mode must be ACK_SETIP_STATIC, and the camera's interface view must
                // then list the new IPv4 address.
                Assert.Equal((int)IPCommandType.ACK_SETIP_STATIC, AssignStaticIp("127.0.0.5", StandInCamera.Password));
                string view = Jobs.View("/stw-cgi/network.cgi?msubmenu=interface&action=view");
                Assert.Contains("IPv4Address=127.0.0.5", view);
            }
            finally { AssignStaticIp("127.0.0.1", StandInCamera.Password); }
            // After both assignments the HTTP port must still be StandInCamera.HttpPort.
            Assert.Contains("HTTPPort=" + StandInCamera.HttpPort, Jobs.View("/stw-cgi/network.cgi?msubmenu=portconf&action=view"));
            // HTTPS and RTSP are also set back to 18443 and 14520.
            RestorePorts();
        }

        // IP & Port (IP_Port_Form_Extend): a new RTSP port is read back, through portconf and the rtsp view that follows it
        [Fact]
        public void RtspPortSetReadsBack()
        {
            RemoteDevice device = _camera.Sunapi();
            Assert.Equal("Success", Jobs.Run(device.GetPorts));
            // The RTSP port as read is saved so the finally block can restore it.
            int before = device.Network.Rtsp;
            try
            {
                // HTTP and HTTPS are passed as just read, so only RTSP differs.
                Assert.Equal("Success", Jobs.Run(cb => device.SetPorts(device.Network.Http, device.Network.Https, 15540, cb)));
                Assert.Equal("Success", Jobs.Run(device.GetPorts));
                Assert.Equal(15540, device.Network.Rtsp);
            }
            finally { Jobs.Run(cb => device.SetPorts(device.Network.Http, device.Network.Https, before, cb)); }
        }

        [Fact]
        public void AssignIpWithAWrongPasswordIsRefusedAndChangesNothing()
        {
            // The reply mode must be 4 rather than ACK_SETIP_STATIC.
            Assert.Equal(4, AssignStaticIp("127.0.0.6", "wrong-password"));
            Assert.Contains("IPv4Address=127.0.0.1", Jobs.View("/stw-cgi/network.cgi?msubmenu=interface&action=view"));
        }
    }
}
