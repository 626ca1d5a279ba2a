/*
 * Refuses both the RSA key request and the password change with FunctionErrorCode.NoSupport.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportChangePassword : IChangePassword
    {
        public FunctionErrorCode GetPWRsaKey(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// userInfo is never inspected, so any value, null included, gives the same result.
        /// </summary>
        public FunctionErrorCode ChangePassword(RemoteDevice device, object userInfo, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
