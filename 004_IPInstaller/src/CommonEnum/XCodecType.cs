// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Codec kinds with explicit values zero to three, Unknown first.
    /// </summary>
    public enum XCodecType
    {
        XvcodecUnknown = 0,
        XvcodecMjpeg = 1,
        XvcodecMpeg4 = 2,
        XvcodecH264 = 3
    }
}
