// ReSharper disable InconsistentNaming
namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Which encoding goal takes priority; FrameRate, zero, is the default.
    /// </summary>
    public enum EncodingPriority
    {
        FrameRate,
        Bitrate,
        Compression
    }
}
