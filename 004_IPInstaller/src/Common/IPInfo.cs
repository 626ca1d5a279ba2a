/*
 * Pairs a MAC address with an IP address; both are fixed by the constructor because their setters
 * are private.
 */
namespace IP_Installer.Common
{
    public class IPInfo
    {
        public IPInfo(string macAddress, string ipAddress)
        {
            MacAddress = macAddress;
            IPAddress = ipAddress;
        }

        public string MacAddress
        {
            get; private set;
        }

        public string IPAddress
        {
            get; private set;
        }
    }
}
