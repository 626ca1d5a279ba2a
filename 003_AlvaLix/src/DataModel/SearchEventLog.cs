/*
 * Holds an event-log search request (channels, type strings, date range), a response with a
 * channel and its log entries, and a status-400 error body.
 */
using System;
using System.Collections.Generic;

namespace AlvaLix.DataModel
{
    public class SearchEventLog
    {
        public List<int> channel { get; set; }
        public List<string> type { get; set; }
        public DateTime fromDate { get; set; }
        public DateTime toDate { get; set; }
    }

    /// <summary>
    /// Each entry keeps its date as a string, not a DateTime.
    /// </summary>
    public class logs
    {
        public string date { get; set; }
        public string type { get; set; }
        public string description { get; set; }
    }

    public class EventLogResponse
    {
        public List<SearchEventLog> eventLogDatas { get; set; }
        public int channel { get; set; }
        public List<logs> logs { get; set; }
    }

    /// <summary>
    /// Unlike Error in ResponseErrorModel, its code is an int, not a string.
    /// </summary>
    public class ErrorDetail
    {
        public int code { get; set; }
        public string details { get; set; }
        public string reason { get; set; }
    }

    public class SearchResponseCode400
    {
        public string response { get; set; }
        public ErrorDetail error { get; set; }
    }
}
