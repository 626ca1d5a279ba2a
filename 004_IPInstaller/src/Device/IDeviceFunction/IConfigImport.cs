/*
 * Imports configuration from a file given as a full path plus a file name.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IConfigImport
    {
        FunctionErrorCode ConfigImportAsync(RemoteDevice device, string fullPath, string fileName, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
