using IP_Installer.Device;
using System;
using System.Windows.Forms;

namespace IP_Installer.UI
{
    /// <summary>
    /// The start of the program and the state every screen shares: the open project and the user settings.
    /// </summary>
    internal static class Program
    {
        /// <summary>The open project (device list, bookmarks, project settings).</summary>
        public static ProjectConfig DMProject { get; set; }

        /// <summary>The user settings, kept in UserConfig.xml beside the program.</summary>
        public static DeviceConfig GUserInfo { get; set; }

        /// <summary>True while the status monitor is running.</summary>
        public static bool GBMonitoring { get; set; }

        /// <summary>True while the debug log screen collects device logs.</summary>
        public static bool isDebugLog { get; set; }

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            GUserInfo = new DeviceConfig();
            GUserInfo.LoadConfiguration();
            DMProject = new ProjectConfig();

            Application.Run(new MainForm());
        }
    }
}
