/*
 * Holds what is needed to register one device: address, model name, id, HTTP, HTTPS and device
 * ports, and password. Each property is a direct get and set of its backing field, with no checks
 * or conversion.
 */
namespace IP_Installer.Common
{
    public class DeviceRegisterInfo
    {
        #region private filed

        /// <summary>
        /// All fields start as null, and ports are strings, so a caller must parse them and handle
        /// null or non-numeric text.
        /// </summary>
        private string ip;
        private string modelName;
        private string id;
        private string httpPort;
        private string httpsPort;
        private string devicePort;
        private string password;

        #endregion

        #region public method

        /// <summary>
        /// The properties are declared in a different order from the fields, but each one maps to
        /// the field with the same name.
        /// </summary>
        public string Password
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }

        public string DevicePort
        {
            get
            {
                return this.devicePort;
            }
            set
            {
                this.devicePort = value;
            }
        }

        public string HttpPort
        {
            get
            {
                return this.httpPort;
            }
            set
            {
                this.httpPort = value;
            }
        }

        public string Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public string ModelName
        {
            get
            {
                return this.modelName;
            }
            set
            {
                this.modelName = value;
            }
        }

        public string Ip
        {
            get
            {
                return this.ip;
            }
            set
            {
                this.ip = value;
            }
        }

        public string HttpsPort
        {
            get
            {
                return this.httpsPort;
            }
            set
            {
                this.httpsPort = value;
            }
        }
        #endregion
    }
}
