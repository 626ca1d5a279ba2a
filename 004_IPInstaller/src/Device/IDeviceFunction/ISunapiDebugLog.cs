/*
 * Declares fetching a device's debug log, plus StopDebugLog. StopDebugLog takes no device or
 * callback, so it can only act on state held by the implementer.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiDebugLog
    {
        FunctionErrorCode GetDeviceDebugLog(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode StopDebugLog(bool isStop);
    }
}
