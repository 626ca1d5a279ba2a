/*
 * Fetches a password RSA key and changes a password; userInfo is typed object, so its concrete
 * type is set by each implementation.
 */
using IP_Installer.Common;


namespace IP_Installer.Device.IDeviceFunction
{
    public interface IChangePassword
    {
        FunctionErrorCode GetPWRsaKey(RemoteDevice devie, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode ChangePassword(RemoteDevice device, object userInfo, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
