/*
 * Fills a tree view with the local network adapters and their IP addresses under a single root
 * node, marking with (*) the entry that matches Default. GetNetworkStateList stores the tree in a
 * static field and then runs clear, fill and expand in that order. Each of those helpers moves
 * itself onto the tree's UI thread with Invoke, so the whole routine can be started from a worker
 * thread. Adapter data comes from SystemManager.InitNetworkStateList as an enumerator of
 * MyAdapterInfo values.
 */
using IP_Installer.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IP_Installer.UI.main
{
    static class NetworkState
    {
        /// <summary>
        /// Assigned at the start of every GetNetworkStateList call and read by the three helpers,
        /// so they only work after it has been set.
        /// </summary>
        private static TreeView _treeViewNetworkStatus;

        /// <summary>
        /// Compared with each IP text to choose the one to mark; a change shows only on the next
        /// GetNetworkStateList call.
        /// </summary>
        private static string _default = "Default";
        public static string Default
        {
            get { return _default; }
            set { _default = value; }
        }

        public static void GetNetworkStateList(TreeView treeViewNetworkStatus)
        {
            NetworkState._treeViewNetworkStatus = treeViewNetworkStatus;
            InitNetworkStatusTree();

            IDictionaryEnumerator ie = SystemManager.InitNetworkStateList();

            // With a null enumerator, only the root node remains, and it is still expanded.
            if (ie != null)
            {
                List<MyAdapterInfo> list = new List<MyAdapterInfo>();

                while (ie.MoveNext())
                {
                    MyAdapterInfo info = ie.Value as MyAdapterInfo;
                    list.Add(info);
                }

                string localTxt = "";

                foreach (MyAdapterInfo info in list)
                {
                    TreeNode root = new TreeNode(info.GetAdditonalInfo());
                    localTxt = AddNetworkStatusTree(localTxt, info, root);
                }
            }

            ExpandNetworkStatusTree();
        }

        private static void InitNetworkStatusTree()
        {
            if (_treeViewNetworkStatus.InvokeRequired)
            {
                MethodInvoker d = new MethodInvoker(InitNetworkStatusTree);
                _treeViewNetworkStatus.Invoke(d);
                return;
            }
            _treeViewNetworkStatus.Nodes.Clear();
            // This uses Contains rather than equality, so the root is starred whenever the value
            // still includes the word Default, as the initial value does.
            if (_default.Contains("Default"))
            {
                _treeViewNetworkStatus.Nodes.Add("Default (*)");
            }
            else
            {
                _treeViewNetworkStatus.Nodes.Add("Default");
            }
        }


        private static string AddNetworkStatusTree(string localTxt, MyAdapterInfo info, TreeNode node)
        {
            if (_treeViewNetworkStatus.InvokeRequired)
            {
                DelegateCallback3StringAndMyaAdapterInfoAndTreeNode de = new DelegateCallback3StringAndMyaAdapterInfoAndTreeNode(AddNetworkStatusTree);
                _treeViewNetworkStatus.Invoke(de, localTxt, info, node);


                // On this path, the returned text is the value that was passed in, because the
                // result of Invoke is discarded. The caller only feeds it back in, where it is
                // overwritten before use unless the adapter has no IPs.
                return localTxt;
            }
            foreach (MyIPAddr ipaddr in info.IPList)
            {
                localTxt = ipaddr.IP;

                // Exact, case-sensitive match: when Default equals this IP text, the child label
                // is the address followed by (*).
                if (localTxt.Equals(_default))
                {
                    localTxt += " (*)";
                }

                TreeNode subNode = new TreeNode(localTxt);
                node.Nodes.Add(subNode);
            }
            // Adapters go under the root node created by InitNetworkStatusTree, so that method
            // must run first.
            _treeViewNetworkStatus.Nodes[0].Nodes.Add(node);
            return localTxt;
        }

        private static void ExpandNetworkStatusTree()
        {
            if (_treeViewNetworkStatus.InvokeRequired)
            {
                MethodInvoker d = new MethodInvoker(ExpandNetworkStatusTree);
                _treeViewNetworkStatus.Invoke(d);


                return;
            }
            _treeViewNetworkStatus.ExpandAll();
        }
    }
}
