using System.IO;
using System.Xml;
using IP_Installer.Common;

namespace AlvaLix.Common
{
    /// <summary>
    /// Reads what IP_Installer hands over in its project file (AlvaLixToolStripMenuItemClick and
    /// ProjectConfig.WriteData): the WDSetting block, whose names and values are encrypted with the
    /// project password. Each Device entry is "IP,password,http,https,rtsp,isHttps,MAC", the
    /// password encrypted again with the device key; Language is the user's language.
    /// </summary>
    public static class FensafenConfig
    {
        private const string DevicePasswordKey = "ENCRYPTION_KEY_PLACEHOLDER";
        // The list carries no user name: the cameras' administrator account is used.
        private const string DefaultUserId = "admin";

        public static string Language { get; private set; } = string.Empty;

        /// <summary>
        /// Adds every camera of the file to DeviceManagerSingleton and returns how many there were.
        /// A missing file, a wrong password or a file without the block gives 0.
        /// </summary>
        public static int LoadDevices(string configPath, string password)
        {
            if (string.IsNullOrEmpty(configPath) || !File.Exists(configPath))
                return 0;
            XmlDocument doc = new XmlDocument();
            doc.Load(configPath);
            Encription encription = new Encription(password);
            Encription deviceEncription = new Encription(DevicePasswordKey);
            int count = 0;
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element || encription.DecryptXml(node.Name) != "WDSetting")
                    continue;
                foreach (XmlNode child in node.ChildNodes)
                {
                    string name = child.NodeType == XmlNodeType.Element ? encription.DecryptXml(child.Name) : null;
                    string value = name == null ? null : encription.DecryptXml(child.InnerText);
                    if (name == "Language" && value != null)
                        Language = value;
                    if (name != "Device" || value == null)
                        continue;
                    string[] item = value.Split(',');
                    if (item.Length < 7)
                        continue;
                    FensafenDevice device = FensafenDevice.DeviceFactory();
                    device.UserId = DefaultUserId;
                    device.Password = deviceEncription.DecryptXml(item[1]) ?? string.Empty;
                    device.Network.IPAddress = item[0];
                    device.Network.Http = int.TryParse(item[2], out int http) ? http : 80;
                    device.Network.Https = int.TryParse(item[3], out int https) ? https : 443;
                    device.Network.Rtsp = int.TryParse(item[4], out int rtsp) ? rtsp : 554;
                    device.Network.IsHttps = bool.TryParse(item[5], out bool isHttps) && isHttps;
                    device.Network.MacAddress = item[6];
                    DeviceManagerSingleton.Instance.AddDevice(device);
                    count++;
                }
            }
            return count;
        }
    }
}
