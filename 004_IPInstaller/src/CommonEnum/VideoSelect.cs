// ReSharper disable InconsistentNaming
namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Explicit values match the number in each name; Nouse is zero.
    /// </summary>
    public enum VideoSelect
    {
        Nouse = 0,
        Mega2 = 2,
        Mega3 = 3,
        Mega4 = 4,
        Mega5 = 5,
        Mega9 = 9,
        Mega8 = 8,
        Mega12 = 12,
    }
}
