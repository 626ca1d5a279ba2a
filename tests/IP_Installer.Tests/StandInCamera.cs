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

        public static readonly string Dir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Device"));

        public StandInCamera() { _process = Start("", HttpPort); }

        // Starts DeviceStandIn.exe with the arguments and waits until the HTTP port answers; it ends with the tests at the latest.
        public static Process Start(string arguments, int port)
        {
            var process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Dir, "bin/Debug/DeviceStandIn.exe") + "\" " + arguments)
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop(process);
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
                try { using (new TcpClient("127.0.0.1", port)) return process; } catch (SocketException) { }
            Stop(process);
            throw new InvalidOperationException("the stand-in camera did not start: " + arguments);
        }

        // Another stand-in camera from a copy of device.ini under its own MAC and HTTP port (its HTTPS and device ports
        // moved along), with `edit` applied to the copy; the caller stops it and deletes the file.
        public static Process StartCopy(string file, int port, string mac, Func<string, string> edit)
        {
            File.WriteAllText(file, edit(File.ReadAllText(Path.Combine(Dir, "device.ini")).Replace("MAC=00:09:18:A0:00:01", "MAC=" + mac)
                .Replace("HttpPort=18080", "HttpPort=" + port).Replace("HttpsPort=18443", "HttpsPort=" + (port + 163)).Replace("DevicePort=14520", "DevicePort=" + (port - 3760))));
            return Start("\"" + file + "\"", port);
        }

        public static void Stop(Process process)
        {
            try { process.Kill(); } catch (InvalidOperationException) { }
        }

        // A logged-in camera as the program holds it after a search and login.
        public RemoteDevice Camera() { return Listed("Camera", HttpPort, Mac); }

        // A stand-in device of that type as the device list holds it after a search and login.
        public static RemoteDevice Listed(string type, int httpPort, string mac)
        {
            if (UI.Program.GUserInfo == null) UI.Program.GUserInfo = new DeviceConfig();
            RemoteDevice device = RemoteDevice.DeviceFactory(type);
            device.DeviceID = DeviceManagerSingleton.GetNewID();
            device.Network.IPAddress = "127.0.0.1";
            device.Network.Http = httpPort;
            device.Network.MacAddress = mac;
            device.UserName = User;
            device.Password = Password;
            return device;
        }

        public void Dispose() { Stop(_process); }
    }

    [CollectionDefinition("camera")]
    public class CameraCollection : ICollectionFixture<StandInCamera> { }
}
