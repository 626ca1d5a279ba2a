/*
 * Implements IMediaAudioInput so that attribute queries and the reading and writing of audio input
 * settings all return FunctionErrorCode.NoSupport.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportMediaAudioInput : IMediaAudioInput
    {
        public FunctionErrorCode GetAttributeAudioIn(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// audioInputData is not read, so a null value returns the same code as a complete one.
        /// </summary>
        public FunctionErrorCode SetMediaAudioInput(RemoteDevice device, Common.AudioInputData audioInputData, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetMediaAudioInput(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
