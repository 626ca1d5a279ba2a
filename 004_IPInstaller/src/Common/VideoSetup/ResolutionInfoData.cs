namespace IP_Installer.Common.VideoSetup
{
    /// <summary>
    /// Model
    /// </summary>
    public class ResolutionInfoData
    {
        /// <summary>
        /// width
        /// </summary>
        private string width;

        /// <summary>
        /// height
        /// </summary>
        private string height;

        /// <summary>
        /// maxFps
        /// </summary>
        private string maxFps;

        /// <summary>
        /// maxCbrBitrate
        /// </summary>
        private string maxCbrBitrate;

        /// <summary>
        /// minCbrBitrate
        /// </summary>
        private string minCbrBitrate;

        /// <summary>
        /// defaultCbrBitrate
        /// </summary>
        private string defaultCbrBitrate;

        /// <summary>
        /// maxVbrBitrate
        /// </summary>
        private string maxVbrBitrate;

        /// <summary>
        /// minVbrBitrate
        /// </summary>
        private string minVbrBitrate;

        /// <summary>
        /// defaultVbrBitrate
        /// </summary>
        private string defaultVbrBitrate;

        /// <summary>
        /// Gets or sets DefaultVbrBitrate
        /// </summary>
        public string DefaultVbrBitrate
        {
            // Every value in this class is held as the raw text the device reports, so callers
            // must parse it and deal with null or non-numeric text themselves.
            get
            {
                return this.defaultVbrBitrate;
            }

            // No check is made that the default lies between MinVbrBitrate and MaxVbrBitrate.
            set
            {
                this.defaultVbrBitrate = value;
            }
        }

        /// <summary>
        /// Gets or sets MinVbrBitrate
        /// </summary>
        public string MinVbrBitrate
        {
            get
            {
                return this.minVbrBitrate;
            }

            set
            {
                this.minVbrBitrate = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxVbrBitrate
        /// </summary>
        public string MaxVbrBitrate
        {
            get
            {
                return this.maxVbrBitrate;
            }

            set
            {
                this.maxVbrBitrate = value;
            }
        }

        /// <summary>
        /// Gets or sets DefaultCbrBitrate
        /// </summary>
        public string DefaultCbrBitrate
        {
            get
            {
                return this.defaultCbrBitrate;
            }

            // No check is made that the default lies between MinCbrBitrate and MaxCbrBitrate.
            set
            {
                this.defaultCbrBitrate = value;
            }
        }

        /// <summary>
        /// Gets or sets MinCbrBitrate
        /// </summary>
        public string MinCbrBitrate
        {
            get
            {
                return this.minCbrBitrate;
            }

            // The minimum is not compared with MaxCbrBitrate, so a min greater than the max is
            // stored as given.
            set
            {
                this.minCbrBitrate = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxCbrBitrate
        /// </summary>
        public string MaxCbrBitrate
        {
            get
            {
                return this.maxCbrBitrate;
            }

            set
            {
                this.maxCbrBitrate = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxFps
        /// </summary>
        public string MaxFps
        {
            // MaxFps is stored as text; a comparison such as "9" against "30" only comes out right
            // after both are parsed as numbers.
            get
            {
                return this.maxFps;
            }

            set
            {
                this.maxFps = value;
            }
        }

        /// <summary>
        /// Gets or sets Height
        /// </summary>
        public string Height
        {
            get
            {
                return this.height;
            }

            // Height and Width are independent strings with no pairing check; an empty or null
            // value is kept as is.
            set
            {
                this.height = value;
            }
        }

        /// <summary>
        /// Gets or sets Width
        /// </summary>
        public string Width
        {
            get
            {
                return this.width;
            }

            set
            {
                this.width = value;
            }
        }
    }
}
