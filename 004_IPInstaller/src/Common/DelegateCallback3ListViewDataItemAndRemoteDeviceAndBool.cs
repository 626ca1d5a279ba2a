/*
 * Callback with a list item, its remote device and a login-check flag.
 */
using IP_Installer.Device;
using Telerik.WinControls.UI;

namespace IP_Installer.Common
{
    public delegate void DelegateCallback3ListViewDataItemAndRemoteDeviceAndBool(ListViewDataItem item, RemoteDevice device, bool checkLoginStatus);
}
