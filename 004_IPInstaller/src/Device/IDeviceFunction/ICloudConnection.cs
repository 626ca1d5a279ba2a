/*
 * Reads and sets cloud connection settings, reads connection status separately, and reads or sets
 * host communication. Settings go in as a CloudConnectionObject, while host communication takes a
 * plain mode string whose accepted values the interface does not constrain.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ICloudConnection
    {
        FunctionErrorCode GetCloudConnection(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetCloudConnectionStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetCloudConnection(RemoteDevice device, CloudConnectionObject cloudConnectionObject, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetHostCommunication(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetHostCommunication(RemoteDevice device, string mode, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
