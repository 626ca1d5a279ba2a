/*
 * Callback receiving a remote device plus two integer values.
 */
using IP_Installer.Device;

namespace IP_Installer.Common
{
    public delegate void DelegateCallbackRemoteDeviceAndIntAndInt(RemoteDevice device, int ch, int pf);
}
