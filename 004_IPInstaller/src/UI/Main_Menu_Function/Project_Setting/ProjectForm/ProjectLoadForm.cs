/*
 * Lets the user pick, add, create or delete a project before the manager works on it. The choice
 * is recorded in the shared Program.GUserInfo settings, which are saved with SaveConfiguration
 * after each change. The constructor makes sure the project folder under the Personal folder
 * exists, then InitProjectList fills the list by merging project files found in its subfolders
 * with the saved list. Opening, double-clicking and New all set DialogResult to OK before Close,
 * and FormClosing reads that to let the form close without asking. The caller reads isNewProject
 * and newProjectPassword to tell a new project from an opened one.
 */
using IP_Installer.MultiLanguage;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.ProjectForm
{
    public partial class ProjectLoadForm : Form
    {
        /// <summary>
        /// Set from the constructor argument. When true, closing with no choice and no loaded
        /// project offers to exit the program, and the project recorded as last loaded may be
        /// deleted.
        /// </summary>
        private bool isStartPopUp = false;

        #region New Project Variable
        /// <summary>
        /// Read by the caller after an OK result: true means the user created a project in
        /// ProjectNewForm instead of picking one, and newProjectPassword then holds the password
        /// that form returned.
        /// </summary>
        public bool isNewProject = false;
        public string newProjectPassword;
        #endregion

        //Create
        public ProjectLoadForm(bool isStartPopUp)
        {
            this.InitializeComponent();

            //Create project_save floder
            DirectoryInfo di = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal) +"\\Fensafen Device Manager");
            // The folder must exist before InitProjectList, because it enumerates the folder's
            // subdirectories and Directory.GetDirectories throws on a missing folder.
            if (false == di.Exists)
            {
                di.Create();
            }

            //Init load list
            this.InitProjectList();

            this.TranslateFormLanguage();

            this.isStartPopUp = isStartPopUp;
        }

        private void TranslateFormLanguage()
        {
            this.Text = MultilingualOperation.GetTransText("Open Project");
            this.btnOpen.Text = MultilingualOperation.GetTransText("Open");
            this.colProjectName.Text = MultilingualOperation.GetTransText("Project Name");
            this.cbSaveProject.Text = MultilingualOperation.GetTransText("Auto-run the last imported project");
            this.lbRecentProject.Text = MultilingualOperation.GetTransText("Recent Project");
            this.colLastDate.Text = MultilingualOperation.GetTransText("Last modified date");
            // The Load button is labelled as adding a project, since it puts a chosen file into
            // the list rather than opening it.
            this.btnLoad.Text = MultilingualOperation.GetTransText("Add Project");
            this.btnNew.Text = MultilingualOperation.GetTransText("New Project");
            this.btnDel.Text = MultilingualOperation.GetTransText("Delete");
        }

        #region New project button
        private void btnNew_Click(object sender, EventArgs e)
        {
            //New project
            ProjectNewForm pnf = new ProjectNewForm();
            pnf.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks until the new-project form closes, so its DialogResult and
            // password are final when read below.
            pnf.ShowDialog();
            if (pnf.DialogResult == DialogResult.OK)
            {
                this.isNewProject = true;
                this.newProjectPassword = pnf.newProjectPassword;

                // Setting OK before Close makes FormClosing return at once instead of prompting.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion

        #region Add Project button
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Displays an OpenFileDialog so the user can select a project file.
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.Filter = "xml files (*.xml)|*.xml|All files(*.*)|*.*";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Fensafen Device Manager";
                if (openFileDialog1.ShowDialog().Equals(DialogResult.OK))
                {
                    // The chosen path is appended to the saved list and written out at once; the
                    // next InitProjectList removes duplicates and missing files from it.
                    Program.GUserInfo.ProjectList.Add(openFileDialog1.FileName);
                    Program.GUserInfo.SaveConfiguration();

                    var projectName = Path.GetFileNameWithoutExtension(openFileDialog1.FileName);
                    var accessTime = File.GetLastWriteTime(openFileDialog1.FileName);
                    // Column order matches the designer: an empty zero-width first column, the
                    // name, the last write time, and the full path in the zero-width last column
                    // that OpenProject and DelButton_Click read as SubItems[3].
                    ListViewItem item = new ListViewItem(new string[] { "", projectName, accessTime.ToString("yyyy/MM/dd HH:mm:ss"), openFileDialog1.FileName });
                    lvLoadList.Items.Add(item);
                    // Clears every other selection so only the new row is selected, focused and
                    // scrolled into view, letting Open act on it directly.
                    foreach (ListViewItem _item in lvLoadList.Items)
                    {
                        _item.Selected = false;
                        if (item == _item)
                        {
                            _item.Selected = true;
                            _item.Focused = true;
                            _item.EnsureVisible();
                        }
                    }
                    // Gives the list keyboard focus so the highlighted row shows as active.
                    lvLoadList.Select();
                }
            }
        }
        #endregion

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // OpenProject reads SelectedItems[0], so it runs only with exactly one row selected;
            // zero or several rows get a warning instead.
            if (1 == this.lvLoadList.SelectedItems.Count)
            {
                this.OpenProject();
            }
            else
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please select a project."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Needs exactly one selected row. It stores that row's path as the project to load, its
        /// folder as the status monitor log path, and the check box as the auto-load flag, then
        /// saves and closes with OK. For example, path D:\Projects\Alpha\Alpha.xml gives log path
        /// D:\Projects\Alpha.
        /// </summary>
        private void OpenProject()
        {
            //Saving
            Program.GUserInfo.LoadProjectPath = this.lvLoadList.SelectedItems[0].SubItems[3].Text;
            Program.GUserInfo.StatusMonitorLogPath = Path.GetDirectoryName(this.lvLoadList.SelectedItems[0].SubItems[3].Text);
            Program.GUserInfo.AutoLoadProject = this.cbSaveProject.Checked;
            Program.GUserInfo.SaveConfiguration();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void lvLoadList_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            //Disable resizing for listview.
            e.Cancel = true;
            // Cancelling and restoring the old width keeps every column at its designer width,
            // including the two zero-width ones that hold the blank cell and the path.
            e.NewWidth = this.lvLoadList.Columns[e.ColumnIndex].Width;
        }

        private void ProjectLoadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Start at once.
            if (DialogResult.OK == this.DialogResult)
            {
                return;
            }

            //Is there any project loaded?
            if (null != Program.DMProject && !string.IsNullOrEmpty(Program.DMProject.ConfigFilePath))
            {
                return;
            }

            // Reached only when the form closes without OK and no project with a config path is
            // loaded. As the startup popup, the user must either exit or keep the form open;
            // otherwise the form simply closes.
            if (this.isStartPopUp)
            {
                if (DialogResult.Yes == MessageBox.Show(MultilingualOperation.GetTransText("Do you want to exit?"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo))
                {
                    //Exit manager.
                    Process[] processes = Process.GetProcessesByName("Fensafen Device Manager");
                    // Yes kills every running process with the manager's name, walking the array
                    // from its end; No cancels the close so the form stays up.
                    for (int i = processes.Length - 1; i >= 0; i--)
                    {
                        processes[i].Kill();
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch. Candidates come first from each subfolder of the project
        /// folder, as an XML file named after that subfolder (Alpha gives Alpha\Alpha.xml), then
        /// from the saved ProjectList. Distinct keeps the first copy of each exact string and files
        /// that no longer exist are dropped. The result replaces ProjectList and is saved, so stale
        /// entries also leave the saved list.
        /// </summary>
        private void InitProjectList()
        {
            this.lvLoadList.Items.Clear();

            ImageList imglist = new ImageList();
            // The 1-pixel-wide, 25-pixel-high image list is set only so that Details rows are
            // drawn 25 pixels high.
            imglist.ImageSize = new System.Drawing.Size(1, 25);

            //Workaround for row height
            lvLoadList.SmallImageList = imglist;

            //Get All Project List
            var oldProject = Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Fensafen Device Manager").Select(x => x + "\\" + Path.GetFileName(x) + ".xml").ToList();

            oldProject.AddRange(Program.GUserInfo.ProjectList);

            Program.GUserInfo.ProjectList = oldProject.Distinct().Where(x => File.Exists(x)).ToList();
            Program.GUserInfo.SaveConfiguration();

            foreach (var file in (Program.GUserInfo.ProjectList))
            {
                var projectName = Path.GetFileNameWithoutExtension(file);
                var accessTime = File.GetLastWriteTime(file);
                // Same row layout as in btnLoad_Click; the date is the file's last write time.
                ListViewItem item = new ListViewItem(new string[] { "", projectName, accessTime.ToString("yyyy/MM/dd HH:mm:ss"), file });
                lvLoadList.Items.Add(item);
            }
        }

        private void lvLoadList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same one-row guard as btnOpen_Click, but a double-click with no row selected does
            // nothing.
            if (1 == this.lvLoadList.SelectedItems.Count)
            {
                this.OpenProject();
            }
        }

        private void DelButton_Click(object sender, EventArgs e)
        {
            if (1 == this.lvLoadList.SelectedItems.Count)
            {
                string projectFile = this.lvLoadList.SelectedItems[0].SubItems[3].Text;

                // An empty path cell leaves nothing to delete, so it returns without a message.
                if (string.IsNullOrEmpty(projectFile))
                {
                    return;
                }

                //Using the current project, can't delete.
                if (!this.isStartPopUp && Program.GUserInfo.LoadProjectPath.Equals(projectFile))
                {
                    // Outside the startup popup, the project recorded as last loaded counts as in
                    // use and cannot be deleted; at startup it can.
                    MessageBox.Show(MultilingualOperation.GetTransText("The selected project is currently in use."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string message = MultilingualOperation.GetTransText("The data of the selected project will be completely deleted.") + "\n" + MultilingualOperation.GetTransText("Are you sure you want to delete the project?");
                if (DialogResult.Yes == MessageBox.Show(message, MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    try
                    {
                        // Only the project file and a ColumnLayout.xml beside it are removed; the
                        // folder and any other files stay. A missing project file is reported, but
                        // the layout file is still deleted and the list refreshed.
                        string clFile = Path.GetDirectoryName(projectFile) + "\\ColumnLayout.xml";

                        if (File.Exists(projectFile))
                        {
                            File.Delete(projectFile);
                        }
                        else
                        {
                            MessageBox.Show(MultilingualOperation.GetTransText("Project file doesn't exist."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        if (File.Exists(clFile))
                        {
                            File.Delete(clFile);
                        }

                        // Refreshing re-runs the merge, which drops the deleted path from the
                        // saved ProjectList because the file no longer exists.
                        this.InitProjectList();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(MultilingualOperation.GetTransText("Failed to delete project file."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Any failure in the deletes or the refresh is shown to the user, and its
                        // stack trace is written to the temporary log.
                        LogManager.LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "] Failed to delete project file.\n" + ex.StackTrace);
                    }
                }
            }
            else
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please select a project."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
    }
}
