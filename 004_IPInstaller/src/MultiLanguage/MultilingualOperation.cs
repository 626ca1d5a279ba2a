using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace IP_Installer.MultiLanguage
{
    /// <summary>
    /// Translates the program's English texts into the language the user chose (ChangeLanguageForm,
    /// DeviceConfig.UserLanguage). The translations of one language are in
    /// Language\&lt;language&gt;.txt beside the program: UTF-8, one "English text[TAB]translation" per
    /// line, "\n" standing for a line break, lines starting with # ignored. A text the chosen
    /// language lacks comes from Language\English.txt, which gives the texts named by a key, then as given.
    /// </summary>
    public static class MultilingualOperation
    {
        private static string language;
        private static string tableLanguage;
        private static Dictionary<string, string> table = new Dictionary<string, string>();
        private static readonly object tableLock = new object();

        /// <summary>
        /// The language name as ChangeLanguageForm lists it ("English", "Korean", ...). Until it is
        /// set, it is the choice saved in the user settings.
        /// </summary>
        public static string Language
        {
            get
            {
                string name = language ?? UI.Program.GUserInfo?.UserLanguage;
                return string.IsNullOrEmpty(name) ? "English" : name;
            }
            set { language = value; }
        }

        public static string GetTransText(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            string translated;
            return GetTable().TryGetValue(text, out translated) ? translated : text;
        }

        /// <summary>The translation with {0}, {1}, ... filled from args.</summary>
        public static string GetTransText(string text, params string[] args)
        {
            string translated = GetTransText(text);
            return args == null || args.Length == 0 || translated == null ? translated : string.Format(translated, args);
        }

        private static Dictionary<string, string> GetTable()
        {
            lock (tableLock)
            {
                string name = Language;
                if (name != tableLanguage)
                {
                    table = LoadTable("English");
                    foreach (KeyValuePair<string, string> pair in LoadTable(name))
                        table[pair.Key] = pair.Value;
                    tableLanguage = name;
                }
                return table;
            }
        }

        private static Dictionary<string, string> LoadTable(string name)
        {
            var result = new Dictionary<string, string>();
            string path = Path.Combine(Path.Combine(Application.StartupPath, "Language"), name + ".txt");
            if (!File.Exists(path))
                return result;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                int tab = line.IndexOf('\t');
                if (tab <= 0 || line.StartsWith("#"))
                    continue;
                result[line.Substring(0, tab).Replace("\\n", "\n")] = line.Substring(tab + 1).Replace("\\n", "\n");
            }
            return result;
        }
    }
}
