/*
 * Reports capability queries as FunctionErrorCode.NoSupport without reading device or invoking
 * callback.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportCapability : ICapability
    {
        public FunctionErrorCode GetCapability(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
