/*
 * Callback receiving Windows Forms mouse event arguments without a sender.
 */
using System.Windows.Forms;
using IP_Installer.Device;
using Telerik.WinControls.UI;

namespace IP_Installer.Common
{
    public delegate void DelegateCallbackMouseEvent(MouseEventArgs args);
}
