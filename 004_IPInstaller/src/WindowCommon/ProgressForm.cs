using System;
using System.Windows.Forms;
using IP_Installer.MultiLanguage;

namespace IP_Installer.WindowCommon
{
    /// <summary>
    /// Shown while the device search listens: it counts the search time from the user settings
    /// and closes itself when it has passed, or when Stop is pressed.
    /// </summary>
    public partial class ProgressForm : Form
    {
        private int _elapsed;

        public ProgressForm()
        {
            InitializeComponent();
            int searchTime;
            if (!int.TryParse(UI.Program.GUserInfo.SearchTime, out searchTime) || searchTime <= 0)
            {
                searchTime = 10;
            }
            progressBarSearch.Maximum = searchTime;
            Text = MultilingualOperation.GetTransText("Search");
            buttonStop.Text = MultilingualOperation.GetTransText("Stop");
            ShowTime();
        }

        private void ShowTime()
        {
            labelMessage.Text = string.Format("{0}... {1} / {2} s", MultilingualOperation.GetTransText("Searching"), _elapsed, progressBarSearch.Maximum);
        }

        private void timerProgress_Tick(object sender, EventArgs e)
        {
            _elapsed++;
            progressBarSearch.Value = Math.Min(_elapsed, progressBarSearch.Maximum);
            ShowTime();
            if (_elapsed >= progressBarSearch.Maximum)
            {
                timerProgress.Stop();
                Close();
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            timerProgress.Stop();
            Close();
        }
    }
}
