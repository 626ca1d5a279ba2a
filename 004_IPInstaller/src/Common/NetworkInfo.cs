/*
 * Holds one set of IPv4 settings (address, type, gateway, subnet mask, host name, two DNS servers
 * and a DNS type), all as strings with no parsing or validation. Every value starts as null.
 */
using System;

namespace IP_Installer.Common
{
    public class NetworkInfo
    {
        String iPv4Address;

        public String IPv4Address
        {
            get => iPv4Address;
            set => iPv4Address = value;
        }

        String iPv4Type;

        public String IPv4Type
        {
            get => iPv4Type;
            set => iPv4Type = value;
        }

        String iPv4Gateway;

        public String IPv4Gateway
        {
            get => iPv4Gateway;
            set => iPv4Gateway = value;
        }

        String iPv4SubnetMask;

        public String IPv4SubnetMask
        {
            get => iPv4SubnetMask;
            set => iPv4SubnetMask = value;
        }

        String hostName;

        public String HostName
        {
            get => hostName;
            set => hostName = value;
        }

        String dns1;

        public String Dns1
        {
            get => dns1;
            set => dns1 = value;
        }

        String dns2;

        public String Dns2
        {
            get => dns2;
            set => dns2 = value;
        }
        public String DnsType { get; set; }
    }
}
