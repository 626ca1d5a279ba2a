/*
 * Callback pairing a list view item with its remote device.
 */
using IP_Installer.Device;
using Telerik.WinControls.UI;

namespace IP_Installer.Common
{
    public delegate void DelegateCallback2ListViewDataItemAndRemoteDevice(ListViewDataItem item, RemoteDevice device);
}
