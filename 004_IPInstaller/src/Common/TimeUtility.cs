using System;

namespace IP_Installer.Common
{
    /// <summary>
    /// The local clock in the forms the program uses: as a DateTime, the day as yyyyMMdd (log file
    /// names, compared as numbers by LogFileManager) and a time stamp for file names.
    /// </summary>
    public class TimeUtility
    {
        private static readonly TimeUtility instance = new TimeUtility();

        private TimeUtility()
        {
        }

        public static TimeUtility Instance
        {
            get { return instance; }
        }

        public DateTime GetLocalTime()
        {
            return DateTime.Now;
        }

        public string GetToday()
        {
            return DateTime.Now.ToString("yyyyMMdd");
        }

        public string GetCurrentTime()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }
    }
}
