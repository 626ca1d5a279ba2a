namespace IP_Installer.Common.Attribute
{
    using System.Collections.Generic;

    /// <summary>
    /// AttributeImageExposure
    /// </summary>
    internal class AttributeImageExposure
        : BaseAttribute
    {
        /// <summary>
        /// minBrightNess
        /// </summary>
        private int minBrightNess;

        /// <summary>
        /// maxBrightNess
        /// </summary>
        private int maxBrightNess;

        /// <summary>
        /// minimumShutterSpeed
        /// </summary>
        private List<string> minimumShutterSpeed = new List<string>();

        /// <summary>
        /// maximumShutterSpeed
        /// </summary>
        private List<string> maximumShutterSpeed = new List<string>();

        /// <summary>
        /// antiFlcker
        /// </summary>
        private List<string> antiFlcker = new List<string>();

        /// <summary>
        /// ssnrEnable
        /// </summary>
        private List<string> ssnrEnable = new List<string>();

        /// <summary>
        /// iris
        /// </summary>
        private List<string> iris = new List<string>();

        /// <summary>
        /// irisFNo
        /// </summary>
        private List<string> irisFNo = new List<string>();

        /// <summary>
        /// agc
        /// </summary>
        private List<string> agc = new List<string>();

        /// <summary>
        /// Gets or sets PreferShutterSpeed
        /// </summary>
        public List<string> PreferShutterSpeed { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets AGCLevel
        /// </summary>
        public NumRange AGCLevel { get; set; } = new NumRange();

        /// <summary>
        /// Gets or sets AGCMaxGainLevel
        /// </summary>
        public NumRange AGCMaxGainLevel { get; set; } = new NumRange();

        /// <summary>
        /// Gets or sets SsnrLevel
        /// </summary>
        public NumRange SsnrLevel { get; set; } = new NumRange();

        /// <summary>
        /// Gets or sets SSNR2DLevel
        /// </summary>
        public NumRange Ssnr2DLevel { get; set; } = new NumRange();

        /// <summary>
        /// Gets or sets SSNR3DLevel
        /// </summary>
        public NumRange Ssnr3DLevel { get; set; } = new NumRange();

        /// <summary>
        /// Gets or sets SsnrMode
        /// </summary>
        public List<string> SsnrMode { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets MinBrightNess
        /// </summary>
        public int MinBrightNess
        {
            // MinBrightNess and MaxBrightNess default to 0 and are not compared with each other.
            get
            {
                return this.minBrightNess;
            }

            set
            {
                this.minBrightNess = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxBrightNess
        /// </summary>
        public int MaxBrightNess
        {
            get
            {
                return this.maxBrightNess;
            }

            set
            {
                this.maxBrightNess = value;
            }
        }

        /// <summary>
        /// Gets or sets MinimumShutterSpeed
        /// </summary>
        public List<string> MinimumShutterSpeed
        {
            // The shutter lists hold device strings in the order they were filled in; nothing here
            // sorts them or removes duplicates.
            get
            {
                return this.minimumShutterSpeed;
            }

            set
            {
                this.minimumShutterSpeed = value;
            }
        }

        /// <summary>
        /// Gets or sets MaximumShutterSpeed
        /// </summary>
        public List<string> MaximumShutterSpeed
        {
            get
            {
                return this.maximumShutterSpeed;
            }

            set
            {
                this.maximumShutterSpeed = value;
            }
        }

        /// <summary>
        /// Gets or sets IsPreferShutterAISupportEnable
        /// </summary>
        public bool IsPreferShutterAISupportEnable { get; set; }

        /// <summary>
        /// Gets or sets AntiFlcker
        /// </summary>
        public List<string> AntiFlcker
        {
            // The AntiFlcker spelling is used as it stands; renaming it would break every caller
            // that uses it.
            get
            {
                return this.antiFlcker;
            }

            set
            {
                this.antiFlcker = value;
            }
        }

        /// <summary>
        /// Gets or sets SsnrEnable
        /// </summary>
        public List<string> SsnrEnable
        {
            // SsnrEnable is a list of strings, not a bool, so it holds whatever options the device
            // reports.
            get
            {
                return this.ssnrEnable;
            }

            set
            {
                this.ssnrEnable = value;
            }
        }

        /// <summary>
        /// Gets or sets Iris
        /// </summary>
        public List<string> Iris
        {
            get
            {
                return this.iris;
            }

            set
            {
                this.iris = value;
            }
        }

        /// <summary>
        /// Gets or sets IrisFNo
        /// </summary>
        public List<string> IrisFNo
        {
            get
            {
                return this.irisFNo;
            }

            set
            {
                this.irisFNo = value;
            }
        }

        /// <summary>
        /// Gets or sets Agc
        /// </summary>
        public List<string> Agc
        {
            // Agc lists the text options, while AGCLevel and AGCMaxGainLevel hold NumRange values,
            // kept separately.
            get
            {
                return this.agc;
            }

            set
            {
                this.agc = value;
            }
        }
    }
}
