/*
 * Builds the right-click menu for the device grid and handles the grid's other user actions:
 * column show/hide, search-row filtering, double-click opening, and adding or clearing device
 * tags. The cell menu is rebuilt from scratch each time it opens, and each item is wired to a
 * handler kept elsewhere in MainForm. SearchRowPropertyChanged sets isSearchRowfiltering, and
 * SearchTextChanged reads that flag together with PrevValue and deviceTypeCurrentFilter to rebuild
 * the grid's FilterDescriptors. The tag handlers find each selected row's device through
 * _deviceManager by its MacAddress cell and write the device's TagList back into the row's Tag
 * cell as a comma-joined string. The InfoType and UpdateType enums are declared here as nested
 * types of MainForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.PerformanceData;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Facility.Definition.Http;
using FlyleafLib;
using IP_Installer.BookmarkManager;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using IP_Installer.Network.EntryPoint;
using IP_Installer.UI;
using IP_Installer.UI.Main_ContextMenu_Function.AddSite;
using IP_Installer.UI.Main_ContextMenu_Function.Communication;
using IP_Installer.UI.Main_ContextMenu_Function.Id_Password;
using IP_Installer.UI.Main_ContextMenu_Function.IP_Port;
using IP_Installer.UI.Main_ContextMenu_Function.Log_Backup;
using IP_Installer.UI.Main_ContextMenu_Function.Network_Diag;
using IP_Installer.UI.Main_ContextMenu_Function.NTP_DateTime;
using IP_Installer.UI.Main_ContextMenu_Function.SSL_Setup;
using IP_Installer.UI.Main_ContextMenu_Function.UpdateFirmware;
using IP_Installer.UI.Main_ContextMenu_Function.Video_Preview;
using IP_Installer.UI.Main_ContextMenu_Function.Viewer;
using IP_Installer.UI.Main_ContextMenu_Function.AlvaLix;
using IP_Installer.UI.Options;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using CommonUtility = IP_Installer.Common.CommonUtility;
using FilterDescriptor = Telerik.WinControls.Data.FilterDescriptor;
using FilterOperator = Telerik.WinControls.Data.FilterOperator;
using InfoType = IP_Installer.MainForm.InfoType;
using NETWORK = IP_Installer.Network;
using Timer = System.Threading.Timer;
using UpdateType = IP_Installer.MainForm.UpdateType;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace IP_Installer
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Static, so one dictionary is shared by every MainForm instance. It maps an int key to a
        /// LiveViewer_Form.
        /// </summary>
        private static Dictionary<int, UI.Main_ContextMenu_Function.Live_Video_View.LiveViewer_Form> liveVideoViewDlgList = new Dictionary<int, UI.Main_ContextMenu_Function.Live_Video_View.LiveViewer_Form>();
        /// <summary>
        /// Pop up context menu when cell is right clicked
        /// </summary>
        /// <param name="e">Context menu</param>
        private void CreateCellContextMenu(ContextMenuOpeningEventArgs e)
        {
            // Clear current context menu
            e.ContextMenu.Items.Clear();
            // BeginInit and the EndInit at the end of the method bracket the whole batch of
            // additions. The Clear just before it keeps items from an earlier opening from piling
            // up, because the menu is rebuilt on every opening.
            e.ContextMenu.BeginInit();
            //Add Live viewer
            RadMenuItem LiveViewMenuItem = new RadMenuItem();
            LiveViewMenuItem.Name = "VideoView1Ch_ToolStripMenuItem";
            LiveViewMenuItem.Text = MultilingualOperation.GetTransText("Live Viewer");
            // Handlers are attached to MouseUp rather than Click, so they run when a mouse button
            // is released over the item. Handlers written with an EventArgs parameter still bind,
            // through delegate parameter contravariance.
            LiveViewMenuItem.MouseUp += VideoView1ChToolStripMenuItemClick;
            e.ContextMenu.Items.Add(LiveViewMenuItem);
            //Change Device Name
            RadMenuItem editDeviceNameMenuItem = new RadMenuItem();
            editDeviceNameMenuItem.Name = "editDeviceNameToolStripMenuItem";
            editDeviceNameMenuItem.Text = MultilingualOperation.GetTransText("Edit Device Name");
            editDeviceNameMenuItem.MouseUp += EditDeviceNameToolStripMenuItemClick;
            e.ContextMenu.Items.Add(editDeviceNameMenuItem);
            // Separators split the menu into groups: viewing and naming, selection, tags, device
            // settings, and external tools.
            e.ContextMenu.Items.Add(new RadMenuSeparatorItem());
            //Select All
            RadMenuItem selectAllMenuItem = new RadMenuItem();
            selectAllMenuItem.Name = "selectAllToolStripMenuItem";
            selectAllMenuItem.Text = MultilingualOperation.GetTransText("Select All");
            selectAllMenuItem.MouseUp += SelectAllToolStripMenuItemClick;
            e.ContextMenu.Items.Add(selectAllMenuItem);
            //Clear
            RadMenuItem clearMenuItem = new RadMenuItem();
            clearMenuItem.Name = "clearToolStripMenuItem";
            clearMenuItem.Text = MultilingualOperation.GetTransText("Clear");
            clearMenuItem.MouseUp += ClearToolStripMenuItemClick;
            e.ContextMenu.Items.Add(clearMenuItem);
            //Reverse
            RadMenuItem reverseMenuItem = new RadMenuItem();
            reverseMenuItem.Name = "reverseToolStripMenuItem";
            reverseMenuItem.Text = MultilingualOperation.GetTransText("Reverse");
            reverseMenuItem.MouseUp += ReverseToolStripMenuItemClick;
            e.ContextMenu.Items.Add(reverseMenuItem);
            //Add Site...
            RadMenuItem addSiteMenuItem = new RadMenuItem();
            addSiteMenuItem.Name = "addSiteToolStripMenuItem";
            addSiteMenuItem.Text = MultilingualOperation.GetTransText("Add Site");

            // Add the Site menu if there is the bookmarkList
            if (treeViewBookmark.Nodes.Count > 0 && _bookmarkManager.BookmarkList.Count > 0)
            {
                foreach (TreeNode node in treeViewBookmark.Nodes)
                {
                    // Each top-level bookmark node is passed with the parent item, so the helper
                    // hangs that node's entries under "Add Site".
                    AddSiteContextMenuItem(node, addSiteMenuItem);
                }
            }

            e.ContextMenu.Items.Add(addSiteMenuItem);
            //Tags
            RadMenuItem tagsMenuItem = new RadMenuItem();
            // The TAG item is a parent only and has no handler. Its two children carry the add and
            // delete actions.
            tagsMenuItem.Name = "tAGToolStripMenuItem";
            tagsMenuItem.Text = MultilingualOperation.GetTransText("TAG");
            //Tags Add
            RadMenuItem TagAddMenuItem = new RadMenuItem();
            TagAddMenuItem.Name = "AddToolStripMenuItem";
            TagAddMenuItem.Text = MultilingualOperation.GetTransText("Add / Select");
            TagAddMenuItem.MouseUp += AddToolStripMenuItem_Click;
            tagsMenuItem.Items.Add(TagAddMenuItem);
            //Tags Delete
            RadMenuItem TagDeleteMenuItem = new RadMenuItem();
            TagDeleteMenuItem.Name = "deleteToolStripMenuItem";
            TagDeleteMenuItem.Text = MultilingualOperation.GetTransText("Delete");
            TagDeleteMenuItem.MouseUp += deleteToolStripMenuItem_Click;
            tagsMenuItem.Items.Add(TagDeleteMenuItem);
            e.ContextMenu.Items.Add(tagsMenuItem);
            e.ContextMenu.Items.Add(new RadMenuSeparatorItem());
            //Date & Time
            RadMenuItem DateTimeMenuItem = new RadMenuItem();
            DateTimeMenuItem.Name = "toolStripMenuItem_DateTime";
            // The doubled ampersand shows a literal "&" in the menu text instead of marking the
            // next letter as a mnemonic key.
            DateTimeMenuItem.Text = MultilingualOperation.GetTransText("Date") + " && " + MultilingualOperation.GetTransText("Time");
            DateTimeMenuItem.MouseUp += radButtonDateTime_Click;
            e.ContextMenu.Items.Add(DateTimeMenuItem);
            //IP & Port
            RadMenuItem IPPortMenuItem = new RadMenuItem();
            IPPortMenuItem.Name = "toolStripMenuItem_IPPort";
            // Only "Port" goes through translation. "IP" stays the same in every language.
            IPPortMenuItem.Text = "IP && " + MultilingualOperation.GetTransText("Port");
            IPPortMenuItem.MouseUp += radButtonIPnPort_Click;
            e.ContextMenu.Items.Add(IPPortMenuItem);
            //SSL Setup
            RadMenuItem SSLSetupMenuItem = new RadMenuItem();
            SSLSetupMenuItem.Name = "toolStripMenuItem_Https";
            SSLSetupMenuItem.Text = MultilingualOperation.GetTransText("HTTPS");
            SSLSetupMenuItem.MouseUp += RadMenuItemSslSetupClick;
            e.ContextMenu.Items.Add(SSLSetupMenuItem);
            //802.1x
            RadMenuItem x802MenuItem = new RadMenuItem();
            x802MenuItem.Name = "toolStripMenuItem_802x";
            x802MenuItem.Text = MultilingualOperation.GetTransText("802.1x");
            x802MenuItem.MouseUp += RadMenuItem802SettingClick;
            e.ContextMenu.Items.Add(x802MenuItem);
            //Auto Config
            RadMenuItem AutoIPMenuItem = new RadMenuItem();
            AutoIPMenuItem.Name = "toolStripMenuItem_AutoIPConf";
            AutoIPMenuItem.Text = MultilingualOperation.GetTransText("Auto IP Configure");
            AutoIPMenuItem.MouseUp += radButtonAutoIPConfig_Click;
            e.ContextMenu.Items.Add(AutoIPMenuItem);
            //Multicast
            RadMenuItem MulticastMenuItem = new RadMenuItem();
            MulticastMenuItem.Name = "toolStripMenuItem_Multicast";
            MulticastMenuItem.Text = MultilingualOperation.GetTransText("Multicast");
            MulticastMenuItem.MouseUp += RadMenuItemSetMulticastClick1;
            e.ContextMenu.Items.Add(MulticastMenuItem);
            //Language
            RadMenuItem LanguageMenuItem = new RadMenuItem();
            LanguageMenuItem.Name = "toolStripMenuItem_Language";
            LanguageMenuItem.Text = MultilingualOperation.GetTransText("Language");
            // The Language item runs the product-info handler rather than a handler of its own.
            LanguageMenuItem.MouseUp += radButtonProductInfo_Click;
            e.ContextMenu.Items.Add(LanguageMenuItem);
            //Restart
            RadMenuItem RestartMenuItem = new RadMenuItem();
            RestartMenuItem.Name = "toolStripMenuItem_Restart";
            RestartMenuItem.Text = MultilingualOperation.GetTransText("Restart");
            RestartMenuItem.MouseUp += radButtonRestart_Click;
            e.ContextMenu.Items.Add(RestartMenuItem);
            //Log Backup
            RadMenuItem LogBackupMenuItem = new RadMenuItem();
            LogBackupMenuItem.Name = "toolStripMenuItem_LogBackup";
            LogBackupMenuItem.Text = MultilingualOperation.GetTransText("Log") + " " + MultilingualOperation.GetTransText("Backup");
            LogBackupMenuItem.MouseUp += RadMenuItemSaveDeviceLogClick;
            e.ContextMenu.Items.Add(LogBackupMenuItem);
            //Open Platform
            RadMenuItem OpenPlatformMenuItem = new RadMenuItem();
            OpenPlatformMenuItem.Name = "toolStripMenuItem_OpenPlatform";
            OpenPlatformMenuItem.Text = MultilingualOperation.GetTransText("Open Platform");
            OpenPlatformMenuItem.MouseUp += RadMenuItemOpenSdkClick;
            e.ContextMenu.Items.Add(OpenPlatformMenuItem);
            //Diagnosis
            RadMenuItem DiagnosisMenuItem = new RadMenuItem();
            DiagnosisMenuItem.Name = "toolStripMenuItem_NetDiag";
            DiagnosisMenuItem.Text = MultilingualOperation.GetTransText("Network Diagnosis");
            DiagnosisMenuItem.MouseUp += RadButtonDiagnosisClick;
            e.ContextMenu.Items.Add(DiagnosisMenuItem);
            //User Access
            RadMenuItem UserAccessMenuItem = new RadMenuItem();
            UserAccessMenuItem.Name = "toolStripMenuItem_UserAccess";
            UserAccessMenuItem.Text = MultilingualOperation.GetTransText("User Access List");
            UserAccessMenuItem.MouseUp += RadButtonUserAccessListClick;
            e.ContextMenu.Items.Add(UserAccessMenuItem);
            e.ContextMenu.Items.Add(new RadMenuSeparatorItem());
            // CloudConnector
            RadMenuItem CloudConnectorMenuItem = new RadMenuItem();
            CloudConnectorMenuItem.Name = "toolStripMenuItem_CloudConnector";
            CloudConnectorMenuItem.Text = MultilingualOperation.GetTransText("CloudConnector");
            CloudConnectorMenuItem.MouseUp += RadButtonCloudConnectorClick;
            e.ContextMenu.Items.Add(CloudConnectorMenuItem);
            //AlvaLix
            RadMenuItem alvaLixMenu = new RadMenuItem();
            alvaLixMenu.Name = "alvaLixToolStripMenuItem";
            alvaLixMenu.Text = MultilingualOperation.GetTransText("AlvaLix");
            alvaLixMenu.MouseUp += AlvaLixToolStripMenuItemClick;


            // Two install locations are checked. The first is a AlvaLix folder next to the
            // executing assembly.
            string DetectorPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\AlvaLix\\AlvaLix.exe";
            // BaseDirectory ends with a separator, so the first GetDirectoryName only strips it
            // and the second moves up one level. For example, "C:\App\bin\" becomes "C:\App\bin"
            // and then "C:\App", giving "C:\App\AlvaLix\AlvaLix.exe".
            string BinPath = System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory)) + "\\AlvaLix\\AlvaLix.exe";
             // Two FileInfo objects are created so both install locations can be tested with
             // Exists.
             var WdecFile = new System.IO.FileInfo(DetectorPath);
            var WdecBinFile = new System.IO.FileInfo(BinPath);
            // The item is visible and enabled when either path exists. It is hidden and disabled
            // only when both are missing. In every case the item is still added to the menu.
            if (!WdecFile.Exists)
            {
                if (!WdecBinFile.Exists)
                {
                    alvaLixMenu.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
                    alvaLixMenu.Enabled = false;
                }
                else
                {
                    alvaLixMenu.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                    alvaLixMenu.Enabled = true;
                }
            }
            else
            {
                alvaLixMenu.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                alvaLixMenu.Enabled = true;
            }
            e.ContextMenu.Items.Add(alvaLixMenu);
            // Closes the BeginInit batch so the menu lays out once with all of its items.
            e.ContextMenu.EndInit();
        }
        /// <summary>
        /// Enable or Disable column by selection
        /// </summary>
        private void ColumnMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            // The item's Tag must hold a column name that exists in mainGridView. A null Tag or an
            // unknown name throws here. The check mark and the column's visibility are flipped
            // together so they stay in step.
            if (sender is RadMenuItem menuItem)
            {
                if (menuItem.IsChecked)
                {
                    menuItem.IsChecked = false;
                    mainGridView.Columns[menuItem.Tag.ToString()].IsVisible = false;
                }
                else
                {
                    menuItem.IsChecked = true;
                    mainGridView.Columns[menuItem.Tag.ToString()].IsVisible = true;
                }
            }
        }
        /// <summary>
        /// Called when Cell is selected
        /// </summary>
        private void mainGridView_SelectionChanging(object sender, GridViewSelectionCancelEventArgs e)
        {

        }

        /// <summary>
        /// Runs only once a search has finished with non-null criteria. Progress reports from a
        /// search still running are ignored.
        /// </summary>
        private void SearchTextChanged(object sender, SearchProgressChangedEventArgs e)
        {
            if (e.SearchCriteria != null && e.SearchFinished)
            {
                // A repeat of the last applied criteria returns early, so the filters are not
                // rebuilt for the same text.
                if (e.SearchCriteria == PrevValue)
                {
                    return;
                }
                else if (isSearchRowfiltering == false || e.SearchCriteria == "")
                {
                    Console.WriteLine("Not filtering");

                    // Clearing and then re-adding the device-type filters keeps them in force
                    // while any search filter is dropped. This branch runs when the criteria are
                    // empty or the search-row flag is off.
                    mainGridView.FilterDescriptors.Clear();
                    foreach (var deviceType in deviceTypeCurrentFilter)
                    {
                        mainGridView.FilterDescriptors.Add(deviceType);
                    }

                    // PrevValue is updated here as well, so an empty search that is sent again
                    // also hits the early return.
                    mainGridView.Refresh();
                    PrevValue = e.SearchCriteria;
                    return;
                }

                Console.WriteLine(string.Format("filtering :: {0}, {1}", e.SearchCriteria, e.SearchFinished));

                mainGridView.FilterDescriptors.Clear();

                // One Contains filter is built per visible column and grouped in a composite. For
                // example, criteria "192.168" lets a row through when any visible column's text
                // contains that substring.
                var allColumnFilter = new CompositeFilterDescriptor();
                foreach (var column in mainGridView.Columns)
                {
                    // The StatusImage and Snapshot columns hold images, not text, so they are left
                    // out of the text match.
                    if (column.FieldName == "StatusImage")
                        continue;
                    if (column.FieldName == "Snapshot")
                        continue;
                    // Hidden columns are skipped so a row does not match on text the user cannot
                    // see.
                    if (column.IsVisible)
                        allColumnFilter.FilterDescriptors.Add(new Telerik.WinControls.Data.FilterDescriptor(column.Name, Telerik.WinControls.Data.FilterOperator.Contains, e.SearchCriteria));
                }
                // Or makes a row pass the composite when any one column matches, rather than
                // requiring every column to match.
                allColumnFilter.LogicalOperator = FilterLogicalOperator.Or;
                // Device-type filters go in first and the search composite after them. Both stay
                // in the grid's filter collection at the same time.
                foreach (var deviceType in deviceTypeCurrentFilter)
                {
                    mainGridView.FilterDescriptors.Add(deviceType);
                }

                mainGridView.FilterDescriptors.Add(allColumnFilter);

                mainGridView.Refresh();

                // PrevValue is recorded only after the filters are applied. The next identical
                // finished search then hits the early return.
                PrevValue = e.SearchCriteria;
            }
        }

        /// <summary>
        /// Keeps isSearchRowfiltering current for SearchTextChanged and clears the search when the
        /// search row is hidden.
        /// </summary>
        private void SearchRowPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var args = e as GridPropertyChangedEventArgs;
            if (args != null)
            {
                if (args.PropertyName == "SearchCriteria")
                {
                    Console.WriteLine(string.Format("Property Changed NEW: {0}, OLD: {1}", args.NewValue, args.OldValue));

                    // NewValue and OldValue are typed as object, so == compares references, not
                    // string contents.
                    if (args.NewValue == args.OldValue)
                        isSearchRowfiltering = false;
                    else
                        isSearchRowfiltering = true;
                }

                if (args.PropertyName == "IsVisible")
                {
                    // Hiding the search row runs an empty search, so a search the user can no
                    // longer see or edit is not left active.
                    if (args.NewValue.Equals(false))
                    {
                        mainGridView.MasterView.TableSearchRow.Search(null);
                    }
                }
            }
        }



        /// <summary>
        /// Open the URL of the selected device
        /// </summary>
        private void mainGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a left double-click on an element whose class is "DataCell" opens the
                // device URL. Clicks on headers, the search row or empty space do nothing.
                var eleAt = mainGridView.ElementTree.GetElementAtPoint(e.Location);
                if (eleAt != null && eleAt.Class.Equals("DataCell"))
                {
                    IP_Installer.UI.main.OpenUrl.Open(mainGridView, _deviceManager);
                }
            }
        }

        /// <summary>
        /// Add Tag
        /// </summary>
        private void AddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A row with no MAC contributes an empty string instead of being dropped. The list
            // then keeps one entry per selected row.
            var MACAddressList = mainGridView.SelectedRows
                .Select(x => x.Cells["MacAddress"].Value != null ? x.Cells["MacAddress"].Value.ToString() : "")
                .ToList();

            // Gathers the distinct tags used anywhere in the grid for the dialog to offer. For
            // example, rows "a,b" and "b,c" give a, b and c. Split does not trim, so "a, b" yields
            // " b" as a separate tag.
            var exisitingTagSet = new List<String>();
            foreach (var gridRow in mainGridView.Rows)
            {
                if (gridRow.Cells["Tag"].Value != null && !gridRow.Cells["Tag"].Value.Equals(""))
                {
                    var cells = gridRow.Cells["Tag"].Value.ToString().Split(',');
                    exisitingTagSet.AddRange(cells);
                    exisitingTagSet = exisitingTagSet.Distinct().ToList();
                }
            }
            IP_Installer.UI.Main_ContextMenu_Function.Tag.TagForm tagForm = new IP_Installer.UI.Main_ContextMenu_Function.Tag.TagForm(MACAddressList, exisitingTagSet);
            tagForm.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks until the tag dialog closes. The grid refresh below therefore sees
            // whatever the dialog left in each device's TagList.
            tagForm.ShowDialog();
            // Both branches run the same refresh. The first posts it to the UI thread with
            // BeginInvoke when called off that thread. The second runs it directly.
            if (mainGridView.InvokeRequired)
            {
                BeginInvoke(new Action(() =>
                {
                    RemoteDevice device = null;
                    foreach (var row in mainGridView.SelectedRows)
                    {
                        if (row.Cells["MacAddress"].Value == null)
                            continue;

                        // A non-zero return from GetDevice means no device was found, so the row
                        // is skipped and its cell is left as it was.
                        if (_deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(),
                                out device, IP_Installer.CommonEnum.FormType.All) != 0)
                            continue;

                        if (row.Cells["Tag"] != null)
                        {
                            if (row.Cells["Tag"].Value != null)
                            {
                                // The cell is written only when its text differs from the joined
                                // TagList, which avoids needless cell updates. A row whose Tag
                                // cell value is null is never filled by this path.
                                if (!row.Cells["Tag"].Value.Equals(string.Join(",", device.TagList.ToArray())))
                                {
                                    row.Cells["Tag"].Value = String.Join(",", device.TagList.ToArray());
                                }
                            }
                        }
                    }
                }));
            }
            else
            {
                RemoteDevice device = null;
                foreach (var row in mainGridView.SelectedRows)
                {
                    if (row.Cells["MacAddress"].Value == null)
                        continue;

                    if (_deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(),
                            out device, IP_Installer.CommonEnum.FormType.All) != 0)
                        continue;

                    if (row.Cells["Tag"] != null)
                    {
                        if (row.Cells["Tag"].Value != null)
                        {
                            if (!row.Cells["Tag"].Value.Equals(string.Join(",", device.TagList.ToArray())))
                            {
                                row.Cells["Tag"].Value = String.Join(",", device.TagList.ToArray());
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Delete Tag 
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same thread handling as the add handler. The BeginInvoke branch runs when called off
            // the UI thread.
            if (mainGridView.InvokeRequired)
            {
                BeginInvoke(new Action(() =>
                {
                    RemoteDevice device = null;
                    foreach (var row in mainGridView.SelectedRows)
                    {
                        if (row.Cells["MacAddress"].Value == null)
                            continue;

                        if (_deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(),
                                out device, IP_Installer.CommonEnum.FormType.All) != 0)
                            continue;

                        // Clears the device object's own tag list, not only the grid cell. The
                        // joined string written next is therefore always empty.
                        device.TagList.Clear();
                        row.Cells["Tag"].Value = string.Join(",", device.TagList.ToArray());
                    }
                }));
            }
            else
            {
                RemoteDevice device = null;
                foreach (var row in mainGridView.SelectedRows)
                {
                    if (row.Cells["MacAddress"].Value == null)
                        continue;

                    if (_deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(),
                            out device, IP_Installer.CommonEnum.FormType.All) != 0)
                        continue;

                    device.TagList.Clear();
                    row.Cells["Tag"].Value = string.Join(",", device.TagList.ToArray());
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer cleanup. Components are disposed only on an explicit Dispose, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Predefined enums for callback function
        /// </summary> 
        public enum InfoType
        {
            /// <summary>
            /// Explicit values fix each member's integer. Adding or reordering members does not
            /// shift the numbers that existing code or stored data relies on.
            /// </summary>
            LoginAsync = 0,
            Product = 1,
            Network = 2,
            AttributesAll = 3,
            Attributes802Dot1x = 4,
            Http = 5,
            NVR = 6,
            VideoAll = 7,
            ProfilePolicy = 8,
            CaCertificate = 9,
            IEEE802Dot1x = 10,
            JpegImage = 11,
            PortConf = 12,
            CodecInfo = 13,
            SensorMode = 14,
        }

        public enum UpdateType
        {
            /// <summary>
            /// Values are fixed explicitly for the same reason as InfoType.
            /// </summary>
            Total = 0,
            CheckedStatus = 1,
            Image = 2,
            Search = 3,
        }
    }
}
