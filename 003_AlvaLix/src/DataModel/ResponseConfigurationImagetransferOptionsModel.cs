/*
 * Wraps a list of entries, each pairing a channel number with its list of object-type strings.
 */
using System.Collections.Generic;

namespace AlvaLix.DataModel
{
    public class ResponseConfigurationImagetransferOptionsModel
    {
        public List<ImageTransferOptions> imageTransferOptions { get; set; }
    }

    public class ImageTransferOptions
    {
        public int channel { get; set; }
        public List<string> objectTypes { get; set; }
    }


}
