/*
 * Answers multicast reads and writes with FunctionErrorCode.NoSupport.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportMulticast : IMulticast
    {
        public FunctionErrorCode GetMulticast(RemoteDevice device, string number, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// port, ttl and ip arrive as strings and are not parsed or range-checked, so invalid
        /// values return the same code.
        /// </summary>
        public FunctionErrorCode SetMulticast(RemoteDevice device, string number, bool use, string port, string ttl, string ip, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
