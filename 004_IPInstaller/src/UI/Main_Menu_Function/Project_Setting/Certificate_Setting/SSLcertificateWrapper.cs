/*
 * Certificate helpers reached through one shared instance. A date check grades an expiry against a
 * warning window. A writer records one detail in a CertificateInfomation, and a reader returns the
 * issuer name of a PKCS#12 file. The generator builds a device certificate by hand: it assembles
 * the X.509 structure as DER bytes through the private Der, Integer, Oid and Time encoders, signs
 * it with the CA's private key and writes PEM text through Pem. No method keeps state between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using IP_Installer.UI;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting
{
    /// <summary>
    /// Certificate work of the certificate screens: expiry checks, the details shown for a
    /// certificate, and client certificates for devices issued by the project's CA (the PKCS#12
    /// file DataCertificate.CaCertPath, opened with its password).
    /// </summary>
    public class SSLcertificateWrapper
    {
        public enum CertificateResult
        {
            VALID = 0,
            /// <summary>
            /// OK is another name for VALID, so the two compare equal.
            /// </summary>
            OK = VALID,
            WARNING,
            EXPIRATION,
        }

        /// <summary>
        /// Created once when the type is first used; the private constructor keeps other code from
        /// making more.
        /// </summary>
        private static readonly SSLcertificateWrapper instance = new SSLcertificateWrapper();

        private SSLcertificateWrapper()
        {
        }

        public static SSLcertificateWrapper Instance
        {
            get { return instance; }
        }

        /// <summary>EXPIRATION once expiry has passed, WARNING within alarmDays of it, else VALID.</summary>
        public CertificateResult IsCertValid(DateTime expiry, int alarmDays)
        {
            // Local time is used, so expiry should be in local time too. With alarmDays 30, an
            // expiry 10 days ahead gives WARNING, 40 days ahead gives VALID, and a past time gives
            // EXPIRATION. A zero or negative alarmDays never yields WARNING.
            DateTime now = DateTime.Now;
            if (expiry <= now)
                return CertificateResult.EXPIRATION;
            return expiry <= now.AddDays(alarmDays) ? CertificateResult.WARNING : CertificateResult.VALID;
        }

        /// <summary>Puts one detail into the certificate's list (replacing an earlier one) and its named property.</summary>
        public void WriteCertInfo(CertificateInfomation info, CertificateInfomation.INFO_TYPE type, string name, string value)
        {
            // Removing the type first keeps a single entry per type when a detail is written
            // again.
            info.InfoList.Remove(type);
            info.AddInfoList(new KeyValuePair<CertificateInfomation.INFO_TYPE, string>(type, value));
            // Only the listed types also set a named property. Key usage, basic constraints,
            // extended key usage and the key identifiers go only into the list.
            switch (type)
            {
                case CertificateInfomation.INFO_TYPE.VERSION: info.Version = value; break;
                case CertificateInfomation.INFO_TYPE.SERIAL: info.SerialNumber = value; break;
                case CertificateInfomation.INFO_TYPE.ALGORITHM: info.SignatureAlgorithm = value; break;
                case CertificateInfomation.INFO_TYPE.ISSUER: info.Issuer = value; break;
                case CertificateInfomation.INFO_TYPE.SUBJECT: info.Subject = value; break;
                case CertificateInfomation.INFO_TYPE.FROM: info.ValidFrom = value; break;
                case CertificateInfomation.INFO_TYPE.TO: info.ValidTo = value; break;
                case CertificateInfomation.INFO_TYPE.PUBLICKEY: info.PublicKey = value; break;
                case CertificateInfomation.INFO_TYPE.THUMBPRINT: info.Thumbprint = value; break;
                case CertificateInfomation.INFO_TYPE.SUBJECT_ALTERNATIVE_NAME:
                case CertificateInfomation.INFO_TYPE.SUBJECT_ALTERNATIVE_NAME_WEB: info.SubjectAlternativeName = value; break;
            }
        }

        /// <summary>The common name of the issuer of a PKCS#12 file; "" when it cannot be opened.</summary>
        public string GetIssuerCN(string path, string password)
        {
            try
            {
                // The second argument true asks for the issuer's name rather than the subject's. A
                // wrong password or an unreadable file throws and ends in the empty result.
                using (var certificate = new X509Certificate2(path, password))
                    return certificate.GetNameInfo(X509NameType.SimpleName, true);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Issues a client certificate for a device (RSA 2048, SHA-256, valid validityDays from now)
        /// signed by the project CA, whose common name must be caCommonName, and writes it as
        /// folder\ipAddress.crt with its key as folder\ipAddress.key (PEM). The subject is
        /// commonName; the alternative names are the IP address and, when the common name is the
        /// host name (option other than 0), that name.
        /// </summary>
        public bool GenerateClientCert(string caIssuerName, string caCommonName, string password, int commonNameOption, string commonName, string ipAddress, string folder, int validityDays)
        {
            try
            {
                // The CA file is opened with the password the caller passes. A wrong password or a
                // missing file throws, and the catch returns false.
                using (var ca = new X509Certificate2(Program.DMProject.DataCertificate.CaCertPath, password, X509KeyStorageFlags.Exportable))
                using (var key = new RSACryptoServiceProvider(2048))
                {
                    RSA caKey = ca.PrivateKey as RSA;
                    // Stops before writing anything when the CA has no RSA private key or when its
                    // subject common name (false selects the subject) differs from caCommonName.
                    if (caKey == null || ca.GetNameInfo(X509NameType.SimpleName, false) != caCommonName)
                        return false;
                    // true includes the private parts (D, P, Q and the CRT values), which the key
                    // file written below needs.
                    RSAParameters pub = key.ExportParameters(true);
                    byte[] serial = new byte[16];
                    using (var rng = RandomNumberGenerator.Create())
                        rng.GetBytes(serial);
                    // Clearing the top bit keeps the serial positive, so Integer adds no leading
                    // zero and the serial stays within 16 bytes.
                    serial[0] &= 0x7F;
                    byte[] sha256Rsa = Der(0x30, Oid("1.2.840.113549.1.1.11"), new byte[] { 5, 0 });
                    // IPAddress.Parse throws on a malformed address. The GeneralName tags are 0x87
                    // for an IP address (4 bytes for IPv4, 16 for IPv6) and 0x82 for a DNS name.
                    // Encoding.ASCII turns any non-ASCII character of the name into '?'.
                    var altNames = new List<byte[]> { Der(0x87, IPAddress.Parse(ipAddress).GetAddressBytes()) };
                    if (commonNameOption != 0)
                        altNames.Add(Der(0x82, Encoding.ASCII.GetBytes(commonName)));
                    // Extensions inside the explicit [3] tag, in this order: basic constraints
                    // with an empty sequence (not a CA), key usage marked critical by the 0xFF
                    // boolean, extended key usage for server and client authentication, and the
                    // alternative names. Each value is wrapped in an OCTET STRING (tag 0x04).
                    byte[] extensions = Der(0xA3, Der(0x30,
                        Der(0x30, Oid("2.5.29.19"), Der(0x04, Der(0x30))),
                        Der(0x30, Oid("2.5.29.15"), Der(0x01, new byte[] { 0xFF }), Der(0x04, Der(0x03, new byte[] { 5, 0xA0 }))),
                        Der(0x30, Oid("2.5.29.37"), Der(0x04, Der(0x30, Oid("1.3.6.1.5.5.7.3.1"), Oid("1.3.6.1.5.5.7.3.2")))),
                        Der(0x30, Oid("2.5.29.17"), Der(0x04, Der(0x30, altNames.ToArray())))));
                    // TBSCertificate fields in their required order: version [0] holding 2 (v3),
                    // serial, algorithm, issuer copied from the CA's subject bytes, validity, a
                    // subject with one UTF8String common name, public key info, and extensions.
                    // Not-before is set five minutes back so a verifier whose clock is slightly
                    // behind still accepts the certificate.
                    byte[] tbs = Der(0x30,
                        Der(0xA0, Integer(new byte[] { 2 })),
                        Integer(serial),
                        sha256Rsa,
                        ca.SubjectName.RawData,
                        Der(0x30, Time(DateTime.UtcNow.AddMinutes(-5)), Time(DateTime.UtcNow.AddDays(validityDays))),
                        Der(0x30, Der(0x31, Der(0x30, Oid("2.5.4.3"), Der(0x0C, Encoding.UTF8.GetBytes(commonName))))),
                        Der(0x30, Der(0x30, Oid("1.2.840.113549.1.1.1"), new byte[] { 5, 0 }),
                            Der(0x03, new byte[] { 0 }.Concat(Der(0x30, Integer(pub.Modulus), Integer(pub.Exponent))).ToArray())),
                        extensions);
                    // The signature covers these exact tbs bytes, so any later change to tbs would
                    // invalidate it. The leading 0 in the BIT STRING below is its unused-bits
                    // count.
                    byte[] signature = caKey.SignData(tbs, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                    byte[] certificate = Der(0x30, tbs, sha256Rsa, Der(0x03, new byte[] { 0 }.Concat(signature).ToArray()));
                    // PKCS#1 RSAPrivateKey layout: version 0, then the key numbers in fixed order,
                    // each given a minimal positive encoding by Integer.
                    byte[] privateKey = Der(0x30, Integer(new byte[] { 0 }), Integer(pub.Modulus), Integer(pub.Exponent), Integer(pub.D),
                        Integer(pub.P), Integer(pub.Q), Integer(pub.DP), Integer(pub.DQ), Integer(pub.InverseQ));
                    Directory.CreateDirectory(folder);
                    // File.WriteAllText replaces existing files, so issuing again for the same IP
                    // address overwrites both the certificate and the key.
                    File.WriteAllText(Path.Combine(folder, ipAddress + ".crt"), Pem("CERTIFICATE", certificate));
                    File.WriteAllText(Path.Combine(folder, ipAddress + ".key"), Pem("RSA PRIVATE KEY", privateKey));
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Errors go only to the console; callers see just false.
                Console.WriteLine("[SSLcertificateWrapper][GenerateClientCert] " + ex.Message);
                return false;
            }
        }

        private static string Pem(string label, byte[] der)
        {
            // Base64 lines break every 76 characters. Removing \r leaves LF-only line endings.
            return "-----BEGIN " + label + "-----\n" + Convert.ToBase64String(der, Base64FormattingOptions.InsertLineBreaks).Replace("\r", "") + "\n-----END " + label + "-----\n";
        }

        /// <summary>
        /// Writes the tag, the length and the concatenated parts. A length under 128 takes one
        /// byte. A longer one writes 0x80 plus the byte count, then the big-endian length without
        /// leading zeros: a 300-byte body gets 0x82 0x01 0x2C. The reverse step assumes
        /// BitConverter returns little-endian bytes.
        /// </summary>
        private static byte[] Der(byte tag, params byte[][] content)
        {
            byte[] body = content.SelectMany(c => c).ToArray();
            var result = new List<byte> { tag };
            if (body.Length < 0x80)
                result.Add((byte)body.Length);
            else
            {
                byte[] length = Enumerable.Reverse(BitConverter.GetBytes(body.Length)).SkipWhile(b => b == 0).ToArray();
                result.Add((byte)(0x80 | length.Length));
                result.AddRange(length);
            }
            result.AddRange(body);
            return result.ToArray();
        }

        /// <summary>A DER INTEGER from unsigned big-endian bytes.</summary>
        private static byte[] Integer(byte[] value)
        {
            // Leading zeros are trimmed but the last byte is kept, so zero still encodes as 02 01
            // 00. A set high bit gets a 0x00 prefix to stay positive, so {0x80} becomes 02 02 00
            // 80.
            byte[] trimmed = value.SkipWhile((b, i) => b == 0 && i < value.Length - 1).ToArray();
            return Der(0x02, (trimmed[0] & 0x80) != 0 ? new byte[] { 0 }.Concat(trimmed).ToArray() : trimmed);
        }

        private static byte[] Oid(string oid)
        {
            int[] parts = oid.Split('.').Select(int.Parse).ToArray();
            var body = new List<byte> { (byte)(parts[0] * 40 + parts[1]) };
            foreach (int part in parts.Skip(2))
            {
                var bytes = new List<byte> { (byte)(part & 0x7F) };
                for (int rest = part >> 7; rest > 0; rest >>= 7)
                    bytes.Insert(0, (byte)(0x80 | (rest & 0x7F)));
                body.AddRange(bytes);
            }
            return Der(0x06, body.ToArray());
        }

        private static byte[] Time(DateTime utc)
        {
            // Years before 2050 use UTCTime (tag 0x17) with a two-digit year, and later years use
            // GeneralizedTime (tag 0x18) with four digits. Both end in Z, so the value must
            // already be UTC.
            return utc.Year < 2050 ? Der(0x17, Encoding.ASCII.GetBytes(utc.ToString("yyMMddHHmmss") + "Z"))
                                   : Der(0x18, Encoding.ASCII.GetBytes(utc.ToString("yyyyMMddHHmmss") + "Z"));
        }
    }
}
