namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting
{
    partial class CertificateSettingForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelCaFile;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Label labelCommonName;
        private System.Windows.Forms.Label labelIssuer;
        private System.Windows.Forms.Label labelValidity;
        private System.Windows.Forms.Label labelCommonNameOption;
        private System.Windows.Forms.Label labelAlarm;
        private System.Windows.Forms.TextBox TextBox_CaFile;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.TextBox TextBox_Password;
        private System.Windows.Forms.CheckBox CheckBox_PasswordSave;
        private System.Windows.Forms.TextBox TextBox_CommonName;
        private System.Windows.Forms.TextBox TextBox_Issuer;
        private System.Windows.Forms.NumericUpDown Numeric_Validity;
        private System.Windows.Forms.Label labelValidityDays;
        private System.Windows.Forms.ComboBox ComboBox_CommonNameOption;
        private System.Windows.Forms.NumericUpDown Numeric_Alarm;
        private System.Windows.Forms.Label labelAlarmDays;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelCaFile = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelCommonName = new System.Windows.Forms.Label();
            this.labelIssuer = new System.Windows.Forms.Label();
            this.labelValidity = new System.Windows.Forms.Label();
            this.labelCommonNameOption = new System.Windows.Forms.Label();
            this.labelAlarm = new System.Windows.Forms.Label();
            this.TextBox_CaFile = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.TextBox_Password = new System.Windows.Forms.TextBox();
            this.CheckBox_PasswordSave = new System.Windows.Forms.CheckBox();
            this.TextBox_CommonName = new System.Windows.Forms.TextBox();
            this.TextBox_Issuer = new System.Windows.Forms.TextBox();
            this.Numeric_Validity = new System.Windows.Forms.NumericUpDown();
            this.labelValidityDays = new System.Windows.Forms.Label();
            this.ComboBox_CommonNameOption = new System.Windows.Forms.ComboBox();
            this.Numeric_Alarm = new System.Windows.Forms.NumericUpDown();
            this.labelAlarmDays = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Numeric_Validity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Numeric_Alarm)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCaFile
            // 
            this.labelCaFile.AutoSize = true;
            this.labelCaFile.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelCaFile.Location = new System.Drawing.Point(17, 23);
            this.labelCaFile.Name = "labelCaFile";
            this.labelCaFile.Size = new System.Drawing.Size(170, 16);
            this.labelCaFile.TabIndex = 0;
            this.labelCaFile.Text = "CA Certificate :";
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelPassword.Location = new System.Drawing.Point(17, 53);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(170, 16);
            this.labelPassword.TabIndex = 1;
            this.labelPassword.Text = "Password :";
            // 
            // labelCommonName
            // 
            this.labelCommonName.AutoSize = true;
            this.labelCommonName.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelCommonName.Location = new System.Drawing.Point(17, 113);
            this.labelCommonName.Name = "labelCommonName";
            this.labelCommonName.Size = new System.Drawing.Size(170, 16);
            this.labelCommonName.TabIndex = 2;
            this.labelCommonName.Text = "Common Name :";
            // 
            // labelIssuer
            // 
            this.labelIssuer.AutoSize = true;
            this.labelIssuer.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelIssuer.Location = new System.Drawing.Point(17, 143);
            this.labelIssuer.Name = "labelIssuer";
            this.labelIssuer.Size = new System.Drawing.Size(170, 16);
            this.labelIssuer.TabIndex = 3;
            this.labelIssuer.Text = "Issuer :";
            // 
            // labelValidity
            // 
            this.labelValidity.AutoSize = true;
            this.labelValidity.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelValidity.Location = new System.Drawing.Point(17, 173);
            this.labelValidity.Name = "labelValidity";
            this.labelValidity.Size = new System.Drawing.Size(170, 16);
            this.labelValidity.TabIndex = 4;
            this.labelValidity.Text = "Client Certificate Validity :";
            // 
            // labelCommonNameOption
            // 
            this.labelCommonNameOption.AutoSize = true;
            this.labelCommonNameOption.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelCommonNameOption.Location = new System.Drawing.Point(17, 203);
            this.labelCommonNameOption.Name = "labelCommonNameOption";
            this.labelCommonNameOption.Size = new System.Drawing.Size(170, 16);
            this.labelCommonNameOption.TabIndex = 5;
            this.labelCommonNameOption.Text = "Client Common Name :";
            // 
            // labelAlarm
            // 
            this.labelAlarm.AutoSize = true;
            this.labelAlarm.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelAlarm.Location = new System.Drawing.Point(17, 233);
            this.labelAlarm.Name = "labelAlarm";
            this.labelAlarm.Size = new System.Drawing.Size(170, 16);
            this.labelAlarm.TabIndex = 6;
            this.labelAlarm.Text = "Expiry Alarm :";
            // 
            // TextBox_CaFile
            // 
            this.TextBox_CaFile.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.TextBox_CaFile.Location = new System.Drawing.Point(190, 20);
            this.TextBox_CaFile.Name = "TextBox_CaFile";
            this.TextBox_CaFile.Size = new System.Drawing.Size(250, 21);
            this.TextBox_CaFile.TabIndex = 7;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonBrowse.Location = new System.Drawing.Point(446, 19);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(30, 23);
            this.buttonBrowse.TabIndex = 8;
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // TextBox_Password
            // 
            this.TextBox_Password.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.TextBox_Password.Location = new System.Drawing.Point(190, 50);
            this.TextBox_Password.Name = "TextBox_Password";
            this.TextBox_Password.Size = new System.Drawing.Size(250, 21);
            this.TextBox_Password.TabIndex = 9;
            this.TextBox_Password.UseSystemPasswordChar = true;
            // 
            // CheckBox_PasswordSave
            // 
            this.CheckBox_PasswordSave.AutoSize = true;
            this.CheckBox_PasswordSave.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.CheckBox_PasswordSave.Location = new System.Drawing.Point(190, 78);
            this.CheckBox_PasswordSave.Name = "CheckBox_PasswordSave";
            this.CheckBox_PasswordSave.Size = new System.Drawing.Size(250, 20);
            this.CheckBox_PasswordSave.TabIndex = 10;
            this.CheckBox_PasswordSave.Text = "Save Password";
            this.CheckBox_PasswordSave.UseVisualStyleBackColor = true;
            // 
            // TextBox_CommonName
            // 
            this.TextBox_CommonName.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.TextBox_CommonName.Location = new System.Drawing.Point(190, 110);
            this.TextBox_CommonName.Name = "TextBox_CommonName";
            this.TextBox_CommonName.Size = new System.Drawing.Size(286, 21);
            this.TextBox_CommonName.TabIndex = 11;
            this.TextBox_CommonName.ReadOnly = true;
            // 
            // TextBox_Issuer
            // 
            this.TextBox_Issuer.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.TextBox_Issuer.Location = new System.Drawing.Point(190, 140);
            this.TextBox_Issuer.Name = "TextBox_Issuer";
            this.TextBox_Issuer.Size = new System.Drawing.Size(286, 21);
            this.TextBox_Issuer.TabIndex = 12;
            this.TextBox_Issuer.ReadOnly = true;
            // 
            // Numeric_Validity
            // 
            this.Numeric_Validity.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Numeric_Validity.Location = new System.Drawing.Point(190, 170);
            this.Numeric_Validity.Name = "Numeric_Validity";
            this.Numeric_Validity.Size = new System.Drawing.Size(90, 21);
            this.Numeric_Validity.TabIndex = 13;
            this.Numeric_Validity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.Numeric_Validity.Maximum = new decimal(new int[] { 7300, 0, 0, 0 });
            // 
            // labelValidityDays
            // 
            this.labelValidityDays.AutoSize = true;
            this.labelValidityDays.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelValidityDays.Location = new System.Drawing.Point(290, 173);
            this.labelValidityDays.Name = "labelValidityDays";
            this.labelValidityDays.Size = new System.Drawing.Size(60, 16);
            this.labelValidityDays.TabIndex = 14;
            this.labelValidityDays.Text = "Days";
            // 
            // ComboBox_CommonNameOption
            // 
            this.ComboBox_CommonNameOption.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.ComboBox_CommonNameOption.Location = new System.Drawing.Point(190, 200);
            this.ComboBox_CommonNameOption.Name = "ComboBox_CommonNameOption";
            this.ComboBox_CommonNameOption.Size = new System.Drawing.Size(150, 21);
            this.ComboBox_CommonNameOption.TabIndex = 15;
            this.ComboBox_CommonNameOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_CommonNameOption.FormattingEnabled = true;
            // 
            // Numeric_Alarm
            // 
            this.Numeric_Alarm.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Numeric_Alarm.Location = new System.Drawing.Point(190, 230);
            this.Numeric_Alarm.Name = "Numeric_Alarm";
            this.Numeric_Alarm.Size = new System.Drawing.Size(90, 21);
            this.Numeric_Alarm.TabIndex = 16;
            this.Numeric_Alarm.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.Numeric_Alarm.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            // 
            // labelAlarmDays
            // 
            this.labelAlarmDays.AutoSize = true;
            this.labelAlarmDays.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelAlarmDays.Location = new System.Drawing.Point(290, 233);
            this.labelAlarmDays.Name = "labelAlarmDays";
            this.labelAlarmDays.Size = new System.Drawing.Size(60, 16);
            this.labelAlarmDays.TabIndex = 17;
            this.labelAlarmDays.Text = "Days";
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonOk.Location = new System.Drawing.Point(320, 272);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 25);
            this.buttonOk.TabIndex = 18;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClose.Location = new System.Drawing.Point(401, 272);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 19;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // CertificateSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 312);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelAlarmDays);
            this.Controls.Add(this.Numeric_Alarm);
            this.Controls.Add(this.ComboBox_CommonNameOption);
            this.Controls.Add(this.labelValidityDays);
            this.Controls.Add(this.Numeric_Validity);
            this.Controls.Add(this.TextBox_Issuer);
            this.Controls.Add(this.TextBox_CommonName);
            this.Controls.Add(this.CheckBox_PasswordSave);
            this.Controls.Add(this.TextBox_Password);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.TextBox_CaFile);
            this.Controls.Add(this.labelAlarm);
            this.Controls.Add(this.labelCommonNameOption);
            this.Controls.Add(this.labelValidity);
            this.Controls.Add(this.labelIssuer);
            this.Controls.Add(this.labelCommonName);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelCaFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CertificateSettingForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Certificate Setting";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CertificateSettingForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.Numeric_Validity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Numeric_Alarm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
