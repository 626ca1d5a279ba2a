/*
 * Declares two read-only queries, profile access and current users, each taking just the device
 * and a callback.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IUserAccess
    {
        FunctionErrorCode GetProfileAccess(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetCurrentUsers(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
