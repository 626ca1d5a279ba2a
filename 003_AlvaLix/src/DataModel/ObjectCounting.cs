/*
 * Holds a list of channels, one index and a from/to date range, as plain data.
 */
using System;
using System.Collections.Generic;

namespace AlvaLix.DataModel
{
    public class ObjectCounting
    {
        public List<int> channel { get; set; }
        public int index { get; set; }
        public DateTime fromDate { get; set; }
        public DateTime toDate { get; set; }
    }


}
