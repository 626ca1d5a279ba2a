using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using IP_Installer.UI.main;
using static IP_Installer.Device.IDeviceFunction.RecvHandler;

namespace IP_Installer.Device.IDeviceFunction
{
    internal class InitialPWProtocol : CommonProtocol
    {
        private const int PORT_NUMBER_SEND = 7701;
        private const int PORT_NUMBER_RECV = 7711;

        private UdpClient udp_recv;

        private IAsyncResult ar_;

        public InitialPWProtocol()
        {
            Init();
        }

        public void Init()
        {
            // Releases any earlier socket so that a repeated Init rebinds 7711 instead of keeping
            // two sockets open.
            StopListening();

            IPEndPoint localEp = new IPEndPoint(IPAddress.Any, PORT_NUMBER_RECV);
            udp_recv = new UdpClient();
            // Set before Bind so that this socket and IPSettingProtocol's, which sets the same
            // options, can both bind 7711.
            udp_recv.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true); // 포트공유
            udp_recv.ExclusiveAddressUse = false;
            udp_recv.Client.Bind(localEp);
        }

        private int Send_PacketID = 0xB;
        public void SendInitialPWRequest(string mac, byte[] payload)
        {
            // Every address that GetLocalIPAddresses yields gets its own subnet broadcast.
            foreach (IPAddress ip in GetLocalIPAddresses())
            {
                IPAddress broadcastAddress = GetBroadcastAddress(ip);

                // 패킷 생성
                byte[] sendBytes = setData(mac, payload);

                // UDP 클라이언트 생성 및 전송
                UdpClient client = new UdpClient();
                // Port 0 picks an ephemeral source port on that interface's address.
                client.Client.Bind(new IPEndPoint(ip, 0));
                client.Ttl = 64;
                client.EnableBroadcast = true;

                IPEndPoint endPoint = new IPEndPoint(broadcastAddress, PORT_NUMBER_SEND);
                client.Send(sendBytes, sendBytes.Length, endPoint);

                // 로그 기록
                string hex = BitConverter.ToString(sendBytes);
                hex = hex.Replace("-", "");
                OnSendMessage?.Invoke(hex);

                // 자원 해제
                client.Close();
            }

            // An extra limited broadcast after the per-interface ones, so a device can see the
            // request more than once.
            byte[] bytes = setData(mac, payload);

            UdpClient globalClient = new UdpClient() { Ttl = 64, EnableBroadcast = true };
            IPEndPoint ep = new IPEndPoint(IPAddress.Broadcast, PORT_NUMBER_SEND);

            globalClient.Send(bytes, bytes.Length, ep);
            globalClient.Ttl = 64;
            globalClient.EnableBroadcast = true;

            string hex2 = BitConverter.ToString(bytes);
            hex2 = hex2.Replace("-", "");
            OnSendMessage?.Invoke(hex2);
            globalClient.Close();
        }

        /// <summary>
        /// Layout: a 19-byte header, the MAC's UTF-8 bytes plus 12 zeros, a 2-byte payload length,
        /// then the payload zero-padded to at least 512 bytes. A 17-character ASCII MAC with a
        /// 100-byte payload gives 19 + 29 + 2 + 512 = 562 bytes.
        /// </summary>
        private byte[] setData(string mac, byte[] payload)

        {
            List<byte> pktMode = new List<byte>();
            List<byte> dataReserved = new List<byte>();

            pktMode.Add((byte)PKT_MODE.PKT_MODE_INIT_PW);
            dataReserved.Add((byte)Send_PacketID);
            dataReserved.AddRange(createEmptyArray(17));
            pktMode.AddRange(dataReserved.ToArray());

            // MAC
            pktMode.AddRange(Encoding.UTF8.GetBytes(mac).ToArray());
            pktMode.AddRange(createEmptyArray(12));

            // Payload
            byte[] pl = BitConverter.GetBytes(payload.Length).Take(2).ToArray();
            pktMode.AddRange(pl);

            // Payloads shorter than 512 bytes are padded to exactly 512. A payload of 512 or more
            // is appended unpadded, so the packet grows with it.
            if (512 - payload.Length > 0)
            {
                pktMode.AddRange(payload);
                pktMode.AddRange(createEmptyArray(512 - payload.Length));
            }
            else
            {
                pktMode.AddRange(payload);
            }


            return pktMode.ToArray();
        }

        private string ConvertHex(byte[] data)
        {
            string hex = BitConverter.ToString(data);
            return hex.Replace("-", "");
        }

        private byte[] createEmptyArray(int byteNum)
        {
            List<byte> btList = new List<byte>();
            for (int i = 0; i < byteNum; ++i)
            {
                btList.Add(0x0);
            }
            return btList.ToArray();
        }

        public delegate void SendMessageHandler(string message);
        public event SendMessageHandler OnSendMessage;

        // 듀얼 인터페이스를 위해 리시버를 상시 대기
        public void StartListening()
        {
            try
            {
                // After StopListening, the field is null, so this call throws and only traces
                // until Init runs again.
                ar_ = udp_recv.BeginReceive(Receive, new object());
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("Listen Exception : {0}", e.Message));
            }
        }

        public void StopListening()
        {
            try
            {
                if (udp_recv != null)
                {
                    System.Console.WriteLine("---------------------------------- [StopListening] ----------------------------------");
                    udp_recv.Close();
                    udp_recv = null;
                }
            }
            catch
            {
                return;
            }
        }

        private void Receive(IAsyncResult ar)
        {
            try
            {
                if (udp_recv == null)
                {
                    StopListening();
                    return;
                }

                IPEndPoint localEp = new IPEndPoint(IPAddress.Any, PORT_NUMBER_RECV);

                // EndReceive replaces localEp with the sender's endpoint.
                byte[] receiveBytes = udp_recv.EndReceive(ar, ref localEp);
                string receiveString = Encoding.UTF8.GetString(receiveBytes);
                // Re-armed before parsing so that a datagram that fails to convert does not end
                // listening.
                StartListening();

                byte[] buffer = new byte[1024];

                IPinstallerObject packet = new IPinstallerObject();
                packet = ByteArrayToStruct<IPinstallerObject>(receiveBytes);

                // IP_NEW_ACK also passes IPSettingProtocol's filter, so both listeners on 7711 may
                // raise an event for the same reply.
                if (packet.nMode == ((byte)PKT_MODE.PKT_MODE_IP_NEW_ACK) ||
                   packet.nMode == ((byte)PKT_MODE.PKT_MODE_INIT_PW_ACK))
                {
                    OnReceiveMessage?.Invoke(packet);
                }
            }
            catch (SocketException e)
            {
                Trace.WriteLine(string.Format("SocketException : {0}", e.Message));
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("Exception : {0}", e.Message));
            }
        }

        private byte[] StringToByte(string str)
        {
            byte[] StrByte = Encoding.UTF8.GetBytes(str);
            return StrByte;
        }

        public delegate void ReceiveMessageHandler(object obj);
        public event ReceiveMessageHandler OnReceiveMessage;

        /// <summary>
        /// Marshals the datagram into T through an unmanaged block of sizeof(T). Shorter input
        /// copies only its own bytes, and longer input is cut to the struct size.
        /// </summary>
        private T ByteArrayToStruct<T>(byte[] buffer) where T : struct
        {
            int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));
            if (size > buffer.Length)
            {
                IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                System.Runtime.InteropServices.Marshal.Copy(buffer, 0, ptr, buffer.Length);
                T obj = (T)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(T));
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
                return obj;
            }
            else
            {
                IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                System.Runtime.InteropServices.Marshal.Copy(buffer, 0, ptr, size);
                T obj = (T)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(T));
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
                return obj;
            }
        }
    }
}
