/*
 * Holds TLS settings as data: a list of TlsVersion entries, each with a name, an enabled flag and
 * a cipher-mode string, plus two lists of cipher names and a selected cipher mode. getTlsVerseion
 * looks up an entry by its version name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace IP_Installer.Common
{
    public class TlsData
    {
        public List<TlsVersion> TLSVersion { get; set; } = new List<TlsVersion>();

        public List<string> secureList = new List<string>();
        public List<string> compatibleList = new List<string>();
        public string CipherMode { get; set; }


        public TlsVersion getTlsVerseion(string name)
        {
            foreach(TlsVersion T in TLSVersion)
            {
                // The comparison is exact and case-sensitive; the first matching entry is
                // returned, and null when none matches.
                if (T.VersionName.Equals(name))
                {
                    return T;
                }
            }
            return null;
        }

        public void PrintTLS()
        {
            foreach(TlsVersion t in TLSVersion)
            {
            }
        }


    }
    public class TlsVersion
    {
        public string VersionName { get; set; }
        public bool Enable {  get; set; }

        public string SupportedCipherModes { get; set; }

        public TlsVersion()
        {

        }

        public TlsVersion(string name)
        {
            this.VersionName = name;
        }

        public override string ToString()
        {
            string result = "";
            // Builds one "Name: value" line per public property via reflection, so added
            // properties appear automatically; a null value prints as empty.
            PropertyInfo[] properties = this.GetType().GetProperties();
            foreach(PropertyInfo property in properties)
            {
                result += string.Format("{0}: {1}\n", property.Name, property.GetValue(this, null));
            }
            return result;
        }
    }
}
