using System;
using System.Drawing;
using System.Windows.Forms;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Notification
{
    /// <summary>
    /// A small window at the bottom right of the screen with a message: green for success, red for
    /// an error (both close by themselves after a few seconds) or neutral and Static (stays until
    /// closed).
    /// </summary>
    public class NotificationPopup : Form
    {
        public enum InfoType
        {
            Success,
            Error,
            Static,
        }

        private readonly Label labelTitle = new Label();
        private readonly Label labelMessage = new Label();
        private readonly Button buttonClose = new Button();
        private readonly Timer closeTimer = new Timer();
        private DateTime logDate = DateTime.Now;

        /// <summary>sourceName names the screen the message comes from (shown in the title); null for none.</summary>
        public NotificationPopup(string sourceName)
        {
            Text = string.IsNullOrEmpty(sourceName) ? MultilingualOperation.GetTransText("Notification") : sourceName;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(320, 150);

            labelTitle.Dock = DockStyle.Top;
            labelTitle.Height = 22;
            labelTitle.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            labelMessage.Dock = DockStyle.Fill;
            labelMessage.Font = new Font("Tahoma", 8.25f);
            labelMessage.Padding = new Padding(6);
            buttonClose.Dock = DockStyle.Bottom;
            buttonClose.Text = MultilingualOperation.GetTransText("Close");
            buttonClose.Click += (s, e) => Close();
            Controls.Add(labelMessage);
            Controls.Add(labelTitle);
            Controls.Add(buttonClose);

            closeTimer.Interval = 5000;
            closeTimer.Tick += (s, e) => Close();
        }

        /// <summary>The time the message is about, shown in its title line.</summary>
        public void SetLogDate(DateTime date)
        {
            logDate = date;
        }

        public void ShowPopup(string message, InfoType type)
        {
            labelTitle.Text = logDate.ToString("yyyy-MM-dd HH:mm:ss");
            labelMessage.Text = message;
            labelTitle.BackColor = type == InfoType.Success ? Color.LightGreen : (type == InfoType.Error ? Color.LightCoral : SystemColors.Control);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 10, area.Bottom - Height - 10);
            if (type != InfoType.Static)
                closeTimer.Start();
            Show();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            closeTimer.Stop();
            base.OnFormClosed(e);
        }
    }
}
