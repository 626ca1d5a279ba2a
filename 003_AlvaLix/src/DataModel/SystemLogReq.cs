/*
 * Holds a list of log-type strings and a from/to date range, with no channel.
 */
using System;
using System.Collections.Generic;

namespace AlvaLix.DataModel
{
    public class SystemLogReq
    {
        public List<string> type { get; set; }
        public DateTime fromDate { get; set; }
        public DateTime toDate { get; set; }
    }
}
