/*
 * Removes old status monitor log files. DeleteOldStatusMonitorLog reads the log folder and the
 * retention value from Program.GUserInfo and today's value from TimeUtility, parsing both values
 * as integers. It then deletes each .txt file whose numeric name is below today minus the
 * retention value.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using IP_Installer.UI;

namespace IP_Installer.Common
{
    public class LogFileManager
    {
#region Members       
        private static LogFileManager instance;
#endregion

        private LogFileManager()
        {
        }

        public static LogFileManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new LogFileManager();
                return instance;
            }
        }
#region public method - internal used interface
        /// <summary>
        /// Nothing is deleted if the folder is missing, or if either the retention setting or
        /// today's value fails to parse as an integer.
        /// </summary>
        public void DeleteOldStatusMonitorLog()
        {
            if (Directory.Exists(Program.GUserInfo.StatusMonitorLogPath))
            {
                var myFiles = Directory.GetFiles(Program.GUserInfo.StatusMonitorLogPath);

                int reserveDay, currTime;
                bool converterReserveDay = Int32.TryParse(Program.GUserInfo.StatusMonitorLogDeleteDay, out reserveDay);
                bool converterCurrDay = Int32.TryParse(TimeUtility.Instance.GetToday(), out currTime);
                if (converterReserveDay && converterCurrDay)
                {
                    foreach (var fileName in myFiles)
                    {
                        if (IsDeletedFile(fileName, reserveDay, currTime))
                            File.Delete(fileName);
                    }
                }
            }
        }
        
#endregion
#region private method - by class level
        /// <summary>
        /// A file qualifies only when its last path segment contains ".txt" and the rest parses as
        /// an integer. For example, with today at 500 and 30 kept, "469.txt" is deleted and
        /// "470.txt" stays. Names that are not numbers are never deleted.
        /// </summary>
        private bool IsDeletedFile(string fileName, int reserveDay, int currentDay)
        {
            bool isDeleted = false;

            var splitResult = Regex.Split(fileName, @"\\");
            if (splitResult.Length > 0)
            {
                string targetFileName = splitResult.Last();
                if (targetFileName.Contains(".txt"))
                {
                    string fileIndex = Regex.Replace(targetFileName, ".txt", "");
                    if (fileIndex.Length > 0)
                    {
                        int value = 0;
                        if (Int32.TryParse(fileIndex, out value))
                        {
                            if (value < (currentDay - reserveDay))
                                return true;
                        }
                    }
                }
            }

            return isDeleted;
        }

        #endregion
    }
}
