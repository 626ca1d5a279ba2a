/*
 * Holds image tuning settings as plain values. Each enable flag sits beside its mode or level, but
 * nothing ties them together, so levels are kept even when their flag is false.
 */
namespace IP_Installer.Common
{
    public class SpecialObject
    {
        public int Brightness { get; set; }
        public bool SharpnessEnable { get; set; }
        public int SharpnessLevel { get; set; }
        public int Gamma { get; set; }
        public int Saturation { get; set; }
        public string DefogMode { get; set; }
        public int DefogLevel { get; set; }
        public bool DISEnable { get; set; }
        public bool LDCEnable { get; set; }
        public string LDCMode { get; set; }
        public int LDCLevel { get; set; }
        public int Contrast { get; set; }
    }
}
