/*
 * Declares a video info query by profile number that takes no callback.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public interface IXNSVideoInfo
    {
        FunctionErrorCode GetXnsVideoInfo(RemoteDevice device, int profileNumber);
    }
}
