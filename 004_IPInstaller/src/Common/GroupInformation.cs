namespace IP_Installer.Common
{
    /// <summary>
    /// One channel of a device group, as DelegateCallback4GroupInfoList hands a list of them on.
    /// </summary>
    public class GroupInformation
    {
    }
}
