/*
 * Holds audio settings as plain data: a setup pairs one input and one output object, both created
 * with the setup so neither field starts null. Nullable members stay null until set, while
 * SampleRate defaults to zero.
 */
namespace IP_Installer.Common
{
    public class AudioSetupObject
    {
        public AudioSetupObject() { }

        public AudioInputObject AudioInput = new AudioInputObject();

        public AudioOutputObject AudioOutput = new AudioOutputObject();
    }

    public class AudioInputObject
    {
        public int SampleRate { get; set; }
        public string Mode { get; set; }
        public string Source { get; set; }
        public bool? PowerOnExternalMIC { get; set; }
        public string EncodingType { get; set; }
        public int? Bitrate { get; set; }
        public int? Gain { get; set; }
        public bool? NoiseReduction { get; set; }
        public int? NoiseReductionSensitivity { get; set; }
    }

    public class AudioOutputObject
    {
        public int SampleRate { get; set; }
        public string DecodingType { get; set; }
        public string Mode { get; set; }
        /// <summary>
        /// Bitrate is a string on the output side but a nullable int on the input side.
        /// </summary>
        public string Bitrate { get; set; }
        public bool? Enable { get; set; }
        public int? Gain { get; set; }
    }
}
