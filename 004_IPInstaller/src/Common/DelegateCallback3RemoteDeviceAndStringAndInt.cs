/*
 * Device callback with a message and progress value, returning a flag.
 */
using IP_Installer.Device;

namespace IP_Installer.Common
{
    public delegate bool DelegateCallback3RemoteDeviceAndStringAndInt(RemoteDevice device, string resultMessage, int nProgress);
}
