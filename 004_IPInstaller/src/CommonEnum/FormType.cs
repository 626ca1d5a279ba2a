// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Form kinds: All is zero, and the specific forms run from ConfigImport at 1 to SNMP at 14.
    /// </summary>
    public enum FormType
    {
        All,
        ConfigImport,
        ConfigExport,
        VideoSetup,
        TimeSetup,
        Advance,
        NetworkDiagnosis,
        MakeReport,
        SetMulticast,
        Speaker,
        SSL,
        OpenSDK,
        Log,
        AudioSetup,
        SNMP
       
    }
}
