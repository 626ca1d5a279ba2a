/*
 * Declares two device information queries, GetDeviceInfo and GetNVRDeviceInfo, each taking only
 * the device and a callback.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiLogin
    {
        FunctionErrorCode GetDeviceInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetNVRDeviceInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
