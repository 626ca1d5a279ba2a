/*
 * Members start at 1, so default(XhptzFunction) is 0 and matches no member.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public enum XhptzFunction
    {
        XhptzPreset = 1,
        XhptzAutopan = 2,
        XhptzScan = 3,
        XhptzPattern = 4
    }
}
