/*
 * Each test starts a scripted HTTP device on a free loopback port with Device, builds a camera
 * pointed at that port with Camera, then checks the code XnsConnectSync returns. Device replies
 * 200 with the given body only when login is allowed and the request carried a Digest
 * Authorization line for admin; otherwise it replies 401.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.Device.IDeviceFunction;
using Xunit;

namespace IP_Installer.Tests
{
    // XnsConnect (through RemoteDevice.XnsConnectSync and the SDK device control) against a device the
    // test plays on loopback: it challenges a request without credentials and answers one with them.
    public class XnsTests
    {
        private static TcpListener Device(bool acceptLogin, string body)
        {
            // Port 0 lets the system pick a free port, which the tests then read back from
            // LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task.Run(() =>
            {
                while (true)
                {
                    // Connections are served one at a time with no end; once the test calls
                    // listener.Stop, AcceptTcpClient throws and that ends the background task.
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (NetworkStream stream = client.GetStream())
                    {
                        var reader = new StreamReader(stream, Encoding.ASCII);
                        bool authorized = false;
                        // Reads header lines only, up to the blank line or the end of the stream;
                        // any request body is left unread.
                        for (string line; !string.IsNullOrEmpty(line = reader.ReadLine());)
                            authorized |= line.StartsWith("Authorization: Digest username=\"admin\"");
                        // A request without the Authorization line gets the 401 challenge even
                        // when acceptLogin is true. Content-Length uses body.Length, which equals
                        // the byte count because the body is sent as ASCII.
                        string answer = acceptLogin && authorized
                            ? "HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body
                            : "HTTP/1.1 401 Unauthorized\r\nWWW-Authenticate: Digest realm=\"test\", nonce=\"abc\", qop=\"auth\"\r\nContent-Length: 0\r\nConnection: close\r\n\r\n";
                        byte[] bytes = Encoding.ASCII.GetBytes(answer);
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
            });
            return listener;
        }

        /// <summary>
        /// Builds the same camera as StandInCamera.Listed but sets no MAC, so the device list key
        /// can come only from the reply.
        /// </summary>
        private static RemoteDevice Camera(int httpPort, string password)
        {
            if (UI.Program.GUserInfo == null) UI.Program.GUserInfo = new DeviceConfig();
            RemoteDevice device = RemoteDevice.DeviceFactory("Camera");
            device.DeviceID = DeviceManagerSingleton.GetNewID();
            device.Network.IPAddress = "127.0.0.1";
            device.Network.Http = httpPort;
            device.UserName = "admin";
            device.Password = password;
            return device;
        }

        [Fact]
        public void RegisterRecordsTheDeviceUnderTheMacAndModelItReportsThenDisconnects()
        {
            TcpListener listener = Device(true, "Model=XNO-TEST\r\nDeviceName=Lobby\r\nConnectedMACAddress=00:16:6C:00:00:09\r\n");
            RemoteDevice device = Camera(((IPEndPoint)listener.LocalEndpoint).Port, "secret");

            Assert.Equal(FunctionErrorCode.Success, device.XnsConnectSync(ConnectType.Register));

            // The list is keyed by the reported ConnectedMACAddress, and DeviceName holds the
            // Model value.
            Assert.Equal("XNO-TEST", DeviceManagerSingleton.Instance.DeviceList["00:16:6C:00:00:09"].DeviceName);
            var sdk = DeviceManagerSingleton.Instance.XnsSdkDevice;
            Assert.Equal(0, sdk.Connect(sdk.GetDeviceHandle(device.DeviceID), 1, 0));
            listener.Stop();
        }

        [Fact]
        public void RefusedLoginIsLoginFailAndNoDeviceIsNotConnect()
        {
            TcpListener listener = Device(false, "");
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;

            Assert.Equal(FunctionErrorCode.LoginFail, Camera(port, "wrong").XnsConnectSync(ConnectType.Connect));
            listener.Stop();
            // The listener is stopped, so nothing answers on the port and the code changes from
            // LoginFail to NotConnect.
            Assert.Equal(FunctionErrorCode.NotConnect, Camera(port, "wrong").XnsConnectSync(ConnectType.Connect));
        }
    }
}
