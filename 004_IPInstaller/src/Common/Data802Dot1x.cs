/*
 * Holds a device's 802.1X authentication settings: enable state, EAPOL type, version, identity and
 * password, certificate install state and names, and local paths to the CA, client certificate and
 * key files. The constructor fills defaults, DeepCopy builds a new object from a subset of the
 * properties, and ToString writes one "name = value" line per listed property.
 */
using System.Text;

namespace IP_Installer.Common
{
	public class Data802Dot1x
	{
		public bool Enable { get; set; }

        /// <summary>
        /// InterfaceName and Interfacename are separate properties; the constructor sets only
        /// InterfaceName, and DeepCopy copies only Interfacename.
        /// </summary>
        public string InterfaceName { get; set; } = "";

		/// <summary>
		/// Both this initializer and the constructor set "EAP-TLS"; the constructor runs after
		/// initializers, so its value is the one that holds.
		/// </summary>
		public string EAPOLType { get; set; } = "EAP-TLS";

        public string EAPOLVersion { get; set; }

        public string Status { get; set; }

        public bool CACertificateInstalled { get; set; }

        public bool ClientCertificateInstalled {get; set;}

        public bool ClientPrivateKeyInstalled { get; set; }

        public string ClientCertificateInUse { get; set; }

        public string CACertificateInUse { get; set; }

        public string EAPOLId { get; set; }

        public string EAPOLPassword { get; set; }

        public bool IsPasswordSet { get; set; }

		public string Interfacename { get; set; }
       
		public string CACertificateName { get; set; }

		public string ClientCertificateName { get; set; }
       
		public string ClientPrivateKeyName { get; set; }
		public string CaCertPath { get; set; }
		public string ClientCertPath { get; set; }
		public string ClientKeyPath { get; set; }

		public bool DmCertUse { get; set; }

		/// <summary>
		/// Creates the copy through the constructor, then copies Enable, EAPOLVersion, EAPOLId,
		/// EAPOLPassword, Interfacename, the three paths, EAPOLType and DmCertUse. Every other
		/// property, such as InterfaceName, Status and the installed flags, keeps the constructor
		/// default or null. Strings are immutable, so the copy and the source can change their
		/// values independently.
		/// </summary>
		public Data802Dot1x DeepCopy()
        {
            return new Data802Dot1x()
            {
                Enable = this.Enable,
                EAPOLVersion = this.EAPOLVersion,
                EAPOLId = this.EAPOLId,
                EAPOLPassword = this.EAPOLPassword,
                Interfacename = this.Interfacename,
				CaCertPath = this.CaCertPath,
				ClientCertPath = this.ClientCertPath,
				ClientKeyPath = this.ClientKeyPath,
                EAPOLType = this.EAPOLType,
                DmCertUse = this.DmCertUse,

            };
        }


        /// <summary>
        /// Sets version "1", empty strings for the id, password and in-use names, and false for the
        /// install and password flags; Status, the name properties and the paths stay null.
        /// </summary>
        public Data802Dot1x()
        {
            InterfaceName = "";
            EAPOLType = "EAP-TLS";
            EAPOLVersion = "1"; 
            CACertificateInstalled = false;
            ClientCertificateInstalled = false;
            ClientPrivateKeyInstalled = false; 
            ClientCertificateInUse = "";
            CACertificateInUse = "";
            EAPOLId = "";
            EAPOLPassword = "";
            IsPasswordSet = false;
        }

        /// <summary>
        /// Status, Enable, DmCertUse, Interfacename and the paths are not written. A null string
        /// prints as nothing after "= ", and each bool prints as True or False.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("InterfaceName = " + this.InterfaceName);
            sb.AppendLine("EAPOLType = " + this.EAPOLType);
            sb.AppendLine("EAPOLVersion = " + this.EAPOLVersion);
            sb.AppendLine(string.Format("CACertificateInstalled = {0}", CACertificateInstalled));
            sb.AppendLine(string.Format("ClientCertificateInstalled = {0}", ClientCertificateInstalled));
            sb.AppendLine(string.Format("ClientPrivateKeyInstalled = {0}", ClientPrivateKeyInstalled));
            sb.AppendLine("ClientCertificateInUse = " + this.ClientCertificateInUse);
            sb.AppendLine("CACertificateInUse = " + this.CACertificateInUse);
            sb.AppendLine("EAPOLId = " + this.EAPOLId);
            sb.AppendLine("EAPOLPassword = " + this.EAPOLPassword);
            sb.AppendLine(string.Format("IsPasswordSet = {0}", IsPasswordSet));

            sb.AppendLine("CACertificateName = "+this.CACertificateName);
            sb.AppendLine("ClientCertificateName = "+ ClientCertificateName);
            sb.AppendLine("ClientPrivateKeyName = "+ ClientPrivateKeyName);

            return sb.ToString();
        }
    }
	}
