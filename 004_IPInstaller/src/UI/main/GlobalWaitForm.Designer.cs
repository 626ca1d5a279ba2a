namespace IP_Installer.UI.main
{
    partial class GlobalWaitForm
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
            this.labelMessage = new System.Windows.Forms.Label();
            this.progressBarWait = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // labelMessage
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // progressBarWait
            this.progressBarWait.Name = "progressBarWait";
            this.progressBarWait.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarWait.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarWait.MarqueeAnimationSpeed = 30;
            // GlobalWaitForm
            this.ClientSize = new System.Drawing.Size(320, 90);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.progressBarWait);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "GlobalWaitForm";
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.ProgressBar progressBarWait;
    }
}
