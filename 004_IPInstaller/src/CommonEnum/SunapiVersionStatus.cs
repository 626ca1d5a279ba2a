// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Unknown is zero; the other three follow as 1, 2 and 3.
    /// </summary>
    public enum SunapiVersionStatus
    {
        Unknown = 0,
        Support,
        SupportV231Better,
        NOSupportV231Less,
    }
}
