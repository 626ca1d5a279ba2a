/*
 * Describes search support: a system-log flag and types, UTC and local time-search flags, and
 * per-channel event-log flags and types.
 */
using System.Collections.Generic;

namespace AlvaLix.DataModel
{
    public class SearchCapabilityModel
    {
        public bool systemlog { get; set; }
        public List<string> systemlogTypes { get; set; }
        public bool utcTimeSearch { get; set; }
        public bool localTimeSearch { get; set; }
        public List<SearchCapability> capabilities { get; set; }
    }

    public class SearchCapability
    {
        public int channel { get; set; }
        public bool eventlog { get; set; }
        public List<string> eventlogTypes { get; set; }
    }
}
