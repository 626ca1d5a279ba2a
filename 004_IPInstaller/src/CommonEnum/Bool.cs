// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    public enum Bool
    {
        False,
        True
    }
}
