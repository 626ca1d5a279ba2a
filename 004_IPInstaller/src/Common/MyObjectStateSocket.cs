/*
 * Address, protocol type and port, plus the TcpClient used to reach them.
 */
using System;
using System.Net.Sockets;

namespace IP_Installer.Common
{
    public struct MyObjectStateSocket
    {
        public string Ip;

        public CommonEnum.DeviceProtocolType Type;
        public int Port;
        public TcpClient Client;
    }
}
