/*
 * Holds the 802.1X values a device reports. These are allowed EAPOL versions and types as text
 * lists, optional maximum lengths for the EAPOL id and password, and flags for password encryption
 * and certificate use.
 */
using System;
using System.Collections.Generic;

namespace IP_Installer.Common.Attribute
{
    internal class Attribute802Dot1x : BaseAttribute
    {
        public List<String> EAPOLVersion { get; set; } = new List<string>();
        public List<String> EAPOLType { get; set; } = new List<string>();
        public int? EAPOLId_MaxLength { get; set; }
        public int? EAPOLPassword_MaxLength { get; set; }
        public bool IsEAPOLPasswordEncrypted { get; set; }
        public bool IsCACertificateInUse { get; set; }
        public bool IsClientCertificateInUse { get; set; }
    }
}
