/*
 * Collects a device's HTTPS settings: policy strings, certificate flags and names, and two lists
 * of HttpCertificateData for CA and client certificates. The lookup methods scan these lists in
 * order and stop at the first hit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace IP_Installer.Common
{
    public class HttpInfoData
    {
        public bool PublicCertificateInstalled { get; set; }
        //HTTPS Policy Interface에 있음
        public bool SelfSignedCertificateInstalled { get; set; }
        public bool UpdateDeviceHostname { get; set; }
        public bool ClientCertificateAuthenticationEnable { get; set; }

        public string Policy { get; set; }= "";
        public List<string> PolicyList = new List<string>();
        public string PublicCertificateName { get; set; } = "";
        public List<HttpCertificateData> CACertificateList { get; set; }= new List<HttpCertificateData>();
        public string CertificateInUse { get; set; } ="";
        public string ClientCertificateAuthenticationMode { get; set; }= "";
        public List<HttpCertificateData>ClientCertificateList { get; set; } = new List<HttpCertificateData>();

        /// <summary>
        /// Returns the first certificate in CertList whose name contains CertificateName as a
        /// case-sensitive substring, so "cert" matches both "cert01" and "mycert"; returns null
        /// when none matches. An entry whose name is null throws.
        /// </summary>
        public HttpCertificateData SearchCertificateData(List<HttpCertificateData> CertList, string CertificateName)
        {
            foreach(HttpCertificateData certData in CertList)
            {
                if(certData.CertificateName.Contains(CertificateName))
                {
                    return certData;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike SearchCertificateData, this needs an exact, case-sensitive name match and only
        /// looks in ClientCertificateList.
        /// </summary>
        public bool isClientCertificateName(string CertificateName)
        {
            foreach (HttpCertificateData certData in ClientCertificateList)
            {
                if (certData.CertificateName.Equals(CertificateName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when any entry of PolicyList contains "HTTPandHTTPS"; an empty list gives false.
        /// </summary>
        public bool isHTTPSConcurrentSupport()
        {
            foreach (string policy in PolicyList)
            {
                if (policy.Contains("HTTPandHTTPS"))
                {
                    return true;
                }
            }
            return false;
        }

        public void PrintHttpInfo()
        {
            if(CACertificateList.Count > 0)
            {
                foreach(HttpCertificateData certData in CACertificateList)
                {
                    
                }
            }

            if(ClientCertificateList.Count > 0)
            {
                foreach(HttpCertificateData certData in ClientCertificateList)
                {
                }
            }
        }

    }
}
