/*
 * Declares reading and writing a device's SNMP settings and SNMP trap settings. Each write takes
 * its new values as an untyped object, so the compiler does not check which type is passed.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiSnmpSetting
    {
        FunctionErrorCode GetSNMP(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetSNMP(RemoteDevice device, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetSnmpTrap(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetSnmpTrap(RemoteDevice device, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
