namespace IP_Installer.Common.Value
{
    /// <summary>
    /// ImageWhiteBalanceValue
    /// </summary>
    internal class WhiteBalanceData
    {
        /// <summary>
        /// mode
        /// </summary>
        private string mode;

        /// <summary>
        /// red level
        /// </summary>
        private int redLevel;

        /// <summary>
        /// blue level
        /// </summary>
        private int blueLevel;

        /// <summary>
        /// Gets or sets BlueLevel
        /// </summary>
        public int BlueLevel
        {
            // BlueLevel and RedLevel default to 0 and are not clamped to the ranges in
            // AttributeImageWhiteBalance.
            get
            {
                return this.blueLevel;
            }

            set
            {
                this.blueLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets RedLevel
        /// </summary>
        public int RedLevel
        {
            get
            {
                return this.redLevel;
            }

            set
            {
                this.redLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets Mode
        /// </summary>
        public string Mode
        {
            // Mode is raw text and is not checked against ModeList.
            get
            {
                return this.mode;
            }

            set
            {
                this.mode = value;
            }
        }
    }
}
