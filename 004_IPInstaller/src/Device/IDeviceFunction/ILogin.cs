/*
 * Login request for a device, taking a callback and returning a status code.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ILogin
    {
        FunctionErrorCode LoginAsync(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
