/*
 * Reads and writes multicast settings selected by a string number; port, TTL and IP are strings,
 * and use is a bool.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IMulticast
    {
        FunctionErrorCode GetMulticast(RemoteDevice device, string number, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetMulticast(RemoteDevice device, string number, bool use, string port, string ttl, string ip, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
