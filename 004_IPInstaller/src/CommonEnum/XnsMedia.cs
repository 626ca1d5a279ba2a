// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Media type constants with the explicit values one and thirty-seven.
    /// </summary>
    public enum XnsMedia
    {
        MediatypeLive = 1,
        CapTypeLive = 37
    }
}
