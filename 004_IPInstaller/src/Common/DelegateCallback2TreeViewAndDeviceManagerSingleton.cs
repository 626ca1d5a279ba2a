/*
 * Callback receiving a device tree view and the device manager.
 */
using System.Windows.Forms;

namespace IP_Installer.Common
{
    public delegate void DelegateCallback2TreeViewAndDeviceManagerSingleton(TreeView treeViewDevice, Device.DeviceManagerSingleton deviceManager);
}
