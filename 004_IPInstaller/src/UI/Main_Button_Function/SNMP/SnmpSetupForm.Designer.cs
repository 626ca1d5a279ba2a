namespace IP_Installer.UI.Main_Button_Function.SNMP
{
    partial class SnmpSetupForm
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
            this.checkBoxV1 = new System.Windows.Forms.CheckBox();
            this.checkBoxV2 = new System.Windows.Forms.CheckBox();
            this.labelRead = new System.Windows.Forms.Label();
            this.textBoxRead = new System.Windows.Forms.TextBox();
            this.labelWrite = new System.Windows.Forms.Label();
            this.textBoxWrite = new System.Windows.Forms.TextBox();
            this.checkBoxV3 = new System.Windows.Forms.CheckBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.checkBoxTrap = new System.Windows.Forms.CheckBox();
            this.labelTrapAddress = new System.Windows.Forms.Label();
            this.textBoxTrapAddress = new System.Windows.Forms.TextBox();
            this.labelTrapCommunity = new System.Windows.Forms.Label();
            this.textBoxTrapCommunity = new System.Windows.Forms.TextBox();
            this.checkBoxAuthFail = new System.Windows.Forms.CheckBox();
            this.checkBoxLinkUp = new System.Windows.Forms.CheckBox();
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
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.checkBoxV1, this.checkBoxV2, this.labelRead, this.textBoxRead, this.labelWrite, this.textBoxWrite, this.checkBoxV3, this.labelPassword, this.textBoxPassword, this.checkBoxTrap, this.labelTrapAddress, this.textBoxTrapAddress, this.labelTrapCommunity, this.textBoxTrapCommunity, this.checkBoxAuthFail, this.checkBoxLinkUp, this.buttonApply });
            // checkBoxV1
            this.checkBoxV1.Name = "checkBoxV1";
            this.checkBoxV1.AutoSize = true;
            // checkBoxV2
            this.checkBoxV2.Name = "checkBoxV2";
            this.checkBoxV2.AutoSize = true;
            // labelRead
            this.labelRead.Name = "labelRead";
            this.labelRead.AutoSize = true;
            this.labelRead.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            // textBoxRead
            this.textBoxRead.Name = "textBoxRead";
            this.textBoxRead.Width = 110;
            // labelWrite
            this.labelWrite.Name = "labelWrite";
            this.labelWrite.AutoSize = true;
            this.labelWrite.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            // textBoxWrite
            this.textBoxWrite.Name = "textBoxWrite";
            this.textBoxWrite.Width = 110;
            // checkBoxV3
            this.checkBoxV3.Name = "checkBoxV3";
            this.checkBoxV3.AutoSize = true;
            // labelPassword
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.AutoSize = true;
            this.labelPassword.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            // textBoxPassword
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Width = 110;
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.panelTop.SetFlowBreak(this.textBoxPassword, true);
            // checkBoxTrap
            this.checkBoxTrap.Name = "checkBoxTrap";
            this.checkBoxTrap.AutoSize = true;
            // labelTrapAddress
            this.labelTrapAddress.Name = "labelTrapAddress";
            this.labelTrapAddress.AutoSize = true;
            this.labelTrapAddress.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            // textBoxTrapAddress
            this.textBoxTrapAddress.Name = "textBoxTrapAddress";
            this.textBoxTrapAddress.Width = 110;
            // labelTrapCommunity
            this.labelTrapCommunity.Name = "labelTrapCommunity";
            this.labelTrapCommunity.AutoSize = true;
            this.labelTrapCommunity.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            // textBoxTrapCommunity
            this.textBoxTrapCommunity.Name = "textBoxTrapCommunity";
            this.textBoxTrapCommunity.Width = 110;
            // checkBoxAuthFail
            this.checkBoxAuthFail.Name = "checkBoxAuthFail";
            this.checkBoxAuthFail.AutoSize = true;
            // checkBoxLinkUp
            this.checkBoxLinkUp.Name = "checkBoxLinkUp";
            this.checkBoxLinkUp.AutoSize = true;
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
            // SnmpSetupForm
            this.ClientSize = new System.Drawing.Size(940, 460);
            this.Controls.Add(this.radGridViewDevice);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip1);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "SnmpSetupForm";
            this.Load += new System.EventHandler(this.SnmpSetupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelTop;
        private System.Windows.Forms.CheckBox checkBoxV1;
        private System.Windows.Forms.CheckBox checkBoxV2;
        private System.Windows.Forms.Label labelRead;
        private System.Windows.Forms.TextBox textBoxRead;
        private System.Windows.Forms.Label labelWrite;
        private System.Windows.Forms.TextBox textBoxWrite;
        private System.Windows.Forms.CheckBox checkBoxV3;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.CheckBox checkBoxTrap;
        private System.Windows.Forms.Label labelTrapAddress;
        private System.Windows.Forms.TextBox textBoxTrapAddress;
        private System.Windows.Forms.Label labelTrapCommunity;
        private System.Windows.Forms.TextBox textBoxTrapCommunity;
        private System.Windows.Forms.CheckBox checkBoxAuthFail;
        private System.Windows.Forms.CheckBox checkBoxLinkUp;
        private System.Windows.Forms.Button buttonApply;
        private Telerik.WinControls.UI.RadGridView radGridViewDevice;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripState;
    }
}
