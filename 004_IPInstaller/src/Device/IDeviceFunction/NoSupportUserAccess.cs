/*
 * Answers profile access and current user queries with FunctionErrorCode.NoSupport; no user data
 * reaches the callback.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportUserAccess : IUserAccess
    {
        public FunctionErrorCode GetProfileAccess(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetCurrentUsers( RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
