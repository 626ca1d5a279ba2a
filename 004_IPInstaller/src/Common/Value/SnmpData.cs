namespace IP_Installer.Common.Value
{
    /// <summary>
    /// SnmpValue
    /// </summary>
    public class SnmpData
    {
        /// <summary>
        /// version1
        /// </summary>
        private bool? version1;

        /// <summary>
        /// version2
        /// </summary>
        private bool? version2;

        /// <summary>
        /// version3
        /// </summary>
        private bool? version3;

        /// <summary>
        /// readCommunity
        /// </summary>
        private string readCommunity;

        /// <summary>
        /// writeCommunity
        /// </summary>
        private string writeCommunity;

        /// <summary>
        /// userPassword
        /// </summary>
        private string userPassword;

        /// <summary>
        /// Gets or sets Version1
        /// </summary>
        public bool? Version1
        {
            // The three version flags are nullable and independent; null means unknown rather than
            // disabled, and any combination can be set together.
            get
            {
                return this.version1;
            }

            set
            {
                this.version1 = value;
            }
        }

        /// <summary>
        /// Gets or sets Version2
        /// </summary>
        public bool? Version2
        {
            get
            {
                return this.version2;
            }

            set
            {
                this.version2 = value;
            }
        }

        /// <summary>
        /// Gets or sets Version3
        /// </summary>
        public bool? Version3
        {
            get
            {
                return this.version3;
            }

            set
            {
                this.version3 = value;
            }
        }

        /// <summary>
        /// Gets or sets ReadCommunity
        /// </summary>
        public string ReadCommunity
        {
            // ReadCommunity and WriteCommunity are not compared, so the two may be the same or
            // either may be null.
            get
            {
                return this.readCommunity;
            }

            set
            {
                this.readCommunity = value;
            }
        }

        /// <summary>
        /// Gets or sets WriteCommunity
        /// </summary>
        public string WriteCommunity
        {
            get
            {
                return this.writeCommunity;
            }

            set
            {
                this.writeCommunity = value;
            }
        }

        /// <summary>
        /// Gets or sets UserPassword
        /// </summary>
        public string UserPassword
        {
            // UserPassword is held as a plain string in memory.
            get
            {
                return this.userPassword;
            }

            set
            {
                this.userPassword = value;
            }
        }
    }
}
