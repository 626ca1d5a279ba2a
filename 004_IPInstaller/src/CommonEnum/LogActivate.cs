/*
 * Log kinds as bits 1, 2 and 4, combinable with OR.
 */
namespace IP_Installer.CommonEnum
{
    public enum LogActivate
    {
        None = 0,
        SystemLog = 1 << 0,
        EventLog = 1 << 1,
        AccessLog = 1 << 2,
    }
}
