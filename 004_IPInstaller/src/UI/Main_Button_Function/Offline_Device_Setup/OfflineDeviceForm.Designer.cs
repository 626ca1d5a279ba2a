namespace IP_Installer.UI.Main_Button_Function.Offline_Device_Setup
{
    partial class OfflineDeviceForm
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
            this.labelType = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.radGridViewDevice = new Telerik.WinControls.UI.RadGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevice)).BeginInit();
            this.SuspendLayout();
            // panelTop
            this.panelTop.AutoSize = true;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelType, this.comboBoxType, this.buttonAdd, this.buttonDelete, this.buttonImport, this.buttonRegister });
            // labelType
            this.labelType.Name = "labelType";
            this.labelType.AutoSize = true;
            this.labelType.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            // comboBoxType
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Width = 120;
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // buttonAdd
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.AutoSize = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // buttonDelete
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // buttonImport
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.AutoSize = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // buttonRegister
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.AutoSize = true;
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // radGridViewDevice
            this.radGridViewDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewDevice.Name = "radGridViewDevice";
            // statusStrip1
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripState });
            this.toolStripState.Name = "toolStripState";
            // OfflineDeviceForm
            this.ClientSize = new System.Drawing.Size(1000, 420);
            this.Controls.Add(this.radGridViewDevice);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip1);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "OfflineDeviceForm";
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelTop;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonRegister;
        private Telerik.WinControls.UI.RadGridView radGridViewDevice;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripState;
    }
}
