/*
 * Callback with the standard sender and EventArgs shape of .NET event handlers.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using IP_Installer.Device;
using Telerik.WinControls.Primitives;

namespace IP_Installer.Common
{
    public delegate void DelegateCallback2ObjectAndEventArgs(object sender, EventArgs e);
}
