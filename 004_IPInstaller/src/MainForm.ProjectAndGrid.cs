/*
 * Opens a project and shows its devices in the main grid and the device tree, and handles the
 * grid's selection, delete key and context menus. When the form is shown it either loads the saved
 * project path directly or asks through a load dialog; either way the path ends in
 * OpenProjectFile. OpenProjectProcess checks the password, clears the Site bookmarks and the grid,
 * and installs a new ProjectConfig in Program.DMProject that fills both tree views. It then
 * restores a saved column layout and pushes a full status update. Selection changes rebuild the
 * right-hand panel from the first selected device and from how many selected devices
 * DeviceAuthExist reports. The context menu handler chooses its menu by the clicked element's
 * ThemeRole, and the bookmark menu items are built recursively from the tree nodes.
 */
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.LogReport;
using IP_Installer.MultiLanguage;
using IP_Installer.UI;
using IP_Installer.UI.Control;
using IP_Installer.UI.Main_Menu_Function.Search_Setting.SearchForm;
using IP_Installer.Utils;
using IP_Installer.Utils.Log;
using Ionic.Zip;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;
using IP_Installer.BookmarkManager;
using IP_Installer.UI.Main_Menu_Function.Project_Setting;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.ProjectForm;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using IP_Installer.Transaction;
using IP_Installer.UI.Main_Menu_Function.ETC_Setting.AccountsForm.AddFolderDialog;
using IP_Installer.UI.Main_Menu_Function.Firmware_Load.SearchFirmForm;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.DevNameControlForm;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Launcher;
using Telerik.WinControls.UI.Data;
using DeviceSearchForm = IP_Installer.UI.Main_Menu_Function.Search_Setting.SearchForm.DeviceSearchForm;

namespace IP_Installer
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns false only when the password check fails, and in that case nothing else is
        /// touched. On success it resets the bookmarks and the grid, loads the project into the UI
        /// and returns true.
        /// </summary>
        private bool OpenProjectProcess(string path, string password)
        {
            // This instance gets null tree views and serves only to verify the password, so a
            // wrong password leaves the current trees and grid as they are.
            ProjectConfig projectInfo = new ProjectConfig(path, password, null, null);
            // project Password 맞음
            if (projectInfo.IsCorrectPassword(password) == Device.IDeviceFunction.FunctionErrorCode.Success) 
            {
                // Clears the bookmark state under the Site root (Nodes[0]) in order: the bookmark
                // entries, then their device assignments, then the visible child nodes. The new
                // project's bookmarks are then loaded into a clean tree.
                _bookmarkManager.LastBookmarkCount = 0;
                _bookmarkManager.DeleteBookmark(treeViewBookmark.Nodes[0].Tag); //Site 하위 모두 삭제
                _bookmarkManager.DeleteBookmarkAllDevice(treeViewBookmark.Nodes[0].Tag); //Site Tag로 되어 있는 노드의 북마크 모두 삭제
                treeViewBookmark.Nodes[0].Nodes.Clear();


                // The old rows are removed before DMProject is replaced, so devices from the
                // previous project do not stay in the grid.
                ClearGridViewDevice();
                // This ProjectConfig receives an empty password, and the real one goes to
                // LoadConfiguration. The load handler is attached first so that it receives the
                // events raised while the configuration loads.
                UI.Program.DMProject = new ProjectConfig(path, "", treeViewDevice, treeViewBookmark);
                UI.Program.DMProject.LoadEventHandler += Config_LoadEventHandler;
                UI.Program.DMProject.LoadConfiguration(password);

                // The first node is selected only after the trees are filled; then the grid rows
                // and the tree status counts are rebuilt from the loaded project.
                treeViewDevice.ExpandAll();
                treeViewDevice.SelectedNode = treeViewDevice.Nodes[0];
                AddRadGridViewItem_ProjectLoad();
                SetTreeviewStatusCount();

                // ColumnLayout.xml sits in the same folder as the project config. The layout is
                // applied only when its text column nodes plus image column nodes equal the grid's
                // column count. For example, 10 text + 2 image against 12 grid columns loads it;
                // against 13 columns it is skipped and the default layout stays.
                if (File.Exists(Path.GetDirectoryName(UI.Program.DMProject.ConfigFilePath) + "\\ColumnLayout.xml"))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(Path.GetDirectoryName(UI.Program.DMProject.ConfigFilePath) + "\\ColumnLayout.xml");

                    XmlNodeList xnList = xmlDoc.SelectNodes("//Columns/Telerik.WinControls.UI.GridViewTextBoxColumn");
                    XmlNodeList xnList1 = xmlDoc.SelectNodes("//Columns/Telerik.WinControls.UI.GridViewImageColumn");

                    if ((xnList.Count + xnList1.Count) == mainGridView.Columns.Count)
                    {
                        mainGridView.LoadLayout(Path.GetDirectoryName(UI.Program.DMProject.ConfigFilePath) + "\\ColumnLayout.xml");
                    }
                }

                // Any items left in the grid's ContextMenuStrip are cleared after loading.
                if (mainGridView.ContextMenuStrip != null)
                {
                    mainGridView.ContextMenuStrip.Items.Clear();
                }

                HideWaitForm();
                SetToolStripStatusLabel(); // DeviceManager 갯수별 Status BarClock

                // Sets the grid's localization provider, then sends a Total update carrying the
                // whole device list to ThreadStatusUpdate so that the status displays match the
                // newly loaded devices.
                LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider = new RadGridViewLocalization();
                Tuple<UpdateType, object> tuple =
                    Tuple.Create<UpdateType, object>(MainForm.UpdateType.Total, _deviceManager.DeviceList);
                ThreadStatusUpdate(tuple);

                return true;
            }

            return false; // Wrong Password
        }

        /// <summary>
        /// With auto-load enabled, the stored project path is opened straight away as a startup
        /// open, not as a new project and with an empty password argument. Otherwise the project
        /// load dialog is shown as the startup popup.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (UI.Program.GUserInfo.AutoLoadProject)
            {
                OpenProjectFile(UI.Program.GUserInfo.LoadProjectPath, true, false, "");
            }
            else
            {
                OpenProjectLoad(true);
            }
        }

        /// <summary>
        /// A project is opened only when the dialog returns OK. The path is read from
        /// GUserInfo.LoadProjectPath, while the dialog's new-project flag and new password are
        /// passed through to OpenProjectFile.
        /// </summary>
        private void OpenProjectLoad(bool isStartPopUp)
        {
            ProjectLoadForm projectForm = new ProjectLoadForm(isStartPopUp);
            projectForm.StartPosition = FormStartPosition.CenterParent;

            if (projectForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // ==========================================
                // 정상 경로
                // ==========================================
                OpenProjectFile(UI.Program.GUserInfo.LoadProjectPath, isStartPopUp, projectForm.isNewProject, projectForm.newProjectPassword);
            }
        }

        /// <summary>
        /// Builds a localized device category title from the first selected row's device. It
        /// returns an empty string when nothing is selected, when the MacAddress cell or its value
        /// is null, or when the device lookup fails.
        /// </summary>
        private string RightMenuTitle()
        {
            var value = string.Empty;
            if (mainGridView.SelectedRows.Count > 0)
            {
                var row = mainGridView.SelectedRows[0];
                if (row.Cells["MacAddress"] != null && row.Cells["MacAddress"].Value != null)
                {
                    RemoteDevice device = null;
                    if (_deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device, CommonEnum.FormType.All) == Device.IDeviceFunction.FunctionErrorCode.Success)
                    {
                        // The checks run in order and the first match wins. A ModelType containing
                        // both "NVR" and "Decoder" therefore yields "Recorder", and any type that
                        // matches none of the checks becomes "IP Camera/Encoder".
                        if (device.ModelType.Contains("NVR"))
                        {
                            value = MultilingualOperation.GetTransText("Recorder");
                        }
                        else if (device.ModelType.Contains("DVR"))
                        {
                            value = MultilingualOperation.GetTransText("DVR");
                        }
                        else if (device.ModelType.Contains("Decoder") || device.ModelType.Contains("IOBox") || device.ModelType.Contains("LEDBox"))
                        {
                            value = MultilingualOperation.GetTransText("Decoder") + "/" + MultilingualOperation.GetTransText("Peripheral");
                        }
                        else if (device.ModelType.Contains("NWSM") || device.ModelType.Contains("NWM") || device.ModelType.Contains("NetworkSpeaker") || device.ModelType.Contains("NetworkMic"))
                        {
                            value = MultilingualOperation.GetTransText("NWSM");
                        }
                        else
                        {
                            value = "IP " + MultilingualOperation.GetTransText("Camera") + "/" + MultilingualOperation.GetTransText("Encoder");
                        }
                    }
                }

            }

            return value;
        }

        /// <summary>
        /// Only the first selected row decides the panel title and the menu kind passed to
        /// changeDeviceMenu, while the counts cover all selected rows. The panel title, right-hand
        /// labels and status label are updated on every selection change.
        /// </summary>
        private void mainGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (mainGridView.SelectedRows.Count > 0 )
            {
                var row = mainGridView.SelectedRows[0];
                RemoteDevice device = null;

                if (row.Cells["MacAddress"] != null 
                    && mainGridView.SelectedRows[0].Cells["MacAddress"].Value != null
                    && row.Cells["MacAddress"].Value != null)
                {
                    // The selected row's MAC string is kept in the device context menu's Tag.
                    contextMenuStripListviewDevice.Tag = mainGridView.SelectedRows[0].Cells["MacAddress"].Value.ToString();

                    if (_deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device, CommonEnum.FormType.All) == Device.IDeviceFunction.FunctionErrorCode.Success)
                    {
                        // The panel is hidden while its title and menu change. It is shown again
                        // at the end of the handler unless the user has closed it.
                        radPanelRightMenu.Visible = false;
                        // This chain differs from RightMenuTitle: it also accepts "Recorder", and
                        // IOBox, LEDBox, EmergencyBell and AccessController each get their own
                        // title and menu kind.
                        if (device.ModelType.Contains("NVR") || device.ModelType.Contains("Recorder")) // Recorder 일 경우 NVR과 Recorder 체크
                        {
                            radPanel_rightTitle.Text = MultilingualOperation.GetTransText("Recorder");
                            changeDeviceMenu(true, "Recorder");
                        }
                        else if (device.ModelType.Contains("Decoder")) //"Decoder" - Decoder || Decoder/NWM || Decoder/NWSM
                        {
                            radPanel_rightTitle.Text = MultilingualOperation.GetTransText("Decoder");
                            changeDeviceMenu(true, "Decoder");
                        }
                        else if (device.ModelType.Contains("NWSM") || device.ModelType.Contains("NWM") || device.ModelType.Contains("NetworkSpeaker") || device.ModelType.Contains("NetworkMic"))
                        {
                            radPanel_rightTitle.Text = MultilingualOperation.GetTransText("NWSM");
                            changeDeviceMenu(true, "NWSM");
                        }
                        else if (device.ModelType.Contains("IOBox"))
                        {
                            radPanel_rightTitle.Text = MultilingualOperation.GetTransText("IOBox");
                            changeDeviceMenu(true, "IOBox");
                        }
                        else if (device.ModelType.Contains("LEDBox"))
                        {
                            radPanel_rightTitle.Text = MultilingualOperation.GetTransText("LEDBox");
                            changeDeviceMenu(true, "LEDBox");
                        }
                        else if (device.ModelType.Contains("EmergencyBell"))
                        {
                            radPanel_rightTitle.Text = MultilingualOperation.GetTransText("EmergencyBell");
                            changeDeviceMenu(true, "EmergencyBell");
                        }
                        else if (device.ModelType.Contains("AccessController"))
                        {
                            radPanel_rightTitle.Text = MultilingualOperation.GetTransText("AccessController");
                            changeDeviceMenu(true, "AccessController");
                        }
                        else
                        {
                            radPanel_rightTitle.Text = "IP " + MultilingualOperation.GetTransText("Camera") + "/" + MultilingualOperation.GetTransText("Encoder");
                            changeDeviceMenu(true, "Camera");
                        }
                    }
                }

                // The count from DeviceAuthExist is compared with the number of selected rows.
                // Equal counts show 0 unauthorized and hide the link. A smaller count shows the
                // difference: for example, 5 selected and 3 counted give link "2", "2
                // Unauthorized" and "3 Connected". A count of 0 marks every selected row as
                // unauthorized.
                int devAuthExistCnt = DeviceAuthExist();

                if (devAuthExistCnt > 0)
                {
                    if (mainGridView.SelectedRows.Count == devAuthExistCnt)
                    {
                        // The camera/encoder kind is detected by comparing against the same
                        // localized title text set above. That kind gets an Update button with the
                        // refresh icon, and every other kind gets Login.
                        if (radPanel_rightTitle.Text.Equals("IP " + MultilingualOperation.GetTransText("Camera") + "/" + MultilingualOperation.GetTransText("Encoder")))
                        {
                            radButton_RightLogin.Text = MultilingualOperation.GetTransText("Update");
                            radButton_RightLogin.Image = IP_Installer.Properties.Resources.icon_refresh_dim;
                        }
                        else
                        {
                            radButton_RightLogin.Text = MultilingualOperation.GetTransText("Login");
                            radButton_RightLogin.Image = IP_Installer.Properties.Resources.icon_login_dim;
                        }
                        linkLabelUnAuth.Visible = false;
                        radLabel_rightText.Text = string.Format("0 " + MultilingualOperation.GetTransText("Unauthorized"));
                        radLabel_rightText2.Text = string.Format("{0} " + MultilingualOperation.GetTransText("Connected"), devAuthExistCnt);
                    }
                    else
                    {
                        if (radPanel_rightTitle.Text.Equals("IP " + MultilingualOperation.GetTransText("Camera") + "/" + MultilingualOperation.GetTransText("Encoder")))
                        {
                            radButton_RightLogin.Text = MultilingualOperation.GetTransText("Update");
                            radButton_RightLogin.Image = IP_Installer.Properties.Resources.icon_refresh_dim;
                        }
                        else
                        {
                            radButton_RightLogin.Text = MultilingualOperation.GetTransText("Login");
                            radButton_RightLogin.Image = IP_Installer.Properties.Resources.icon_login_dim;
                        }
                        linkLabelUnAuth.Visible = true;
                        linkLabelUnAuth.Text = string.Format("{0}", (mainGridView.SelectedRows.Count - devAuthExistCnt));
                        radLabel_rightText.Text = string.Format("{0} " + MultilingualOperation.GetTransText("Unauthorized"), (mainGridView.SelectedRows.Count - devAuthExistCnt));
                        radLabel_rightText2.Text = string.Format("{0} " + MultilingualOperation.GetTransText("Connected"), devAuthExistCnt);
                    }
                }
                else
                {
                    // When DeviceAuthExist reports none, the button is always Login whatever the
                    // device kind, and the unauthorized link shows the full selection count.
                    radButton_RightLogin.Text = MultilingualOperation.GetTransText("Login");
                    radButton_RightLogin.Image = IP_Installer.Properties.Resources.icon_login_dim;

                    linkLabelUnAuth.Visible = true;
                    linkLabelUnAuth.Text = string.Format("{0}", mainGridView.SelectedRows.Count);
                    radLabel_rightText.Text = string.Format("{0} " + MultilingualOperation.GetTransText("Unauthorized"), mainGridView.SelectedRows.Count);
                    radLabel_rightText2.Text = string.Format("0 " + MultilingualOperation.GetTransText("Connected"));
                }

                // The AccessibleName "UserCloseMenu" on the show button marks that the user has
                // closed the right panel. In that case a new selection does not reopen it.
                if (buttonShowRightMenu.AccessibleName != "UserCloseMenu")
                {
                    radPanelRightMenu.Visible = true;
                    buttonShowRightMenu.Visible = false;
                }
            }
            // Runs even with an empty selection, so the status bar's selected-row count also drops
            // to zero.
            SetToolStripStatusLabel(); // 선택된 Row수
        }

        private void mainGridView_DragDrop(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// A right click turns on cell context menus, so that mainGridView_ContextMenuOpening is
        /// reached for data cells. Any exception here is only traced.
        /// </summary>
        private void mainGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    mainGridView.AllowCellContextMenu = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[MouseDown][Error]" + ex.ToString());
            }
        }


        private void mainGridView_MouseLeave(object sender, EventArgs e)
        {

        }

        private void mainGridView_MouseMove(object sender, MouseEventArgs e)
        {

        }

        // 키보드로 삭제
        private void mainGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                // The search text is cleared and the search row hidden before the selected rows
                // are collected.
                mainGridView.MasterView.TableSearchRow.Search(null);
                if (mainGridView.MasterView.TableSearchRow.IsVisible)
                {
                    mainGridView.MasterView.TableSearchRow.IsVisible = false;
                }

                // The selection is copied with ToList, so rows can be removed from the grid inside
                // the loop without changing the collection being enumerated.
                List<GridViewRowInfo> selectedRowList = mainGridView.Rows.Where(
                    x => x.IsSelected == true).ToList();
                List<string> selectedMacList = new List<string>();

                // BeginUpdate and EndUpdate wrap the removals so that the grid refreshes once, not
                // once per removed row.
                mainGridView.BeginUpdate();

                foreach (var row in selectedRowList)
                {
                    if (row.Cells["MacAddress"] != null
                        && row.Cells["MacAddress"].Value != null)
                    {
                        // With no bookmark node selected (the node or its Tag is null), the device
                        // is removed from DeviceList and from the grid. Otherwise its MAC is only
                        // gathered, so that it is removed from that bookmark while staying in
                        // DeviceList.
                        if (_lastSelectionNode == null || _lastSelectionNode.Tag == null)
                        {
                            _deviceManager.DeviceList.Remove(row.Cells["MacAddress"].Value.ToString());
                            mainGridView.Rows.Remove(row);
                            continue;
                        }

                        selectedMacList.Add(row.Cells["MacAddress"].Value.ToString());
                    }
                }

                mainGridView.EndUpdate();

                // DeleteBookmarkDevice is called once with all gathered MACs, and only if at least
                // one row had a MAC while a bookmark node was selected.
                if (selectedMacList.Count > 0)
                {
                    _bookmarkManager.DeleteBookmarkDevice((string) _lastSelectionNode.Tag, selectedMacList);
                }
                
                // The tree status counts are refreshed after either kind of deletion.
                SetTreeviewStatusCount();
            }
        }

        private void mainGridView_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // The handler sets the menu theme, then chooses by the ThemeRole of the clicked
            // element: search row, column header or data cell. Any other element gets an emptied
            // menu.
            e.ContextMenu.ThemeName = "VisualStudio2012Light";

            if (e.ContextMenu == null || e.ContextMenu.Items == null)
            {
                return;
            }

            RadGridView gridViewDevice = sender as RadGridView;

            if (gridViewDevice == null)
            {
                return;
            }

            //RadGridView Contextmenu
            if ("GridSearchCellElement".Equals(e.ContextMenuProvider.ThemeRole))
            {
                // Iterating backwards lets RemoveAt drop items without shifting the indexes still
                // to be visited. The only item kept is the one whose AccessibleName equals the
                // localized "SearchRowChooseColumns" text.
                if (e.ContextMenu.Items.Count > 0)
                {
                    for (int i = e.ContextMenu.Items.Count - 1; i >= 0; i--)
                    {
                        if (!e.ContextMenu.Items[i].AccessibleName.Equals(MultilingualOperation.GetTransText("SearchRowChooseColumns")))
                        {
                            e.ContextMenu.Items.RemoveAt(i);
                        }
                    }
                    return;
                }
            }
            else if ("GridHeaderCellElement".Equals(e.ContextMenuProvider.ThemeRole)) // Column 우스 Contextmenu.
            {
                // The header menu is shown only when the clicked header's AccessibleName equals
                // the non-empty HeaderText of some grid column. Otherwise the menu is cancelled.
                bool columnflag = false;

                foreach (GridViewDataColumn column in mainGridView.Columns)
                {
                    if ((!String.IsNullOrEmpty(column.HeaderText)) && (!String.IsNullOrEmpty(e.ContextMenuProvider.AccessibleName)) && e.ContextMenuProvider.AccessibleName.Equals(column.HeaderText))
                    {
                        columnflag = true;
                        break;
                    }
                }

                if (!columnflag)
                {
                    e.Cancel = true;
                    return;
                }

                // The default header menu is replaced by a "Show Columns" header and one check
                // item per column; the check mark reflects whether the column is visible.
                e.ContextMenu.Items.Clear();
                RadMenuHeaderItem headerItem = new RadMenuHeaderItem();
                headerItem.Text = MultilingualOperation.GetTransText("Show Columns");
                e.ContextMenu.Items.Add(headerItem);

                foreach (GridViewColumn column in gridViewDevice.Columns)
                {
                    RadMenuItem columnMenuItem = new RadMenuItem();

                    // Grouped columns, columns hidden from the column chooser and the "statusimg"
                    // column get no item. Each item keeps the column Name in its Tag for
                    // ColumnMenuItem_MouseDown.
                    if ((column != null) && (!column.IsGrouped) && (column.VisibleInColumnChooser) && (!("statusimg".Equals(column.Name))))
                    {
                        if (column.IsVisible)
                        {
                            columnMenuItem.IsChecked = true;
                        }

                        columnMenuItem.Text = column.HeaderText;
                        columnMenuItem.Tag = column.Name;
                        columnMenuItem.MouseDown += ColumnMenuItem_MouseDown;
                        e.ContextMenu.Items.Add(columnMenuItem);
                    }
                }
            }
            else if ("GridDataCellElement".Equals(e.ContextMenuProvider.ThemeRole))
            {
                // Data cells get their menu from CreateCellContextMenu.
                CreateCellContextMenu(e);
            }
            else
            {
                e.ContextMenu.Items.Clear();
                return;
            }
        }
        // DeviceList에 북마크 추가
        private void ContextMenuSiteItem_Click(object sender, EventArgs e)
        {
            // Warns and returns when no rows are selected, then asks for confirmation. After that
            // it looks up the bookmark whose key is the clicked item's Tag and adds the MACs of
            // the selected grid rows to it.
            RadMenuItem item = sender as RadMenuItem;
            if (mainGridView.SelectedRows.Count <= 0)
            {
                toolTipSelectDevice.ToolTipTitle = MultilingualOperation.GetTransText("No device selected"); // 디바이스 선택이 안됨
                MessageBox.Show(MultilingualOperation.GetTransText("Choose one or more devices"),
                    MultilingualOperation.GetTransText("Warning"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // 북마크에 디바이스를 추가 하시겠습니까?
            if (MessageBox.Show(MultilingualOperation.GetTransText("Do you want to add device(s)?"),
                    MultilingualOperation.GetTransText("Warning"),
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            
            if (item != null)
            {
                var bookmark = _bookmarkManager.BookmarkList[(string)item.Tag];
                List<string> lstMac = new List<string>();

                foreach (var macStr in ListViewCommon.Instance.GetMacList(mainGridView))
                {
                    lstMac.Add(macStr);
                }

                _bookmarkManager.AddBookmarkDevice((string)bookmark.Node.Tag, lstMac);
                // After the devices are added, the bookmark's node is selected in the tree through
                // SelectTreeviewSearch.
                SelectTreeviewSearch(bookmark.Node);
            }
        }

        /// <summary>
        /// Copies the tree node's text and Tag into a menu item. An item whose text is "Site" gets
        /// no Click handler, so the root cannot be picked as a target and serves only as a parent
        /// submenu.
        /// </summary>
        private RadMenuItem SetContextMenuSiteItem(TreeNode node)
        {
            RadMenuItem menu = new RadMenuItem();

            menu.Text = node.Text;
            menu.Tag = node.Tag;
            if (menu.Text != "Site")
            {
                menu.Click += ContextMenuSiteItem_Click;
            }

            return menu;
        }

        /// <summary>
        /// Mirrors the tree depth-first: each node becomes an item under its parent's item, and its
        /// children nest under that item. For example, Site &gt; A &gt; B becomes the item Site,
        /// holding A, which holds B.
        /// </summary>
        private void AddSiteContextMenuItem(TreeNode node, RadMenuItem item)
        {
            RadMenuItem menu = SetContextMenuSiteItem(node);
            item.Items.Add(menu);

            foreach (var child in node.Nodes)
            {
                AddSiteContextMenuItem((TreeNode)child, menu);
            }
        }
    }
}
