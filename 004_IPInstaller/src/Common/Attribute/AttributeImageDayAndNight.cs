namespace IP_Installer.Common.Attribute
{
    using System.Collections.Generic;

    /// <summary>
    /// AttributeImageDayAndNight
    /// </summary>
    internal class AttributeImageDayAndNight
        : BaseAttribute
    {
        /// <summary>
        /// mode
        /// </summary>
        private List<string> mode = new List<string>();

        /// <summary>
        /// dwellTime
        /// </summary>
        private List<string> dwellTime = new List<string>();

        /// <summary>
        /// duration
        /// </summary>
        private List<string> duration = new List<string>();

        /// <summary>
        /// alarmIn
        /// </summary>
        private List<string> alarmIn = new List<string>();

        /// <summary>
        /// Gets or sets Mode
        /// </summary>
        public List<string> Mode
        {
            // All lists start empty and are returned live; assigning null is possible and would
            // break enumeration.
            get
            {
                return this.mode;
            }

            set
            {
                this.mode = value;
            }
        }

        /// <summary>
        /// Gets or sets DwellTime
        /// </summary>
        public List<string> DwellTime
        {
            get
            {
                return this.dwellTime;
            }

            set
            {
                this.dwellTime = value;
            }
        }

        /// <summary>
        /// Gets or sets Duration
        /// </summary>
        public List<string> Duration
        {
            get
            {
                return this.duration;
            }

            set
            {
                this.duration = value;
            }
        }

        /// <summary>
        /// Gets or sets AlarmIn
        /// </summary>
        public List<string> AlarmIn
        {
            // AlarmIn lists the device's options as text, and an empty list means none were
            // reported.
            get
            {
                return this.alarmIn;
            }

            set
            {
                this.alarmIn = value;
            }
        }
    }
}
