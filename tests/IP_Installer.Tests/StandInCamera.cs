using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using IP_Installer.Device;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IP_Installer.Tests
{
    // Starts the stand-in camera (stubs/Device, built by the solution) once for the tests that talk to a device.
    // The tests run inside ../shared/isolated, so its UDP answers and HTTP stay on loopback.
    public sealed class StandInCamera : IDisposable
    {
        public const string User = "admin", Password = "Admin1234!", Mac = "00:09:18:A0:00:01";
        public const int HttpPort = 18080;
        private readonly Process _process;

        public StandInCamera()
        {
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Device/bin/Debug/DeviceStandIn.exe"));
            _process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            _process.OutputDataReceived += (s, e) => { };
            _process.BeginOutputReadLine();
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
                try { using (new TcpClient("127.0.0.1", HttpPort)) return; } catch (SocketException) { }
            throw new InvalidOperationException("the stand-in camera did not start: " + exe);
        }

        // A logged-in camera as the program holds it after a search and login.
        public RemoteDevice Camera()
        {
            if (UI.Program.GUserInfo == null) UI.Program.GUserInfo = new DeviceConfig();
            RemoteDevice device = RemoteDevice.DeviceFactory("Camera");
            device.DeviceID = DeviceManagerSingleton.GetNewID();
            device.Network.IPAddress = "127.0.0.1";
            device.Network.Http = HttpPort;
            device.Network.MacAddress = Mac;
            device.UserName = User;
            device.Password = Password;
            return device;
        }

        public void Dispose()
        {
            try { _process.Kill(); } catch (InvalidOperationException) { }
        }
    }

    [CollectionDefinition("camera")]
    public class CameraCollection : ICollectionFixture<StandInCamera> { }
}
