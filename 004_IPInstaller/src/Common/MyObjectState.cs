/*
 * Address, device protocol type and port for one connection target.
 */
using System;

namespace IP_Installer.Common
{
    public struct MyObjectState
    {
        public string Ip;

        public CommonEnum.DeviceProtocolType Type;
        public int Port;
    }
}
