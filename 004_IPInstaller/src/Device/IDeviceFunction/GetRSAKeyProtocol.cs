/*
 * Requests RSA key data from devices by broadcasting a mode-8 UDP packet to port 7701 and
 * listening on port 7711 for replies. SendRSAKeyRequest uses the same 334-byte layout as
 * discovery. StartListening arms an asynchronous receive, which Receive re-arms after every
 * datagram. Each datagram is parsed into an RSAKeyObject and raised through OnReceiveMessage only
 * when its nMode is 13. Listening runs until StopListening closes the socket; there is no timer
 * here.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Runtime.InteropServices;

namespace IP_Installer.Device.IDeviceFunction
{
    internal class GetRSAKeyProtocol : CommonProtocol
    {
        public delegate void ReceiveMessageHandler(object obj);
        public delegate void SendMessageHandler(string message);
        public event SendMessageHandler OnSendMessage;
        private int Send_PacketID = 11;
        private const int PORT_NUMBER_SEND = 7701;
        private const int PORT_NUMBER_RECV = 7711;
        private UdpClient udp_recv;
        private IAsyncResult ar_;

        public GetRSAKeyProtocol()
        {
            Init();
        }

        public void Init()
        {
            // Closing any earlier socket first means Init can be called again to rebind port 7711
            // after StopListening.
            StopListening();
            IPEndPoint receive_endPoint = new IPEndPoint(IPAddress.Any, PORT_NUMBER_RECV);
            udp_recv = new UdpClient();
            // ReuseAddress lets this socket share port 7711 with DiscoveryProtocol's receive
            // socket.
            udp_recv.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp_recv.ExclusiveAddressUse = false;
            udp_recv.Client.Bind(receive_endPoint);
        }

        public void SendRSAKeyRequest()
        {
            if (!UI.main.NetworkState.Default.Equals("Default"))
            {
                foreach (IPAddress localIP in GetLocalIPAddresses())
                {
                    IPAddress remoteIP = GetBroadcastAddress(localIP);

                    // Mode 8 is the request byte; the rest of the packet follows the same layout
                    // as discovery.
                    byte[] sendByte = setData(8);
                    IPEndPoint sendEndPoint = new IPEndPoint(remoteIP, PORT_NUMBER_SEND);

                    UdpClient udpClient = new UdpClient();
                    udpClient.Client.Bind(new IPEndPoint(localIP, 0));
                    udpClient.Ttl = 64;
                    udpClient.EnableBroadcast = true;
                    udpClient.Send(sendByte, sendByte.Length, sendEndPoint);
                    string strByte = BitConverter.ToString(sendByte);
                    strByte = strByte.Replace("-", "");

                    if (OnSendMessage != null)
                    {
                        OnSendMessage(strByte);
                    }

                    udpClient.Close();
                }
            }
            byte[] sendByte2 = setData(8);

            // TTL and broadcast are set by the initializer before Send; this client is not bound
            // explicitly, so the system chooses the source address and port when sending.
            UdpClient udpClient2 = new UdpClient() { Ttl = 64, EnableBroadcast = true };
            IPEndPoint sendEndPoint2 = new IPEndPoint(IPAddress.Broadcast, PORT_NUMBER_SEND);
            udpClient2.Send(sendByte2, sendByte2.Length, sendEndPoint2);

            udpClient2.Ttl = 64;
            udpClient2.EnableBroadcast = true;
            string strByte2 = BitConverter.ToString(sendByte2);
            strByte2 = strByte2.Replace("-", "");

            if (OnSendMessage != null)
            {
                OnSendMessage(strByte2);
            }

            udpClient2.Close();
        }

        /// <summary>
        /// 1 mode byte, then an 18-byte TID starting with Send_PacketID (11), then 315 zero bytes:
        /// 334 bytes in all.
        /// </summary>
        private byte[] setData(byte mode)
        {

            List<byte> aData = new List<byte>
            {
                mode
            };

            Byte[] TID = new Byte[18];
            List<byte> tIDData = new List<byte>
            {
                (byte) Send_PacketID
            };

            tIDData.AddRange(createEmptyArray(17));

            tIDData.CopyTo(TID);

            aData.AddRange(TID);

            aData.AddRange(createEmptyArray(315));

            return aData.ToArray();
        }

        private byte[] createEmptyArray(int byteNum)
        {
            List<byte> emptyArray = new List<byte>();
            for (int i = 0; i < byteNum; i++)
            {
                emptyArray.Add(0);
            }
            return emptyArray.ToArray();
        }
        public void StartListening()
        {
            try
            {
                ar_ = udp_recv.BeginReceive(Receive, new object());
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Listen Exception : {0}", e.Message));
            }
        }

        public void StopListening()
        {
            try
            {
                if (udp_recv != null)
                {
                    Console.WriteLine("---------------------------------- [RSAKey StopListening] ----------------------------------");
                    udp_recv.Close();
                    udp_recv = null;
                }
            }
            catch { }
        }

        private void Receive(IAsyncResult ar)
        {
            try
            {
                if (udp_recv != null)
                {
                    IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Any, PORT_NUMBER_RECV);

                    byte[] bytes = udp_recv.EndReceive(ar, ref localEndPoint);

                    // Re-armed before parsing so the next datagram is received whatever happens to
                    // this one.
                    StartListening();

                    RSAKeyObject aObject;
                    aObject = new RSAKeyObject();
                    // Every datagram is converted whatever its length; only structs whose nMode is
                    // 13 reach OnReceiveMessage, and all others are dropped without notice.
                    aObject = ByteArrayToStruct<RSAKeyObject>(bytes);
                    if(aObject.nMode ==13)
                    {
                        if (OnReceiveMessage != null)
                        {
                            OnReceiveMessage(aObject);
                        }
                    }
                }
            }
            catch (SocketException e)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("SocketException : {0}", e.Message));
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Exception : {0}", e.Message));
            }
        }

        private byte[] StringToByte(string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }

        public event ReceiveMessageHandler OnReceiveMessage;

        #region PARSER
        // 8092-byte -> rt struct
        private T ByteArrayToStruct<T>(byte[] buffer) where T : struct
        {
            // A buffer longer than the struct contributes only its first size bytes, while a
            // shorter one is copied whole; the unmanaged block is freed after the struct is read.
            int size = Marshal.SizeOf(typeof(T));
            if (size > buffer.Length)
            {
                IntPtr dtmp1 = Marshal.AllocHGlobal(size);
                Marshal.Copy(buffer, 0, dtmp1, buffer.Length);
                T dres1 = (T)Marshal.PtrToStructure(dtmp1, typeof(T));
                Marshal.FreeHGlobal(dtmp1);
                return dres1;
            }

            IntPtr ptr = Marshal.AllocHGlobal(size);
            Marshal.Copy(buffer, 0, ptr, size);
            T res = (T)Marshal.PtrToStructure(ptr, typeof(T));
            Marshal.FreeHGlobal(ptr);

            return res;
        }
        #endregion
    }
}
