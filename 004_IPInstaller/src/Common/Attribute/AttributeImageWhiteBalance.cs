namespace IP_Installer.Common.Attribute
{
    using System.Collections.Generic;

    /// <summary>
    /// AttributeImageWhiteBalance
    /// </summary>
    internal class AttributeImageWhiteBalance
        : BaseAttribute
    {
        /// <summary>
        /// modeList
        /// </summary>
        private List<string> modeList = new List<string>();

        /// <summary>
        /// useAwcControl
        /// </summary>
        private bool useAwcControl;

        /// <summary>
        /// useRedLevel
        /// </summary>
        private bool useRedLevel;

        /// <summary>
        /// useBlueLevel
        /// </summary>
        private bool useBlueLevel;

        /// <summary>
        /// minRedLevel
        /// </summary>
        private int minRedLevel;

        /// <summary>
        /// maxRedLevel
        /// </summary>
        private int maxRedLevel;

        /// <summary>
        /// minBlueLevel
        /// </summary>
        private int minBlueLevel;

        /// <summary>
        /// maxBlueLevel
        /// </summary>
        private int maxBlueLevel;

        /// <summary>
        /// Gets or sets ModeList
        /// </summary>
        public List<string> ModeList
        {
            // ModeList returns the live list; an empty list means no modes are held.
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
        /// Gets or sets a value indicating whether UseAwcControl
        /// </summary>
        public bool UseAwcControl
        {
            // The Use flags default to false; when one is false, the matching min and max may
            // still be 0.
            get
            {
                return this.useAwcControl;
            }

            set
            {
                this.useAwcControl = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether UseRedLevel
        /// </summary>
        public bool UseRedLevel
        {
            get
            {
                return this.useRedLevel;
            }

            set
            {
                this.useRedLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether UseBlueLevel
        /// </summary>
        public bool UseBlueLevel
        {
            get
            {
                return this.useBlueLevel;
            }

            set
            {
                this.useBlueLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets MinRedLevel
        /// </summary>
        public int MinRedLevel
        {
            // The red and blue ranges default to 0 to 0, and min is not checked against max.
            get
            {
                return this.minRedLevel;
            }

            set
            {
                this.minRedLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxRedLevel
        /// </summary>
        public int MaxRedLevel
        {
            get
            {
                return this.maxRedLevel;
            }

            set
            {
                this.maxRedLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets MinBlueLevel
        /// </summary>
        public int MinBlueLevel
        {
            get
            {
                return this.minBlueLevel;
            }

            set
            {
                this.minBlueLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxBlueLevel
        /// </summary>
        public int MaxBlueLevel
        {
            get
            {
                return this.maxBlueLevel;
            }

            set
            {
                this.maxBlueLevel = value;
            }
        }
    }
}
