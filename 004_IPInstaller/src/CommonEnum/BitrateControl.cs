// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    public enum BitrateControl
    {
        CBR,
        VBR,
        NONE,
    }
}
