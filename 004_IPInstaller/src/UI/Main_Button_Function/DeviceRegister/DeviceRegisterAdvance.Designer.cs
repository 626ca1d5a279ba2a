namespace IP_Installer.UI.Main_Button_Function.DeviceRegister
{
    partial class DeviceRegisterAdvance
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
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn1 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "IP Address");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn2 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "Model Name");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn3 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 2", "ID");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn4 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 3", "Http Port");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn5 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 7", "Https Port");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn6 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 4", "Device Port");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn7 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 5", "Result");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn8 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 6", "Password");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceRegisterAdvance));
            this.panelTop = new System.Windows.Forms.Panel();
            this.groupBoxDeviceInfo = new System.Windows.Forms.GroupBox();
            this.radSpinHttpsPort = new Telerik.WinControls.UI.RadSpinEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonClear = new System.Windows.Forms.Button();
            this.radSpinDevicePort = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinHttpPort = new Telerik.WinControls.UI.RadSpinEditor();
            this.buttonInclude = new System.Windows.Forms.Button();
            this.buttonExclude = new System.Windows.Forms.Button();
            this.groupBoxIpRange = new System.Windows.Forms.GroupBox();
            this.radSpinEndOctet4 = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinEndOctet3 = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinEndOctet2 = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinEndOctet1 = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinStartOctet4 = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinStartOctet3 = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinStartOctet2 = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinStartOctet1 = new Telerik.WinControls.UI.RadSpinEditor();
            this.checkBoxOctet4 = new System.Windows.Forms.CheckBox();
            this.checkBoxOctet3 = new System.Windows.Forms.CheckBox();
            this.checkBoxOctet2 = new System.Windows.Forms.CheckBox();
            this.labelEnd = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelDevicePort = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxId = new System.Windows.Forms.TextBox();
            this.comboBoxModelName = new System.Windows.Forms.ComboBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelId = new System.Windows.Forms.Label();
            this.labelHttpPort = new System.Windows.Forms.Label();
            this.labelModelName = new System.Windows.Forms.Label();
            this.panelMid = new System.Windows.Forms.Panel();
            this.radListView = new Telerik.WinControls.UI.RadListView();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelTop.SuspendLayout();
            this.groupBoxDeviceInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinHttpsPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinDevicePort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinHttpPort)).BeginInit();
            this.groupBoxIpRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEndOctet4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEndOctet3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEndOctet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEndOctet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinStartOctet4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinStartOctet3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinStartOctet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinStartOctet1)).BeginInit();
            this.panelMid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radListView)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.groupBoxDeviceInfo);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(974, 176);
            this.panelTop.TabIndex = 0;
            // 
            // groupBoxDeviceInfo
            // 
            this.groupBoxDeviceInfo.Controls.Add(this.radSpinHttpsPort);
            this.groupBoxDeviceInfo.Controls.Add(this.label1);
            this.groupBoxDeviceInfo.Controls.Add(this.buttonClear);
            this.groupBoxDeviceInfo.Controls.Add(this.radSpinDevicePort);
            this.groupBoxDeviceInfo.Controls.Add(this.radSpinHttpPort);
            this.groupBoxDeviceInfo.Controls.Add(this.buttonInclude);
            this.groupBoxDeviceInfo.Controls.Add(this.buttonExclude);
            this.groupBoxDeviceInfo.Controls.Add(this.groupBoxIpRange);
            this.groupBoxDeviceInfo.Controls.Add(this.labelDevicePort);
            this.groupBoxDeviceInfo.Controls.Add(this.textBoxPassword);
            this.groupBoxDeviceInfo.Controls.Add(this.textBoxId);
            this.groupBoxDeviceInfo.Controls.Add(this.comboBoxModelName);
            this.groupBoxDeviceInfo.Controls.Add(this.labelPassword);
            this.groupBoxDeviceInfo.Controls.Add(this.labelId);
            this.groupBoxDeviceInfo.Controls.Add(this.labelHttpPort);
            this.groupBoxDeviceInfo.Controls.Add(this.labelModelName);
            this.groupBoxDeviceInfo.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxDeviceInfo.Location = new System.Drawing.Point(12, 12);
            this.groupBoxDeviceInfo.Name = "groupBoxDeviceInfo";
            this.groupBoxDeviceInfo.Size = new System.Drawing.Size(950, 154);
            this.groupBoxDeviceInfo.TabIndex = 0;
            this.groupBoxDeviceInfo.TabStop = false;
            this.groupBoxDeviceInfo.Text = "Device Info";
            // 
            // radSpinHttpsPort
            // 
            this.radSpinHttpsPort.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radSpinHttpsPort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radSpinHttpsPort.Location = new System.Drawing.Point(305, 127);
            this.radSpinHttpsPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.radSpinHttpsPort.Name = "radSpinHttpsPort";
            this.radSpinHttpsPort.NullableValue = new decimal(new int[] { 443, 0, 0, 0 });
            this.radSpinHttpsPort.RootElement.ControlBounds = new System.Drawing.Rectangle(305, 127, 100, 20);
            this.radSpinHttpsPort.RootElement.StretchVertically = true;
            this.radSpinHttpsPort.Size = new System.Drawing.Size(78, 21);
            this.radSpinHttpsPort.TabIndex = 4;
            this.radSpinHttpsPort.TabStop = false;
            this.radSpinHttpsPort.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.radSpinHttpsPort.ThemeName = "Office2013Dark";
            this.radSpinHttpsPort.Value = new decimal(new int[] { 443, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Location = new System.Drawing.Point(211, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 16);
            this.label1.TabIndex = 15;
            this.label1.Text = "Https Port";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonClear
            // 
            this.buttonClear.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClear.Location = new System.Drawing.Point(697, 122);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 25);
            this.buttonClear.TabIndex = 7;
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.ButtonClearClick);
            // 
            // radSpinDevicePort
            // 
            this.radSpinDevicePort.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radSpinDevicePort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radSpinDevicePort.Location = new System.Drawing.Point(487, 125);
            this.radSpinDevicePort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.radSpinDevicePort.Name = "radSpinDevicePort";
            this.radSpinDevicePort.NullableValue = new decimal(new int[] { 4520, 0, 0, 0 });
            this.radSpinDevicePort.RootElement.ControlBounds = new System.Drawing.Rectangle(487, 125, 100, 20);
            this.radSpinDevicePort.RootElement.StretchVertically = true;
            this.radSpinDevicePort.Size = new System.Drawing.Size(78, 20);
            this.radSpinDevicePort.TabIndex = 5;
            this.radSpinDevicePort.TabStop = false;
            this.radSpinDevicePort.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.radSpinDevicePort.Value = new decimal(new int[] { 4520, 0, 0, 0 });
            // 
            // radSpinHttpPort
            // 
            this.radSpinHttpPort.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radSpinHttpPort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radSpinHttpPort.Location = new System.Drawing.Point(108, 125);
            this.radSpinHttpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.radSpinHttpPort.Name = "radSpinHttpPort";
            this.radSpinHttpPort.NullableValue = new decimal(new int[] { 80, 0, 0, 0 });
            this.radSpinHttpPort.RootElement.ControlBounds = new System.Drawing.Rectangle(108, 125, 100, 20);
            this.radSpinHttpPort.RootElement.StretchVertically = true;
            this.radSpinHttpPort.Size = new System.Drawing.Size(78, 21);
            this.radSpinHttpPort.TabIndex = 3;
            this.radSpinHttpPort.TabStop = false;
            this.radSpinHttpPort.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.radSpinHttpPort.ThemeName = "Office2013Dark";
            this.radSpinHttpPort.Value = new decimal(new int[] { 80, 0, 0, 0 });
            // 
            // buttonInclude
            // 
            this.buttonInclude.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonInclude.Location = new System.Drawing.Point(778, 122);
            this.buttonInclude.Name = "buttonInclude";
            this.buttonInclude.Size = new System.Drawing.Size(75, 25);
            this.buttonInclude.TabIndex = 8;
            this.buttonInclude.Text = "Include";
            this.buttonInclude.UseVisualStyleBackColor = true;
            this.buttonInclude.Click += new System.EventHandler(this.ButtonIncludeClick);
            // 
            // buttonExclude
            // 
            this.buttonExclude.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonExclude.Location = new System.Drawing.Point(859, 122);
            this.buttonExclude.Name = "buttonExclude";
            this.buttonExclude.Size = new System.Drawing.Size(75, 25);
            this.buttonExclude.TabIndex = 9;
            this.buttonExclude.Text = "Exclude";
            this.buttonExclude.UseVisualStyleBackColor = true;
            this.buttonExclude.Click += new System.EventHandler(this.ButtonExcludeClick);
            // 
            // groupBoxIpRange
            // 
            this.groupBoxIpRange.Controls.Add(this.radSpinEndOctet4);
            this.groupBoxIpRange.Controls.Add(this.radSpinEndOctet3);
            this.groupBoxIpRange.Controls.Add(this.radSpinEndOctet2);
            this.groupBoxIpRange.Controls.Add(this.radSpinEndOctet1);
            this.groupBoxIpRange.Controls.Add(this.radSpinStartOctet4);
            this.groupBoxIpRange.Controls.Add(this.radSpinStartOctet3);
            this.groupBoxIpRange.Controls.Add(this.radSpinStartOctet2);
            this.groupBoxIpRange.Controls.Add(this.radSpinStartOctet1);
            this.groupBoxIpRange.Controls.Add(this.checkBoxOctet4);
            this.groupBoxIpRange.Controls.Add(this.checkBoxOctet3);
            this.groupBoxIpRange.Controls.Add(this.checkBoxOctet2);
            this.groupBoxIpRange.Controls.Add(this.labelEnd);
            this.groupBoxIpRange.Controls.Add(this.labelStart);
            this.groupBoxIpRange.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxIpRange.Location = new System.Drawing.Point(407, 20);
            this.groupBoxIpRange.Name = "groupBoxIpRange";
            this.groupBoxIpRange.Size = new System.Drawing.Size(527, 96);
            this.groupBoxIpRange.TabIndex = 6;
            this.groupBoxIpRange.TabStop = false;
            this.groupBoxIpRange.Text = "IP Range";
            // 
            // radSpinEndOctet4
            // 
            this.radSpinEndOctet4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radSpinEndOctet4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radSpinEndOctet4.Location = new System.Drawing.Point(421, 53);
            this.radSpinEndOctet4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.radSpinEndOctet4.Name = "radSpinEndOctet4";
            this.radSpinEndOctet4.NullableValue = new decimal(new int[] { 254, 0, 0, 0 });
            this.radSpinEndOctet4.RootElement.ControlBounds = new System.Drawing.Rectangle(421, 53, 100, 20);
            this.radSpinEndOctet4.RootElement.StretchVertically = true;
            this.radSpinEndOctet4.Size = new System.Drawing.Size(78, 21);
            this.radSpinEndOctet4.TabIndex = 9;
            this.radSpinEndOctet4.TabStop = false;
            this.radSpinEndOctet4.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.radSpinEndOctet4.ThemeName = "Office2013Dark";
            this.radSpinEndOctet4.Value = new decimal(new int[] { 254, 0, 0, 0 });
            this.radSpinEndOctet4.ValueChanged += new System.EventHandler(this.RadSpinEndOctet4ValueChanged);
            // 
            // radSpinEndOctet3
            // 
            this.radSpinEndOctet3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radSpinEndOctet3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radSpinEndOctet3.Location = new System.Drawing.Point(301, 53);
            this.radSpinEndOctet3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.radSpinEndOctet3.Name = "radSpinEndOctet3";
            this.radSpinEndOctet3.NullableValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.radSpinEndOctet3.ReadOnly = true;
            this.radSpinEndOctet3.RootElement.ControlBounds = new System.Drawing.Rectangle(301, 53, 100, 20);
            this.radSpinEndOctet3.RootElement.StretchVertically = true;
            this.radSpinEndOctet3.Size = new System.Drawing.Size(78, 21);
            this.radSpinEndOctet3.TabIndex = 7;
            this.radSpinEndOctet3.TabStop = false;
            this.radSpinEndOctet3.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.radSpinEndOctet3.ThemeName = "Office2013Dark";
            this.radSpinEndOctet3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.radSpinEndOctet3.ValueChanged += new System.EventHandler(this.RadSpinEndOctet3ValueChanged);
            // 
            // radSpinEndOctet2
            // 
            this.radSpinEndOctet2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radSpinEndOctet2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radSpinEndOctet2.Location = new System.Drawing.Point(182, 53);
            this.radSpinEndOctet2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.radSpinEndOctet2.Name = "radSpinEndOctet2";
            this.radSpinEndOctet2.NullableValue = new decimal(new int[] { 168, 0, 0, 0 });
            this.radSpinEndOctet2.ReadOnly = true;
            this.radSpinEndOctet2.RootElement.ControlBounds = new System.Drawing.Rectangle(182, 53, 100, 20);
            this.radSpinEndOctet2.RootElement.StretchVertically = true;
            this.radSpinEndOctet2.Size = new System.Drawing.Size(78, 21);
            this.radSpinEndOctet2.TabIndex = 5;
            this.radSpinEndOctet2.TabStop = false;
            this.radSpinEndOctet2.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.radSpinEndOctet2.ThemeName = "Office2013Dark";
            this.radSpinEndOctet2.Value = new decimal(new int[] { 168, 0, 0, 0 });
            this.radSpinEndOctet2.ValueChanged += new System.EventHandler(this.RadSpinEndOctet2ValueChanged);
            // 
            // radSpinEndOctet1
            // 
            this.radSpinEndOctet1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radSpinEndOctet1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radSpinEndOctet1.Location = new System.Drawing.Point(80, 53);
            this.radSpinEndOctet1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.radSpinEndOctet1.Name = "radSpinEndOctet1";
            this.radSpinEndOctet1.NullableValue = new decimal(new int[] { 192, 0, 0, 0 });
            this.radSpinEndOctet1.ReadOnly = true;
            this.radSpinEndOctet1.RootElement.ControlBounds = new System.Drawing.Rectangle(80, 53, 100, 20);
            this.radSpinEndOctet1.RootElement.StretchVertically = true;
            this.radSpinEndOctet1.Size = new System.Drawing.Size(78, 21);
            this.radSpinEndOctet1.TabIndex = 4;
            this.radSpinEndOctet1.TabStop = false;
            this.radSpinEndOctet1.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.radSpinEndOctet1.ThemeName = "Office2013Dark";
            this.radSpinEndOctet1.Value = new decimal(new int[] { 192, 0, 0, 0 });
            // 
            // radSpinStartOctet4
            // 
            this.radSpinStartOctet4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radSpinStartOctet4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radSpinStartOctet4.Location = new System.Drawing.Point(421, 23);
            this.radSpinStartOctet4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.radSpinStartOctet4.Name = "radSpinStartOctet4";
            this.radSpinStartOctet4.NullableValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.radSpinStartOctet4.RootElement.ControlBounds = new System.Drawing.Rectangle(421, 23, 100, 20);
            this.radSpinStartOctet4.RootElement.StretchVertically = true;
            this.radSpinStartOctet4.Size = new System.Drawing.Size(78, 21);
            this.radSpinStartOctet4.TabIndex = 3;
            this.radSpinStartOctet4.TabStop = false;
            this.radSpinStartOctet4.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.radSpinStartOctet4.ThemeName = "Office2013Dark";
            this.radSpinStartOctet4.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.radSpinStartOctet4.ValueChanged += new System.EventHandler(this.RadSpinStartOctet4ValueChanged);
            // 
            // radSpinStartOctet3
            // 
            this.radSpinStartOctet3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radSpinStartOctet3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radSpinStartOctet3.Location = new System.Drawing.Point(301, 23);
            this.radSpinStartOctet3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.radSpinStartOctet3.Name = "radSpinStartOctet3";
            this.radSpinStartOctet3.NullableValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.radSpinStartOctet3.RootElement.ControlBounds = new System.Drawing.Rectangle(301, 23, 100, 20);
            this.radSpinStartOctet3.RootElement.StretchVertically = true;
            this.radSpinStartOctet3.Size = new System.Drawing.Size(78, 21);
            this.radSpinStartOctet3.TabIndex = 2;
            this.radSpinStartOctet3.TabStop = false;
            this.radSpinStartOctet3.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.radSpinStartOctet3.ThemeName = "Office2013Dark";
            this.radSpinStartOctet3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.radSpinStartOctet3.ValueChanged += new System.EventHandler(this.RadSpinStartOctet3ValueChanged);
            // 
            // radSpinStartOctet2
            // 
            this.radSpinStartOctet2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radSpinStartOctet2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radSpinStartOctet2.Location = new System.Drawing.Point(182, 23);
            this.radSpinStartOctet2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.radSpinStartOctet2.Name = "radSpinStartOctet2";
            this.radSpinStartOctet2.NullableValue = new decimal(new int[] { 168, 0, 0, 0 });
            this.radSpinStartOctet2.RootElement.ControlBounds = new System.Drawing.Rectangle(182, 23, 100, 20);
            this.radSpinStartOctet2.RootElement.StretchVertically = true;
            this.radSpinStartOctet2.Size = new System.Drawing.Size(78, 21);
            this.radSpinStartOctet2.TabIndex = 1;
            this.radSpinStartOctet2.TabStop = false;
            this.radSpinStartOctet2.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.radSpinStartOctet2.ThemeName = "Office2013Dark";
            this.radSpinStartOctet2.Value = new decimal(new int[] { 168, 0, 0, 0 });
            this.radSpinStartOctet2.ValueChanged += new System.EventHandler(this.RadSpinStartOctet2ValueChanged);
            // 
            // radSpinStartOctet1
            // 
            this.radSpinStartOctet1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radSpinStartOctet1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radSpinStartOctet1.Location = new System.Drawing.Point(80, 23);
            this.radSpinStartOctet1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.radSpinStartOctet1.Name = "radSpinStartOctet1";
            this.radSpinStartOctet1.NullableValue = new decimal(new int[] { 192, 0, 0, 0 });
            this.radSpinStartOctet1.RootElement.ControlBounds = new System.Drawing.Rectangle(80, 23, 100, 20);
            this.radSpinStartOctet1.RootElement.StretchVertically = true;
            this.radSpinStartOctet1.Size = new System.Drawing.Size(78, 21);
            this.radSpinStartOctet1.TabIndex = 0;
            this.radSpinStartOctet1.TabStop = false;
            this.radSpinStartOctet1.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.radSpinStartOctet1.ThemeName = "Office2013Dark";
            this.radSpinStartOctet1.Value = new decimal(new int[] { 192, 0, 0, 0 });
            this.radSpinStartOctet1.ValueChanged += new System.EventHandler(this.RadSpinStartOctet1ValueChanged);
            // 
            // checkBoxOctet4
            // 
            this.checkBoxOctet4.AutoSize = true;
            this.checkBoxOctet4.Checked = true;
            this.checkBoxOctet4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOctet4.Location = new System.Drawing.Point(504, 57);
            this.checkBoxOctet4.Name = "checkBoxOctet4";
            this.checkBoxOctet4.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOctet4.TabIndex = 10;
            this.checkBoxOctet4.UseVisualStyleBackColor = true;
            this.checkBoxOctet4.CheckedChanged += new System.EventHandler(this.CheckBoxOctet4CheckedChanged);
            // 
            // checkBoxOctet3
            // 
            this.checkBoxOctet3.AutoSize = true;
            this.checkBoxOctet3.Location = new System.Drawing.Point(385, 57);
            this.checkBoxOctet3.Name = "checkBoxOctet3";
            this.checkBoxOctet3.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOctet3.TabIndex = 8;
            this.checkBoxOctet3.UseVisualStyleBackColor = true;
            this.checkBoxOctet3.CheckedChanged += new System.EventHandler(this.CheckBoxOctet3CheckedChanged);
            // 
            // checkBoxOctet2
            // 
            this.checkBoxOctet2.AutoSize = true;
            this.checkBoxOctet2.Location = new System.Drawing.Point(266, 57);
            this.checkBoxOctet2.Name = "checkBoxOctet2";
            this.checkBoxOctet2.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOctet2.TabIndex = 6;
            this.checkBoxOctet2.UseVisualStyleBackColor = true;
            this.checkBoxOctet2.CheckedChanged += new System.EventHandler(this.CheckBoxOctet2CheckedChanged);
            // 
            // labelEnd
            // 
            this.labelEnd.AutoSize = true;
            this.labelEnd.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelEnd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelEnd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEnd.Location = new System.Drawing.Point(14, 59);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(28, 16);
            this.labelEnd.TabIndex = 12;
            this.labelEnd.Text = "End";
            this.labelEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelStart.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelStart.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelStart.Location = new System.Drawing.Point(14, 27);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(35, 16);
            this.labelStart.TabIndex = 11;
            this.labelStart.Text = "Start";
            this.labelStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDevicePort
            // 
            this.labelDevicePort.AutoSize = true;
            this.labelDevicePort.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelDevicePort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDevicePort.Location = new System.Drawing.Point(406, 128);
            this.labelDevicePort.Name = "labelDevicePort";
            this.labelDevicePort.Size = new System.Drawing.Size(71, 16);
            this.labelDevicePort.TabIndex = 14;
            this.labelDevicePort.Text = "Device Port";
            this.labelDevicePort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxPassword.Location = new System.Drawing.Point(108, 90);
            this.textBoxPassword.MaxLength = 64;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(274, 21);
            this.textBoxPassword.TabIndex = 2;
            this.textBoxPassword.Text = "4321";
            // 
            // textBoxId
            // 
            this.textBoxId.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxId.Location = new System.Drawing.Point(108, 55);
            this.textBoxId.MaxLength = 20;
            this.textBoxId.Name = "textBoxId";
            this.textBoxId.Size = new System.Drawing.Size(275, 21);
            this.textBoxId.TabIndex = 1;
            this.textBoxId.Text = "admin";
            // 
            // comboBoxModelName
            // 
            this.comboBoxModelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModelName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxModelName.FormattingEnabled = true;
            this.comboBoxModelName.Location = new System.Drawing.Point(108, 22);
            this.comboBoxModelName.Name = "comboBoxModelName";
            this.comboBoxModelName.Size = new System.Drawing.Size(275, 21);
            this.comboBoxModelName.TabIndex = 0;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelPassword.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPassword.Location = new System.Drawing.Point(14, 93);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(62, 16);
            this.labelPassword.TabIndex = 12;
            this.labelPassword.Text = "Password";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelId
            // 
            this.labelId.AutoSize = true;
            this.labelId.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelId.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelId.Location = new System.Drawing.Point(14, 58);
            this.labelId.Name = "labelId";
            this.labelId.Size = new System.Drawing.Size(19, 16);
            this.labelId.TabIndex = 11;
            this.labelId.Text = "ID";
            this.labelId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHttpPort
            // 
            this.labelHttpPort.AutoSize = true;
            this.labelHttpPort.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelHttpPort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelHttpPort.Location = new System.Drawing.Point(14, 128);
            this.labelHttpPort.Name = "labelHttpPort";
            this.labelHttpPort.Size = new System.Drawing.Size(57, 16);
            this.labelHttpPort.TabIndex = 13;
            this.labelHttpPort.Text = "Http Port";
            this.labelHttpPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelModelName
            // 
            this.labelModelName.AutoSize = true;
            this.labelModelName.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelModelName.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelModelName.Location = new System.Drawing.Point(14, 24);
            this.labelModelName.Name = "labelModelName";
            this.labelModelName.Size = new System.Drawing.Size(78, 16);
            this.labelModelName.TabIndex = 10;
            this.labelModelName.Text = "Model Name";
            this.labelModelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelMid
            // 
            this.panelMid.Controls.Add(this.radListView);
            this.panelMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panelMid.Location = new System.Drawing.Point(0, 176);
            this.panelMid.Name = "panelMid";
            this.panelMid.Size = new System.Drawing.Size(974, 352);
            this.panelMid.TabIndex = 1;
            // 
            // radListView
            // 
            this.radListView.AllowArbitraryItemHeight = true;
            this.radListView.AllowColumnReorder = false;
            this.radListView.AllowColumnResize = false;
            this.radListView.AllowEdit = false;
            this.radListView.AllowRemove = false;
            this.radListView.AutoScroll = true;
            this.radListView.BackColor = System.Drawing.SystemColors.ActiveCaption;
            listViewDetailColumn1.HeaderText = "IP Address";
            listViewDetailColumn1.Width = 150F;
            listViewDetailColumn2.HeaderText = "Model Name";
            listViewDetailColumn2.Width = 250F;
            listViewDetailColumn3.HeaderText = "ID";
            listViewDetailColumn3.Width = 90F;
            listViewDetailColumn4.HeaderText = "Http Port";
            listViewDetailColumn4.Width = 90F;
            listViewDetailColumn5.HeaderText = "Https Port";
            listViewDetailColumn5.Width = 90F;
            listViewDetailColumn6.HeaderText = "Device Port";
            listViewDetailColumn6.Width = 90F;
            listViewDetailColumn7.HeaderText = "Result";
            listViewDetailColumn8.HeaderText = "Password";
            listViewDetailColumn8.Visible = false;
            this.radListView.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listViewDetailColumn1,
            listViewDetailColumn2,
            listViewDetailColumn3,
            listViewDetailColumn4,
            listViewDetailColumn5,
            listViewDetailColumn6,
            listViewDetailColumn7,
            listViewDetailColumn8});
            this.radListView.EnableColumnSort = true;
            this.radListView.EnableGestures = false;
            this.radListView.EnableSorting = true;
            this.radListView.HotTracking = false;
            this.radListView.ItemSpacing = -1;
            this.radListView.Location = new System.Drawing.Point(12, 6);
            this.radListView.Name = "radListView";
            this.radListView.RootElement.ControlBounds = new System.Drawing.Rectangle(12, 6, 120, 95);
            this.radListView.SelectLastAddedItem = false;
            this.radListView.ShowGridLines = true;
            this.radListView.ShowItemToolTips = false;
            this.radListView.Size = new System.Drawing.Size(950, 297);
            this.radListView.TabIndex = 0;
            this.radListView.ThemeName = "Office2013Dark";
            this.radListView.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Controls.Add(this.buttonApply);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 485);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(974, 43);
            this.panelBottom.TabIndex = 2;
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClose.Location = new System.Drawing.Point(881, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(81, 30);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
            // 
            // buttonApply
            // 
            this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonApply.Location = new System.Drawing.Point(794, 3);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(81, 30);
            this.buttonApply.TabIndex = 0;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.ButtonApplyClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // DeviceRegisterAdvance
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(974, 528);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelMid);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "DeviceRegisterAdvance";
            this.Text = "Manually Add Device(Advance)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceRegisterAdvance_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DeviceRegisterAdvance_KeyDown);
            this.Resize += new System.EventHandler(this.DeviceRegisterAdvanceResize);
            this.panelTop.ResumeLayout(false);
            this.groupBoxDeviceInfo.ResumeLayout(false);
            this.groupBoxDeviceInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinHttpsPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinDevicePort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinHttpPort)).EndInit();
            this.groupBoxIpRange.ResumeLayout(false);
            this.groupBoxIpRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEndOctet4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEndOctet3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEndOctet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEndOctet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinStartOctet4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinStartOctet3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinStartOctet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinStartOctet1)).EndInit();
            this.panelMid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radListView)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelMid;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxDeviceInfo;
        private System.Windows.Forms.Button buttonInclude;
        private System.Windows.Forms.Button buttonExclude;
        private System.Windows.Forms.GroupBox groupBoxIpRange;
        private System.Windows.Forms.CheckBox checkBoxOctet4;
        private System.Windows.Forms.CheckBox checkBoxOctet3;
        private System.Windows.Forms.CheckBox checkBoxOctet2;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Label labelDevicePort;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxId;
        private System.Windows.Forms.ComboBox comboBoxModelName;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Label labelId;
        private System.Windows.Forms.Label labelHttpPort;
        private System.Windows.Forms.Label labelModelName;
        private Telerik.WinControls.UI.RadSpinEditor radSpinDevicePort;
        private Telerik.WinControls.UI.RadSpinEditor radSpinHttpPort;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEndOctet4;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEndOctet3;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEndOctet2;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEndOctet1;
        private Telerik.WinControls.UI.RadSpinEditor radSpinStartOctet4;
        private Telerik.WinControls.UI.RadSpinEditor radSpinStartOctet3;
        private Telerik.WinControls.UI.RadSpinEditor radSpinStartOctet2;
        private Telerik.WinControls.UI.RadSpinEditor radSpinStartOctet1;
        private Telerik.WinControls.UI.RadListView radListView;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Timer timer1;
        private Telerik.WinControls.UI.RadSpinEditor radSpinHttpsPort;
        private System.Windows.Forms.Label label1;
    }
}
