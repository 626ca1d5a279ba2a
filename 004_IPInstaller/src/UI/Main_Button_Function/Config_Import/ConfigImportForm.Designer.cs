namespace IP_Installer.UI.Main_Button_Function.Config_Import
{
    partial class ConfigImportForm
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
            this.labelPath = new System.Windows.Forms.Label();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.buttonPath = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.radGridViewDevice = new Telerik.WinControls.UI.RadGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevice)).BeginInit();
            this.SuspendLayout();
            // panelTop
            this.panelTop.AutoSize = true;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelPath, this.textBoxPath, this.buttonPath, this.buttonImport });
            // labelPath
            this.labelPath.Name = "labelPath";
            this.labelPath.AutoSize = true;
            this.labelPath.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            // textBoxPath
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Width = 360;
            // buttonPath
            this.buttonPath.Name = "buttonPath";
            this.buttonPath.AutoSize = true;
            this.buttonPath.Click += new System.EventHandler(this.buttonPath_Click);
            // buttonImport
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.AutoSize = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // radGridViewDevice
            this.radGridViewDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewDevice.Name = "radGridViewDevice";
            // statusStrip1
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripState });
            this.toolStripState.Name = "toolStripState";
            // ConfigImportForm
            this.ClientSize = new System.Drawing.Size(860, 420);
            this.Controls.Add(this.radGridViewDevice);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip1);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "ConfigImportForm";
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelTop;
        private System.Windows.Forms.Label labelPath;
        private System.Windows.Forms.TextBox textBoxPath;
        private System.Windows.Forms.Button buttonPath;
        private System.Windows.Forms.Button buttonImport;
        private Telerik.WinControls.UI.RadGridView radGridViewDevice;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripState;
    }
}
