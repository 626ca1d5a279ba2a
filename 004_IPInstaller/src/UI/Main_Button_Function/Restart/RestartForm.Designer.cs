namespace IP_Installer.UI.Main_Button_Function.Restart
{
    partial class RestartForm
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
            this.radioRestart = new System.Windows.Forms.RadioButton();
            this.radioResetExceptNetwork = new System.Windows.Forms.RadioButton();
            this.radioResetAll = new System.Windows.Forms.RadioButton();
            this.buttonApply = new System.Windows.Forms.Button();
            this.radGridViewDevice = new Telerik.WinControls.UI.RadGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevice)).BeginInit();
            this.SuspendLayout();
            // panelTop
            this.panelTop.AutoSize = true;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.radioRestart, this.radioResetExceptNetwork, this.radioResetAll, this.buttonApply });
            // radioRestart
            this.radioRestart.Name = "radioRestart";
            this.radioRestart.AutoSize = true;
            this.radioRestart.Checked = true;
            // radioResetExceptNetwork
            this.radioResetExceptNetwork.Name = "radioResetExceptNetwork";
            this.radioResetExceptNetwork.AutoSize = true;
            // radioResetAll
            this.radioResetAll.Name = "radioResetAll";
            this.radioResetAll.AutoSize = true;
            // buttonApply
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.AutoSize = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // radGridViewDevice
            this.radGridViewDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewDevice.Name = "radGridViewDevice";
            // statusStrip1
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripState });
            this.toolStripState.Name = "toolStripState";
            // RestartForm
            this.ClientSize = new System.Drawing.Size(720, 420);
            this.Controls.Add(this.radGridViewDevice);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip1);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "RestartForm";
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelTop;
        private System.Windows.Forms.RadioButton radioRestart;
        private System.Windows.Forms.RadioButton radioResetExceptNetwork;
        private System.Windows.Forms.RadioButton radioResetAll;
        private System.Windows.Forms.Button buttonApply;
        private Telerik.WinControls.UI.RadGridView radGridViewDevice;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripState;
    }
}
