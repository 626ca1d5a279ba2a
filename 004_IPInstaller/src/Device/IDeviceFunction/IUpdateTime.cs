/*
 * Declares the time calls: setting an NTP server list, reading the time information, and writing
 * either time information or a manual time, both passed untyped as object.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IUpdateTime
    {
        FunctionErrorCode SetNtp(RemoteDevice device, string[] ntpList, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetTimeInformation(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetTimeInformation(RemoteDevice device, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetTimeManual(RemoteDevice device, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
