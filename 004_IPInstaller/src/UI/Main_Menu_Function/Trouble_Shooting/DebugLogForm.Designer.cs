namespace IP_Installer.UI.Main_Menu_Function.Trouble_Shooting
{
    partial class DebugLogForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugLogForm));
            this.debugLogGroupBox = new System.Windows.Forms.GroupBox();
            this.saveLabel = new System.Windows.Forms.Label();
            this.StartButton = new System.Windows.Forms.Button();
            this.saveTimeComboBox = new Telerik.WinControls.UI.RadDropDownList();
            this.timeLabel = new System.Windows.Forms.Label();
            this.saveDurationLabel = new System.Windows.Forms.Label();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.PathLabel = new System.Windows.Forms.Label();
            this.PathButton = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dyingMsgGroupBox = new System.Windows.Forms.GroupBox();
            this.saveLabel2 = new System.Windows.Forms.Label();
            this.DownloadButton = new System.Windows.Forms.Button();
            this.listViewDevice = new IP_Installer.userControl.CoustomListViewEx();
            this.columnCheckBox = new System.Windows.Forms.ColumnHeader();
            this.columnModel = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnMacAddress = new System.Windows.Forms.ColumnHeader();
            this.columnIpAddress = new System.Windows.Forms.ColumnHeader();
            this.columnFwVersion = new System.Windows.Forms.ColumnHeader();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.buttonClose = new System.Windows.Forms.Button();
            this.debugLogGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.saveTimeComboBox)).BeginInit();
            this.dyingMsgGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // debugLogGroupBox
            // 
            this.debugLogGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.debugLogGroupBox.Controls.Add(this.saveLabel);
            this.debugLogGroupBox.Controls.Add(this.StartButton);
            this.debugLogGroupBox.Controls.Add(this.saveTimeComboBox);
            this.debugLogGroupBox.Controls.Add(this.timeLabel);
            this.debugLogGroupBox.Controls.Add(this.saveDurationLabel);
            this.debugLogGroupBox.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.debugLogGroupBox.Location = new System.Drawing.Point(15, 373);
            this.debugLogGroupBox.Name = "debugLogGroupBox";
            this.debugLogGroupBox.Size = new System.Drawing.Size(291, 104);
            this.debugLogGroupBox.TabIndex = 52;
            this.debugLogGroupBox.TabStop = false;
            this.debugLogGroupBox.Text = "Debug Log";
            // 
            // saveLabel
            // 
            this.saveLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.saveLabel.Location = new System.Drawing.Point(23, 32);
            this.saveLabel.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.saveLabel.Name = "saveLabel";
            this.saveLabel.Size = new System.Drawing.Size(86, 19);
            this.saveLabel.TabIndex = 55;
            this.saveLabel.Text = "Save File";
            this.saveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StartButton
            // 
            this.StartButton.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.StartButton.Location = new System.Drawing.Point(115, 28);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(75, 25);
            this.StartButton.TabIndex = 54;
            this.StartButton.Text = "Start";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // saveTimeComboBox
            // 
            this.saveTimeComboBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.saveTimeComboBox.DefaultItemsCountInDropDown = 9;
            this.saveTimeComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.saveTimeComboBox.ItemHeight = 21;
            this.saveTimeComboBox.Location = new System.Drawing.Point(128, 72);
            this.saveTimeComboBox.Name = "saveTimeComboBox";
            this.saveTimeComboBox.RootElement.ControlBounds = new System.Drawing.Rectangle(128, 72, 125, 20);
            this.saveTimeComboBox.RootElement.StretchVertically = true;
            this.saveTimeComboBox.Size = new System.Drawing.Size(73, 20);
            this.saveTimeComboBox.TabIndex = 15;
            this.saveTimeComboBox.Visible = false;
            // 
            // timeLabel
            // 
            this.timeLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.timeLabel.Location = new System.Drawing.Point(206, 70);
            this.timeLabel.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(52, 19);
            this.timeLabel.TabIndex = 4;
            this.timeLabel.Text = "(min)";
            this.timeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.timeLabel.Visible = false;
            // 
            // saveDurationLabel
            // 
            this.saveDurationLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.saveDurationLabel.Location = new System.Drawing.Point(23, 70);
            this.saveDurationLabel.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.saveDurationLabel.Name = "saveDurationLabel";
            this.saveDurationLabel.Size = new System.Drawing.Size(99, 19);
            this.saveDurationLabel.TabIndex = 3;
            this.saveDurationLabel.Text = "REC Duration";
            this.saveDurationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveDurationLabel.Visible = false;
            // 
            // pathTextBox
            // 
            this.pathTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pathTextBox.Location = new System.Drawing.Point(147, 347);
            this.pathTextBox.Name = "pathTextBox";
            this.pathTextBox.ReadOnly = true;
            this.pathTextBox.Size = new System.Drawing.Size(406, 21);
            this.pathTextBox.TabIndex = 58;
            // 
            // PathLabel
            // 
            this.PathLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.PathLabel.Location = new System.Drawing.Point(19, 347);
            this.PathLabel.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.PathLabel.Name = "PathLabel";
            this.PathLabel.Size = new System.Drawing.Size(122, 21);
            this.PathLabel.TabIndex = 57;
            this.PathLabel.Text = "File Download Path";
            this.PathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PathButton
            // 
            this.PathButton.Location = new System.Drawing.Point(559, 345);
            this.PathButton.Name = "PathButton";
            this.PathButton.Size = new System.Drawing.Size(26, 25);
            this.PathButton.TabIndex = 53;
            this.PathButton.Text = "...";
            this.PathButton.UseVisualStyleBackColor = true;
            this.PathButton.Click += new System.EventHandler(this.PathButton_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(13, 17);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListCheckBox
            // 
            this.imageListCheckBox.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListCheckBox.ImageSize = new System.Drawing.Size(13, 17);
            this.imageListCheckBox.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(95, 12);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(121, 20);
            this.comboBoxType.TabIndex = 48;
            this.comboBoxType.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 12);
            this.label1.TabIndex = 49;
            this.label1.Text = "Device Type";
            this.label1.Visible = false;
            // 
            // dyingMsgGroupBox
            // 
            this.dyingMsgGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dyingMsgGroupBox.Controls.Add(this.saveLabel2);
            this.dyingMsgGroupBox.Controls.Add(this.DownloadButton);
            this.dyingMsgGroupBox.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.dyingMsgGroupBox.Location = new System.Drawing.Point(312, 373);
            this.dyingMsgGroupBox.Name = "dyingMsgGroupBox";
            this.dyingMsgGroupBox.Size = new System.Drawing.Size(294, 104);
            this.dyingMsgGroupBox.TabIndex = 55;
            this.dyingMsgGroupBox.TabStop = false;
            this.dyingMsgGroupBox.Text = "Dying Message";
            // 
            // saveLabel2
            // 
            this.saveLabel2.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.saveLabel2.Location = new System.Drawing.Point(23, 32);
            this.saveLabel2.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.saveLabel2.Name = "saveLabel2";
            this.saveLabel2.Size = new System.Drawing.Size(86, 19);
            this.saveLabel2.TabIndex = 56;
            this.saveLabel2.Text = "Save File";
            this.saveLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DownloadButton
            // 
            this.DownloadButton.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.DownloadButton.Location = new System.Drawing.Point(115, 30);
            this.DownloadButton.Name = "DownloadButton";
            this.DownloadButton.Size = new System.Drawing.Size(75, 25);
            this.DownloadButton.TabIndex = 55;
            this.DownloadButton.Text = "Download";
            this.DownloadButton.UseVisualStyleBackColor = true;
            this.DownloadButton.Click += new System.EventHandler(this.DownloadButton_Click);
            // 
            // listViewDevice
            // 
            this.listViewDevice.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.listViewDevice.AllowColumnReorder = true;
            this.listViewDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDevice.CheckBoxes = true;
            this.listViewDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCheckBox,
            this.columnModel,
            this.columnName,
            this.columnMacAddress,
            this.columnIpAddress,
            this.columnFwVersion,
            this.columnStatus});
            this.listViewDevice.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.listViewDevice.FullRowSelect = true;
            this.listViewDevice.GridLines = true;
            this.listViewDevice.HideSelection = false;
            this.listViewDevice.Location = new System.Drawing.Point(12, 12);
            this.listViewDevice.MultiSelect = false;
            this.listViewDevice.Name = "listViewDevice";
            this.listViewDevice.Size = new System.Drawing.Size(864, 324);
            this.listViewDevice.SmallImageList = this.imageListCheckBox;
            this.listViewDevice.StateImageList = this.imageList;
            this.listViewDevice.TabIndex = 41;
            this.listViewDevice.UseCompatibleStateImageBehavior = false;
            this.listViewDevice.View = System.Windows.Forms.View.Details;
            this.listViewDevice.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView_Device_ColumnClick);
            this.listViewDevice.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listViewDevice_ItemCheck);
            this.listViewDevice.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListViewDeviceItemChecked);
            // 
            // columnCheckBox
            // 
            this.columnCheckBox.Text = "";
            this.columnCheckBox.Width = 38;
            // 
            // columnModel
            // 
            this.columnModel.Text = "Model";
            this.columnModel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnModel.Width = 100;
            // 
            // columnName
            // 
            this.columnName.Text = "Name";
            this.columnName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnName.Width = 120;
            // 
            // columnMacAddress
            // 
            this.columnMacAddress.Text = "MAC Address";
            this.columnMacAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnMacAddress.Width = 120;
            // 
            // columnIpAddress
            // 
            this.columnIpAddress.Text = "IP Address";
            this.columnIpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnIpAddress.Width = 150;
            // 
            // columnFwVersion
            // 
            this.columnFwVersion.Text = "F/W version";
            this.columnFwVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnFwVersion.Width = 150;
            // 
            // columnStatus
            // 
            this.columnStatus.Text = "Status";
            this.columnStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnStatus.Width = 150;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClose.Location = new System.Drawing.Point(795, 447);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(81, 30);
            this.buttonClose.TabIndex = 40;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
            // 
            // DebugLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 489);
            this.Controls.Add(this.pathTextBox);
            this.Controls.Add(this.PathLabel);
            this.Controls.Add(this.dyingMsgGroupBox);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.debugLogGroupBox);
            this.Controls.Add(this.PathButton);
            this.Controls.Add(this.listViewDevice);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DebugLogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Debug Log";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DebugLogForm_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DebugLogForm_KeyDown);
            this.debugLogGroupBox.ResumeLayout(false);
            this.debugLogGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.saveTimeComboBox)).EndInit();
            this.dyingMsgGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IP_Installer.userControl.CoustomListViewEx listViewDevice;
        private System.Windows.Forms.ColumnHeader columnCheckBox;
        private System.Windows.Forms.ColumnHeader columnModel;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnMacAddress;
        private System.Windows.Forms.ColumnHeader columnIpAddress;
        private System.Windows.Forms.ColumnHeader columnFwVersion;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ImageList imageListCheckBox;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox debugLogGroupBox;
        private System.Windows.Forms.Label saveDurationLabel;
        private System.Windows.Forms.Label timeLabel;
        private Telerik.WinControls.UI.RadDropDownList saveTimeComboBox;
        private System.Windows.Forms.Button StartButton;
        private System.Windows.Forms.Button PathButton;
        private System.Windows.Forms.GroupBox dyingMsgGroupBox;
        private System.Windows.Forms.Button DownloadButton;
        private System.Windows.Forms.Label PathLabel;
        private System.Windows.Forms.TextBox pathTextBox;
        private System.Windows.Forms.ColumnHeader columnStatus;
        private System.Windows.Forms.Label saveLabel;
        private System.Windows.Forms.Label saveLabel2;
        private System.Windows.Forms.Button buttonClose;
    }
}
