namespace IP_Installer.UI.Main_Button_Function.Diagnosis
{
    partial class DiagnosisResult
    {
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosisResult));
			this.Button_Stop = new System.Windows.Forms.Button();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.groupBox_deviceInfo = new System.Windows.Forms.GroupBox();
			this.Label_DevicePortValue = new System.Windows.Forms.Label();
			this.Label_DevicePort = new System.Windows.Forms.Label();
			this.Label_HttpPortValue = new System.Windows.Forms.Label();
			this.Label_HttpPort = new System.Windows.Forms.Label();
			this.Label_IpAddressValue = new System.Windows.Forms.Label();
			this.Label_IpAddress = new System.Windows.Forms.Label();
			this.Label_MacAddressValue = new System.Windows.Forms.Label();
			this.Label_MacAddress = new System.Windows.Forms.Label();
			this.Label_DeviceNameValue = new System.Windows.Forms.Label();
			this.Label_DeviceName = new System.Windows.Forms.Label();
			this.listViewPing = new System.Windows.Forms.ListView();
			this.columnBlank = new System.Windows.Forms.ColumnHeader();
			this.columnPingTTL = new System.Windows.Forms.ColumnHeader();
			this.columnPingRTT = new System.Windows.Forms.ColumnHeader();
			this.columnPingResult = new System.Windows.Forms.ColumnHeader();
			this.columnRefreshTime = new System.Windows.Forms.ColumnHeader();
			this.listViewTracert = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnTTL = new System.Windows.Forms.ColumnHeader();
			this.columnRTT = new System.Windows.Forms.ColumnHeader();
			this.columnIntermediateHost = new System.Windows.Forms.ColumnHeader();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.labelTTL = new System.Windows.Forms.Label();
			this.labelRTT = new System.Windows.Forms.Label();
			this.labelHop = new System.Windows.Forms.Label();
			this.groupBox_deviceInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Button_Stop
			// 
			this.Button_Stop.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Button_Stop.Location = new System.Drawing.Point(612, 420);
			this.Button_Stop.Name = "Button_Stop";
			this.Button_Stop.Size = new System.Drawing.Size(81, 30);
			this.Button_Stop.TabIndex = 27;
			this.Button_Stop.Text = "Stop";
			this.Button_Stop.UseVisualStyleBackColor = true;
			this.Button_Stop.Click += new System.EventHandler(this.Button_Stop_Click);
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Button_Cancel.Location = new System.Drawing.Point(699, 420);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(81, 30);
			this.Button_Cancel.TabIndex = 26;
			this.Button_Cancel.Text = "Close";
			this.Button_Cancel.UseVisualStyleBackColor = true;
			this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
			// 
			// imageListCheckBox
			// 
			this.imageListCheckBox.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListCheckBox.ImageSize = new System.Drawing.Size(13, 17);
			this.imageListCheckBox.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList.ImageSize = new System.Drawing.Size(13, 17);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
			// 
			// groupBox_deviceInfo
			// 
			this.groupBox_deviceInfo.Controls.Add(this.Label_DevicePortValue);
			this.groupBox_deviceInfo.Controls.Add(this.Label_DevicePort);
			this.groupBox_deviceInfo.Controls.Add(this.Label_HttpPortValue);
			this.groupBox_deviceInfo.Controls.Add(this.Label_HttpPort);
			this.groupBox_deviceInfo.Controls.Add(this.Label_IpAddressValue);
			this.groupBox_deviceInfo.Controls.Add(this.Label_IpAddress);
			this.groupBox_deviceInfo.Controls.Add(this.Label_MacAddressValue);
			this.groupBox_deviceInfo.Controls.Add(this.Label_MacAddress);
			this.groupBox_deviceInfo.Controls.Add(this.Label_DeviceNameValue);
			this.groupBox_deviceInfo.Controls.Add(this.Label_DeviceName);
			this.groupBox_deviceInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox_deviceInfo.Location = new System.Drawing.Point(6, 1);
			this.groupBox_deviceInfo.Name = "groupBox_deviceInfo";
			this.groupBox_deviceInfo.Size = new System.Drawing.Size(774, 72);
			this.groupBox_deviceInfo.TabIndex = 33;
			this.groupBox_deviceInfo.TabStop = false;
			// 
			// Label_DevicePortValue
			// 
			this.Label_DevicePortValue.AutoSize = true;
			this.Label_DevicePortValue.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Label_DevicePortValue.Location = new System.Drawing.Point(375, 41);
			this.Label_DevicePortValue.Name = "Label_DevicePortValue";
			this.Label_DevicePortValue.Size = new System.Drawing.Size(13, 16);
			this.Label_DevicePortValue.TabIndex = 10;
			this.Label_DevicePortValue.Text = "-";
			// 
			// Label_DevicePort
			// 
			this.Label_DevicePort.AutoSize = true;
			this.Label_DevicePort.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Label_DevicePort.Location = new System.Drawing.Point(281, 41);
			this.Label_DevicePort.Name = "Label_DevicePort";
			this.Label_DevicePort.Size = new System.Drawing.Size(85, 16);
			this.Label_DevicePort.TabIndex = 9;
			this.Label_DevicePort.Text = "Device Port : ";
			// 
			// Label_HttpPortValue
			// 
			this.Label_HttpPortValue.AutoSize = true;
			this.Label_HttpPortValue.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Label_HttpPortValue.Location = new System.Drawing.Point(94, 41);
			this.Label_HttpPortValue.Name = "Label_HttpPortValue";
			this.Label_HttpPortValue.Size = new System.Drawing.Size(13, 16);
			this.Label_HttpPortValue.TabIndex = 8;
			this.Label_HttpPortValue.Text = "-";
			// 
			// Label_HttpPort
			// 
			this.Label_HttpPort.AutoSize = true;
			this.Label_HttpPort.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Label_HttpPort.Location = new System.Drawing.Point(11, 41);
			this.Label_HttpPort.Name = "Label_HttpPort";
			this.Label_HttpPort.Size = new System.Drawing.Size(71, 16);
			this.Label_HttpPort.TabIndex = 7;
			this.Label_HttpPort.Text = "Http Port : ";
			// 
			// Label_IpAddressValue
			// 
			this.Label_IpAddressValue.AutoSize = true;
			this.Label_IpAddressValue.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Label_IpAddressValue.Location = new System.Drawing.Point(375, 16);
			this.Label_IpAddressValue.Name = "Label_IpAddressValue";
			this.Label_IpAddressValue.Size = new System.Drawing.Size(13, 16);
			this.Label_IpAddressValue.TabIndex = 6;
			this.Label_IpAddressValue.Text = "-";
			// 
			// Label_IpAddress
			// 
			this.Label_IpAddress.AutoSize = true;
			this.Label_IpAddress.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Label_IpAddress.Location = new System.Drawing.Point(281, 16);
			this.Label_IpAddress.Name = "Label_IpAddress";
			this.Label_IpAddress.Size = new System.Drawing.Size(82, 16);
			this.Label_IpAddress.TabIndex = 5;
			this.Label_IpAddress.Text = "IP Address : ";
			// 
			// Label_MacAddressValue
			// 
			this.Label_MacAddressValue.AutoSize = true;
			this.Label_MacAddressValue.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Label_MacAddressValue.Location = new System.Drawing.Point(643, 16);
			this.Label_MacAddressValue.Name = "Label_MacAddressValue";
			this.Label_MacAddressValue.Size = new System.Drawing.Size(13, 16);
			this.Label_MacAddressValue.TabIndex = 4;
			this.Label_MacAddressValue.Text = "-";
			// 
			// Label_MacAddress
			// 
			this.Label_MacAddress.AutoSize = true;
			this.Label_MacAddress.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Label_MacAddress.Location = new System.Drawing.Point(546, 16);
			this.Label_MacAddress.Name = "Label_MacAddress";
			this.Label_MacAddress.Size = new System.Drawing.Size(97, 16);
			this.Label_MacAddress.TabIndex = 3;
			this.Label_MacAddress.Text = "MAC Address : ";
			// 
			// Label_DeviceNameValue
			// 
			this.Label_DeviceNameValue.AutoSize = true;
			this.Label_DeviceNameValue.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Label_DeviceNameValue.Location = new System.Drawing.Point(91, 16);
			this.Label_DeviceNameValue.Name = "Label_DeviceNameValue";
			this.Label_DeviceNameValue.Size = new System.Drawing.Size(13, 16);
			this.Label_DeviceNameValue.TabIndex = 2;
			this.Label_DeviceNameValue.Text = "-";
			// 
			// Label_DeviceName
			// 
			this.Label_DeviceName.AccessibleRole = System.Windows.Forms.AccessibleRole.IpAddress;
			this.Label_DeviceName.AutoSize = true;
			this.Label_DeviceName.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Label_DeviceName.Location = new System.Drawing.Point(11, 16);
			this.Label_DeviceName.Name = "Label_DeviceName";
			this.Label_DeviceName.Size = new System.Drawing.Size(58, 16);
			this.Label_DeviceName.TabIndex = 1;
			this.Label_DeviceName.Text = "Device : ";
			// 
			// listViewPing
			// 
			this.listViewPing.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnBlank,
            this.columnPingTTL,
            this.columnPingRTT,
            this.columnPingResult,
            this.columnRefreshTime});
			this.listViewPing.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.listViewPing.FullRowSelect = true;
			this.listViewPing.GridLines = true;
			this.listViewPing.HideSelection = false;
			this.listViewPing.Location = new System.Drawing.Point(3, 0);
			this.listViewPing.Name = "listViewPing";
			this.listViewPing.Size = new System.Drawing.Size(372, 331);
			this.listViewPing.TabIndex = 2;
			this.listViewPing.UseCompatibleStateImageBehavior = false;
			this.listViewPing.View = System.Windows.Forms.View.Details;
			// 
			// columnBlank
			// 
			this.columnBlank.DisplayIndex = 3;
			this.columnBlank.Width = 0;
			// 
			// columnPingTTL
			// 
			this.columnPingTTL.DisplayIndex = 0;
			this.columnPingTTL.Text = "TTL";
			this.columnPingTTL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnPingTTL.Width = 40;
			// 
			// columnPingRTT
			// 
			this.columnPingRTT.DisplayIndex = 1;
			this.columnPingRTT.Text = "RTT";
			this.columnPingRTT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnPingRTT.Width = 40;
			// 
			// columnPingResult
			// 
			this.columnPingResult.DisplayIndex = 2;
			this.columnPingResult.Text = "Ping Result";
			this.columnPingResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnPingResult.Width = 200;
			// 
			// columnRefreshTime
			// 
			this.columnRefreshTime.Text = "Time";
			this.columnRefreshTime.Width = 65;
			// 
			// listViewTracert
			// 
			this.listViewTracert.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnTTL,
            this.columnRTT,
            this.columnIntermediateHost});
			this.listViewTracert.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.listViewTracert.FullRowSelect = true;
			this.listViewTracert.GridLines = true;
			this.listViewTracert.HideSelection = false;
			this.listViewTracert.Location = new System.Drawing.Point(3, 0);
			this.listViewTracert.Name = "listViewTracert";
			this.listViewTracert.Size = new System.Drawing.Size(382, 328);
			this.listViewTracert.TabIndex = 3;
			this.listViewTracert.UseCompatibleStateImageBehavior = false;
			this.listViewTracert.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.DisplayIndex = 2;
			this.columnHeader1.Width = 0;
			// 
			// columnTTL
			// 
			this.columnTTL.DisplayIndex = 0;
			this.columnTTL.Text = "HOP";
			this.columnTTL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnTTL.Width = 40;
			// 
			// columnRTT
			// 
			this.columnRTT.DisplayIndex = 1;
			this.columnRTT.Text = "RTT";
			this.columnRTT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnRTT.Width = 40;
			// 
			// columnIntermediateHost
			// 
			this.columnIntermediateHost.Text = "Tracert IntermediateHost";
			this.columnIntermediateHost.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnIntermediateHost.Width = 260;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Location = new System.Drawing.Point(6, 79);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.listViewPing);
			this.splitContainer1.Panel1.Resize += new System.EventHandler(this.SplitContainer1Panel1Resize);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.listViewTracert);
			this.splitContainer1.Panel2.Resize += new System.EventHandler(this.SplitContainer1Panel2Resize);
			this.splitContainer1.Size = new System.Drawing.Size(774, 334);
			this.splitContainer1.SplitterDistance = 383;
			this.splitContainer1.TabIndex = 34;
			// 
			// labelTTL
			// 
			this.labelTTL.AutoSize = true;
			this.labelTTL.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.labelTTL.Location = new System.Drawing.Point(10, 416);
			this.labelTTL.Name = "labelTTL";
			this.labelTTL.Size = new System.Drawing.Size(110, 16);
			this.labelTTL.TabIndex = 4;
			this.labelTTL.Text = "TTL : Time to live";
			// 
			// labelRTT
			// 
			this.labelRTT.AutoSize = true;
			this.labelRTT.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.labelRTT.Location = new System.Drawing.Point(10, 436);
			this.labelRTT.Name = "labelRTT";
			this.labelRTT.Size = new System.Drawing.Size(133, 16);
			this.labelRTT.TabIndex = 35;
			this.labelRTT.Text = "RTT : Round trip time";
			// 
			// labelHop
			// 
			this.labelHop.AutoSize = true;
			this.labelHop.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.labelHop.Location = new System.Drawing.Point(182, 416);
			this.labelHop.Name = "labelHop";
			this.labelHop.Size = new System.Drawing.Size(203, 16);
			this.labelHop.TabIndex = 36;
			this.labelHop.Text = "Hop : Distance between two hosts";
			// 
			// DiagnosisResult
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(794, 457);
			this.Controls.Add(this.labelHop);
			this.Controls.Add(this.labelRTT);
			this.Controls.Add(this.labelTTL);
			this.Controls.Add(this.groupBox_deviceInfo);
			this.Controls.Add(this.Button_Cancel);
			this.Controls.Add(this.Button_Stop);
			this.Controls.Add(this.splitContainer1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "DiagnosisResult";
			this.Text = "Detail Diagnosis";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiagnosisResult_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DiagnosisResult_KeyDown);
			this.Resize += new System.EventHandler(this.DiagnosisResult_Resize);
			this.groupBox_deviceInfo.ResumeLayout(false);
			this.groupBox_deviceInfo.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Button_Stop;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.ImageList imageListCheckBox;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.GroupBox groupBox_deviceInfo;
        private System.Windows.Forms.Label Label_DevicePortValue;
        private System.Windows.Forms.Label Label_DevicePort;
        private System.Windows.Forms.Label Label_HttpPortValue;
        private System.Windows.Forms.Label Label_HttpPort;
        private System.Windows.Forms.Label Label_IpAddressValue;
        private System.Windows.Forms.Label Label_IpAddress;
        private System.Windows.Forms.Label Label_MacAddressValue;
        private System.Windows.Forms.Label Label_MacAddress;
        private System.Windows.Forms.Label Label_DeviceNameValue;
        private System.Windows.Forms.Label Label_DeviceName;
		private System.Windows.Forms.ListView listViewPing;
		private System.Windows.Forms.ColumnHeader columnBlank;
		private System.Windows.Forms.ColumnHeader columnPingRTT;
		private System.Windows.Forms.ColumnHeader columnPingResult;
		private System.Windows.Forms.ListView listViewTracert;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnTTL;
		private System.Windows.Forms.ColumnHeader columnRTT;
		private System.Windows.Forms.ColumnHeader columnIntermediateHost;
        private System.Windows.Forms.ColumnHeader columnPingTTL;
        private System.Windows.Forms.ColumnHeader columnRefreshTime;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label labelTTL;
        private System.Windows.Forms.Label labelRTT;
        private System.Windows.Forms.Label labelHop;
	}
}
