/*
 * Records one bookmark tree node together with its depth, its position among siblings, the parent
 * node's tag and a list of device MAC strings. AddDevice and DeleteDevice both check membership
 * through FindDevice first. As long as MACs are added only through AddDevice and not through the
 * MacList setter, the list holds each MAC at most once.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace IP_Installer.BookmarkManager
{
    public class Bookmark
    {
        private TreeNode node;
        private int level;
        private int index;
        private string parentGuid;
        private List<string> macList = new List<string>();


        public Bookmark()
        {
        }

        public TreeNode Node
        {
            get => node;
            set => node = value;
        }

        public int Level
        {
            get => level;
            set => level = value;
        }

        public int Index
        {
            get => index;
            set => index = value;
        }

        public string ParentGuid
        {
            get => parentGuid;
            set => parentGuid = value;
        }

        public List<string> MacList
        {
            get => macList;
            set => macList = value;
        }

        private bool FindDevice(string mac)
        {
            return macList.Contains(mac);
        }

        public void AddDevice(string mac)
        {
            if (!FindDevice(mac))
            {
                macList.Add(mac);
            }
        }

        public void DeleteDevice(string mac)
        {
            if (FindDevice(mac))
            {
                macList.Remove(mac);
            }
        }

        /// <summary>
        /// Reads the key from the node's Tag, so Node and its Tag must both be set before calling.
        /// </summary>
        public string GetKey()
        {
            return node.Tag.ToString();
        }
    }
}
