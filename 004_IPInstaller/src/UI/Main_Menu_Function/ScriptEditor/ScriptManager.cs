using System.Collections.Generic;

namespace IP_Installer.UI.Main_Menu_Function.ScriptEditor
{
    /// <summary>
    /// A script file as read back: the model and firmware it was written for and its lines.
    /// </summary>
    public class ScriptManager
    {
        public string ModelName { get; set; } = "";

        public string FwVersion { get; set; } = "";

        public List<Script> List { get; } = new List<Script>();
    }

    /// <summary>One script line: what it does as shown (Conditon), the CGI it sends and its ScriptType.</summary>
    public class Script
    {
        public string Conditon { get; set; } = "";

        public string Cgi { get; set; } = "";

        public string Type { get; set; } = "";
    }
}
