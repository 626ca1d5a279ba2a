namespace IP_Installer.Common.Value
{
    /// <summary>
    /// NVRInCamValue
    /// </summary>
    internal class NVRInCamData
    {
        /// <summary>
        /// no
        /// </summary>
        private string no;

        /// <summary>
        /// modelName
        /// </summary>
        private string modelName;

        /// <summary>
        /// macAddr
        /// </summary>
        private string macAddr;

        /// <summary>
        /// currentVersion
        /// </summary>
        private string currentVersion;

        /// <summary>
        /// Gets or sets No
        /// </summary>
        public string No
        {
            // No is a string, so sorting by it is alphabetical: "10" sorts before "2".
            get
            {
                return this.no;
            }

            set
            {
                this.no = value;
            }
        }

        /// <summary>
        /// Gets or sets ModelName
        /// </summary>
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

        /// <summary>
        /// Gets or sets MacAddr
        /// </summary>
        public string MacAddr
        {
            // MacAddr is kept as given with no format normalization, so the same address written
            // in different case or with different separators will not compare as equal.
            get
            {
                return this.macAddr;
            }

            set
            {
                this.macAddr = value;
            }
        }

        /// <summary>
        /// Gets or sets CurrentVersion
        /// </summary>
        public string CurrentVersion
        {
            // CurrentVersion is raw text; comparing versions as plain strings can order them
            // incorrectly.
            get
            {
                return this.currentVersion;
            }

            set
            {
                this.currentVersion = value;
            }
        }
    }
}
