/*
 * Sends one command string to a device, with a callback.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ICommandLine
    {
        FunctionErrorCode SetCommandLine(RemoteDevice device, string strCommand, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
