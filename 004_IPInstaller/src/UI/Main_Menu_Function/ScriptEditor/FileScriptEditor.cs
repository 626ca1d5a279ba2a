using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Menu_Function.ScriptEditor
{
    /// <summary>
    /// Saves the script editor's list to a script file (XML) and reads one back, each through a
    /// file dialog: &lt;Script ModelName FwVersion&gt; with one &lt;Item Action Cgi Type/&gt; per line.
    /// </summary>
    public class FileScriptEditor
    {
        /// <summary>
        /// Shared by both dialogs.
        /// </summary>
        private const string Filter = "Script files (*.xml)|*.xml|All files (*.*)|*.*";
        private static readonly FileScriptEditor instance = new FileScriptEditor();

        private FileScriptEditor()
        {
        }

        public static FileScriptEditor Instance
        {
            get { return instance; }
        }

        public void SaveFile(string modelName, string fwVersion, ListView listView)
        {
            // The suggested file name comes from the model name.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = Filter, FileName = modelName + ".xml" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                // A null firmware version is written as an empty attribute.
                XElement root = new XElement("Script", new XAttribute("ModelName", modelName), new XAttribute("FwVersion", fwVersion ?? ""));
                foreach (ListViewItem item in listView.Items)
                {
                    // Sub-items are looked up by their Name keys "Action", "CGI" and "ScriptType".
                    // A missing one is written as "".
                    root.Add(new XElement("Item",
                        new XAttribute("Action", item.SubItems["Action"]?.Text ?? ""),
                        new XAttribute("Cgi", item.SubItems["CGI"]?.Text ?? ""),
                        new XAttribute("Type", item.SubItems["ScriptType"]?.Text ?? "")));
                }
                new XDocument(root).Save(dialog.FileName);
            }
        }

        /// <summary>The chosen file's script, or null when the dialog is cancelled or the file is no script file.</summary>
        public ScriptManager OpenFile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = Filter })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
                try
                {
                    XElement root = XDocument.Load(dialog.FileName).Root;
                    // Unreadable XML and a wrong root element both end in the same warning and
                    // null.
                    if (root == null || root.Name != "Script")
                        throw new InvalidDataException();
                    // Missing attributes become "", so partial files still load. Elements other
                    // than Item are ignored.
                    ScriptManager script = new ScriptManager { ModelName = (string)root.Attribute("ModelName") ?? "", FwVersion = (string)root.Attribute("FwVersion") ?? "" };
                    foreach (XElement item in root.Elements("Item"))
                        script.List.Add(new Script { Conditon = (string)item.Attribute("Action") ?? "", Cgi = (string)item.Attribute("Cgi") ?? "", Type = (string)item.Attribute("Type") ?? "" });
                    return script;
                }
                catch (Exception)
                {
                    MessageBox.Show(MultilingualOperation.GetTransText("This is not a script file."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
            }
        }
    }
}
