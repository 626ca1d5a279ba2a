/*
 * Answers the video profile attribute query with FunctionErrorCode.NoSupport and never invokes the
 * callback.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportMediaVideoProfile : IMediaVideoProfile
    {
        public FunctionErrorCode GetAttributeMediaVideoProfile(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
