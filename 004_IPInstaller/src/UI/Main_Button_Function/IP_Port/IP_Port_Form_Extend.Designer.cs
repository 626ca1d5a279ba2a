namespace IP_Installer.UI.Main_Button_Function.IP_Port
{
    partial class IP_Port_Form_Extend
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
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.buttonApply });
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
            // IP_Port_Form_Extend
            this.ClientSize = new System.Drawing.Size(860, 420);
            this.Controls.Add(this.radGridViewDevice);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip1);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "IP_Port_Form_Extend";
            this.Load += new System.EventHandler(this.IP_Port_Form_Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelTop;
        private System.Windows.Forms.Button buttonApply;
        private Telerik.WinControls.UI.RadGridView radGridViewDevice;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripState;
    }
}
