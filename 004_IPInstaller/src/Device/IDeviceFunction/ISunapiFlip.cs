/*
 * Declares reading flip attributes and a channel's flip state, and writing a FlipInfo to a
 * channel.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiFlip
    {
        FunctionErrorCode GetAttributeFlip(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetFlip(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// FlipInfo comes before the channel number here, the reverse of GetFlip's order.
        /// </summary>
        FunctionErrorCode SetFlip(RemoteDevice device, FlipInfo flipInfo, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
