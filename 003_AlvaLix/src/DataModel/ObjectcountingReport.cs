/*
 * Holds one channel's report settings: per-rule entries with an index, an enable flag and a file
 * name and type, plus one schedule for them all.
 */
using System.Collections.Generic;

namespace AlvaLix.DataModel
{
    public class ObjectcountingReport
    {
        public int channel { get; set; }
        public List<CountingRule> CountingRules { get; set; }
        public ReportSchedule reportingSchedule { get; set; }
    }

    public class CountingRule
    {
        public int index { get; set; }
        public bool reportEnable { get; set; }
        public string reportFileName { get; set; }
        public string reportFileType { get; set; }
    }

    /// <summary>
    /// Plain strings and integers; no range for hour or minute is enforced here.
    /// </summary>
    public class ReportSchedule
    {
        public string scheduleType { get; set; }
        public string weekDay { get; set; }
        public int hour { get; set; }
        public int minute { get; set; }
    }
}
