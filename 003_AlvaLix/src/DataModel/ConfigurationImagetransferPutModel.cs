/*
 * Holds one channel's image-transfer settings: an enable flag, object-type strings and an integer
 * image quality.
 */
using System.Collections.Generic;

namespace AlvaLix.DataModel
{
    public class ConfigurationImagetransferPutModel
    {
        public int channel { get; set; }
        public bool enable { get; set; }
        public List<string> objectTypes { get; set; }
        public int imageQuality { get; set; }
    }

}
