/*
 * Plain data holders for detection settings. Most values are nullable, so a setting that was never
 * filled stays null instead of reading as false or 0. WiseAIBestShotData keeps every
 * WiseAIObjectData field and adds an image quality.
 */
using IP_Installer.Common.Value;
using System.Collections.Generic;
using System.Reflection;

namespace IP_Installer.Common
{
    public class DetectionData
    {
        public bool? Enable { get; set; }
        public string Sensitivity { get; set; }
        public int? SensitivityLevel { get; set; }
        public int? Duration { get; set; }
        public bool? DarknessDetection { get; set; }
        public bool? AutoSimpleFocus { get; set; }
    }

    public class ObjectDetectionData
    {
        public bool? Enable { get; set; }
        public List<string> ObjectTypesList { get; set; } = new List<string>();
        public List<string> ObjectTypeDetailsList { get; set; } = new List<string>();
        public int? Duration { get; set; }
    }
    [Obfuscation(Exclude = true, Feature = "renaming")]
    public class WiseAIObjectData
    {
        /// <summary>
        /// channel is the only non-nullable number here and starts at 0.
        /// </summary>
        public int channel { get; set; } = 0;
        public bool? enable { get; set; }
        public List<string> objectTypes { get; set; }=new List<string>();
        public List<string> objectTypesDetail { get; set; } = new List<string>();
        public int? duration { get; set; }
    }

    public class WiseAIBestShotData: WiseAIObjectData
    {
        public int? imageQuality { get; set; }
    }
}
