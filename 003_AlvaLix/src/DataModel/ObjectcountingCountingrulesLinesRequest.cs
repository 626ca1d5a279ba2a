/*
 * Identifies a channel, one counting-rule index and a list of further index values.
 */
using System.Collections.Generic;

namespace AlvaLix.DataModel
{
    public class ObjectcountingCountingrulesLinesRequest
    {
        public int channel { get; set; }
        public int countingruleindex { get; set; }
        public List<int> index { get; set; }
    }
}
