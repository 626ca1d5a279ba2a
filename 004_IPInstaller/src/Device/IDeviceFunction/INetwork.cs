/*
 * Reads network settings and sets the port; the second SetNetwork overload also sets two DNS
 * server strings along with the port.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface INetwork
    {
        FunctionErrorCode GetNetwork(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetNetwork(RemoteDevice device, int port, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetNetwork(RemoteDevice device, int port, string dns1, string dns2, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
