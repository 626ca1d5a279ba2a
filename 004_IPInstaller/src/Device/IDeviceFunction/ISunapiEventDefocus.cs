/*
 * Declares reading a device's defocus attributes and settings, and writing the settings for one
 * channel.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiEventDefocus
    {
        FunctionErrorCode GetAttributeDefocus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetDefocus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetDefocus(RemoteDevice device, object arg, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// An argument whose static type is DetectionData selects this overload. One typed object
        /// selects the overload above, even when it holds a DetectionData at run time.
        /// </summary>
        FunctionErrorCode SetDefocus(RemoteDevice device, DetectionData detectionData, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
