/*
 * Maps a script list column header to a fixed position from 1 to 5, returning 0 for any header
 * that is not one of the five known names.
 */
using System;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Menu_Function.ScriptEditor
{
    public class ScriptListView
    {
        public const string No = "No";
        public const string Action = "Action";
        public const string Cgi = "CGI";
        public const string ScriptType = "ScriptType";
        public const string Result = "Result";

        /// <summary>
        /// Matching uses exact, case-sensitive Equals, so "cgi" gives 0 and a null header throws.
        /// For example, "ScriptType" returns 4.
        /// </summary>
        public static int GetColumnIndex(string header)
        {
            var column = 0;
            if (header.Equals(No))
            {
                column = 1;
            }
            else if (header.Equals(Action))
            {
                column = 2;
            }
            else if (header.Equals(Cgi))
            {
                column = 3;
            }
            else if (header.Equals(ScriptType))
            {
                column = 4;
            }
            else if (header.Equals(Result))
            {
                column = 5;
            }
            // Since the positions start at 1, 0 is left free to mean an unknown header.
            return column;
        }
    }
}
