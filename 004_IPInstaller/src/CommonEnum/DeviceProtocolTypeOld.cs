// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{

    /// <summary>
    /// Same first twelve kinds in snake case, each sharing its number with the matching
    /// DeviceProtocolType member.
    /// </summary>
    public enum DeviceProtocolTypeOld
    {
        Unknown,
        device_upnp,
        device_vnp,
        device_shr,
        device_dvr,
        device_ipcam,
        device_ssnp,
        device_ipcam2,
        device_wesp,
        device_nvr,
        device_nvr2,
        device_spd,
    }

}
