// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    public enum ConnectState
    {
        Disconnect = 0,
        Connect = 1,
    }
}
