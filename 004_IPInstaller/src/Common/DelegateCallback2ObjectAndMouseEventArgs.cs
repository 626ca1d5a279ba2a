/*
 * Callback with a sender and Windows Forms mouse event arguments.
 */
using System.Windows.Forms;
using IP_Installer.Device;
using Telerik.WinControls.Primitives;

namespace IP_Installer.Common
{
    public delegate void DelegateCallback2ObjectAndMouseEventArgs(object sender, MouseEventArgs e);
}
