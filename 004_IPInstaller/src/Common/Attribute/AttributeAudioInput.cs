/*
 * Holds audio-input capability values as plain settable state: string lists of allowed options,
 * nullable integer bounds for gain and noise-reduction sensitivity, and a channel range object.
 * Each property only reads or replaces its backing field, so whatever fills this object and
 * whatever reads it share the same list instances.
 */
using System;
using System.Collections.Generic;

namespace IP_Installer.Common.Attribute
{
    class AttributeAudioInput : BaseAttribute
    {
        #region Member field
        /// <summary>
        /// Each list starts empty, so a reader gets an empty list rather than null unless a caller
        /// assigns null through the setter. The setter swaps the reference and does not copy
        /// entries.
        /// </summary>
        List<string> source = new List<string>();
        List<string> powerOnExternalMIC = new List<string>();
        List<string> encodingType = new List<string>();
        List<string> bitrate = new List<string>();
        /// <summary>
        /// Null means no bound was assigned. The min and max setters work independently and accept
        /// any pair, so a caller that needs min at or below max must check that itself.
        /// </summary>
        private int? minGain;
        private int? maxGain;
        List<string> noiseReduction = new List<string>();
        private int? minNoiseReductionSensitivity;
        private int? maxNoiseReductionSensitivity;
        #endregion

        #region Property
        public NumRange Channel { get; set; } = new NumRange();
        public List<string> Source
        {
            get { return source; }
            set { source = value; }
        }
        public List<string> PowerOnExternalMIC
        {
            get { return powerOnExternalMIC; }
            set { powerOnExternalMIC = value; }
        }
        public List<string> EncodingType
        {
            get { return encodingType; }
            set { encodingType = value; }
        }
        public List<string> Bitrate
        {
            get { return bitrate; }
            set { bitrate = value; }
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
        public List<string> NoiseReduction
        {
            get { return noiseReduction; }
            set { noiseReduction = value; }
        }
        public int? MinNoiseReductionSensitivity
        {
            get { return minNoiseReductionSensitivity; }
            set { minNoiseReductionSensitivity = value; }
        }
        public int? MaxNoiseReductionSensitivity
        {
            get { return maxNoiseReductionSensitivity; }
            set { maxNoiseReductionSensitivity = value; }
        }

        #endregion
    }
}
