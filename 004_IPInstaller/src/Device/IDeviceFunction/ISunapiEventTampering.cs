/*
 * Declares reading a device's tampering attributes and settings, and writing the settings for one
 * channel, in the same shape as the defocus interface.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiEventTampering
    {
        FunctionErrorCode GetAttributeTampering(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetTampering(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetTampering(RemoteDevice device, object arg, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// As with SetDefocus, the argument's static type picks the overload: DetectionData picks
        /// this one, and object picks the one above.
        /// </summary>
        FunctionErrorCode SetTampering(RemoteDevice device, DetectionData detectionData, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
