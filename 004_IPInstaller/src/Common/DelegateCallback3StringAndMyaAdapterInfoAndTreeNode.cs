/*
 * Callback taking text, adapter info and a tree node, returning text.
 */
using System.Windows.Forms;

namespace IP_Installer.Common
{
    public delegate string DelegateCallback3StringAndMyaAdapterInfoAndTreeNode(string localTxt, MyAdapterInfo info, TreeNode node);
}
