namespace IP_Installer.UI.Main_Button_Function.Open_SDK
{
    partial class NewOpenSDKForm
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
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonInstall = new System.Windows.Forms.Button();
            this.labelApp = new System.Windows.Forms.Label();
            this.comboBoxApp = new System.Windows.Forms.ComboBox();
            this.buttonLicense = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.checkBoxAutoStart = new System.Windows.Forms.CheckBox();
            this.buttonAutoStart = new System.Windows.Forms.Button();
            this.radGridViewDevice = new Telerik.WinControls.UI.RadGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevice)).BeginInit();
            this.SuspendLayout();
            // panelTop
            this.panelTop.AutoSize = true;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.buttonRefresh, this.buttonInstall, this.labelApp, this.comboBoxApp, this.buttonLicense, this.buttonStart, this.buttonStop, this.buttonRemove, this.checkBoxAutoStart, this.buttonAutoStart });
            // buttonRefresh
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.AutoSize = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // buttonInstall
            this.buttonInstall.Name = "buttonInstall";
            this.buttonInstall.AutoSize = true;
            this.buttonInstall.Click += new System.EventHandler(this.buttonInstall_Click);
            // labelApp
            this.labelApp.Name = "labelApp";
            this.labelApp.AutoSize = true;
            this.labelApp.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            // comboBoxApp
            this.comboBoxApp.Name = "comboBoxApp";
            this.comboBoxApp.Width = 150;
            this.comboBoxApp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            // buttonLicense
            this.buttonLicense.Name = "buttonLicense";
            this.buttonLicense.AutoSize = true;
            this.buttonLicense.Click += new System.EventHandler(this.buttonLicense_Click);
            // buttonStart
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.AutoSize = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // buttonStop
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.AutoSize = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // buttonRemove
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.AutoSize = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // checkBoxAutoStart
            this.checkBoxAutoStart.Name = "checkBoxAutoStart";
            this.checkBoxAutoStart.AutoSize = true;
            // buttonAutoStart
            this.buttonAutoStart.Name = "buttonAutoStart";
            this.buttonAutoStart.AutoSize = true;
            this.buttonAutoStart.Click += new System.EventHandler(this.buttonAutoStart_Click);
            // radGridViewDevice
            this.radGridViewDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewDevice.Name = "radGridViewDevice";
            // statusStrip1
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripState });
            this.toolStripState.Name = "toolStripState";
            // NewOpenSDKForm
            this.ClientSize = new System.Drawing.Size(900, 440);
            this.Controls.Add(this.radGridViewDevice);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip1);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "NewOpenSDKForm";
            this.Load += new System.EventHandler(this.buttonRefresh_Click);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelTop;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonInstall;
        private System.Windows.Forms.Label labelApp;
        private System.Windows.Forms.ComboBox comboBoxApp;
        private System.Windows.Forms.Button buttonLicense;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.CheckBox checkBoxAutoStart;
        private System.Windows.Forms.Button buttonAutoStart;
        private Telerik.WinControls.UI.RadGridView radGridViewDevice;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripState;
    }
}
