/*
 * Describes one certificate as plain fields: every string starts as an empty string rather than
 * null, both dates start at DateTime.MinValue and both flags start false until a caller sets them.
 */
using System;

namespace IP_Installer.Common
{
    public class HttpCertificateData
    {
        public string CertificateName { get; set; } = "";
        public string Type { get; set; } = "";
        public string Subject { get; set; } = "";
        public string SubjectAlternativeName { get; set; } = "";
        public DateTime IssueDate { get; set; }
        public DateTime ExpiryDate { get; set; }
        public string Issuer { get; set; } = "";
        public string Version { get; set; } = "";
        public string SerialNumber { get; set; } = "";
        public string Signature { get; set; } = "";
        public string Thumbprint { get; set; } = "";
        public bool IsRemovable { get; set; }
        public bool IsEncrypted { get; set; }
    }
}
