namespace IP_Installer.Common.Attribute
{
    /// <summary>
    /// AttributeImage
    /// </summary>
    internal class AttributeImage
    {
        /// <summary>
        /// ssdr
        /// </summary>
        private AttributeImageSsdr ssdr = new AttributeImageSsdr();

        /// <summary>
        /// whiteBalance
        /// </summary>
        private AttributeImageWhiteBalance whiteBalance = new AttributeImageWhiteBalance();

        /// <summary>
        /// backLight
        /// </summary>
        private AttributeImageBacklight backLight = new AttributeImageBacklight();

        /// <summary>
        /// exposure
        /// </summary>
        private AttributeImageExposure exposure = new AttributeImageExposure();

        /// <summary>
        /// dayAndNight
        /// </summary>
        private AttributeImageDayAndNight dayAndNight = new AttributeImageDayAndNight();

        /// <summary>
        /// irLed
        /// </summary>
        private AttributeImageIrLed irLed = new AttributeImageIrLed();

        /// <summary>
        /// special
        /// </summary>
        private AttributeImageSpecial special = new AttributeImageSpecial();

        /// <summary>
        /// osd
        /// </summary>
        private AttributeImageOsd osd = new AttributeImageOsd();

        /// <summary>
        /// multiLineOverlay
        /// </summary>
        private AttributeImageMultiLineOverlay multiLineOverlay = new AttributeImageMultiLineOverlay();

        /// <summary>
        /// sensor
        /// </summary>
        private AttributeImageSensor sensor = new AttributeImageSensor();

        /// <summary>
        /// thermalColorPalette
        /// </summary>
        private AttributeImageThermalColorPalette thermalColorPalette = new AttributeImageThermalColorPalette();

        /// <summary>
        /// flip
        /// </summary>
        private AttributeImageFlip flip = new AttributeImageFlip();

        /// <summary>
        /// focus
        /// </summary>
        private AttributeImageFocus focus = new AttributeImageFocus();

        /// <summary>
        /// Gets or sets Ssdr
        /// </summary>
        internal AttributeImageSsdr Ssdr
        {
            // Every sub-attribute starts as a new, empty instance, so reads never see null unless
            // a setter assigns it.
            get
            {
                return this.ssdr;
            }

            // The setters replace the whole sub-attribute, and null is accepted; after that,
            // member access such as Ssdr.MaxLevel would throw.
            set
            {
                this.ssdr = value;
            }
        }

        /// <summary>
        /// Gets or sets WhiteBalance
        /// </summary>
        internal AttributeImageWhiteBalance WhiteBalance
        {
            get
            {
                return this.whiteBalance;
            }

            set
            {
                this.whiteBalance = value;
            }
        }

        /// <summary>
        /// Gets or sets BackLight
        /// </summary>
        internal AttributeImageBacklight BackLight
        {
            get
            {
                return this.backLight;
            }

            set
            {
                this.backLight = value;
            }
        }

        /// <summary>
        /// Gets or sets Exposure
        /// </summary>
        internal AttributeImageExposure Exposure
        {
            get
            {
                return this.exposure;
            }

            set
            {
                this.exposure = value;
            }
        }

        /// <summary>
        /// Gets or sets DayAndNight
        /// </summary>
        internal AttributeImageDayAndNight DayAndNight
        {
            get
            {
                return this.dayAndNight;
            }

            set
            {
                this.dayAndNight = value;
            }
        }

        /// <summary>
        /// Gets or sets IrLed
        /// </summary>
        internal AttributeImageIrLed IrLed
        {
            get
            {
                return this.irLed;
            }

            set
            {
                this.irLed = value;
            }
        }

        /// <summary>
        /// Gets or sets Special
        /// </summary>
        internal AttributeImageSpecial Special
        {
            get
            {
                return this.special;
            }

            set
            {
                this.special = value;
            }
        }

        /// <summary>
        /// Gets or sets Osd
        /// </summary>
        internal AttributeImageOsd Osd
        {
            get
            {
                return this.osd;
            }

            set
            {
                this.osd = value;
            }
        }

        /// <summary>
        /// Gets or sets MultiLineOverlay
        /// </summary>
        internal AttributeImageMultiLineOverlay MultiLineOverlay
        {
            // MultiLineOverlay and Osd are separate attribute sets; each is read and replaced on
            // its own.
            get
            {
                return this.multiLineOverlay;
            }

            set
            {
                this.multiLineOverlay = value;
            }
        }

        /// <summary>
        /// Gets or sets Sensor
        /// </summary>
        internal AttributeImageSensor Sensor
        {
            get
            {
                return this.sensor;
            }

            set
            {
                this.sensor = value;
            }
        }

        /// <summary>
        /// Gets or sets ThermalColorPalette
        /// </summary>
        internal AttributeImageThermalColorPalette ThermalColorPalette
        {
            // Like the others, ThermalColorPalette, Flip and Focus start non-null but can be set
            // to null.
            get
            {
                return this.thermalColorPalette;
            }

            set
            {
                this.thermalColorPalette = value;
            }
        }

        /// <summary>
        /// Gets or sets Flip
        /// </summary>
        internal AttributeImageFlip Flip
        {
            get
            {
                return this.flip;
            }

            set
            {
                this.flip = value;
            }
        }

        /// <summary>
        /// Gets or sets Focus
        /// </summary>
        internal AttributeImageFocus Focus
        {
            get
            {
                return this.focus;
            }

            set
            {
                this.focus = value;
            }
        }
    }
}
