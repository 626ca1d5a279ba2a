namespace IP_Installer.UI.Main_Button_Function.Config_Export
{
	partial class ConfigExport_Form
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigExport_Form));
			this.Button_Start = new System.Windows.Forms.Button();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.Label_StatusAlarm = new System.Windows.Forms.Label();
			this.GroupBox_Schedule = new System.Windows.Forms.GroupBox();
			this.dateTimePickerManualDate = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerManualTime = new System.Windows.Forms.DateTimePicker();
			this.ComboBox_Relative = new System.Windows.Forms.ComboBox();
			this.RadioButton_Absolute = new System.Windows.Forms.RadioButton();
			this.RadioButton_Realative = new System.Windows.Forms.RadioButton();
			this.timerTick = new System.Windows.Forms.Timer(this.components);
			this.BackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.RadioButton_Sequence = new System.Windows.Forms.RadioButton();
			this.RadioButton_parallel = new System.Windows.Forms.RadioButton();
			this.Label_upgradedevice = new System.Windows.Forms.Label();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this._listview = new IP_Installer.userControl.ListViewEx();
			this.columnDevice = new System.Windows.Forms.ColumnHeader();
			this.columnMacaddress = new System.Windows.Forms.ColumnHeader();
			this.columnIpaddress = new System.Windows.Forms.ColumnHeader();
			this.columnStatus = new System.Windows.Forms.ColumnHeader();
			this.columnPath = new System.Windows.Forms.ColumnHeader();
			this.columnFileData = new System.Windows.Forms.ColumnHeader();
			this.GroupBox_Schedule.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Button_Start
			// 
			this.Button_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Button_Start.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Button_Start.Location = new System.Drawing.Point(713, 502);
			this.Button_Start.Name = "Button_Start";
			this.Button_Start.Size = new System.Drawing.Size(81, 30);
			this.Button_Start.TabIndex = 18;
			this.Button_Start.Text = "Start";
			this.Button_Start.UseVisualStyleBackColor = true;
			this.Button_Start.Click += new System.EventHandler(this.Button_Start_Click);
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Button_Cancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Button_Cancel.Location = new System.Drawing.Point(800, 502);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(81, 30);
			this.Button_Cancel.TabIndex = 17;
			this.Button_Cancel.Text = "Close";
			this.Button_Cancel.UseVisualStyleBackColor = true;
			this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "minus.png");
			this.imageList.Images.SetKeyName(1, "plus.png");
			// 
			// Label_StatusAlarm
			// 
			this.Label_StatusAlarm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Label_StatusAlarm.AutoSize = true;
			this.Label_StatusAlarm.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Label_StatusAlarm.ForeColor = System.Drawing.Color.Red;
			this.Label_StatusAlarm.Location = new System.Drawing.Point(16, 400);
			this.Label_StatusAlarm.Name = "Label_StatusAlarm";
			this.Label_StatusAlarm.Size = new System.Drawing.Size(513, 16);
			this.Label_StatusAlarm.TabIndex = 23;
			this.Label_StatusAlarm.Text = "*  Above list excludes the devices that are in 'connection failed' or in 'login failed' status.";
			// 
			// GroupBox_Schedule
			// 
			this.GroupBox_Schedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.GroupBox_Schedule.Controls.Add(this.dateTimePickerManualDate);
			this.GroupBox_Schedule.Controls.Add(this.dateTimePickerManualTime);
			this.GroupBox_Schedule.Controls.Add(this.ComboBox_Relative);
			this.GroupBox_Schedule.Controls.Add(this.RadioButton_Absolute);
			this.GroupBox_Schedule.Controls.Add(this.RadioButton_Realative);
			this.GroupBox_Schedule.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.GroupBox_Schedule.Location = new System.Drawing.Point(210, 424);
			this.GroupBox_Schedule.Name = "GroupBox_Schedule";
			this.GroupBox_Schedule.Size = new System.Drawing.Size(327, 107);
			this.GroupBox_Schedule.TabIndex = 25;
			this.GroupBox_Schedule.TabStop = false;
			this.GroupBox_Schedule.Text = "Schedule";
			// 
			// dateTimePickerManualDate
			// 
			this.dateTimePickerManualDate.Enabled = false;
			this.dateTimePickerManualDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.dateTimePickerManualDate.Location = new System.Drawing.Point(138, 52);
			this.dateTimePickerManualDate.MinDate = new System.DateTime(2012, 6, 7, 0, 0, 0, 0);
			this.dateTimePickerManualDate.Name = "dateTimePickerManualDate";
			this.dateTimePickerManualDate.Size = new System.Drawing.Size(174, 21);
			this.dateTimePickerManualDate.TabIndex = 9;
			// 
			// dateTimePickerManualTime
			// 
			this.dateTimePickerManualTime.Enabled = false;
			this.dateTimePickerManualTime.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.dateTimePickerManualTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dateTimePickerManualTime.Location = new System.Drawing.Point(138, 75);
			this.dateTimePickerManualTime.Name = "dateTimePickerManualTime";
			this.dateTimePickerManualTime.ShowUpDown = true;
			this.dateTimePickerManualTime.Size = new System.Drawing.Size(174, 21);
			this.dateTimePickerManualTime.TabIndex = 7;
			// 
			// ComboBox_Relative
			// 
			this.ComboBox_Relative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_Relative.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ComboBox_Relative.FormattingEnabled = true;
			this.ComboBox_Relative.Items.AddRange(new object[] {
			"Now",
			"5 min",
			"10 min",
			"30 min",
			"1 hour",
			"2 hour",
			"4 hour",
			"8 hour",
			"12 hour",
			"1 day",
			"2 day",
			"3 day",
			"4 day",
			"5 day",
			"6 day",
			"7 day"});
			this.ComboBox_Relative.Location = new System.Drawing.Point(137, 22);
			this.ComboBox_Relative.Name = "ComboBox_Relative";
			this.ComboBox_Relative.Size = new System.Drawing.Size(174, 21);
			this.ComboBox_Relative.TabIndex = 2;
			// 
			// RadioButton_Absolute
			// 
			this.RadioButton_Absolute.AutoSize = true;
			this.RadioButton_Absolute.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.RadioButton_Absolute.Location = new System.Drawing.Point(12, 53);
			this.RadioButton_Absolute.Name = "RadioButton_Absolute";
			this.RadioButton_Absolute.Size = new System.Drawing.Size(117, 20);
			this.RadioButton_Absolute.TabIndex = 1;
			this.RadioButton_Absolute.Text = "Absolute time : ";
			this.RadioButton_Absolute.UseVisualStyleBackColor = true;
			this.RadioButton_Absolute.CheckedChanged += new System.EventHandler(this.RadioButton_Absolute_CheckedChanged);
			// 
			// RadioButton_Realative
			// 
			this.RadioButton_Realative.AutoSize = true;
			this.RadioButton_Realative.Checked = true;
			this.RadioButton_Realative.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.RadioButton_Realative.Location = new System.Drawing.Point(12, 23);
			this.RadioButton_Realative.Name = "RadioButton_Realative";
			this.RadioButton_Realative.Size = new System.Drawing.Size(113, 20);
			this.RadioButton_Realative.TabIndex = 0;
			this.RadioButton_Realative.TabStop = true;
			this.RadioButton_Realative.Text = "Relative time : ";
			this.RadioButton_Realative.UseVisualStyleBackColor = true;
			this.RadioButton_Realative.CheckedChanged += new System.EventHandler(this.RadioButton_Realative_CheckedChanged);
			// 
			// timerTick
			// 
			this.timerTick.Interval = 1000;
			this.timerTick.Tick += new System.EventHandler(this.TimerTickTick);
			// 
			// RadioButton_Sequence
			// 
			this.RadioButton_Sequence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.RadioButton_Sequence.AutoSize = true;
			this.RadioButton_Sequence.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.RadioButton_Sequence.Location = new System.Drawing.Point(23, 477);
			this.RadioButton_Sequence.Name = "RadioButton_Sequence";
			this.RadioButton_Sequence.Size = new System.Drawing.Size(82, 20);
			this.RadioButton_Sequence.TabIndex = 28;
			this.RadioButton_Sequence.Text = "Sequence";
			this.RadioButton_Sequence.UseVisualStyleBackColor = true;
			// 
			// RadioButton_parallel
			// 
			this.RadioButton_parallel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.RadioButton_parallel.AutoSize = true;
			this.RadioButton_parallel.Checked = true;
			this.RadioButton_parallel.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.RadioButton_parallel.Location = new System.Drawing.Point(23, 447);
			this.RadioButton_parallel.Name = "RadioButton_parallel";
			this.RadioButton_parallel.Size = new System.Drawing.Size(68, 20);
			this.RadioButton_parallel.TabIndex = 27;
			this.RadioButton_parallel.TabStop = true;
			this.RadioButton_parallel.Text = "Parallel";
			this.RadioButton_parallel.UseVisualStyleBackColor = true;
			// 
			// Label_upgradedevice
			// 
			this.Label_upgradedevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Label_upgradedevice.AutoSize = true;
			this.Label_upgradedevice.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Label_upgradedevice.Location = new System.Drawing.Point(16, 424);
			this.Label_upgradedevice.Name = "Label_upgradedevice";
			this.Label_upgradedevice.Size = new System.Drawing.Size(178, 16);
			this.Label_upgradedevice.TabIndex = 26;
			this.Label_upgradedevice.Text = "Work Mode (multiple devices)";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 539);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(894, 22);
			this.statusStrip1.TabIndex = 29;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(183, 17);
			this.toolStripStatusLabel1.Text = "Total : 0 , Success : 0, Fail : 0";
			// 
			// _listview
			// 
			this._listview.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this._listview.AllowColumnReorder = true;
			this._listview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this._listview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnDevice,
			this.columnMacaddress,
			this.columnIpaddress,
			this.columnStatus,
			this.columnPath,
			this.columnFileData});
			this._listview.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this._listview.FullRowSelect = true;
			this._listview.GridLines = true;
			this._listview.HideSelection = false;
			this._listview.LabelEdit = true;
			this._listview.Location = new System.Drawing.Point(14, 14);
			this._listview.Name = "_listview";
			this._listview.Size = new System.Drawing.Size(867, 383);
			this._listview.TabIndex = 0;
			this._listview.UseCompatibleStateImageBehavior = false;
			this._listview.View = System.Windows.Forms.View.Details;
			this._listview.Scroll += new System.Windows.Forms.ScrollEventHandler(this._listview_Scroll);
			// 
			// columnDevice
			// 
			this.columnDevice.Text = "Device";
			this.columnDevice.Width = 155;
			// 
			// columnMacaddress
			// 
			this.columnMacaddress.Text = "MAC Address";
			this.columnMacaddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnMacaddress.Width = 199;
			// 
			// columnIpaddress
			// 
			this.columnIpaddress.Text = "IP Address";
			this.columnIpaddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnIpaddress.Width = 175;
			// 
			// columnStatus
			// 
			this.columnStatus.Text = "Status";
			this.columnStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnStatus.Width = 205;
			// 
			// columnPath
			// 
			this.columnPath.Text = "columnPath";
			this.columnPath.Width = 0;
			// 
			// columnFileData
			// 
			this.columnFileData.Text = "columnFileData";
			this.columnFileData.Width = 0;
			// 
			// ConfigExport_Form
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(894, 561);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.RadioButton_Sequence);
			this.Controls.Add(this.RadioButton_parallel);
			this.Controls.Add(this.Label_upgradedevice);
			this.Controls.Add(this.GroupBox_Schedule);
			this.Controls.Add(this.Label_StatusAlarm);
			this.Controls.Add(this.Button_Start);
			this.Controls.Add(this.Button_Cancel);
			this.Controls.Add(this._listview);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(720, 420);
			this.Name = "ConfigExport_Form";
			this.Text = "Config Restore";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigExport_Form_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConfigExport_Form_KeyDown);
			this.Resize += new System.EventHandler(this.ConfigExport_Form_Resize);
			this.GroupBox_Schedule.ResumeLayout(false);
			this.GroupBox_Schedule.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button Button_Start;
		private System.Windows.Forms.Button Button_Cancel;
		private System.Windows.Forms.ColumnHeader columnDevice;
		private System.Windows.Forms.ColumnHeader columnMacaddress;
		private System.Windows.Forms.ColumnHeader columnIpaddress;
		private System.Windows.Forms.ColumnHeader columnStatus;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Label Label_StatusAlarm;
		private System.Windows.Forms.ColumnHeader columnPath;
		private System.Windows.Forms.ColumnHeader columnFileData;
		private System.Windows.Forms.GroupBox GroupBox_Schedule;
		private System.Windows.Forms.DateTimePicker dateTimePickerManualTime;
		private System.Windows.Forms.ComboBox ComboBox_Relative;
		private System.Windows.Forms.RadioButton RadioButton_Absolute;
		private System.Windows.Forms.RadioButton RadioButton_Realative;
		private System.Windows.Forms.Timer timerTick;
		private System.ComponentModel.BackgroundWorker BackgroundWorker;
		private System.Windows.Forms.RadioButton RadioButton_Sequence;
		private System.Windows.Forms.RadioButton RadioButton_parallel;
		private System.Windows.Forms.Label Label_upgradedevice;
		private System.Windows.Forms.DateTimePicker dateTimePickerManualDate;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
	}
}
