/*
 * Modal dialog that collects a masked password. OK or Enter closes it with DialogResult.OK, and
 * Cancel or Escape closes it with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting
{
    /// <summary>
    /// Asks for the project password; the caller reads Password after OK.
    /// </summary>
    public partial class ProjectPasswordForm : Form
    {
        public ProjectPasswordForm()
        {
            InitializeComponent();
            Text = MultilingualOperation.GetTransText("Project Password");
            labelPassword.Text = MultilingualOperation.GetTransText("Password");
            buttonOk.Text = MultilingualOperation.GetTransText("OK");
            buttonCancel.Text = MultilingualOperation.GetTransText("Cancel");
        }

        public string Password
        {
            // Reads the text box directly, so the value is whatever was typed at the time of the
            // call. It is not checked or trimmed here.
            get { return textBoxPassword.Text; }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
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
