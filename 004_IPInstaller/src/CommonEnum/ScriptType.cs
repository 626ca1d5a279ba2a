// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Script kinds numbered in declared order, from Default at zero through Estimating at seven.
    /// </summary>
    public enum ScriptType
    {
        Default,
        ChangeMegaMode,
        ChangeSensorMode,
        AddProfile,
        DeleteProfile,
        EstimateProfile,
        ChangeProfile,
        Estimating
    }
}
