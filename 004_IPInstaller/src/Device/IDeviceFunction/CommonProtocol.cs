/*
 * Base for the UDP protocols: it lists this machine's IPv4 addresses and derives a broadcast
 * address for each of them.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    internal class CommonProtocol
    {
        /// <summary>
        /// 로컬의 IP들을 불러옴
        /// </summary>
        /// <returns></returns>
        public IPAddress[] GetLocalIPAddresses()
        {
			IPAddress[] addrs;

			List<IPAddress> list = new List<IPAddress>();
			// Only interfaces whose status is Up, and only their IPv4 unicast addresses, are kept;
			// the result is an empty array when none qualify.
			foreach (NetworkInterface nif in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (nif.OperationalStatus == OperationalStatus.Up)
				{
					foreach (UnicastIPAddressInformation ip in nif.GetIPProperties().UnicastAddresses)
					{
						if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
						{
							list.Add(ip.Address);
						}
					}
				}
			}
			addrs = list.ToArray();
			return addrs;
        }

        public System.Net.IPAddress GetBroadcastAddress(System.Net.IPAddress address)
        {
            string[] tempArray = address.ToString().Split('.');
            tempArray[3] = "255";

            return System.Net.IPAddress.Parse(string.Join(".", tempArray));
        }
    }
}
