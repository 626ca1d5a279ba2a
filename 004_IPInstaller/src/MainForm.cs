/*
 * Part of the main window: it declares the form's dialogs, state flags and designer controls, and
 * it handles mouse and enable events that restyle a group of Telerik toolbar buttons and drop-down
 * buttons. The button handlers are shared by several controls and pick an icon by the sender's
 * Name, so a button whose name matches no case keeps its image but still gets the text color
 * change. The icon follows the pointer: MouseDown shows the pressed icon, MouseEnter and
 * MouseHover show the hover icon, MouseLeave shows the normal icon, and EnabledChanged picks the
 * normal or dimmed icon. Each handler also walks the control's element tree by fixed child
 * indices, so it depends on the layout the current Telerik theme builds. The `Timer` alias is
 * needed because both System.Threading and System.Windows.Forms define a Timer type.
 */
using IP_Installer.Primitive;
using IP_Installer.UI.Connect_Options;
using IP_Installer.UI.Device_Filter;
using IP_Installer.UI.main;
using IP_Installer.UI.Main_Button_Function.Backup;
using IP_Installer.UI.Main_Button_Function.Config_Export;
using IP_Installer.UI.Option;
using IP_Installer.UI.Option.AutoSearch;
using IP_Installer.UI.Option.DeviceDefault;
using IP_Installer.UI.Option.TimeSync;
using IP_Installer.UI.DeviceStatusMonitor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Management;
using System.Collections.Concurrent;
using ApiSecurity;
using ASCP;
using IP_Installer.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Timer = System.Windows.Forms.Timer;
using IP_Installer.Logic;
using IP_Installer.Common.UIBase;

namespace IP_Installer
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// A compile-time constant with the value 4; because it is const, any code that reads it is
        /// compiled against the value itself.
        /// </summary>
        private const int MAX_LIVE_VIEW_COUNT = 4;
        /// <summary>
        /// Marked volatile so that a write from one thread is seen by reads on other threads
        /// without a lock; this makes the flag visible across threads, but a check followed by a
        /// set is still not atomic.
        /// </summary>
        private volatile bool threadRun; //single state can this thread running

        /// <summary>
        /// Each dialog is kept in its own field, so the form holds at most one reference per dialog
        /// kind; every one of these fields starts as null until it is assigned.
        /// </summary>
        private IP_Installer.UI.Main_Button_Function.Firmware_Upgrade.FirmwareUpgrade_Form firmwareUpgradeDlg; //Firmwware Upgrade
        private IP_Installer.UI.Main_Button_Function.DeviceRegister.DeviceRegister deviceRegisterDlg; //device register
        private IP_Installer.UI.Main_Button_Function.DeviceRegister.ImportDeviceRegister csvRegisterDlg;//device csv register

        private IP_Installer.UI.Main_Button_Function.Config_Export.ConfigExport_Form configExportDlg;
        private IP_Installer.UI.Main_Button_Function.Config_Import.ConfigImportForm configImportDlg; // ConfigImport Dlg
        private IP_Installer.UI.Main_Button_Function.IP_Install.Multi_AssignIPAddress_Form multiAssignDlg; //IP assigne
        private IP_Installer.UI.Main_Button_Function.Camera_Setup.CameraSetupForm cameraSetupDlg;
        private IP_Installer.UI.Main_Button_Function.Save_Device_Log.SaveDeviceLogForm saveDeviceLogDlg;
        private IP_Installer.UI.Main_Button_Function.IP_Port.IP_Port_Form_Extend setHostnameDlg;
        private IP_Installer.UI.Main_Button_Function.NVR_Setup.NVRSetup nvrSetupDlg;
        private IP_Installer.UI.Main_Button_Function.Offline_Device_Setup.OfflineDeviceForm offLineDeviceForm;

        /// <summary>
        /// A Telerik RadGridView view definition that lays columns out in groups; it is kept next
        /// to the flat table view below so that the grid can switch between the two layouts.
        /// </summary>
        private ColumnGroupsViewDefinition columnGroupsView;

        /// <summary>
        /// The plain TableViewDefinition, which shows grid columns in a single flat row of headers.
        /// </summary>
        private TableViewDefinition defaultView;

        // DetectedLock
        private bool _bDetectedLock = false;
        /// <summary>
        /// Static, so a single wait form is shared by every MainForm instance and other classes can
        /// reach it without a form reference; it stays null until it is assigned.
        /// </summary>
        public static GlobalWaitForm _waitForm = null;

        // New Device 감지
        private bool _bNew = false;

        // 인증서 자동 업데이트
        private bool _certTodayUpdate = false;
        /// <summary>
        /// A bool flag that starts as false, like the other flags in this group.
        /// </summary>
        private bool _autoCertWorking = false;

        /// <summary>
        /// The tree node that was last recorded as selected; it is null until set, so any code that
        /// reads it must allow for no selection yet.
        /// </summary>
        private System.Windows.Forms.TreeNode _lastSelectionNode;

        /// <summary>
        /// Starts at DateTime.MinValue, so the time elapsed since the "last" check is huge the
        /// first time it is compared with the current time.
        /// </summary>
        private DateTime lastLoginCheckTime = DateTime.MinValue;

        // 검색 위해 필터링 중인지 여부
        private bool isSearchRowfiltering = false;

        /// <summary>
        /// Created as an empty list rather than left null, so filters can be added or the list can
        /// be looped over before any device-type filter has been applied.
        /// </summary>
        private List<CompositeFilterDescriptor> deviceTypeCurrentFilter = new List<CompositeFilterDescriptor>();

        /// <summary>
        /// The designer's container for non-visual components such as the timers and tool tips,
        /// which lets them be disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolTip toolTipSelectDevice;
        private System.Windows.Forms.ToolStripProgressBar toolStripStatusProgressBar;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem passwordSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.TextBox textBox_fullPath;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripListviewDevice;
        private System.Windows.Forms.ToolStripMenuItem networkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteArpToolStripMenuItem;
        private System.Windows.Forms.Label Label_NetworkStatus;
        private System.Windows.Forms.ToolTip toolTipNetworkState;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNetworkStatus;
        private System.Windows.Forms.ToolStripMenuItem enableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showArpToolStripMenuItem;
        private System.Windows.Forms.TreeView treeViewNetworkStatus;
        private System.Windows.Forms.ToolStripMenuItem firmwareSettingToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTreeview;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNewBookmark;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteBookmark;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRenameBookmark;
        /// <summary>
        /// Windows Forms timers raise Tick on the UI thread, so their handlers can update controls
        /// directly, but a long-running handler freezes the window while it runs.
        /// </summary>
        private System.Windows.Forms.Timer SearchTimer;
        private Telerik.WinControls.UI.RadToggleButton radToggleButtonMonitor;
        private Telerik.WinControls.UI.RadLabel radLabelStatusMonitor;
        private Telerik.WinControls.UI.RadPanel radPanelStatusMonitor;
        private System.Windows.Forms.NotifyIcon Tray;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTrayStatusMonitorOff;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusMonitoringSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusMonitorOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusMonitorOffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logToolStripMenuItem;
        private System.Windows.Forms.Timer StatusMonitorTimer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowLog;
        private System.Windows.Forms.Timer StatusLogDeleteTimer;
        private System.Windows.Forms.ToolStripMenuItem scriptToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scriptEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scriptRunnerToolStripMenuItem;
        private Telerik.WinControls.UI.RadButton radButtonSearch;
        private Telerik.WinControls.UI.RadDropDownButton radDropDownDeviceCredential;
        private Telerik.WinControls.UI.RadButton radButtonUpdateAll;
        private Telerik.WinControls.UI.RadButton radButtonIpAssign;
        private Telerik.WinControls.UI.RadButton radButtonReport;
        private System.Windows.Forms.ToolStripMenuItem searchSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webBrowserSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceDefaultSettingToolStripMenuItem;
        private Telerik.WinControls.UI.RadButton radButtonReverse;
        private Telerik.WinControls.UI.RadButton radButtonClear;
        private Telerik.WinControls.UI.RadButton radButtonSelectAll;
        private System.Windows.Forms.ToolStripMenuItem chLiveViewSettingToolStripMenuItem;
        /// <summary>
        /// Another UI-thread timer, like the search and status timers above.
        /// </summary>
        private System.Windows.Forms.Timer listviewTimer;
        private Telerik.WinControls.UI.RadDropDownButton radDropDownButtonFW;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemFWCheck;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemFWUpgrade;
        private Telerik.WinControls.UI.RadDropDownButton radDropDownButtonConfig;
        private Telerik.WinControls.UI.RadMenuItem radMenuConfigBackup;
        private Telerik.WinControls.UI.RadMenuItem radMenuConfigRestore;
        private Telerik.WinControls.Themes.Office2013DarkTheme office2013DarkTheme1;
        private Telerik.WinControls.RadThemeManager radThemeManager1;
        private System.Windows.Forms.ToolStripMenuItem installGuideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timeToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private Telerik.WinControls.UI.TabOffice12Shape tabOffice12Shape1;
        private Telerik.WinControls.UI.RadPanel radPanelRightMenu;
        private System.Windows.Forms.Label label2;
        private Telerik.WinControls.UI.RadButton radButton_RightLogin;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private Telerik.WinControls.UI.RadPanel radPanel_Loading;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.ChamferedRectShape chamferedRectShape1;
        private Telerik.WinControls.OldShapeEditor.CustomShape customShape1;
        private Telerik.WinControls.Tests.DonutShape donutShape1;
        private Telerik.WinControls.UI.RadTrackBar radTrackBar1;
        private Telerik.WinControls.UI.TrackBarRange trackBarRange1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Telerik.WinControls.UI.RadPanel radPanel_rightTitle;
        private System.Windows.Forms.Button button_rightClose;
        private Telerik.WinControls.UI.RadButton radButtonCameraSetup;
        private Telerik.WinControls.UI.RadButton radButtonAudioSetup;
        private Telerik.WinControls.UI.RadButton radButtonVideoSetup;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadPanel radPanelWhite;
        private Telerik.WinControls.UI.RadPanel radPanel_white1;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem statusMonitoringToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceDefaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webbrowserToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem firmwareFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chViewerGraphDataPathToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timesyncPeriodToolStripMenuItem;
        private Telerik.WinControls.UI.RadButton radButtonSNMP;
        private Telerik.WinControls.UI.RadButton radButton802_1x;
        private Telerik.WinControls.UI.RadButton radButtonHTTPS;
        private Telerik.WinControls.UI.RadButton radButtonOpenPlatform;
        private Telerik.WinControls.UI.RadButton radButtonHostCommunication;
        private Telerik.WinControls.UI.RadButton radButtonLogBackup;
        private Telerik.WinControls.UI.RadButton radButtonIPnPort;
        private Telerik.WinControls.UI.RadButton radButtonEventSetup;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private Telerik.WinControls.RootRadElement object_861b74a7_db48_4542_a9c2_c92aa910ead2;
        private Telerik.WinControls.RootRadElement object_f264834d_062f_4c50_9863_67dc9fcdb506;
        private Telerik.WinControls.UI.RadButton radButtonMulticast;
        private Telerik.WinControls.UI.RadButton radButtonVideoProfile;
        private Telerik.WinControls.UI.RadButton radButtonUsers;
        private Telerik.WinControls.UI.RadButton radButtonDateTime;
        private Telerik.WinControls.RootRadElement object_17b1b6a0_211a_4da0_af38_33ad07a70e24;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private Telerik.WinControls.UI.RadTitleBar radTitleBar1;
        private Telerik.WinControls.UI.RadLabel radLabel_rightText2;
        private Telerik.WinControls.UI.RadLabel radLabel_rightText;
        private System.Windows.Forms.LinkLabel linkLabelUnAuth;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox7;
        private Telerik.WinControls.UI.RadButton radButtonFocusSetup;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadButton radButtonAutoIPConfig;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private Telerik.WinControls.UI.RadButton radButtonProductInfo;
        private Telerik.WinControls.UI.RadButton radButtonRestart;
        private System.Windows.Forms.Panel panel7;
        private Telerik.WinControls.UI.RadButton radButtonCGISender;
        private System.Windows.Forms.Panel panel8;
        private Telerik.WinControls.UI.RadButton radButtonNetworkDiag;
        private Telerik.WinControls.RootRadElement object_a8ec3ec2_7263_41ec_8aa0_a58c585503db;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonShowRightMenu;
        private System.Windows.Forms.ToolStripMenuItem statusMonitorSwitchtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StatusONtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StatusOFFtoolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem showLogsToolStripMenuItem;
        private Telerik.WinControls.UI.RadButton radButtonColorPalette;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainerLeftPanels;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.SplitPanel splitPanel3;
        private Telerik.WinControls.Themes.VisualStudio2012LightTheme visualStudio2012LightTheme1;
        private Telerik.WinControls.UI.RadPanel radPanel3;
        private System.Windows.Forms.TreeView treeViewBookmark;
        private Telerik.WinControls.UI.RadPanel radPanel4;
        private System.Windows.Forms.TreeView treeViewDevice;
        private Telerik.WinControls.UI.RadPanel radPanel5;
        private Telerik.WinControls.UI.RadDropDownButton radDropDownDeviceRegister;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemAddDevice;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemCSVAddDevice;
        private Telerik.WinControls.UI.RadButton radButtonUserAccessList;
        private System.Windows.Forms.Label label_ProjectSite;
        private System.Windows.Forms.Label label_Filtering;
        private System.Windows.Forms.Panel panelpictureBoxThumb1;
        private System.Windows.Forms.PictureBox pictureBoxThumb;
        private System.Windows.Forms.Panel panelpictureBoxThumb2;
        private System.Windows.Forms.RichTextBox richTextBox_Device;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemQRAddDevice;
        private Telerik.WinControls.RootRadElement object_c1eb35db_992d_47e6_bb5a_2d3a8ffe0351;
        private Telerik.WinControls.RootRadElement object_22bada40_f4e5_493c_9806_5d30d72d0123;
        private System.Windows.Forms.ToolStripMenuItem troubleShootingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem networkDiagnosisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem certificateSettingToolStripMenuItem;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemLogin;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemCertificateManagement;
        private System.Windows.Forms.ToolStripMenuItem projectSettingToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel9;
        /// <summary>
        /// The central Telerik grid; the view definitions and the device-type filter list declared
        /// above are kept for it.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView mainGridView;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusProjectLabel;
        private Telerik.WinControls.UI.RadButton btnListSearch;
        private Telerik.WinControls.UI.RadButton radBtnWiseStream;

        /// <summary>
        /// Shows the pressed look while a mouse button is held down: the pressed icon for the four
        /// named buttons, plus a blue text color (40, 158, 218) for any RadButton wired to this
        /// handler.
        /// </summary>
        private void radButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Only these four names get an icon swap; any other button that shares the handler
            // keeps its current image.
            switch (((RadButton)sender).Name)
            {
                case "radButtonSearch":
                    ((RadButton)sender).Image = Properties.Resources.icon_search_press;
                    break;
                case "radButtonDeviceCredential":
                    ((RadButton)sender).Image = Properties.Resources.icon_login_press;
                    break;
                case "radButtonIpAssign":
                    ((RadButton)sender).Image = Properties.Resources.icon_ip_press;
                    break;
                case "radButtonReport":
                    ((RadButton)sender).Image = Properties.Resources.icon_report_press;
                    break;
            }

            // The text primitive is found at RootElement.Children[0].Children[1].Children[1]. If a
            // theme builds a different tree, the cast to TextPrimitive throws and the icon change
            // above stays in place without the color. The null check guards only the color
            // statement, and the following line forces ButtonElement.Children[1] visible in every
            // case.
            if (((RadButton)sender).RootElement != null)
                ((TextPrimitive)((RadButton)sender).RootElement.Children[0].Children[1].Children[1]).ForeColor =
                    Color.FromArgb(40, 158, 218);
            ((RadButton)sender).ButtonElement.Children[1].Visibility = ElementVisibility.Visible;
        }

        /// <summary>
        /// Shows the hover look when the pointer enters: the "over" icon and a muted blue text
        /// color (96, 151, 185).
        /// </summary>
        private void radButton_MouseEnter(object sender, EventArgs e)
        {
            // The hover icons are separate resources from the pressed ones, so entering a button
            // after a MouseDown elsewhere does not leave the pressed icon showing.
            switch (((RadButton)sender).Name)
            {
                case "radButtonSearch":
                    ((RadButton)sender).Image = Properties.Resources.icon_search_over;
                    break;
                case "radButtonDeviceCredential":
                    ((RadButton)sender).Image = Properties.Resources.icon_login_over;
                    break;
                case "radButtonIpAssign":
                    ((RadButton)sender).Image = Properties.Resources.icon_ip_over;
                    break;
                case "radButtonReport":
                    ((RadButton)sender).Image = Properties.Resources.icon_report_over;
                    break;
            }

            // Uses the same element path as MouseDown, so any change to that path must be made in
            // every handler in this group.
            if (((RadButton)sender).RootElement != null)
                ((TextPrimitive)((RadButton)sender).RootElement.Children[0].Children[1].Children[1]).ForeColor =
                    Color.FromArgb(96, 151, 185);
            ((RadButton)sender).ButtonElement.Children[1].Visibility = ElementVisibility.Visible;
        }

        /// <summary>
        /// Does exactly what MouseEnter does. Hover fires after the pointer rests on the button, so
        /// it reapplies the hover icon and color; keep the two handlers identical when editing
        /// either one.
        /// </summary>
        private void radButton_MouseHover(object sender, EventArgs e)
        {
            switch (((RadButton)sender).Name)
            {
                case "radButtonSearch":
                    ((RadButton)sender).Image = Properties.Resources.icon_search_over;
                    break;
                case "radButtonDeviceCredential":
                    ((RadButton)sender).Image = Properties.Resources.icon_login_over;
                    break;
                case "radButtonIpAssign":
                    ((RadButton)sender).Image = Properties.Resources.icon_ip_over;
                    break;
                case "radButtonReport":
                    ((RadButton)sender).Image = Properties.Resources.icon_report_over;
                    break;
            }

            // Text is recolored to the same hover shade as in MouseEnter, so the two events cannot
            // leave different colors showing.
            if (((RadButton)sender).RootElement != null)
                ((TextPrimitive)((RadButton)sender).RootElement.Children[0].Children[1].Children[1]).ForeColor =
                    Color.FromArgb(96, 151, 185);
            ((RadButton)sender).ButtonElement.Children[1].Visibility = ElementVisibility.Visible;
        }

        /// <summary>
        /// Restores the normal look when the pointer leaves: the plain icon and black text.
        /// </summary>
        private void radButton_MouseLeave(object sender, EventArgs e)
        {
            // Without this reset, a button left with the pressed or hover icon would keep it after
            // the pointer moves away.
            switch (((RadButton)sender).Name)
            {
                case "radButtonSearch":
                    ((RadButton)sender).Image = Properties.Resources.icon_search;
                    break;
                case "radButtonDeviceCredential":
                    ((RadButton)sender).Image = Properties.Resources.icon_login;
                    break;
                case "radButtonIpAssign":
                    ((RadButton)sender).Image = Properties.Resources.icon_ip;
                    break;
                case "radButtonReport":
                    ((RadButton)sender).Image = Properties.Resources.icon_report;
                    break;
            }

            // Unlike the other pointer handlers, this one does not touch ButtonElement.Children[1]
            // visibility, so that element keeps whatever an earlier handler set, which here is
            // always Visible.
            if (((RadButton)sender).RootElement != null)
                ((TextPrimitive)((RadButton)sender).RootElement.Children[0].Children[1].Children[1]).ForeColor =
                    Color.Black;
        }

        /// <summary>
        /// Runs after Enabled has changed and reads the new value to pick a style. For example,
        /// disabling radButtonReport sets icon_report_dim and grey text (190, 190, 190); enabling
        /// it again sets icon_report and black text.
        /// </summary>
        private void radButton_EnabledChanged(object sender, EventArgs e)
        {
            // The enabled branch uses the same normal icons and black text as MouseLeave, so a
            // button that is enabled again looks like one the pointer has just left.
            if (((RadButton)sender).Enabled)
            {
                switch (((RadButton)sender).Name)
                {
                    case "radButtonSearch":
                        ((RadButton)sender).Image = Properties.Resources.icon_search;
                        break;
                    case "radButtonDeviceCredential":
                        ((RadButton)sender).Image = Properties.Resources.icon_login;
                        break;
                    case "radButtonIpAssign":
                        ((RadButton)sender).Image = Properties.Resources.icon_ip;
                        break;
                    case "radButtonReport":
                        ((RadButton)sender).Image = Properties.Resources.icon_report;
                        break;
                }

                // The null check covers only the text color; the visibility line below runs even
                // when RootElement is null.
                if (((RadButton)sender).RootElement != null)
                    ((TextPrimitive)((RadButton)sender).RootElement.Children[0].Children[1].Children[1]).ForeColor =
                        Color.Black;
                ((RadButton)sender).ButtonElement.Children[1].Visibility = ElementVisibility.Visible;
            }
            else
            {
                // Dimmed icons are used only while the button is disabled; the next EnabledChanged
                // to true swaps them back.
                switch (((RadButton)sender).Name)
                {
                    // The search button's disabled image is the add-device dim icon, not a
                    // search-specific dim icon.
                    case "radButtonSearch":
                        ((RadButton)sender).Image = Properties.Resources.icon_add_device_dim;
                        break;
                    case "radButtonDeviceCredential":
                        ((RadButton)sender).Image = Properties.Resources.icon_login_dim;
                        break;
                    case "radButtonIpAssign":
                        ((RadButton)sender).Image = Properties.Resources.icon_ip_dim;
                        break;
                    case "radButtonReport":
                        ((RadButton)sender).Image = Properties.Resources.icon_report_dim;
                        break;
                }

                // Light grey text (190, 190, 190) goes with the dim icons; it uses the same
                // element path as the other handlers.
                if (((RadButton)sender).RootElement != null)
                    ((TextPrimitive)((RadButton)sender).RootElement.Children[0].Children[1].Children[1]).ForeColor =
                        Color.FromArgb(190, 190, 190);

                ((RadButton)sender).ButtonElement.Children[1].Visibility = ElementVisibility.Visible;

            }
        }

        /// <summary>
        /// Restyles a RadDropDownButton once it is initialized: two inner fill primitives get a
        /// near-white background (253, 253, 253) and the outer border gets a mid-grey (171, 171,
        /// 171), so that drop-downs sit visually alongside the flat toolbar buttons.
        /// </summary>
        private void radDropDown_Initialized(object sender, EventArgs e)
        {

            // The fills are at RootElement.Children[0].Children[1].Children[1].Children[0] and
            // .Children[0].Children[0], and the border is at Children[0].Children[0]. Each element
            // is cast to FillPrimitive or BorderPrimitive, so a different element tree throws at
            // the first cast that does not match. The two visibility statements after this block
            // are outside the null check and force both the border and the content element of
            // Children[0] to be visible.
            if (((RadDropDownButton)sender).RootElement != null)
            {
                ((FillPrimitive)((RadDropDownButton)sender).RootElement.Children[0].Children[1].Children[1].Children[0]).BackColor =
                    Color.FromArgb(253, 253, 253);
                ((FillPrimitive)((RadDropDownButton)sender).RootElement.Children[0].Children[1].Children[0].Children[0]).BackColor =
                    Color.FromArgb(253, 253, 253);
                ((BorderPrimitive)((RadDropDownButton)sender).RootElement.Children[0].Children[0]).ForeColor =
                    Color.FromArgb(171, 171, 171);
            }


            ((RadDropDownButton)sender).RootElement.Children[0].Children[0].Visibility = ElementVisibility.Visible;
            ((RadDropDownButton)sender).RootElement.Children[0].Children[1].Visibility = ElementVisibility.Visible;
        }
    }
}
