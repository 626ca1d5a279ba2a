using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace IP_Installer
{
    partial class MainForm
    {
        /// <summary>
        /// Creates the main window's controls, lays them out and wires each one to its handler.
        /// Texts are set again by TranslateFormLanguage in the current language.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();

            #region menus
            this.menuStrip1 = new MenuStrip { Name = "menuStrip1", Dock = DockStyle.Top };
            this.projectToolStripMenuItem = MenuItem("projectToolStripMenuItem", "Project", null);
            this.newProjectToolStripMenuItem = MenuItem("newProjectToolStripMenuItem", "New Project", NewProjectToolStripMenuItemClick);
            this.openProjectToolStripMenuItem = MenuItem("openProjectToolStripMenuItem", "Open Project", OpenProjectToolStripMenuItemClick);
            this.saveProjectToolStripMenuItem = MenuItem("saveProjectToolStripMenuItem", "Save Project", SaveProjectToolStripMenuItemClick);
            this.projectSettingToolStripMenuItem = MenuItem("projectSettingToolStripMenuItem", "Project Setting", null);
            this.passwordSettingToolStripMenuItem = MenuItem("passwordSettingToolStripMenuItem", "Password Setting", PasswordSettingToolStripMenuItemClick);
            this.certificateSettingToolStripMenuItem = MenuItem("certificateSettingToolStripMenuItem", "Certificate Setting", CertificateSettingToolStripMenuItemClick);
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.exitToolStripMenuItem1 = MenuItem("exitToolStripMenuItem1", "Exit", ExitToolStripMenuItemClick);
            this.projectSettingToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.passwordSettingToolStripMenuItem });
            this.projectToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.newProjectToolStripMenuItem, this.openProjectToolStripMenuItem, this.saveProjectToolStripMenuItem, this.projectSettingToolStripMenuItem, this.toolStripSeparator2, this.exitToolStripMenuItem1 });

            this.settingsToolStripMenuItem = MenuItem("settingsToolStripMenuItem", "System", null);
            this.languageToolStripMenuItem = MenuItem("languageToolStripMenuItem", "Language", LanguageToolStripMenuItemClick);
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.searchToolStripMenuItem = MenuItem("searchToolStripMenuItem", "Device Search Time Setting", SearchSettingToolStripMenuItemClick);
            this.deviceDefaultToolStripMenuItem = MenuItem("deviceDefaultToolStripMenuItem", "Device Default Credential Setting", DeviceDefaultToolStripMenuItemClick);
            this.webbrowserToolStripMenuItem = MenuItem("webbrowserToolStripMenuItem", "Web browser Setting", WebBrowserToolStripMenuItemClick);
            this.timesyncPeriodToolStripMenuItem = MenuItem("timesyncPeriodToolStripMenuItem", "Device TimeSync Setting", TimeSyncToolStripMenuItemClick);
            this.statusMonitoringToolStripMenuItem = MenuItem("statusMonitoringToolStripMenuItem", "Status Monitor Setting", StatusMonitoringToolStripMenuItemClick);
            this.toolStripMenuItem1 = MenuItem("toolStripMenuItem1", "Column Setting", radButtonSetColumn_Click);
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.firmwareFolderToolStripMenuItem = MenuItem("firmwareFolderToolStripMenuItem", "Firmware Download Path", FirmwareFolderToolStripMenuItemClick);
            this.chViewerGraphDataPathToolStripMenuItem = MenuItem("chViewerGraphDataPathToolStripMenuItem", "Live Viewer GraphData Path", GraphDataPathToolStripMenuItemClick);
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.languageToolStripMenuItem, this.toolStripSeparator7, this.searchToolStripMenuItem, this.deviceDefaultToolStripMenuItem, this.webbrowserToolStripMenuItem, this.timesyncPeriodToolStripMenuItem, this.statusMonitoringToolStripMenuItem, this.toolStripMenuItem1, this.certificateSettingToolStripMenuItem, this.toolStripSeparator6, this.firmwareFolderToolStripMenuItem, this.chViewerGraphDataPathToolStripMenuItem });

            // Older entries for the same settings; they stay hidden and open the same screens.
            this.languageSettingToolStripMenuItem = MenuItem("languageSettingToolStripMenuItem", "Language Setting", LanguageToolStripMenuItemClick);
            this.searchSettingToolStripMenuItem = MenuItem("searchSettingToolStripMenuItem", "Search Setting", SearchSettingToolStripMenuItemClick);
            this.webBrowserSettingToolStripMenuItem = MenuItem("webBrowserSettingToolStripMenuItem", "Web browser Setting", WebBrowserToolStripMenuItemClick);
            this.deviceDefaultSettingToolStripMenuItem = MenuItem("deviceDefaultSettingToolStripMenuItem", "Device Default Setting", DeviceDefaultToolStripMenuItemClick);
            this.timeToolStripMenuItem = MenuItem("timeToolStripMenuItem", "Time Sync Setting", TimeSyncToolStripMenuItemClick);
            this.statusMonitoringSettingToolStripMenuItem = MenuItem("statusMonitoringSettingToolStripMenuItem", "Status Monitor Setting", StatusMonitoringToolStripMenuItemClick);
            this.firmwareSettingToolStripMenuItem = MenuItem("firmwareSettingToolStripMenuItem", "Firmware Setting", FirmwareFolderToolStripMenuItemClick);
            this.chLiveViewSettingToolStripMenuItem = MenuItem("chLiveViewSettingToolStripMenuItem", "Live Viewer Setting", GraphDataPathToolStripMenuItemClick);
            foreach (ToolStripMenuItem hidden in new[] { this.languageSettingToolStripMenuItem, this.searchSettingToolStripMenuItem, this.webBrowserSettingToolStripMenuItem, this.deviceDefaultSettingToolStripMenuItem, this.timeToolStripMenuItem, this.statusMonitoringSettingToolStripMenuItem, this.firmwareSettingToolStripMenuItem, this.chLiveViewSettingToolStripMenuItem })
            {
                hidden.Visible = false;
                this.settingsToolStripMenuItem.DropDownItems.Add(hidden);
            }

            this.networkToolStripMenuItem = MenuItem("networkToolStripMenuItem", "Network", null);
            this.deleteArpToolStripMenuItem = MenuItem("deleteArpToolStripMenuItem", "Delete ARP", DeleteArpToolStripMenuItemClick);
            this.showArpToolStripMenuItem = MenuItem("showArpToolStripMenuItem", "Show ARP", ShowArpToolStripMenuItemClick);
            this.networkToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.deleteArpToolStripMenuItem, this.showArpToolStripMenuItem });

            this.logToolStripMenuItem = MenuItem("logToolStripMenuItem", "Log", null);
            this.toolStripMenuItemShowLog = MenuItem("toolStripMenuItemShowLog", "Show Log", ShowLogToolStripMenuItemClick);
            this.statusMonitorSwitchtoolStripMenuItem = MenuItem("statusMonitorSwitchtoolStripMenuItem", "Status Monitor", null);
            this.StatusONtoolStripMenuItem = MenuItem("StatusONtoolStripMenuItem", "ON", StatusMonitorOnToolStripMenuItemClick);
            this.StatusOFFtoolStripMenuItem = MenuItem("StatusOFFtoolStripMenuItem", "OFF", StatusMonitorOffToolStripMenuItemClick);
            this.statusMonitorSwitchtoolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.StatusONtoolStripMenuItem, this.StatusOFFtoolStripMenuItem });
            this.logToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripMenuItemShowLog, this.statusMonitorSwitchtoolStripMenuItem });

            this.scriptToolStripMenuItem = MenuItem("scriptToolStripMenuItem", "Script", null);
            this.scriptEditorToolStripMenuItem = MenuItem("scriptEditorToolStripMenuItem", "Script Editor", ScriptEditorToolStripMenuItemClick);
            this.scriptRunnerToolStripMenuItem = MenuItem("scriptRunnerToolStripMenuItem", "Script Runner", ScriptRunnerToolStripMenuItemClick);
            this.scriptToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.scriptEditorToolStripMenuItem, this.scriptRunnerToolStripMenuItem });

            this.troubleShootingToolStripMenuItem = MenuItem("troubleShootingToolStripMenuItem", "Trouble Shooting", null);
            this.debugLogToolStripMenuItem = MenuItem("debugLogToolStripMenuItem", "Debug Log", DebugLogToolStripMenuItemClick);
            this.networkDiagnosisToolStripMenuItem = MenuItem("networkDiagnosisToolStripMenuItem", "Network Diagnosis", RadButtonDiagnosisClick);
            this.troubleShootingToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.debugLogToolStripMenuItem, this.networkDiagnosisToolStripMenuItem });

            this.helpToolStripMenuItem = MenuItem("helpToolStripMenuItem", "Help", null);
            this.helpToolStripMenuItem1 = MenuItem("helpToolStripMenuItem1", "Help", HelpToolStripMenuItemClick);
            this.installGuideToolStripMenuItem = MenuItem("installGuideToolStripMenuItem", "Install Guide", InstallGuideToolStripMenuItemClick);
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.aboutToolStripMenuItem = MenuItem("aboutToolStripMenuItem", "About", AboutToolStripMenuItemClick);
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.helpToolStripMenuItem1, this.installGuideToolStripMenuItem, this.toolStripSeparator3, this.aboutToolStripMenuItem });

            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.projectToolStripMenuItem, this.settingsToolStripMenuItem, this.networkToolStripMenuItem, this.logToolStripMenuItem, this.scriptToolStripMenuItem, this.troubleShootingToolStripMenuItem, this.helpToolStripMenuItem });

            // Context menus: grid (kept empty, the grid builds its own), bookmarks, network state, tray.
            this.contextMenuStripListviewDevice = new ContextMenuStrip(this.components) { Name = "contextMenuStripListviewDevice" };
            this.contextMenuStripTreeview = new ContextMenuStrip(this.components) { Name = "contextMenuStripTreeview" };
            this.toolStripMenuItemNewBookmark = MenuItem("toolStripMenuItemNewBookmark", "Site Add", NewBookmarkToolStripMenuItemClick);
            this.toolStripMenuItemDeleteBookmark = MenuItem("toolStripMenuItemDeleteBookmark", "Site Delete", DeleteBookmarkToolStripMenuItemClick);
            this.toolStripMenuItemRenameBookmark = MenuItem("toolStripMenuItemRenameBookmark", "Site Rename", RenameBookmarkToolStripMenuItemClick);
            this.contextMenuStripTreeview.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItemNewBookmark, this.toolStripMenuItemDeleteBookmark, this.toolStripMenuItemRenameBookmark });
            this.contextMenuStripNetworkStatus = new ContextMenuStrip(this.components) { Name = "contextMenuStripNetworkStatus" };
            this.enableToolStripMenuItem = MenuItem("enableToolStripMenuItem", "Refresh", (s, e) => ThreadGetNetworkState());
            this.contextMenuStripNetworkStatus.Items.Add(this.enableToolStripMenuItem);
            this.contextMenuStripTrayStatusMonitorOff = new ContextMenuStrip(this.components) { Name = "contextMenuStripTrayStatusMonitorOff" };
            this.showToolStripMenuItem = MenuItem("showToolStripMenuItem", "Show", ShowToolStripMenuItemClick);
            this.statusMonitorOnToolStripMenuItem = MenuItem("statusMonitorOnToolStripMenuItem", "Status Monitor On", StatusMonitorOnToolStripMenuItemClick);
            this.statusMonitorOffToolStripMenuItem = MenuItem("statusMonitorOffToolStripMenuItem", "Status Monitor Off", StatusMonitorOffToolStripMenuItemClick);
            this.showLogsToolStripMenuItem = MenuItem("showLogsToolStripMenuItem", "Show Log", ShowLogToolStripMenuItemClick);
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.exitToolStripMenuItem = MenuItem("exitToolStripMenuItem", "Exit", ExitToolStripMenuItemClick);
            this.statusMonitorOffToolStripMenuItem.Enabled = false;
            this.contextMenuStripTrayStatusMonitorOff.Items.AddRange(new ToolStripItem[] { this.showToolStripMenuItem, this.toolStripSeparator4, this.statusMonitorOnToolStripMenuItem, this.statusMonitorOffToolStripMenuItem, this.toolStripSeparator5, this.showLogsToolStripMenuItem, this.toolStripSeparator8, this.exitToolStripMenuItem });
            #endregion

            #region toolbar
            this.panel1 = new Panel { Name = "panel1", Dock = DockStyle.Top, Height = 64, BackColor = Color.White };
            this.flowLayoutPanel1 = new FlowLayoutPanel { Name = "flowLayoutPanel1", Dock = DockStyle.Fill, WrapContents = false };
            this.radButtonSearch = ToolButton("radButtonSearch", "Search", Properties.Resources.icon_search, RadButtonSearchClick);
            this.radDropDownDeviceRegister = DropDown("radDropDownDeviceRegister", "Add Devices", Properties.Resources.icon_add_device);
            this.radMenuItemAddDevice = RadItem(this.radDropDownDeviceRegister, "radMenuItemAddDevice", "Manually Add Device", RadButtonDeviceRegisterClick);
            this.radMenuItemCSVAddDevice = RadItem(this.radDropDownDeviceRegister, "radMenuItemCSVAddDevice", "CSV Add Device", RadButtonCSVRegisterClick);
            this.radMenuItemQRAddDevice = RadItem(this.radDropDownDeviceRegister, "radMenuItemQRAddDevice", "QR Add Device", radMenuItemOfflineDevice_Click);
            this.radButtonUpdateAll = ToolButton("radButtonUpdateAll", "Update All", Properties.Resources.Refresh, RadButtonRefreshClick);
            this.radDropDownDeviceCredential = DropDown("radDropDownDeviceCredential", "Credential", Properties.Resources.icon_login);
            this.radMenuItemLogin = RadItem(this.radDropDownDeviceCredential, "radMenuItemLogin", "Login / Change PW", RadButtonDeviceCredentialClick);
            this.radMenuItemCertificateManagement = RadItem(this.radDropDownDeviceCredential, "radMenuItemCertificateManagement", "Certificate Management", RadButtonCertificateManagementClick);
            this.radButtonIpAssign = ToolButton("radButtonIpAssign", "IP Assign", Properties.Resources.icon_ip, RadButtonIpAssignClick);
            this.radDropDownButtonFW = DropDown("radDropDownButtonFW", "FW", Properties.Resources.icon_fw);
            this.radMenuItemFWCheck = RadItem(this.radDropDownButtonFW, "radMenuItemFWCheck", "FW Status Check", RadButtonFwStatusCheckClick);
            this.radMenuItemFWUpgrade = RadItem(this.radDropDownButtonFW, "radMenuItemFWUpgrade", "FW Upgrade", RadButtonFirmwareUpdateClick);
            this.radDropDownButtonConfig = DropDown("radDropDownButtonConfig", "Config", Properties.Resources.icon_config);
            this.radMenuConfigBackup = RadItem(this.radDropDownButtonConfig, "radMenuConfigBackup", "Config Backup", RadButtonConfigImportClick);
            this.radMenuConfigRestore = RadItem(this.radDropDownButtonConfig, "radMenuConfigRestore", "Config Restore", RadButtonConfigExportClick);
            this.radButtonReport = ToolButton("radButtonReport", "Report", Properties.Resources.icon_report, RadButtonReportClick);
            this.radButtonSelectAll = ToolButton("radButtonSelectAll", "Select All", Properties.Resources.CheckboxFull, RadButtonSelectAllClick);
            this.radButtonClear = ToolButton("radButtonClear", "Clear", Properties.Resources.CheckboxEmpty, RadButtonClearClick);
            this.radButtonReverse = ToolButton("radButtonReverse", "Reverse", Properties.Resources.CheckboxHalf, RadButtonReverseClick);
            this.btnListSearch = ToolButton("btnListSearch", "List Search", null, BtnListSearchClick);
            foreach (RadButton button in new[] { this.radButtonSearch, this.radButtonIpAssign, this.radButtonReport })
            {
                button.MouseDown += radButton_MouseDown;
                button.MouseEnter += radButton_MouseEnter;
                button.MouseHover += radButton_MouseHover;
                button.MouseLeave += radButton_MouseLeave;
                button.EnabledChanged += radButton_EnabledChanged;
            }
            foreach (RadDropDownButton dropDown in new[] { this.radDropDownDeviceRegister, this.radDropDownDeviceCredential, this.radDropDownButtonFW, this.radDropDownButtonConfig })
            {
                dropDown.MouseDown += radDropDown_MouseDown;
                dropDown.MouseEnter += radDropDown_MouseEnter;
                dropDown.MouseHover += radDropDown_MouseHover;
                dropDown.MouseLeave += radDropDown_MouseLeave;
                dropDown.EnabledChanged += radDropDown_EnabledChanged;
            }
            this.flowLayoutPanel1.Controls.AddRange(new Control[] { this.radButtonSearch, this.radDropDownDeviceRegister, this.radButtonUpdateAll, this.radDropDownDeviceCredential, this.radButtonIpAssign, this.radDropDownButtonFW, this.radDropDownButtonConfig, this.radButtonReport, this.radButtonSelectAll, this.radButtonClear, this.radButtonReverse, this.btnListSearch });

            this.radPanelStatusMonitor = new RadPanel { Name = "radPanelStatusMonitor", Dock = DockStyle.Right, Width = 220 };
            this.radLabelStatusMonitor = new RadLabel { Name = "radLabelStatusMonitor", Text = "Status Monitor :", Location = new Point(8, 22), AutoSize = true };
            // Checked means monitoring is off: the handler turns it on when the button is unchecked.
            this.radToggleButtonMonitor = new RadToggleButton { Name = "radToggleButtonMonitor", Text = " OFF", Location = new Point(125, 16), Size = new Size(90, 30), Image = Properties.Resources.CheckboxEmpty, IsChecked = true };
            this.radToggleButtonMonitor.ToggleStateChanged += RadToggleButtonMonitorToggleStateChanged;
            this.radPanelStatusMonitor.Controls.AddRange(new Control[] { this.radLabelStatusMonitor, this.radToggleButtonMonitor });
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.radPanelStatusMonitor);
            #endregion

            #region left panels: device tree, bookmarks, network state
            this.splitContainer = new SplitContainer { Name = "splitContainer", Dock = DockStyle.Fill, SplitterDistance = 240, FixedPanel = FixedPanel.Panel1 };
            this.radSplitContainerLeftPanels = new RadSplitContainer { Name = "radSplitContainerLeftPanels", Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            this.splitPanel1 = new SplitPanel { Name = "splitPanel1" };
            this.splitPanel2 = new SplitPanel { Name = "splitPanel2" };
            this.splitPanel3 = new SplitPanel { Name = "splitPanel3" };
            this.radPanel3 = new RadPanel { Name = "radPanel3", Dock = DockStyle.Fill };
            this.radPanel4 = new RadPanel { Name = "radPanel4", Dock = DockStyle.Fill };
            this.radPanel5 = new RadPanel { Name = "radPanel5", Dock = DockStyle.Fill };
            this.label_Filtering = new Label { Name = "label_Filtering", Text = "Filtering", Dock = DockStyle.Top, Height = 22 };
            this.label_ProjectSite = new Label { Name = "label_ProjectSite", Text = "Project Sites", Dock = DockStyle.Top, Height = 22 };
            this.Label_NetworkStatus = new Label { Name = "Label_NetworkStatus", Text = "Network Status", Dock = DockStyle.Top, Height = 22 };
            this.treeViewDevice = new TreeView { Name = "treeViewDevice", Dock = DockStyle.Fill, HideSelection = false };
            this.treeViewDevice.AfterSelect += TreeViewDevice_AfterSelect;
            this.treeViewBookmark = new TreeView { Name = "treeViewBookmark", Dock = DockStyle.Fill, HideSelection = false, LabelEdit = true, ContextMenuStrip = this.contextMenuStripTreeview };
            this.treeViewBookmark.Nodes.Add("Site");
            this.treeViewBookmark.AfterSelect += TreeViewBookmark_AfterSelect;
            this.treeViewBookmark.AfterLabelEdit += TreeViewBookmark_AfterLabelEdit;
            this.treeViewNetworkStatus = new TreeView { Name = "treeViewNetworkStatus", Dock = DockStyle.Fill, ContextMenuStrip = this.contextMenuStripNetworkStatus };
            this.toolTipNetworkState = new ToolTip(this.components);
            // The device tree's fixed shape: a root, the device types in MainTreeView.DeviceType
            // order, and four status nodes under each.
            TreeNode rootNode = this.treeViewDevice.Nodes.Add("All Devices");
            foreach (string type in new[] { "IP Camera/Encoder", "Recorder", "Decoder", "IOBox", "NetworkSpeaker", "NetworkMic", "LEDBox", "EmergencyBell", "AccessController" })
            {
                TreeNode typeNode = rootNode.Nodes.Add(type);
                foreach (string status in new[] { "Login OK", "Login Fail", "Connect Fail", "Ready" })
                    typeNode.Nodes.Add(status);
            }
            this.radPanel3.Controls.Add(this.treeViewDevice);
            this.radPanel3.Controls.Add(this.label_Filtering);
            this.radPanel4.Controls.Add(this.treeViewBookmark);
            this.radPanel4.Controls.Add(this.label_ProjectSite);
            this.radPanel5.Controls.Add(this.treeViewNetworkStatus);
            this.radPanel5.Controls.Add(this.Label_NetworkStatus);
            this.splitPanel1.Controls.Add(this.radPanel3);
            this.splitPanel2.Controls.Add(this.radPanel4);
            this.splitPanel3.Controls.Add(this.radPanel5);
            this.radSplitContainerLeftPanels.Controls.AddRange(new Control[] { this.splitPanel1, this.splitPanel2, this.splitPanel3 });
            this.splitContainer.Panel1.Controls.Add(this.radSplitContainerLeftPanels);
            #endregion

            #region device grid and right menu
            this.textBox_fullPath = new TextBox { Name = "textBox_fullPath", Dock = DockStyle.Top, ReadOnly = true, Text = "All Devices" };
            this.mainGridView = new RadGridView { Name = "mainGridView", Dock = DockStyle.Fill };
            this.mainGridView.MasterTemplate.AllowAddNewRow = false;
            this.mainGridView.MasterTemplate.AllowDeleteRow = false;
            this.mainGridView.MasterTemplate.AllowEditRow = false;
            this.mainGridView.SelectionChanged += mainGridView_SelectionChanged;
            this.mainGridView.SelectionChanging += mainGridView_SelectionChanging;
            this.mainGridView.ContextMenuOpening += mainGridView_ContextMenuOpening;
            this.mainGridView.MouseDown += mainGridView_MouseDown;
            this.mainGridView.MouseDoubleClick += mainGridView_MouseDoubleClick;
            this.mainGridView.MouseLeave += mainGridView_MouseLeave;
            this.mainGridView.MouseMove += mainGridView_MouseMove;
            this.mainGridView.KeyDown += mainGridView_KeyDown;
            this.mainGridView.DragDrop += mainGridView_DragDrop;

            this.radPanelRightMenu = new RadPanel { Name = "radPanelRightMenu", Dock = DockStyle.Right, Width = 220, Visible = false };
            this.radPanel_rightTitle = new RadPanel { Name = "radPanel_rightTitle", Dock = DockStyle.Top, Height = 30 };
            this.button_rightClose = new Button { Name = "button_rightClose", Text = "X", Dock = DockStyle.Right, Width = 30, FlatStyle = FlatStyle.Flat };
            this.button_rightClose.Click += Button_rightClose_Click;
            this.radPanel_rightTitle.Controls.Add(this.button_rightClose);
            this.radPanel2 = new RadPanel { Name = "radPanel2", Dock = DockStyle.Top, Height = 84 };
            this.radLabel_rightText = new RadLabel { Name = "radLabel_rightText", Location = new Point(8, 8), AutoSize = true };
            this.linkLabelUnAuth = new LinkLabel { Name = "linkLabelUnAuth", Location = new Point(150, 8), AutoSize = true };
            this.linkLabelUnAuth.Click += linkLabelUnAuth_Click;
            this.radLabel_rightText2 = new RadLabel { Name = "radLabel_rightText2", Location = new Point(8, 30), AutoSize = true };
            this.radButton_RightLogin = new RadButton { Name = "radButton_RightLogin", Text = "Update", Location = new Point(8, 52), Size = new Size(200, 26) };
            this.radButton_RightLogin.Click += RadButton_RightLoginClick;
            this.radPanel2.Controls.AddRange(new Control[] { this.radLabel_rightText, this.linkLabelUnAuth, this.radLabel_rightText2, this.radButton_RightLogin });
            this.tableLayoutPanel1 = new TableLayoutPanel { Name = "tableLayoutPanel1", Dock = DockStyle.Fill, ColumnCount = 1, AutoScroll = true };
            this.radButtonVideoProfile = RightButton("radButtonVideoProfile", "Video Profile", radButtonVideoProfile_Click);
            this.radBtnWiseStream = RightButton("radBtnWiseStream", "WiseStream", radButtonWiseStreamForm_Click);
            this.radButtonVideoSetup = RightButton("radButtonVideoSetup", "Video Setup", radButtonVideoSetup_Click);
            this.radButtonCameraSetup = RightButton("radButtonCameraSetup", "Camera Setup", radButtonCameraSetup_Click);
            this.radButtonFocusSetup = RightButton("radButtonFocusSetup", "Focus Setup", radButtonFocusSetup_Click);
            this.radButtonColorPalette = RightButton("radButtonColorPalette", "Color Palette", radButtonColorPalette_Click);
            this.radButtonAudioSetup = RightButton("radButtonAudioSetup", "Audio Setup", radButtonAudioSetup_Click);
            this.radButtonEventSetup = RightButton("radButtonEventSetup", "Event Setup", RadMenuItemSetMotionDetectionClick);
            this.radButtonDateTime = RightButton("radButtonDateTime", "Date && Time", radButtonDateTime_Click);
            this.radButtonIPnPort = RightButton("radButtonIPnPort", "IP && Port", radButtonIPnPort_Click);
            this.radButtonAutoIPConfig = RightButton("radButtonAutoIPConfig", "Auto IP Configure", radButtonAutoIPConfig_Click);
            this.radButtonMulticast = RightButton("radButtonMulticast", "Multicast", RadMenuItemSetMulticastClick1);
            this.radButtonUsers = RightButton("radButtonUsers", "User Setup", radButtonUsers_Click);
            this.radButtonUserAccessList = RightButton("radButtonUserAccessList", "User Access List", RadButtonUserAccessListClick);
            this.radButtonHTTPS = RightButton("radButtonHTTPS", "HTTPS", RadMenuItemSslSetupClick);
            this.radButton802_1x = RightButton("radButton802_1x", "802.1x", RadMenuItem802SettingClick);
            this.radButtonSNMP = RightButton("radButtonSNMP", "SNMP", RadMenuItemSnmpSetupClick);
            this.radButtonOpenPlatform = RightButton("radButtonOpenPlatform", "Open Platform", RadMenuItemOpenSdkClick);
            this.radButtonHostCommunication = RightButton("radButtonHostCommunication", "Host Communication", radButtonHostCommunicationClick);
            this.radButtonProductInfo = RightButton("radButtonProductInfo", "Language", radButtonProductInfo_Click);
            this.radButtonRestart = RightButton("radButtonRestart", "Restart", radButtonRestart_Click);
            this.radButtonLogBackup = RightButton("radButtonLogBackup", "Log Backup", RadMenuItemSaveDeviceLogClick);
            this.radButtonNetworkDiag = RightButton("radButtonNetworkDiag", "Network Diagnosis", RadButtonDiagnosisClick);
            this.radButtonCGISender = RightButton("radButtonCGISender", "CGI Sender", ScriptEditorToolStripMenuItemClick);
            RightButton("radButtonAdvance", "IP Setup", RadButtonAdvanceClick);
            RightButton("radMenuItemIotDevice", "IoT Device", RadMenuItemIotDeviceClick);
            RightButton("radMenuItemNvrBypass", "NVR FW Bypass", RadMenuItemNvrBypassClick);
            RightButton("radMenuItemNVRSetup", "NVR Setup", RadMenuItemNVRSetupClick);
            this.tableLayoutPanel1.RowCount = this.tableLayoutPanel1.Controls.Count + 1;
            this.radPanelRightMenu.Controls.Add(this.tableLayoutPanel1);
            this.radPanelRightMenu.Controls.Add(this.radPanel2);
            this.radPanelRightMenu.Controls.Add(this.radPanel_rightTitle);
            this.buttonShowRightMenu = new Button { Name = "buttonShowRightMenu", Text = "<", Dock = DockStyle.Right, Width = 16, Visible = false, FlatStyle = FlatStyle.Flat };
            this.buttonShowRightMenu.Click += ButtonShowRightMenu_Click;

            this.radPanel_Loading = new RadPanel { Name = "radPanel_Loading", Size = new Size(240, 80), Visible = false, Text = "     Loading..." };
            this.radWaitingBar1 = new RadWaitingBar { Name = "radWaitingBar1", Dock = DockStyle.Bottom, Height = 20 };
            this.radPanel_Loading.Controls.Add(this.radWaitingBar1);
            this.radTrackBar1 = new RadTrackBar { Name = "radTrackBar1", Dock = DockStyle.Bottom, Height = 30, Visible = false };

            this.splitContainer.Panel2.Controls.Add(this.radPanel_Loading);
            this.splitContainer.Panel2.Controls.Add(this.mainGridView);
            this.splitContainer.Panel2.Controls.Add(this.buttonShowRightMenu);
            this.splitContainer.Panel2.Controls.Add(this.radPanelRightMenu);
            this.splitContainer.Panel2.Controls.Add(this.radTrackBar1);
            this.splitContainer.Panel2.Controls.Add(this.textBox_fullPath);
            #endregion

            #region status bar, tray, timers, tool tips
            this.statusBar = new StatusStrip { Name = "statusBar" };
            this.toolStripStatusLabel = new ToolStripStatusLabel { Name = "toolStripStatusLabel", Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            this.toolStripStatusProgressBar = new ToolStripProgressBar { Name = "toolStripStatusProgressBar", Visible = false };
            this.toolStripStatusProjectLabel = new ToolStripStatusLabel { Name = "toolStripStatusProjectLabel" };
            this.statusBar.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel, this.toolStripStatusProgressBar, this.toolStripStatusProjectLabel });

            this.Tray = new NotifyIcon(this.components) { ContextMenuStrip = this.contextMenuStripTrayStatusMonitorOff, Text = "Status Monitor Off", Icon = Properties.Resources.dalbeRex_installer_StatusOff, Visible = true };
            this.Tray.MouseDoubleClick += (s, e) => ShowToolStripMenuItemClick(s, e);

            this.SearchTimer = new Timer(this.components) { Interval = 1000 };
            this.StatusMonitorTimer = new Timer(this.components) { Interval = 120000 };
            this.StatusMonitorTimer.Tick += StatusMonitorTimer_Tick;
            this.StatusLogDeleteTimer = new Timer(this.components);
            this.listviewTimer = new Timer(this.components);
            this.toolTipSelectDevice = new ToolTip(this.components);
            #endregion

            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusBar);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "Device Manager";
            this.ClientSize = new Size(1280, 760);
            this.MinimumSize = new Size(1024, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += MainForm_Shown;
            this.ResumeLayout(false);
            this.PerformLayout();
            this.splitContainer.SplitterDistance = 240;
        }

        private static ToolStripMenuItem MenuItem(string name, string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text) { Name = name };
            if (click != null)
                item.Click += click;
            return item;
        }

        private static RadButton ToolButton(string name, string text, Image image, EventHandler click)
        {
            RadButton button = new RadButton { Name = name, Text = text, Image = image, Size = new Size(78, 56), TextImageRelation = TextImageRelation.ImageAboveText };
            button.Click += click;
            return button;
        }

        private static RadDropDownButton DropDown(string name, string text, Image image)
        {
            return new RadDropDownButton { Name = name, Text = text, Image = image, Size = new Size(92, 56), TextImageRelation = TextImageRelation.ImageAboveText };
        }

        private static RadMenuItem RadItem(RadDropDownButton owner, string name, string text, EventHandler click)
        {
            RadMenuItem item = new RadMenuItem { Name = name, Text = text };
            item.Click += click;
            owner.Items.Add(item);
            return item;
        }

        private RadButton RightButton(string name, string text, EventHandler click)
        {
            RadButton button = new RadButton { Name = name, Text = text, Size = new Size(196, 28) };
            button.Click += click;
            button.MouseEnter += radRightPanelButton_MouseEnter;
            button.MouseLeave += radRightPanelButton_MouseLeave;
            this.tableLayoutPanel1.Controls.Add(button);
            return button;
        }
    }
}
