namespace IP_Installer.UI.Main_Button_Function.Iot_Device_List
{
    partial class IotDevice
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
            this.buttonReset = new System.Windows.Forms.Button();
            this.textBoxDetail = new System.Windows.Forms.TextBox();
            this.radGridViewDevice = new Telerik.WinControls.UI.RadGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevice)).BeginInit();
            this.SuspendLayout();
            // panelTop
            this.panelTop.AutoSize = true;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.buttonRefresh, this.buttonReset });
            // buttonRefresh
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.AutoSize = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // buttonReset
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.AutoSize = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // textBoxDetail
            this.textBoxDetail.Name = "textBoxDetail";
            this.textBoxDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxDetail.Multiline = true;
            this.textBoxDetail.ReadOnly = true;
            this.textBoxDetail.Height = 140;
            this.textBoxDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // radGridViewDevice
            this.radGridViewDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewDevice.Name = "radGridViewDevice";
            this.radGridViewDevice.CurrentRowChanged += new Telerik.WinControls.UI.CurrentRowChangedEventHandler(this.radGridViewDevice_CurrentRowChanged);
            // statusStrip1
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripState });
            this.toolStripState.Name = "toolStripState";
            // IotDevice
            this.ClientSize = new System.Drawing.Size(860, 480);
            this.Controls.Add(this.radGridViewDevice);
            this.Controls.Add(this.textBoxDetail);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip1);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "IotDevice";
            this.Load += new System.EventHandler(this.buttonRefresh_Click);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelTop;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.TextBox textBoxDetail;
        private Telerik.WinControls.UI.RadGridView radGridViewDevice;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripState;
    }
}
