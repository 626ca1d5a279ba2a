// Stands in for a network camera/recorder's web server: Digest-authenticated CGI (/stw-cgi, /cgi-bin,
// /opensdk), the password-init CGI, uploads, config backup/restore, snapshots and a firmware list (/FW/).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DeviceStandIn
{
    static partial class HttpServer
    {
        static readonly HashSet<string> Bound = new HashSet<string>();
        static readonly string[] IndexKeys = { "Channel", "Profile", "Index", "Preset" };
        static readonly object Drawing = new object(); // libgdiplus draws text for one device at a time

        public static void Start(Device d, IPAddress ip)
        {
            StartHttps(d, ip);
            Listen(ip, "http", () => d.HttpPort, c => Serve(d, c));
        }

        // Accepts on the port the device has now, each connection on a thread of its own; the loopback listener ends
        // once the device has moved to another port, and frees that port: the device may come back to it later.
        static void Listen(IPAddress ip, string scheme, Func<int> port, Action<TcpClient> serve)
        {
            int at = port();
            string key = scheme + " " + ip + ":" + at;
            lock (Bound) if (!Bound.Add(key)) return;
            var l = new TcpListener(ip, at);
            l.Start();
            new Thread(() =>
            {
                while (port() == at || !ip.Equals(IPAddress.Loopback))
                {
                    var c = l.AcceptTcpClient();
                    new Thread(() => serve(c)) { IsBackground = true }.Start();
                }
                l.Stop();
                lock (Bound) Bound.Remove(key);
            }) { IsBackground = true }.Start();
        }

        static string ReadLine(Stream s)
        {
            var b = new List<byte>();
            int c;
            while ((c = s.ReadByte()) >= 0 && c != '\n') if (c != '\r') b.Add((byte)c);
            return c < 0 && b.Count == 0 ? null : Encoding.ASCII.GetString(b.ToArray());
        }

        static byte[] ReadN(Stream s, int n)
        {
            var b = new byte[n]; int r = 0, k;
            while (r < n && (k = s.Read(b, r, n - r)) > 0) r += k;
            return b;
        }

        static void Serve(Device d, TcpClient c, Stream tls = null)
        {
            using (c)
            using (var s = tls ?? c.GetStream())
            {
                try
                {
                    string line = ReadLine(s);
                    if (string.IsNullOrEmpty(line)) return;
                    var parts = line.Split(' ');
                    var h = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (string l; !string.IsNullOrEmpty(l = ReadLine(s));) { int i = l.IndexOf(':'); if (i > 0) h[l.Substring(0, i).Trim()] = l.Substring(i + 1).Trim(); }
                    string method = parts[0], uri = parts[1];
                    bool free = uri.StartsWith("/FW/") || uri.StartsWith("/init-cgi/");
                    string who = null;
                    if (!free && (who = Check(d, method, uri, h)) == null)
                    {
                        Program.Log("HTTP {0} {1} {2} -> 401", d.Mac, method, uri);
                        if (h.ContainsKey("Authorization")) lock (d) d.Event("accesslog", "Login", "Failed from " + c.Client.RemoteEndPoint);
                        var nonce = MakeNonce();
                        var auth = d.Get("device", "Algorithm").Split(',').Select(a => "WWW-Authenticate: Digest realm=\"" + d.Realm + "\", nonce=\"" + nonce + "\", qop=\"auth\", algorithm=\"" + a.Trim() + "\"\r\n");
                        string cl; // a body the caller sends anyway is read first (for at most a second), as it is still writing it
                        if (h.TryGetValue("Content-Length", out cl)) try { c.ReceiveTimeout = 1000; ReadN(s, int.Parse(cl)); } catch (IOException) { }
                        Reply(s, 401, "Unauthorized", "text/plain", new byte[0], true, string.Concat(auth)); // no body: the caller never closes this answer
                        return;
                    }
                    byte[] body = new byte[0];
                    string v;
                    if (h.TryGetValue("Expect", out v) && v.Contains("100")) { var cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"); s.Write(cont, 0, cont.Length); }
                    if (h.TryGetValue("Content-Length", out v)) body = ReadN(s, int.Parse(v));
                    else if (h.TryGetValue("Transfer-Encoding", out v) && v.Contains("chunked"))
                    {
                        var ms = new MemoryStream();
                        for (int n; (n = Convert.ToInt32(ReadLine(s).Split(';')[0].Trim(), 16)) > 0; ReadLine(s)) ms.Write(ReadN(s, n), 0, n);
                        ReadLine(s);
                        body = ms.ToArray();
                    }
                    string type = "text/plain";
                    byte[] answer;
                    int code = 200;
                    lock (d)
                    {
                        answer = Handle(d, method, uri, body, h, ref type, ref code);
                        if (uri.Contains("msubmenu=deviceinfo&action=view")) d.Event("accesslog", "Login", who + " from " + c.Client.RemoteEndPoint);
                        else if (answer.Length == 2 && answer[0] == 'O' && answer[1] == 'K') d.Event("systemlog", "Setting", method + " " + uri.Split('?')[0] + " " + Regex.Match(uri, "msubmenu=[^&]*&action=[^&]*").Value + " by " + (who ?? "(no login)"));
                    }
                    Program.Log("HTTP {0} {1} {2} ({3} bytes in) -> {4}, {5} bytes", d.Mac, method, uri, body.Length, code, answer.Length);
                    Reply(s, code, code == 200 ? "OK" : "Not Found", type, answer, method == "HEAD", "");
                }
                catch (Exception e) { Program.Log("HTTP {0} error: {1}", d.Mac, e.Message); }
                try
                {
                    // close gently: what the caller still sends is read away, so the answer is not lost to a reset
                    c.Client.Shutdown(SocketShutdown.Send);
                    c.ReceiveTimeout = 2000;
                    var rest = new byte[8192];
                    while (s.Read(rest, 0, rest.Length) > 0) { }
                }
                catch (Exception) { }
            }
        }

        static void Reply(Stream s, int code, string text, string type, byte[] body, bool head, string extra)
        {
            var hd = Encoding.ASCII.GetBytes("HTTP/1.1 " + code + " " + text + "\r\n" + extra + "Content-Type: " + type + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            s.Write(hd, 0, hd.Length);
            if (!head) s.Write(body, 0, body.Length);
        }

        // ---- Digest: the nonce carries its own time and a keyed hash, so every stand-in process accepts it for 10 minutes
        const string Secret = "stand-in nonce key", FirmwareMark = "STAND-IN FIRMWARE ";
        static string MakeNonce(long t = 0)
        {
            if (t == 0) t = DateTime.UtcNow.Ticks;
            return t.ToString("x") + Hash("MD5", t + Secret).Substring(0, 16);
        }

        static string Hash(string algorithm, string text)
        {
            HashAlgorithm a = algorithm.ToUpper().Contains("SHA") ? (HashAlgorithm)SHA256.Create() : MD5.Create();
            return string.Concat(a.ComputeHash(Encoding.ASCII.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        static string Check(Device d, string method, string target, Dictionary<string, string> h)
        {
            string v;
            if (!d.Initialized || !h.TryGetValue("Authorization", out v) || !v.StartsWith("Digest ")) return null;
            var f = Regex.Matches(v.Substring(7), "(\\w+)=(?:\"([^\"]*)\"|([^,\\s]*))").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value.ToLower(), m => m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value);
            string Fv(string k) { string r; return f.TryGetValue(k, out r) ? r : ""; }
            string nonce = Fv("nonce"), alg = Fv("algorithm") == "" ? "MD5" : Fv("algorithm");
            long t;
            if (nonce.Length <= 16 || !long.TryParse(nonce.Substring(0, nonce.Length - 16), System.Globalization.NumberStyles.HexNumber, null, out t)
                || MakeNonce(t) != nonce || DateTime.UtcNow.Ticks - t > TimeSpan.TicksPerMinute * 10) return null;
            if (Fv("username") != d.User || Fv("realm") != d.Realm || !Uri.UnescapeDataString(Fv("uri")).EndsWith(Uri.UnescapeDataString(target))) return null;
            // This stub always computes ha1 as H(user:realm:password). RFC 7616 gives -sess
            // algorithms such as MD5-sess an HA1 that also takes the nonce and cnonce, and for qop
            // auth-int puts a hash of the body into HA2; neither is done here. Any algorithm name
            // containing SHA is hashed with SHA-256, so SHA-512-256 is not computed as that RFC
            // defines it.
            string ha1 = Hash(alg, d.User + ":" + d.Realm + ":" + d.Password), ha2 = Hash(alg, method + ":" + Fv("uri"));
            string expect = Fv("qop") == "" ? Hash(alg, ha1 + ":" + nonce + ":" + ha2)
                : Hash(alg, ha1 + ":" + nonce + ":" + Fv("nc") + ":" + Fv("cnonce") + ":" + Fv("qop") + ":" + ha2);
            return expect.Equals(Fv("response"), StringComparison.OrdinalIgnoreCase) ? d.User : null;
        }

        // ---- requests
        static byte[] Text(string s) { return Encoding.UTF8.GetBytes(s); }

        // A view asked for as JSON (Accept: application/json; AlvaLix does): the "Channel.N.<Kind>.M.Key=Value"
        // lines become {"<Top>":[{"Channel":N,"<Kind>s":[{"<Kind>":M,"Key":Value}]}]}, "Channel.N.Key=Value"
        // a property of channel N; <Top> is "VideoProfiles" for videoprofile, else the submenu capitalised.
        static string Ids(JObject o) { return string.Join(",", o.Properties().Where(p => Regex.IsMatch(p.Name, "^(channel|index|profile|modelid|id|name)$", RegexOptions.IgnoreCase)).Select(p => p.Name.ToLower() + "=" + p.Value)); }
        // merges from into into and returns the result (a new token where into is replaced)
        static JToken Merge(JToken into, JToken from)
        {
            if (into is JObject o && from is JObject f)
                foreach (var p in f.Properties())
                {
                    var cur = o.Property(p.Name, StringComparison.OrdinalIgnoreCase);
                    var merged = cur != null ? Merge(cur.Value, p.Value) : p.Value.DeepClone();
                    if (cur == null) o[p.Name] = merged; else if (!ReferenceEquals(merged, cur.Value)) cur.Value = merged;
                }
            else if (into is JArray a && from is JArray fa && fa.All(x => x is JObject && Ids((JObject)x) != ""))
                foreach (JObject item in fa)
                {
                    var match = a.OfType<JObject>().FirstOrDefault(x => Ids(x) == Ids(item));
                    if (match != null) Merge(match, item); else a.Add(item.DeepClone());
                }
            else return from.DeepClone();
            return into;
        }

        static string JsonView(string sub, List<string> sec, string channel)
        {
            string Val(string v) => Regex.IsMatch(v, "^-?\\d+$") ? v : v == "True" || v == "False" ? v.ToLower() : "\"" + v.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
            var lines = sec.Select(l => Regex.Match(l, "^Channel\\.(\\d+)\\.(?:(\\w+)\\.(\\d+)\\.)?([^=]+)=(.*)$")).Where(m => m.Success && (channel == null || m.Groups[1].Value == channel)).ToList();
            var channels = lines.GroupBy(m => m.Groups[1].Value).Select(c =>
                "{\"Channel\":" + c.Key + string.Concat(c.Where(m => m.Groups[2].Value == "").Select(m => ",\"" + m.Groups[4].Value + "\":" + Val(m.Groups[5].Value)))
                + string.Concat(c.Where(m => m.Groups[2].Value != "").GroupBy(m => m.Groups[2].Value).Select(k => ",\"" + k.Key + "s\":[" + string.Join(",", k.GroupBy(m => m.Groups[3].Value).Select(i =>
                    "{\"" + k.Key + "\":" + i.Key + string.Concat(i.Select(m => ",\"" + m.Groups[4].Value + "\":" + Val(m.Groups[5].Value))) + "}")) + "]")) + "}");
            string top = sub == "videoprofile" ? "VideoProfiles" : char.ToUpper(sub[0]) + sub.Substring(1);
            return "{\"" + top + "\":[" + string.Join(",", channels) + "]}";
        }

        static byte[] Handle(Device d, string method, string uri, byte[] body, Dictionary<string, string> h, ref string type, ref int code)
        {
            int qi = uri.IndexOf('?');
            string path = Uri.UnescapeDataString(qi < 0 ? uri : uri.Substring(0, qi));
            var q = new List<KeyValuePair<string, string>>();
            if (qi >= 0)
                foreach (var p in uri.Substring(qi + 1).Replace("&amp;", "&").Split('&').Where(x => x != ""))
                {
                    int e = p.IndexOf('=');
                    q.Add(new KeyValuePair<string, string>(Uri.UnescapeDataString(e < 0 ? p : p.Substring(0, e)), Uri.UnescapeDataString(e < 0 ? "" : p.Substring(e + 1))));
                }
            string Q(string k) { return q.Where(x => x.Key.Equals(k, StringComparison.OrdinalIgnoreCase)).Select(x => x.Value).FirstOrDefault(); }
            string sub = Q("msubmenu"), action = Q("action") ?? "", name;
            if (path.StartsWith("/FW/"))
            {
                if (d.Store.ContainsKey(path)) return Text(string.Join("\r\n", d.Store[path]));
                var file = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(d.File)), "fw", Path.GetFileName(path.Replace('\\', '/')));
                if (File.Exists(file)) { type = "application/octet-stream"; return File.ReadAllBytes(file); }
                // a file the list names but the fw folder lacks: a zip holding a firmware image marked with its model and version
                var entry = d.Store.ContainsKey("/FW/Update_FW_Info.txt") ? d.Store["/FW/Update_FW_Info.txt"].Select(l => l.Split(',')).FirstOrDefault(f => f.Length >= 7 && f[4] == Path.GetFileName(file)) : null;
                if (entry != null)
                {
                    var ms = new MemoryStream();
                    using (var zip = new System.IO.Compression.ZipArchive(ms, System.IO.Compression.ZipArchiveMode.Create, true))
                    using (var w = new StreamWriter(zip.CreateEntry(Path.GetFileNameWithoutExtension(entry[4]) + "." + entry[2]).Open()))
                        w.Write(FirmwareMark + entry[0] + " " + entry[5] + "\n" + new string('.', 4096));
                    type = "application/zip"; return ms.ToArray();
                }
                code = 404; return Text("Not Found");
            }
            if (sub == null) name = path;
            else name = (path.StartsWith("/stw-cgi/") ? path.Substring(9) : path.TrimStart('/')) + "/" + sub;

            // password init: no authentication
            if (path == "/init-cgi/pw_init.cgi")
            {
                if (sub == "statuscheck") return Text("Initialized=" + (d.Initialized ? "True" : "False") + "\r\nPublicKey=" + d.PublicKeyPem() + "\r\n");
                if (d.Initialized) return Text("NG\r\nError Code: Already initialized\r\n");
                string pw = Q("IsPasswordEncrypted") == "True" ? d.Decrypt(body) : Q("Password");
                if (pw == null) return Text("NG\r\n");
                d.Password = pw; d.Initialized = true;
                return Text("OK");
            }
            byte[] certificateAnswer = CertificateCgi(d, name, action, Q, body);
            if (certificateAnswer != null) return certificateAnswer;
            switch (name)
            {
                case "system.cgi/configbackup" when d.Store.ContainsKey(RecorderXml):
                    type = "application/octet-stream";
                    return RecorderBackup(d);
                case "system.cgi/configrestore" when d.Store.ContainsKey(RecorderXml):
                    return RecorderRestore(d, body);
                case "bypass.cgi/bypass":
                    return Bypass(d, method, uri, body, h, ref type, ref code);
                case "system.cgi/configbackup":
                    type = "application/octet-stream";
                    return Text(d.Save());
                case "system.cgi/configrestore":
                    {
                        string txt = Encoding.UTF8.GetString(body);
                        try { txt = Encoding.UTF8.GetString(Convert.FromBase64String(txt.Trim())); } catch { }
                        var restored = Device.Parse(txt.Split('\n'));
                        if (restored.Count == 0) return Text("NG\r\n");
                        foreach (var s in restored)
                            if (!s.Key.Equals("device", StringComparison.OrdinalIgnoreCase) && !(Q("ExcludeSettings") == "Network" && s.Key.StartsWith("network.cgi", StringComparison.OrdinalIgnoreCase)))
                                d.Store[s.Key] = s.Value;
                        d.Set("system.cgi/deviceinfo", "ConnectedMACAddress", d.Mac);
                        d.Network(true);
                        return Text("OK");
                    }
                case "system.cgi/factoryreset":
                    d.Load(Q("ExcludeSettings") == "Network");
                    return Text("OK");
                case "security.cgi/rsa":
                    return Text("PublicKey=" + d.PublicKeyPem() + "\r\n");
                case "video.cgi/snapshot":
                    lock (Drawing)
                    using (var bmp = new Bitmap(640, 360))
                    using (var g = Graphics.FromImage(bmp))
                    using (var ms = new MemoryStream())
                    {
                        g.Clear(Color.DimGray);
                        // The snapshot in this stub is a drawn 640x360 grey frame showing model,
                        // MAC, channel and time. A camera answers with a picture from its sensor.
                        g.DrawString(d.Get("system.cgi/deviceinfo", "Model") + " " + d.Mac + " ch " + (Q("Channel") ?? "0") + "\n" + DateTime.Now, SystemFonts.DefaultFont, Brushes.White, 10, 10);
                        bmp.Save(ms, ImageFormat.Jpeg);
                        type = "image/jpeg";
                        return ms.ToArray();
                    }
                case "opensdk.cgi/apps" when action == "install" || action == "remove" || action == "control":
                    {
                        // apps are "<AppID>.<Key>=<Value>" lines: an upload answers with its install type, the install
                        // that follows adds the app (running), remove drops it, control starts or stops it
                        string app = Q("AppID") ?? "";
                        List<string> apps;
                        if (!d.Store.TryGetValue(name, out apps)) d.Store[name] = apps = new List<string>();
                        bool known = apps.Any(l => l.StartsWith(app + "."));
                        if (method == "POST") return Text("InstallType=" + (known ? "Upgrade" : "New") + "\r\nApplicationSessionId=" + app + "\r\n");
                        if (action != "install" && !known) return Text("NG\r\nError Code: 600\r\n");
                        apps.RemoveAll(l => l.StartsWith(app + (action == "control" ? ".Status=" : ".")));
                        if (action == "control") apps.Add(app + ".Status=" + (Q("Mode") == "Start" ? "Running" : "Stopped"));
                        if (action == "install") apps.AddRange(new[] { app + ".Status=Running", app + ".AppName=" + app, app + ".Priority=1", app + ".AutoStart=True" });
                        return Text("OK");
                    }
                case "/cgi-bin/stw.cgi" when method == "POST":
                    {
                        // an open platform app's own requests (<Get|SetSDK_APP_DATA><AppName/><Data><Request><Command/>...): the app
                        // keeps its data in "[/cgi-bin/stw.cgi/<AppName>]"; a Get command answers the element it names
                        // (GetDeviceConfig: DeviceConfig), the elements a Set command sends replace those of their names
                        type = "text/xml";
                        var req = System.Xml.Linq.XElement.Parse(Encoding.UTF8.GetString(body));
                        string app = (string)req.Element("AppName"), key = path + "/" + app;
                        var r = req.Element("Data").Element("Request");
                        List<string> apps, data;
                        if (!d.Store.TryGetValue("opensdk.cgi/apps", out apps) || !apps.Contains(app + ".Status=Running") || !d.Store.TryGetValue(key, out data)) return Text("<Error>-1</Error>");
                        var doc = System.Xml.Linq.XElement.Parse(string.Join("\n", data));
                        if (req.Name.LocalName.StartsWith("Set"))
                        {
                            foreach (var e in r.Elements().Where(x => x.Name != "Command" && x.Name != "Tid")) { doc.Element(e.Name)?.Remove(); doc.Add(e); }
                            d.Store[key] = doc.ToString().Replace("\r", "").Split('\n').ToList();
                            return Text("<Response_SetSDK_APP_DATA><Data>Success</Data></Response_SetSDK_APP_DATA>");
                        }
                        string cmd = (string)r.Element("Command") ?? "";
                        return Text("<Response_GetSDK_APP_DATA><Data><Response>" + r.Element("Command") + r.Element("Tid") + doc.Element(cmd.StartsWith("Get") ? cmd.Substring(3) : cmd) + "</Response></Data></Response_GetSDK_APP_DATA>");
                    }
                case "system.cgi/firmwareupdate" when method == "POST":
                    {
                        // multipart body: the part's headers end at the first blank line, the file ends before the closing boundary
                        string boundary = (h.ContainsKey("Content-Type") ? h["Content-Type"] : "").Split(new[] { "boundary=" }, StringSplitOptions.None).Last();
                        string latin = Encoding.GetEncoding(28591).GetString(body);
                        int start = latin.IndexOf("\r\n\r\n") + 4, end = latin.LastIndexOf("\r\n--" + boundary);
                        if (start < 4 || end < start) return Text("NG\r\n");
                        string fname = Path.GetFileName(Regex.Match(latin, "filename=\"([^\"]*)\"").Groups[1].Value.Replace('\\', '/'));
                        var dir = Path.Combine(Path.GetTempPath(), "DeviceStandIn", d.Mac.Replace(":", ""));
                        Directory.CreateDirectory(dir);
                        File.WriteAllBytes(Path.Combine(dir, fname == "" ? "firmware.bin" : fname), body.Skip(start).Take(end - start).ToArray());
                        d.Set(name, "FileName", fname); d.Set(name, "FileSize", (end - start).ToString());
                        var mark = Regex.Match(latin.Substring(start, Math.Min(200, end - start)), "^" + FirmwareMark + "(\\S+) (\\S+)");
                        if (!mark.Success || mark.Groups[1].Value != d.Get("system.cgi/deviceinfo", "Model")) return Text("Status=Fail\r\n"); // not an image of this model
                        d.Set("system.cgi/deviceinfo", "FirmwareVersion", mark.Groups[2].Value);
                        return Text("Status=DownloadOK\r\nFirmwareModule=None\r\nProgress=100%\r\nStatus=End\r\n"); // the upgrade's progress, as the device reports it
                    }
            }

            List<string> sec;
            if (!d.Store.TryGetValue(name, out sec)) d.Store[name] = sec = new List<string>();
            if (action == "view" && new[] { "system.cgi/systemlog", "system.cgi/accesslog", "system.cgi/eventlog" }.Contains(name)) // the log lines of the days FromDate..ToDate
                sec = sec.Where(l => l.Length > 11 && string.CompareOrdinal(l.Substring(1, 10), Q("FromDate") ?? "") >= 0 && string.CompareOrdinal(l.Substring(1, 10), Q("ToDate") ?? "~") <= 0).ToList();
            bool raw = Device.IsRaw(name, sec) || (sub == null && body.Length > 0 && "{[<".IndexOf((char)body[0]) >= 0);
            if (raw)
            {
                string docText = string.Join("\n", sec), bodyText = Encoding.UTF8.GetString(body);
                bool change = method == "DELETE" || (method != "GET" && method != "HEAD" && body.Length > 0) || (sub != null && !action.StartsWith("view"));
                if (change && (docText.TrimStart().StartsWith("{") || docText.TrimStart().StartsWith("[") || (docText.Trim() == "" && bodyText.TrimStart().StartsWith("{"))))
                {
                    // JSON: a body is merged in (array items by their channel/index/id), DELETE drops the items the query names,
                    // query values are written into the objects of the query's channel
                    JToken doc = docText.Trim() == "" ? new JObject() : JToken.Parse(docText);
                    var named = q.Where(x => x.Key != "msubmenu" && x.Key != "action").ToList();
                    if (method == "DELETE")
                        foreach (var o in doc.SelectTokens("$..*").OfType<JObject>().Where(o => o.Parent is JArray && named.All(kv => (string)o.GetValue(kv.Key, StringComparison.OrdinalIgnoreCase) == kv.Value)).ToList()) o.Remove();
                    else if (body.Length > 0) doc = Merge(doc, JToken.Parse(bodyText));
                    else
                        foreach (var o in new[] { doc }.Concat(doc.SelectTokens("$..*")).OfType<JObject>().Where(o => Q("Channel") == null || (string)o.GetValue("Channel", StringComparison.OrdinalIgnoreCase) == Q("Channel")).ToList())
                            foreach (var kv in named.Where(x => !IndexKeys.Contains(x.Key)))
                            {
                                var prop = o.Property(kv.Key, StringComparison.OrdinalIgnoreCase);
                                if (prop != null) prop.Value = prop.Value.Type == JTokenType.Integer && long.TryParse(kv.Value, out long n) ? new JValue(n) : prop.Value.Type == JTokenType.Boolean ? new JValue(kv.Value.ToLower() == "true") : new JValue(kv.Value);
                                var item = Regex.Match(kv.Key, "^(\\w+)\\.(\\d+)\\.(\\w+)$");
                                if (prop == null && item.Success && o.GetValue(item.Groups[1].Value + "s", StringComparison.OrdinalIgnoreCase) is JArray list)
                                {
                                    // "ROI.1.SensitivityLevel": that key of the item of "ROIs" whose "ROI" is 1 (added when missing)
                                    var it = list.OfType<JObject>().FirstOrDefault(x => (string)x[item.Groups[1].Value] == item.Groups[2].Value);
                                    if (it == null) list.Add(it = new JObject { [item.Groups[1].Value] = int.Parse(item.Groups[2].Value) });
                                    it[item.Groups[3].Value] = long.TryParse(kv.Value, out long v) ? new JValue(v) : new JValue(kv.Value);
                                }
                            }
                    d.Store[name] = doc.ToString(Formatting.Indented).Replace("\r", "").Split('\n').ToList();
                    return Text("OK");
                }
                if (change && body.Length > 0)
                {
                    d.Store[name] = bodyText.Replace("\r", "").Split('\n').ToList();
                    return Text("OK");
                }
                if (sec.Count == 0 && path.StartsWith("/stw-cgi/attributes.cgi"))
                {
                    // a sub-path: the element of that name in the whole document ("attributes" names the root);
                    // attributes the data file does not give: an XML document that lists none
                    type = "text/xml";
                    var part = path.Substring(23).Trim('/').Split('/');
                    List<string> all;
                    var found = new List<System.Xml.Linq.XElement>();
                    foreach (var cmp in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase }) // the name as spelt first
                        if (found.Count == 0 && d.Store.TryGetValue("/stw-cgi/attributes.cgi", out all) && all.Count > 0 && part[0] != "")
                        {
                            found.Add(System.Xml.Linq.XDocument.Parse(string.Join("\n", all)).Root);
                            foreach (var p in part.Where(x => !x.Equals("attributes", StringComparison.OrdinalIgnoreCase)))
                                found = found.SelectMany(e => e.Descendants().Where(x => p.Equals((string)x.Attribute("name"), cmp))).ToList();
                        }
                    return Text("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n" + (found.Count > 0 ? found[0].ToString() : part[0] == "" ? "<attributes/>" : "<cgi name=\"" + part[0] + "\"/>"));
                }
                type = sec.Count > 0 && sec[0].TrimStart().StartsWith("<") ? "text/xml" : sec.Count > 0 && "{[".Contains(sec[0].TrimStart()[0]) ? "application/json" : "text/plain";
                return Text(string.Join("\r\n", sec));
            }
            if (action.StartsWith("view") && h.TryGetValue("Accept", out string accept) && accept.Contains("json"))
            {
                type = "application/json";
                return Text(JsonView(sub, sec, Q("Channel")));
            }
            if (action.StartsWith("view") || (sub == null && method == "GET" && q.Count == 0)) return Text(string.Concat(sec.Select(l => l + "\r\n")));

            // set / update / add / remove / control / apply ...: index parameters (Channel, Profile, Index) become key prefixes
            var values = q.Where(x => x.Key != "msubmenu" && x.Key != "action").ToList();
            if (body.Length > 0 && !(h.ContainsKey("Content-Type") && h["Content-Type"].StartsWith("multipart")))
            {
                if (Q("IsPasswordEncrypted") == "True")
                {
                    string pw = d.Decrypt(body);
                    if (pw == null) return Text("NG\r\nError Code: 604\r\n");
                    values.Add(new KeyValuePair<string, string>(name.StartsWith("network.cgi/snmp") ? "UserPassword" : "Password", pw));
                }
                else foreach (var p in Encoding.UTF8.GetString(body).Split('&', '\n').Select(x => x.Trim('\r')).Where(x => x.Contains("=")))
                        values.Add(new KeyValuePair<string, string>(Uri.UnescapeDataString(p.Substring(0, p.IndexOf('='))), Uri.UnescapeDataString(p.Substring(p.IndexOf('=') + 1))));
            }
            if (name == "security.cgi/users" && Q("UserID") == d.User && values.Any(x => x.Key == "Password")) d.Password = values.Last(x => x.Key == "Password").Value;
            if (sec.Count > 0 && Regex.IsMatch(sec[0], "^\\w+=[^=]*/"))
            {
                // a table: the first line names the columns ("Columns=UserID/Password/..."), rows are "Users.<Index>=a/b/..."
                var cols = sec[0].Substring(sec[0].IndexOf('=') + 1).Split('/');
                var row = sec.Skip(1).Select(l => Regex.Match(l, "^(\\w+)\\.(\\d+)=")).FirstOrDefault(m => m.Success);
                string rowName = row != null ? row.Groups[1].Value : "Users";
                string index = Q("Index") ?? (action == "add" ? (sec.Skip(1).Select(l => Regex.Match(l, "^\\w+\\.(\\d+)=")).Where(m => m.Success).Select(m => int.Parse(m.Groups[1].Value)).DefaultIfEmpty(-1).Max() + 1).ToString() : null);
                if (index == null) return Text("NG\r\nError Code: 600\r\n");
                int at = sec.FindIndex(l => l.StartsWith(rowName + "." + index + "="));
                if (action == "remove") { if (at > 0) sec.RemoveAt(at); return Text("OK"); }
                var cells = at > 0 ? sec[at].Substring(sec[at].IndexOf('=') + 1).Split('/') : new string[cols.Length];
                for (int i = 0; i < cols.Length && i < cells.Length; i++)
                    if (cols[i] != "Password") cells[i] = values.Where(x => x.Key == cols[i]).Select(x => x.Value).LastOrDefault() ?? cells[i] ?? "";
                string line = rowName + "." + index + "=" + string.Join("/", cells);
                if (at > 0) sec[at] = line; else sec.Add(line);
                return Text("OK");
            }
            string prefix = string.Concat(IndexKeys.Where(k => Q(k) != null).Select(k => k + "." + Q(k) + "."));
            if (Q("Channel") == null && prefix != "" && sec.Any(l => l.StartsWith("Channel.0." + prefix))) prefix = "Channel.0." + prefix; // no Channel: channel 0
            if (action == "add" && !IndexKeys.Skip(1).Any(k => Q(k) != null))
            {
                var used = sec.Select(l => Regex.Match(l, "^" + Regex.Escape(prefix) + "(Profile|Index)\\.(\\d+)\\.")).Where(m => m.Success).ToList();
                string key = used.Count > 0 ? used[0].Groups[1].Value : "Index";
                int next = used.Count == 0 ? 1 : used.Max(m => int.Parse(m.Groups[2].Value)) + 1;
                prefix += key + "." + next + ".";
            }
            if (action == "remove" || action == "delete")
            {
                sec.RemoveAll(l => prefix != "" ? l.StartsWith(prefix) : values.Any(v => l.StartsWith(v.Key + "=") || l.StartsWith(v.Key + ".")));
                return Text("OK");
            }
            foreach (var kv in values.Where(x => !IndexKeys.Contains(x.Key)))
            {
                string key = prefix + kv.Key;
                if (prefix == "" && !sec.Any(l => l.StartsWith(key + "=")))
                {
                    var same = sec.Where(l => l.Split('=')[0].EndsWith("." + kv.Key)).ToList();
                    if (same.Count == 1) key = same[0].Split('=')[0];
                }
                d.Set(name, key, kv.Value);
            }
            if (name == "network.cgi/rtsp") d.Set("network.cgi/portconf", "RTSPPort", d.Get(name, "Port"));
            if (name == "network.cgi/interface" || name == "network.cgi/portconf" || name == "network.cgi/rtsp") d.Network(true);
            // A power request is only logged in this stub. Nothing restarts: the store, the nonce
            // and the listeners stay as they are, whereas the device itself would go down and come
            // back up.
            if (name == "system.cgi/power") Program.Log("device {0} restarts ({1})", d.Mac, Q("Type"));
            if (name == "network.cgi/beaconreset" && d.Store.ContainsKey("network.cgi/beaconlist")) d.Store["network.cgi/beaconlist"].Clear(); // the beacons it has seen are forgotten
            return Text("OK");
        }
    }
}
