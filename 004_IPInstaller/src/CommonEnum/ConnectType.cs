// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Connection modes with explicit values zero to three.
    /// </summary>
    public enum ConnectType
    {
        Connect = 0,
        ConnectDisconnect = 1,
        Register = 2,
        Noreconnect = 3,
    }
}
