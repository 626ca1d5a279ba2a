/*
 * Drives the Diagnosis form and the device login against the shared camera fixture, reaching the
 * form's private fields and click handlers by reflection. Building and clicking run inside
 * MessagePump.Answering, results are awaited with MessagePump.Until, and the checks read
 * ListView_Device cells by subitem name. The device list is process-wide, so the first test clears
 * it before adding the one device it diagnoses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.UI.Main_Button_Function.Diagnosis;
using Xunit;

namespace IP_Installer.Tests
{
    // Network diagnosis (Diagnosis): a ping and a TCP connect to each chosen device's ports, shown in its row
// (a port that refuses marks the row); the status monitor's read of each device (MainForm.LoginAsyncSender).
    [Collection("camera")]
    public class DiagnosisTests
    {
        private readonly StandInCamera _camera;
        public DiagnosisTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void PingAndPortsOfTheDeviceAreReportedInItsRow()
        {
            _camera.Camera();
            // Clearing the process-wide list leaves the device added below as the only one the
            // form can find for the MAC it is given.
            DeviceManagerSingleton.Instance.ClearDeviceList();
            // the device port refuses: a port nothing listens on
            var free = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port; once the number is read the listener stops,
            // so a connect to that port is refused.
            free.Start();
            int closed = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            RemoteDevice device = null;
            // AddDevice hands the new device back through the ref parameter.
            Assert.Equal(FunctionErrorCode.Success, DeviceManagerSingleton.Instance.AddDevice("Cam", "Camera", "00:09:18:A0:00:51", ref device));
            device.Network.IPAddress = "127.0.0.1";
            device.Network.Http = StandInCamera.HttpPort;
            // HTTP points at the fixture's listening port and the device port at the closed one,
            // so one cell should read OK and the other Fail.
            device.Port = closed;
            MessagePump.Shown.Clear();
            using (var form = MessagePump.Answering(() => new Diagnosis(new List<string> { "00:09:18:A0:00:51" })))
            {
                Assert.Empty(MessagePump.Shown);
                var list = (ListView)typeof(Diagnosis).GetField("ListView_Device", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                var apply = (Button)typeof(Diagnosis).GetField("Button_Apply", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // results are marshalled to the list's and its parent's thread: their handles, the form not shown
                for (Control c = list; c != null; c = c.Parent) Assert.NotEqual(IntPtr.Zero, c.Handle);
                // Apply's handler is called directly, with the button as sender, as a click would
                // pass it.
                MessagePump.Answering(() => typeof(Diagnosis).GetMethod("Button_Apply_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { apply, EventArgs.Empty }));
                Func<int, string, string> cell = (row, name) => list.Items[row].SubItems[name].Text;
                // Waits until Apply is enabled again and both port cells hold a result in
                // parentheses, so the cells are read only once filled.
                Assert.True(MessagePump.Until(() => apply.Enabled && cell(0, "Http").Contains("(") && cell(0, "Port").Contains("(")));
                Assert.Equal("OK", cell(0, "Ping"));
                Assert.Equal(StandInCamera.HttpPort + "(OK)", cell(0, "Http"));
                // A closed port shows as its number then (Fail), e.g. 50123(Fail) for port 50123,
                // and that failure colours the whole row yellow.
                Assert.Equal(closed + "(Fail)", cell(0, "Port"));
                Assert.Equal(Color.Yellow, list.Items[0].BackColor);
            }
        }

        [Fact]
        public void EveryPortTypedForAnAddedAddressIsProbed()
        {
            // An empty MAC list opens the form with no devices, so the rows come from the address
            // range typed below.
            using (var form = MessagePump.Answering(() => new Diagnosis(new List<string>())))
            {
                Func<string, object> field = name => typeof(Diagnosis).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Func<string, object, object> click = (name, sender) => typeof(Diagnosis).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { sender, EventArgs.Empty });
                var list = (ListView)field("ListView_Device");
                var apply = (Button)field("Button_Apply");
                ((CustomIPInputBoxEx)field("CustomTextBox_StartIP")).Text = "127.0.0.1";
                ((CustomIPInputBoxEx)field("CustomTextBox_EndIP")).Text = "127.0.0.1";
                click("Button_Add_Click", null);
                // the second port's number is the end of the first one's
                foreach (string port in new[] { "19080", "9080" })
                {
                    ((TextBox)field("textBoxPort")).Text = port;
                    click("ButtonPortAddClick", null);
                }
                for (Control c = list; c != null; c = c.Parent) Assert.NotEqual(IntPtr.Zero, c.Handle);
                MessagePump.Answering(() => click("Button_Apply_Click", apply));
                // The text ")9080(" appears only when 9080's result follows another result's
                // closing parenthesis, as in 19080(...)9080(...); a plain Contains("9080(") would
                // already match inside 19080's own result.
                Assert.True(MessagePump.Until(() => apply.Enabled && list.Items[0].SubItems["Port"].Text.Contains(")9080(")));
                Assert.StartsWith("19080(", list.Items[0].SubItems["Port"].Text);
            }
        }

        [Fact]
        public void AnAddressRangeTypedBackwardsAddsEveryAddress()
        {
            // Start lies above end, yet each octet range is put in ascending order: third octets 2
            // and 0 give 0 to 2, fourth octets 1 and 2 give 1 to 2, and their 3 × 2 combinations,
            // third octet first, are the six rows expected.
            using (var form = MessagePump.Answering(() => new Diagnosis(new List<string>())))
            {
                Func<string, object> field = name => typeof(Diagnosis).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                ((CustomIPInputBoxEx)field("CustomTextBox_StartIP")).Text = "127.0.2.1";
                ((CustomIPInputBoxEx)field("CustomTextBox_EndIP")).Text = "127.0.0.2";
                typeof(Diagnosis).GetMethod("Button_Add_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                var list = (ListView)field("ListView_Device");
                Assert.Equal(new[] { "127.0.0.1", "127.0.0.2", "127.0.1.1", "127.0.1.2", "127.0.2.1", "127.0.2.2" },
                    list.Items.Cast<ListViewItem>().Select(i => i.SubItems["IpAddress"].Text).ToArray());
            }
        }

        [Fact]
        public void StatusReadMarksTheDeviceOkRefusedOrUnreachable()
        {
            // One device logs in three times: as the fixture gives it, with a wrong password, then
            // with a closed HTTP port; each result string maps to its own DeviceLoginStatus.
            RemoteDevice device = _camera.Camera();
            Assert.Equal("Success", OpenSdkTests.Call(device.LoginAsync));
            Assert.Equal(DeviceLoginStatus.Ok, device.LoginStatus);
            device.Password = "wrong";
            Assert.Equal("LoginFail", OpenSdkTests.Call(device.LoginAsync));
            Assert.Equal(DeviceLoginStatus.LoginFail, device.LoginStatus);
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            device.Network.Http = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Assert.Equal("NotConnect", OpenSdkTests.Call(device.LoginAsync));
            Assert.Equal(DeviceLoginStatus.ConnectFail, device.LoginStatus);
        }
    }
}
