// ReSharper disable InconsistentNaming
namespace IP_Installer.CommonEnum
{
    public enum H264EntropyCoding
    {
        CAVLC,
        CABAC,
    }
}
