namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting
{
    partial class CertificateViewForm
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
            this.buttonClose = new System.Windows.Forms.Button();
            this.listViewField = new System.Windows.Forms.ListView();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // panelTop
            this.panelTop.AutoSize = true;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.buttonClose });
            // buttonClose
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.AutoSize = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // listViewField
            this.listViewField.Name = "listViewField";
            this.listViewField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewField.View = System.Windows.Forms.View.Details;
            this.listViewField.FullRowSelect = true;
            this.listViewField.MultiSelect = false;
            this.listViewField.SelectedIndexChanged += new System.EventHandler(this.listViewField_SelectedIndexChanged);
            // textBoxValue
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxValue.Multiline = true;
            this.textBoxValue.ReadOnly = true;
            this.textBoxValue.Height = 120;
            this.textBoxValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // CertificateViewForm
            this.ClientSize = new System.Drawing.Size(580, 480);
            this.Controls.Add(this.listViewField);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.panelTop);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "CertificateViewForm";
            this.CancelButton = this.buttonClose;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelTop;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ListView listViewField;
        private System.Windows.Forms.TextBox textBoxValue;
    }
}
