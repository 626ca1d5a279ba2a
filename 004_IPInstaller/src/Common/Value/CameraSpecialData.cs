namespace IP_Installer.Common.Value
{
    /// <summary>
    /// ImageSpecialValue
    /// </summary>
    internal class CameraSpecialData
    {
        /// <summary>
        /// sharpnessMode
        /// </summary>
        private string sharpnessMode;

        /// <summary>
        /// sharpnessLevel
        /// </summary>
        private string sharpnessLevel;

        /// <summary>
        /// gamma
        /// </summary>
        private string gamma;

        /// <summary>
        /// colorLevel
        /// </summary>
        private string colorLevel;

        /// <summary>
        /// defogMode
        /// </summary>
        private string defogMode;

        /// <summary>
        /// defogLevel
        /// </summary>
        private string defogLevel;

        /// <summary>
        /// dis
        /// </summary>
        private string dis;

        /// <summary>
        /// Gets or sets Dis
        /// </summary>
        public string Dis
        {
            // Dis is stored as raw text alongside the other image-special settings; no checks are
            // made on it here.
            get
            {
                return this.dis;
            }

            set
            {
                this.dis = value;
            }
        }

        /// <summary>
        /// Gets or sets SharpnessMode
        /// </summary>
        public string SharpnessMode
        {
            // Mode and level pairs such as SharpnessMode and SharpnessLevel are kept separately;
            // nothing here ties a level to a particular mode.
            get
            {
                return this.sharpnessMode;
            }

            set
            {
                this.sharpnessMode = value;
            }
        }

        /// <summary>
        /// Gets or sets DefogLevel
        /// </summary>
        public string DefogLevel
        {
            get
            {
                return this.defogLevel;
            }

            // DefogLevel is text, so callers must parse it and handle null or non-numeric values.
            set
            {
                this.defogLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets DefogMode
        /// </summary>
        public string DefogMode
        {
            get
            {
                return this.defogMode;
            }

            set
            {
                this.defogMode = value;
            }
        }

        /// <summary>
        /// Gets or sets ColorLevel
        /// </summary>
        public string ColorLevel
        {
            get
            {
                return this.colorLevel;
            }

            set
            {
                this.colorLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets Gamma
        /// </summary>
        public string Gamma
        {
            // Gamma and ColorLevel are raw device strings; no range is enforced here.
            get
            {
                return this.gamma;
            }

            set
            {
                this.gamma = value;
            }
        }

        /// <summary>
        /// Gets or sets SharpnessLevel
        /// </summary>
        public string SharpnessLevel
        {
            get
            {
                return this.sharpnessLevel;
            }

            set
            {
                this.sharpnessLevel = value;
            }
        }
    }
}
