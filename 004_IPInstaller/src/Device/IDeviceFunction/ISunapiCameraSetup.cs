/*
 * Declares the camera image settings that a device handler can read and write per video channel.
 * Each Get reads one settings group and each Set writes one. Every call takes the target
 * RemoteDevice and a callback and returns a FunctionErrorCode. The Set methods take their new
 * values as a plain object, so the compiler cannot check what is passed. The concrete type
 * expected is left to the implementation.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiCameraSetup
    {
        /// <summary>
        /// This is the only member here without a channel number, so callers cannot aim it at one
        /// channel.
        /// </summary>
        FunctionErrorCode GetAttributeImage(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetSsdr(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// Parameters in this interface run device, channel, value, callback. ISunapiEventDefocus
        /// and ISunapiEventTampering put the value before the channel, so calls copied between them
        /// must be reordered.
        /// </summary>
        FunctionErrorCode SetSsdr(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetWhiteBalance(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetWhiteBalance(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// Unlike SetWhiteBalance, it takes no value argument, so the call carries nothing beyond
        /// the device and the channel.
        /// </summary>
        FunctionErrorCode SetWhiteBalanceAwc(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetBackLight(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetBackLight(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetExposure(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetExposure(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetDayNight(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetDayNight(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetCameraSpecialData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetCameraSpecialData(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetCameraOsdData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetCameraOsdData(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetCameraMultiLineOverlayData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// Add, Remove and Set share one signature with an untyped arg, so calling the wrong one of
        /// the three still compiles.
        /// </summary>
        FunctionErrorCode AddCameraMultiLineOverlayData(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode RemoveCameraMultiLineOverlayData(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetCameraMultiLineOverlayData(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetCameraImageOptions(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetIrLedData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetIrLedData(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
