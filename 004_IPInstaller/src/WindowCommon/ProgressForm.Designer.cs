namespace IP_Installer.WindowCommon
{
    partial class ProgressForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonStop = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            this.progressBarSearch = new System.Windows.Forms.ProgressBar();
            this.timerProgress = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // panelTop
            this.panelTop.AutoSize = true;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.buttonStop });
            // buttonStop
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.AutoSize = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // labelMessage
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // progressBarSearch
            this.progressBarSearch.Name = "progressBarSearch";
            this.progressBarSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            // timerProgress
            this.timerProgress.Interval = 1000;
            this.timerProgress.Enabled = true;
            this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
            // ProgressForm
            this.ClientSize = new System.Drawing.Size(340, 110);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.progressBarSearch);
            this.Controls.Add(this.panelTop);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "ProgressForm";
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelTop;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.ProgressBar progressBarSearch;
        private System.Windows.Forms.Timer timerProgress;
    }
}
