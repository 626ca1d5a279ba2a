/*
 * Callback reporting a device's result message and percentage for a Windows Forms list item.
 */
using System.Windows.Forms;
using IP_Installer.Device;

namespace IP_Installer.Common
{
    public delegate void DelegateCallback4RemoteDeviceAndListViewItemAndStringAndInt(RemoteDevice device, ListViewItem item, string resultMessage, int percentage);
   
}
