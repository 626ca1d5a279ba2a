/*
 * Declares reading Wisestream attributes for the device, and reading or writing Wisestream
 * settings per channel.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiMediaWisestream
    {
        FunctionErrorCode GetAttributeWisestream(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetWisestream(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// The new settings travel as an untyped object after the channel number.
        /// </summary>
        FunctionErrorCode SetWisestream(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
