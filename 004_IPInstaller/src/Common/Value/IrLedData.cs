namespace IP_Installer.Common.Value
{
    /// <summary>
    /// ImageIrLedValue
    /// </summary>
    internal class IrLedData
    {
        /// <summary>
        /// irMode
        /// </summary>
        private string irMode;

        /// <summary>
        /// irLevel
        /// </summary>
        private string irLevel;

        /// <summary>
        /// Gets or sets IrMode
        /// </summary>
        public string IrMode
        {
            // IrMode and IrLevel are raw strings; nothing here enforces that a level goes with a
            // given mode.
            get
            {
                return this.irMode;
            }

            set
            {
                this.irMode = value;
            }
        }

        /// <summary>
        /// Gets or sets IrLevel
        /// </summary>
        public string IrLevel
        {
            // IrLevel is text, so callers must parse it and allow for null.
            get
            {
                return this.irLevel;
            }

            set
            {
                this.irLevel = value;
            }
        }
    }
}
