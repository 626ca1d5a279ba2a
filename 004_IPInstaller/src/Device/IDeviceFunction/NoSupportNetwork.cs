/*
 * Implements INetwork so that reading network settings, setting the port with or without DNS
 * servers, and setting the HTTPS port all return FunctionErrorCode.NoSupport.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportNetwork : INetwork
    {
        public FunctionErrorCode GetNetwork(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetNetwork(RemoteDevice device, int port, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// Out-of-range port numbers and empty DNS strings are not rejected separately; every input
        /// gives NoSupport.
        /// </summary>
        public FunctionErrorCode SetNetwork(RemoteDevice device, int port, string dns1, string dns2, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetHttpsPort(RemoteDevice device, int port, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
