/*
 * Holds one certificate's fields in two ways: as named string properties set one by one, and as
 * InfoList, a dictionary keyed by INFO_TYPE. Each AddInfoList call adds one entry, then replaces
 * InfoList with a copy that SortList rebuilds in ascending INFO_TYPE order. PrintInfoList writes
 * that dictionary to the console, while ToString reports only the named properties.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting
{
    public class CertificateInfomation
    {
        public string Version { get; set; }
        public string SerialNumber { get; set; }
        public string SignatureAlgorithm { get; set; }

        public string Issuer { get; set; }
        public string Subject { get; set; }

        public string ValidFrom { get; set; }
        public string ValidTo { get; set; }
        public string PublicKey { get; set; }
        public string Thumbprint { get; set; }

        /// <summary>
        /// Each extension has a plain property and a _Field twin, and ToString prints only the
        /// plain one.
        /// </summary>
        public string BasicConstraints { get; set; }
        public string BasicConstraints_Field { get; set; }

        public string KeyUsage { get; set; }
        public string KeyUsage_Field { get; set; }

        public string ExtendedKeyUsage { get; set; }
        public string ExtendedKeyUsage_Field { get; set; }

        public string SubjectKeyIdentifier { get; set; }
        public string SubjectKeyIdentifier_Field { get; set; }

        public string AuthorityKeyIdentifier { get; set; }
        public string AuthorityKeyIdentifier_Field { get; set; }

        public string SubjectAlternativeName { get; set; }
        public string SubjectAlternativeName_Field { get; set; }

        /// <summary>
        /// These values set the order SortList produces: NONE through THUMBPRINT run from 0 to 16,
        /// so EXTENSIONS (900) and ETC (999) always sort last.
        /// </summary>
        public enum INFO_TYPE
        {
            NONE = 0,
            VERSION,
            SERIAL,
            ALGORITHM,
            ISSUER,
            FROM,
            TO,

            SUBJECT,
            PUBLICKEY,
            SUBJECT_KEY_IDENTIFIER,
            AUTHORITY_KEY_IDENTIFIER,
            KEYUSAGE,
            SUBJECT_ALTERNATIVE_NAME,
            SUBJECT_ALTERNATIVE_NAME_WEB,
            BASIC,
            EXTENDED_KEYUSAGE,
            THUMBPRINT,


            EXTENSIONS = 900,

            ETC = 999,

        }
        /// <summary>
        /// AddInfoList replaces this with a new instance, so a reference taken before a call won't
        /// see later additions.
        /// </summary>
        public Dictionary<INFO_TYPE, string> InfoList;

        public CertificateInfomation()
        {
            InfoList = new Dictionary<INFO_TYPE, string>();
        }

        public void AddInfoList(KeyValuePair<INFO_TYPE, string> item)
        {
            // Dictionary.Add throws ArgumentException on a duplicate key, which leaves InfoList
            // unchanged and skips the re-sort.
            InfoList.Add(item.Key, item.Value);
            InfoList = new Dictionary<INFO_TYPE, string>(SortList());
        }

        public Dictionary<INFO_TYPE, string> SortList()
        {
            Dictionary<INFO_TYPE, string> tmp = new Dictionary<INFO_TYPE, string>();
            // Enum.GetValues returns the values sorted, so the outer loop copies the entries in
            // ascending key order; entries added as ISSUER then VERSION come out as VERSION then
            // ISSUER. The work grows as enum members times entries.
            foreach (INFO_TYPE enum_type in Enum.GetValues(typeof(INFO_TYPE)))
            {
                foreach (KeyValuePair<INFO_TYPE, string> item in InfoList)
                {
                    if(!tmp.ContainsKey(enum_type) && item.Key == enum_type)
                    {
                        tmp.Add(item.Key, item.Value);
                    }
                }
            }

            return tmp;
        }

        public void PrintInfoList()
        {
            foreach (KeyValuePair<INFO_TYPE, string> item in InfoList)
            {
                Console.WriteLine(string.Format("{0}, {1}", item.Key, item.Value));
            }
        }

        /// <summary>
        /// Writes one line for each of the fifteen named properties, and a null property leaves an
        /// empty value after the equals sign.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            sb.AppendLine("Version = " + Version);
            sb.AppendLine("SerialNumber = " + SerialNumber);
            sb.AppendLine("SignatureAlgorithm = " + SignatureAlgorithm);
            sb.AppendLine("Issuer = " + Issuer);
            sb.AppendLine("Subject = " + Subject);
            sb.AppendLine("ValidFrom = " + ValidFrom);
            sb.AppendLine("ValidTo = " + ValidTo);
            sb.AppendLine("PublicKey = " + PublicKey);
            sb.AppendLine("Thumbprint = " + Thumbprint);

            sb.AppendLine("BasicConstraints = " + BasicConstraints);
            sb.AppendLine("KeyUsage = " + KeyUsage);
            sb.AppendLine("ExtendedKeyUsage = " + ExtendedKeyUsage);
            sb.AppendLine("AuthorityKeyIdentifier = " + AuthorityKeyIdentifier);
            sb.AppendLine("SubjectKeyIdentifier = " + SubjectKeyIdentifier);
            sb.AppendLine("SubjectAlternativeName = " + SubjectAlternativeName);

            return sb.ToString();
        }

    }
}
