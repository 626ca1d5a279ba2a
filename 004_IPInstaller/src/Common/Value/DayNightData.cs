namespace IP_Installer.Common.Value
{
    /// <summary>
    /// ImageDayAndNightValue
    /// </summary>
    internal class DayNightData
    {
        /// <summary>
        /// mode
        /// </summary>
        private string mode;

        /// <summary>
        /// dwellTime
        /// </summary>
        private string dwellTime;

        /// <summary>
        /// duration
        /// </summary>
        private string duration;

        /// <summary>
        /// alarmIn
        /// </summary>
        private string alarmIn;

        /// <summary>
        /// Gets or sets AlarmIn
        /// </summary>
        public string AlarmIn
        {
            // All day and night fields are raw strings; DwellTime and Duration are not parsed, so
            // units and ranges depend on the caller.
            get
            {
                return this.alarmIn;
            }

            set
            {
                this.alarmIn = value;
            }
        }

        /// <summary>
        /// Gets or sets Duration
        /// </summary>
        public string Duration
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
        /// Gets or sets DwellTime
        /// </summary>
        public string DwellTime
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
        /// Gets or sets Mode
        /// </summary>
        public string Mode
        {
            get
            {
                return this.mode;
            }

            // Mode is not checked against AttributeImageDayAndNight.Mode.
            set
            {
                this.mode = value;
            }
        }
    }
}
