/*
 * Callback with a sender and Telerik state changed event arguments.
 */
using IP_Installer.Device;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace IP_Installer.Common
{
    public delegate void DelegateCallback2ObjectAndStateChangedEventArgs(object sender, StateChangedEventArgs args);
}
