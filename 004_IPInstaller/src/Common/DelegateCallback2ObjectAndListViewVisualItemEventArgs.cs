/*
 * Callback with a sender and Telerik list view visual item event arguments, matching that
 * library's item handlers.
 */
using System.Windows.Forms;
using IP_Installer.Device;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

namespace IP_Installer.Common
{
    public delegate void DelegateCallback2ObjectAndListViewVisualItemEventArgs(object sender, ListViewVisualItemEventArgs e);

}
