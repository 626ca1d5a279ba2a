using System;

namespace IP_Installer.Common
{
    /// <summary>
    /// Integer range with inclusive bounds. Only the parameterless constructor and ClearValue set
    /// IsFault to true; the (min, max) constructor leaves it at false.
    /// </summary>
    public class AttributeMinMax
    {
        private int minValue;
        private int maxValue;

        /// <summary>
        /// 1. Init Fault Value is true
        /// 2. Init Min Value is int.MinValue
        /// 3. Init Max Value is int.MaxValue
        /// </summary>
        public AttributeMinMax()
        {
            ClearValue();
        }

        /// <summary>
        /// Initialize the specified min, max value.
        /// </summary>
        /// <param name="min"> minimum value </param>
        /// <param name="max"> maximum value </param>
        public AttributeMinMax(int min, int max)
        {
            minValue = min;
            maxValue = max;
        }

        public bool IsFault { get; set; }

        /// <summary>
        /// Gets or sets the minimum value.
        /// </summary>
        /// <value> The minimum value. </value>
        public int MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        /// <summary>
        /// Gets or sets the maximum value.
        /// </summary>
        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        /// <summary>
        /// Widens the range to every int and marks it as a fault, so IsInRange accepts any value
        /// after this call.
        /// </summary>
        public void ClearValue()
        {
            IsFault = true;

            minValue = int.MinValue;
            maxValue = int.MaxValue;

        }

        /// <summary>
        /// Determines whether the specified value is in range.
        /// </summary>
        /// <param name="value">compare value</param>
        /// <returns>true, in range. false, out of range</returns>
        public bool IsInRange(int value)
        {
            // Both ends are inclusive: for 0..10, IsInRange(0) and IsInRange(10) are true and
            // IsInRange(11) is false.
            return value >= minValue && value <= maxValue;
        }

        /// <summary>
        /// Tries the convert to min max.
        /// </summary>
        /// <param name="minValue">The min value.</param>
        /// <param name="maxValue">The max value.</param>
        /// <returns>True, Convert complete. false, Convert fail.</returns>
        public bool TryConvert(string minValue, string maxValue)
        {
            // Both bounds go back to the int extremes first, so a null argument leaves that side
            // open. For example, TryConvert(null, "10") gives int.MinValue..10 and returns true.
            this.minValue = int.MinValue;
            this.maxValue = int.MaxValue;

            if ( minValue != null )
            {
                if ( int.TryParse(minValue, out this.minValue) == false )
                {
                    if ( maxValue != null )
                        int.TryParse(maxValue, out this.maxValue);
                }
            }

            if ( maxValue != null )
            {
                // Returns false only when maxValue is non-null and not an integer; how minValue
                // parses does not change the result.
                if ( int.TryParse(maxValue, out this.maxValue) == false )                
                    return false;
            }

            return true;
        }
    }
}
