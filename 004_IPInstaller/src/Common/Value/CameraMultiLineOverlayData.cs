namespace IP_Installer.Common.Value
{
    using System.Text;

    /// <summary>
    /// CameraMultiLineOverlayData
    /// </summary>
    public class CameraMultiLineOverlayData
    {
        /// <summary>
        /// enable
        /// </summary>
        private string enable;

        /// <summary>
        /// oSDType
        /// </summary>
        private string oSDType;

        /// <summary>
        /// oSD
        /// </summary>
        private string oSD;

        /// <summary>
        /// dateFormat
        /// </summary>
        private string dateFormat;

        /// <summary>
        /// weekDay
        /// </summary>
        private string weekDay;

        /// <summary>
        /// oSDBlink
        /// </summary>
        private string oSDBlink;

        /// <summary>
        /// positionX
        /// </summary>
        private string positionX;

        /// <summary>
        /// positionY
        /// </summary>
        private string positionY;

        /// <summary>
        /// fontSize
        /// </summary>
        private string fontSize;

        /// <summary>
        /// oSDColor
        /// </summary>
        private string oSDColor;

        /// <summary>
        /// transparency
        /// </summary>
        private string transparency;

        /// <summary>
        /// index
        /// </summary>
        private string index;

        /// <summary>
        /// imagePreview
        /// </summary>
        private string imagePreview;

        /// <summary>
        /// setType
        /// </summary>
        private string setType;

        /// <summary>
        /// Gets or sets Enable
        /// </summary>
        public string Enable
        {
            // Every field in this class is kept as the raw string exchanged with the device;
            // nothing is validated, so null, empty or out-of-range text is stored as given.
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
        /// Gets or sets OSDType
        /// </summary>
        public string OSDType
        {
            get
            {
                return this.oSDType;
            }

            set
            {
                this.oSDType = value;
            }
        }

        /// <summary>
        /// Gets or sets OSD
        /// </summary>
        public string OSD
        {
            get
            {
                return this.oSD;
            }

            set
            {
                this.oSD = value;
            }
        }

        /// <summary>
        /// Gets or sets DateFormat
        /// </summary>
        public string DateFormat
        {
            get
            {
                return this.dateFormat;
            }

            set
            {
                this.dateFormat = value;
            }
        }

        /// <summary>
        /// Gets or sets WeekDay
        /// </summary>
        public string WeekDay
        {
            get
            {
                return this.weekDay;
            }

            set
            {
                this.weekDay = value;
            }
        }

        /// <summary>
        /// Gets or sets OSDBlink
        /// </summary>
        public string OSDBlink
        {
            get
            {
                return this.oSDBlink;
            }

            set
            {
                this.oSDBlink = value;
            }
        }

        /// <summary>
        /// Gets or sets PositionX
        /// </summary>
        public string PositionX
        {
            // PositionX and PositionY are strings; any range limits have to be enforced by the
            // caller after parsing.
            get
            {
                return this.positionX;
            }

            set
            {
                this.positionX = value;
            }
        }

        /// <summary>
        /// Gets or sets PositionY
        /// </summary>
        public string PositionY
        {
            get
            {
                return this.positionY;
            }

            set
            {
                this.positionY = value;
            }
        }

        /// <summary>
        /// Gets or sets FontSize
        /// </summary>
        public string FontSize
        {
            // FontSize, OSDColor and Transparency are held as device text rather than numbers or
            // enums, so their meaning depends on how the caller parses them.
            get
            {
                return this.fontSize;
            }

            set
            {
                this.fontSize = value;
            }
        }

        /// <summary>
        /// Gets or sets OSDColor
        /// </summary>
        public string OSDColor
        {
            get
            {
                return this.oSDColor;
            }

            set
            {
                this.oSDColor = value;
            }
        }

        /// <summary>
        /// Gets or sets Transparency
        /// </summary>
        public string Transparency
        {
            get
            {
                return this.transparency;
            }

            set
            {
                this.transparency = value;
            }
        }

        /// <summary>
        /// Gets or sets Index
        /// </summary>
        public string Index
        {
            // Index is a string and is not checked for duplicates, so two overlays can carry the
            // same Index.
            get
            {
                return this.index;
            }

            set
            {
                this.index = value;
            }
        }

        /// <summary>
        /// Gets or sets ImagePreview
        /// </summary>
        public string ImagePreview
        {
            get
            {
                return this.imagePreview;
            }

            set
            {
                this.imagePreview = value;
            }
        }

        /// <summary>
        /// Gets or sets SetType
        /// </summary>
        public string SetType
        {
            get
            {
                return this.setType;
            }

            // SetType is printed along with the other fields but plays no part in any logic inside
            // this class.
            set
            {
                this.setType = value;
            }
        }

        /// <summary>
        /// print overlay data
        /// </summary>
        public string PrintCameraMultiLineOverlayData()
        {
            // The output is line-based text, one "Name = value" per line; a null property shows as
            // an empty value after "=" because string concatenation treats null as empty.
            StringBuilder builder = new StringBuilder();
            // OSD and Index come first and the rest follow in a fixed order; keep that order if
            // anything compares or parses this output.
            builder.AppendLine("OSD = " + this.OSD);
            builder.AppendLine("Index = " + this.Index);
            builder.AppendLine("Enable = " + this.Enable);
            builder.AppendLine("OSDType = " + this.OSDType);
            builder.AppendLine("DateFormat = " + this.DateFormat);
            builder.AppendLine("WeekDay = " + this.WeekDay);
            builder.AppendLine("OSDBlink = " + this.OSDBlink);
            builder.AppendLine("PositionX = " + this.PositionX);
            builder.AppendLine("PositionY = " + this.PositionY);
            builder.AppendLine("FontSize = " + this.FontSize);
            builder.AppendLine("OSDColor = " + this.OSDColor);
            builder.AppendLine("Transparency = " + this.Transparency);
            builder.AppendLine("ImagePreview = " + this.ImagePreview);
            builder.AppendLine("SetType = " + this.SetType);
            // Each line ends with Environment.NewLine via AppendLine, including the last, so the
            // text always ends with a newline.
            return builder.ToString();
        }
    }
}
