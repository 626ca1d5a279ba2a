/*
 * Keeps a preset dictionary keyed by integer, created empty on construction. MaxPresetCount is not
 * enforced against the dictionary.
 */
using System.Collections.Generic;

namespace IP_Installer.Common
{
    public class PTZConfigObject
    {
        public PTZConfigObject()
        {
            PresetList = new Dictionary<int, string>();
        }

        public int MaxPresetCount { get; set; }
        public Dictionary<int, string> PresetList { get; set; }
    }

}
