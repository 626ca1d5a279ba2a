// ReSharper disable InconsistentNaming
namespace IP_Installer.CommonEnum
{
    public enum H265Profile
    {
        BaseLine,
        Main,
        High,
    }
}
