/*
 * Callback with an integer, a string array and a target combo box.
 */
using System.Windows.Forms;
using IP_Installer.CommonEnum;

namespace IP_Installer.Common
{
    public delegate void DelegateCallback3IntAndStringArrayAndComboBox(int param1, string[] param2, ComboBox combo);
}
