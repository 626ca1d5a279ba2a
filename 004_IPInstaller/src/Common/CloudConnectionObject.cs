/*
 * Holds a device's cloud link state; the two nullable flags stay null until set, which keeps them
 * distinct from false.
 */
namespace IP_Installer.Common
{
    public class CloudConnectionObject
    {
        public string OrgID { get; set; }
        public string OrgShortName { get; set; } = "";
        public bool? Claimed { get; set; }
        public bool? MqttConnection { get; set; }
        public string EdgeAppVersion { get; set; } = "";
    }
}
