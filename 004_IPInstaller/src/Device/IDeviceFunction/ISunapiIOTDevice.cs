/*
 * Declares reading an IoT device's attributes, settings and beacon list, plus a reset call. None
 * of the four takes a channel or a value, only the device and a callback.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiIoTDevice
    {
        FunctionErrorCode GetIoTDeviceAttribute(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetIoTDeviceSetting(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetIoTDeviceBeaconList(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetIoTDeviceReset(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
