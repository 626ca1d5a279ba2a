namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting
{
    partial class CertificateManagementForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CertificateManagementForm));
            this.buttonClose = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.buttonDisable = new System.Windows.Forms.Button();
            this.buttonEnable = new System.Windows.Forms.Button();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.statusLabel = new Telerik.WinControls.UI.RadLabelElement();
            this.statusWaitingbar = new Telerik.WinControls.UI.RadWaitingBarElement();
            this.buttonStop = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClose.Location = new System.Drawing.Point(690, 539);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(81, 30);
            this.buttonClose.TabIndex = 59;
            this.buttonClose.Tag = "";
            this.buttonClose.Text = "닫기";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.HotTrack = true;
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(760, 506);
            this.tabControl1.TabIndex = 61;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // buttonDisable
            // 
            this.buttonDisable.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonDisable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonDisable.Location = new System.Drawing.Point(429, 539);
            this.buttonDisable.Name = "buttonDisable";
            this.buttonDisable.Size = new System.Drawing.Size(81, 30);
            this.buttonDisable.TabIndex = 62;
            this.buttonDisable.Tag = "";
            this.buttonDisable.Text = "Disable";
            this.buttonDisable.UseVisualStyleBackColor = true;
            this.buttonDisable.Click += new System.EventHandler(this.buttonDisable_Click);
            // 
            // buttonEnable
            // 
            this.buttonEnable.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonEnable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonEnable.Location = new System.Drawing.Point(516, 539);
            this.buttonEnable.Name = "buttonEnable";
            this.buttonEnable.Size = new System.Drawing.Size(81, 30);
            this.buttonEnable.TabIndex = 63;
            this.buttonEnable.Tag = "";
            this.buttonEnable.Text = "Enable";
            this.buttonEnable.UseVisualStyleBackColor = true;
            this.buttonEnable.Click += new System.EventHandler(this.buttonEnable_Click);
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.statusLabel,
            this.statusWaitingbar});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 585);
            this.radStatusStrip1.Name = "radStatusStrip1";
            // 
            // 
            // 
            this.radStatusStrip1.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 300, 24);
            this.radStatusStrip1.RootElement.StretchVertically = true;
            this.radStatusStrip1.Size = new System.Drawing.Size(784, 26);
            this.radStatusStrip1.TabIndex = 65;
            // 
            // statusLabel
            // 
            this.statusLabel.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.statusLabel.Name = "statusLabel";
            this.radStatusStrip1.SetSpring(this.statusLabel, true);
            this.statusLabel.Text = "radLabelElement1";
            this.statusLabel.TextWrap = true;
            // 
            // statusWaitingbar
            // 
            this.statusWaitingbar.AutoSize = false;
            this.statusWaitingbar.Bounds = new System.Drawing.Rectangle(0, 0, 100, 18);
            this.statusWaitingbar.Name = "statusWaitingbar";
            this.radStatusStrip1.SetSpring(this.statusWaitingbar, false);
            this.statusWaitingbar.StretchHorizontally = true;
            this.statusWaitingbar.StretchIndicatorsHorizontally = true;
            this.statusWaitingbar.Text = "working...";
            // 
            // buttonStop
            // 
            this.buttonStop.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonStop.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonStop.Location = new System.Drawing.Point(603, 539);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(81, 30);
            this.buttonStop.TabIndex = 66;
            this.buttonStop.Tag = "";
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // CertificateManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 611);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.buttonEnable);
            this.Controls.Add(this.buttonDisable);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 650);
            this.Name = "CertificateManagementForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Certificate Management";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CertificateManagementForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button buttonDisable;
        private System.Windows.Forms.Button buttonEnable;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadLabelElement statusLabel;
        private Telerik.WinControls.UI.RadWaitingBarElement statusWaitingbar;
        private System.Windows.Forms.Button buttonStop;

    }
}
