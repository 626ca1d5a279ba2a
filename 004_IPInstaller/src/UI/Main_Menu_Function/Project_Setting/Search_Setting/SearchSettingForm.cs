/*
 * Edits the search duration setting. The constructor fills the drop-down with fixed values and
 * selects the one matching the saved Program.GUserInfo.SearchTime, and Apply writes the choice
 * back and saves the configuration. The auto status update flag is read at construction and
 * written back unchanged on Apply. Escape, caught through KeyPreview, and the Close button both
 * close the form.
 */
using IP_Installer.MultiLanguage;
using System;
using System.Windows.Forms;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Search_Setting
{
    public partial class SearchSettingForm : Form
    {
        /// <summary>
        /// Values offered run from 5 to 60 in steps of 5, kept as strings because SearchTime is
        /// stored and matched as text.
        /// </summary>
        private string[] enumSearchDuration = { "5", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55", "60" };

        private bool isCheck = false;

        public SearchSettingForm()
        {
            this.InitializeComponent();
            this.TranslateFormLanguage();

            //Initialize search time duration
            foreach(var item in enumSearchDuration)
            {
                this.radDropDownListSearchDuration.Items.Add(item);
            }
            // Matching is on exact text, so a saved value such as "7" finds no listed item.
            this.radDropDownListSearchDuration.SelectedIndex = this.radDropDownListSearchDuration.FindStringExact(Program.GUserInfo.SearchTime);

            //Initialize Auto status update
            this.isCheck = Program.GUserInfo.AutoStatusUpdate;
        }

        private void TranslateFormLanguage()
        {
            this.Text = MultilingualOperation.GetTransText("Search") + " " + MultilingualOperation.GetTransText("Setting");
            this.Label_Duration.Text = MultilingualOperation.GetTransText("Search duration time") + " : ";
            this.btnApply.Text = MultilingualOperation.GetTransText("Apply");
            this.btnCancel.Text = MultilingualOperation.GetTransText("Close");
            this.radLabelSec.Text = MultilingualOperation.GetTransText("sec");
        }

        private void RadButtonClick(object sender, EventArgs e)
        {
            // With no item selected the saved search time is kept, while the auto-update flag and
            // the save still happen.
            if (null != this.radDropDownListSearchDuration.SelectedItem)
            {
                Program.GUserInfo.SearchTime = this.radDropDownListSearchDuration.SelectedItem.Text;
            }

            //Set
            Program.GUserInfo.AutoStatusUpdate = this.isCheck;
            Program.GUserInfo.SaveConfiguration();

            // The form stays open after Apply and closes only through Close or Escape.
            MessageBox.Show(MultilingualOperation.GetTransText("Success"), MultilingualOperation.GetTransText("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void SearchSettingForm_KeyDown(object sender, KeyEventArgs e)
        {
            //Close form
            if(e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
