namespace IP_Installer.Common.Attribute
{
    using System.Collections.Generic;

    /// <summary>
    /// AttributeImageBacklight
    /// </summary>
    internal class AttributeImageBacklight
        : BaseAttribute
    {
        /// <summary>
        /// modeList
        /// </summary>
        private List<string> modeList = new List<string>();

        /// <summary>
        /// blcLevel
        /// </summary>
        private List<string> blcLevel = new List<string>();

        /// <summary>
        /// hlcLevel
        /// </summary>
        private List<string> hlcLevel = new List<string>();

        /// <summary>
        /// wdrLevel
        /// </summary>
        private List<string> wdrLevel = new List<string>();

        /// <summary>
        /// minBlcLevelDetail
        /// </summary>
        private int minBlcLevelDetail;

        /// <summary>
        /// maxBlcLevelDetail
        /// </summary>
        private int maxBlcLevelDetail;

        /// <summary>
        /// minBlcAreaTop
        /// </summary>
        private int minBlcAreaTop;

        /// <summary>
        /// maxBlcAreaTop
        /// </summary>
        private int maxBlcAreaTop;

        /// <summary>
        /// minBlcAreaBottom
        /// </summary>
        private int minBlcAreaBottom;

        /// <summary>
        /// maxBlcAreaBottom
        /// </summary>
        private int maxBlcAreaBottom;

        /// <summary>
        /// minBlcAreaLeft
        /// </summary>
        private int minBlcAreaLeft;

        /// <summary>
        /// maxBlcAreaLeft
        /// </summary>
        private int maxBlcAreaLeft;

        /// <summary>
        /// minBlcAreaRight
        /// </summary>
        private int minBlcAreaRight;

        /// <summary>
        /// maxBlcAreaRight
        /// </summary>
        private int maxBlcAreaRight;

        /// <summary>
        /// minHlcLevelDetail
        /// </summary>
        private int minHlcLevelDetail;

        /// <summary>
        /// maxHlcLevelDetail
        /// </summary>
        private int maxHlcLevelDetail;

        /// <summary>
        /// minHlcMaskTone
        /// </summary>
        private int minHlcMaskTone;

        /// <summary>
        /// maxHlcMaskTone
        /// </summary>
        private int maxHlcMaskTone;

        /// <summary>
        /// Gets or sets WdrControlMode
        /// </summary>
        public List<string> WdrControlMode { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets ModeList
        /// </summary>
        public List<string> ModeList
        {
            // All list getters return the live list instance; callers that modify it change this
            // object directly.
            get
            {
                return this.modeList;
            }

            set
            {
                this.modeList = value;
            }
        }

        /// <summary>
        /// Gets or sets BlcLevel
        /// </summary>
        public List<string> BlcLevel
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
        /// Gets or sets a value indicating whether IsBlcLevelDetail
        /// </summary>
        public bool IsBlcLevelDetail { get; set; }

        /// <summary>
        /// Gets or sets MinBlcLevelDetail
        /// </summary>
        public int MinBlcLevelDetail
        {
            get
            {
                return this.minBlcLevelDetail;
            }

            set
            {
                this.minBlcLevelDetail = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxBlcLevelDetail
        /// </summary>
        public int MaxBlcLevelDetail
        {
            get
            {
                return this.maxBlcLevelDetail;
            }

            set
            {
                this.maxBlcLevelDetail = value;
            }
        }

        /// <summary>
        /// Gets or sets MinBlcAreaTop
        /// </summary>
        public int MinBlcAreaTop
        {
            // The four BLC area sides each have their own min and max, all defaulting to 0; top,
            // bottom, left and right are never compared with each other here.
            get
            {
                return this.minBlcAreaTop;
            }

            set
            {
                this.minBlcAreaTop = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxBlcAreaTop
        /// </summary>
        public int MaxBlcAreaTop
        {
            get
            {
                return this.maxBlcAreaTop;
            }

            set
            {
                this.maxBlcAreaTop = value;
            }
        }

        /// <summary>
        /// Gets or sets MinBlcAreaBottom
        /// </summary>
        public int MinBlcAreaBottom
        {
            get
            {
                return this.minBlcAreaBottom;
            }

            set
            {
                this.minBlcAreaBottom = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxBlcAreaBottom
        /// </summary>
        public int MaxBlcAreaBottom
        {
            get
            {
                return this.maxBlcAreaBottom;
            }

            set
            {
                this.maxBlcAreaBottom = value;
            }
        }

        /// <summary>
        /// Gets or sets MinBlcAreaLeft
        /// </summary>
        public int MinBlcAreaLeft
        {
            get
            {
                return this.minBlcAreaLeft;
            }

            set
            {
                this.minBlcAreaLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxBlcAreaLeft
        /// </summary>
        public int MaxBlcAreaLeft
        {
            get
            {
                return this.maxBlcAreaLeft;
            }

            set
            {
                this.maxBlcAreaLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets MinBlcAreaRight
        /// </summary>
        public int MinBlcAreaRight
        {
            get
            {
                return this.minBlcAreaRight;
            }

            set
            {
                this.minBlcAreaRight = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxBlcAreaRight
        /// </summary>
        public int MaxBlcAreaRight
        {
            get
            {
                return this.maxBlcAreaRight;
            }

            set
            {
                this.maxBlcAreaRight = value;
            }
        }

        /// <summary>
        /// Gets or sets HlcLevel
        /// </summary>
        public List<string> HlcLevel
        {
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
        /// Gets or sets MinHlcLevelDetail
        /// </summary>
        public int MinHlcLevelDetail
        {
            // The HLC detail and mask tone ranges default to 0 to 0; min is not checked against
            // max.
            get
            {
                return this.minHlcLevelDetail;
            }

            set
            {
                this.minHlcLevelDetail = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxHlcLevelDetail
        /// </summary>
        public int MaxHlcLevelDetail
        {
            get
            {
                return this.maxHlcLevelDetail;
            }

            set
            {
                this.maxHlcLevelDetail = value;
            }
        }

        /// <summary>
        /// Gets or sets MinHlcMaskTone
        /// </summary>
        public int MinHlcMaskTone
        {
            get
            {
                return this.minHlcMaskTone;
            }

            set
            {
                this.minHlcMaskTone = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxHlcMaskTone
        /// </summary>
        public int MaxHlcMaskTone
        {
            get
            {
                return this.maxHlcMaskTone;
            }

            set
            {
                this.maxHlcMaskTone = value;
            }
        }

        /// <summary>
        /// Gets or sets WdrLevel
        /// </summary>
        public List<string> WdrLevel
        {
            // WdrLevel is a list of device strings; the separate WdrControlMode list is not linked
            // to it.
            get
            {
                return this.wdrLevel;
            }

            set
            {
                this.wdrLevel = value;
            }
        }
    }
}
