/*
 * Declares reading focus setup attributes, and setting focus or zoom on a channel to an integer
 * value.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiFocus
    {
        FunctionErrorCode GetAttributeFocusSetup(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// Channel and value are both int, so swapping them compiles and silently targets the wrong
        /// channel.
        /// </summary>
        FunctionErrorCode SetCameraFocus(RemoteDevice device, int channelNumber, int value, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetCameraZoom(RemoteDevice device, int channelNumber, int value, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
