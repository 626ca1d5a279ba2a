// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Device protocol kinds numbered from zero in declared order, Unknown first, so inserting a
    /// member shifts every later value.
    /// </summary>
    public enum DeviceProtocolType
    {
        Unknown,
        DeviceUpnp,
        DeviceVnp,
        DeviceShr,
        DeviceDvr,
        DeviceIpcam,
        DeviceSsnp,
        DeviceIpcam2,
        DeviceWesp,
        DeviceNvr,
        DeviceNvr2,
        DeviceSpd,
        DeviceIOBox,
        DeviceNWS,
        DeviceNWM,
        DeviceLEDBox,
        DeviceEmergencyBell,
        DeviceACS
    }
    
}
