/*
 * Callback signature receiving one remote device and returning nothing.
 */
using System.Windows;
using IP_Installer.Device;

namespace IP_Installer.Common
{
    public delegate void DelegateCallbackRemoteDevice(RemoteDevice device);
}
