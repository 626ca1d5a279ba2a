/*
 * Progress callback: sender, a percentage and a status text.
 */
using System.Windows.Forms;

namespace IP_Installer.Common
{
    public delegate void DelegateCallback3ObjectAndIntAndString(object sender, int percent, string status);
}
