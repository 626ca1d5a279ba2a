namespace IP_Installer.Common.Attribute
{
    using System.Collections.Generic;

    /// <summary>
    /// AttributeImageSsdr
    /// </summary>
    internal class AttributeImageSsdr
        : BaseAttribute
    {
        /// <summary>
        /// enable
        /// </summary>
        private bool enable;

        /// <summary>
        /// minLevel
        /// </summary>
        private int minLevel;

        /// <summary>
        /// maxLevel
        /// </summary>
        private int maxLevel;

        /// <summary>
        /// dynamicRange
        /// </summary>
        private List<string> dynamicRange = new List<string>();

        /// <summary>
        /// Gets or sets a value indicating whether Enable
        /// </summary>
        public bool Enable
        {
            // Enable defaults to false, and MinLevel and MaxLevel default to 0, so an unfilled
            // instance describes an empty 0 to 0 range.
            get
            {
                return this.enable;
            }

            set
            {
                this.enable = value;
            }
        }

        /// <summary>
        /// Gets or sets MinLevel
        /// </summary>
        public int MinLevel
        {
            get
            {
                return this.minLevel;
            }

            set
            {
                this.minLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxLevel
        /// </summary>
        public int MaxLevel
        {
            // MaxLevel is not checked against MinLevel; a max below the min is stored as given.
            get
            {
                return this.maxLevel;
            }

            set
            {
                this.maxLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets DynamicRange
        /// </summary>
        public List<string> DynamicRange
        {
            // Returns the live list; an empty list means no dynamic range options are held.
            get
            {
                return this.dynamicRange;
            }

            set
            {
                this.dynamicRange = value;
            }
        }
    }
}
