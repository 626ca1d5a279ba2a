// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    // Network Mode
    public enum DeviceNetworkMode
    {
        Static = 0,
        DHCP = 1,
        Pppoe = 2
    }
}
