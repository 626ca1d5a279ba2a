/*
 * Plain data holder for one access entry: profile name, bitrate, connection status and IP address,
 * all kept as strings. Each property simply reads or writes its backing field with no validation
 * or conversion, so any format checks must happen before assignment.
 */
using System.Collections.Concurrent;

namespace IP_Installer.Common
{
    public class UserAccessInfo
    {
        private string profileName;
        private string bitrate;
        private string connectionStatus;
        private string ipaddress;
        public string ProfileName
        {
            get { return profileName; }
            set { profileName = value; }
        }
        public string Bitrate
        {
            get { return bitrate; }
            set { bitrate = value; }
        }
        public string ConnectionStatus
        {
            get { return connectionStatus; }
            set { connectionStatus = value; }
        }
        public string Ipaddress
        {
            get { return ipaddress; }
            set { ipaddress = value; }
        }
    }
}
