// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Protocols a device can speak, with DeviceProtocolNone at zero as the default.
    /// </summary>
    public enum SupportProtocol
    {
        DeviceProtocolNone,
        DeviceProtocolSunapi,
        DeviceProtocolSvnp,
        DeviceProtocolSvp,
    }
}
