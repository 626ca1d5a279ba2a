/*
 * Gathers a device's network state: primary addressing, service ports, HTTP and HTTPS flags, TLS
 * and SNMP data, and a dictionary of per-interface settings. GetInterfaceNetworkByMac searches
 * that dictionary by each entry's MAC address, not by its key.
 */
using IP_Installer.Common.Value;
using System;
using System.Collections.Generic;


namespace IP_Installer.Common
{
    public class NetworkObject
    {
        public string MacAddress { get; set; } = string.Empty;

        public string IPAddress { get; set; }

        public string SubnetMask { get; set; }

        public string Gateway{ get; set; }

        public string HostName { get; set; } = "-";

        public string IPv4Type { get; set; }

        public string Dns1 { get; set; }

        public string Dns2 { get; set; }

        public string DnsType { get; set; }

        /// <summary>
        /// The ports start at 80, 443 and 554, and VNPPort starts at 0, until a caller sets them.
        /// </summary>
        public int Http { get; set; } = 80;

        public int Https { get; set; } = 443;

        public int VNPPort { get; set; }

        public int Rtsp { get; set; } = 554;

        /// <summary>
        /// IsHttp starts true but IsHttps starts null, so HTTPS support reads as unknown until it
        /// is set.
        /// </summary>
        public bool? IsHttp { get; set; } = true;

        public bool? IsHttps { get; set; } = null;

        public List<string> TlsVersion { get; set; } = new List<string>();

        public string ProfileSessionPolicy { get; set; }

        /// <summary>
        /// The dictionary, TLS and SNMP objects are all created up front, so their getters return
        /// empty objects rather than null unless a setter assigns null.
        /// </summary>
        Dictionary<string, InterfaceNetwork> interfaceNetwork=new Dictionary<string, InterfaceNetwork>();
        public Dictionary<string, InterfaceNetwork> InterfaceNetwork
        {
            get
            {
                return interfaceNetwork;
            }

            set
            {
                interfaceNetwork = value;
            }
        }

        /// <summary>
        /// TLS Security Level 지정된 디바이스 타입에서 참고하기 위하여 추가.
        /// </summary>
        public TlsData TLS { get; set; } = new TlsData();

        /// <summary>
        /// IP_Installer에선 인터페이스가 4개가 다 없어도 됨.
        /// </summary>
        public InterfaceNetwork GetInterfaceNetworkByMac(string mac)
        {
            // Scans the values in dictionary order and returns the first whose MACAddress equals
            // mac exactly, case included, so "AA:BB" does not match "aa:bb"; returns null when
            // none matches. An entry whose MACAddress is null throws here.
            foreach(var v in this.InterfaceNetwork)
            {
                if (v.Value.MACAddress.Equals(mac))
                {
                    return v.Value;
                }
            }

            return null;
        }

        public IP_Installer.Common.Value.SnmpTrapData SnmpTrap { get; set; } = new IP_Installer.Common.Value.SnmpTrapData();
        public IP_Installer.Common.Value.SnmpData SnmpData { get; set; } = new IP_Installer.Common.Value.SnmpData();
    }

    /// <summary>
    /// Holds one interface's name, MAC, IPv4 settings and link status, all strings that start as
    /// null.
    /// </summary>
    public class InterfaceNetwork
    {
        String interfaceName;

        public String InterfaceName
        {
            get => interfaceName;
            set => interfaceName = value;
        }

        String mACAddress;

        public String MACAddress
        {
            get => mACAddress;
            set => mACAddress = value;
        }

        String iPv4Address;

        public String IPv4Address
        {
            get => iPv4Address;
            set => iPv4Address = value;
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

        String linkStatus;

        public String LinkStatus
        {
            get => linkStatus;
            set => linkStatus = value;
        }
    }
}
