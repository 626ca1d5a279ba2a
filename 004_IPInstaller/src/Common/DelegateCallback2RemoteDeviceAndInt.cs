/*
 * Callback carrying a remote device and one integer value.
 */
using IP_Installer.Device;

namespace IP_Installer.Common
{
    public delegate void DelegateCallback2RemoteDeviceAndInt(RemoteDevice device, int param);
}
