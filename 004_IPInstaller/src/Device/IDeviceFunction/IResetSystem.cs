/*
 * Restarts a device, factory-resets it with or without keeping network settings, and reads or sets
 * power mode. SetPowerMode puts the callback before the mode string, unlike the other methods,
 * where the callback comes last.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IResetSystem
    {
        FunctionErrorCode SetRestart(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetFactoryResetExceptNetwork(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetFactoryResetAll(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetPowerMode(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string mode);
        FunctionErrorCode GetPowerMode(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
