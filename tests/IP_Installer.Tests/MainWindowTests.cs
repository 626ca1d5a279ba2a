using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CustomControls;
using IP_Installer.BookmarkManager;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.UI.Main_Button_Function.IP_Install;
using IP_Installer.UI.Main_Button_Function.Report;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Column_Setting;
using Telerik.WinControls.UI;
using Xunit;

namespace IP_Installer.Tests
{
    // The main window's jobs as a user starts them: the logged-in camera listed and selected in the grid, a button
    // or menu item of the window clicked, and the screens that opens.
    [Collection("camera")]
    public class MainWindowTests : IDisposable
    {
        private readonly StandInCamera _camera;
        private readonly List<string> _bookmarks = BookmarkManagerSingleton.Instance.BookmarkList.Keys.ToList();
        public MainWindowTests(StandInCamera camera) { _camera = camera; }

        // each window adds its Site root to the shared bookmarks
        public void Dispose()
        {
            foreach (string key in BookmarkManagerSingleton.Instance.BookmarkList.Keys.Except(_bookmarks).ToList())
                BookmarkManagerSingleton.Instance.BookmarkList.Remove(key);
        }

        private static T Field<T>(MainForm main, string name) { return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main); }

        private static MainForm Window(RemoteDevice device)
        {
            DeviceManagerSingleton.Instance.ClearDeviceList();
            DeviceManagerSingleton.Instance.AddDevice(device, device.Network.MacAddress, device.DeviceName);
            if (UI.Program.DMProject == null) UI.Program.DMProject = new ProjectConfig(); // as Program.Main
            var main = new MainForm();
            main.AddRadListViewItem(device);
            Field<RadGridView>(main, "mainGridView").Rows[0].IsSelected = true;
            return main;
        }

        // Clicks the window's control (or menu item) of that name; the screens it opens are closed as they show and named.
        private static List<string> Opened(MainForm main, string name, Func<Form, bool> ready = null)
        {
            var opened = new List<string>();
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible && f.TopLevel && (ready == null || ready(f))).ToList())
                    {
                        opened.Add(form.GetType().Name);
                        form.Close();
                    }
                };
                timer.Start();
                Control control = main.Controls.Find(name, true).FirstOrDefault();
                if (control != null)
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
                else
                    Field<RadMenuItem>(main, name).PerformClick();
                MessagePump.Until(() => ready != null && opened.Count > 0, ready == null ? 1000 : 30000);
            }
            return opened;
        }

        [Fact]
        public void RightPanelOpensIpSetupIotDeviceAndNvrScreens()
        {
            RemoteDevice device = Jobs.LoggedIn(_camera);
            using (MainForm main = Window(device))
            {
                Assert.Equal(new[] { "AdvanceForm" }, Opened(main, "radButtonAdvance"));
                Assert.Equal(new[] { "IotDevice" }, Opened(main, "radMenuItemIotDevice"));
                Assert.Equal(new[] { "MessageBoxForm", "NvrFWBypass" }, Opened(main, "radMenuItemNvrBypass"));
            }
            // NVR setup opens for a logged-in recorder alone, and is closed once its list is filled from the recorder's backup
            using (var nvr = new StandInRecorder())
            {
                RemoteDevice recorder = nvr.Recorder();
                Assert.Equal("Success", Jobs.Run(recorder.LoginAsync));
                string dir = Environment.CurrentDirectory;
                using (MainForm main = Window(recorder))
                    try
                    {
                        Environment.CurrentDirectory = Application.StartupPath; // as the program runs: it names its files (nvrconfig*) both ways
                        Assert.Equal(new[] { "NVRSetup" }, Opened(main, "radMenuItemNVRSetup",
                            f => ((ListView)f.Controls.Find("listViewCameraList", true)[0]).Items[1].SubItems["MAC Address"].Text != ""));
                    }
                    finally { Environment.CurrentDirectory = dir; }
            }
        }

        // IP Assign > IP & Port: the IP Assign screen is closed, the IP & Port screen opens and the window's click returns
        // (a wait that would never end is broken after 20 s, so the suite goes on).
        [Fact]
        public void IpAndPortFromIpAssignOpensTheIpAndPortScreen()
        {
            using (MainForm main = Window(Jobs.LoggedIn(_camera)))
            using (var stop = new Timer { Interval = 20000, Enabled = true })
            {
                Assert.NotEqual(IntPtr.Zero, main.Handle); // as shown
                stop.Tick += (s, e) => { stop.Stop(); throw new TimeoutException(); };
                bool clicked = false;
                Assert.Equal(new[] { "IP_Port_Form_Extend" }, Opened(main, "radButtonIpAssign", f =>
                {
                    if (!(f is Multi_AssignIPAddress_Form)) return true;
                    if (!clicked) f.BeginInvoke((Action)((Button)f.Controls.Find("button1", true)[0]).PerformClick); // its IP & Port button
                    return !(clicked = true);
                }));
                Assert.True(stop.Enabled);
            }
        }

        [Fact]
        public void ConfigBackupOpensTheBackupScreenAndRestoreTheRestoreScreen()
        {
            RemoteDevice device = Jobs.LoggedIn(_camera);
            using (MainForm main = Window(device))
            {
                Assert.Equal(new[] { "ConfigImportForm" }, Opened(main, "radMenuConfigBackup"));
                Assert.Equal(new[] { "ConfigExport_Form" }, Opened(main, "radMenuConfigRestore"));
            }
        }

        // The device tree: a recorder and a DVR as a search lists them are leaves under Recorder, which counts both.
        [Fact]
        public void DeviceTreeListsAndCountsEveryRecorder()
        {
            DeviceManagerSingleton.Instance.ClearDeviceList();
            DeviceManagerSingleton.Instance.AddDevice(StandInCamera.Listed("Recorder", StandInRecorder.HttpPort, "00:09:18:B0:00:01"), "00:09:18:B0:00:01", "NVR-9000");
            DeviceManagerSingleton.Instance.AddDevice(StandInCamera.Listed("DVR", StandInRecorder.HttpPort + 1, "00:09:18:B0:00:02"), "00:09:18:B0:00:02", "DVR-9000");
            if (UI.Program.DMProject == null) UI.Program.DMProject = new ProjectConfig(); // as Program.Main
            using (var main = new MainForm())
            {
                TreeNode recorders = Field<TreeView>(main, "treeViewDevice").Nodes[0].Nodes[1];
                Assert.Equal("Recorder(2)", recorders.Text);
                Assert.Equal(new[] { "DVR-9000", "NVR-9000" }, recorders.Nodes[3].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
            }
        }

        // Add Device: the dialog is disposed once it closes; left to the finalizer, Mono disposes it on the finalizer's
        // thread, which ends the program at the next GC.Collect (as a firmware upgrade calls).
        [Fact]
        public void ManuallyAddDeviceDisposesItsDialogWhenItCloses()
        {
            using (MainForm main = Window(_camera.Camera()))
            {
                Form dialog = null;
                Assert.Equal(new[] { "DeviceRegister" }, Opened(main, "radMenuItemAddDevice", f => (dialog = f) != null));
                Assert.True(dialog.IsDisposed);
            }
        }

        // The device's network, HTTP, CA certificate and 802.1x reads come first, and they need the window's thread free.
        [Fact]
        public void CertificateManagementOpensAfterReadingTheDevice()
        {
            using (MainForm main = Window(Jobs.LoggedIn(_camera)))
            {
                var watch = System.Diagnostics.Stopwatch.StartNew();
                Assert.Equal(new[] { "CertificateManagementForm" }, Opened(main, "radMenuItemCertificateManagement"));
                Assert.InRange(watch.ElapsedMilliseconds, 0, 20000);
            }
        }

        // Certificate Setting takes the project's CA (refused with a wrong password) and its 802.1x settings and keeps them with the
        // project; Enable on Certificate Management's HTTPS tab then installs a client certificate from that CA, which the camera
        // lists and serves, and Enable on its 802.1x tab with the DM certificate installs the CA and a client certificate for 802.1x.
        [Fact]
        public void CertificateSettingsCaGivesTheCertificateHttpsIsEnabledWith()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ca-" + Guid.NewGuid().ToString("N")), ca = Path.Combine(dir, "ca");
            Directory.CreateDirectory(dir);
            ProjectConfig project = UI.Program.DMProject;
            try
            {
                CertificateTests.OpenSsl("req -x509 -newkey rsa:2048 -nodes -keyout " + ca + ".key -out " + ca + ".crt -days 365 -subj \"/CN=Test Project CA\"");
                CertificateTests.OpenSsl("pkcs12 -export -in " + ca + ".crt -inkey " + ca + ".key -out " + ca + ".p12 -passout pass:ca-pw -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
                UI.Program.DMProject = new ProjectConfig(Path.Combine(dir, "project.xml"), "Pw123456");
                using (var screen = new CertificateSettingForm())
                    foreach (string password in new[] { "wrong", "ca-pw" })
                    {
                        screen.Controls["TextBox_CaFile"].Text = ca + ".p12";
                        screen.Controls["TextBox_Password"].Text = password;
                        ((CheckBox)screen.Controls["CheckBox_PasswordSave"]).Checked = ((CheckBox)screen.Controls["CheckBox_DmCertUse"]).Checked = true;
                        screen.Controls["TextBox_EapolId"].Text = "cam9000";
                        MessagePump.Answering(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen.Controls["buttonOk"], new object[] { EventArgs.Empty }));
                        Assert.Equal(password == "wrong" ? "" : ca + ".p12", UI.Program.DMProject.DataCertificate.CaCertPath);
                    }
                UI.Program.DMProject.LoadConfiguration("Pw123456");
                Assert.Equal("Test Project CA", UI.Program.DMProject.DataCertificate.CaCertIssuerName);
                Assert.True(UI.Program.DMProject.Data802Dot1x.DmCertUse);

                var results = new List<string>(); // per tab (HTTPS, 802.1x): the result and the client certificate listed
                bool started = false;
                RemoteDevice device = Jobs.LoggedIn(_camera);
                device.Network.Https = 18443; // as the search lists it
                using (MainForm main = Window(device))
                using (var timer = new Timer { Interval = 500 })
                {
                    timer.Tick += (s, e) =>
                    {
                        Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is CertificateManagementForm && f.Visible);
                        var tab = form == null ? null : (Form)typeof(CertificateManagementForm).GetField(results.Count == 0 ? "HttpsForm" : "IeeeForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        var grid = tab == null ? null : (RadGridView)tab.GetType().GetField("radTargetList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tab);
                        if (grid == null || grid.Rows.Count == 0) return;
                        string result = grid.Rows[0].Cells[6].Value as string ?? "";
                        if (!started)
                        {
                            var tabs = (TabControl)typeof(CertificateManagementForm).GetField("tabControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                            tabs.SelectedIndex = results.Count; // refused until the last run's waiting bar stops
                            if (tabs.SelectedIndex != results.Count) return;
                            grid.Rows[0].Cells[0].Value = started = true;
                            typeof(CertificateManagementForm).GetMethod("buttonEnable_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                        }
                        else if ((result.EndsWith("Complete") || result.StartsWith("Fail")) && CertificateManagementForm.SettingProcess == -1) // 802.1x: its last reads follow "Complete"
                        {
                            results.Add(result + " " + grid.Rows[0].Cells[4].Value);
                            started = false;
                            if (results.Count == 2) form.Close();
                        }
                    };
                    timer.Start();
                    Field<RadMenuItem>(main, "radMenuItemCertificateManagement").PerformClick();
                }
                Assert.Equal(new[] { "Enable Complete DMClientCertificate", "Enable Complete ClientCertificate" }, results);
                Assert.Contains("EAPOLId=cam9000", Jobs.View("/stw-cgi/security.cgi?msubmenu=802Dot1x&action=view"));
                using (var tcp = new System.Net.Sockets.TcpClient("127.0.0.1", 18443))
                using (var tls = new System.Net.Security.SslStream(tcp.GetStream(), false, (s, c, chain, errors) => true))
                {
                    tls.AuthenticateAsClient("127.0.0.1");
                    Assert.Equal("CN=Test Project CA", tls.RemoteCertificate.Issuer);
                }
            }
            finally
            {
                Jobs.View("/stw-cgi/security.cgi?msubmenu=ssl&action=set&Policy=HTTP"); // the other tests talk HTTP to the camera
                Jobs.View("/stw-cgi/security.cgi?msubmenu=802Dot1x&action=set&Enable=False");
                UI.Program.DMProject = project;
                Directory.Delete(dir, true);
            }
        }

        // Enable on Certificate Management's 802.1x tab with the project's own client certificate files, whose key the camera
        // refuses (PKCS#8, "BEGIN PRIVATE KEY"): the device fails at the key upload and the run ends, the next row free to start.
        [Fact]
        public void Dot1xRunEndsWhenTheCameraRefusesTheClientKey()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dot1x-" + Guid.NewGuid().ToString("N")), client = Path.Combine(dir, "client");
            Directory.CreateDirectory(dir);
            ProjectConfig project = UI.Program.DMProject;
            try
            {
                CertificateTests.OpenSsl("genpkey -algorithm RSA -out " + client + ".key");
                CertificateTests.OpenSsl("req -x509 -new -key " + client + ".key -out " + client + ".crt -days 30 -subj \"/CN=cam9000\"");
                UI.Program.DMProject = new ProjectConfig();
                UI.Program.DMProject.Data802Dot1x.DmCertUse = false;
                UI.Program.DMProject.Data802Dot1x.ClientCertPath = client + ".crt";
                UI.Program.DMProject.Data802Dot1x.ClientKeyPath = client + ".key";

                string result = null;
                var watch = System.Diagnostics.Stopwatch.StartNew();
                using (MainForm main = Window(Jobs.LoggedIn(_camera)))
                using (var timer = new Timer { Interval = 500 })
                {
                    timer.Tick += (s, e) =>
                    {
                        Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is CertificateManagementForm && f.Visible);
                        var tab = form == null ? null : (Form)typeof(CertificateManagementForm).GetField("IeeeForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        var grid = tab == null ? null : (RadGridView)tab.GetType().GetField("radTargetList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tab);
                        if (grid == null || grid.Rows.Count == 0) return;
                        string cell = grid.Rows[0].Cells[6].Value as string ?? "";
                        if (!(bool)grid.Rows[0].Cells[0].Value)
                        {
                            ((TabControl)typeof(CertificateManagementForm).GetField("tabControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).SelectedIndex = 1;
                            grid.Rows[0].Cells[0].Value = true;
                            typeof(CertificateManagementForm).GetMethod("buttonEnable_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                        }
                        else if ((cell.StartsWith("Fail") && CertificateManagementForm.SettingProcess == -1) || watch.ElapsedMilliseconds > 60000)
                        {
                            result = cell + " / " + CertificateManagementForm.SettingProcess;
                            form.Close();
                        }
                    };
                    timer.Start();
                    Field<RadMenuItem>(main, "radMenuItemCertificateManagement").PerformClick();
                }
                Assert.Equal("Fail : Installing client certificate / -1", result);
            }
            finally
            {
                Jobs.View("/stw-cgi/security.cgi?msubmenu=802Dot1x&action=set&Enable=False");
                UI.Program.DMProject = project;
                Directory.Delete(dir, true);
            }
        }

        // Project > New Project: the new project file is written before it is opened, and must hold none of the devices listed.
        [Fact]
        public void NewProjectHoldsNoneOfThePreviousProjectsDevices()
        {
            string dir = Path.Combine(Path.GetTempPath(), "new-project-" + Guid.NewGuid().ToString("N"));
            DeviceConfig settings = UI.Program.GUserInfo;
            try
            {
                RemoteDevice device = _camera.Camera();
                device.DeviceName = "CAM-9000"; // as a search names it
                device.ModelType = "Camera";
                using (MainForm main = Window(device))
                {
                    UI.Program.GUserInfo = new DeviceConfig { ConfigFilePath = Path.Combine(dir, "UserConfig.xml"), LoadProjectPath = Path.Combine(dir, "new.xml") };
                    // as NewProjectToolStripMenuItemClick once the new project form is answered
                    MessagePump.Answering(() => typeof(MainForm).GetMethod("OpenProjectFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { UI.Program.GUserInfo.LoadProjectPath, false, true, "pw" }));
                    Assert.Equal(0, DeviceManagerSingleton.Instance.DeviceList.Count);
                    Assert.Equal(0, Field<RadGridView>(main, "mainGridView").Rows.Count);
                }
            }
            finally { UI.Program.GUserInfo = settings; Directory.Delete(dir, true); }
        }

        // A logged-in camera whose snapshot is still being written (its file there, still empty) is listed all the same.
        [Fact]
        public void CameraWhoseSnapshotIsNotWrittenYetIsListed()
        {
            RemoteDevice device = _camera.Camera();
            device.DeviceName = "CAM-9000";
            device.LoginStatus = DeviceLoginStatus.Ok;
            string snapshot = "CAM-9000_127.0.0.1_0_List.jpg";
            File.WriteAllBytes(snapshot, new byte[0]);
            try
            {
                using (MainForm main = Window(device))
                    Assert.Equal(StandInCamera.Mac, Field<RadGridView>(main, "mainGridView").Rows[0].Cells["MacAddress"].Value);
            }
            finally { File.Delete(snapshot); }
        }

        // Column Setting saves which columns show and in what order in the user settings; the grid takes them at start.
        [Fact]
        public void SavedColumnSettingShowsAndOrdersTheGrid()
        {
            string file = Path.GetTempFileName();
            DeviceConfig settings = UI.Program.GUserInfo;
            try
            {
                var saved = new DeviceConfig { ConfigFilePath = file };
                saved.MainColumnList.Add(new ColumnInfo { Name = "MacAddress", Index = 0, IsCheck = true });
                saved.MainColumnList.Add(new ColumnInfo { Name = "Status", Index = 1, IsCheck = false });
                saved.SaveConfiguration();
                // as Program.Main
                UI.Program.GUserInfo = new DeviceConfig { ConfigFilePath = file };
                UI.Program.GUserInfo.LoadConfiguration();
                using (var main = new MainForm())
                {
                    RadGridView grid = Field<RadGridView>(main, "mainGridView");
                    Assert.Equal(0, grid.Columns["MacAddress"].Index);
                    Assert.False(grid.Columns["Status"].IsVisible);
                    Assert.True(grid.Columns["Model"].IsVisible);
                }
            }
            finally { UI.Program.GUserInfo = settings; File.Delete(file); }
        }

        // Column Setting opened from the menu and saved without a change: the grid keeps the columns it showed.
        [Fact]
        public void ColumnSettingSavedUnchangedKeepsTheShownColumns()
        {
            string file = Path.GetTempFileName();
            DeviceConfig settings = UI.Program.GUserInfo;
            try
            {
                UI.Program.GUserInfo = new DeviceConfig { ConfigFilePath = file };
                using (var main = new MainForm())
                using (var timer = new Timer { Interval = 100 })
                {
                    RadGridView grid = Field<RadGridView>(main, "mainGridView");
                    var shown = grid.Columns.Where(c => c.IsVisible).Select(c => c.Name).ToList();
                    bool saving = false;
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                            if (form is ModifyColumnForm column && column.isSave)
                                column.Close();
                            else if (form is ModifyColumnForm && !saving && (saving = true))
                                form.BeginInvoke((Action)((Button)form.Controls.Find("buttonSave", true)[0]).PerformClick);
                            else if (form.GetType().Name == "MessageBoxForm") // "Save changes?"
                                form.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick();
                    };
                    timer.Start();
                    Field<ToolStripMenuItem>(main, "toolStripMenuItem1").PerformClick();
                    Assert.True(saving);
                    Assert.Equal(shown, grid.Columns.Where(c => c.IsVisible).Select(c => c.Name).ToList());
                }
            }
            finally { UI.Program.GUserInfo = settings; File.Delete(file); }
        }

        // Report with the items its form offers (here the snapshot alone): the snapshot step must end.
        [Fact]
        public void ReportOfTheFormsSnapshotItemFinishes()
        {
            RemoteDevice device = Jobs.LoggedIn(_camera);
            device.Channel.Add(0, new ChannelObject());
            device.Attributes.System.Limit.MaxChannel = 1;
            DeviceManagerSingleton.Instance.ClearDeviceList();
            DeviceManagerSingleton.Instance.AddDevice(device, device.Network.MacAddress, device.DeviceName);
            var macs = new List<string> { StandInCamera.Mac };
            using (var form = new ReportForm(macs, new Dictionary<string, bool>()))
            {
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                var items = (CheckedListBox)typeof(ReportForm).GetField("checkedListBoxItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                for (int i = 0; i < items.Items.Count; i++)
                    items.SetItemChecked(i, (EnumReportActivate)items.Items[i] == EnumReportActivate.Image);
                ReportTests.Report(macs, (EnumReportActivate)typeof(ReportForm).GetMethod("SelectedItems", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null), 30000);
            }
        }

        // IP Assign: Backspace right after a dot of the start address, a digit typed over all of it, a paste (the form
        // reads it in four parts on every change).
        [Fact]
        public void EditsOfTheStartAddressKeepItsFourParts()
        {
            RemoteDevice device = _camera.Camera();
            device.IsSupportIpInstall = true; // as a search reply tells
            DeviceManagerSingleton.Instance.ClearDeviceList();
            DeviceManagerSingleton.Instance.AddDevice(device, StandInCamera.Mac, "CAM-9000");
            var form = new Multi_AssignIPAddress_Form(new List<string> { StandInCamera.Mac }, null);
            try
            {
                var box = ((CustomIPInputBoxEx)typeof(Multi_AssignIPAddress_Form).GetField("CustomTextBox_StartIP", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).txtIpBox;
                box.Text = "10.1.2.3";
                box.SelectionStart = 5;
                // the key as the window gets it: key down, then its character
                Action<Keys, char> type = (k, c) =>
                {
                    foreach (Message key in new[] { Message.Create(box.Handle, 0x0100 /* WM_KEYDOWN */, (IntPtr)k, IntPtr.Zero), Message.Create(box.Handle, 0x0102 /* WM_CHAR */, (IntPtr)c, IntPtr.Zero) })
                        typeof(TextBoxBase).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { key });
                };
                type(Keys.Back, '\b');
                Assert.Equal("10.1.2.3", box.Text);
                Assert.Equal(4, box.SelectionStart);
                box.SelectAll();
                type(Keys.D7, '7');
                type(Keys.OemPeriod, '.');
                Assert.Equal("7...", box.Text);
                Assert.Equal(2, box.SelectionStart);
                box.SelectAll();
                box.Paste("192.168.0.20");
                Assert.Equal("192.168.0.20", box.Text);
            }
            finally
            {
                ((Timer)typeof(Multi_AssignIPAddress_Form).GetField("queueTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Stop();
                typeof(Multi_AssignIPAddress_Form).GetMethod("Multi_AssignIPAddress_Form_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                form.Dispose();
            }
        }
    }
}
