/*
 * Declares one call that requests a device's dying message, taking the device and a callback.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiDyingMessage
    {
        FunctionErrorCode GetDeviceDyingMessage(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
