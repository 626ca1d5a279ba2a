/*
 * Implements IMediaAudioOutput so that each attribute query, read and write returns
 * FunctionErrorCode.NoSupport and no callback is invoked.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportMediaAudioOutput : IMediaAudioOutput
    {
        public FunctionErrorCode GetAttributeAudioOut(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetMediaAudioOutput(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// audioOutputData is ignored, so the device's audio output settings stay as they were
        /// whatever is passed.
        /// </summary>
        public FunctionErrorCode SetMediaAudioOutput(RemoteDevice device, Common.AudioOutputData audioOutputData, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
