// ReSharper disable InconsistentNaming
namespace IP_Installer.CommonEnum
{
    public enum H264Profile
    {
        BaseLine,
        Main,
        High,
    }
}
