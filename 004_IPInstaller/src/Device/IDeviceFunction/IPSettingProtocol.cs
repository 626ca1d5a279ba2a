using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using IP_Installer.UI.main;
using static IP_Installer.Device.IDeviceFunction.RecvHandler;

namespace IP_Installer.Device.IDeviceFunction
{
    internal class IPSettingProtocol : CommonProtocol
    {
        /// <summary>
        /// Requests go to devices on 7701 and replies are read on 7711, so the outgoing clients
        /// never bind the listening port.
        /// </summary>
        private const int PORT_NUMBER_SEND = 7701;
        private const int PORT_NUMBER_RECV = 7711;

        /// <summary>
        /// Null after StopListening; Receive checks for that before calling EndReceive.
        /// </summary>
        private UdpClient udp_recv;

        private IAsyncResult ar_;

        public IPSettingProtocol()
        {
            Init();
        }

        public void Init()
        {
            // Closing the earlier socket first lets a repeated Init rebind 7711 without this
            // instance holding two sockets on it.
            StopListening();

            IPEndPoint localEp = new IPEndPoint(IPAddress.Any, PORT_NUMBER_RECV);
            udp_recv = new UdpClient();
            // Both options are set before Bind, where they take effect. InitialPWProtocol sets the
            // same options on the same port, so the two listeners can share 7711.
            udp_recv.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true); // 포트공유
            udp_recv.ExclusiveAddressUse = false;
            udp_recv.Client.Bind(localEp);
        }

        /// <summary>
        /// Sent as the second header byte, right after the mode byte.
        /// </summary>
        private int Send_PacketID = 0xB;
        public void SendIPSettingRequest(RemoteDevice device)
        {
            // A null device sends nothing and raises no OnSendMessage.
            if (device is null) { return; }

            // The per-interface broadcasts are skipped when NetworkState.Default equals "Default".
            // The global broadcast below is sent in both cases.
            if (!NetworkState.Default.Equals("Default"))
            {
                foreach (IPAddress ip in GetLocalIPAddresses())
                {
                    IPAddress broadcastAddress = GetBroadcastAddress(ip);

                    // 패킷 생성
                    byte[] sendBytes = setData(device);

                    // UDP 클라이언트 생성 및 전송
                    UdpClient client = new UdpClient();
                    // Binding to the interface address with port 0 gives the subnet broadcast that
                    // interface's source address and an ephemeral port.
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
            }

            // Sent on top of the per-interface copies, so a device on a listed subnet can receive
            // the same request more than once.
            byte[] bytes = setData(device);

            UdpClient globalClient = new UdpClient() { Ttl = 64, EnableBroadcast = true };
            IPEndPoint ep = new IPEndPoint(IPAddress.Broadcast, PORT_NUMBER_SEND);

            globalClient.Send(bytes, bytes.Length, ep);

            string hex2 = BitConverter.ToString(bytes);
            hex2 = hex2.Replace("-", "");
            OnSendMessage?.Invoke(hex2);
            globalClient.Close();
        }

        /// <summary>
        /// Writes each field at a fixed width in a fixed order, so offsets never depend on the
        /// values. Text fields are UTF-8 and right-padded with zeros. A MAC, IP, mask, gateway or
        /// user name longer than its field makes Array.Copy throw. Only the password is cut to fit.
        /// </summary>
        private byte[] setData(RemoteDevice device)

        {
            List<byte> pktMode = new List<byte>();
            List<byte> dataReserved = new List<byte>();

            pktMode.Add((byte)PKT_MODE.PKT_MODE_IP);
            dataReserved.Add((byte)Send_PacketID);
            dataReserved.AddRange(createEmptyArray(17));
            pktMode.AddRange(dataReserved.ToArray());

            // MAC
            byte[] temp1 = new byte[18];
            byte[] array1 = Encoding.UTF8.GetBytes(device.Network.MacAddress).ToArray();
            Array.Copy(array1, temp1, array1.Length);
            pktMode.AddRange(temp1);

            // IP
            byte[] temp2 = new byte[16];
            // A null or empty value still writes 16 zero bytes, which keeps later offsets in
            // place.
            if (!string.IsNullOrEmpty(device.Network.IPAddress))
            {
                byte[] array2 = Encoding.UTF8.GetBytes(device.Network.IPAddress).ToArray();
                Array.Copy(array2, temp2, array2.Length);
            }
            pktMode.AddRange(temp2);

            // netmask
            byte[] temp3 = new byte[16];
            if (!string.IsNullOrEmpty(device.Network.SubnetMask))
            {
                byte[] array3 = Encoding.UTF8.GetBytes(device.Network.SubnetMask).ToArray();
                Array.Copy(array3, temp3, array3.Length);
            }
            pktMode.AddRange(temp3);

            // gate
            byte[] temp4 = new byte[16];
            if (!string.IsNullOrEmpty(device.Network.Gateway))
            {
                byte[] array4 = Encoding.UTF8.GetBytes(device.Network.Gateway).ToArray();
                Array.Copy(array4, temp4, array4.Length);
            }            
            pktMode.AddRange(temp4);

            // CalculateSHA256Hash returns 64 hex characters, so Take(20) keeps the first 20
            // characters, which are the first 10 digest bytes in hex form.
            if (device.IsEncryptedPassword) 
            {
                byte[] hashedPw = CalculateSHA256Hash($"{device.UserName}:{device.Password}:{device.Nonce}");
                if(hashedPw.Length > 20)
                {
                    byte[] truncatePw = hashedPw.Take(20).ToArray();
                    pktMode.AddRange(truncatePw);
                }
                else
                {
                    pktMode.AddRange(hashedPw);
                }

            }
            else// pw
            {
                // The password is cut to 20 bytes or zero-padded to 20. For example, "1234" gives
                // 31 32 33 34 followed by 16 zeros.
                byte[] temp5 = new byte[20];
                if (!string.IsNullOrEmpty(device.Password))
                {
                    byte[] array5 = Encoding.UTF8.GetBytes(device.Password);
                    if(array5.Length > 20)
                    {
                        Array.Copy(array5, temp5, 20);
                    }
                    else
                    {
                        Array.Copy(array5, temp5, array5.Length);
                    }
                }
                pktMode.AddRange(temp5);            
            }


            // http_mode
            pktMode.Add((byte)0);

            // http port
            byte[] httpPort = BitConverter.GetBytes(device.Network.Http).Take(2).ToArray();
            pktMode.AddRange(httpPort);

            // dh64_gainOffset
            pktMode.Add(0x0);
            pktMode.AddRange(createEmptyArray(10));

            // dh64_ISPgainOffset
            pktMode.Add(0x0);
            // Writes a zero byte, then the same two HTTP port bytes again.
            pktMode.AddRange(httpPort);

            // rtspport
            byte[] bRtspport = BitConverter.GetBytes(device.Port).Take(2).ToArray();
            pktMode.AddRange(bRtspport);

            // 입력에 필요 없는 데이터
            // dummy1 + dummy2 + ext_http + ext_rtp
            pktMode.AddRange(createEmptyArray(2));
            pktMode.AddRange(createEmptyArray(2));
            pktMode.AddRange(createEmptyArray(2));
            pktMode.AddRange(createEmptyArray(2));

            // 통합펌웨어 추가 항목
            // networkMode
            pktMode.Add((byte)device.NetworkMode);
            // reserved[128]
            pktMode.AddRange(createEmptyArray(128));
            // account_id
            if (device.IsEncryptedPassword)
            {
                // account_id carries the user name only in encrypted mode; otherwise it is 32 zero
                // bytes.
                byte[] temp5 = new byte[32];
                if (!string.IsNullOrEmpty(device.UserName))
                {
                    byte[] array5 = Encoding.UTF8.GetBytes(device.UserName);
                    Array.Copy(array5, temp5, array5.Length);
                }
                pktMode.AddRange(temp5);
            }
            else
            {
                pktMode.AddRange(createEmptyArray(32)); // account_id[32]
            }
            pktMode.AddRange(createEmptyArray(32)); // account_pw[32]
            // Five bytes follow: a zero, a flag byte that is 0x08 in encrypted mode and 0x00
            // otherwise, then three zeros.
            pktMode.Add(0x0);
            if (device.IsEncryptedPassword)
            {
                pktMode.Add((byte)0x8);
                pktMode.Add(0x0);
            }
            else
            {
                pktMode.Add((byte)0x0);
                pktMode.Add(0x0);
            }
            pktMode.Add(0x0);
            pktMode.Add(0x0);
            // https port
            if(device.Network.Https != 0)
            {
                httpPort = BitConverter.GetBytes(device.Network.Https).Take(2).ToArray();
                pktMode.AddRange(httpPort);
            }
            else
            {
                pktMode.AddRange(createEmptyArray(2));
            }
            
            // signOnMode
            pktMode.Add(0x0);
            // reserve
            pktMode.Add(0x0);

            // The length is 19 + 18 + 3×16 + 20 + 1 + 2 + 11 + 3 + 2 + 8 + 1 + 128 + 32 + 32 + 5 +
            // 2 + 2 = 334 bytes for any input that fits.
            return pktMode.ToArray();
        }

        /// <summary>
        /// Encoding.ASCII turns non-ASCII characters into '?' before hashing. The method returns
        /// the UTF-8 bytes of the lowercase hex text of the 32-byte digest, which is 64 bytes, not
        /// the raw digest.
        /// </summary>
        private byte[] CalculateSHA256Hash(string data)
        {
            // SHA-256 해시 알고리즘 초기화
            var sha256 = new SHA256Managed();

            // ASCII 인코딩
            byte[] hash = sha256.ComputeHash(Encoding.ASCII.GetBytes(data));

            // 바이트 배열을 소문자로 변환
            var sb = new StringBuilder();
            foreach (var b in hash)
            {
                sb.AppendFormat("{0:x2}", b);
            }

            // 변환된 문자열을 UTF8로 인코딩
            return Encoding.UTF8.GetBytes(sb.ToString()).ToArray();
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
                // After StopListening, udp_recv is null, so this call throws and the exception is
                // only traced. Init must run before listening can resume.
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
                // A second call finds the field null and does nothing. Clearing the field is how
                // Receive learns that the socket was closed.
                if (udp_recv != null)
                {
                    System.Console.WriteLine("---------------------------------- [IPInstall StopListening] ----------------------------------");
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
                // A callback that fires after the field was cleared returns here without calling
                // EndReceive.
                if (udp_recv == null)
                {
                    StopListening();
                    return;
                }

                // EndReceive overwrites this endpoint with the sender's address; its initial value
                // is never read.
                IPEndPoint localEp = new IPEndPoint(IPAddress.Any, PORT_NUMBER_RECV);

                byte[] receiveBytes = udp_recv.EndReceive(ar, ref localEp);
                string receiveString = Encoding.UTF8.GetString(receiveBytes);
                // Re-arming before parsing keeps the listener running even if the conversion below
                // throws.
                StartListening();

                byte[] buffer = new byte[1024];

                IPinstallerObject packet = new IPinstallerObject();
                packet = ByteArrayToStruct<IPinstallerObject>(receiveBytes);

                // Only these six modes reach OnReceiveMessage; any other datagram is dropped
                // without a trace.
                if (packet.nMode == ((byte)PKT_MODE.PKT_MODE_IP_ACK) ||
                   packet.nMode == ((byte)PKT_MODE.PKT_MODE_IP_NACK) ||
                   packet.nMode == ((byte)PKT_MODE.PKT_MODE_IP_NEW_ACK) ||
                   packet.nMode == ((byte)PKT_MODE.PKT_MODE_PAC_IP) ||
                   packet.nMode == ((byte)PKT_MODE.PKT_MODE_PAC_AUTONEGO_ACK) ||
                   packet.nMode == ((byte)PKT_MODE.PKT_MODE_PAC_AUTONEGO_NAK))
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
        /// Copies the bytes into an unmanaged block of exactly sizeof(T) and marshals T from it. A
        /// shorter buffer is copied in full and the rest of the block is left unwritten. A longer
        /// buffer contributes only its first sizeof(T) bytes. The block is freed before the result
        /// is returned.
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
