/*
 * Holds a request naming channels, an index and an include-AI flag, plus a response listing
 * per-channel entries.
 */
using System.Collections.Generic;

namespace AlvaLix.DataModel
{
    public class ObjectCountingCheckReq
    {
        public List<int> channel { get; set; }
        public int index { get; set; }
        public bool includeAIData { get; set; }
    }

    public class ObjectCountingCheckRes
    {
        public List<ObjectCountingLive> objectCountingLive { get; set; }
    }

    public class ObjectCountingLive
    {
        public int channel { get; set; }

    }

    /// <summary>
    /// CountingRules pairs a rule index with direction/count results; ObjectCountingLive does not
    /// refer to it here.
    /// </summary>
    public class CountingRules
    {
        public int index { get; set; }
        public List<DirectionBasedResult> directionBasedResult { get; set; }

    }
    public class DirectionBasedResult
    {
        public string direction { get; set; }
        public int count { get; set; }
    }
}
