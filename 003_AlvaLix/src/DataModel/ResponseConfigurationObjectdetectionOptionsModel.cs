/*
 * Wraps per-channel entries that pair a channel with a Duration and a list of object-type strings.
 */
using System.Collections.Generic;

namespace AlvaLix.DataModel
{
    public class ResponseConfigurationObjectdetectionOptionsModel
    {
        public List<ObjectDetectionOptions> objectDetectionOptions { get; set; }
    }

    public class ObjectDetectionOptions
    {
        public int channel { get; set; }
        public Duration duration { get; set; }
        public List<string> objectTypes { get; set; }
    }

    /// <summary>
    /// Gives an integer min and max plus an explicit integer list; nothing here ties the list to
    /// that range.
    /// </summary>
    public class Duration
    {
        public int min { get; set; }
        public int max { get; set; }
        public List<int> intList { get; set; }
    }
}
