// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    public enum ChartType
    {
        ChartFps = 1,
        ChartBandwidth = 2
    }
}
