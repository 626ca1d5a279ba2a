/*
 * Configuration import with two overloads: one takes only the device, the other adds a file path,
 * file name and callback.
 */
using IP_Installer.Common;


namespace IP_Installer.Device.IDeviceFunction
{

    public interface ICgiConfigImport
    {
        FunctionErrorCode ConfigImportAsync(RemoteDevice device);
        FunctionErrorCode ConfigImportAsync(RemoteDevice device, string fullPath, string fileName, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
