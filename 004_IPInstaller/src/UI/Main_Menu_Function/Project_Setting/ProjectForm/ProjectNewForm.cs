/*
 * Validates a new project's name and password, then registers the project in the user
 * configuration without writing the project file itself. It creates the project folder, sets the
 * path to load and the log folder, adds the path to the project list and saves the configuration.
 * The password is exposed only after that succeeds, so callers should read newProjectPassword only
 * when the dialog returns OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.ProjectForm
{
    /// <summary>
    /// Names a new project and its password. The project file goes to
    /// Documents\Fensafen Device Manager\name\name.xml and becomes the project to load; the
    /// caller reads the password from newProjectPassword.
    /// </summary>
    public partial class ProjectNewForm : Form
    {
        /// <summary>
        /// Null until OK succeeds; Cancel leaves it unset.
        /// </summary>
        public string newProjectPassword;

        public ProjectNewForm()
        {
            InitializeComponent();
            Text = MultilingualOperation.GetTransText("New Project");
            labelName.Text = MultilingualOperation.GetTransText("Project Name");
            labelPassword.Text = MultilingualOperation.GetTransText("Password");
            labelConfirm.Text = MultilingualOperation.GetTransText("Confirm Password");
            buttonOk.Text = MultilingualOperation.GetTransText("OK");
            buttonCancel.Text = MultilingualOperation.GetTransText("Cancel");
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            string warning = null;
            // Checks run in order and only the first failure is reported. The name is trimmed
            // before it is checked, and the password needs at least 4 characters.
            if (name == "" || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.Contains("\\"))
            {
                warning = "Please enter a valid project name.";
            }
            else if (textBoxPassword.Text.Length < 4)
            {
                warning = "Try one with at least 4 characters.";
            }
            else if (textBoxPassword.Text != textBoxConfirm.Text)
            {
                warning = "The passwords do not match.";
            }
            // A name Plant1 gives <Documents>\<application folder>\Plant1\Plant1.xml. The
            // existence test runs only when the input passed, so an existing project never hides
            // an input error.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Fensafen Device Manager", name, name + ".xml");
            if (warning == null && File.Exists(path))
            {
                warning = "The project already exists.";
            }
            if (warning != null)
            {
                // Warnings are English keys translated at display time. Returning leaves the
                // dialog open so the user can correct the input.
                MessageBox.Show(MultilingualOperation.GetTransText(warning), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Program.GUserInfo.LoadProjectPath = path;
            Program.GUserInfo.StatusMonitorLogPath = Path.GetDirectoryName(path);
            // The Contains check keeps the project list free of duplicate paths.
            if (!Program.GUserInfo.ProjectList.Contains(path))
            {
                Program.GUserInfo.ProjectList.Add(path);
            }
            Program.GUserInfo.SaveConfiguration();
            newProjectPassword = textBoxPassword.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
