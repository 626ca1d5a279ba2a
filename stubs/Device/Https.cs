// Stands in for a network camera/recorder's HTTPS server: the same CGI as HttpServer, over TLS on the
// device's HTTPS port, with the certificate installed for it (Certificates.cs) or a self-signed one the device makes
// from its own RSA key when it starts serving.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

namespace DeviceStandIn
{
    static partial class HttpServer
    {
        static readonly Dictionary<Device, X509Certificate2> Certificates = new Dictionary<Device, X509Certificate2>();

        public static void StartHttps(Device d, IPAddress ip)
        {
            Listen(ip, "https", () => d.HttpsPort, c =>
            {
                var tls = new SslStream(c.GetStream());
                try { tls.AuthenticateAsServer(Certificate(d)); }
                catch (Exception e) { Program.Log("HTTPS {0} handshake failed: {1}", d.Mac, e.Message); c.Close(); return; }
                Program.Log("HTTPS {0} {1} connection on port {2}", d.Mac, tls.SslProtocol, ((IPEndPoint)c.Client.LocalEndPoint).Port);
                Serve(d, c, tls);
            });
        }

        // the installed certificate HTTPS is set to use, else a self-signed one named for the device's address, valid from
        // yesterday for ten years
        static X509Certificate2 Certificate(Device d)
        {
            lock (Certificates)
            {
                X509Certificate2 cert;
                Cert installed;
                lock (d) installed = InUse(d);
                if (installed != null) return ServedCertificate(installed);
                if (Certificates.TryGetValue(d, out cert)) return cert;
                lock (d.Rsa)
                {
                    var b = new Mono.Security.X509.X509CertificateBuilder(3)
                    {
                        SerialNumber = new byte[] { 1 }, IssuerName = "CN=" + d.Ip, SubjectName = "CN=" + d.Ip, Hash = "SHA256",
                        NotBefore = DateTime.UtcNow.AddDays(-1), NotAfter = DateTime.UtcNow.AddYears(10), SubjectPublicKey = d.Rsa
                    };
                    return Certificates[d] = WithKey(b.Sign(d.Rsa), d.Rsa);
                }
            }
        }
    }
}
