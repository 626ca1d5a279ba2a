using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using IP_Installer.Common;
using IP_Installer.Common.Attribute;
using IP_Installer.Device;
using IP_Installer.Device.IDeviceFunction;
using Xunit;

namespace IP_Installer.Tests
{
    // Shared by the setup-job tests: a one-channel camera as the program holds it after search, login and attributes;
    // a device call made the way the forms make it (start it, then wait for its callback); a setting read at the stand-in.
    static class DeviceCall
    {
        public static RemoteDevice Sunapi(this StandInCamera camera)
        {
            RemoteDevice d = camera.Camera();
            d.SupportSunapi = true;
            d.Attributes.System.Limit.MaxChannel = 1;
            d.MakeNewObject();
            d.Attributes.Image.Support[0] = new AttributesImageGroup.ImageSupport();
            return d;
        }

        // result message and data of the first callback
        public static Tuple<string, object> Run(Func<DelegateCallback3RemoteDeviceAndStringAndObject, FunctionErrorCode> start)
        {
            var done = new ManualResetEventSlim();
            Tuple<string, object> got = null;
            Assert.Equal(FunctionErrorCode.Success, start((d, s, o) => { lock (done) if (got == null) { got = Tuple.Create(s, o); done.Set(); } }));
            Assert.True(done.Wait(30000), "no callback");
            return got;
        }

        public static string Ok(Func<DelegateCallback3RemoteDeviceAndStringAndObject, FunctionErrorCode> start)
        {
            string result = Run(start).Item1;
            Assert.Equal("Success", result);
            return result;
        }

        // the device's public key as the forms keep it after GetPWRsaKey: the base64 body alone
        public static void RsaKey(RemoteDevice d)
        {
            Ok(cb => d.GetPWRsaKey(cb));
            foreach (string s in new[] { "PublicKey=", "-----BEGIN RSA PUBLIC KEY-----", "-----END RSA PUBLIC KEY-----", "-----BEGIN PUBLIC KEY-----", "-----END PUBLIC KEY-----", "\n", " " })
                d.PasswordRsaKey = d.PasswordRsaKey.Replace(s, "");
        }

        public static string View(RemoteDevice d, string query)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + d.Network.Http + query);
            request.Credentials = new NetworkCredential(StandInCamera.User, StandInCamera.Password);
            using (var r = request.GetResponse())
                return new StreamReader(r.GetResponseStream()).ReadToEnd();
        }

        // the value of key (e.g. "Channel.0.Mode") in a view of cgi/submenu, or null
        public static string Value(RemoteDevice d, string cgi, string submenu, string key)
        {
            return View(d, "/stw-cgi/" + cgi + "?msubmenu=" + submenu + "&action=view").Split('\n').Select(l => l.TrimEnd('\r'))
                .Where(l => l.StartsWith(key + "=")).Select(l => l.Substring(key.Length + 1)).FirstOrDefault();
        }
    }
}
