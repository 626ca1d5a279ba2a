// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Select-all state: none, all, or only some items checked.
    /// </summary>
    public enum AllCheckIndex
    {
        AllUnchecked = 0,
        AllChecked = 1,
        HalfChecked = 2,
    }
}
