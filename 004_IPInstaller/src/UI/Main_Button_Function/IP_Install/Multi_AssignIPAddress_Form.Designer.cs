using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.MultiLanguage;
using IP_Installer.userControl;

namespace IP_Installer.UI.Main_Button_Function.IP_Install
{
    partial class Multi_AssignIPAddress_Form : System.Windows.Forms.Form
    {
        private IContainer components = null;
        private CustomIPInputBoxEx CustomTextBox_Gateway;
        private CustomIPInputBoxEx CustomTextBox_Subnet;
        private CustomIPInputBoxEx CustomTextBox_StartIP;
        private Button Button_Start;
        private Button Button_Cancel;
        private Label Label_Subnetmask;
        private Label Label_Gateway;
        private Label Label_HTTP;
        private Label Label_IPAddress;
        private RadioButton RadioButton_IPManual;
        private RadioButton RadioButton_IPAuto;
        private TextBox TextBox_HTTP;
        private Button Button_Simulate;
        private ListViewEx listViewMultiIP;
        private ColumnHeader DeviceColumn;
        private ColumnHeader MACColumn;
        private ColumnHeader CurrentIPColumn;
        private ColumnHeader NewIPColumn;
        private ColumnHeader NewSubnet;
        private ColumnHeader NewGateway;
        private ColumnHeader HttpPort;
        private ColumnHeader Result;
        private ColumnHeader columnHeader1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripState;
        private Button buttonUP;
        private Button buttonDown;
        private System.Windows.Forms.Timer checkTimer;
        private Button button1;
        private Label label1;
        private CheckBox chbDuplicateIP;
        private GroupBox groupBox1;
        private Label Label_CheckDuplicate;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Multi_AssignIPAddress_Form));
            this.Button_Start = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Label_Gateway = new System.Windows.Forms.Label();
            this.Label_Subnetmask = new System.Windows.Forms.Label();
            this.Label_IPAddress = new System.Windows.Forms.Label();
            this.RadioButton_IPManual = new System.Windows.Forms.RadioButton();
            this.RadioButton_IPAuto = new System.Windows.Forms.RadioButton();
            this.TextBox_HTTP = new System.Windows.Forms.TextBox();
            this.Label_HTTP = new System.Windows.Forms.Label();
            this.Button_Simulate = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonUP = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.checkTimer = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chbDuplicateIP = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CustomTextBox_StartIP = new CustomIPInputBoxEx();
            this.CustomTextBox_Subnet = new CustomIPInputBoxEx();
            this.CustomTextBox_Gateway = new CustomIPInputBoxEx();
            this.Label_CheckDuplicate = new System.Windows.Forms.Label();
            this.listViewMultiIP = new IP_Installer.userControl.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.DeviceColumn = new System.Windows.Forms.ColumnHeader();
            this.MACColumn = new System.Windows.Forms.ColumnHeader();
            this.CurrentIPColumn = new System.Windows.Forms.ColumnHeader();
            this.NewIPColumn = new System.Windows.Forms.ColumnHeader();
            this.NewSubnet = new System.Windows.Forms.ColumnHeader();
            this.NewGateway = new System.Windows.Forms.ColumnHeader();
            this.HttpPort = new System.Windows.Forms.ColumnHeader();
            this.Result = new System.Windows.Forms.ColumnHeader();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Button_Start
            // 
            this.Button_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Start.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_Start.Location = new System.Drawing.Point(575, 497);
            this.Button_Start.Name = "Button_Start";
            this.Button_Start.Size = new System.Drawing.Size(81, 30);
            this.Button_Start.TabIndex = 15;
            this.Button_Start.Text = "Apply";
            this.Button_Start.UseVisualStyleBackColor = true;
            this.Button_Start.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Cancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_Cancel.Location = new System.Drawing.Point(662, 497);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(81, 30);
            this.Button_Cancel.TabIndex = 16;
            this.Button_Cancel.Text = "Close";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // Label_Gateway
            // 
            this.Label_Gateway.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Label_Gateway.AutoSize = true;
            this.Label_Gateway.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_Gateway.Location = new System.Drawing.Point(18, 86);
            this.Label_Gateway.Name = "Label_Gateway";
            this.Label_Gateway.Size = new System.Drawing.Size(69, 16);
            this.Label_Gateway.TabIndex = 14;
            this.Label_Gateway.Text = "Gateway : ";
            // 
            // Label_Subnetmask
            // 
            this.Label_Subnetmask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Label_Subnetmask.AutoSize = true;
            this.Label_Subnetmask.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_Subnetmask.Location = new System.Drawing.Point(18, 56);
            this.Label_Subnetmask.Name = "Label_Subnetmask";
            this.Label_Subnetmask.Size = new System.Drawing.Size(94, 16);
            this.Label_Subnetmask.TabIndex = 13;
            this.Label_Subnetmask.Text = "Subnet mask : ";
            // 
            // Label_IPAddress
            // 
            this.Label_IPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Label_IPAddress.AutoSize = true;
            this.Label_IPAddress.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_IPAddress.Location = new System.Drawing.Point(18, 26);
            this.Label_IPAddress.Name = "Label_IPAddress";
            this.Label_IPAddress.Size = new System.Drawing.Size(81, 16);
            this.Label_IPAddress.TabIndex = 12;
            this.Label_IPAddress.Text = "IP Address : ";
            // 
            // RadioButton_IPManual
            // 
            this.RadioButton_IPManual.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RadioButton_IPManual.AutoSize = true;
            this.RadioButton_IPManual.Checked = true;
            this.RadioButton_IPManual.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.RadioButton_IPManual.Location = new System.Drawing.Point(214, 16);
            this.RadioButton_IPManual.Name = "RadioButton_IPManual";
            this.RadioButton_IPManual.Size = new System.Drawing.Size(57, 20);
            this.RadioButton_IPManual.TabIndex = 2;
            this.RadioButton_IPManual.TabStop = true;
            this.RadioButton_IPManual.Text = "Static";
            this.RadioButton_IPManual.UseVisualStyleBackColor = true;
            this.RadioButton_IPManual.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // RadioButton_IPAuto
            // 
            this.RadioButton_IPAuto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RadioButton_IPAuto.AutoSize = true;
            this.RadioButton_IPAuto.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.RadioButton_IPAuto.Location = new System.Drawing.Point(138, 16);
            this.RadioButton_IPAuto.Name = "RadioButton_IPAuto";
            this.RadioButton_IPAuto.Size = new System.Drawing.Size(56, 20);
            this.RadioButton_IPAuto.TabIndex = 1;
            this.RadioButton_IPAuto.Text = "DHCP";
            this.RadioButton_IPAuto.UseVisualStyleBackColor = true;
            this.RadioButton_IPAuto.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // TextBox_HTTP
            // 
            this.TextBox_HTTP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBox_HTTP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.TextBox_HTTP.Location = new System.Drawing.Point(585, 24);
            this.TextBox_HTTP.MaximumSize = new System.Drawing.Size(98, 21);
            this.TextBox_HTTP.MaxLength = 5;
            this.TextBox_HTTP.MinimumSize = new System.Drawing.Size(98, 21);
            this.TextBox_HTTP.Name = "TextBox_HTTP";
            this.TextBox_HTTP.Size = new System.Drawing.Size(98, 21);
            this.TextBox_HTTP.TabIndex = 9;
            this.TextBox_HTTP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // Label_HTTP
            // 
            this.Label_HTTP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Label_HTTP.AutoSize = true;
            this.Label_HTTP.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_HTTP.Location = new System.Drawing.Point(491, 25);
            this.Label_HTTP.Name = "Label_HTTP";
            this.Label_HTTP.Size = new System.Drawing.Size(65, 16);
            this.Label_HTTP.TabIndex = 25;
            this.Label_HTTP.Text = "HTTP Port";
            // 
            // Button_Simulate
            // 
            this.Button_Simulate.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_Simulate.Location = new System.Drawing.Point(575, 173);
            this.Button_Simulate.MinimumSize = new System.Drawing.Size(81, 30);
            this.Button_Simulate.Name = "Button_Simulate";
            this.Button_Simulate.Size = new System.Drawing.Size(168, 30);
            this.Button_Simulate.TabIndex = 14;
            this.Button_Simulate.Text = "▼ Preview changes";
            this.Button_Simulate.UseVisualStyleBackColor = true;
            this.Button_Simulate.Click += new System.EventHandler(this.Simulation_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripState});
            this.statusStrip1.Location = new System.Drawing.Point(0, 532);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(760, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 33;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripState
            // 
            this.toolStripState.Name = "toolStripState";
            this.toolStripState.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStripState.Size = new System.Drawing.Size(173, 17);
            this.toolStripState.Text = "Total :  0 , Success : 0 , Fail : 0";
            // 
            // buttonUP
            // 
            this.buttonUP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonUP.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonUP.Location = new System.Drawing.Point(12, 497);
            this.buttonUP.Name = "buttonUP";
            this.buttonUP.Size = new System.Drawing.Size(46, 30);
            this.buttonUP.TabIndex = 12;
            this.buttonUP.Text = "UP";
            this.buttonUP.UseVisualStyleBackColor = true;
            this.buttonUP.Click += new System.EventHandler(this.buttonUP_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDown.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonDown.Location = new System.Drawing.Point(62, 497);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(60, 30);
            this.buttonDown.TabIndex = 13;
            this.buttonDown.Text = "Down";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // checkTimer
            // 
            this.checkTimer.Interval = 3000;
            this.checkTimer.Tick += new System.EventHandler(this.checkTimer_Tick);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.button1.Location = new System.Drawing.Point(583, 85);
            this.button1.MinimumSize = new System.Drawing.Size(81, 30);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 30);
            this.button1.TabIndex = 70;
            this.button1.Text = "IP && Port";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 16);
            this.label1.TabIndex = 71;
            this.label1.Text = "IP Type";
            // 
            // chbDuplicateIP
            // 
            this.chbDuplicateIP.AutoSize = true;
            this.chbDuplicateIP.Checked = true;
            this.chbDuplicateIP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbDuplicateIP.Location = new System.Drawing.Point(305, 25);
            this.chbDuplicateIP.Name = "chbDuplicateIP";
            this.chbDuplicateIP.Size = new System.Drawing.Size(157, 20);
            this.chbDuplicateIP.TabIndex = 72;
            this.chbDuplicateIP.Text = "Duplicate IP prevention";
            this.chbDuplicateIP.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Label_IPAddress);
            this.groupBox1.Controls.Add(this.chbDuplicateIP);
            this.groupBox1.Controls.Add(this.Label_Subnetmask);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.Label_Gateway);
            this.groupBox1.Controls.Add(this.CustomTextBox_StartIP);
            this.groupBox1.Controls.Add(this.CustomTextBox_Subnet);
            this.groupBox1.Controls.Add(this.CustomTextBox_Gateway);
            this.groupBox1.Controls.Add(this.TextBox_HTTP);
            this.groupBox1.Controls.Add(this.Label_HTTP);
            this.groupBox1.Location = new System.Drawing.Point(12, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(731, 125);
            this.groupBox1.TabIndex = 73;
            this.groupBox1.TabStop = false;
            // 
            // CustomTextBox_StartIP
            // 
            this.CustomTextBox_StartIP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CustomTextBox_StartIP.BackColor = System.Drawing.SystemColors.Window;
            this.CustomTextBox_StartIP.BackgroundImageSet = new System.Drawing.Image[] {
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_StartIP.BackgroundImageSet"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_StartIP.BackgroundImageSet1"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_StartIP.BackgroundImageSet2"))),
        null};
            this.CustomTextBox_StartIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CustomTextBox_StartIP.ForeColorSet = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))))};
            this.CustomTextBox_StartIP.Location = new System.Drawing.Point(126, 26);
            this.CustomTextBox_StartIP.MaximumSize = new System.Drawing.Size(133, 21);
            this.CustomTextBox_StartIP.MinimumSize = new System.Drawing.Size(133, 21);
            this.CustomTextBox_StartIP.Name = "CustomTextBox_StartIP";
            this.CustomTextBox_StartIP.Size = new System.Drawing.Size(133, 21);
            this.CustomTextBox_StartIP.Style = IP_Installer.UI.Main_Button_Function.Diagnosis.TextBoxStatus.Normal;
            this.CustomTextBox_StartIP.TabIndex = 3;
            this.CustomTextBox_StartIP.Text = "...";
            // 
            // CustomTextBox_Subnet
            // 
            this.CustomTextBox_Subnet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CustomTextBox_Subnet.BackColor = System.Drawing.SystemColors.Window;
            this.CustomTextBox_Subnet.BackgroundImageSet = new System.Drawing.Image[] {
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_Subnet.BackgroundImageSet"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_Subnet.BackgroundImageSet1"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_Subnet.BackgroundImageSet2"))),
        null};
            this.CustomTextBox_Subnet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CustomTextBox_Subnet.ForeColorSet = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))))};
            this.CustomTextBox_Subnet.Location = new System.Drawing.Point(126, 55);
            this.CustomTextBox_Subnet.MaximumSize = new System.Drawing.Size(133, 21);
            this.CustomTextBox_Subnet.MinimumSize = new System.Drawing.Size(133, 21);
            this.CustomTextBox_Subnet.Name = "CustomTextBox_Subnet";
            this.CustomTextBox_Subnet.Size = new System.Drawing.Size(133, 21);
            this.CustomTextBox_Subnet.Style = IP_Installer.UI.Main_Button_Function.Diagnosis.TextBoxStatus.Normal;
            this.CustomTextBox_Subnet.TabIndex = 5;
            this.CustomTextBox_Subnet.Text = "...";
            // 
            // CustomTextBox_Gateway
            // 
            this.CustomTextBox_Gateway.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CustomTextBox_Gateway.BackColor = System.Drawing.SystemColors.Window;
            this.CustomTextBox_Gateway.BackgroundImageSet = new System.Drawing.Image[] {
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_Gateway.BackgroundImageSet"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_Gateway.BackgroundImageSet1"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_Gateway.BackgroundImageSet2"))),
        null};
            this.CustomTextBox_Gateway.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CustomTextBox_Gateway.ForeColorSet = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))))};
            this.CustomTextBox_Gateway.Location = new System.Drawing.Point(126, 85);
            this.CustomTextBox_Gateway.MaximumSize = new System.Drawing.Size(133, 21);
            this.CustomTextBox_Gateway.MinimumSize = new System.Drawing.Size(133, 21);
            this.CustomTextBox_Gateway.Name = "CustomTextBox_Gateway";
            this.CustomTextBox_Gateway.Size = new System.Drawing.Size(133, 21);
            this.CustomTextBox_Gateway.Style = IP_Installer.UI.Main_Button_Function.Diagnosis.TextBoxStatus.Normal;
            this.CustomTextBox_Gateway.TabIndex = 6;
            this.CustomTextBox_Gateway.Text = "...";
            // 
            // Label_CheckDuplicate
            // 
            this.Label_CheckDuplicate.AutoSize = true;
            this.Label_CheckDuplicate.Location = new System.Drawing.Point(232, 190);
            this.Label_CheckDuplicate.Name = "Label_CheckDuplicate";
            this.Label_CheckDuplicate.Size = new System.Drawing.Size(41, 16);
            this.Label_CheckDuplicate.TabIndex = 74;
            this.Label_CheckDuplicate.Text = "label2";
            this.Label_CheckDuplicate.Visible = false;
            // 
            // listViewMultiIP
            // 
            this.listViewMultiIP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewMultiIP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.DeviceColumn,
            this.MACColumn,
            this.CurrentIPColumn,
            this.NewIPColumn,
            this.NewSubnet,
            this.NewGateway,
            this.HttpPort,
            this.Result});
            this.listViewMultiIP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.listViewMultiIP.FullRowSelect = true;
            this.listViewMultiIP.GridLines = true;
            this.listViewMultiIP.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewMultiIP.HideSelection = false;
            this.listViewMultiIP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.listViewMultiIP.Location = new System.Drawing.Point(12, 209);
            this.listViewMultiIP.Name = "listViewMultiIP";
            this.listViewMultiIP.Size = new System.Drawing.Size(731, 271);
            this.listViewMultiIP.TabIndex = 28;
            this.listViewMultiIP.UseCompatibleStateImageBehavior = false;
            this.listViewMultiIP.View = System.Windows.Forms.View.Details;
            this.listViewMultiIP.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewMultiIP_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 0;
            // 
            // DeviceColumn
            // 
            this.DeviceColumn.Name = "DeviceColumn";
            this.DeviceColumn.Text = "Model";
            this.DeviceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DeviceColumn.Width = 70;
            // 
            // MACColumn
            // 
            this.MACColumn.Name = "MACColumn";
            this.MACColumn.Text = "MAC Address";
            this.MACColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MACColumn.Width = 115;
            // 
            // CurrentIPColumn
            // 
            this.CurrentIPColumn.Name = "CurrentIPColumn";
            this.CurrentIPColumn.Text = "IP(Old)";
            this.CurrentIPColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CurrentIPColumn.Width = 96;
            // 
            // NewIPColumn
            // 
            this.NewIPColumn.Name = "NewIPColumn";
            this.NewIPColumn.Text = "IP(New)";
            this.NewIPColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NewIPColumn.Width = 96;
            // 
            // NewSubnet
            // 
            this.NewSubnet.Name = "NewSubnet";
            this.NewSubnet.Text = "Subnet(New)";
            this.NewSubnet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NewSubnet.Width = 96;
            // 
            // NewGateway
            // 
            this.NewGateway.Name = "NewGateway";
            this.NewGateway.Text = "Gateway(New)";
            this.NewGateway.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NewGateway.Width = 96;
            // 
            // HttpPort
            // 
            this.HttpPort.Name = "HttpPort";
            this.HttpPort.Text = "HTTP";
            this.HttpPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.HttpPort.Width = 40;
            // 
            // Result
            // 
            this.Result.Name = "Result";
            this.Result.Text = "Result";
            this.Result.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Result.Width = 112;
            // 
            // Multi_AssignIPAddress_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(755, 554);
            this.Controls.Add(this.Label_CheckDuplicate);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUP);
            this.Controls.Add(this.Button_Start);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.Button_Simulate);
            this.Controls.Add(this.listViewMultiIP);
            this.Controls.Add(this.RadioButton_IPManual);
            this.Controls.Add(this.RadioButton_IPAuto);
            this.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(771, 593);
            this.Name = "Multi_AssignIPAddress_Form";
            this.Text = "IP Assign - Multiple devices";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Multi_AssignIPAddress_Form_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Multi_AssignIPAddress_Form_KeyDown);
            this.Resize += new System.EventHandler(this.Multi_AssignIPAddress_Form_Resize);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void SetRadioButtonComponent()
        {
            if (!RadioButton_IPManual.Checked)
            {
                CustomTextBox_StartIP.Enabled = false;
                CustomTextBox_Gateway.Enabled = false;
                CustomTextBox_Subnet.Enabled = false;
                Button_Simulate.Enabled = false;
                Label_CheckDuplicate.Visible = false;
            }
            else
            {
                CustomTextBox_StartIP.Enabled = true;
                CustomTextBox_Gateway.Enabled = true;
                CustomTextBox_Subnet.Enabled = true;
                CustomTextBox_StartIP.TextFocus();
                Button_Simulate.Enabled = true;
            }
        }
        #endregion
    }
}
