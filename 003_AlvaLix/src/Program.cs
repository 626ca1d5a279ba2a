using System;
using System.IO;
using System.Windows.Forms;
using AlvaLix.Common;
using IP_Installer.MultiLanguage;

namespace AlvaLix
{
    static class Program
    {
        /// <summary>
        /// IP_Installer starts this program with "pass:&lt;project password&gt; &lt;project file&gt;",
        /// as one argument or split at the spaces; both are read the same way. Given as exactly
        /// two quoted arguments, the password may contain spaces.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string line = string.Join(" ", args).Trim();
            string password = string.Empty;
            string configPath = string.Empty;
            if (args.Length == 2 && args[0].StartsWith("pass:"))
            {
                password = args[0].Substring(5);
                configPath = args[1].Trim();
            }
            else if (line.StartsWith("pass:"))
            {
                int space = line.IndexOf(' ');
                password = space < 0 ? line.Substring(5) : line.Substring(5, space - 5);
                configPath = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
            }

            FensafenConfig.LoadDevices(configPath, password);
            if (FensafenConfig.Language != string.Empty)
                MultilingualOperation.Language = FensafenConfig.Language;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Objects and their samples are kept beside the project file.
            string objectDir = Path.Combine(configPath == string.Empty ? Application.StartupPath : Path.GetDirectoryName(Path.GetFullPath(configPath)), "AlvaLix");
            Application.Run(new AlvaLixForm(objectDir));
        }
    }
}
