using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.UI.Main_Button_Function.CloudConnector;
using Telerik.WinControls.UI;
using Xunit;

namespace IP_Installer.Tests
{
    // Open platform apps (NewOpenSDKForm), the cloud connector app (CloudConnector), host communication
    // (HostCommunication), IoT/BLE (IotDevice) and the debug log (DebugLogForm), through the device calls
    // those forms make, against the stand-in camera.
    [Collection("camera")]
    public class OpenSdkTests
    {
        private readonly StandInCamera _camera;
        public OpenSdkTests(StandInCamera camera) { _camera = camera; }

        // Starts a device call and gives the result its callback brings.
        internal static string Call(Func<DelegateCallback3RemoteDeviceAndStringAndObject, FunctionErrorCode> start)
        {
            var done = new ManualResetEventSlim();
            string result = null;
            Assert.Equal(FunctionErrorCode.Success, start((d, message, arg) => { result = message; done.Set(); }));
            Assert.True(done.Wait(15000), "no answer");
            return result;
        }

        private static AppInfo App(RemoteDevice device, string id)
        {
            Assert.Equal("Success", Call(device.GetOpenSdkInfo));
            AppInfo app;
            return device.OpenSDK.AppList.TryGetValue(id, out app) ? app : null;
        }

        [Fact]
        public void AppInstalledFromAFileIsListedRunningAndRemoved()
        {
            RemoteDevice device = _camera.Camera();
            string file = Path.Combine(Path.GetTempPath(), "PeopleCounter.cap");
            File.WriteAllBytes(file, new byte[] { 1, 2, 3, 4 });
            // as NewOpenSDKForm: the app is named by the file, then chosen by its ID
            Assert.Equal("Installed", Call(cb => device.InstallOpenSdk(file, Path.GetFileNameWithoutExtension(file), cb)));
            Assert.Equal("Running", App(device, "PeopleCounter").Status);
            Assert.Equal("Uninstalled", Call(cb => device.RemoveOpenSdk("PeopleCounter", cb)));
            Assert.Null(App(device, "PeopleCounter"));
            Assert.Equal("Fail", Call(cb => device.RemoveOpenSdk("PeopleCounter", cb)));
        }

        [Fact]
        public void CloudConnectorAppIsStartedWhenItIsNotRunning()
        {
            RemoteDevice device = _camera.Camera();
            Assert.Equal("Stopped", App(device, "CloudConnector").Status);
            Assert.Equal("1.2.0", device.OpenSDK.AppList["CloudConnector"].Version);
            try
            {
                Assert.Equal("Success", Call(cb => device.StartOpenSdk("CloudConnector", cb)));
                Assert.Equal("Running", App(device, "CloudConnector").Status);
                // the running app takes the organization and reads it back (CloudConnector's Apply)
                Assert.Equal("Success", Call(cb => device.SetCloudConnection(new CloudConnectionObject { OrgID = "3f2b8c1e-4a5d-4e6f-9a0b-1c2d3e4f5a6b", OrgShortName = "acme01" }, cb)));
                Assert.Equal("Success", Call(device.GetCloudConnection));
                Assert.Equal("acme01", device.CloudConnection.OrgShortName);
            }
            finally { Call(cb => device.StopOpenSdk("CloudConnector", cb)); }
        }

        // Cloud Connector opened on the logged-in camera, once its app info read has filled the row (the app is stopped)
        private CloudConnector OpenCloudConnector(out RemoteDevice camera)
        {
            DeviceManagerSingleton.Instance.ClearDeviceList();
            RemoteDevice device = camera = Jobs.LoggedIn(_camera);
            DeviceManagerSingleton.Instance.AddDevice(camera, camera.Network.MacAddress, camera.DeviceName);
            var form = new CloudConnector(new List<string> { camera.Network.MacAddress });
            form.Show();
            var grid = (RadGridView)form.Controls.Find("GridView_Device", true)[0];
            Assert.True(MessagePump.Until(() => "Stopped".Equals(grid.Rows[0].Cells["AppStatus"].Value) && device.OpenSDK.AppList.ContainsKey("CloudConnector")));
            return form;
        }

        // Apply's read after the app's start: an app that still reports Stopped fails the camera, not a success
        [Fact]
        public void CloudConnectorApplyFailsACameraWhoseAppStaysStopped()
        {
            RemoteDevice camera;
            using (CloudConnector form = OpenCloudConnector(out camera))
            {
                var apply = new CloudConnector.DeviceProcessInfo(camera.Network.MacAddress, true);
                form.UpdateCloudAppCheck_Queue(camera, "Success", null, apply);
                Assert.True(MessagePump.Until(() => apply.CompletionSource.Task.IsCompleted));
                Assert.False(apply.CompletionSource.Task.Result);
            }
        }

        // Apply's read-back after setting, from a camera whose cloud settings still name no organization: the missing Org ID
        // is not the typed one, so the camera ends as failed (and the queue goes on)
        [Fact]
        public void CloudConnectorApplyEndsACameraThatReportsNoOrgId()
        {
            RemoteDevice camera;
            using (CloudConnector form = OpenCloudConnector(out camera))
            {
                form.Controls.Find("txtOrgID", true)[0].Text = "3f2b8c1e-4a5d-4e6f-9a0b-1c2d3e4f5a6b";
                Assert.Null(camera.CloudConnection.OrgID);
                var apply = new CloudConnector.DeviceProcessInfo(camera.Network.MacAddress, true) { IsSettingCompleted = true };
                form.UpdateAPPInfo_Queue(camera, "Success", null, apply);
                Assert.True(MessagePump.Until(() => apply.CompletionSource.Task.IsCompleted, 5000));
                Assert.False(apply.CompletionSource.Task.Result);
            }
        }

        [Fact]
        public void HostCommunicationModeSetReadsBack()
        {
            RemoteDevice device = _camera.Camera();
            Assert.Equal("Success", Call(device.GetHostCommunication));
            string before = device.AccessControl.Mode;
            try
            {
                Assert.Equal("Success", Call(cb => device.SetHostCommunication("Cloud", cb)));
                Assert.Equal("Success", Call(device.GetHostCommunication));
                Assert.Equal("Cloud", device.AccessControl.Mode);
            }
            finally { Call(cb => device.SetHostCommunication(before, cb)); }
        }

        [Fact]
        public void BleSettingAndBeaconListAreReadFromTheDeviceAndAResetEmptiesTheList()
        {
            RemoteDevice device = _camera.Camera();
            // as IotDevice: the attribute, then the setting, then the beacons (an empty message is success)
            Assert.Equal("Success", Call(device.GetIoTDeviceAttribute));
            Assert.Equal("", Call(device.GetIoTDeviceSetting));
            Assert.Contains("Enable=True", device.CommandResult);
            Assert.Equal("", Call(device.GetIoTDeviceBeaconList));
            Assert.Contains("Beacon.1.UUID=E2C56DB5-DFFB-48D2-B060-D0F5A71096E0", device.CommandResult);
            Assert.Equal("Success", Call(device.SetIoTDeviceReset));
            Assert.Equal("", Call(device.GetIoTDeviceBeaconList));
            Assert.DoesNotContain("Beacon.1", device.CommandResult);
        }

        [Fact]
        public void DebugLogIsPassedOnOnlyWhileDebugLoggingIsOn()
        {
            foreach (bool on in new[] { true, false })
            {
                UI.Program.isDebugLog = on;
                RemoteDevice device = _camera.Camera();
                var messages = new List<string>();
                var done = new ManualResetEventSlim();
                Assert.Equal(FunctionErrorCode.Success, device.GetDeviceDebugLog((d, message, arg) =>
                {
                    lock (messages) messages.Add(message + ":" + arg);
                    if (message == "Success" || message == "DebugError") done.Set();
                }));
                Assert.True(done.Wait(15000));
                Assert.Equal(on, messages.Any(m => m.StartsWith("DebugLog:stand-in debug log: started")));
                Assert.StartsWith("Success", messages.Last());
            }
        }
    }
}
