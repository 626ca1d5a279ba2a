/*
 * Plays a device on UDP port 7701: it receives the request DiscoveryProtocol.Send sends, checks
 * its size and first bytes, then broadcasts a hand-built reply to port 7711 and waits for
 * OnReceiveMessage to deliver it parsed into an IPinstallerObject.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using IP_Installer.Device;
using IP_Installer.Device.IDeviceFunction;
using Xunit;

namespace IP_Installer.Tests
{
    // Runs inside ../shared/isolated: the broadcast stays on loopback, where the test plays the device.
    public class DiscoveryTests
    {
        [Fact]
        public void SearchSendsTheRequestAndParsesTheDeviceReply()
        {
            using (var device = new UdpClient())
            {
                // ReuseAddress lets the bind to 7701 succeed even if another socket in the process
                // holds that port.
                device.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                device.Client.Bind(new IPEndPoint(IPAddress.Any, 7701));
                var discovery = new DiscoveryProtocol();
                object received = null;
                // The handler runs on the listener's side; the event hands the parsed reply back
                // to the waiting test.
                var got = new ManualResetEventSlim();
                discovery.OnReceiveMessage += m => { received = m; got.Set(); };
                discovery.StartListening();
                discovery.Send(6);

                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] request = device.Receive(ref from);
                // The request is a fixed 334 bytes whose first byte is the value passed to Send.
                Assert.Equal(334, request.Length);
                Assert.Equal(6, request[0]);
                Assert.Equal(0x0B, request[1]);

                byte[] reply = new byte[334];
                reply[0] = 12;
                Encoding.ASCII.GetBytes("00:16:6C:00:00:01").CopyTo(reply, 19);
                Encoding.ASCII.GetBytes("127.0.0.1").CopyTo(reply, 37);
                // These offsets are where the parser takes MAC, IP and HTTP port, as the asserts
                // below check; BitConverter writes the port in the machine's byte order.
                BitConverter.GetBytes((ushort)8080).CopyTo(reply, 120);
                device.EnableBroadcast = true; // as a device does: every socket of the program on 7711 gets it
                device.Send(reply, reply.Length, new IPEndPoint(IPAddress.Broadcast, 7711));

                Assert.True(got.Wait(5000));
                var found = Assert.IsType<IPinstallerObject>(received);
                Assert.Equal(12, found.nMode);
                Assert.StartsWith("00:16:6C:00:00:01", new string(found.chMAC));
                Assert.StartsWith("127.0.0.1", new string(found.chIP));
                Assert.Equal(8080, found.nHttpPort);
                discovery.StopListening();
            }
        }
    }
}
