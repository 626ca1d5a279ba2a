/*
 * Holds audio-output capability values: a channel range, a list of enable options, and a nullable
 * gain range whose setters store values as given and independently of each other.
 */
using System;
using System.Collections.Generic;

namespace IP_Installer.Common.Attribute
{
    class AttributeAudioOutput : BaseAttribute
    {
        #region Member field
        List<string> enable = new List<string>();
        /// <summary>
        /// Null means the bound was never assigned, which is distinct from zero.
        /// </summary>
        private int? minGain;
        private int? maxGain;
        #endregion

        #region Property
        public NumRange Channel { get; set; } = new NumRange();
        public List<string> Enable
        {
            get { return enable; }
            set { enable = value; }
        }
        public int? MinGain
        {
            get { return minGain; }
            set { minGain = value; }
        }
        public int? MaxGain
        {
            get { return maxGain; }
            set { maxGain = value; }
        }
        #endregion
    }
}
