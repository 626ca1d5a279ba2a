namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting
{
    partial class ProjectPasswordForm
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
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // panelTop
            this.panelTop.AutoSize = true;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelPassword, this.textBoxPassword, this.buttonOk, this.buttonCancel });
            // labelPassword
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Width = 130;
            this.labelPassword.AutoSize = false;
            this.labelPassword.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            // textBoxPassword
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Width = 200;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // buttonOk
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.AutoSize = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // buttonCancel
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // ProjectPasswordForm
            this.ClientSize = new System.Drawing.Size(360, 70);
            this.Controls.Add(this.panelTop);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "ProjectPasswordForm";
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.MaximizeBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelTop;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
