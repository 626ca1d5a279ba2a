/*
 * Answers JPEG image requests for any channel with FunctionErrorCode.NoSupport; no image reaches
 * the callback.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportIImage : IImage
    {
        public FunctionErrorCode GetJpegImage(RemoteDevice device, int channel, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
