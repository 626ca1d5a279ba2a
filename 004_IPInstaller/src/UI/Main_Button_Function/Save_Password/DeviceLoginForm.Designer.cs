namespace IP_Installer.UI.Main_Button_Function.Save_Password
{
	partial class DeviceLoginForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ImageList imageListCheckBox;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ToolTip toolTipApply;
		private System.Windows.Forms.Label labelID;
		private System.Windows.Forms.TextBox textBoxID;
		private System.Windows.Forms.TextBox textBoxNewPW;
		private System.Windows.Forms.Label labelNewPW;
		private System.Windows.Forms.Label labelNewPWConfirm;
		private System.Windows.Forms.TextBox textBoxNewPWConfirm;
		private System.Windows.Forms.CheckBox checkBoxChangePW;
		private IP_Installer.userControl.CoustomListViewEx listViewLoginDevice2;
		private System.Windows.Forms.ColumnHeader columnCheckBox;
		private System.Windows.Forms.ColumnHeader columnDevice;
		private System.Windows.Forms.ColumnHeader columnIpAddress;
		private System.Windows.Forms.ColumnHeader columnUserID;
		private System.Windows.Forms.ColumnHeader columnResult;
		private System.Windows.Forms.ColumnHeader columnMacAddress;
		private System.Windows.Forms.GroupBox groupBox1;
		private Telerik.WinControls.UI.RadLabel radLabelRule;
		private System.Windows.Forms.Label labelConnectionTest;
		private System.Windows.Forms.TextBox textBoxUserName;
		private System.Windows.Forms.Label labelUserName;
		private System.Windows.Forms.GroupBox groupBox_InitPW;
		private System.Windows.Forms.Label label_InitPW;
		private System.Windows.Forms.TextBox textBox_InitPW;
		private System.Windows.Forms.Label label_InitPW_Confirm;
		private System.Windows.Forms.TextBox textBox_InitPW_Confirm;
		private System.Windows.Forms.Label lbWarning;
		private System.Windows.Forms.RadioButton radBtnIpBase;
		private System.Windows.Forms.RadioButton radBtnMacBase;
		private System.Windows.Forms.Panel panel1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceLoginForm));
			this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.toolTipApply = new System.Windows.Forms.ToolTip(this.components);
			this.labelID = new System.Windows.Forms.Label();
			this.textBoxID = new System.Windows.Forms.TextBox();
			this.textBoxNewPW = new System.Windows.Forms.TextBox();
			this.labelNewPW = new System.Windows.Forms.Label();
			this.labelNewPWConfirm = new System.Windows.Forms.Label();
			this.textBoxNewPWConfirm = new System.Windows.Forms.TextBox();
			this.checkBoxChangePW = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxUserName = new System.Windows.Forms.TextBox();
			this.labelUserName = new System.Windows.Forms.Label();
			this.radLabelRule = new Telerik.WinControls.UI.RadLabel();
			this.labelConnectionTest = new System.Windows.Forms.Label();
			this.groupBox_InitPW = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbWarning = new System.Windows.Forms.Label();
			this.radBtnIpBase = new System.Windows.Forms.RadioButton();
			this.radBtnMacBase = new System.Windows.Forms.RadioButton();
			this.label_InitPW_Confirm = new System.Windows.Forms.Label();
			this.textBox_InitPW_Confirm = new System.Windows.Forms.TextBox();
			this.label_InitPW = new System.Windows.Forms.Label();
			this.textBox_InitPW = new System.Windows.Forms.TextBox();
			this.listViewLoginDevice2 = new IP_Installer.userControl.CoustomListViewEx();
			this.columnCheckBox = new System.Windows.Forms.ColumnHeader();
			this.columnDevice = new System.Windows.Forms.ColumnHeader();
			this.columnMacAddress = new System.Windows.Forms.ColumnHeader();
			this.columnIpAddress = new System.Windows.Forms.ColumnHeader();
			this.columnUserID = new System.Windows.Forms.ColumnHeader();
			this.columnResult = new System.Windows.Forms.ColumnHeader();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabelRule)).BeginInit();
			this.groupBox_InitPW.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageListCheckBox
			// 
			this.imageListCheckBox.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListCheckBox.ImageSize = new System.Drawing.Size(13, 17);
			this.imageListCheckBox.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList.ImageSize = new System.Drawing.Size(13, 17);
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// labelPassword
			// 
			this.labelPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelPassword.AutoSize = true;
			this.labelPassword.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.labelPassword.Location = new System.Drawing.Point(6, 42);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(86, 16);
			this.labelPassword.TabIndex = 1;
			this.labelPassword.Text = "Current PW : ";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.textBoxPassword.Location = new System.Drawing.Point(159, 40);
			this.textBoxPassword.MaxLength = 64;
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(321, 21);
			this.textBoxPassword.TabIndex = 1;
			this.textBoxPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPassword_KeyDown);
			// 
			// buttonApply
			// 
			this.buttonApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.buttonApply.Location = new System.Drawing.Point(502, 481);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(81, 30);
			this.buttonApply.TabIndex = 2;
			this.buttonApply.Text = "Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.ButtonApplyClick);
			this.buttonApply.MouseHover += new System.EventHandler(this.ButtonApplyMouseHover);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.buttonCancel.Location = new System.Drawing.Point(589, 481);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(81, 30);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Close";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
			// 
			// toolTipApply
			// 
			this.toolTipApply.IsBalloon = true;
			this.toolTipApply.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
			this.toolTipApply.ToolTipTitle = "Password is not entered";
			// 
			// labelID
			// 
			this.labelID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelID.AutoSize = true;
			this.labelID.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.labelID.Location = new System.Drawing.Point(6, 16);
			this.labelID.Name = "labelID";
			this.labelID.Size = new System.Drawing.Size(62, 16);
			this.labelID.TabIndex = 9;
			this.labelID.Text = "User ID : ";
			// 
			// textBoxID
			// 
			this.textBoxID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxID.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.textBoxID.Location = new System.Drawing.Point(159, 14);
			this.textBoxID.MaxLength = 64;
			this.textBoxID.Name = "textBoxID";
			this.textBoxID.Size = new System.Drawing.Size(321, 21);
			this.textBoxID.TabIndex = 0;
			this.textBoxID.Text = "admin";
			// 
			// textBoxNewPW
			// 
			this.textBoxNewPW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxNewPW.Enabled = false;
			this.textBoxNewPW.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.textBoxNewPW.Location = new System.Drawing.Point(159, 90);
			this.textBoxNewPW.MaxLength = 64;
			this.textBoxNewPW.Name = "textBoxNewPW";
			this.textBoxNewPW.PasswordChar = '*';
			this.textBoxNewPW.Size = new System.Drawing.Size(321, 21);
			this.textBoxNewPW.TabIndex = 75;
			this.textBoxNewPW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxNewPWKeyPress);
			// 
			// labelNewPW
			// 
			this.labelNewPW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelNewPW.AutoSize = true;
			this.labelNewPW.Enabled = false;
			this.labelNewPW.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.labelNewPW.Location = new System.Drawing.Point(6, 92);
			this.labelNewPW.Name = "labelNewPW";
			this.labelNewPW.Size = new System.Drawing.Size(68, 16);
			this.labelNewPW.TabIndex = 74;
			this.labelNewPW.Text = "New PW : ";
			// 
			// labelNewPWConfirm
			// 
			this.labelNewPWConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelNewPWConfirm.AutoSize = true;
			this.labelNewPWConfirm.Enabled = false;
			this.labelNewPWConfirm.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.labelNewPWConfirm.Location = new System.Drawing.Point(6, 118);
			this.labelNewPWConfirm.Name = "labelNewPWConfirm";
			this.labelNewPWConfirm.Size = new System.Drawing.Size(127, 16);
			this.labelNewPWConfirm.TabIndex = 76;
			this.labelNewPWConfirm.Text = "New PW (Confirm) : ";
			// 
			// textBoxNewPWConfirm
			// 
			this.textBoxNewPWConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxNewPWConfirm.Enabled = false;
			this.textBoxNewPWConfirm.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.textBoxNewPWConfirm.Location = new System.Drawing.Point(159, 116);
			this.textBoxNewPWConfirm.MaxLength = 64;
			this.textBoxNewPWConfirm.Name = "textBoxNewPWConfirm";
			this.textBoxNewPWConfirm.PasswordChar = '*';
			this.textBoxNewPWConfirm.Size = new System.Drawing.Size(321, 21);
			this.textBoxNewPWConfirm.TabIndex = 77;
			this.textBoxNewPWConfirm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxNewPWConfirmKeyPress);
			// 
			// checkBoxChangePW
			// 
			this.checkBoxChangePW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxChangePW.AutoSize = true;
			this.checkBoxChangePW.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.checkBoxChangePW.Location = new System.Drawing.Point(194, 67);
			this.checkBoxChangePW.Name = "checkBoxChangePW";
			this.checkBoxChangePW.Size = new System.Drawing.Size(82, 17);
			this.checkBoxChangePW.TabIndex = 78;
			this.checkBoxChangePW.Text = "Change PW";
			this.checkBoxChangePW.UseVisualStyleBackColor = true;
			this.checkBoxChangePW.CheckedChanged += new System.EventHandler(this.CheckBoxChangePWCheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.textBoxUserName);
			this.groupBox1.Controls.Add(this.labelUserName);
			this.groupBox1.Controls.Add(this.labelPassword);
			this.groupBox1.Controls.Add(this.checkBoxChangePW);
			this.groupBox1.Controls.Add(this.textBoxPassword);
			this.groupBox1.Controls.Add(this.textBoxNewPWConfirm);
			this.groupBox1.Controls.Add(this.labelID);
			this.groupBox1.Controls.Add(this.labelNewPWConfirm);
			this.groupBox1.Controls.Add(this.textBoxID);
			this.groupBox1.Controls.Add(this.textBoxNewPW);
			this.groupBox1.Controls.Add(this.labelNewPW);
			this.groupBox1.Location = new System.Drawing.Point(12, 284);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(658, 175);
			this.groupBox1.TabIndex = 79;
			this.groupBox1.TabStop = false;
			// 
			// textBoxUserName
			// 
			this.textBoxUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxUserName.Enabled = false;
			this.textBoxUserName.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.textBoxUserName.Location = new System.Drawing.Point(159, 142);
			this.textBoxUserName.MaxLength = 64;
			this.textBoxUserName.Name = "textBoxUserName";
			this.textBoxUserName.PasswordChar = '*';
			this.textBoxUserName.Size = new System.Drawing.Size(321, 21);
			this.textBoxUserName.TabIndex = 80;
			this.textBoxUserName.Visible = false;
			// 
			// labelUserName
			// 
			this.labelUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelUserName.AutoSize = true;
			this.labelUserName.Enabled = false;
			this.labelUserName.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.labelUserName.Location = new System.Drawing.Point(6, 144);
			this.labelUserName.Name = "labelUserName";
			this.labelUserName.Size = new System.Drawing.Size(146, 16);
			this.labelUserName.TabIndex = 79;
			this.labelUserName.Text = "User Name(DVR Only) : ";
			this.labelUserName.Visible = false;
			// 
			// radLabelRule
			// 
			this.radLabelRule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.radLabelRule.AutoScroll = true;
			this.radLabelRule.AutoSize = false;
			this.radLabelRule.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.radLabelRule.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.radLabelRule.Location = new System.Drawing.Point(307, 298);
			this.radLabelRule.Name = "radLabelRule";
			// 
			// 
			// 
			this.radLabelRule.RootElement.ControlBounds = new System.Drawing.Rectangle(307, 298, 100, 18);
			this.radLabelRule.Size = new System.Drawing.Size(354, 149);
			this.radLabelRule.TabIndex = 80;
			this.radLabelRule.Text = "radLabel1";
			this.radLabelRule.Visible = false;
			// 
			// labelConnectionTest
			// 
			this.labelConnectionTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelConnectionTest.AutoSize = true;
			this.labelConnectionTest.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.labelConnectionTest.Location = new System.Drawing.Point(10, 260);
			this.labelConnectionTest.Name = "labelConnectionTest";
			this.labelConnectionTest.Size = new System.Drawing.Size(17, 16);
			this.labelConnectionTest.TabIndex = 81;
			this.labelConnectionTest.Text = "\"\"";
			// 
			// groupBox_InitPW
			// 
			this.groupBox_InitPW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox_InitPW.Controls.Add(this.panel1);
			this.groupBox_InitPW.Controls.Add(this.label_InitPW_Confirm);
			this.groupBox_InitPW.Controls.Add(this.textBox_InitPW_Confirm);
			this.groupBox_InitPW.Controls.Add(this.label_InitPW);
			this.groupBox_InitPW.Controls.Add(this.textBox_InitPW);
			this.groupBox_InitPW.Location = new System.Drawing.Point(12, 253);
			this.groupBox_InitPW.Name = "groupBox_InitPW";
			this.groupBox_InitPW.Size = new System.Drawing.Size(664, 206);
			this.groupBox_InitPW.TabIndex = 82;
			this.groupBox_InitPW.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lbWarning);
			this.panel1.Controls.Add(this.radBtnIpBase);
			this.panel1.Controls.Add(this.radBtnMacBase);
			this.panel1.Location = new System.Drawing.Point(41, 77);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(577, 121);
			this.panel1.TabIndex = 83;
			// 
			// lbWarning
			// 
			this.lbWarning.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lbWarning.ForeColor = System.Drawing.Color.Red;
			this.lbWarning.Location = new System.Drawing.Point(17, 68);
			this.lbWarning.Name = "lbWarning";
			this.lbWarning.Size = new System.Drawing.Size(545, 39);
			this.lbWarning.TabIndex = 81;
			this.lbWarning.Text = resources.GetString("lbWarning.Text");
			this.lbWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbWarning.Visible = false;
			// 
			// radBtnIpBase
			// 
			this.radBtnIpBase.AutoSize = true;
			this.radBtnIpBase.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.radBtnIpBase.Location = new System.Drawing.Point(181, 34);
			this.radBtnIpBase.Name = "radBtnIpBase";
			this.radBtnIpBase.Size = new System.Drawing.Size(171, 20);
			this.radBtnIpBase.TabIndex = 82;
			this.radBtnIpBase.Text = "IP Address based method";
			this.radBtnIpBase.UseVisualStyleBackColor = true;
			this.radBtnIpBase.CheckedChanged += new System.EventHandler(this.radBtnIpBase_CheckedChanged);
			// 
			// radBtnMacBase
			// 
			this.radBtnMacBase.AutoSize = true;
			this.radBtnMacBase.Checked = true;
			this.radBtnMacBase.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.radBtnMacBase.Location = new System.Drawing.Point(181, 7);
			this.radBtnMacBase.Name = "radBtnMacBase";
			this.radBtnMacBase.Size = new System.Drawing.Size(290, 20);
			this.radBtnMacBase.TabIndex = 82;
			this.radBtnMacBase.TabStop = true;
			this.radBtnMacBase.Text = "MAC Address based method (Existing method)";
			this.radBtnMacBase.UseVisualStyleBackColor = true;
			// 
			// label_InitPW_Confirm
			// 
			this.label_InitPW_Confirm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label_InitPW_Confirm.AutoSize = true;
			this.label_InitPW_Confirm.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.label_InitPW_Confirm.Location = new System.Drawing.Point(123, 48);
			this.label_InitPW_Confirm.Name = "label_InitPW_Confirm";
			this.label_InitPW_Confirm.Size = new System.Drawing.Size(124, 16);
			this.label_InitPW_Confirm.TabIndex = 79;
			this.label_InitPW_Confirm.Text = "Confirm Password : ";
			// 
			// textBox_InitPW_Confirm
			// 
			this.textBox_InitPW_Confirm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_InitPW_Confirm.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.textBox_InitPW_Confirm.Location = new System.Drawing.Point(273, 46);
			this.textBox_InitPW_Confirm.MaximumSize = new System.Drawing.Size(300, 21);
			this.textBox_InitPW_Confirm.MaxLength = 64;
			this.textBox_InitPW_Confirm.Name = "textBox_InitPW_Confirm";
			this.textBox_InitPW_Confirm.PasswordChar = '*';
			this.textBox_InitPW_Confirm.Size = new System.Drawing.Size(286, 21);
			this.textBox_InitPW_Confirm.TabIndex = 78;
			// 
			// label_InitPW
			// 
			this.label_InitPW.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label_InitPW.AutoSize = true;
			this.label_InitPW.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.label_InitPW.Location = new System.Drawing.Point(123, 22);
			this.label_InitPW.Name = "label_InitPW";
			this.label_InitPW.Size = new System.Drawing.Size(104, 16);
			this.label_InitPW.TabIndex = 77;
			this.label_InitPW.Text = "New Password : ";
			// 
			// textBox_InitPW
			// 
			this.textBox_InitPW.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_InitPW.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.textBox_InitPW.Location = new System.Drawing.Point(273, 20);
			this.textBox_InitPW.MaximumSize = new System.Drawing.Size(300, 21);
			this.textBox_InitPW.MaxLength = 64;
			this.textBox_InitPW.Name = "textBox_InitPW";
			this.textBox_InitPW.PasswordChar = '*';
			this.textBox_InitPW.Size = new System.Drawing.Size(286, 21);
			this.textBox_InitPW.TabIndex = 76;
			// 
			// listViewLoginDevice2
			// 
			this.listViewLoginDevice2.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
			this.listViewLoginDevice2.AllowColumnReorder = true;
			this.listViewLoginDevice2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewLoginDevice2.CheckBoxes = true;
			this.listViewLoginDevice2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCheckBox,
            this.columnDevice,
            this.columnMacAddress,
            this.columnIpAddress,
            this.columnUserID,
            this.columnResult});
			this.listViewLoginDevice2.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.listViewLoginDevice2.FullRowSelect = true;
			this.listViewLoginDevice2.GridLines = true;
			this.listViewLoginDevice2.HideSelection = false;
			this.listViewLoginDevice2.Location = new System.Drawing.Point(12, 12);
			this.listViewLoginDevice2.MultiSelect = false;
			this.listViewLoginDevice2.Name = "listViewLoginDevice2";
			this.listViewLoginDevice2.Size = new System.Drawing.Size(658, 235);
			this.listViewLoginDevice2.SmallImageList = this.imageListCheckBox;
			this.listViewLoginDevice2.StateImageList = this.imageList;
			this.listViewLoginDevice2.TabIndex = 73;
			this.listViewLoginDevice2.UseCompatibleStateImageBehavior = false;
			this.listViewLoginDevice2.View = System.Windows.Forms.View.Details;
			this.listViewLoginDevice2.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListViewLoginDevice2ColumnClick);
			this.listViewLoginDevice2.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListViewLoginDevice2ItemChecked);
			// 
			// columnCheckBox
			// 
			this.columnCheckBox.Text = "";
			this.columnCheckBox.Width = 40;
			// 
			// columnDevice
			// 
			this.columnDevice.Text = "Device";
			this.columnDevice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnDevice.Width = 100;
			// 
			// columnMacAddress
			// 
			this.columnMacAddress.Text = "Mac Address";
			this.columnMacAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnMacAddress.Width = 140;
			// 
			// columnIpAddress
			// 
			this.columnIpAddress.Text = "IP Address";
			this.columnIpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnIpAddress.Width = 150;
			// 
			// columnUserID
			// 
			this.columnUserID.Text = "User ID";
			this.columnUserID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnUserID.Width = 80;
			// 
			// columnResult
			// 
			this.columnResult.Text = "Result";
			this.columnResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnResult.Width = 120;
			// 
			// DeviceLoginForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(682, 523);
			this.Controls.Add(this.groupBox_InitPW);
			this.Controls.Add(this.labelConnectionTest);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.radLabelRule);
			this.Controls.Add(this.listViewLoginDevice2);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonCancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(698, 562);
			this.Name = "DeviceLoginForm";
			this.Text = "Device Credential";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceLoginForm_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DeviceLoginForm_KeyDown);
			this.Resize += new System.EventHandler(this.DeviceLogin_Form_Resize);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabelRule)).EndInit();
			this.groupBox_InitPW.ResumeLayout(false);
			this.groupBox_InitPW.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
