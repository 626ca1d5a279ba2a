using System;
using System.Net;
using IP_Installer.CommonEnum;

namespace IP_Installer.Common
{
    /// <summary>
    /// Checks of the addresses entered for a device before they are sent. The messages are English
    /// texts that the caller translates.
    /// </summary>
    public static class NetworkUtility
    {
        /// <summary>
        /// Checks the address boxes of the IP screens. With DHCP (isAuto) the device takes its
        /// addresses itself, so only the HTTP port is checked.
        /// </summary>
        public static bool CheckControlValidation(bool isAuto, CustomIPInputBoxEx ipAddress, CustomIPInputBoxEx gateway, CustomIPInputBoxEx subnet, string httpPort, out string errorMessage, DeviceProtocolType protocolType, bool supportSunapi)
        {
            if (isAuto)
                return CheckPort(httpPort, out errorMessage);
            return CheckValidation(ipAddress.Text, gateway.Text, subnet.Text, httpPort, supportSunapi, out errorMessage);
        }

        public static bool CheckValidation(string ipAddress, string gateway, string subnet, string httpPort, out string errorMessage)
        {
            return CheckValidation(ipAddress, gateway, subnet, httpPort, true, out errorMessage);
        }

        /// <summary>
        /// The address must be a host address (not the network or broadcast address) of the
        /// subnet, the mask contiguous ones, the gateway inside the same subnet and not the address
        /// itself, and the port 1-65535.
        /// </summary>
        public static bool CheckValidation(string ipAddress, string gateway, string subnet, string httpPort, bool supportSunapi, out string errorMessage)
        {
            uint ip, mask, gw;
            if (!TryParse(ipAddress, out ip) || ip == 0 || ip == uint.MaxValue)
            {
                errorMessage = "Invalid IP address.";
                return false;
            }
            if (!TryParse(subnet, out mask) || mask == 0 || (~mask & (~mask + 1)) != 0)
            {
                errorMessage = "Invalid subnet mask.";
                return false;
            }
            if ((ip & ~mask) == 0 || (ip | mask) == uint.MaxValue)
            {
                errorMessage = "Invalid IP address.";
                return false;
            }
            if (!TryParse(gateway, out gw) || (gw & mask) != (ip & mask) || gw == ip)
            {
                errorMessage = "Invalid gateway.";
                return false;
            }
            return CheckPort(httpPort, out errorMessage);
        }

        /// <summary>
        /// The gateway for a new address: the host part of the entered gateway within the new
        /// address's network, so each device keeps its gateway inside its own subnet. Invalid
        /// input gives the entered gateway back.
        /// </summary>
        public static string GetGateway(string ipAddress, string subnet, string gateway)
        {
            uint ip, mask, gw;
            if (!TryParse(ipAddress, out ip) || !TryParse(subnet, out mask) || !TryParse(gateway, out gw))
                return gateway;
            uint result = (ip & mask) | (gw & ~mask);
            return string.Join(".", result >> 24, (result >> 16) & 0xFF, (result >> 8) & 0xFF, result & 0xFF);
        }

        private static bool CheckPort(string httpPort, out string errorMessage)
        {
            int port;
            errorMessage = int.TryParse(httpPort, out port) && port > 0 && port <= 65535 ? "" : "Invalid HTTP port.";
            return errorMessage.Length == 0;
        }

        private static bool TryParse(string text, out uint value)
        {
            value = 0;
            string[] parts = (text ?? "").Trim().Split('.');
            if (parts.Length != 4)
                return false;
            foreach (string part in parts)
            {
                byte octet;
                if (!byte.TryParse(part, out octet))
                    return false;
                value = (value << 8) | octet;
            }
            return true;
        }
    }
}
