using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.UI;

namespace IP_Installer.LogManager
{
    /// <summary>
    /// Writes the program's log files. Device results, status changes and certificate work go to
    /// the status monitor log folder of the user settings, one yyyyMMdd.txt per day (the folder
    /// "Show Log" opens, which LogFileManager prunes by that name). The debug trace goes to TempLog
    /// under the project's log folder (the status monitor folder when no project names one). A
    /// script run writes into the folder the script runner names. Logging never throws.
    /// </summary>
    public class LogManagerSingleton
    {
        private static LogManagerSingleton instance;
        private static readonly object padlock = new object();
        private readonly object fileLock = new object();
        private string scriptLogFile;
        private string scriptCsvFile;

        private LogManagerSingleton()
        {
        }

        public static LogManagerSingleton Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                        instance = new LogManagerSingleton();
                    return instance;
                }
            }
        }

        private static string StatusLogFolder
        {
            get
            {
                string path = Program.GUserInfo?.StatusMonitorLogPath;
                return string.IsNullOrEmpty(path) ? Path.Combine(Application.StartupPath, "Log") : path;
            }
        }

        /// <summary>Result of a job on one device (or a status change): time, name, MAC, IP, what, result.</summary>
        public void WriteLog(string deviceName, string macAddress, string ipAddress, string description, string result)
        {
            Append(Path.Combine(StatusLogFolder, TimeUtility.Instance.GetToday() + ".txt"),
                string.Join("\t", TimeUtility.Instance.GetLocalTime().ToString("yyyy-MM-dd HH:mm:ss"), deviceName, macAddress, ipAddress, description, result));
        }

        /// <summary>Certificate renewals and the status monitor switching, in the same file and form as WriteLog.</summary>
        public void WriteCertLog(string deviceName, string macAddress, string ipAddress, string function, string message)
        {
            WriteLog(deviceName, macAddress, ipAddress, function, message);
        }

        public void WriteTempLog(string message)
        {
            string folder = Program.DMProject?.LogPath;
            folder = Path.Combine(string.IsNullOrEmpty(folder) ? StatusLogFolder : folder, "TempLog");
            Append(Path.Combine(folder, TimeUtility.Instance.GetToday() + ".txt"), TimeUtility.Instance.GetLocalTime().ToString("yyyy-MM-dd HH:mm:ss") + "\t" + message);
        }

        /// <summary>Starts the log of a script run on one device: folder\name_ip_time.txt.</summary>
        public void MakeScriptFile(string deviceName, string ipAddress, string folder)
        {
            scriptLogFile = ScriptFileName(deviceName, ipAddress, folder, ".txt");
            Append(scriptLogFile, string.Join("\t", "Time", "No", "Action", "Type", "Result"));
        }

        /// <summary>Starts the CSV of the same run, which WriteScriptLog fills when asked to.</summary>
        public void MakeScriptFileForBandwidth(string deviceName, string ipAddress, string folder)
        {
            scriptCsvFile = ScriptFileName(deviceName, ipAddress, folder, ".csv");
            Append(scriptCsvFile, "Time,No,Action,Type,Result");
        }

        public void WriteScriptLog(string no, string action, string scriptType, string result, bool makeCsv)
        {
            string time = TimeUtility.Instance.GetLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
            if (scriptLogFile != null)
                Append(scriptLogFile, string.Join("\t", time, no, action, scriptType, result));
            if (makeCsv && scriptCsvFile != null)
                Append(scriptCsvFile, string.Join(",", time, no, Csv(action), Csv(scriptType), Csv(result)));
        }

        private static string ScriptFileName(string deviceName, string ipAddress, string folder, string extension)
        {
            string name = string.Format("{0}_{1}_{2:yyyyMMdd_HHmmss}{3}", deviceName, ipAddress, DateTime.Now, extension);
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return Path.Combine(string.IsNullOrEmpty(folder) ? StatusLogFolder : folder, name);
        }

        private static string Csv(string value)
        {
            value = value ?? "";
            return value.IndexOfAny(new[] { ',', '"', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        private void Append(string path, string line)
        {
            try
            {
                lock (fileLock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.AppendAllText(path, line + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[LogManager] " + path + " : " + ex.Message);
            }
        }
    }
}
