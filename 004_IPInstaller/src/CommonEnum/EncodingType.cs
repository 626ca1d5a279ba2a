// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Video codec choices, numbered zero to three as declared.
    /// </summary>
    public enum EncodingType
    {
        MJPEG,
        MPEG4,
        H264,
        H265
    }
}
