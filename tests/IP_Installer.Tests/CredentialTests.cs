/*
 * Exercises password handling. Uninitialised cameras get their first password through
 * DeviceLoginForm by MAC or through the pw init CGI by address. The shared camera's password is
 * changed, a recorder refuses an admin password, and the tests check the login status after a
 * refused password and after no answer. NewCameras is a class fixture that starts a second process
 * serving two uninitialised cameras and stops it once the class is done. Each first-password test
 * takes its own camera, 0 or 1, because a camera that already has a password refuses another, and
 * the change test puts the shared password back in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.UI.Main_Button_Function.Save_Password;
using Xunit;

namespace IP_Installer.Tests
{
    // Two more stand-in cameras that still wait for their first password (MACs ...:41 and ...:42, HTTP 18180 and 18181).
    public sealed class NewCameras : IDisposable
    {
        public const int HttpPort = 18180;
        /// <summary>
        /// The last octet has two digits only for n from 0 to 8: n = 0 gives 00:09:18:A0:00:41, and
        /// n = 1 gives 00:09:18:A0:00:42.
        /// </summary>
        public static string Mac(int n) { return "00:09:18:A0:00:4" + (1 + n); }
        private readonly Process _process;
        private readonly string _file = Path.Combine(Path.GetTempPath(), "new-cameras.ini");

        public NewCameras()
        {
            // The shared camera's device.ini with the MAC, the initialized flag and all three
            // ports replaced, so the new cameras differ from it and start without a password.
            File.WriteAllText(_file, File.ReadAllText(Path.Combine(StandInCamera.Dir, "device.ini")).Replace("MAC=00:09:18:A0:00:01", "MAC=" + Mac(0))
                .Replace("Initialized=True", "Initialized=False").Replace("HttpPort=18080", "HttpPort=" + HttpPort).Replace("HttpsPort=18443", "HttpsPort=18543").Replace("DevicePort=14520", "DevicePort=14620"));
            // Camera(n) uses HttpPort + n, so the second of the two cameras answers on 18181, the
            // port passed here.
            _process = StandInCamera.Start("--count 2 \"" + _file + "\"", HttpPort + 1);
        }

        // Camera n as the device list holds it after a search (known MAC, no password yet).
        public RemoteDevice Camera(int n)
        {
            if (UI.Program.GUserInfo == null) UI.Program.GUserInfo = new DeviceConfig();
            RemoteDevice device = null;
            DeviceManagerSingleton.Instance.AddDevice("CAM-9000", "Camera", Mac(n), ref device);
            device.Network.IPAddress = "127.0.0.1";
            device.Network.Http = HttpPort + n;
            device.Network.MacAddress = Mac(n);
            device.UserName = StandInCamera.User;
            device.SupportSunapi = true;
            return device;
        }

        public void Dispose()
        {
            StandInCamera.Stop(_process);
            File.Delete(_file);
        }
    }

    [Collection("camera")]
    public class CredentialTests : IClassFixture<NewCameras>
    {
        private const string NewPassword = "Fresh5678!";
        private readonly StandInCamera _camera;
        private readonly NewCameras _new;
        public CredentialTests(StandInCamera camera, NewCameras fresh) { _camera = camera; _new = fresh; }

        /// <summary>
        /// Reads a private instance field by name; for a wrong name GetField returns null and the
        /// call throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name) { return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form); }

        // DeviceLoginForm in initial-password mode, MAC based: its timer walks the row through Request RSA, Get RSA Key
        // and Set PW to the device's answer.
        private static string InitialPasswordByMac(int n)
        {
            using (var form = new DeviceLoginForm(new List<string> { NewCameras.Mac(n) }, true, null))
            {
                Field<TextBox>(form, "textBox_InitPW").Text = Field<TextBox>(form, "textBox_InitPW_Confirm").Text = NewPassword;
                typeof(DeviceLoginForm).GetMethod("ButtonApplyClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                ListViewItem row = Field<ListView>(form, "listViewLoginDevice2").Items[0];
                // Polls the status column for up to 25 seconds. DoEvents pumps messages, which is
                // what lets the form's Windows Forms timer tick. After a timeout the status text
                // is returned as it stands.
                for (var until = DateTime.Now.AddSeconds(25); DateTime.Now < until && row.SubItems[5].Text != "Success" && row.SubItems[5].Text != "Failed"; Thread.Sleep(50))
                    Application.DoEvents();
                // closing the form leaves its timer running (it stops by itself only when no row is left checked)
                Field<System.Windows.Forms.Timer>(form, "getRSAKey").Stop();
                // The private closing handler is invoked directly with null arguments, because the
                // form is never shown.
                typeof(DeviceLoginForm).GetMethod("DeviceLoginForm_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                return row.SubItems[5].Text;
            }
        }

        [Fact]
        public void InitialPasswordByMacGoesOutEncryptedWithTheDevicesKeyAndTheDeviceTakesIt()
        {
            RemoteDevice device = _new.Camera(0);
            Assert.Equal("Success", InitialPasswordByMac(0));
            device.Password = NewPassword;
            Assert.Equal("Success", Jobs.Run(device.LoginAsync));
            // a device that has its password refuses another first password
            Assert.Equal("Failed", InitialPasswordByMac(0));
        }

        [Fact]
        public void InitialPasswordByIpIsSetThroughPwInitCgi()
        {
            RemoteDevice device = _new.Camera(1);
            // Before the password is set, the device reports that it has none.
            Assert.Equal("Success", Jobs.Run(device.GetinitCgiStatus));
            Assert.True(device.IsNoPassword);
            // as DeviceLoginForm.UpdateRSAKey leaves the key: its body only
            device.PasswordRsaKey = device.PasswordRsaKey.Replace("-----BEGIN PUBLIC KEY-----", "").Replace("-----END PUBLIC KEY-----", "").Replace("\n", "").Replace(" ", "");
            Assert.Equal("Success", Jobs.Run(cb => device.SetinitCgiPW(NewPassword, cb)));
            Assert.Equal("Success", Jobs.Run(device.GetinitCgiStatus));
            Assert.False(device.IsNoPassword);
            device.Password = NewPassword;
            Assert.Equal("Success", Jobs.Run(device.LoginAsync));
        }

        // DeviceLoginForm with "Change Password": the device's RSA key, then the new password encrypted with it.
        private static string ChangePassword(RemoteDevice device, string to)
        {
            Assert.Equal("Success", Jobs.Run(device.GetPWRsaKey));
            // Strips the PublicKey= prefix, the PEM markers, newlines and spaces, leaving only the
            // key's body text.
            device.PasswordRsaKey = device.PasswordRsaKey.Replace("PublicKey=", "").Replace("-----BEGIN PUBLIC KEY-----", "").Replace("-----END PUBLIC KEY-----", "").Replace("\n", "").Replace(" ", "");
            // UserName is empty here; the DVR test below passes a name and still sees id=admin in
            // the request.
            return Jobs.Run(cb => device.ChangePassword(new UserInfo { NewPassword = to, UserName = "" }, cb));
        }

        [Fact]
        public void ChangedPasswordIsTheOneTheDeviceThenAccepts()
        {
            RemoteDevice device = Jobs.LoggedIn(_camera);
            try
            {
                Assert.Equal("Success", ChangePassword(device, NewPassword));
                Assert.Equal("LoginFail", Jobs.Run(device.LoginAsync));
                device.Password = NewPassword;
                Assert.Equal("Success", Jobs.Run(device.LoginAsync));
            }
            finally
            {
                // The finally block assumes the change went through and logs in with the new
                // password, so even an earlier failure ends with an attempt to restore the
                // original.
                device.Password = NewPassword;
                ChangePassword(device, StandInCamera.Password);
            }
            Assert.Equal("Success", Jobs.Run(_camera.Camera().LoginAsync));
        }

        [Fact]
        public void DvrAdminPasswordTheRecorderRefusesIsAFailure()
        {
            using (var dvr = new ScriptedDevice(c => ScriptedDevice.Reply(c, c.Request.RawUrl.Contains("msubmenu=admin") ? "NG" : "OK")))
            {
                RemoteDevice device = dvr.Device("DVR");
                Assert.Equal("Fail", Jobs.Run(cb => device.ChangePassword(new UserInfo { NewPassword = NewPassword, UserName = "user1" }, cb)));
                // Exactly one request is made: an admin modify with id=admin whatever UserName was
                // given, and the password URL-encoded, so the ! of Fresh5678! becomes %21.
                Assert.Equal(new[] { "GET /cgi-bin/sdk/basic_sdk.cgi?msubmenu=admin&action=modify&id=admin&pass=Fresh5678%21&cpass=Fresh5678%21" }, dvr.Asked);
            }
        }

        [Fact]
        public void RefreshMarksARefusedPasswordAndASilentDevice()
        {
            RemoteDevice refused = _camera.Camera();
            refused.Password = "not-the-password";
            Assert.Equal("LoginFail", Jobs.Run(refused.LoginAsync));
            Assert.Equal(DeviceLoginStatus.LoginFail, refused.LoginStatus);

            RemoteDevice silent = _camera.Camera();
            // The test expects no device to answer on this port, which gives NotConnect and
            // ConnectFail rather than LoginFail.
            silent.Network.Http = 18999;
            Assert.Equal("NotConnect", Jobs.Run(silent.LoginAsync));
            Assert.Equal(DeviceLoginStatus.ConnectFail, silent.LoginStatus);
        }
    }
}
