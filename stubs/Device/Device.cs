// Stands in for a network camera/recorder: one device's state (identity, stored CGI values, keys)
// and its answers to the UDP installer packets. All values come from the data file or from requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DeviceStandIn
{
    class Device
    {
        // Sections: "[device]" identity, "[modes]" UDP packet modes, "[system.cgi/deviceinfo]" Key=Value lines,
        // "[/path]" or a section starting with '{' / '[' / '<' is served verbatim.
        public Dictionary<string, List<string>> Store = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        public readonly string File; readonly int _n;
        public string Mac, Ip, Mask, Gateway, User, Password, Realm, Nonce;
        public int HttpPort, HttpsPort, DevicePort, NetworkMode;
        public bool Initialized;
        public readonly RSACryptoServiceProvider Rsa = new RSACryptoServiceProvider(2048);

        public Device(string file, int n, string ip)
        {
            File = file; _n = n; Ip = ip;
            Load(false);
            Nonce = NewNonce();
            System.Threading.ThreadPool.QueueUserWorkItem(_ => { lock (Rsa) Rsa.ExportParameters(false); }); // makes the key pair now, not on the first request
        }

        static string NewNonce() { return Guid.NewGuid().ToString("N").Substring(0, 16); }

        public static Dictionary<string, List<string>> Parse(IEnumerable<string> lines)
        {
            var r = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            List<string> cur = null;
            foreach (var l in lines)
            {
                var t = l.TrimEnd('\r');
                if (t.Trim().Length == 0 || t.StartsWith(";") || t.StartsWith("#")) continue;
                if (t.StartsWith("[") && t.EndsWith("]") && !t.Contains("=") && !t.Contains("\"")) { cur = new List<string>(); r[t.Substring(1, t.Length - 2)] = cur; }
                else if (cur != null) cur.Add(t);
            }
            return r;
        }

        // (Re)reads the data file; keepNetwork leaves the network sections and addresses as they are.
        public void Load(bool keepNetwork)
        {
            var fresh = Parse(System.IO.File.ReadAllLines(File));
            foreach (var s in fresh)
                if (!(keepNetwork && s.Key.StartsWith("network.cgi", StringComparison.OrdinalIgnoreCase))) Store[s.Key] = s.Value;
            var mac = Get("device", "MAC").Split(':').Select(x => Convert.ToByte(x, 16)).ToArray();
            mac[5] += (byte)_n;
            Mac = string.Join(":", mac.Select(b => b.ToString("X2")));
            Set("system.cgi/deviceinfo", "ConnectedMACAddress", Mac);
            if (_n > 0) Set("system.cgi/deviceinfo", "SerialNumber", Get("system.cgi/deviceinfo", "SerialNumber") + "-" + _n);
            if (keepNetwork) return;
            Mask = Get("device", "SubnetMask"); Gateway = Get("device", "Gateway");
            HttpPort = int.Parse(Get("device", "HttpPort")) + _n;
            HttpsPort = int.Parse(Get("device", "HttpsPort")) + _n;
            DevicePort = int.Parse(Get("device", "DevicePort")) + _n;
            User = Get("device", "User"); Password = Get("device", "Password"); Realm = Get("device", "Realm");
            Initialized = Get("device", "Initialized") != "False";
            Set("network.cgi/interface", "MACAddress", Mac);
            Network(false);
        }

        // Keeps the addresses and ports and the network sections alike (fromStore: after an HTTP set) and serves HTTP
        // where the device now is: a new port, or a new address in 127/8 (another loopback address).
        public void Network(bool fromStore)
        {
            string[,] map = { { "network.cgi/interface", "IPv4Address" }, { "network.cgi/interface", "IPv4SubnetMask" }, { "network.cgi/interface", "IPv4Gateway" }, { "network.cgi/portconf", "HTTPPort" }, { "network.cgi/portconf", "HTTPSPort" }, { "network.cgi/portconf", "RTSPPort" } };
            string[] mine = { Ip, Mask, Gateway, HttpPort.ToString(), HttpsPort.ToString(), DevicePort.ToString() };
            for (int i = 0; i < mine.Length; i++)
                if (!fromStore) Set(map[i, 0], map[i, 1], mine[i]);
                else if (Get(map[i, 0], map[i, 1]) != "") mine[i] = Get(map[i, 0], map[i, 1]);
            Ip = mine[0]; Mask = mine[1]; Gateway = mine[2]; HttpPort = int.Parse(mine[3]); HttpsPort = int.Parse(mine[4]); DevicePort = int.Parse(mine[5]);
            Set("network.cgi/rtsp", "Port", mine[5]); // one RTSP port, under both keys
            if (!Program.Started) return;
            HttpServer.Start(this, System.Net.IPAddress.Loopback);
            if (Ip.StartsWith("127.") && Ip != "127.0.0.1") HttpServer.Start(this, System.Net.IPAddress.Parse(Ip));
        }

        // the device's own logs (system.cgi systemlog / accesslog / eventlog views): "[time] [type] text" lines, the last 500
        public void Event(string log, string type, string text)
        {
            List<string> l;
            if (!Store.TryGetValue("system.cgi/" + log, out l)) Store["system.cgi/" + log] = l = new List<string>();
            l.Add("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] [" + type + "] " + text);
            if (l.Count > 500) l.RemoveAt(0);
        }

        public static bool IsRaw(string name, List<string> lines)
        {
            return name.StartsWith("/") || (lines.Count > 0 && "{[<".IndexOf(lines[0].TrimStart().FirstOrDefault()) >= 0);
        }

        public string Get(string sec, string key)
        {
            List<string> l;
            if (!Store.TryGetValue(sec, out l)) return "";
            var line = l.FirstOrDefault(x => x.StartsWith(key + "=", StringComparison.Ordinal));
            return line == null ? "" : line.Substring(key.Length + 1);
        }

        public void Set(string sec, string key, string value)
        {
            List<string> l;
            if (!Store.TryGetValue(sec, out l)) Store[sec] = l = new List<string>();
            int i = l.FindIndex(x => x.StartsWith(key + "=", StringComparison.Ordinal));
            if (i >= 0) l[i] = key + "=" + value; else l.Add(key + "=" + value);
        }

        public string Save()
        {
            var sb = new StringBuilder();
            foreach (var s in Store) { sb.Append("[" + s.Key + "]\r\n"); foreach (var l in s.Value) sb.Append(l + "\r\n"); }
            return sb.ToString();
        }

        // ---- keys: the public key in PEM (SubjectPublicKeyInfo); passwords come back RSA-encrypted in base64
        public string PublicKeyPem()
        {
            RSAParameters p;
            lock (Rsa) p = Rsa.ExportParameters(false);
            byte[] rsaKey = Der(0x30, Der(0x02, Unsigned(p.Modulus)), Der(0x02, Unsigned(p.Exponent)));
            byte[] algo = Der(0x30, Der(0x06, new byte[] { 0x2a, 0x86, 0x48, 0x86, 0xf7, 0x0d, 0x01, 0x01, 0x01 }), new byte[] { 0x05, 0x00 });
            byte[] spki = Der(0x30, algo, Der(0x03, new byte[] { 0 }.Concat(rsaKey).ToArray()));
            string b64 = Convert.ToBase64String(spki);
            var sb = new StringBuilder("-----BEGIN PUBLIC KEY-----\n");
            for (int i = 0; i < b64.Length; i += 64) sb.Append(b64.Substring(i, Math.Min(64, b64.Length - i)) + "\n");
            return sb.Append("-----END PUBLIC KEY-----").ToString();
        }
        static byte[] Unsigned(byte[] b) { return b[0] >= 0x80 ? new byte[] { 0 }.Concat(b).ToArray() : b; }
        static byte[] Der(byte tag, params byte[][] parts)
        {
            byte[] body = parts.SelectMany(x => x).ToArray();
            var len = body.Length < 128 ? new[] { (byte)body.Length } : body.Length < 256 ? new byte[] { 0x81, (byte)body.Length } : new byte[] { 0x82, (byte)(body.Length >> 8), (byte)body.Length };
            return new[] { tag }.Concat(len).Concat(body).ToArray();
        }

        public string Decrypt(byte[] data)
        {
            string text = Encoding.UTF8.GetString(data).Trim('\0', ' ', '\r', '\n');
            byte[] cipher;
            try { cipher = Convert.FromBase64String(text); } catch { cipher = data; }
            foreach (bool oaep in new[] { false, true })
                try { return Encoding.UTF8.GetString(Rsa.Decrypt(cipher, oaep)); } catch { }
            return null;
        }

        // ---- UDP packets (layouts: IPinstallerObject, RSAKeyObject and the IP-setting/initial-password packets)
        int Mode(string name) { return int.Parse(Get("modes", name)); }
        static string Str(byte[] p, int off, int len) { int e = off; while (e < off + len && e < p.Length && p[e] != 0) e++; return Encoding.ASCII.GetString(p, off, Math.Max(0, e - off)); }
        static void Put(byte[] p, int off, int len, string s) { var b = Encoding.ASCII.GetBytes(s ?? ""); Array.Copy(b, 0, p, off, Math.Min(b.Length, len - 1)); }
        static void Put16(byte[] p, int off, int v) { p[off] = (byte)v; p[off + 1] = (byte)(v >> 8); }

        public byte[] Info(int mode, byte[] req)
        {
            var p = new byte[334];
            p[0] = (byte)mode;
            Array.Copy(req, 1, p, 1, Math.Min(18, req.Length - 1));
            Put(p, 19, 18, Mac); Put(p, 37, 16, Ip); Put(p, 53, 16, Mask); Put(p, 69, 16, Gateway);
            int version = int.Parse(Get("device", "Version"));
            if ((version & 8) == 8) Put(p, 85, 20, Nonce);
            p[105] = byte.Parse(Get("device", "OnlySunapi"));
            Put16(p, 106, DevicePort);
            Put(p, 109, 10, Get("device", "Name"));
            Put16(p, 120, HttpPort); Put16(p, 122, DevicePort);
            p[132] = (byte)NetworkMode;
            Put(p, 261, 32, Get("device", "Alias")); Put(p, 293, 32, Get("system.cgi/deviceinfo", "Model"));
            p[325] = byte.Parse(Get("device", "ModelType"));
            Put16(p, 326, version);
            Put16(p, 330, HttpsPort);
            p[332] = byte.Parse(Get("device", "SupportedProtocol"));
            p[333] = (byte)(Initialized ? 0 : 1);
            return p;
        }

        public byte[] Udp(byte[] p)
        {
            int m = p[0];
            if (m == Mode("Search")) return Info(Mode("SearchAck"), p);
            if (m == Mode("Nonce")) return Info(Mode("NonceAck"), p);
            if (m == Mode("RsaKey"))
            {
                var r = new byte[610];
                r[0] = (byte)Mode("RsaKeyAck");
                Array.Copy(p, 1, r, 1, Math.Min(18, p.Length - 1));
                Put(r, 19, 18, Mac); Put(r, 37, 16, Ip); Put(r, 53, 16, Mask); Put(r, 69, 16, Gateway);
                r[85] = byte.Parse(Get("device", "MaxPasswordLength"));
                string pem = PublicKeyPem();
                Put16(r, 96, pem.Length); Put(r, 98, 512, pem);
                return r;
            }
            if (p.Length < 37 || !Str(p, 19, 18).Equals(Mac, StringComparison.OrdinalIgnoreCase)) return null;
            if (m == Mode("SetIP") && p.Length >= 334)
            {
                bool encrypted = (p[326] & 8) == 8;
                string user = encrypted ? Str(p, 261, 32) : User;
                byte[] expect = encrypted
                    ? Encoding.UTF8.GetBytes(string.Concat(SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes(User + ":" + Password + ":" + Nonce)).Select(b => b.ToString("x2")))).Take(20).ToArray()
                    : Encoding.UTF8.GetBytes(Password).Take(20).ToArray();
                byte[] got = p.Skip(85).Take(20).ToArray();
                bool ok = user == User && got.Take(expect.Length).SequenceEqual(expect) && got.Skip(expect.Length).All(b => b == 0);
                Program.Log("SetIP {0}: user {1} {2}", Mac, user, ok ? "accepted" : "refused");
                Event("systemlog", "Network", "IP setting from the installer " + (ok ? "applied" : "refused") + " (user " + user + ")");
                if (!ok) return Info(Mode("SetIPNack"), p);
                NetworkMode = p[132];
                Set("network.cgi/interface", "IPv4Type", NetworkMode == 1 ? "DHCP" : "Manual");
                // With NetworkMode 1 (DHCP), this stub keeps the address, mask and gateway it
                // already had and requests no lease. A device that really switches to DHCP gets
                // its address from a DHCP server.
                if (NetworkMode == 0) { Ip = Str(p, 37, 16); Mask = Str(p, 53, 16); Gateway = Str(p, 69, 16); }
                int http = p[106] | p[107] << 8, rtsp = p[122] | p[123] << 8, https = p[330] | p[331] << 8;
                if (http != 0) HttpPort = http;
                if (rtsp != 0) DevicePort = rtsp;
                if (https != 0) HttpsPort = https;
                Network(false);
                Nonce = NewNonce();
                return Info(Mode(NetworkMode == 1 ? "SetIPAckDhcp" : "SetIPAckStatic"), p);
            }
            if (m == Mode("InitPW"))
            {
                int off = 19 + Mac.Length + 12;
                int len = p[off] | p[off + 1] << 8;
                string pw = Decrypt(p.Skip(off + 2).Take(len).ToArray());
                Program.Log("InitPW {0}: {1}", Mac, pw == null ? "undecryptable" : "password set");
                if (pw == null || Initialized) return Info(Mode("InitPWNack"), p);
                Password = pw; Initialized = true;
                return Info(Mode("InitPWAck"), p);
            }
            return null;
        }
    }
}
