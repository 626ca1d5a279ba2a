// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Values overlap: AccessLog and _SystemLog are both 1, and EventLog and _EventLog are both 2.
    /// </summary>
    public enum DeviceLogType
    {
        SystemLog,
        AccessLog,
        EventLog,
        _SystemLog = 1,
        _EventLog = 2,
        _AccessLog = 3,
        _DetailLog = 4,
    }
}
