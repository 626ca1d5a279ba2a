/*
 * Single capability query for a device, returning a FunctionErrorCode and taking a callback.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ICapability
    {
        FunctionErrorCode GetCapability(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
