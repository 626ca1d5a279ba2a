/*
 * Implements IMediaVideoSource for devices where video source attributes, sensor capture settings,
 * stream URLs and sensor options cannot be queried or changed. Each method returns
 * FunctionErrorCode.NoSupport.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportMediaVideoSource : IMediaVideoSource
    {
        public FunctionErrorCode GetAttributeMediaVideosource(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetMediaVideosource(RemoteDevice device, int channelNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// The frame rate arrives as a string and is not parsed, so non-numeric or empty input
        /// cannot raise an error here.
        /// </summary>
        public FunctionErrorCode SetMediaVideoSourceSensorCaptureFrameRate(RemoteDevice device, int channelNumber, string number, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetMediaVideoSourceSensorCaptureSize(RemoteDevice device, int channelNumber, string size, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// No URL is built for any channel and profile pair, so callers get no stream address and
        /// must rely on the returned code.
        /// </summary>
        public FunctionErrorCode GetStreamUrl(RemoteDevice device, int channelNumber, int profileNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetSensorOption(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
