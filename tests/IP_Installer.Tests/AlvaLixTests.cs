/*
 * Checks the AlvaLix device code against a local HttpListener and against a project file written
 * on the spot. The two request tests each accept exactly one HTTP call, record its raw URL and
 * answer it. The third test writes an encrypted project XML, loads it with
 * FensafenConfig.LoadDevices and then looks up the loaded camera in DeviceManagerSingleton by its
 * MAC.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using AlvaLix.Common;
using IP_Installer.Common;
using Xunit;

namespace IP_Installer.Tests
{
    public class AlvaLixTests
    {
        [Fact]
        public void ProfileRequestFillsTheChannelFromTheJsonReply()
        {
            // Environment.TickCount can be negative, so the remainder runs from -999 to 999 and
            // the port from 18001 to 19999; a count of 123456 gives port 19456.
            int port = 19000 + Environment.TickCount % 1000;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                string asked = null;
                // BeginGetContext serves a single request; its callback runs on a pool thread and
                // sets asked before closing the response, so asked is filled by the time the
                // device reports back.
                listener.BeginGetContext(r =>
                {
                    HttpListenerContext context = listener.EndGetContext(r);
                    asked = context.Request.RawUrl;
                    byte[] body = Encoding.UTF8.GetBytes("{\"VideoProfiles\":[{\"Channel\":0,\"Profiles\":[{\"Profile\":2,\"Name\":\"H.264\",\"EncodingType\":\"H264\",\"Resolution\":\"1920x1080\",\"FrameRate\":30,\"Bitrate\":4096}]}]}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }, null);

                FensafenDevice device = FensafenDevice.DeviceFactory();
                device.Network.IPAddress = "127.0.0.1";
                device.Network.Http = port;
                device.InitChannel();
                string result = null;
                object data = null;
                var done = new ManualResetEventSlim();
                device.GetProfile((d, s, o) => { result = s; data = o; done.Set(); }, 0);

                Assert.True(done.Wait(10000));
                Assert.Equal("OK", result);
                Assert.Equal(0, data);
                Assert.Equal("/stw-cgi/media.cgi?msubmenu=videoprofile&action=view&Channel=0", asked);
                // Profiles is indexed by the profile number in the reply, 2, not by its position
                // in the list.
                FensafenDevice.ProfileObject profile = device.Channel[0].Profiles[2];
                Assert.Equal("1920x1080", profile.Resolution);
                Assert.Equal(4096, profile.Bitrate);
            }
        }

        [Fact]
        public void ExcludeAreasRequestCarriesChannelRuleAndIndex()
        {
            // For the same tick count this differs from the first test's port by 500 modulo 1000:
            // a count ending in 123 gives 19123 there and 19623 here.
            int port = 19000 + (Environment.TickCount + 500) % 1000;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                string asked = null;
                var got = new ManualResetEventSlim();
                listener.BeginGetContext(r =>
                {
                    HttpListenerContext context = listener.EndGetContext(r);
                    asked = context.Request.RawUrl;
                    context.Response.Close();
                    got.Set();
                }, null);

                FensafenDevice device = FensafenDevice.DeviceFactory();
                device.Network.IPAddress = "127.0.0.1";
                device.Network.Http = port;
                // The array entries become channel, countingruleindex and index in that order, so
                // {0, 1, 2} gives the query checked below; the callback is empty, so the test
                // waits on got instead.
                Assert.Equal(EnumList.FuncResult.Success, device.ConfigurationObjectcountingCountingRulesExcludeareas((d, s, o) => { }, new[] { 0, 1, 2 }));

                Assert.True(got.Wait(10000));
                Assert.Equal("/opensdk/WiseAI/configuration/objectcounting/countingrules/excludeareas?channel=0&countingruleindex=1&index=2", asked);
            }
        }

        [Fact]
        public void ProjectFileGivesTheCamerasIPInstallerHandsOver()
        {
            // Written the way IP_Installer writes it (ProjectConfig.WriteData, AlvaLix menu item).
            string path = Path.GetTempFileName();
            // Every element name and value is encrypted with this project key, and LoadDevices
            // must be given the same text to read them.
            var project = new Encription("project pw");
            var writer = new XmlTextWriter(path, null);
            writer.WriteStartElement("All2");
            writer.WriteStartElement(project.EncryptXml("WDSetting"));
            // The camera password is encrypted with its own key, then encrypted again with the
            // rest of the Device value under the project key.
            string password = new Encription("ENCRYPTION_KEY_PLACEHOLDER").EncryptXml("Cam1234!");
            writer.WriteElementString(project.EncryptXml("Device"), project.EncryptXml("127.0.0.1," + password + ",18080,18443,554,False,00:09:18:A0:00:77"));
            writer.WriteElementString(project.EncryptXml("Language"), project.EncryptXml("Korean"));
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();

            // A wrong project password loads 0 devices and the right one loads 1, so the return
            // value is the count of devices loaded.
            Assert.Equal(0, FensafenConfig.LoadDevices(path, "wrong pw"));
            Assert.Equal(1, FensafenConfig.LoadDevices(path, "project pw"));
            File.Delete(path);

            Assert.Equal(EnumList.FuncResult.Success, DeviceManagerSingleton.Instance.GetDevice("00:09:18:A0:00:77", out FensafenDevice device));
            Assert.Equal("Cam1234!", device.Password);
            Assert.Equal(18080, device.Network.Http);
            Assert.False(device.Network.IsHttps);
            Assert.Equal("Korean", FensafenConfig.Language);
        }
    }
}
