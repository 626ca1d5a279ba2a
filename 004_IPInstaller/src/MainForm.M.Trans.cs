/*
 * Refreshes the main form's visible captions in the current UI language. English key phrases go
 * through MultiLanguage.MultilingualOperation.GetTransText, and the results are written into
 * buttons, menu items, labels, tree nodes, grid headers and some grid cells. A single method does
 * this in a fixed sequence: the status strip, then toolbar and menu captions, the device tree, the
 * right-side summary panel, the grid column headers, the per-row firmware status cells and the
 * grouping hint. Multi-word captions are built by translating each word separately and joining the
 * pieces, so their word order follows the English keys. The method reads shared form state (the
 * device manager's list, the grid's selection, rows and grouping, and the monitor toggle), and its
 * own statements assign only text properties and cell values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using Telerik.WinControls;
using System.Diagnostics;

namespace IP_Installer
{
    public partial class MainForm : Form
    {
        #region 화면 전체에 대한 다국어 처리 함수 구현
        /// <summary>
        /// Re-reads every caption through GetTransText, so calling it again after the active
        /// language changes relabels the whole form in place. It indexes into the device tree and
        /// looks up grid columns by name. It therefore needs the designer-built controls, the tree
        /// hierarchy and _deviceManager to exist before it runs. A missing tree node or child index
        /// stops the method partway with an index exception, leaving later captions untranslated.
        /// </summary>
        public void TranslateFormLanguage()
        {
            // The status strip is refreshed first by its own helper, before any of the control
            // captions below are assigned.
            SetToolStripStatusLabel();

            // Each assignment is a single lookup. The argument is the English phrase used as the
            // translation key, so changing a key string here also changes which translation entry
            // is used.
            radButtonSearch.Text = MultiLanguage.MultilingualOperation.GetTransText("Search");
            // This caption is composed from two separate lookups joined by a space, so "IP" and
            // "Assign" must each exist as keys on their own rather than as the combined phrase.
            radButtonIpAssign.Text = MultiLanguage.MultilingualOperation.GetTransText("IP") + " " + MultiLanguage.MultilingualOperation.GetTransText("Assign");
            radButtonUpdateAll.Text = MultiLanguage.MultilingualOperation.GetTransText("Refresh All");
            radDropDownDeviceCredential.Text = MultiLanguage.MultilingualOperation.GetTransText("Credential");
            radMenuItemLogin.Text = MultiLanguage.MultilingualOperation.GetTransText("Login / Change PW");
            radMenuItemCertificateManagement.Text = MultiLanguage.MultilingualOperation.GetTransText("Certificate Management");
            radDropDownButtonConfig.Text = MultiLanguage.MultilingualOperation.GetTransText("Config");
            radButtonReport.Text = MultiLanguage.MultilingualOperation.GetTransText("Report");
            radButtonSelectAll.Text = MultiLanguage.MultilingualOperation.GetTransText("Select All");
            radButtonClear.Text = MultiLanguage.MultilingualOperation.GetTransText("Clear");
            radButtonReverse.Text = MultiLanguage.MultilingualOperation.GetTransText("Reverse");

            //device tree view 부분
            treeViewDevice.Nodes[0].Text = MultiLanguage.MultilingualOperation.GetTransText("All Devices") + "(" + this._deviceManager.DeviceList.Count.ToString() + ")";
            // Every device-type node under the root is labelled with the full DeviceList.Count,
            // not a per-type count. For example, with 12 devices known, both "IP
            // Camera/Encoder(12)" and "Recorder(12)" are shown. The tree is assumed to have root
            // Nodes[0] with eight type children (indexes 0 to 7), each holding four status
            // children.
            treeViewDevice.Nodes[0].Nodes[0].Text = MultiLanguage.MultilingualOperation.GetTransText("IP Camera/Encoder") + "(" + this._deviceManager.DeviceList.Count.ToString() + ")";
            // The four status children of each type are always labelled with a count of 0 here.
            // Running this method therefore resets any status counts currently shown to zero until
            // they are written again.
            treeViewDevice.Nodes[0].Nodes[0].Nodes[0].Text = MultiLanguage.MultilingualOperation.GetTransText("Login OK") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[0].Nodes[1].Text = MultiLanguage.MultilingualOperation.GetTransText("Login Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[0].Nodes[2].Text = MultiLanguage.MultilingualOperation.GetTransText("Connect Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[0].Nodes[3].Text = MultiLanguage.MultilingualOperation.GetTransText("Ready") + "(" + 0.ToString() + ")";

            // Same pattern as the camera branch: type label with the total device count, then
            // Login OK, Login Fail, Connect Fail and Ready at child indexes 0 to 3 with a count of
            // 0. The child order must match the tree built in the designer, or labels land on the
            // wrong nodes.
            treeViewDevice.Nodes[0].Nodes[1].Text = MultiLanguage.MultilingualOperation.GetTransText("Recorder") + "(" + this._deviceManager.DeviceList.Count.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[1].Nodes[0].Text = MultiLanguage.MultilingualOperation.GetTransText("Login OK") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[1].Nodes[1].Text = MultiLanguage.MultilingualOperation.GetTransText("Login Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[1].Nodes[2].Text = MultiLanguage.MultilingualOperation.GetTransText("Connect Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[1].Nodes[3].Text = MultiLanguage.MultilingualOperation.GetTransText("Ready") + "(" + 0.ToString() + ")";

            // Decoder branch at type index 2, labelled the same way as the branches above.
            treeViewDevice.Nodes[0].Nodes[2].Text = MultiLanguage.MultilingualOperation.GetTransText("Decoder") + "(" + this._deviceManager.DeviceList.Count.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[2].Nodes[0].Text = MultiLanguage.MultilingualOperation.GetTransText("Login OK") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[2].Nodes[1].Text = MultiLanguage.MultilingualOperation.GetTransText("Login Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[2].Nodes[2].Text = MultiLanguage.MultilingualOperation.GetTransText("Connect Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[2].Nodes[3].Text = MultiLanguage.MultilingualOperation.GetTransText("Ready") + "(" + 0.ToString() + ")";

            // IOBox branch at type index 3. The status children again use the fixed index order 0
            // to 3.
            treeViewDevice.Nodes[0].Nodes[3].Text = MultiLanguage.MultilingualOperation.GetTransText("IOBox") + "(" + this._deviceManager.DeviceList.Count.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[3].Nodes[0].Text = MultiLanguage.MultilingualOperation.GetTransText("Login OK") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[3].Nodes[1].Text = MultiLanguage.MultilingualOperation.GetTransText("Login Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[3].Nodes[2].Text = MultiLanguage.MultilingualOperation.GetTransText("Connect Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[3].Nodes[3].Text = MultiLanguage.MultilingualOperation.GetTransText("Ready") + "(" + 0.ToString() + ")";

            // NetworkSpeaker branch at type index 4. The key has no space, so it must match the
            // translation table exactly as written.
            treeViewDevice.Nodes[0].Nodes[4].Text = MultiLanguage.MultilingualOperation.GetTransText("NetworkSpeaker") + "(" + this._deviceManager.DeviceList.Count.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[4].Nodes[0].Text = MultiLanguage.MultilingualOperation.GetTransText("Login OK") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[4].Nodes[1].Text = MultiLanguage.MultilingualOperation.GetTransText("Login Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[4].Nodes[2].Text = MultiLanguage.MultilingualOperation.GetTransText("Connect Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[4].Nodes[3].Text = MultiLanguage.MultilingualOperation.GetTransText("Ready") + "(" + 0.ToString() + ")";

            // NetworkMic branch at type index 5, labelled like the others.
            treeViewDevice.Nodes[0].Nodes[5].Text = MultiLanguage.MultilingualOperation.GetTransText("NetworkMic") + "(" + this._deviceManager.DeviceList.Count.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[5].Nodes[0].Text = MultiLanguage.MultilingualOperation.GetTransText("Login OK") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[5].Nodes[1].Text = MultiLanguage.MultilingualOperation.GetTransText("Login Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[5].Nodes[2].Text = MultiLanguage.MultilingualOperation.GetTransText("Connect Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[5].Nodes[3].Text = MultiLanguage.MultilingualOperation.GetTransText("Ready") + "(" + 0.ToString() + ")";

            // LEDBox branch at type index 6.
            treeViewDevice.Nodes[0].Nodes[6].Text = MultiLanguage.MultilingualOperation.GetTransText("LEDBox") + "(" + this._deviceManager.DeviceList.Count.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[6].Nodes[0].Text = MultiLanguage.MultilingualOperation.GetTransText("Login OK") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[6].Nodes[1].Text = MultiLanguage.MultilingualOperation.GetTransText("Login Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[6].Nodes[2].Text = MultiLanguage.MultilingualOperation.GetTransText("Connect Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[6].Nodes[3].Text = MultiLanguage.MultilingualOperation.GetTransText("Ready") + "(" + 0.ToString() + ")";

            // EmergencyBell branch at type index 7, the last of the eight type nodes this method
            // expects under the root.
            treeViewDevice.Nodes[0].Nodes[7].Text = MultiLanguage.MultilingualOperation.GetTransText("EmergencyBell") + "(" + this._deviceManager.DeviceList.Count.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[7].Nodes[0].Text = MultiLanguage.MultilingualOperation.GetTransText("Login OK") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[7].Nodes[1].Text = MultiLanguage.MultilingualOperation.GetTransText("Login Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[7].Nodes[2].Text = MultiLanguage.MultilingualOperation.GetTransText("Connect Fail") + "(" + 0.ToString() + ")";
            treeViewDevice.Nodes[0].Nodes[7].Nodes[3].Text = MultiLanguage.MultilingualOperation.GetTransText("Ready") + "(" + 0.ToString() + ")";

            // The setup and maintenance buttons below are mostly two-word captions assembled from
            // separate lookups joined with a single space.
            radButtonVideoProfile.Text = MultiLanguage.MultilingualOperation.GetTransText("Video") + " " + MultiLanguage.MultilingualOperation.GetTransText("Profile");
            // The ampersand is doubled so the button displays a literal "&" instead of treating
            // the next character as an access-key marker. For example, this produces "Date & Time"
            // with no underlined letter.
            radButtonDateTime.Text = MultiLanguage.MultilingualOperation.GetTransText("Date") + " && " + MultiLanguage.MultilingualOperation.GetTransText("Time");
            // Only "Port" is translated; the "IP && " prefix is a fixed literal and appears the
            // same in every language.
            radButtonIPnPort.Text = "IP && " + MultiLanguage.MultilingualOperation.GetTransText("Port");
            radButtonUsers.Text = MultiLanguage.MultilingualOperation.GetTransText("User") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setup");
            radButtonVideoSetup.Text = MultiLanguage.MultilingualOperation.GetTransText("Video") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setup");
            // Unlike the video and camera captions, this one uses the whole phrase "Audio Setup"
            // as a single key, so it needs its own translation entry.
            radButtonAudioSetup.Text = MultiLanguage.MultilingualOperation.GetTransText("Audio Setup");
            radButtonCameraSetup.Text = MultiLanguage.MultilingualOperation.GetTransText("Camera") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setup");
            radButtonFocusSetup.Text = MultiLanguage.MultilingualOperation.GetTransText("Focus") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setup");
            radButtonEventSetup.Text = MultiLanguage.MultilingualOperation.GetTransText("Event") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setup");
            radButtonProductInfo.Text = MultiLanguage.MultilingualOperation.GetTransText("Product") + " " + MultiLanguage.MultilingualOperation.GetTransText("Information");
            radButtonRestart.Text = MultiLanguage.MultilingualOperation.GetTransText("Restart");
            radButtonLogBackup.Text = MultiLanguage.MultilingualOperation.GetTransText("Log") + " " + MultiLanguage.MultilingualOperation.GetTransText("Backup");

            // Later assignments in this method overwrite any earlier assignment to the same
            // control. The text a control ends with is the one set last in this sequence.
            radButtonUpdateAll.Text = MultiLanguage.MultilingualOperation.GetTransText("Update All");
            radButtonAutoIPConfig.Text = MultiLanguage.MultilingualOperation.GetTransText("Auto IP Configure");
            radButtonProductInfo.Text = MultiLanguage.MultilingualOperation.GetTransText("Language");
            radButtonRestart.Text = MultiLanguage.MultilingualOperation.GetTransText("Restart");
            radButtonOpenPlatform.Text = MultiLanguage.MultilingualOperation.GetTransText("Open Platform");
            radButtonColorPalette.Text = MultiLanguage.MultilingualOperation.GetTransText("Color Palette");
            radBtnWiseStream.Text = MultiLanguage.MultilingualOperation.GetTransText("WiseStream");
            radButtonCGISender.Text = MultiLanguage.MultilingualOperation.GetTransText("CGI Sender");
            radButtonNetworkDiag.Text = MultiLanguage.MultilingualOperation.GetTransText("Network Diagnosis");
            radButtonUserAccessList.Text = MultiLanguage.MultilingualOperation.GetTransText("User Access List");
            // Firmware drop-down and its two menu items; each caption is a single whole-phrase
            // key.
            radDropDownButtonFW.Text = MultiLanguage.MultilingualOperation.GetTransText("FW");
            radMenuItemFWCheck.Text = MultiLanguage.MultilingualOperation.GetTransText("FW Status Check");
            radMenuItemFWUpgrade.Text = MultiLanguage.MultilingualOperation.GetTransText("FW Upgrade");
            radDropDownButtonConfig.Text = MultiLanguage.MultilingualOperation.GetTransText("Config");

            // Config backup and restore menu entries under the Config drop-down.
            radMenuConfigBackup.Text = MultiLanguage.MultilingualOperation.GetTransText("Config Backup");
            radMenuConfigRestore.Text = MultiLanguage.MultilingualOperation.GetTransText("Config Restore");

            // Menu-strip items follow, grouped by their top-level menu: Project, then password and
            // language settings, Help, Network and System.
            this.projectToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Project");
            this.newProjectToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("New Project");
            this.saveProjectToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Save Project");
            this.openProjectToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Open Project");
            this.projectSettingToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Project") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setting");
            this.exitToolStripMenuItem1.Text = MultiLanguage.MultilingualOperation.GetTransText("Exit");

            this.passwordSettingToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Password Setting");
            this.languageSettingToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Language Setting");

            this.helpToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Help");
            // Sets only the tooltip's title; the tooltip body text is not assigned by this method.
            this.toolTipSelectDevice.ToolTipTitle = MultiLanguage.MultilingualOperation.GetTransText("No device selected");

            this.helpToolStripMenuItem1.Text = MultiLanguage.MultilingualOperation.GetTransText("Help");
            this.aboutToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("About");

            this.networkToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Network");
            this.deleteArpToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Delete ARP");
            this.showArpToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Show ARP");
            // These plain labels on the form panels are translated the same way as the menu items
            // around them.
            this.Label_NetworkStatus.Text = MultiLanguage.MultilingualOperation.GetTransText("Network Status");
            this.label_ProjectSite.Text = MultiLanguage.MultilingualOperation.GetTransText("Project Sites");
            this.label_Filtering.Text = MultiLanguage.MultilingualOperation.GetTransText("Filtering");
            this.firmwareSettingToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Firmware Setting");
            this.logToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Log");
            // A three-part caption, "Time", "Sync" and "Setting", each looked up separately and
            // joined by spaces.
            this.timeToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Time") + " " + MultiLanguage.MultilingualOperation.GetTransText("Sync") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setting");

            this.settingsToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("System");
            this.languageToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Language");
            // Four separately translated words make this caption, for example "Device Search Time
            // Setting" in English. A language with a different word order still gets the English
            // order.
            this.searchToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Device") + " " + MultiLanguage.MultilingualOperation.GetTransText("Search") + " " + MultiLanguage.MultilingualOperation.GetTransText("Time") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setting");
            this.deviceDefaultToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Device") + " " + MultiLanguage.MultilingualOperation.GetTransText("Default") + " " + MultiLanguage.MultilingualOperation.GetTransText("Credential") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setting");
            this.webbrowserToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Web browser") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setting");
            this.firmwareFolderToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Firmware") + " " + MultiLanguage.MultilingualOperation.GetTransText("Download") + " " + MultiLanguage.MultilingualOperation.GetTransText("Path");
            this.chViewerGraphDataPathToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Live Viewer") + " " + MultiLanguage.MultilingualOperation.GetTransText("GraphData") + " " + MultiLanguage.MultilingualOperation.GetTransText("Path");
            this.statusMonitoringToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Status Monitor") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setting");
            this.statusMonitorSwitchtoolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Status Monitor");
            // Only "Time" and "Sync" are concatenated directly, without the space used between the
            // other parts.
            this.timesyncPeriodToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Device") + " " + MultiLanguage.MultilingualOperation.GetTransText("Time") + MultiLanguage.MultilingualOperation.GetTransText("Sync") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setting");
            this.statusMonitoringSettingToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Status Monitor") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setting");
            this.searchSettingToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Search") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setting");
            this.webBrowserSettingToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Web browser") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setting");
            this.deviceDefaultSettingToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Device") + " " + MultiLanguage.MultilingualOperation.GetTransText("Default") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setting");
            this.chLiveViewSettingToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Live Viewer") + " " + MultiLanguage.MultilingualOperation.GetTransText("Setting");

            // Two different menu items share the same "Show Log" key and therefore always show the
            // same text.
            this.toolStripMenuItemShowLog.Text = MultiLanguage.MultilingualOperation.GetTransText("Show Log");
            this.showLogsToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Show Log");
            // A " :" suffix is appended after the translated text, so the label reads, for
            // example, "Status Monitor :".
            this.radLabelStatusMonitor.Text = MultiLanguage.MultilingualOperation.GetTransText("Status Monitor") + " :";
            // The caption depends on the toggle's current state. When IsChecked is true it shows
            // the translated "OFF", otherwise the translated "ON". Because the state is read at
            // call time, this line has to be re-run if the toggle changes while the language stays
            // the same and the caption should follow.
            this.radToggleButtonMonitor.Text = radToggleButtonMonitor.IsChecked ? MultiLanguage.MultilingualOperation.GetTransText("OFF") : MultiLanguage.MultilingualOperation.GetTransText("ON");
            this.troubleShootingToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Trouble Shooting");
            this.debugLogToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Debug Log");
            this.networkDiagnosisToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Network Diagnosis");
            this.showToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Show");
            this.statusMonitorOnToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Status Monitor") + " " + MultiLanguage.MultilingualOperation.GetTransText("On");
            this.statusMonitorOffToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Status Monitor") + " " + MultiLanguage.MultilingualOperation.GetTransText("Off");
            this.exitToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Exit");

            // Bookmark context-menu items are captioned as "Site" plus an action word, each
            // translated separately.
            this.toolStripMenuItemNewBookmark.Text = MultiLanguage.MultilingualOperation.GetTransText("Site") + " " + MultiLanguage.MultilingualOperation.GetTransText("Add");
            this.toolStripMenuItemDeleteBookmark.Text = MultiLanguage.MultilingualOperation.GetTransText("Site") + " " + MultiLanguage.MultilingualOperation.GetTransText("Delete");
            this.toolStripMenuItemRenameBookmark.Text = MultiLanguage.MultilingualOperation.GetTransText("Site") + " " + MultiLanguage.MultilingualOperation.GetTransText("Rename");

            // The tray text is always set to the "Off" wording here; it does not read the toggle
            // state used for the toggle caption.
            this.Tray.Text = MultiLanguage.MultilingualOperation.GetTransText("Status Monitor") + " " + MultiLanguage.MultilingualOperation.GetTransText("Off");

            // Script menu and its editor and runner entries.
            this.scriptToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Script");
            this.scriptEditorToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Script Editor");
            this.scriptRunnerToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Script Runner");

            // Buttons for the additional device settings; HTTPS and SNMP are still passed through
            // the lookup even though they are acronyms.
            this.radButtonMulticast.Text = MultiLanguage.MultilingualOperation.GetTransText("Multicast");
            this.radButtonLogBackup.Text = MultiLanguage.MultilingualOperation.GetTransText("Log") + " " + MultiLanguage.MultilingualOperation.GetTransText("Backup");
            this.radButtonHTTPS.Text = MultiLanguage.MultilingualOperation.GetTransText("HTTPS");
            this.radButtonSNMP.Text = MultiLanguage.MultilingualOperation.GetTransText("SNMP");
            this.certificateSettingToolStripMenuItem.Text = MultiLanguage.MultilingualOperation.GetTransText("Certificate Setting");

            // Device-registration drop-down and its three ways of adding devices. The key on the
            // next line ends with a trailing space, which is part of the key and must match the
            // translation table.
            this.radDropDownDeviceRegister.Text = MultiLanguage.MultilingualOperation.GetTransText("Add Devices");
            this.radMenuItemAddDevice.Text = MultiLanguage.MultilingualOperation.GetTransText("Manually Add Device ");
            this.radMenuItemCSVAddDevice.Text = MultiLanguage.MultilingualOperation.GetTransText("CSV Add Device");
            this.radMenuItemQRAddDevice.Text = MultiLanguage.MultilingualOperation.GetTransText("Fensafen QR Add Device");
            // List-search button caption.
            this.btnListSearch.Text = MultiLanguage.MultilingualOperation.GetTransText("List Search");

            // DeviceAuthExist is called once and its result is reused for both summary labels, so
            // the two numbers shown are computed from the same count.
            int authExist = DeviceAuthExist();
            // The unauthorized figure is the number of selected grid rows minus the authorized
            // count. For example, with 5 rows selected and 3 authorized, this label reads "2
            // Unauthorized" and the next one "3 Connected". The translated word is concatenated
            // into the format string itself, so a translation containing "{" or "}" would be
            // parsed by string.Format as a format item.
            radLabel_rightText.Text = string.Format("{0} " + MultiLanguage.MultilingualOperation.GetTransText("Unauthorized"), mainGridView.SelectedRows.Count - authExist);
            // Shows the authorized count directly, using the same format-string construction as
            // the line above.
            radLabel_rightText2.Text = string.Format("{0} " + MultiLanguage.MultilingualOperation.GetTransText("Connected"), authExist);
            // The panel title is produced by RightMenuTitle rather than a single lookup here.
            radPanel_rightTitle.Text = RightMenuTitle();
            radButton_RightLogin.Text = MultiLanguage.MultilingualOperation.GetTransText("Update");

            #region gridHeader
            // Headers are changed by column name, so each name must match a column defined on
            // mainGridView. Only HeaderText is replaced; the column names used elsewhere to read
            // cells stay the same in every language.
            mainGridView.Columns["Model"].HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Model");
            mainGridView.Columns["Status"].HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Status");
            mainGridView.Columns["Name"].HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Name");
            mainGridView.Columns["IpMode"].HeaderText = MultiLanguage.MultilingualOperation.GetTransText("IP mode");
            mainGridView.Columns["IpAddress"].HeaderText = MultiLanguage.MultilingualOperation.GetTransText("IP Address");
            mainGridView.Columns["MacAddress"].HeaderText = MultiLanguage.MultilingualOperation.GetTransText("MAC Address");
            mainGridView.Columns["Hostname"].HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Host Name");
            mainGridView.Columns["SerialNumber"].HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Serial Number");
            // This column's name contains a space, unlike the other column names, and the lookup
            // must use it exactly so.
            mainGridView.Columns["Manufacture Date"].HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Manufacture Date");
            mainGridView.Columns["CertValidTo"].HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Certificates") + " " + MultiLanguage.MultilingualOperation.GetTransText("Valid To");
            mainGridView.Columns["FirmwareVersion"].HeaderText = MultiLanguage.MultilingualOperation.GetTransText("F/W version");
            mainGridView.Columns["FwStatus"].HeaderText = MultiLanguage.MultilingualOperation.GetTransText("FW") + " " + MultiLanguage.MultilingualOperation.GetTransText("Status");
            // "ISP ", "Http ", "Https " and "Sunapi " are fixed literal prefixes; only the word
            // after them is translated.
            mainGridView.Columns["IspVersion"].HeaderText = "ISP " + MultiLanguage.MultilingualOperation.GetTransText("Version");
            mainGridView.Columns["LastRefreshed"].HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Last refreshed");
            mainGridView.Columns["HttpPort"].HeaderText = "Http " + MultiLanguage.MultilingualOperation.GetTransText("Port");
            mainGridView.Columns["HttpsPort"].HeaderText = "Https " + MultiLanguage.MultilingualOperation.GetTransText("Port");
            mainGridView.Columns["Sunapi"].HeaderText = "Sunapi " + MultiLanguage.MultilingualOperation.GetTransText("Version");
            #endregion
            // Walks every grid row so firmware status text already displayed also switches
            // language, not just text for rows added later.
            foreach (var row in mainGridView.Rows)
            {
                // Rows whose FwStatus cell is absent, has no value or has no Tag are skipped and
                // keep their current text. The Tag holds the untranslated key, and rows without
                // one cannot be retranslated.
                if (row.Cells["FwStatus"] != null && row.Cells["FwStatus"].Value != null && row.Cells["FwStatus"].Tag != null)
                {
                    // Translation starts from the Tag key rather than the displayed Value. The
                    // Value already holds text in the previous language, which would not be a
                    // valid key. Reading from the Tag lets the language be switched any number of
                    // times.
                    row.Cells["FwStatus"].Value = MultiLanguage.MultilingualOperation.GetTransText(row.Cells["FwStatus"].Tag.ToString());
                }
            }

            // The group-panel hint is replaced only while no grouping is active. With one or more
            // GroupDescriptors present, the panel keeps its current content untouched. The "\n"
            // puts the bracketed usage tips on a second line under the main hint.
            if (mainGridView.GroupDescriptors.Count == 0)
                //gridview 그룹화 항목에 대한 다국어 처리
                mainGridView.GridViewElement.GroupPanelElement.Text =
                    MultiLanguage.MultilingualOperation.GetTransText("Drag a column here to group by this column.") + "\n(" +
                    MultiLanguage.MultilingualOperation.GetTransText("Column hide") +
                    " : " + MultiLanguage.MultilingualOperation.GetTransText("Column right click") + " / " +
                    MultiLanguage.MultilingualOperation.GetTransText("Column position change") +
                    " : " + MultiLanguage.MultilingualOperation.GetTransText("Column drag and drop") + ")";
        }
        #endregion

    }
}
