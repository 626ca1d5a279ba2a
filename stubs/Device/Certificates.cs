// Stands in for a camera's certificate store (security.cgi ssl, cacertificate and 802Dot1x: install, view, remove):
// it keeps the PEM certificates (and keys) it is given, lists each with the names and dates read from the certificate,
// and serves HTTPS with the installed certificate while the SSL policy is an HTTPS one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;

namespace DeviceStandIn
{
    static partial class HttpServer
    {
        class Cert { public string Name, Pem, Key; }
        static readonly Dictionary<string, List<Cert>> Kept = new Dictionary<string, List<Cert>>();
        static readonly Dictionary<string, X509Certificate2> Served = new Dictionary<string, X509Certificate2>();

        static List<Cert> Certs(Device d, string kind)
        {
            List<Cert> l;
            lock (Kept) if (!Kept.TryGetValue(d.Mac + kind, out l)) Kept[d.Mac + kind] = l = new List<Cert>();
            return l;
        }

        static byte[] Der(string pem, string label)
        {
            var m = Regex.Match(pem, "-----BEGIN " + label + "-----(.*?)-----END " + label + "-----", RegexOptions.Singleline);
            return m.Success ? Convert.FromBase64String(m.Groups[1].Value) : null;
        }

        // The answer to a certificate request, or null where the request is no such one (the plain set/view of the section).
        static byte[] CertificateCgi(Device d, string name, string action, Func<string, string> Q, byte[] body)
        {
            string kind = name.StartsWith("security.cgi/") ? name.Substring(13) : "";
            if (kind != "ssl" && kind != "cacertificate" && kind != "802Dot1x") return null;
            var list = Certs(d, kind);
            if (action == "install")
            {
                // the body: the XML the installer sends, percent-encoded; the certificate's name is PublicCertName
                // (ssl, cacertificate) or PublicCertType (802Dot1x: CACertificate, ClientCertificate, ClientPrivateKey)
                string xml = Uri.UnescapeDataString(Encoding.ASCII.GetString(body));
                string X(string tag) { return Regex.Match(xml, "<" + tag + ">(.*?)</" + tag + ">", RegexOptions.Singleline).Groups[1].Value; }
                string certName = Q("CertificateName") ?? (X("PublicCertName") != "" ? X("PublicCertName") : X("PublicCertType"));
                string data = X("CertData");
                if (certName == "" || (Der(data, "CERTIFICATE") == null && Der(data, "RSA PRIVATE KEY") == null)) return Text("NG\r\nError Code: 600\r\n");
                list.RemoveAll(c => c.Name == certName);
                list.Add(new Cert { Name = certName, Pem = data, Key = X("KeyData") });
                if (kind == "ssl") { d.Set(name, "PublicCertificateInstalled", "True"); d.Set(name, "PublicCertificateName", certName); }
                if (kind == "802Dot1x") d.Set(name, certName + "Installed", "True");
                return Text("OK");
            }
            if (action == "remove")
            {
                string certName = Q("PublicCertificateName") ?? Q("CertificateName") ?? Q("CertificateType");
                list.RemoveAll(c => certName == null || c.Name == certName);
                if (kind == "ssl" && !list.Any(c => c.Name == d.Get(name, "PublicCertificateName"))) d.Set(name, "PublicCertificateInstalled", "False");
                if (kind == "802Dot1x" && certName != null) d.Set(name, certName + "Installed", "False");
                return Text("OK");
            }
            if (action != "view") return null;
            // the section's values (the one in use named), then "Certificate.<n>.<Key>=<Value>" for each kept certificate
            // (802Dot1x: only whether each is installed; its client and CA certificates are listed with ssl and cacertificate)
            List<string> sec;
            var lines = (d.Store.TryGetValue(name, out sec) ? sec : new List<string>()).Where(l => !l.StartsWith("CertificateInUse=")).ToList();
            if (kind == "ssl") lines.Add("CertificateInUse=" + (InUse(d)?.Name ?? d.Get(name, "CertificateInUse")));
            int n = 0;
            var shown = kind == "802Dot1x" ? new List<Cert>() : list.Concat(Certs(d, "802Dot1x").Where(c => c.Name == (kind == "ssl" ? "ClientCertificate" : "CACertificate")));
            foreach (var c in shown.Where(c => Der(c.Pem, "CERTIFICATE") != null))
            {
                var x = new X509Certificate2(Der(c.Pem, "CERTIFICATE"));
                string When(DateTime t) { return t.ToUniversalTime().ToString("MMM d HH:mm:ss yyyy", CultureInfo.InvariantCulture) + " GMT"; }
                n++;
                lines.AddRange(new[] { "CertificateName=" + c.Name, "Type=Public", "Subject=" + x.Subject, "Issuer=" + x.Issuer, "IssueDate=" + When(x.NotBefore),
                    "ExpiryDate=" + When(x.NotAfter), "Version=" + x.Version, "SerialNumber=" + x.SerialNumber, "Thumbprint=" + x.Thumbprint, "IsRemovable=True" }.Select(l => "Certificate." + n + "." + l));
            }
            return Text(string.Concat(lines.Select(l => l + "\r\n")));
        }

        // the kept certificate HTTPS uses: the one the policy names (CertificateInUse), else the public one, while the policy is HTTPS
        static Cert InUse(Device d)
        {
            if (!d.Get("security.cgi/ssl", "Policy").Contains("HTTPS")) return null;
            string used = d.Get("security.cgi/ssl", "CertificateInUse");
            if (used == "" && d.Get("security.cgi/ssl", "PublicCertificateInstalled") == "True") used = d.Get("security.cgi/ssl", "PublicCertificateName");
            return Certs(d, "ssl").FirstOrDefault(c => c.Name == used && Der(c.Key ?? "", "RSA PRIVATE KEY") != null);
        }

        // the installed certificate with its key, as the TLS server takes it
        static X509Certificate2 ServedCertificate(Cert c)
        {
            lock (Served)
            {
                X509Certificate2 x;
                if (Served.TryGetValue(c.Pem + c.Key, out x)) return x;
                return Served[c.Pem + c.Key] = WithKey(Der(c.Pem, "CERTIFICATE"), Mono.Security.Cryptography.PKCS8.PrivateKeyInfo.DecodeRSA(Der(c.Key, "RSA PRIVATE KEY")));
            }
        }

        // a certificate (DER) with its key in one: Mono builds the PKCS#12 that carries the key
        static X509Certificate2 WithKey(byte[] certificate, System.Security.Cryptography.RSA key)
        {
            var p12 = new Mono.Security.X509.PKCS12 { Password = "stand-in" };
            p12.AddCertificate(new Mono.Security.X509.X509Certificate(certificate));
            p12.AddPkcs8ShroudedKeyBag(key);
            return new X509Certificate2(p12.GetBytes(), "stand-in");
        }
    }
}
