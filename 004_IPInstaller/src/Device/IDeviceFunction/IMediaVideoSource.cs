/*
 * Reads video source attributes and per-channel settings, sets sensor capture frame rate and size,
 * fetches a stream URL and reads sensor options. Frame rate and size are passed as strings, so any
 * parsing or range check falls to the implementation. GetStreamUrl needs both a channel and a
 * profile number.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IMediaVideoSource
    {
        FunctionErrorCode GetAttributeMediaVideosource(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetMediaVideosource(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetMediaVideoSourceSensorCaptureFrameRate(RemoteDevice device, int channelNumber, string number, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetMediaVideoSourceSensorCaptureSize(RemoteDevice device, int channelNumber, string size, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetStreamUrl(RemoteDevice device, int channelNumber, int profileNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetSensorOption(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
