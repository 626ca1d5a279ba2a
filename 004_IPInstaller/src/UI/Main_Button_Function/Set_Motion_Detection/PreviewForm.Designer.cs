namespace IP_Installer.UI.Main_Button_Function.Set_Motion_Detection
{
    partial class PreviewForm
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
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // pictureBoxPreview
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // PreviewForm
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.pictureBoxPreview);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "PreviewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBoxPreview;
    }
}
