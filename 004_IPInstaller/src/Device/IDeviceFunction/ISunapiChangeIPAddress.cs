/*
 * Declares the single call for changing a device's IPv4 settings, with the new values passed
 * untyped as an object.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiChangeIPAddress
    {
        FunctionErrorCode SetIPv4Change(RemoteDevice device, object ipinfo, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
