// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Login outcome of a device; Ready, value zero, is the default.
    /// </summary>
    public enum DeviceLoginStatus
    {
        Ready,
        Ok,
        ConnectFail,
        LoginFail,
        NeedPW
    }
}
