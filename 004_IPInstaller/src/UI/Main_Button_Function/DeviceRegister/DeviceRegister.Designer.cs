namespace IP_Installer.UI.Main_Button_Function.DeviceRegister
{
    partial class DeviceRegister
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceRegister));
            this.Label_ModelName = new System.Windows.Forms.Label();
            this.Label_IPAddressStart = new System.Windows.Forms.Label();
            this.Label_HttpPort = new System.Windows.Forms.Label();
            this.Label_ID = new System.Windows.Forms.Label();
            this.Label_Password = new System.Windows.Forms.Label();
            this.Button_Register = new System.Windows.Forms.Button();
            this.comboBoxModelName = new System.Windows.Forms.ComboBox();
            this.textBoxHttpPort = new System.Windows.Forms.TextBox();
            this.textBoxID = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.textBoxDevicePort = new System.Windows.Forms.TextBox();
            this.Label_DevicePort = new System.Windows.Forms.Label();
            this.Label_IPAddressEnd = new System.Windows.Forms.Label();
            this.buttonAdvance = new System.Windows.Forms.Button();
            this.textBoxHttpsPort = new System.Windows.Forms.TextBox();
            this.Label_HttpsPort = new System.Windows.Forms.Label();
            this.labelIPRange = new System.Windows.Forms.Label();
            this.CustomTextBox_IPEnd = new CustomIPInputBoxEx();
            this.CustomTextBox_IP = new CustomIPInputBoxEx();
            this.SuspendLayout();
            // 
            // Label_ModelName
            // 
            this.Label_ModelName.AutoSize = true;
            this.Label_ModelName.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_ModelName.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_ModelName.Location = new System.Drawing.Point(31, 29);
            this.Label_ModelName.Name = "Label_ModelName";
            this.Label_ModelName.Size = new System.Drawing.Size(78, 16);
            this.Label_ModelName.TabIndex = 11;
            this.Label_ModelName.Text = "Model Name";
            this.Label_ModelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_IPAddressStart
            // 
            this.Label_IPAddressStart.AutoSize = true;
            this.Label_IPAddressStart.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_IPAddressStart.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Label_IPAddressStart.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_IPAddressStart.Location = new System.Drawing.Point(46, 87);
            this.Label_IPAddressStart.Name = "Label_IPAddressStart";
            this.Label_IPAddressStart.Size = new System.Drawing.Size(35, 16);
            this.Label_IPAddressStart.TabIndex = 13;
            this.Label_IPAddressStart.Text = "Start";
            this.Label_IPAddressStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_HttpPort
            // 
            this.Label_HttpPort.AutoSize = true;
            this.Label_HttpPort.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_HttpPort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_HttpPort.Location = new System.Drawing.Point(31, 150);
            this.Label_HttpPort.Name = "Label_HttpPort";
            this.Label_HttpPort.Size = new System.Drawing.Size(57, 16);
            this.Label_HttpPort.TabIndex = 15;
            this.Label_HttpPort.Text = "Http Port";
            this.Label_HttpPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_ID
            // 
            this.Label_ID.AutoSize = true;
            this.Label_ID.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_ID.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_ID.Location = new System.Drawing.Point(31, 241);
            this.Label_ID.Name = "Label_ID";
            this.Label_ID.Size = new System.Drawing.Size(19, 16);
            this.Label_ID.TabIndex = 18;
            this.Label_ID.Text = "ID";
            this.Label_ID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_Password
            // 
            this.Label_Password.AutoSize = true;
            this.Label_Password.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_Password.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_Password.Location = new System.Drawing.Point(31, 274);
            this.Label_Password.Name = "Label_Password";
            this.Label_Password.Size = new System.Drawing.Size(62, 16);
            this.Label_Password.TabIndex = 19;
            this.Label_Password.Text = "Password";
            this.Label_Password.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Button_Register
            // 
            this.Button_Register.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_Register.Location = new System.Drawing.Point(210, 335);
            this.Button_Register.Name = "Button_Register";
            this.Button_Register.Size = new System.Drawing.Size(81, 30);
            this.Button_Register.TabIndex = 7;
            this.Button_Register.Text = "Register";
            this.Button_Register.UseVisualStyleBackColor = true;
            this.Button_Register.Click += new System.EventHandler(this.ButtonRegisterClick);
            // 
            // comboBoxModelName
            // 
            this.comboBoxModelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModelName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxModelName.FormattingEnabled = true;
            this.comboBoxModelName.Location = new System.Drawing.Point(123, 29);
            this.comboBoxModelName.MinimumSize = new System.Drawing.Size(240, 0);
            this.comboBoxModelName.Name = "comboBoxModelName";
            this.comboBoxModelName.Size = new System.Drawing.Size(255, 21);
            this.comboBoxModelName.TabIndex = 10;
            this.comboBoxModelName.SelectedIndexChanged += new System.EventHandler(this.ComboBoxModelNameSelectedIndexChanged);
            // 
            // textBoxHttpPort
            // 
            this.textBoxHttpPort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxHttpPort.Location = new System.Drawing.Point(123, 149);
            this.textBoxHttpPort.MaxLength = 5;
            this.textBoxHttpPort.MinimumSize = new System.Drawing.Size(240, 21);
            this.textBoxHttpPort.Name = "textBoxHttpPort";
            this.textBoxHttpPort.Size = new System.Drawing.Size(255, 21);
            this.textBoxHttpPort.TabIndex = 2;
            this.textBoxHttpPort.Text = "80";
            this.textBoxHttpPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxHttpPortKeyPress);
            // 
            // textBoxID
            // 
            this.textBoxID.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxID.Location = new System.Drawing.Point(123, 242);
            this.textBoxID.MaxLength = 64;
            this.textBoxID.MinimumSize = new System.Drawing.Size(240, 21);
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.Size = new System.Drawing.Size(255, 21);
            this.textBoxID.TabIndex = 5;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxPassword.Location = new System.Drawing.Point(123, 273);
            this.textBoxPassword.MaxLength = 64;
            this.textBoxPassword.MinimumSize = new System.Drawing.Size(240, 21);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(255, 21);
            this.textBoxPassword.TabIndex = 6;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_Cancel.Location = new System.Drawing.Point(297, 335);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(81, 30);
            this.Button_Cancel.TabIndex = 9;
            this.Button_Cancel.Text = "Close";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            this.Button_Cancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // textBoxDevicePort
            // 
            this.textBoxDevicePort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxDevicePort.Location = new System.Drawing.Point(123, 211);
            this.textBoxDevicePort.MaxLength = 5;
            this.textBoxDevicePort.MinimumSize = new System.Drawing.Size(240, 21);
            this.textBoxDevicePort.Name = "textBoxDevicePort";
            this.textBoxDevicePort.Size = new System.Drawing.Size(255, 21);
            this.textBoxDevicePort.TabIndex = 4;
            this.textBoxDevicePort.Text = "4520";
            this.textBoxDevicePort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxDevicePortKeyPress);
            // 
            // Label_DevicePort
            // 
            this.Label_DevicePort.AutoSize = true;
            this.Label_DevicePort.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_DevicePort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_DevicePort.Location = new System.Drawing.Point(31, 212);
            this.Label_DevicePort.Name = "Label_DevicePort";
            this.Label_DevicePort.Size = new System.Drawing.Size(71, 16);
            this.Label_DevicePort.TabIndex = 17;
            this.Label_DevicePort.Text = "Device Port";
            this.Label_DevicePort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_IPAddressEnd
            // 
            this.Label_IPAddressEnd.AutoSize = true;
            this.Label_IPAddressEnd.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_IPAddressEnd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Label_IPAddressEnd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_IPAddressEnd.Location = new System.Drawing.Point(46, 115);
            this.Label_IPAddressEnd.Name = "Label_IPAddressEnd";
            this.Label_IPAddressEnd.Size = new System.Drawing.Size(28, 16);
            this.Label_IPAddressEnd.TabIndex = 14;
            this.Label_IPAddressEnd.Text = "End";
            this.Label_IPAddressEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonAdvance
            // 
            this.buttonAdvance.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonAdvance.Location = new System.Drawing.Point(123, 335);
            this.buttonAdvance.Name = "buttonAdvance";
            this.buttonAdvance.Size = new System.Drawing.Size(81, 30);
            this.buttonAdvance.TabIndex = 8;
            this.buttonAdvance.Text = "Advance";
            this.buttonAdvance.UseVisualStyleBackColor = true;
            this.buttonAdvance.Click += new System.EventHandler(this.ButtonAdvanceClick);
            // 
            // textBoxHttpsPort
            // 
            this.textBoxHttpsPort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxHttpsPort.Location = new System.Drawing.Point(123, 180);
            this.textBoxHttpsPort.MaxLength = 5;
            this.textBoxHttpsPort.MinimumSize = new System.Drawing.Size(240, 21);
            this.textBoxHttpsPort.Name = "textBoxHttpsPort";
            this.textBoxHttpsPort.Size = new System.Drawing.Size(255, 21);
            this.textBoxHttpsPort.TabIndex = 3;
            this.textBoxHttpsPort.Text = "443";
            // 
            // Label_HttpsPort
            // 
            this.Label_HttpsPort.AutoSize = true;
            this.Label_HttpsPort.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_HttpsPort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_HttpsPort.Location = new System.Drawing.Point(31, 181);
            this.Label_HttpsPort.Name = "Label_HttpsPort";
            this.Label_HttpsPort.Size = new System.Drawing.Size(63, 16);
            this.Label_HttpsPort.TabIndex = 16;
            this.Label_HttpsPort.Text = "Https Port";
            this.Label_HttpsPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelIPRange
            // 
            this.labelIPRange.AutoSize = true;
            this.labelIPRange.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelIPRange.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelIPRange.Location = new System.Drawing.Point(31, 60);
            this.labelIPRange.Name = "labelIPRange";
            this.labelIPRange.Size = new System.Drawing.Size(108, 16);
            this.labelIPRange.TabIndex = 12;
            this.labelIPRange.Text = "IP Address Range";
            this.labelIPRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CustomTextBox_IPEnd
            // 
            this.CustomTextBox_IPEnd.BackColor = System.Drawing.SystemColors.Window;
            this.CustomTextBox_IPEnd.BackgroundImageSet = new System.Drawing.Image[] {
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_IPEnd.BackgroundImageSet"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_IPEnd.BackgroundImageSet1"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_IPEnd.BackgroundImageSet2"))),
        null};
            this.CustomTextBox_IPEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CustomTextBox_IPEnd.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.CustomTextBox_IPEnd.ForeColor = System.Drawing.Color.Black;
            this.CustomTextBox_IPEnd.ForeColorSet = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(120, 120, 120),
        System.Drawing.Color.FromArgb(120, 120, 120),
        System.Drawing.Color.FromArgb(120, 120, 120),
        System.Drawing.Color.FromArgb(201, 201, 201)};
            this.CustomTextBox_IPEnd.Location = new System.Drawing.Point(124, 113);
            this.CustomTextBox_IPEnd.MinimumSize = new System.Drawing.Size(240, 23);
            this.CustomTextBox_IPEnd.Name = "CustomTextBox_IPEnd";
            this.CustomTextBox_IPEnd.Size = new System.Drawing.Size(254, 23);
            this.CustomTextBox_IPEnd.Style = 0;
            this.CustomTextBox_IPEnd.TabIndex = 1;
            this.CustomTextBox_IPEnd.Text = "...";
            // 
            // CustomTextBox_IP
            // 
            this.CustomTextBox_IP.BackColor = System.Drawing.SystemColors.Window;
            this.CustomTextBox_IP.BackgroundImageSet = new System.Drawing.Image[] {
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_IP.BackgroundImageSet"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_IP.BackgroundImageSet1"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_IP.BackgroundImageSet2"))),
        null};
            this.CustomTextBox_IP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CustomTextBox_IP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.CustomTextBox_IP.ForeColor = System.Drawing.Color.Black;
            this.CustomTextBox_IP.ForeColorSet = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(120, 120, 120),
        System.Drawing.Color.FromArgb(120, 120, 120),
        System.Drawing.Color.FromArgb(120, 120, 120),
        System.Drawing.Color.FromArgb(201, 201, 201)};
            this.CustomTextBox_IP.Location = new System.Drawing.Point(124, 85);
            this.CustomTextBox_IP.MinimumSize = new System.Drawing.Size(240, 23);
            this.CustomTextBox_IP.Name = "CustomTextBox_IP";
            this.CustomTextBox_IP.Size = new System.Drawing.Size(254, 23);
            this.CustomTextBox_IP.Style = 0;
            this.CustomTextBox_IP.TabIndex = 0;
            this.CustomTextBox_IP.Text = "...";
            // 
            // DeviceRegister
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(409, 390);
            this.Controls.Add(this.labelIPRange);
            this.Controls.Add(this.Label_IPAddressEnd);
            this.Controls.Add(this.textBoxHttpsPort);
            this.Controls.Add(this.CustomTextBox_IPEnd);
            this.Controls.Add(this.Label_HttpsPort);
            this.Controls.Add(this.CustomTextBox_IP);
            this.Controls.Add(this.buttonAdvance);
            this.Controls.Add(this.Label_IPAddressStart);
            this.Controls.Add(this.textBoxDevicePort);
            this.Controls.Add(this.Label_DevicePort);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.textBoxID);
            this.Controls.Add(this.textBoxHttpPort);
            this.Controls.Add(this.comboBoxModelName);
            this.Controls.Add(this.Button_Register);
            this.Controls.Add(this.Label_Password);
            this.Controls.Add(this.Label_ID);
            this.Controls.Add(this.Label_HttpPort);
            this.Controls.Add(this.Label_ModelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "DeviceRegister";
            this.Text = "1";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DeviceRegister_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Label_ModelName;
        private System.Windows.Forms.Label Label_IPAddressStart;
        private System.Windows.Forms.Label Label_HttpPort;
        private System.Windows.Forms.Label Label_ID;
        private System.Windows.Forms.Label Label_Password;
        private System.Windows.Forms.Button Button_Register;
        private System.Windows.Forms.ComboBox comboBoxModelName;
        private System.Windows.Forms.TextBox textBoxHttpPort;
        private System.Windows.Forms.TextBox textBoxID;
        private System.Windows.Forms.TextBox textBoxPassword;
        private CustomIPInputBoxEx CustomTextBox_IP;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.TextBox textBoxDevicePort;
        private System.Windows.Forms.Label Label_DevicePort;
        private CustomIPInputBoxEx CustomTextBox_IPEnd;
        private System.Windows.Forms.Label Label_IPAddressEnd;
        private System.Windows.Forms.Button buttonAdvance;
        private System.Windows.Forms.TextBox textBoxHttpsPort;
        private System.Windows.Forms.Label Label_HttpsPort;
        private System.Windows.Forms.Label labelIPRange;
    }
}
