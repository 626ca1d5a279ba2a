namespace IP_Installer.Common.Value
{
    /// <summary>
    /// SnmpTrapValue
    /// </summary>
    public class SnmpTrapData
    {
        /// <summary>
        /// versionTrap
        /// </summary>
        private bool? versionTrap;

        /// <summary>
        /// authenticationFailure
        /// </summary>
        private bool authenticationFailure;

        /// <summary>
        /// address
        /// </summary>
        private string address;

        /// <summary>
        /// community
        /// </summary>
        private string community;

        /// <summary>
        /// Gets or sets VersionTrap
        /// </summary>
        public bool? VersionTrap
        {
            // VersionTrap is nullable, so null can mean "not reported", which is distinct from
            // false.
            get
            {
                return this.versionTrap;
            }

            set
            {
                this.versionTrap = value;
            }
        }

        /// <summary>
        /// Gets or sets AuthenticationFailure
        /// </summary>
        public bool AuthenticationFailure
        {
            // AuthenticationFailure and LinkUp are plain bools, so an unset value reads as false
            // and cannot be told apart from an explicit false.
            get
            {
                return this.authenticationFailure;
            }

            set
            {
                this.authenticationFailure = value;
            }
        }

        /// <summary>
        /// Gets or sets LinkUp
        /// </summary>
        public bool LinkUp { get; set; }

        /// <summary>
        /// Gets or sets IPAddress
        /// </summary>
        public string IPAddress
        {
            // The backing field is named address; IPAddress is stored unvalidated, so any text,
            // including null, is kept.
            get
            {
                return this.address;
            }

            set
            {
                this.address = value;
            }
        }

        /// <summary>
        /// Gets or sets Community
        /// </summary>
        public string Community
        {
            // Community is stored as plain text.
            get
            {
                return this.community;
            }

            set
            {
                this.community = value;
            }
        }
    }
}
