/*
 * Holds one channel's detection settings (enable flag, integer duration, object types) and a
 * separate class with only a model ID string.
 */
using System.Collections.Generic;


namespace AlvaLix.DataModel
{
    public class ObjectDetection
    {
        public int channel { get; set; }
        public bool enable { get; set; }
        public int duration { get; set; }
        public List<string> objectTypes { get; set; }
    }

    public class PostConfigurationAlvalixModel
    {
        public string modelID { get; set; }
    }
}
