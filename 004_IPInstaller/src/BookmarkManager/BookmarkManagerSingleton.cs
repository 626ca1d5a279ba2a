/*
 * Keeps one shared registry that maps a GUID string, stored in each TreeNode's Tag, to a Bookmark
 * holding that node's position and device MAC list. Nodes get their GUID from AddRootBookmark or
 * getNewNode. AddBookmark then registers them, but it does nothing until mainTree is assigned. The
 * device methods find a bookmark by key, or by the Key field left by the last AddRootBookmark, and
 * add or remove MACs. Deletion walks a node's subtree to drop entries, sparing the entry whose key
 * equals Key.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using IP_Installer.MultiLanguage;

namespace IP_Installer.BookmarkManager
{
    public sealed class BookmarkManagerSingleton
    {
        //traversal tree 
        private static BookmarkManagerSingleton instance = null;
        private static readonly object padlock = new object();
        /// <summary>
        /// Maps each node's Tag GUID string to its Bookmark.
        /// </summary>
        private readonly Dictionary<string, Bookmark> bookmarkList;
        private int lastBookMarkCount;
        public int offlineBookmark;
        /// <summary>
        /// Key of the latest root made by AddRootBookmark; the list-only AddBookmarkDevice targets
        /// it, and both delete paths leave its entry in place.
        /// </summary>
        private string _key;
        /// <summary>
        /// AddBookmark does nothing while this is null, and PrintTreeAll returns at once.
        /// </summary>
        public TreeView mainTree;

        public Dictionary<string, Bookmark> BookmarkList => bookmarkList;

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public int LastBookmarkCount
        {
            get => lastBookMarkCount;
            set => lastBookMarkCount = value;
        }

        BookmarkManagerSingleton()
        {
            bookmarkList = new Dictionary<string, Bookmark>();
        }

        /// <summary>
        /// Created on first read inside the lock, so concurrent first reads still yield a single
        /// instance.
        /// </summary>
        public static BookmarkManagerSingleton Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new BookmarkManagerSingleton();
                    }

                    return instance;
                }
            }
        }

        /// <summary>
        /// Nodes that already carry a Tag are left alone. Otherwise a new GUID becomes both the Tag
        /// and Key before AddBookmark runs. With mainTree null, Tag and Key still change but
        /// nothing is registered.
        /// </summary>
        public void AddRootBookmark(TreeNode node)
        {
            // if has key, ignore
            if (node.Tag != null)
            {
                return;
            }
            
            // Add tag for new node
            _key = Guid.NewGuid().ToString();
            node.Tag = _key;
            
            // add new node
            if (!bookmarkList.ContainsKey(_key))
            {
                AddBookmark(node);
            }
        }


        /// <summary>
        /// Builds a tagged node without registering it. With an empty name and LastBookmarkCount at
        /// 2, the text is the translated "New Site " plus "#3", and the counter becomes 3. Null
        /// comes back only if the fresh GUID is already a key.
        /// </summary>
        public TreeNode getNewNode(string name="")
        {

            TreeNode node;
            // Add tag for new node
            string key = Guid.NewGuid().ToString();

            if (string.IsNullOrEmpty(name))
            {
                node = new TreeNode(GetNewBookmarkName());
            }
            else
            {
                node = new TreeNode(name);
            }
            
            node.Tag = key;
            
            // add new node
            if (!bookmarkList.ContainsKey(key))
            {
                return node;
            }

            return null;
        }

        
        /// <summary>
        /// The node's Tag must be a string, since a null key makes ContainsKey throw
        /// ArgumentNullException; an already registered node is ignored. Level and Index are copied
        /// now and do not follow later moves in the tree.
        /// </summary>
        public void AddBookmark(TreeNode node, List<string> macList=null)
        {
            if (mainTree == null)
            {
                return;
            }
            if (!bookmarkList.ContainsKey((string) node.Tag))
            {
                // Add Data to New Category
                Bookmark item = new Bookmark
                {
                    Node = node,
                    Level = node.Level,
                    Index = node.Index
                };

                // Device 
                if (macList != null)
                {
                    foreach (string mac in macList)
                    {
                        item.AddDevice(mac);
                    }
                }

                // Set Parent Category Guid
                if (node.Parent != null)
                {
                    // The parent's Tag must also be a string, or this cast throws.
                    item.ParentGuid = (string) node.Parent.Tag;
                }

                string key = string.Empty;
                if (!string.IsNullOrEmpty((string) node.Tag))
                {
                    key = (string) node.Tag;
                }

                // Add Element to List
                bookmarkList.Add(key, item);
            }
        }


        /// <summary>
        /// param must be the string key; a non-string becomes null and the lookup throws. Only
        /// dictionary entries are dropped, while the TreeNode objects stay in the tree.
        /// </summary>
        public void DeleteBookmark(object param)
        {
            if (param == null)
            {
                return;
            }
            
            // find node 
            string key = param as string;
            if (bookmarkList.ContainsKey(key))
            {
                Bookmark removeItem = bookmarkList[key];

                DeleteRecursive(removeItem.Node);
                Trace.WriteLine("Delete" + (removeItem.Node.Text));

                if (key != null && Key != key)
                {
                    bookmarkList.Remove(key);
                }
            }
        }

        /// <summary>
        /// Empties the bookmark's MAC list but keeps the bookmark; unknown keys are ignored.
        /// </summary>
        public void DeleteBookmarkAllDevice(object param)
        {
            if (param == null)
            {
                return;
            }
            // find node 
            string key = param as string;
            if (bookmarkList.ContainsKey(key))
            {
                bookmarkList[key].MacList.Clear();
            }
        }
        
        /// <summary>
        /// Post-order walk that removes every descendant entry, deepest first, but never the node
        /// passed in; children whose Tag is not a string, or equals Key, are kept.
        /// </summary>
        public void DeleteRecursive(TreeNode treeNode)
        {
            foreach (TreeNode tn in treeNode.Nodes)
            {
                DeleteRecursive(tn);
                string key = tn.Tag as string;
                Trace.WriteLine("Delete" + (tn.Text));

                if (key != null && Key != key)
                {
                    bookmarkList.Remove(key);
                }
            }
        }

        // edit
        public void EditBookmark(string key, Bookmark item)
        {
        }

        private string GetNewBookmarkName()
        {
            return MultilingualOperation.GetTransText(@"New Site ") +"#" + ++lastBookMarkCount;
        }

        private string GetNewBookmarkOfflineName()
        {
            // Gives the yyMMdd date, then the translated "_Offline", then "#" and the raised
            // counter, so the first name ends in "#1".
            string currentDate = DateTime.Now.ToString("yyMMdd");
            
            return currentDate+ MultilingualOperation.GetTransText(@"_Offline") + "#"+ ++offlineBookmark;
        }
        /// <summary>
        /// Unknown keys throw KeyNotFoundException, which the empty catch swallows, so the call
        /// simply does nothing; a null list is also a no-op.
        /// </summary>
        public void AddBookmarkDevice(string key, List<string> macList)
        {
            try
            {
                Bookmark item = bookmarkList[key];
                // Device 
                if (macList != null)
                {
                    foreach (string mac in macList)
                    {
                        item.AddDevice(mac);
                    }
                }
            }
            catch 
            {
            }
        }

        public void AddBookmarkDevice(List<string> macList)
        {
            try
            {
                Bookmark item = bookmarkList[_key];
                // Device 
                if (macList != null)
                {
                    foreach (string mac in macList)
                    {
                        item.AddDevice(mac);
                    }
                }
            }
            catch 
            {
            }
        }
        
        /// <summary>
        /// Removes each listed MAC that is present; unknown keys and null lists are silently
        /// ignored.
        /// </summary>
        public void DeleteBookmarkDevice(string key, List<string> macList)
        {
            try
            {
                Bookmark item = bookmarkList[key];
                // Device 
                if (macList != null)
                {
                    foreach (string mac in macList)
                    {
                        item.DeleteDevice(mac);
                    }
                }
            }
            catch 
            {
            }
        }
        

        /// <summary>
        /// Returns the bookmark's own list rather than a copy, so changes through it skip
        /// AddDevice's duplicate check; null for a null or unknown key.
        /// </summary>
        public List<string> GetBookmarkDevice(string key)
        {
            if (null == key)
                return null;
            
            if (!bookmarkList.ContainsKey(key))
                return null;

            return bookmarkList[key].MacList;
        }

        public void PrintBookmarkList()
        {
            foreach (KeyValuePair<string, Bookmark> item in BookmarkList)
            {
                string sValue = string.Empty;
                for (int i = 0; i < item.Value.Level; i++)
                {
                    sValue += "        ";
                }

                foreach (string mac in item.Value.MacList)
                {
                }
            }
        }

        void PrintRecursive(TreeNode treeNode)
        {
            string sValue = string.Empty;
            for (int i = 0; i < treeNode.Level; i++)
            {
                sValue += "        ";
            }

            // Call Recursive
            foreach (TreeNode tn in treeNode.Nodes)
            {
                PrintRecursive(tn);
            }
        }

        // Call the procedure using the top-level nodes. 
        public void PrintTreeAll()
        {
            if (mainTree == null)
            {
                return;
            }
            foreach (TreeNode node in mainTree.Nodes)
            {
                PrintRecursive(node);
            }
        }

        public void PrintMacList(List<string> macList)
        {
            foreach (var mac in macList)
            {
            }
        }
    }
}
