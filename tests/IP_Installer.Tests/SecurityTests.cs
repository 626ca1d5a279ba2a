using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using IP_Installer.Common;
using IP_Installer.Common.Value;
using IP_Installer.Device;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting;
using Xunit;

namespace IP_Installer.Tests
{
    // A device on loopback whose answers the test gives: `answer` sets the reply to each request but the digest
    // probe (HEAD, answered 200); Asked lists those requests as "METHOD path".
    internal sealed class ScriptedDevice : IDisposable
    {
        public readonly int Port = 17000 + Environment.TickCount % 500;
        public readonly List<string> Asked = new List<string>();
        private readonly HttpListener _listener = new HttpListener();

        public ScriptedDevice(Action<HttpListenerContext> answer)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            _listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext c = _listener.GetContext();
                        new StreamReader(c.Request.InputStream).ReadToEnd();
                        if (c.Request.HttpMethod != "HEAD")
                        {
                            lock (Asked) Asked.Add(c.Request.HttpMethod + " " + c.Request.RawUrl);
                            answer(c);
                        }
                        c.Response.Close();
                    }
                }
                catch (Exception) { } // stopped
            }) { IsBackground = true }.Start();
        }

        public static void Reply(HttpListenerContext c, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            c.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        // The first request of each path is sent on to the same address, as a device does from another port or scheme.
        public static bool Moved(HttpListenerContext c, ISet<string> seen)
        {
            if (!seen.Add(c.Request.RawUrl)) return false;
            c.Response.StatusCode = 302;
            c.Response.RedirectLocation = "http://127.0.0.1:" + c.Request.Url.Port + c.Request.RawUrl;
            return true;
        }

        public RemoteDevice Device(string type)
        {
            RemoteDevice device = StandInCamera.Listed(type, Port, "00:09:18:A0:00:99");
            device.SupportSunapi = true;
            return device;
        }

        public void Dispose() { _listener.Stop(); }
    }

    // HTTPS (SSLSetupForm): security.cgi ssl policy, then tlsversion over HTTPS on the device's HTTPS port.
    [Collection("camera")]
    public class HttpsTests
    {
        private readonly StandInCamera _camera;
        public HttpsTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void PolicyAndCipherModeAreSetAndReadBack()
        {
            RemoteDevice device = _camera.Sunapi();
            device.Network.Https = 18443;
            try
            {
                DeviceCall.Ok(cb => device.SetSslPolicy("HTTPSProprietary", "", "", cb));
                Assert.True(device.Network.IsHttps);
                device.Network.IsHttps = false;
                DeviceCall.Ok(cb => device.GetHttpInfo(cb));
                Assert.Equal("HTTPSProprietary", device.Security.SSL.Policy);
                Assert.True(device.Network.IsHttp == false && device.Network.IsHttps == true);

                DeviceCall.Ok(cb => device.GetTlsVersion(cb));
                DeviceCall.Ok(cb => device.SetTlsVersion(new TlsData { CipherMode = "Compatible", TLSVersion = { new TlsVersion("TLSv1_1") { Enable = true } } }, cb));
                DeviceCall.Ok(cb => device.GetTlsVersion(cb));
                Assert.Equal("Compatible", device.Network.TLS.CipherMode);
                Assert.True(device.Network.TLS.getTlsVerseion("TLSv1_1").Enable);
            }
            finally { DeviceCall.Run(cb => device.SetSslPolicy("HTTP", "", "", cb)); }
        }
    }

    // 802.1x (_802_1xForm): security.cgi 802Dot1x in plain text and with the EAPOL password encrypted.
    [Collection("camera")]
    public class Dot1xTests
    {
        private readonly StandInCamera _camera;
        public Dot1xTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void EnableWithCertificatesReadsBack()
        {
            RemoteDevice device = _camera.Sunapi();
            DeviceCall.Ok(cb => device.Set802Dot1x(new Data802Dot1x { Enable = true, EAPOLVersion = "2", EAPOLId = "cam9000", EAPOLPassword = "eap&Pass+1" }, "", "ProjectCA", "DMClient", false, cb));
            Assert.Equal("eap&Pass+1", DeviceCall.Value(device, "security.cgi", "802Dot1x", "EAPOLPassword"));
            Assert.Equal("cam9000", DeviceCall.Value(device, "security.cgi", "802Dot1x", "EAPOLId"));
            Assert.Equal("ProjectCA", DeviceCall.Value(device, "security.cgi", "802Dot1x", "CACertificateInUse"));
            DeviceCall.Ok(cb => device.Get802Dot1x(cb));
            Assert.True(device.Security.Data802Dot1x.Enable);

            DeviceCall.Ok(cb => device.Set802Dot1x(new Data802Dot1x { Enable = false }, "", "", "", false, cb));
            DeviceCall.Ok(cb => device.Get802Dot1x(cb));
            Assert.False(device.Security.Data802Dot1x.Enable);
        }

        [Fact]
        public void InterfaceNamesReadFromTheAttributesAndARefusalIsAFailure()
        {
            string reply = "<attributes><parameter name=\"InterfaceName\"><dataType><enum><entry value=\"eth0\"/><entry value=\"eth1\"/></enum></dataType></parameter></attributes>";
            using (var camera = new ScriptedDevice(c => ScriptedDevice.Reply(c, reply)))
            {
                RemoteDevice device = camera.Device("Camera");
                DeviceCall.Ok(cb => device.GetAttributes802Dot1x(cb));
                Assert.Equal("eth0,eth1", device.Interfacename);
                Assert.True(device.InterfacenameMulti);

                reply = "NG";
                Assert.Equal("Fail", DeviceCall.Run(cb => device.GetAttributes802Dot1x(cb)).Item1);
            }
        }

        [Fact]
        public void ViewWithAChannelScopedEnableLineIsRead()
        {
            using (var camera = new ScriptedDevice(c => ScriptedDevice.Reply(c, "Channel.0.Enable=True\r\nEAPOLId=cam9000\r\n")))
            {
                RemoteDevice device = camera.Device("Camera");
                DeviceCall.Ok(cb => device.Get802Dot1x(cb));
                Assert.True(device.Security.Data802Dot1x.Enable);
                Assert.Equal("cam9000", device.Security.Data802Dot1x.EAPOLId);
            }
        }
    }

    // Certificates (CertificateManagementForm): a client certificate issued by the project CA and installed for HTTPS.
    [Collection("camera")]
    public class CertificateTests
    {
        private readonly StandInCamera _camera;
        public CertificateTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void ClientCertificateIssuedByTheProjectCaIsInstalled()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ipi-cert-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var previous = UI.Program.DMProject;
            try
            {
                UI.Program.DMProject = new ProjectConfig();
                UI.Program.DMProject.DataCertificate.CaCertPath = Path.Combine(folder, "ca.pfx");
                // the project CA, made as a user makes one (a PKCS#12 file with its key)
                string ca = Path.Combine(folder, "ca");
                OpenSsl("req -x509 -newkey rsa:2048 -nodes -keyout " + ca + ".key -out " + ca + ".crt -days 365 -subj \"/CN=Test Project CA\"");
                OpenSsl("pkcs12 -export -in " + ca + ".crt -inkey " + ca + ".key -out " + ca + ".pfx -passout pass:ca-pw -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
                Assert.Equal("Test Project CA", SSLcertificateWrapper.Instance.GetIssuerCN(UI.Program.DMProject.DataCertificate.CaCertPath, "ca-pw"));
                Assert.False(SSLcertificateWrapper.Instance.GenerateClientCert("", "Another CA", "ca-pw", 0, "cam9000", "127.0.0.1", folder, 30));
                Assert.True(SSLcertificateWrapper.Instance.GenerateClientCert("", "Test Project CA", "ca-pw", 0, "cam9000", "127.0.0.1", folder, 30));
                string crt = Path.Combine(folder, "127.0.0.1.crt"), key = Path.Combine(folder, "127.0.0.1.key");
                using (var client = new X509Certificate2(crt))
                {
                    Assert.Equal("CN=Test Project CA", client.Issuer);
                    Assert.Equal("CN=cam9000", client.Subject);
                    Assert.InRange((client.NotAfter.ToUniversalTime() - DateTime.UtcNow).TotalDays, 29, 31);
                }

                RemoteDevice device = _camera.Sunapi();
                DeviceCall.Ok(cb => device.InstallCertificateSsl("DMClientCertificate", crt, key, "", cb));
                Assert.Contains("msubmenu=ssl&action=install", DeviceCall.View(device, "/stw-cgi/system.cgi?msubmenu=systemlog&action=view"));
            }
            finally { UI.Program.DMProject = previous; Directory.Delete(folder, true); }
        }

        [Fact]
        public void CaCertificateSentAgainAfterARedirectGoesToTheCaStore()
        {
            string ca = Path.GetTempFileName();
            File.WriteAllText(ca, "-----BEGIN CERTIFICATE-----\nMIIBProjectCA\n-----END CERTIFICATE-----\n");
            var seen = new HashSet<string>();
            using (var camera = new ScriptedDevice(c => { if (!ScriptedDevice.Moved(c, seen)) ScriptedDevice.Reply(c, "OK"); }))
            {
                RemoteDevice device = camera.Device("Camera");
                Assert.Equal("Success", DeviceCall.Run(cb => device.InstallCACertificate("ProjectCA", ca, "", cb)).Item1);
                string install = "POST /stw-cgi/security.cgi?msubmenu=cacertificate&action=install";
                Assert.Equal(new[] { install, install }, camera.Asked);
            }
            File.Delete(ca);
        }

        [Fact]
        public void SslCertificateSentAgainAfterARedirectReachesTheDevice()
        {
            string crt = Path.GetTempFileName(), key = Path.GetTempFileName();
            File.WriteAllText(crt, "-----BEGIN CERTIFICATE-----\nMIIBClient\n-----END CERTIFICATE-----\n");
            File.WriteAllText(key, "-----BEGIN PRIVATE KEY-----\nMIIBKey\n-----END PRIVATE KEY-----\n");
            var seen = new HashSet<string>();
            using (var camera = new ScriptedDevice(c => { if (!ScriptedDevice.Moved(c, seen)) ScriptedDevice.Reply(c, "OK"); }))
            {
                RemoteDevice device = camera.Device("Camera");
                Assert.Equal("Success", DeviceCall.Run(cb => device.InstallCertificateSsl("DMClientCertificate", crt, key, "", cb)).Item1);
                string install = "POST /stw-cgi/security.cgi?msubmenu=ssl&action=install";
                Assert.Equal(new[] { install, install }, camera.Asked);
            }
            File.Delete(crt);
            File.Delete(key);
        }

        internal static void OpenSsl(string arguments)
        {
            using (var p = Process.Start(new ProcessStartInfo("openssl", arguments) { UseShellExecute = false, RedirectStandardError = true }))
            {
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }
    }

    // SNMP (SunapiSnmpSetting): network.cgi snmp, the v3 password sent RSA-encrypted when the device asks for it.
    [Collection("camera")]
    public class SnmpTests
    {
        private readonly StandInCamera _camera;
        public SnmpTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void CommunitiesV3PasswordAndTrapReachTheDevice()
        {
            RemoteDevice device = _camera.Sunapi();
            DeviceCall.Ok(cb => device.SetSnmp(new SnmpData { Version1 = false, Version2 = true, ReadCommunity = "ro-9000", WriteCommunity = "rw-9000", Version3 = true, UserPassword = "Snmp3-Pass" }, cb));
            Assert.Equal("ro-9000", DeviceCall.Value(device, "network.cgi", "snmp", "ReadCommunity"));
            Assert.Equal("Snmp3-Pass", DeviceCall.Value(device, "network.cgi", "snmp", "UserPassword"));
            DeviceCall.Ok(cb => device.SetSnmpTrap(new SnmpTrapData { VersionTrap = true, IPAddress = "127.0.0.7", Community = "trap-9000" }, cb));
            Assert.Equal("127.0.0.7", DeviceCall.Value(device, "network.cgi", "snmptrap", "Trap.0.Address"));
            DeviceCall.Run(cb => device.GetSnmp(cb));
            Assert.True(device.Network.SnmpData.Version2);
            Assert.Equal("rw-9000", device.Network.SnmpData.WriteCommunity);
        }

        [Fact]
        public void AV3PasswordAndCommunityWithAnAmpersandReachTheDeviceWhole()
        {
            RemoteDevice device = _camera.Sunapi();
            DeviceCall.Ok(cb => device.SetSnmp(new SnmpData { Version2 = true, ReadCommunity = "ro&9000", WriteCommunity = "rw-9000", Version3 = true, UserPassword = "Snmp3&Pass" }, cb));
            Assert.Equal("Snmp3&Pass", DeviceCall.Value(device, "network.cgi", "snmp", "UserPassword"));
            Assert.Equal("ro&9000", DeviceCall.Value(device, "network.cgi", "snmp", "ReadCommunity"));
        }
    }

    // Users (UserForm): the rights the camera's attributes list, security.cgi users add / update / remove, the password RSA-encrypted.
    [Collection("camera")]
    public class UserTests
    {
        private readonly StandInCamera _camera;
        public UserTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void UserIsAddedUpdatedAndRemoved()
        {
            RemoteDevice device = _camera.Sunapi();
            DeviceCall.Run(cb => device.GetAllAttributes(cb)); // the rights the user screen shows as columns
            Assert.True(device.SecurityAttributes.Users.IsPTZAccess && device.SecurityAttributes.Users.IsVideoProfileAccess);
            DeviceCall.RsaKey(device);
            device.SecurityAttributes.Users.IsPasswordEncrypted = true;
            DeviceCall.Ok(cb => device.SetUsers(device, new UsersData { Method = "add", Index = 5, UserID = "operator5", Password = "Op3rator-5", Enable = true, VideoProfileAccess = true, PTZAccess = true }, cb));
            device.SecurityAttributes.Users.IsPasswordEncrypted = false; // then the password goes in the address: a '#' must not cut it
            DeviceCall.Ok(cb => device.SetUsers(device, new UsersData { Method = "update", Index = 5, UserID = "operator5", Password = "Op#rator-6", PTZAccess = false }, cb));
            DeviceCall.Run(cb => device.GetUsers(cb));
            UsersData user = device.Security.Users.Find(u => u.UserID == "operator5");
            Assert.True(user.VideoProfileAccess);
            Assert.False(user.PTZAccess);

            DeviceCall.Ok(cb => device.SetUsers(device, new UsersData { Method = "remove", Index = 5 }, cb));
            DeviceCall.Run(cb => device.GetUsers(cb));
            Assert.DoesNotContain(device.Security.Users, u => u.UserID == "operator5");
        }
    }

    // User access list (UserAccessListForm): system.cgi profileaccessinfo, one entry per connected client.
    [Collection("camera")]
    public class UserAccessListTests
    {
        private readonly StandInCamera _camera;
        public UserAccessListTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void ConnectedClientsAreListed()
        {
            RemoteDevice device = _camera.Sunapi();
            // a client watching profile 2, as the device reports it
            DeviceCall.View(device, "/stw-cgi/system.cgi?msubmenu=profileaccessinfo&action=set&Channel=0&Profile=2&User.1.ClientIPAddress=127.0.0.9"
                + "&User.1.ClientBitrate=4096&User.1.ProfileNameList=H.264&User.1.ClientNetworkConnectionStatus=Connected");
            DeviceCall.Ok(cb => device.GetProfileAccess2(cb));
            UserAccessInfo info = Assert.Single(device.UserAccessInfo);
            Assert.Equal("127.0.0.9", info.Ipaddress);
            Assert.Equal("H.264", info.ProfileName);
            Assert.Equal("Connected", info.ConnectionStatus);
        }
    }
}
