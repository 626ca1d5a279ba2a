namespace IP_Installer.Common.Value
{
    /// <summary>
    /// ImageOsdValue
    /// </summary>
    internal class CameraOsdData
    {
        /// <summary>
        /// titleEnable
        /// </summary>
        private string titleEnable;

        /// <summary>
        /// title
        /// </summary>
        private string title;

        /// <summary>
        /// titlePositionX
        /// </summary>
        private string titlePositionX;

        /// <summary>
        /// titlePositionY
        /// </summary>
        private string titlePositionY;

        /// <summary>
        /// timeEnable
        /// </summary>
        private string timeEnable;

        /// <summary>
        /// timeFormat
        /// </summary>
        private string timeFormat;

        /// <summary>
        /// timePositionX
        /// </summary>
        private string timePositionX;

        /// <summary>
        /// timePositionY
        /// </summary>
        private string timePositionY;

        /// <summary>
        /// Gets or sets TimePositionY
        /// </summary>
        public string TimePositionY
        {
            // All title and time fields are raw strings with no parsing or range checks; null or
            // empty values pass through unchanged.
            get
            {
                return this.timePositionY;
            }

            set
            {
                this.timePositionY = value;
            }
        }

        /// <summary>
        /// Gets or sets TimePositionX
        /// </summary>
        public string TimePositionX
        {
            get
            {
                return this.timePositionX;
            }

            set
            {
                this.timePositionX = value;
            }
        }

        /// <summary>
        /// Gets or sets TimeFormat
        /// </summary>
        public string TimeFormat
        {
            get
            {
                return this.timeFormat;
            }

            // TimeFormat is stored exactly as the device reports it; no translation to a .NET
            // format string happens here.
            set
            {
                this.timeFormat = value;
            }
        }

        /// <summary>
        /// Gets or sets TimeEnable
        /// </summary>
        public string TimeEnable
        {
            get
            {
                return this.timeEnable;
            }

            set
            {
                this.timeEnable = value;
            }
        }

        /// <summary>
        /// Gets or sets TitlePositionY
        /// </summary>
        public string TitlePositionY
        {
            get
            {
                return this.titlePositionY;
            }

            set
            {
                this.titlePositionY = value;
            }
        }

        /// <summary>
        /// Gets or sets TitlePositionX
        /// </summary>
        public string TitlePositionX
        {
            get
            {
                return this.titlePositionX;
            }

            set
            {
                this.titlePositionX = value;
            }
        }

        /// <summary>
        /// Gets or sets Title
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }

            set
            {
                this.title = value;
            }
        }

        /// <summary>
        /// Gets or sets TitleEnable
        /// </summary>
        public string TitleEnable
        {
            get
            {
                return this.titleEnable;
            }

            // TitleEnable is text, not bool, so "true", "True", "1" and similar values are not
            // treated as equivalent here.
            set
            {
                this.titleEnable = value;
            }
        }
    }
}
