/*
 * Declares reading video profiles and profile policies, either one at a time by profile and
 * channel number or all at once. It also declares setting or adding a profile for a channel.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiVideoInfo
    {
        /// <summary>
        /// In every per-profile call here the profile number comes before the channel number. Both
        /// are int, so a swap still compiles.
        /// </summary>
        FunctionErrorCode GetProfilePolicy(RemoteDevice device, int profileNumber, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetAllProfilePolicy(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetVideoProfileInfo(RemoteDevice device, int profileNumber, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetAllVideoProfileInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// Only numbers are passed, and no profile settings object appears in the signature.
        /// </summary>
        FunctionErrorCode SetVideoInfoSunapi(RemoteDevice device, int profileNumber, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode AddVideoInfoSunapi(RemoteDevice device, int profileNumber, string profileNane, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetVideoProfilePolicy(RemoteDevice device, int profileNumber, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
