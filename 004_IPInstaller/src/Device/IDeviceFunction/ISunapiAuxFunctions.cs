/*
 * Reads auxiliary function attributes and drives wiper, heater and free-form commands on a
 * channel. SetAuxWiper takes an untyped object argument, SetAuxHeater takes no extra value, and
 * SetAuxCommand sends a raw command string.
 */
using Ionic.Zip;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiAuxFunctions
    {
        FunctionErrorCode GetAttributeAuxFunction(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetAuxWiper(RemoteDevice device, object arg, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetAuxHeater(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetAuxCommand(RemoteDevice device, string command, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
