/*
 * Callback signature taking a flag and a text value.
 */
using Telerik.WinControls.UI;

namespace IP_Installer.Common
{
    public delegate void DelegateCallback2BoolAndString(bool bParam, string strParam);
}
