using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.Device;
using IP_Installer.UI.Main_Menu_Function.ScriptEditor;
using Xunit;

namespace IP_Installer.Tests
{
    // Scripts / CGI sender: ScriptEditorForm saves and opens its list through FileScriptEditor (file dialogs),
    // and ScriptRunner sends each command line to the device (RemoteDevice.SetCommandLine).
    [Collection("camera")]
    public class ScriptTests
    {
        private readonly StandInCamera _camera;
        public ScriptTests(StandInCamera camera) { _camera = camera; }

        // Runs action while a file dialog that opens is answered with path. Mono's dialog starts in the folder it
        // remembers (~/.mono/mwf_config), or in the Desktop folder when that one is gone, and saves nothing while
        // the folder it is in does not exist: the Desktop folder is one that exists.
        private static T WithFileDialog<T>(string path, System.Func<T> action)
        {
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                    {
                        var controls = new List<Control>();
                        for (int i = -1; i < controls.Count; i++)
                            controls.AddRange((i < 0 ? dialog : controls[i]).Controls.Cast<Control>());
                        ComboBox name = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                        Button ok = controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
                        if (name == null || ok == null) continue;
                        name.Text = path;
                        ok.PerformClick();
                    }
                };
                timer.Start();
                System.Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.GetTempPath());
                return action();
            }
        }

        [Fact]
        public void ScriptSavedToAFileOpensWithItsLines()
        {
            // a name of its own: a file that is there already would be asked about
            string path = Path.Combine(Path.GetTempPath(), "IP_Installer.Tests." + System.Guid.NewGuid().ToString("N") + ".xml");
            // the editor's list: number, action, CGI, type and result columns by name
            var list = new ListView();
            var item = new ListViewItem("1");
            item.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Action", Text = "Scheduler on" });
            item.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "CGI", Text = "/stw-cgi/eventrules.cgi?msubmenu=scheduler&action=set&Enable=True" });
            item.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "ScriptType", Text = "Command" });
            list.Items.Add(item);
            WithFileDialog(path, () => { FileScriptEditor.Instance.SaveFile("CAM-9000", "1.41.00", list); return 0; });
            Assert.True(File.Exists(path));

            ScriptManager script = WithFileDialog(path, () => FileScriptEditor.Instance.OpenFile());
            Assert.Equal("CAM-9000", script.ModelName);
            Assert.Equal("1.41.00", script.FwVersion);
            Script line = Assert.Single(script.List);
            Assert.Equal("Scheduler on", line.Conditon);
            Assert.Equal("/stw-cgi/eventrules.cgi?msubmenu=scheduler&action=set&Enable=True", line.Cgi);
            Assert.Equal("Command", line.Type);
            File.Delete(path);
        }

        // the editor's choices come from the video profile attributes
        [Fact]
        public void EditorReadsTheVideoProfileOptions()
        {
            RemoteDevice device = _camera.Sunapi();
            var capability = Assert.IsType<Common.Capability>(DeviceCall.Run(device.GetCapability).Item2);
            Assert.Equal("MJPEG,H264", capability.StrVideoEncoding);
            Assert.Equal("10", capability.StrVideoNumProfile);
        }

        // Script Editor: Record Profile checked at a frame rate other than the first offers its one GOV value.
        [Fact]
        public void RecordProfileAtAHigherFrameRateOffersItsGov()
        {
            RemoteDevice device = Jobs.LoggedIn(_camera);
            DeviceManagerSingleton.Instance.ClearDeviceList();
            DeviceManagerSingleton.Instance.AddDevice(device, StandInCamera.Mac, "CAM-9000");
            using (var form = new ScriptEditorForm(new List<string> { StandInCamera.Mac }))
            {
                form.Show();
                System.Func<string, ComboBox> combo = name => (ComboBox)form.Controls.Find(name, true)[0];
                Assert.True(MessagePump.Until(() => combo("comboBoxVideoProfile").Items.Count > 3));
                combo("comboBoxVideoProfile").SelectedIndex = 3; // an unused profile, whose codec can be chosen
                combo("comboBoxCodec").SelectedItem = "H264";
                combo("comboBoxFramerate").SelectedItem = "5";
                ((CheckBox)form.Controls.Find("checkBoxRecordProfile", true)[0]).Checked = true;
                Assert.Equal("2", combo("comboBoxGop").SelectedItem);
            }
        }

        // Script Runner: an estimate line that is not "profile,dwell" fails, and the lines after it still run.
        [Fact]
        public void RunnerFailsAnEstimateLineItCannotReadAndGoesOn()
        {
            RemoteDevice device = Jobs.LoggedIn(_camera);
            DeviceManagerSingleton.Instance.ClearDeviceList();
            DeviceManagerSingleton.Instance.AddDevice(device, StandInCamera.Mac, "CAM-9000");
            string path = Path.Combine(Path.GetTempPath(), "IP_Installer.Tests." + System.Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, "<Script ModelName=\"CAM-9000\" FwVersion=\"" + device.FirmwareVersion + "\">"
                + "<Item Action=\"Estimate Profile:1 Dwell Time:30\" Cgi=\"1;30\" Type=\"EstimateProfile\" />"
                + "<Item Action=\"Scheduler on\" Cgi=\"/stw-cgi/eventrules.cgi?msubmenu=scheduler&amp;action=set&amp;Enable=True\" Type=\"Command\" /></Script>");
            using (var form = new ScriptRunner(new List<string> { StandInCamera.Mac }))
            {
                form.Show();
                Button apply = (Button)form.Controls.Find("buttonApply", true)[0];
                WithFileDialog(path, () => { ((Button)form.Controls.Find("buttonOpenFile", true)[0]).PerformClick(); return 0; });
                apply.PerformClick();
                Assert.True(MessagePump.Until(() => apply.Enabled));
                ListView list = (ListView)form.Controls.Find("listViewScript", true)[0];
                Assert.Equal(new[] { "Fail", "Success" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems["Result"].Text));
            }
            File.Delete(path);
        }

        [Fact]
        public void CommandLineReachesTheDeviceAndARefusedOneFails()
        {
            RemoteDevice device = _camera.Camera();
            // a line without the leading slash is sent from the root
            Assert.Equal("Success", OpenSdkTests.Call(cb => device.SetCommandLine("stw-cgi/eventrules.cgi?msubmenu=scheduler&action=set&Enable=True", cb)));
            Assert.Equal("Success", OpenSdkTests.Call(cb => device.SetCommandLine("/stw-cgi/eventrules.cgi?msubmenu=scheduler&action=view", cb)));
            Assert.Equal("Enable=True", device.CommandResult.Trim());
            device.Password = "wrong";
            Assert.Equal("Fail", OpenSdkTests.Call(cb => device.SetCommandLine("/stw-cgi/eventrules.cgi?msubmenu=scheduler&action=view", cb)));
        }
    }
}
