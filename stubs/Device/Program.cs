// Stands in for a network camera/recorder on this machine: answers the UDP discovery, IP-setting,
// RSA-key and initial-password packets (ports 7701 -> 7711) and serves the HTTP CGI (Digest auth)
// that the program uses. Its first values come from a data file (device.ini); it keeps what it is sent.
// Usage: mono DeviceStandIn.exe [--count N] [data.ini ...]   (run inside the isolated network namespace)
// Device k (over all files) is at 127.0.0.(k+1); each device also answers HTTP on 127.0.0.1 at its own port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    static class Program
    {
        internal static readonly List<Device> Devices = new List<Device>();
        internal static readonly object Lock = new object();
        internal static bool Started;

        static void Main(string[] args)
        {
            int count = 1;
            var files = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--count") count = int.Parse(args[++i]);
                else files.Add(args[i]);
            }
            if (files.Count == 0) files.Add(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.ini"));
            foreach (var f in files)
                for (int n = 0; n < count; n++) Devices.Add(new Device(f, n, "127.0.0." + (Devices.Count + 1))); // each its own loopback address
            foreach (var d in Devices) HttpServer.ConnectCameras(d);
            Started = true;
            foreach (var d in Devices)
            {
                d.Network(false);
                Log("device {0} model {1} http {2}:{3} user {4}", d.Mac, d.Get("system.cgi/deviceinfo", "Model"), d.Ip, d.HttpPort, d.User);
            }
            new Thread(UdpLoop) { IsBackground = true }.Start();
            Thread.Sleep(Timeout.Infinite);
        }

        internal static void Log(string fmt, params object[] a)
        {
            lock (Lock) Console.WriteLine("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + string.Format(fmt, a));
        }

        // ---- UDP: requests arrive on 7701; replies are broadcast to 7711 so every listening socket of the program gets them
        static void UdpLoop()
        {
            var udp = new UdpClient();
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Client.Bind(new IPEndPoint(IPAddress.Any, 7701));
            var send = new UdpClient { EnableBroadcast = true };
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] p = udp.Receive(ref from);
                if (p.Length == 0) continue;
                Log("UDP from {0} mode {1} ({2} bytes)", from, p[0], p.Length);
                foreach (var d in Devices)
                {
                    byte[] reply;
                    lock (d) reply = d.Udp(p);
                    if (reply == null) continue;
                    send.Send(reply, reply.Length, new IPEndPoint(IPAddress.Broadcast, 7711));
                    Log("UDP reply {0} mode {1} ({2} bytes)", d.Mac, reply[0], reply.Length);
                }
            }
        }
    }
}
