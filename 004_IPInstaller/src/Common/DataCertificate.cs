/*
 * Holds the settings for creating and tracking certificates: CA certificate path, common and
 * issuer names, the CA password and whether to save it, validity periods for CA and client
 * certificates, a client common-name option and an expiry alarm lead. Each property is a plain get
 * and set over a private field with no checks, so negative, zero or null values are stored as
 * given.
 */
namespace IP_Installer.Common
{
	public class DataCertificate
	{
		#region private fields
        /// <summary>
        /// Strings start as string.Empty, so readers see "" rather than null until something
        /// assigns null.
        /// </summary>
        private string _CaCertPath = string.Empty;
        private string _CaCertCommonName = string.Empty;
        private string _CaCertIssuerName = string.Empty;
        private string _CaCertPW = string.Empty;
        private bool _CaCertPWSave = false;
        /// <summary>
        /// The defaults are 3650 for CA validity, 730 for client validity, 0 for the common-name
        /// option and 30 alarm days.
        /// </summary>
        private int _CaCertValidityPeriod = 3650;
        private int _ClientValidityPeriod = 730;
        private int _ClientCommonNameOption = 0;
        private int _CertExpireAlarmDays = 30;
		#endregion

		#region public properties

		public string CaCertPath
		{
			get
			{
				return _CaCertPath;
			}

			set
			{
				_CaCertPath = value;
			}
		}

        public string CaCertCommonName
        {
            get
            {
                return _CaCertCommonName;
            }

            set
            {
                _CaCertCommonName = value;
            }
        }

        public string CaCertIssuerName
        {
            get
            {
                return _CaCertIssuerName;
            }

            set
            {
                _CaCertIssuerName = value;
            }
        }

        public string CaCertPW
        {
            get
            {
                return _CaCertPW;
            }

            set
            {
                _CaCertPW = value;
            }
        }

        public bool CaCertPWSave
        {
            get
            {
                return _CaCertPWSave;
            }

            set
            {
                _CaCertPWSave = value;
            }
        }

        public int CaCertValidityPeriod
        {
            get
            {
                return _CaCertValidityPeriod;
            }

            set
            {
                _CaCertValidityPeriod = value;
            }
        }

        /// <summary>
        /// Backed by _ClientValidityPeriod, whose name drops the Cert part of the property name.
        /// </summary>
        public int ClientCertValidityPeriod
        {
            get
            {
                return _ClientValidityPeriod;
            }

            set
            {
                _ClientValidityPeriod = value;
            }
        }

        /// <summary>
        /// An int option code that is stored as given; this class attaches no meaning to its
        /// values.
        /// </summary>
        public int ClientCertCommonNameOption
        {
            get
            {
                return _ClientCommonNameOption;
            }

            set
            {
                _ClientCommonNameOption = value;
            }
        }

        public int CertExpireAlarmDays
        {
            get
            {
                return _CertExpireAlarmDays;
            }

            set
            {
                _CertExpireAlarmDays = value;
            }
        }

		#endregion
	}
}
