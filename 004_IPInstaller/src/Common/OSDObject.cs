/*
 * Holds one on-screen display entry: its type, enable flag, OSD string, integer position and style
 * values kept as strings, with no range checks.
 */
namespace IP_Installer.Common
{
    public class OSDObject
    {
        public string OSDType { get; set; }
        public bool Enable { get; set; }
        public string OSD { get; set; }
        public int PositionX { get; set; }
        public int PositionY { get; set; }
        public string FontSize { get; set; }
        public string OSDColor { get; set; }
        public string Transparency { get; set; }
    }
}
