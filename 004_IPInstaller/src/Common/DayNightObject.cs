/*
 * Holds three day/night settings, all strings, with no parsing or checks.
 */
namespace IP_Installer.Common
{
    public class DayNightObject
    {
        public string DayNightMode { get; set; }
        public string DayNightSwitchingTime { get; set; }
        public string DayNightSwitchingMode { get; set; }
    }
}
