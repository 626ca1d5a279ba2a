/*
 * Callback carrying a grid row and a result text.
 */
using IP_Installer.Device;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace IP_Installer.Common
{
    public delegate void DelegateCallback2RemoteGridViewRowInfoAndstring(GridViewRowInfo row, string result);
}
