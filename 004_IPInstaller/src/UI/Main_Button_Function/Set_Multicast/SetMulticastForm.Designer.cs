namespace IP_Installer.UI.Main_Button_Function.Set_Multicast
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using IP_Installer.userControl;

    partial class SetMulticastForm
    {
        private IContainer components = null;
        private CoustomListViewEx ListViewDevice;
        private ColumnHeader columnCheckBox;
        private ColumnHeader columnModel;
        private ColumnHeader columnMACAddress;
        private ColumnHeader columnIpAddress;
        private ColumnHeader columnMultiUse;
        private ColumnHeader columnMulticastIP;
        private ColumnHeader columnMulticastPort;
        private ColumnHeader columnMulticastTTL;
        private ColumnHeader columnStatus;
        private ImageList imageList;
        private ImageList imageListCheckBox;
        private Button buttonCancel;
        private Button buttonStart;
        private GroupBox groupBoxMulticast;
        private Label label5;
        private TextBox textBoxEndPort;
        private TextBox textBoxTTL;
        private Label labelTTL;
        private TextBox textBoxStartPort;
        private Label labelPort;
        private CheckBox checkBoxUse;
        private Label label3;
        private CustomIPInputBoxEx customTextBoxEndIP;
        private CustomIPInputBoxEx customTextBoxStartIP;
        private Label labelIPAddress;
        private Button buttonSimulate;
        private ComboBox comboBoxProfileNumber;
        private Label labelProfileNumber;
        private Button buttonTTL;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripState;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetMulticastForm));
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.groupBoxMulticast = new System.Windows.Forms.GroupBox();
            this.buttonSimulate = new System.Windows.Forms.Button();
            this.buttonTTL = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxEndPort = new System.Windows.Forms.TextBox();
            this.textBoxTTL = new System.Windows.Forms.TextBox();
            this.labelTTL = new System.Windows.Forms.Label();
            this.textBoxStartPort = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.checkBoxUse = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.customTextBoxEndIP = new IP_Installer.CustomIPInputBoxEx();
            this.customTextBoxStartIP = new IP_Installer.CustomIPInputBoxEx();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.comboBoxProfileNumber = new System.Windows.Forms.ComboBox();
            this.labelProfileNumber = new System.Windows.Forms.Label();
            this.ListViewDevice = new IP_Installer.userControl.CoustomListViewEx();
            this.columnCheckBox = new System.Windows.Forms.ColumnHeader();
            this.columnModel = new System.Windows.Forms.ColumnHeader();
            this.columnMACAddress = new System.Windows.Forms.ColumnHeader();
            this.columnIpAddress = new System.Windows.Forms.ColumnHeader();
            this.columnMultiUse = new System.Windows.Forms.ColumnHeader();
            this.columnMulticastIP = new System.Windows.Forms.ColumnHeader();
            this.columnMulticastPort = new System.Windows.Forms.ColumnHeader();
            this.columnMulticastTTL = new System.Windows.Forms.ColumnHeader();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBoxMulticast.SuspendLayout();
            this.statusStrip1.SuspendLayout();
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
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(13, 17);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonCancel.Location = new System.Drawing.Point(777, 437);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(81, 30);
            this.buttonCancel.TabIndex = 100;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // buttonStart
            // 
            this.buttonStart.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonStart.Location = new System.Drawing.Point(690, 437);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(81, 30);
            this.buttonStart.TabIndex = 99;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.ButtonStartClick);
            // 
            // groupBoxMulticast
            // 
            this.groupBoxMulticast.Controls.Add(this.buttonSimulate);
            this.groupBoxMulticast.Controls.Add(this.buttonTTL);
            this.groupBoxMulticast.Controls.Add(this.label5);
            this.groupBoxMulticast.Controls.Add(this.textBoxEndPort);
            this.groupBoxMulticast.Controls.Add(this.textBoxTTL);
            this.groupBoxMulticast.Controls.Add(this.labelTTL);
            this.groupBoxMulticast.Controls.Add(this.textBoxStartPort);
            this.groupBoxMulticast.Controls.Add(this.labelPort);
            this.groupBoxMulticast.Controls.Add(this.checkBoxUse);
            this.groupBoxMulticast.Controls.Add(this.label3);
            this.groupBoxMulticast.Controls.Add(this.customTextBoxEndIP);
            this.groupBoxMulticast.Controls.Add(this.customTextBoxStartIP);
            this.groupBoxMulticast.Controls.Add(this.labelIPAddress);
            this.groupBoxMulticast.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxMulticast.Location = new System.Drawing.Point(12, 41);
            this.groupBoxMulticast.Name = "groupBoxMulticast";
            this.groupBoxMulticast.Size = new System.Drawing.Size(844, 151);
            this.groupBoxMulticast.TabIndex = 108;
            this.groupBoxMulticast.TabStop = false;
            this.groupBoxMulticast.Text = "Multicast (RTP)";
            // 
            // buttonSimulate
            // 
            this.buttonSimulate.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonSimulate.Location = new System.Drawing.Point(760, 117);
            this.buttonSimulate.Name = "buttonSimulate";
            this.buttonSimulate.Size = new System.Drawing.Size(75, 25);
            this.buttonSimulate.TabIndex = 119;
            this.buttonSimulate.Text = "Simulate";
            this.buttonSimulate.UseVisualStyleBackColor = true;
            this.buttonSimulate.Click += new System.EventHandler(this.ButtonSimulateClick);
            // 
            // buttonTTL
            // 
            this.buttonTTL.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonTTL.Location = new System.Drawing.Point(246, 117);
            this.buttonTTL.Name = "buttonTTL";
            this.buttonTTL.Size = new System.Drawing.Size(75, 25);
            this.buttonTTL.TabIndex = 111;
            this.buttonTTL.Text = "TTL Setup";
            this.buttonTTL.UseVisualStyleBackColor = true;
            this.buttonTTL.Click += new System.EventHandler(this.ButtonTtlClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label5.Location = new System.Drawing.Point(248, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 14);
            this.label5.TabIndex = 118;
            this.label5.Text = "~";
            // 
            // textBoxEndPort
            // 
            this.textBoxEndPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEndPort.Enabled = false;
            this.textBoxEndPort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxEndPort.Location = new System.Drawing.Point(292, 87);
            this.textBoxEndPort.MaxLength = 5;
            this.textBoxEndPort.Name = "textBoxEndPort";
            this.textBoxEndPort.Size = new System.Drawing.Size(97, 21);
            this.textBoxEndPort.TabIndex = 117;
            this.textBoxEndPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // textBoxTTL
            // 
            this.textBoxTTL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTTL.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxTTL.Location = new System.Drawing.Point(120, 117);
            this.textBoxTTL.MaxLength = 5;
            this.textBoxTTL.Name = "textBoxTTL";
            this.textBoxTTL.Size = new System.Drawing.Size(97, 21);
            this.textBoxTTL.TabIndex = 116;
            this.textBoxTTL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // labelTTL
            // 
            this.labelTTL.AutoSize = true;
            this.labelTTL.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelTTL.Location = new System.Drawing.Point(16, 117);
            this.labelTTL.Name = "labelTTL";
            this.labelTTL.Size = new System.Drawing.Size(43, 16);
            this.labelTTL.TabIndex = 115;
            this.labelTTL.Text = "TTL : ";
            // 
            // textBoxStartPort
            // 
            this.textBoxStartPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxStartPort.Enabled = false;
            this.textBoxStartPort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxStartPort.Location = new System.Drawing.Point(120, 87);
            this.textBoxStartPort.MaxLength = 5;
            this.textBoxStartPort.Name = "textBoxStartPort";
            this.textBoxStartPort.Size = new System.Drawing.Size(97, 21);
            this.textBoxStartPort.TabIndex = 114;
            this.textBoxStartPort.TextChanged += new System.EventHandler(this.TextBoxStartPortTextChanged);
            this.textBoxStartPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelPort.Location = new System.Drawing.Point(16, 87);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(44, 16);
            this.labelPort.TabIndex = 113;
            this.labelPort.Text = "Port : ";
            // 
            // checkBoxUse
            // 
            this.checkBoxUse.AutoSize = true;
            this.checkBoxUse.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxUse.Location = new System.Drawing.Point(18, 27);
            this.checkBoxUse.Name = "checkBoxUse";
            this.checkBoxUse.Size = new System.Drawing.Size(48, 20);
            this.checkBoxUse.TabIndex = 112;
            this.checkBoxUse.Text = "Use";
            this.checkBoxUse.UseVisualStyleBackColor = true;
            this.checkBoxUse.CheckedChanged += new System.EventHandler(this.CheckBoxUseCheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(313, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 16);
            this.label3.TabIndex = 111;
            this.label3.Text = "~";
            // 
            // customTextBoxEndIP
            // 
            this.customTextBoxEndIP.BackColor = System.Drawing.SystemColors.Window;
            this.customTextBoxEndIP.BackgroundImageSet = new System.Drawing.Image[] {
        ((System.Drawing.Image)(resources.GetObject("customTextBoxEndIP.BackgroundImageSet"))),
        ((System.Drawing.Image)(resources.GetObject("customTextBoxEndIP.BackgroundImageSet1"))),
        ((System.Drawing.Image)(resources.GetObject("customTextBoxEndIP.BackgroundImageSet2"))),
        null};
            this.customTextBoxEndIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customTextBoxEndIP.Enabled = false;
            this.customTextBoxEndIP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.customTextBoxEndIP.ForeColorSet = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))))};
            this.customTextBoxEndIP.Location = new System.Drawing.Point(346, 50);
            this.customTextBoxEndIP.Name = "customTextBoxEndIP";
            this.customTextBoxEndIP.Size = new System.Drawing.Size(173, 21);
            this.customTextBoxEndIP.Style = IP_Installer.UI.Main_Button_Function.Diagnosis.TextBoxStatus.Normal;
            this.customTextBoxEndIP.TabIndex = 109;
            this.customTextBoxEndIP.Text = "...";
            // 
            // customTextBoxStartIP
            // 
            this.customTextBoxStartIP.BackColor = System.Drawing.SystemColors.Window;
            this.customTextBoxStartIP.BackgroundImageSet = new System.Drawing.Image[] {
        ((System.Drawing.Image)(resources.GetObject("customTextBoxStartIP.BackgroundImageSet"))),
        ((System.Drawing.Image)(resources.GetObject("customTextBoxStartIP.BackgroundImageSet1"))),
        ((System.Drawing.Image)(resources.GetObject("customTextBoxStartIP.BackgroundImageSet2"))),
        null};
            this.customTextBoxStartIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customTextBoxStartIP.Enabled = false;
            this.customTextBoxStartIP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.customTextBoxStartIP.ForeColorSet = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))))};
            this.customTextBoxStartIP.Location = new System.Drawing.Point(120, 50);
            this.customTextBoxStartIP.Name = "customTextBoxStartIP";
            this.customTextBoxStartIP.Size = new System.Drawing.Size(173, 21);
            this.customTextBoxStartIP.Style = IP_Installer.UI.Main_Button_Function.Diagnosis.TextBoxStatus.Normal;
            this.customTextBoxStartIP.TabIndex = 108;
            this.customTextBoxStartIP.Text = "...";
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelIPAddress.Location = new System.Drawing.Point(16, 57);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(82, 16);
            this.labelIPAddress.TabIndex = 110;
            this.labelIPAddress.Text = "IP Address : ";
            // 
            // comboBoxProfileNumber
            // 
            this.comboBoxProfileNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProfileNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxProfileNumber.FormattingEnabled = true;
            this.comboBoxProfileNumber.Location = new System.Drawing.Point(132, 10);
            this.comboBoxProfileNumber.Name = "comboBoxProfileNumber";
            this.comboBoxProfileNumber.Size = new System.Drawing.Size(61, 21);
            this.comboBoxProfileNumber.TabIndex = 109;
            // 
            // labelProfileNumber
            // 
            this.labelProfileNumber.AutoSize = true;
            this.labelProfileNumber.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelProfileNumber.Location = new System.Drawing.Point(9, 12);
            this.labelProfileNumber.Name = "labelProfileNumber";
            this.labelProfileNumber.Size = new System.Drawing.Size(99, 16);
            this.labelProfileNumber.TabIndex = 110;
            this.labelProfileNumber.Text = "Profle Number :";
            // 
            // ListViewDevice
            // 
            this.ListViewDevice.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.ListViewDevice.AllowColumnReorder = true;
            this.ListViewDevice.CheckBoxes = true;
            this.ListViewDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCheckBox,
            this.columnModel,
            this.columnMACAddress,
            this.columnIpAddress,
            this.columnMultiUse,
            this.columnMulticastIP,
            this.columnMulticastPort,
            this.columnMulticastTTL,
            this.columnStatus});
            this.ListViewDevice.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.ListViewDevice.FullRowSelect = true;
            this.ListViewDevice.GridLines = true;
            this.ListViewDevice.HideSelection = false;
            this.ListViewDevice.Location = new System.Drawing.Point(12, 198);
            this.ListViewDevice.MultiSelect = false;
            this.ListViewDevice.Name = "ListViewDevice";
            this.ListViewDevice.Size = new System.Drawing.Size(844, 229);
            this.ListViewDevice.SmallImageList = this.imageListCheckBox;
            this.ListViewDevice.StateImageList = this.imageList;
            this.ListViewDevice.TabIndex = 74;
            this.ListViewDevice.UseCompatibleStateImageBehavior = false;
            this.ListViewDevice.View = System.Windows.Forms.View.Details;
            this.ListViewDevice.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListViewDevice_ColumnClick);
            this.ListViewDevice.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListViewDeviceItemChecked);
            // 
            // columnCheckBox
            // 
            this.columnCheckBox.Width = 25;
            // 
            // columnModel
            // 
            this.columnModel.Text = "Model";
            this.columnModel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnModel.Width = 75;
            // 
            // columnMACAddress
            // 
            this.columnMACAddress.Text = "MAC";
            this.columnMACAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnMACAddress.Width = 120;
            // 
            // columnIpAddress
            // 
            this.columnIpAddress.Text = "IP Address";
            this.columnIpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnIpAddress.Width = 115;
            // 
            // columnMultiUse
            // 
            this.columnMultiUse.Text = "Multicast Use";
            this.columnMultiUse.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnMultiUse.Width = 90;
            // 
            // columnMulticastIP
            // 
            this.columnMulticastIP.Text = "Multicast IP";
            this.columnMulticastIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnMulticastIP.Width = 115;
            // 
            // columnMulticastPort
            // 
            this.columnMulticastPort.Text = "Multicast Port";
            this.columnMulticastPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnMulticastPort.Width = 100;
            // 
            // columnMulticastTTL
            // 
            this.columnMulticastTTL.Text = "TTL";
            this.columnMulticastTTL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnStatus
            // 
            this.columnStatus.Text = "Status";
            this.columnStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnStatus.Width = 120;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripState});
            this.statusStrip1.Location = new System.Drawing.Point(0, 477);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(868, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 112;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripState
            // 
            this.toolStripState.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.toolStripState.Name = "toolStripState";
            this.toolStripState.Size = new System.Drawing.Size(183, 17);
            this.toolStripState.Text = "Total : 0 , Success : 0, Fail : 0";
            // 
            // SetMulticastForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(868, 499);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.labelProfileNumber);
            this.Controls.Add(this.comboBoxProfileNumber);
            this.Controls.Add(this.groupBoxMulticast);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.ListViewDevice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetMulticastForm";
            this.Text = "Set Multicast";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetMulticastForm_KeyDown);
            this.Resize += new System.EventHandler(this.SetMulticastForm_Resize);
            this.groupBoxMulticast.ResumeLayout(false);
            this.groupBoxMulticast.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
