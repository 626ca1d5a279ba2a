/*
 * Reads product information and sets the device name from a string, both with callbacks.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IProductInfo
    {
        FunctionErrorCode GetProductInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetProductInfo(RemoteDevice device, string name, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
