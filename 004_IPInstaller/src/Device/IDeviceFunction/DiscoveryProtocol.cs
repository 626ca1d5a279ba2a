/*
 * Discovers devices by broadcasting a fixed-size UDP request to port 7701 and listening on port
 * 7711 for replies. Send broadcasts once per local IPv4 interface and once to the limited
 * broadcast address. StartListening arms an asynchronous receive, which Receive re-arms after
 * every datagram, turning each reply into an IPinstallerObject raised through OnReceiveMessage.
 * The timed StartListening also runs a one-second Windows Forms timer that raises the string
 * "Trigger" every fifth second and stops listening when time is up. OnReceiveMessage handlers
 * therefore get either a boxed IPinstallerObject or the string "Trigger".
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    internal class DiscoveryProtocol : CommonProtocol
    {
        public delegate void ReceiveMessageHandler(object message);
        public delegate void SendMessageHandler(string message);
        public event SendMessageHandler OnSendMessage;
        /// <summary>
        /// Written into the first byte of the 18-byte TID block of every request; 11 appears as 0B
        /// in the hex string passed to OnSendMessage.
        /// </summary>
        private int Send_PacketID = 11;
        private const int PORT_NUMBER_SEND = 7701;
        private const int PORT_NUMBER_RECV = 7711;
        private UdpClient udp_recv;
        private IAsyncResult ar_;
        System.Windows.Forms.Timer stopTimer;
        /// <summary>
        /// Seconds counted by StopTimer_Tick since the last timed StartListening, and the limit at
        /// which listening stops.
        /// </summary>
        int Time_Cnt = 0;
        int Time_Second = 5;
        public DiscoveryProtocol()
        {
            stopTimer = new System.Windows.Forms.Timer();
            stopTimer.Interval = (5 * 1000); // 5Sec 감지...
            stopTimer.Tick += new EventHandler(StopTimer_Tick);
            Init();
        }

        public void Init()
        {
            IPEndPoint receive_endPoint = new IPEndPoint(IPAddress.Any, PORT_NUMBER_RECV);
            udp_recv = new UdpClient();
            // ReuseAddress and non-exclusive use let another socket, such as the one
            // GetRSAKeyProtocol binds, share port 7711.
            udp_recv.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp_recv.ExclusiveAddressUse = false;
            udp_recv.Client.Bind(receive_endPoint);
        }

        public void Send(byte mode)
        {
            foreach (IPAddress localIP in GetLocalIPAddresses())
            {
                IPAddress remoteIP = GetBroadcastAddress(localIP);

                byte[] sendByte = setData(mode);
                IPEndPoint sendEndPoint = new IPEndPoint(remoteIP, PORT_NUMBER_SEND);

                UdpClient udpClient = new UdpClient();
                // Binding to the interface's own address with an ephemeral port sends the subnet
                // broadcast out through that interface.
                udpClient.Client.Bind(new IPEndPoint(localIP, 0));
                udpClient.Ttl = 64;
                udpClient.EnableBroadcast = true;
                udpClient.Send(sendByte, sendByte.Length, sendEndPoint);
                // OnSendMessage receives the packet as continuous hex, e.g. mode 1 starts with
                // "010B00", and the 334-byte packet gives 668 characters.
                string strByte = BitConverter.ToString(sendByte);
                strByte = strByte.Replace("-", "");

                if (OnSendMessage != null)
                {
                    OnSendMessage(strByte);
                }

                udpClient.Close();
            }
            byte[] sendByte2 = setData(mode);

            UdpClient udpClient2 = new UdpClient();
            udpClient2.Client.Bind(new IPEndPoint(IPAddress.Any, 0));
            udpClient2.Ttl = 64;
            udpClient2.EnableBroadcast = true;

            IPEndPoint sendEndPoint2 = new IPEndPoint(IPAddress.Broadcast, PORT_NUMBER_SEND);
            udpClient2.Send(sendByte2, sendByte2.Length, sendEndPoint2);
            string strByte2 = BitConverter.ToString(sendByte2);
            strByte2 = strByte2.Replace("-", "");

            if (OnSendMessage != null)
            {
                OnSendMessage(strByte2);
            }

            udpClient2.Close();
        }

        /// <summary>
        /// Layout: 1 mode byte, then an 18-byte TID whose first byte is Send_PacketID and whose
        /// rest is zero, then 315 zero bytes, 334 bytes in total.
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

            // 1 + 17 = 18 entries fill TID exactly; CopyTo would throw if the list held more than
            // 18.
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

        /// <summary>
        /// Resets the counter, sets one-second ticks in place of the constructor's 5 seconds, and
        /// recreates the timer if an earlier run disposed it. After StopListening the socket is
        /// null, so Init must be called first; otherwise BeginReceive throws and the exception is
        /// only traced.
        /// </summary>
        public void StartListening(int time_second)
        {
            try
            {
                Time_Cnt = 0;
                Time_Second = time_second;
                Console.WriteLine("[" + DateTime.Now.ToString() + "]---------------------------------- [Discovery StartListening] ----------------------------------");
                if (stopTimer == null)
                {
                    stopTimer = new System.Windows.Forms.Timer();
                    stopTimer.Tick += new EventHandler(StopTimer_Tick);
                }
                stopTimer.Interval = 1000; // 1Sec 동안 트리거를 체크.

                stopTimer.Start();
                ar_ = udp_recv.BeginReceive(Receive, new object());
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Listen Exception : {0}", e.Message));
            }
        }

        private void StopTimer_Tick(object sender, EventArgs e) // TimeOut
        {
            // Example with time_second 12: "Trigger" fires at ticks 5 and 10, and at tick 12 the
            // final branch raises one more and stops. With 10, the tick-10 trigger is the last and
            // no extra one is raised.
            Time_Cnt++;
            if (((Time_Cnt % 5) == 0) && (OnReceiveMessage != null))// 3-5. 장비 감지 후 검증.
            {
                OnReceiveMessage("Trigger");
            }
            if (Time_Second <= Time_Cnt) // 지정한 트리거 감지시간이 지나면 종료.
            {
                if (((Time_Cnt % 5) > 0) && (OnReceiveMessage != null)) // 트리거를 잡지 않은 5배수의 숫자(마지막) 경우 갱신.
                {
                    OnReceiveMessage("Trigger");
                }
                StopListening();
                if (stopTimer != null)
                {
                    // Disposed and nulled so that the next timed StartListening builds a fresh
                    // timer.
                    stopTimer.Dispose();
                    stopTimer = null;
                }
            }
        }

        public void StopListening()
        {
            try
            {
                if (udp_recv != null)
                {
                    Console.WriteLine("[" + DateTime.Now.ToString() + "]---------------------------------- [Discovery StopListening] ----------------------------------");
                    // Closing ends the pending receive; nulling the field makes Receive skip later
                    // completions and makes listening fail until Init runs again.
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
                    // Placeholder only; EndReceive overwrites it with the sender's endpoint, which
                    // is not used further.
                    IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Any, PORT_NUMBER_RECV);

                    byte[] bytes = udp_recv.EndReceive(ar, ref localEndPoint);

                    // Re-arming before parsing keeps the socket receiving, so listening continues
                    // until StopListening closes it.
                    StartListening();
                    // A datagram of exactly 326 bytes is skipped; any other length is converted to
                    // IPinstallerObject and raised.
                    if (bytes.Length != 326)
                    {
                        IPinstallerObject aObject;
                        aObject = new IPinstallerObject();
                        aObject = ByteArrayToStruct<IPinstallerObject>(bytes);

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
            // Copies the datagram into unmanaged memory of the struct's marshaled size and reads
            // the struct from it. A longer buffer contributes only its first size bytes, while a
            // shorter one is copied whole.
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
