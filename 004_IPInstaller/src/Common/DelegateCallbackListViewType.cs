/*
 * Callback signature receiving one ListViewType value and returning nothing.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using IP_Installer.Device;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace IP_Installer.Common
{
    public delegate void DelegateCallbackListViewType(ListViewType type);
}
