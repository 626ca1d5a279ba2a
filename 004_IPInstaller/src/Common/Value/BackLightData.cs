namespace IP_Installer.Common.Value
{
    /// <summary>
    /// ImageBacklightValue
    /// </summary>
    internal class BackLightData
    {
        /// <summary>
        /// mode
        /// </summary>
        private string mode;

        /// <summary>
        /// blcLevel
        /// </summary>
        private string blcLevel;

        /// <summary>
        /// blcLevelDetail
        /// </summary>
        private int blcLevelDetail;

        /// <summary>
        /// wdrLevel
        /// </summary>
        private string wdrLevel;

        /// <summary>
        /// hlcLevel
        /// </summary>
        private string hlcLevel;

        /// <summary>
        /// hlcLevelDetail
        /// </summary>
        private int hlcLevelDetail;

        /// <summary>
        /// hlcMaskTone
        /// </summary>
        private int hlcMaskTone;

        /// <summary>
        /// Gets or sets WdrControl
        /// </summary>
        public string WdrControl { get; set; }

        /// <summary>
        /// Gets or sets HlcMaskTone
        /// </summary>
        public int HlcMaskTone
        {
            // HlcMaskTone, HlcLevelDetail and BlcLevelDetail are ints that default to 0; nothing
            // here checks them against the ranges in AttributeImageBacklight.
            get
            {
                return this.hlcMaskTone;
            }

            set
            {
                this.hlcMaskTone = value;
            }
        }

        /// <summary>
        /// Gets or sets HlcLevel
        /// </summary>
        public string HlcLevel
        {
            // The level fields are strings while the detail fields are ints; the two kinds are
            // stored separately and never converted into each other.
            get
            {
                return this.hlcLevel;
            }

            set
            {
                this.hlcLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets HlcLevelDetail
        /// </summary>
        public int HlcLevelDetail
        {
            get
            {
                return this.hlcLevelDetail;
            }

            set
            {
                this.hlcLevelDetail = value;
            }
        }

        /// <summary>
        /// Gets or sets WdrLevel
        /// </summary>
        public string WdrLevel
        {
            get
            {
                return this.wdrLevel;
            }

            set
            {
                this.wdrLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets BlcLevel
        /// </summary>
        public string BlcLevel
        {
            get
            {
                return this.blcLevel;
            }

            set
            {
                this.blcLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets BlcLevelDetail
        /// </summary>
        public int BlcLevelDetail
        {
            get
            {
                return this.blcLevelDetail;
            }

            set
            {
                this.blcLevelDetail = value;
            }
        }

        /// <summary>
        /// Gets or sets Mode
        /// </summary>
        public string Mode
        {
            get
            {
                return this.mode;
            }

            // Mode is raw text and is not checked against the modes the device offers.
            set
            {
                this.mode = value;
            }
        }
    }
}
