/*
 * Holds a device's time settings: local and UTC time as text, sync type, NTP server list, DST
 * flag, time zone index and POSIX time zone string.
 */
using System.Collections.Generic;

namespace IP_Installer.Common
{
    public class DeviceTimeObject
    {
        public string LocalTime { get; set; }
        public string UTCTime { get; set; }
        public string SyncType { get; set; }
        /// <summary>
        /// Starts as an empty list, so servers can be added without a null check unless a caller
        /// assigns null.
        /// </summary>
        public List<string> NTPURLList { get; set; } = new List<string>();

		public bool DSTEnable { get; set; }

		public int TimeZoneIndex { get; set; }

        public string POSIXTimeZone { get; set; }
    }
}
