namespace IP_Installer.Common.Value
{
    /// <summary>
    /// ImageSsdrValue
    /// </summary>
    internal class SsdrData
    {
        /// <summary>
        /// enable
        /// </summary>
        private bool enable;

        /// <summary>
        /// level
        /// </summary>
        private int level;

        /// <summary>
        /// dynamicRange
        /// </summary>
        private string dynamicRange;

        /// <summary>
        /// Gets or sets DynamicRange
        /// </summary>
        public string DynamicRange
        {
            // DynamicRange is raw text and is not checked against AttributeImageSsdr.DynamicRange.
            get
            {
                return this.dynamicRange;
            }

            set
            {
                this.dynamicRange = value;
            }
        }

        /// <summary>
        /// Gets or sets Level
        /// </summary>
        public int Level
        {
            // Level defaults to 0 and is not clamped to MinLevel or MaxLevel.
            get
            {
                return this.level;
            }

            set
            {
                this.level = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Enable
        /// </summary>
        public bool Enable
        {
            // Enable defaults to false, so an unset value cannot be told apart from disabled.
            get
            {
                return this.enable;
            }

            set
            {
                this.enable = value;
            }
        }
    }
}
