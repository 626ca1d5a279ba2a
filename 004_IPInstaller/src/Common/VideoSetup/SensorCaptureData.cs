namespace IP_Installer.Common.VideoSetup
{
    using System.Collections.Generic;

    /// <summary>
    /// SensorCaptureData
    /// </summary>
    internal class SensorCaptureData
    {
        /// <summary>
        /// currentMode
        /// </summary>
        private string currentMode;

        /// <summary>
        /// sensorCaptureFrameRate
        /// </summary>
        private string sensorCaptureFrameRate;

        /// <summary>
        /// Gets or sets MegaModeList
        /// </summary>
        public List<string> MegaModeList
        {
            // Returns the live list, so adding or removing items through this getter changes the
            // stored modes directly; an empty list means no modes are held.
            get
            {
                return this.megaModeList;
            }

            // Null can be assigned here and would make later enumeration of MegaModeList throw.
            set
            {
                this.megaModeList = value;
            }
        }

        /// <summary>
        /// Gets or sets CurrentMode
        /// </summary>
        public string CurrentMode
        {
            get
            {
                return this.currentMode;
            }

            // CurrentMode is not checked against MegaModeList, so it may name a mode that is not
            // in the list.
            set
            {
                this.currentMode = value;
            }
        }

        /// <summary>
        /// Gets or sets SensorCaptureFrameRate
        /// </summary>
        public string SensorCaptureFrameRate
        {
            get
            {
                return this.sensorCaptureFrameRate;
            }

            // Held as raw text; callers parse it and must allow for null.
            set
            {
                this.sensorCaptureFrameRate = value;
            }
        }

        private List<string> megaModeList = new List<string>();
    }
}
