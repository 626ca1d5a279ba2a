// Stands in for a network video recorder: its configuration backup is the recorder XML of its data file
// ([nvrconfig.xml]) encrypted as the recorder-configuration converter does (stubs/DllConfigConverter, key
// [device] ConfigKey); a restore stores the XML it decrypts; bypass.cgi passes the request after BypassURI= on
// to the camera of that channel behind the recorder (cameras made from the data files that [recorder] names).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DeviceStandIn
{
    static partial class HttpServer
    {
        public const string RecorderXml = "nvrconfig.xml";
        static readonly Dictionary<Device, Dictionary<int, Device>> Behind = new Dictionary<Device, Dictionary<int, Device>>();

        // "Channel.N=camera.ini" lines: the camera of channel N (MAC and ports + 16 + N); made before the stand-in
        // serves, so they answer only through the recorder
        public static void ConnectCameras(Device d)
        {
            List<string> lines;
            if (!d.Store.TryGetValue("recorder", out lines)) return;
            Behind[d] = lines.Select(l => Regex.Match(l, "^Channel\\.(\\d+)=(.+)$")).Where(m => m.Success).ToDictionary(
                m => int.Parse(m.Groups[1].Value), m => new Device(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(d.File)), m.Groups[2].Value), 16 + int.Parse(m.Groups[1].Value), d.Ip));
        }

        // each byte XORed with the key byte at its position (cycled) and with the low byte of 31 times its position
        static byte[] ConvertConfig(string key, byte[] data)
        {
            var k = Encoding.Default.GetBytes(key);
            return data.Select((b, i) => (byte)(b ^ (k.Length > 0 ? k[i % k.Length] : 0) ^ (byte)(i * 31))).ToArray();
        }

        static byte[] RecorderBackup(Device d)
        {
            return ConvertConfig(d.Get("device", "ConfigKey"), Encoding.UTF8.GetBytes(string.Join("\r\n", d.Store[RecorderXml]) + "\r\n"));
        }

        // the upload is the encrypted file in base64; what does not decrypt to an XML document is refused
        static byte[] RecorderRestore(Device d, byte[] body)
        {
            string xml;
            try
            {
                xml = Encoding.UTF8.GetString(ConvertConfig(d.Get("device", "ConfigKey"), Convert.FromBase64String(Encoding.ASCII.GetString(body).Trim())));
                System.Xml.Linq.XDocument.Parse(xml);
            }
            catch (Exception e) { Program.Log("recorder {0}: restore refused: {1}", d.Mac, e.Message); return Text("NG\r\n"); }
            d.Store[RecorderXml] = xml.Replace("\r", "").Split('\n').Where(l => l.Trim() != "").ToList();
            return Text("OK");
        }

        static byte[] Bypass(Device d, string method, string uri, byte[] body, Dictionary<string, string> h, ref string type, ref int code)
        {
            int at = uri.IndexOf("BypassURI=", StringComparison.Ordinal);
            var channel = Regex.Match(uri, "[?&]Channel=(\\d+)");
            Dictionary<int, Device> cameras;
            Device camera;
            if (at < 0 || !channel.Success || !Behind.TryGetValue(d, out cameras) || !cameras.TryGetValue(int.Parse(channel.Groups[1].Value), out camera))
                return Text("NG\r\nError Code: 600\r\n");
            string inner = uri.Substring(at + 10);
            if (!inner.StartsWith("/")) inner = Uri.UnescapeDataString(inner);
            Program.Log("recorder {0}: channel {1} camera {2} {3} {4}", d.Mac, channel.Groups[1].Value, camera.Mac, method, inner);
            lock (camera) return Handle(camera, method, inner, body, h, ref type, ref code);
        }
    }
}
