/*
 * Declares a single firmware update call taking a file path and an appName string.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IUpdateFirmware
    {
        FunctionErrorCode UpdateFirmware(RemoteDevice device, string path, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
