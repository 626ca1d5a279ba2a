using System;

namespace IP_Installer.Common
{
    /// <summary>
    /// A date/time setting for a device: how it is set (Type, an EOPERATE_INFO value), the NTP
    /// address or the manual time, and the time zone by name (City), resolved to the device's own
    /// index (TimeZoneId) or given as an offset in hours.
    /// </summary>
    public class TimeData
    {
        public int Type { get; set; }
        public string NtpUrl { get; set; } = "";
        public DateTime ManulTime { get; set; } = DateTime.Now;
        public string City { get; set; } = "";
        public int TimeZoneId { get; set; }
        public int Hour { get; set; }
        public bool DstSupport { get; set; }
        public bool Dst { get; set; }
    }
}
