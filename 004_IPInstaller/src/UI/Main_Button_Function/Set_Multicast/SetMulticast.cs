/*
 * Steps through multicast address and port pairs: the port moves over even numbers within a range,
 * and when it passes the end, the port wraps back and the IPv4 address goes up by one. The shared
 * instance holds no state, so callers keep the current port and address and pass them by ref to
 * GetIPPort. CheckValidate tells ahead whether the ranges hold enough pairs for a count.
 */
using System;
using System.Net;

namespace IP_Installer.UI.Main_Button_Function.Set_Multicast
{
    class SetMulticast
    {
        private static volatile SetMulticast singleton;

        private SetMulticast() { }

        public static SetMulticast Instance
        {
            get
            {
                if (singleton == null)
                {
                    singleton = new SetMulticast();
                }
                return singleton;
            }
        }

        public void GetIPPort(int startPort, int endPort, ref int currentPort, ref string currentIP)
        {
            //Port
            if (!IncrementPort(startPort, endPort, ref currentPort))
                currentIP = IncrementIpAddress(currentIP);
        }

        public bool CheckValidate(int count, int startPort, int endPort, string startIP, string endIP)
        {
            int IPCount = GetIPCount(startIP, endIP),
                MaxCount;
            if (startPort % 2 != 0)
                startPort += 1;
            // Only even ports count, e.g. 5001 to 5010 becomes 5002, giving (5010-5002)/2+1 = 5
            // ports.
            MaxCount = (endPort - startPort) / 2 + 1;

            // The long cast keeps the product from overflowing int.
            return (long)IPCount * MaxCount >= count;
        }

        bool IncrementPort(int startPort, int endPort, ref int currentPort)
        {
            // An odd port moves up to the next even one, e.g. 5001 to 5002, while an even one
            // steps by two, e.g. 5002 to 5004.
            if (currentPort % 2 == 0)
            {
                currentPort += 2;
            }
            else
            {
                currentPort += 1;
            }
            if (currentPort > endPort)
            {
                // Wrapping resets to the first even port at or above startPort; false tells the
                // caller to move to the next address.
                currentPort = startPort % 2 != 0 ? startPort + 1 : startPort;
                return false;
            }
            return true;
        }

        int GetIPCount(string start, string end)
        {
            byte[] startBytes = IPAddress.Parse(start).GetAddressBytes();
            byte[] endBytes = IPAddress.Parse(end).GetAddressBytes();
            long startValue = 0, endValue = 0;

            for (int i = 0; i < 4; i++)
            {
                startValue = (startValue << 8) | startBytes[i];
                endValue = (endValue << 8) | endBytes[i];
            }

            long count = endValue - startValue + 1;
            return count > int.MaxValue ? int.MaxValue : (int)count;
        }

        string IncrementIpAddress(string input)
        {
            String[] parts = input.Split('.');

            for (int i = parts.Length - 1; i >= 0; i--)
            {
                int part = int.Parse(parts[i]);
                if (part < 255)
                {
                    parts[i] = (part + 1).ToString();

                    for (int j = i + 1; j < 4; j++)
                    {
                        parts[j] = "0";
                    }

                    break;
                }
            }

            return parts[0] + '.' + parts[1] + '.' + parts[2] + '.' + parts[3];
        }
    }
}
