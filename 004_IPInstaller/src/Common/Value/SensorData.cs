namespace IP_Installer.Common.Value
{
    /// <summary>
    /// ImageSensorValue
    /// </summary>
    internal class SensorData
    {
        /// <summary>
        /// sensorRange
        /// </summary>
        private string sensorRange;

        /// <summary>
        /// Gets or sets SensorRange
        /// </summary>
        public string SensorRange
        {
            // SensorRange is held as the device string; null means no value has been set.
            get
            {
                return this.sensorRange;
            }

            set
            {
                this.sensorRange = value;
            }
        }
    }
}
