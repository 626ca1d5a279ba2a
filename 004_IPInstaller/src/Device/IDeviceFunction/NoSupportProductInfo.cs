/*
 * Answers reading and renaming product information with FunctionErrorCode.NoSupport.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportProductInfo : IProductInfo
    {
        public FunctionErrorCode GetProductInfo(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// name is not applied to the device, so the device name stays unchanged.
        /// </summary>
        public FunctionErrorCode SetProductInfo(RemoteDevice device, string name, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
