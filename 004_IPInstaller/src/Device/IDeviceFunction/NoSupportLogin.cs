/*
 * Answers login attempts with FunctionErrorCode.NoSupport; no session is opened and callback is
 * not called.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportLogin : ILogin
    {
        public FunctionErrorCode LoginAsync(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
