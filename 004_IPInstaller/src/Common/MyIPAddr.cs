/*
 * Pairs an IP address with its subnet mask, both as text.
 */
using System.Net.NetworkInformation;


namespace IP_Installer.Common
{
    public struct MyIPAddr
    {
        public string IP;
        public string Subnet;
    }
}
