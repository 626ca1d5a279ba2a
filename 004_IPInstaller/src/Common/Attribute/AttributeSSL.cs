/*
 * SSL options: policy and client certificate mode lists, plus two nullable switches where null
 * means no value was assigned.
 */
using System;
using System.Collections.Generic;

namespace IP_Installer.Common.Attribute
{
    internal class AttributeSSL : BaseAttribute
    {
        public List<String> Policy { get; set; } = new List<string>();
        public bool? UpdateDeviceHostname { get; set; }
        public List<String> ClientCertificateAuthenticationMode { get; set; } = new List<string>();
        public bool? ClientCertificateAuthenticationEnable { get; set; }
    }
}
