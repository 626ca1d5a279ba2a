namespace IP_Installer.UI.Main_Button_Function.Save_Device_Log
{
    partial class SaveDeviceLogForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveDeviceLogForm));
            this.groupBoxSavaDate = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.startDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.btnErrorSearch = new System.Windows.Forms.Button();
            this.groupBoxLogType = new System.Windows.Forms.GroupBox();
            this.checkBoxSystemLog = new System.Windows.Forms.CheckBox();
            this.checkBoxAccessnLog = new System.Windows.Forms.CheckBox();
            this.checkBoxEventLog = new System.Windows.Forms.CheckBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listViewDevice = new IP_Installer.userControl.CoustomListViewEx();
            this.columnCheckBox = new System.Windows.Forms.ColumnHeader();
            this.columnModel = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnMacAddress = new System.Windows.Forms.ColumnHeader();
            this.columnIpAddress = new System.Windows.Forms.ColumnHeader();
            this.columnFwVersion = new System.Windows.Forms.ColumnHeader();
            this.groupBoxSavaDate.SuspendLayout();
            this.groupBoxLogType.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSavaDate
            // 
            this.groupBoxSavaDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxSavaDate.Controls.Add(this.label2);
            this.groupBoxSavaDate.Controls.Add(this.endDateTimePicker);
            this.groupBoxSavaDate.Controls.Add(this.startDateTimePicker);
            this.groupBoxSavaDate.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxSavaDate.Location = new System.Drawing.Point(170, 342);
            this.groupBoxSavaDate.Name = "groupBoxSavaDate";
            this.groupBoxSavaDate.Size = new System.Drawing.Size(172, 115);
            this.groupBoxSavaDate.TabIndex = 52;
            this.groupBoxSavaDate.TabStop = false;
            this.groupBoxSavaDate.Text = "Save Date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(80, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "~";
            // 
            // endDateTimePicker
            // 
            this.endDateTimePicker.Checked = false;
            this.endDateTimePicker.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.endDateTimePicker.Location = new System.Drawing.Point(19, 84);
            this.endDateTimePicker.Name = "endDateTimePicker";
            this.endDateTimePicker.ShowCheckBox = true;
            this.endDateTimePicker.Size = new System.Drawing.Size(134, 21);
            this.endDateTimePicker.TabIndex = 1;
            this.endDateTimePicker.ValueChanged += new System.EventHandler(this.startDateTimePicker_ValueChanged);
            // 
            // startDateTimePicker
            // 
            this.startDateTimePicker.Checked = false;
            this.startDateTimePicker.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.startDateTimePicker.Location = new System.Drawing.Point(19, 26);
            this.startDateTimePicker.Name = "startDateTimePicker";
            this.startDateTimePicker.ShowCheckBox = true;
            this.startDateTimePicker.Size = new System.Drawing.Size(134, 21);
            this.startDateTimePicker.TabIndex = 0;
            this.startDateTimePicker.Value = new System.DateTime(2016, 6, 2, 0, 0, 0, 0);
            this.startDateTimePicker.ValueChanged += new System.EventHandler(this.startDateTimePicker_ValueChanged);
            // 
            // btnErrorSearch
            // 
            this.btnErrorSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnErrorSearch.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnErrorSearch.Location = new System.Drawing.Point(552, 427);
            this.btnErrorSearch.Name = "btnErrorSearch";
            this.btnErrorSearch.Size = new System.Drawing.Size(81, 30);
            this.btnErrorSearch.TabIndex = 53;
            this.btnErrorSearch.Text = "Log Viewer";
            this.btnErrorSearch.UseVisualStyleBackColor = true;
            this.btnErrorSearch.Click += new System.EventHandler(this.btnErrorSearch_Click);
            // 
            // groupBoxLogType
            // 
            this.groupBoxLogType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxLogType.Controls.Add(this.checkBoxSystemLog);
            this.groupBoxLogType.Controls.Add(this.checkBoxAccessnLog);
            this.groupBoxLogType.Controls.Add(this.checkBoxEventLog);
            this.groupBoxLogType.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxLogType.Location = new System.Drawing.Point(12, 342);
            this.groupBoxLogType.Name = "groupBoxLogType";
            this.groupBoxLogType.Size = new System.Drawing.Size(152, 115);
            this.groupBoxLogType.TabIndex = 51;
            this.groupBoxLogType.TabStop = false;
            this.groupBoxLogType.Text = "Log Type";
            // 
            // checkBoxSystemLog
            // 
            this.checkBoxSystemLog.AutoSize = true;
            this.checkBoxSystemLog.Checked = true;
            this.checkBoxSystemLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSystemLog.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxSystemLog.Location = new System.Drawing.Point(19, 23);
            this.checkBoxSystemLog.Name = "checkBoxSystemLog";
            this.checkBoxSystemLog.Size = new System.Drawing.Size(93, 20);
            this.checkBoxSystemLog.TabIndex = 100;
            this.checkBoxSystemLog.Text = "System Log";
            this.checkBoxSystemLog.UseVisualStyleBackColor = true;
            this.checkBoxSystemLog.CheckedChanged += new System.EventHandler(this.checkBoxLog_CheckedChanged);
            // 
            // checkBoxAccessnLog
            // 
            this.checkBoxAccessnLog.AutoSize = true;
            this.checkBoxAccessnLog.Checked = true;
            this.checkBoxAccessnLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAccessnLog.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxAccessnLog.Location = new System.Drawing.Point(19, 87);
            this.checkBoxAccessnLog.Name = "checkBoxAccessnLog";
            this.checkBoxAccessnLog.Size = new System.Drawing.Size(90, 20);
            this.checkBoxAccessnLog.TabIndex = 100;
            this.checkBoxAccessnLog.Text = "Access Log";
            this.checkBoxAccessnLog.UseVisualStyleBackColor = true;
            this.checkBoxAccessnLog.CheckedChanged += new System.EventHandler(this.checkBoxLog_CheckedChanged);
            // 
            // checkBoxEventLog
            // 
            this.checkBoxEventLog.AutoSize = true;
            this.checkBoxEventLog.Checked = true;
            this.checkBoxEventLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEventLog.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxEventLog.Location = new System.Drawing.Point(19, 55);
            this.checkBoxEventLog.Name = "checkBoxEventLog";
            this.checkBoxEventLog.Size = new System.Drawing.Size(82, 20);
            this.checkBoxEventLog.TabIndex = 100;
            this.checkBoxEventLog.Text = "Event Log";
            this.checkBoxEventLog.UseVisualStyleBackColor = true;
            this.checkBoxEventLog.CheckedChanged += new System.EventHandler(this.checkBoxLog_CheckedChanged);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClose.Location = new System.Drawing.Point(639, 427);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(81, 30);
            this.buttonClose.TabIndex = 40;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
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
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripState});
            this.statusStrip1.Location = new System.Drawing.Point(0, 467);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(732, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 47;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripState
            // 
            this.toolStripState.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.toolStripState.Name = "toolStripState";
            this.toolStripState.Size = new System.Drawing.Size(183, 17);
            this.toolStripState.Text = "Total : 0 , Success : 0, Fail : 0";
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
            this.columnFwVersion});
            this.listViewDevice.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.listViewDevice.FullRowSelect = true;
            this.listViewDevice.GridLines = true;
            this.listViewDevice.HideSelection = false;
            this.listViewDevice.Location = new System.Drawing.Point(12, 12);
            this.listViewDevice.MultiSelect = false;
            this.listViewDevice.Name = "listViewDevice";
            this.listViewDevice.Size = new System.Drawing.Size(708, 324);
            this.listViewDevice.SmallImageList = this.imageListCheckBox;
            this.listViewDevice.StateImageList = this.imageList;
            this.listViewDevice.TabIndex = 41;
            this.listViewDevice.UseCompatibleStateImageBehavior = false;
            this.listViewDevice.View = System.Windows.Forms.View.Details;
            this.listViewDevice.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView_Device_ColumnClick);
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
            // SaveDeviceLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 489);
            this.Controls.Add(this.btnErrorSearch);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBoxSavaDate);
            this.Controls.Add(this.groupBoxLogType);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.listViewDevice);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveDeviceLogForm";
            this.Text = "Log Backup";
            this.Load += new System.EventHandler(this.SaveDeviceLogForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SaveDeviceLogForm_KeyDown);
            this.groupBoxSavaDate.ResumeLayout(false);
            this.groupBoxSavaDate.PerformLayout();
            this.groupBoxLogType.ResumeLayout(false);
            this.groupBoxLogType.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IP_Installer.userControl.CoustomListViewEx listViewDevice;
        private System.Windows.Forms.ColumnHeader columnCheckBox;
        private System.Windows.Forms.ColumnHeader columnModel;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnMacAddress;
        private System.Windows.Forms.ColumnHeader columnIpAddress;
        private System.Windows.Forms.ColumnHeader columnFwVersion;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.GroupBox groupBoxLogType;
        private System.Windows.Forms.CheckBox checkBoxSystemLog;
        private System.Windows.Forms.CheckBox checkBoxAccessnLog;
        private System.Windows.Forms.CheckBox checkBoxEventLog;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ImageList imageListCheckBox;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripState;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBoxSavaDate;
        private System.Windows.Forms.DateTimePicker endDateTimePicker;
        private System.Windows.Forms.DateTimePicker startDateTimePicker;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnErrorSearch;
    }
}
