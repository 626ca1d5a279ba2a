namespace IP_Installer.Common.Value
{
    /// <summary>
    /// ImageExposureValue
    /// </summary>
    internal class ExposureData
    {
        /// <summary>
        /// brightness
        /// </summary>
        private int brightness;

        /// <summary>
        /// minShutter
        /// </summary>
        private string minShutter;

        /// <summary>
        /// maxShutter
        /// </summary>
        private string maxShutter;

        /// <summary>
        /// antiFlicker
        /// </summary>
        private string antiFlicker;

        /// <summary>
        /// ssnr
        /// </summary>
        private string ssnr;

        /// <summary>
        /// ssnrLevel
        /// </summary>
        private int ssnrLevel;

        /// <summary>
        /// iris
        /// </summary>
        private string iris;

        /// <summary>
        /// irisFNo
        /// </summary>
        private string irisFNo;

        /// <summary>
        /// agc
        /// </summary>
        private string agc;

        /// <summary>
        /// Gets or sets Agc
        /// </summary>
        public string Agc
        {
            // Agc is text, while AGCLevel and AGCMaxGainLevel are nullable ints; the two are
            // separate and not converted into each other.
            get
            {
                return this.agc;
            }

            set
            {
                this.agc = value;
            }
        }

        /// <summary>
        /// Gets or sets IrisFNo
        /// </summary>
        public string IrisFNo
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
        /// Gets or sets Iris
        /// </summary>
        public string Iris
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
        /// Gets or sets SsnrLevel
        /// </summary>
        public int SsnrLevel
        {
            // SsnrLevel is a non-nullable int defaulting to 0, unlike SSNR2DLevel and SSNR3DLevel,
            // where null marks an unset value.
            get
            {
                return this.ssnrLevel;
            }

            set
            {
                this.ssnrLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets Ssnr
        /// </summary>
        public string Ssnr
        {
            get
            {
                return this.ssnr;
            }

            set
            {
                this.ssnr = value;
            }
        }

        /// <summary>
        /// Gets or sets SsnrMode
        /// </summary>
        public string SsnrMode { get; set; }

        /// <summary>
        /// Gets or sets AntiFlicker
        /// </summary>
        public string AntiFlicker
        {
            get
            {
                return this.antiFlicker;
            }

            set
            {
                this.antiFlicker = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxShutter
        /// </summary>
        public string MaxShutter
        {
            // MinShutter and MaxShutter are strings, so ordering them needs parsing; no check is
            // made that min does not exceed max.
            get
            {
                return this.maxShutter;
            }

            set
            {
                this.maxShutter = value;
            }
        }

        /// <summary>
        /// Gets or sets MinShutter
        /// </summary>
        public string MinShutter
        {
            get
            {
                return this.minShutter;
            }

            set
            {
                this.minShutter = value;
            }
        }

        /// <summary>
        /// Gets or sets PreferShutter
        /// </summary>
        public string PreferShutter { get; set; }

        /// <summary>
        /// Gets or sets PreferShutterAISupportEnable
        /// </summary>
        public bool? PreferShutterAISupportEnable { get; set; }

        /// <summary>
        /// Gets or sets SSNR2DLevel
        /// </summary>
        public int? SSNR2DLevel { get; set; }

        /// <summary>
        /// Gets or sets SSNR3DLevel
        /// </summary>
        public int? SSNR3DLevel { get; set; }

        /// <summary>
        /// Gets or sets AGCLevel
        /// </summary>
        public int? AGCLevel { get; set; }

        /// <summary>
        /// Gets or sets AGCMaxGainLevel
        /// </summary>
        public int? AGCMaxGainLevel { get; set; }

        /// <summary>
        /// Gets or sets Brightness
        /// </summary>
        public int Brightness
        {
            // Brightness defaults to 0; no check is made against MinBrightNess or MaxBrightNess
            // here.
            get
            {
                return this.brightness;
            }

            set
            {
                this.brightness = value;
            }
        }
    }
}
