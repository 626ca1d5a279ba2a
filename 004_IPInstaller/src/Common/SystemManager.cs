using System.Collections;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace IP_Installer.Common
{
    /// <summary>
    /// Facts about this PC: free disk space and its network adapters.
    /// </summary>
    public static class SystemManager
    {
        /// <summary>True when the drive holding path has at least size bytes free; an unknown drive counts as full.</summary>
        public static bool DiskAvailable(string path, ulong size)
        {
            try
            {
                return (ulong)new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path))).AvailableFreeSpace >= size;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The adapters other than loopback, keyed by MAC address, each a MyAdapterInfo with its
        /// name and state and its IPv4 addresses.
        /// </summary>
        public static IDictionaryEnumerator InitNetworkStateList()
        {
            Hashtable adapters = new Hashtable();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                string mac = nic.GetPhysicalAddress().ToString();
                MyAdapterInfo info = new MyAdapterInfo(mac);
                info.SetAdditionalInfo(nic.Name, nic.OperationalStatus.ToString());
                foreach (UnicastIPAddressInformation address in nic.GetIPProperties().UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                        info.IPList.Add(new MyIPAddr { IP = address.Address.ToString(), Subnet = address.IPv4Mask?.ToString() ?? "" });
                }
                adapters[mac + nic.Id] = info;
            }
            return adapters.GetEnumerator();
        }
    }
}
