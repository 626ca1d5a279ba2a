/*
 * Holds thermal display settings. The sensitivity is nullable, so it can stay unset.
 */
namespace IP_Installer.Common
{
    public class ThermalObject
    {
        public string ThermalColorPalette { get; set; }
        public string TemperatureUnit { get; set; }
        public int? ThermalVariationSensitivity { get; set; }
    }
}
