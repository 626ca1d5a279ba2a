// Stands in for the device SDK's ActiveX device control (the object the AxXnsSdkDevice host drives).
// It talks to the device over the device's own protocols where the program relies on it: Connect
// logs in over HTTP (deviceinfo CGI, Digest auth) and keeps the answer for GetMac/GetDisplayName;
// DivideAutoScan runs the UDP search (request to 7701, answers on 7711); an open live media source
// fetches one snapshot a second, which feeds the video-frame-info events and the window's snapshot;
// status events report connects and lost connections. Other calls answer "command not supported".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace XNSSDKDEVICELib
{
    public class XnsSdkDeviceClass : _DXnsSdkDevice
    {
        // The SDK's error codes (the program keeps them as CommonEnum.XnsActivexErrorCode).
        internal const int ErrSuccess = 0, ErrInvalidDeviceHandle = 0x14, ErrNotConnect = 0x22, ErrAlreadyConnect = 0x26,
            ErrWrongPassword = 0x31, ErrLogin = 0x32, ErrBadNetwork = 0x41, ErrNotSupportedCommand = 0x45, ErrInvalidObjid = 0x80, ErrMediaNotOpened = 0x82;
        // Model types answered by GetControlType (CommonEnum.XnsModelType) and the live capability type (CommonEnum.XnsMedia).
        const int Dvr = 0x01, Networkcam = 0x02, Video = 0x10, Nvr = 0x100, SunapiNvr = 0x200, CapTypeLive = 37;

        internal class Device
        {
            public int Id, Handle, Port, HttpPort;
            public string Model = "", Address, User, Password;
            public bool Sunapi, Connected;
            public Dictionary<string, string> Info = new Dictionary<string, string>();
        }

        internal class MediaSource
        {
            public Device Device;
            public int ControlID, MediaType, Handle;
            public bool FrameInfo;
            public byte[] LastFrame;
            public Timer Timer;
        }

        /// <summary>Open media sources by handle; the window control starts and snapshots them.</summary>
        internal static readonly Dictionary<int, MediaSource> Media = new Dictionary<int, MediaSource>();
        static int lastMedia;
        readonly Dictionary<int, Device> devices = new Dictionary<int, Device>();
        int lastHandle;
        string scanIP, scanMask;

        public event _DXnsSdkDeviceEvents_OnDeviceStatusChangedEventHandler OnDeviceStatusChanged;
        public event _DXnsSdkDeviceEvents_OnVideoFrameInfoReceivedEventHandler OnVideoFrameInfoReceived;
        public event _DXnsSdkDeviceEvents_OnDeviceDetected3EventHandler OnDeviceDetected3;

        Device Dev(int hDevice) { lock (devices) return devices.TryGetValue(hDevice, out Device d) ? d : null; }

        /// <summary>Status events come from a worker thread, after the call that caused them has returned.</summary>
        void Status(Device d, int nErrorCode, int nDeviceStatus)
        {
            Task.Run(() => OnDeviceStatusChanged?.Invoke(d.Id, nErrorCode, nDeviceStatus, 0));
        }

        public int CreateDevice(int nDeviceID)
        {
            lock (devices)
            {
                int h = GetDeviceHandle(nDeviceID);
                if (h == 0) devices[h = ++lastHandle] = new Device { Id = nDeviceID, Handle = h };
                return h;
            }
        }

        /// <summary>0 when no device was created under this ID.</summary>
        public int GetDeviceHandle(int nDeviceID)
        {
            lock (devices) return devices.Where(p => p.Value.Id == nDeviceID).Select(p => p.Key).FirstOrDefault();
        }

        public int SetConnectionInfo(int hDevice, string szVendorName, string szModelName, int nAddressType, string szAddress, int nPort, int nHttpPort, string szUserID, string szPassword)
        {
            return SetConnectionInfo2(hDevice, szVendorName, szModelName, nAddressType, szAddress, nPort, nHttpPort, szUserID, szPassword, 0, 0);
        }

        public int SetConnectionInfo2(int hDevice, string szVendorName, string szModelName, int nAddressType, string szAddress, int nPort, int nHttpPort, string szUserID, string szPassword, int bSunapi, int nReserved)
        {
            Device d = Dev(hDevice);
            if (d == null) return ErrInvalidDeviceHandle;
            d.Model = szModelName ?? ""; d.Address = szAddress; d.Port = nPort; d.HttpPort = nHttpPort;
            d.User = szUserID; d.Password = szPassword; d.Sunapi = bSunapi != 0;
            return ErrSuccess;
        }

        /// <summary>
        /// bForceLogin and bAutoReconnect are ignored in this stub, so a lost connection is only
        /// reported and never retried, whereas the SDK reconnects on its own when auto-reconnect is
        /// asked for.
        /// </summary>
        public int Connect(int hDevice, int bForceLogin, int bAutoReconnect)
        {
            Device d = Dev(hDevice);
            if (d == null) return ErrInvalidDeviceHandle;
            if (d.Connected) return ErrAlreadyConnect;
            int err = Login(d);
            if (err == ErrSuccess)
            {
                d.Connected = true;
                Status(d, ErrSuccess, 1);
            }
            return err;
        }

        /// <summary>Returns at once; the outcome comes as a status event (1 = connected, 0 with the error code).</summary>
        public int ConnectNonBlock(int hDevice, int bForceLogin, int bAutoReconnect)
        {
            Device d = Dev(hDevice);
            if (d == null) return ErrInvalidDeviceHandle;
            Task.Run(() =>
            {
                int err = Connect(hDevice, bForceLogin, bAutoReconnect);
                if (err != ErrSuccess && err != ErrAlreadyConnect) Status(d, err, 0);
            });
            return ErrSuccess;
        }

        public int Disconnect(int hDevice)
        {
            Device d = Dev(hDevice);
            if (d == null) return ErrInvalidDeviceHandle;
            d.Connected = false;
            lock (Media) foreach (MediaSource m in Media.Values.Where(m => m.Device == d).ToList()) CloseMedia(hDevice, m.Handle);
            return ErrSuccess;
        }

        public string GetMac(int hDevice) { return Value(hDevice, "ConnectedMACAddress"); }

        /// <summary>The model the device reports, which the program keeps as the device's name.</summary>
        public string GetDisplayName(int hDevice) { return Value(hDevice, "Model"); }

        string Value(int hDevice, string key)
        {
            Device d = Dev(hDevice);
            return d != null && d.Info.TryGetValue(key, out string v) ? v : "";
        }

        /// <summary>Logs in by reading the device information (CRLF Key=Value lines) over HTTP.</summary>
        int Login(Device d)
        {
            try
            {
                string body = Encoding.UTF8.GetString(HttpGet(d, "/stw-cgi/system.cgi?msubmenu=deviceinfo&action=view")).Trim();
                if (body.Length == 0 || body == "NG") return ErrLogin;
                var info = new Dictionary<string, string>();
                foreach (string line in body.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int i = line.IndexOf('=');
                    if (i > 0) info[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
                d.Info = info;
                return ErrSuccess;
            }
            catch (WebException e) when (e.Response is HttpWebResponse r)
            {
                return r.StatusCode == HttpStatusCode.Unauthorized ? ErrWrongPassword : ErrLogin;
            }
            catch (Exception)
            {
                return ErrNotConnect;
            }
        }

        /// <summary>GET with Digest auth: the first request draws the challenge, the second answers it.</summary>
        internal static byte[] HttpGet(Device d, string uri)
        {
            string url = "http://" + d.Address + ":" + d.HttpPort + uri;
            try
            {
                return Fetch(url, null);
            }
            catch (WebException e) when ((e.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.Unauthorized)
            {
                return Fetch(url, DigestHeader(e.Response.Headers["WWW-Authenticate"] ?? "", d.User, d.Password, uri));
            }
        }

        static byte[] Fetch(string url, string authorization)
        {
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Proxy = null;
            req.Timeout = 5000;
            if (authorization != null) req.Headers[HttpRequestHeader.Authorization] = authorization;
            using (var res = req.GetResponse())
            using (var ms = new MemoryStream())
            {
                res.GetResponseStream().CopyTo(ms);
                return ms.ToArray();
            }
        }

        static string DigestHeader(string challenge, string user, string password, string uri)
        {
            Func<string, string> field = k => Regex.Match(challenge, k + "=\"([^\"]*)\"").Groups[1].Value;
            // MD5 when the device offers it, else SHA-256.
            bool md5 = challenge.IndexOf("MD5", StringComparison.OrdinalIgnoreCase) >= 0;
            Func<string, string> hash = s =>
            {
                using (HashAlgorithm h = md5 ? (HashAlgorithm)MD5.Create() : SHA256.Create())
                    return string.Concat(h.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
            };
            string realm = field("realm"), nonce = field("nonce"), cnonce = Guid.NewGuid().ToString("N").Substring(0, 16);
            string response = hash(hash(user + ":" + realm + ":" + password) + ":" + nonce + ":00000001:" + cnonce + ":auth:" + hash("GET:" + uri));
            return "Digest username=\"" + user + "\", realm=\"" + realm + "\", nonce=\"" + nonce + "\", uri=\"" + uri + "\", algorithm="
                + (md5 ? "MD5" : "SHA-256") + ", response=\"" + response + "\", qop=auth, nc=00000001, cnonce=\"" + cnonce + "\"";
        }

        public int SetAutoScanConfig(string szIP, string szSubnetMask)
        {
            scanIP = szIP; scanMask = szSubnetMask;
            return ErrSuccess;
        }

        /// <summary>
        /// Sends the search packet the program's own discovery sends (mode 6, the scan type in byte 1)
        /// to 7701 on 255.255.255.255 and on the broadcast address of the SetAutoScanConfig range,
        /// then reports each device that answers on 7711 within nTimeout seconds. Returns at once.
        /// </summary>
        public int DivideAutoScan(int nTimeout, int nScanType)
        {
            var udp = new UdpClient();
            var request = new byte[334];
            request[0] = 6;
            request[1] = (byte)nScanType;
            var targets = new List<IPAddress> { IPAddress.Broadcast };
            if (IPAddress.TryParse(scanIP, out IPAddress ip) && IPAddress.TryParse(scanMask, out IPAddress mask))
                targets.Add(new IPAddress(BitConverter.ToUInt32(ip.GetAddressBytes(), 0) | ~BitConverter.ToUInt32(mask.GetAddressBytes(), 0)));
            try
            {
                udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                udp.Client.Bind(new IPEndPoint(IPAddress.Any, 7711));
                udp.EnableBroadcast = true;
                foreach (IPAddress target in targets) udp.Send(request, request.Length, new IPEndPoint(target, 7701));
            }
            catch (SocketException)
            {
                udp.Close();
                return ErrBadNetwork;
            }
            Task.Run(() =>
            {
                using (udp)
                {
                    var seen = new HashSet<string>();
                    DateTime end = DateTime.Now.AddSeconds(nTimeout);
                    for (TimeSpan left; (left = end - DateTime.Now) > TimeSpan.Zero;)
                    {
                        udp.Client.ReceiveTimeout = Math.Max(1, (int)left.TotalMilliseconds);
                        var from = new IPEndPoint(IPAddress.Any, 0);
                        byte[] p;
                        try { p = udp.Receive(ref from); } catch (SocketException) { break; }
                        if (p.Length < 334 || !seen.Add(Text(p, 19, 18))) continue;
                        string nonce = Text(p, 85, 20);
                        OnDeviceDetected3?.Invoke("", Text(p, 293, 32), Text(p, 261, 32), Text(p, 37, 16), Text(p, 53, 16), Text(p, 69, 16), Text(p, 19, 18),
                            U16(p, 106), U16(p, 120), p[325].ToString(), true, p[132], p[132] == 1, p[332], "", p[333] == 1, p[105] == 1, nonce,
                            nonce.Length > 0, p[328] != 0, U16(p, 330), false);
                    }
                }
            });
            return ErrSuccess;
        }

        static string Text(byte[] p, int offset, int length)
        {
            return Encoding.ASCII.GetString(p, offset, length).Split('\0')[0];
        }

        static int U16(byte[] p, int offset) { return p[offset] | p[offset + 1] << 8; }

        /// <summary>The kind of device follows the model given with the connection info.</summary>
        public int GetControlType(int hDevice, int nControlID)
        {
            Device d = Dev(hDevice);
            if (d == null) return 0;
            if (d.Model.EndsWith("NVR")) return d.Sunapi ? SunapiNvr : Nvr;
            if (d.Model.EndsWith("DVR")) return Dvr;
            return d.Model.EndsWith("Decoder") ? Video : Networkcam;
        }

        /// <summary>1 when supported: live video on a connected device that sends video; nothing else.</summary>
        public int GetControlCapability(int hDevice, int nControlID, int nCapType)
        {
            Device d = Dev(hDevice);
            return d != null && d.Connected && nCapType == CapTypeLive && GetControlType(hDevice, nControlID) != Video ? 1 : 0;
        }

        public int OpenMedia(int hDevice, int nControlID, int nMediaType, int nReserved1, int nReserved2, ref int hMediaSource)
        {
            Device d = Dev(hDevice);
            if (d == null) return ErrInvalidDeviceHandle;
            if (!d.Connected) return ErrNotConnect;
            var m = new MediaSource { Device = d, ControlID = nControlID, MediaType = nMediaType };
            lock (Media) Media[m.Handle = ++lastMedia] = m;
            m.Timer = new Timer(_ => Frame(m), null, 0, 1000);
            hMediaSource = m.Handle;
            return ErrSuccess;
        }

        /// <summary>
        /// One frame a second: the device's snapshot. The frame-info event reports what arrived in that
        /// second; a device that stops answering is reported as disconnected.
        /// </summary>
        void Frame(MediaSource m)
        {
            if (!Monitor.TryEnter(m)) return;
            try
            {
                byte[] frame = HttpGet(m.Device, "/stw-cgi/video.cgi?msubmenu=snapshot&action=view");
                m.LastFrame = frame;
                if (!m.FrameInfo) return;
                int width = 0, height = 0;
                try { using (var image = System.Drawing.Image.FromStream(new MemoryStream(frame))) { width = image.Width; height = image.Height; } } catch (ArgumentException) { }
                int kbps = frame.Length * 8 / 1000;
                OnVideoFrameInfoReceived?.Invoke(m.Device.Id, m.ControlID, m.MediaType, 1, kbps, width, height, 0, 1, 0, kbps, 0);
            }
            catch (WebException e) when (e.Response == null)
            {
                if (m.Device.Connected)
                {
                    Disconnect(m.Device.Handle);
                    Status(m.Device, ErrNotConnect, 0);
                }
            }
            catch (Exception) { } // a refused request or a failing handler costs this frame only
            finally { Monitor.Exit(m); }
        }

        public int CloseMedia(int hDevice, int hMediaSource)
        {
            MediaSource m;
            lock (Media)
            {
                if (!Media.TryGetValue(hMediaSource, out m)) return ErrInvalidObjid;
                Media.Remove(hMediaSource);
            }
            m.Timer.Dispose();
            return ErrSuccess;
        }

        public int SetVideoFrameInfoReceived(int hDevice, int nControlID, int nMediaType, int bSet)
        {
            Device d = Dev(hDevice);
            lock (Media)
            {
                var open = Media.Values.Where(m => m.Device == d && m.ControlID == nControlID).ToList();
                open.ForEach(m => m.FrameInfo = bSet != 0);
                return open.Count > 0 ? ErrSuccess : ErrMediaNotOpened;
            }
        }

        public int StartAviLocalRecording(int hDevice, int nControlID, string szFileName) { return ErrNotSupportedCommand; }
        public int StopAviLocalRecording(int hDevice, int nControlID) { return ErrNotSupportedCommand; }
        public int IPInstall2(string szVendorName, string szModelName, string szIP, string szSubnetMask, string szGateway, string szMac, int nPort, int nHttpPort, string szPassword, int bSunapi, string szNonce, string szUserID, bool bEncryptedPassword) { return ErrNotSupportedCommand; }
        public int IPInstallDhcp2(string szVendorName, string szModelName, string szMac, int nPort, int nHttpPort, string szPassword, int bSunapi, string szNonce, string szUserID, bool bEncryptedPassword) { return ErrNotSupportedCommand; }
        public int RequestRSAKey(int nReserved1, int nReserved2) { return ErrNotSupportedCommand; }
        public int SetInitPassword(string szMac, string szRsaKey, int nPayloadSize, string szPassword, string szReserved) { return ErrNotSupportedCommand; }
        public int DeviceLogBackup(int nDeviceID, int tFrom, int tTo, int nLogType, int nPacketSize, string szFileName) { return ErrNotSupportedCommand; }
        public int GetVideoInfo(int hDevice, int nProfile, ref int nWidth, ref int nHeight, ref int nFrameRate, ref int nQuality, ref string szConfigName) { return ErrNotSupportedCommand; }
        public int ControlPtz(int hDevice, int nControlID, int nCommand, int nSpeed) { return ErrNotSupportedCommand; }
        public int GetPtzPos(int hDevice, int nControlID) { return ErrNotSupportedCommand; }
        public int SetPtzPos(int hDevice, int nControlID, int nPan, int nTilt, int nZoom) { return ErrNotSupportedCommand; }
        public int GetPresetList(int hDevice, int nControlID) { return ErrNotSupportedCommand; }
        public int ExecuteHPtz(int hDevice, int nControlID, int nType, int nIndex) { return ErrNotSupportedCommand; }
        public int SetPreset(int hDevice, int nControlID, int nIndex, string szName) { return ErrNotSupportedCommand; }
        public int DeletePreset(int hDevice, int nControlID, int nIndex) { return ErrNotSupportedCommand; }
        public int DeletePresetAll(int hDevice, int nControlID) { return ErrNotSupportedCommand; }
    }
}
