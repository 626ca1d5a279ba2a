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
        private System.Windows.Forms.CheckBox CheckBox_DmCertUse;
        private System.Windows.Forms.Label labelDot1xCa;
        private System.Windows.Forms.Label labelClientCert;
        private System.Windows.Forms.Label labelClientKey;
        private System.Windows.Forms.Label labelEapolId;
        private System.Windows.Forms.Label labelEapolPassword;
        private System.Windows.Forms.Label labelEap;
        private System.Windows.Forms.Label labelInterface;
        private System.Windows.Forms.TextBox TextBox_Dot1xCaFile;
        private System.Windows.Forms.Button buttonDot1xCa;
        private System.Windows.Forms.TextBox TextBox_ClientCertFile;
        private System.Windows.Forms.Button buttonClientCert;
        private System.Windows.Forms.TextBox TextBox_ClientKeyFile;
        private System.Windows.Forms.Button buttonClientKey;
        private System.Windows.Forms.TextBox TextBox_EapolId;
        private System.Windows.Forms.TextBox TextBox_EapolPassword;
        private System.Windows.Forms.TextBox TextBox_Interface;
        private System.Windows.Forms.ComboBox ComboBox_EapType;
        private System.Windows.Forms.ComboBox ComboBox_EapolVersion;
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
            this.CheckBox_DmCertUse = new System.Windows.Forms.CheckBox();
            this.labelDot1xCa = new System.Windows.Forms.Label();
            this.labelClientCert = new System.Windows.Forms.Label();
            this.labelClientKey = new System.Windows.Forms.Label();
            this.labelEapolId = new System.Windows.Forms.Label();
            this.labelEapolPassword = new System.Windows.Forms.Label();
            this.labelEap = new System.Windows.Forms.Label();
            this.labelInterface = new System.Windows.Forms.Label();
            this.TextBox_Dot1xCaFile = new System.Windows.Forms.TextBox();
            this.buttonDot1xCa = new System.Windows.Forms.Button();
            this.TextBox_ClientCertFile = new System.Windows.Forms.TextBox();
            this.buttonClientCert = new System.Windows.Forms.Button();
            this.TextBox_ClientKeyFile = new System.Windows.Forms.TextBox();
            this.buttonClientKey = new System.Windows.Forms.Button();
            this.TextBox_EapolId = new System.Windows.Forms.TextBox();
            this.TextBox_EapolPassword = new System.Windows.Forms.TextBox();
            this.TextBox_Interface = new System.Windows.Forms.TextBox();
            this.ComboBox_EapType = new System.Windows.Forms.ComboBox();
            this.ComboBox_EapolVersion = new System.Windows.Forms.ComboBox();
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
            // CheckBox_DmCertUse
            // 
            this.CheckBox_DmCertUse.AutoSize = true;
            this.CheckBox_DmCertUse.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.CheckBox_DmCertUse.Location = new System.Drawing.Point(20, 262);
            this.CheckBox_DmCertUse.Name = "CheckBox_DmCertUse";
            this.CheckBox_DmCertUse.Size = new System.Drawing.Size(456, 20);
            this.CheckBox_DmCertUse.TabIndex = 21;
            this.CheckBox_DmCertUse.Text = "Use the DM certificate for 802.1x";
            this.CheckBox_DmCertUse.UseVisualStyleBackColor = true;
            this.CheckBox_DmCertUse.CheckedChanged += new System.EventHandler(this.CheckBox_DmCertUse_CheckedChanged);
            // 
            // labelDot1xCa
            // 
            this.labelDot1xCa.AutoSize = true;
            this.labelDot1xCa.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelDot1xCa.Location = new System.Drawing.Point(17, 293);
            this.labelDot1xCa.Name = "labelDot1xCa";
            this.labelDot1xCa.Size = new System.Drawing.Size(170, 16);
            this.labelDot1xCa.TabIndex = 22;
            this.labelDot1xCa.Text = "802.1x CA Certificate :";
            // 
            // labelClientCert
            // 
            this.labelClientCert.AutoSize = true;
            this.labelClientCert.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelClientCert.Location = new System.Drawing.Point(17, 323);
            this.labelClientCert.Name = "labelClientCert";
            this.labelClientCert.Size = new System.Drawing.Size(170, 16);
            this.labelClientCert.TabIndex = 23;
            this.labelClientCert.Text = "Client Certificate :";
            // 
            // labelClientKey
            // 
            this.labelClientKey.AutoSize = true;
            this.labelClientKey.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelClientKey.Location = new System.Drawing.Point(17, 353);
            this.labelClientKey.Name = "labelClientKey";
            this.labelClientKey.Size = new System.Drawing.Size(170, 16);
            this.labelClientKey.TabIndex = 24;
            this.labelClientKey.Text = "Client Key :";
            // 
            // labelEapolId
            // 
            this.labelEapolId.AutoSize = true;
            this.labelEapolId.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelEapolId.Location = new System.Drawing.Point(17, 383);
            this.labelEapolId.Name = "labelEapolId";
            this.labelEapolId.Size = new System.Drawing.Size(170, 16);
            this.labelEapolId.TabIndex = 25;
            this.labelEapolId.Text = "EAPOL ID :";
            // 
            // labelEapolPassword
            // 
            this.labelEapolPassword.AutoSize = true;
            this.labelEapolPassword.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelEapolPassword.Location = new System.Drawing.Point(17, 413);
            this.labelEapolPassword.Name = "labelEapolPassword";
            this.labelEapolPassword.Size = new System.Drawing.Size(170, 16);
            this.labelEapolPassword.TabIndex = 26;
            this.labelEapolPassword.Text = "EAPOL Password :";
            // 
            // labelEap
            // 
            this.labelEap.AutoSize = true;
            this.labelEap.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelEap.Location = new System.Drawing.Point(17, 443);
            this.labelEap.Name = "labelEap";
            this.labelEap.Size = new System.Drawing.Size(170, 16);
            this.labelEap.TabIndex = 27;
            this.labelEap.Text = "EAP Type / EAPOL Version :";
            // 
            // labelInterface
            // 
            this.labelInterface.AutoSize = true;
            this.labelInterface.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelInterface.Location = new System.Drawing.Point(17, 473);
            this.labelInterface.Name = "labelInterface";
            this.labelInterface.Size = new System.Drawing.Size(170, 16);
            this.labelInterface.TabIndex = 28;
            this.labelInterface.Text = "Interface Name :";
            // 
            // TextBox_Dot1xCaFile
            // 
            this.TextBox_Dot1xCaFile.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.TextBox_Dot1xCaFile.Location = new System.Drawing.Point(190, 290);
            this.TextBox_Dot1xCaFile.Name = "TextBox_Dot1xCaFile";
            this.TextBox_Dot1xCaFile.Size = new System.Drawing.Size(250, 21);
            this.TextBox_Dot1xCaFile.TabIndex = 29;
            // 
            // buttonDot1xCa
            // 
            this.buttonDot1xCa.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonDot1xCa.Location = new System.Drawing.Point(446, 289);
            this.buttonDot1xCa.Name = "buttonDot1xCa";
            this.buttonDot1xCa.Size = new System.Drawing.Size(30, 23);
            this.buttonDot1xCa.TabIndex = 30;
            this.buttonDot1xCa.Tag = this.TextBox_Dot1xCaFile;
            this.buttonDot1xCa.Text = "...";
            this.buttonDot1xCa.UseVisualStyleBackColor = true;
            this.buttonDot1xCa.Click += new System.EventHandler(this.buttonFile_Click);
            // 
            // TextBox_ClientCertFile
            // 
            this.TextBox_ClientCertFile.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.TextBox_ClientCertFile.Location = new System.Drawing.Point(190, 320);
            this.TextBox_ClientCertFile.Name = "TextBox_ClientCertFile";
            this.TextBox_ClientCertFile.Size = new System.Drawing.Size(250, 21);
            this.TextBox_ClientCertFile.TabIndex = 31;
            // 
            // buttonClientCert
            // 
            this.buttonClientCert.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClientCert.Location = new System.Drawing.Point(446, 319);
            this.buttonClientCert.Name = "buttonClientCert";
            this.buttonClientCert.Size = new System.Drawing.Size(30, 23);
            this.buttonClientCert.TabIndex = 32;
            this.buttonClientCert.Tag = this.TextBox_ClientCertFile;
            this.buttonClientCert.Text = "...";
            this.buttonClientCert.UseVisualStyleBackColor = true;
            this.buttonClientCert.Click += new System.EventHandler(this.buttonFile_Click);
            // 
            // TextBox_ClientKeyFile
            // 
            this.TextBox_ClientKeyFile.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.TextBox_ClientKeyFile.Location = new System.Drawing.Point(190, 350);
            this.TextBox_ClientKeyFile.Name = "TextBox_ClientKeyFile";
            this.TextBox_ClientKeyFile.Size = new System.Drawing.Size(250, 21);
            this.TextBox_ClientKeyFile.TabIndex = 33;
            // 
            // buttonClientKey
            // 
            this.buttonClientKey.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClientKey.Location = new System.Drawing.Point(446, 349);
            this.buttonClientKey.Name = "buttonClientKey";
            this.buttonClientKey.Size = new System.Drawing.Size(30, 23);
            this.buttonClientKey.TabIndex = 34;
            this.buttonClientKey.Tag = this.TextBox_ClientKeyFile;
            this.buttonClientKey.Text = "...";
            this.buttonClientKey.UseVisualStyleBackColor = true;
            this.buttonClientKey.Click += new System.EventHandler(this.buttonFile_Click);
            // 
            // TextBox_EapolId
            // 
            this.TextBox_EapolId.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.TextBox_EapolId.Location = new System.Drawing.Point(190, 380);
            this.TextBox_EapolId.Name = "TextBox_EapolId";
            this.TextBox_EapolId.Size = new System.Drawing.Size(250, 21);
            this.TextBox_EapolId.TabIndex = 35;
            // 
            // TextBox_EapolPassword
            // 
            this.TextBox_EapolPassword.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.TextBox_EapolPassword.Location = new System.Drawing.Point(190, 410);
            this.TextBox_EapolPassword.Name = "TextBox_EapolPassword";
            this.TextBox_EapolPassword.Size = new System.Drawing.Size(250, 21);
            this.TextBox_EapolPassword.TabIndex = 36;
            this.TextBox_EapolPassword.UseSystemPasswordChar = true;
            // 
            // TextBox_Interface
            // 
            this.TextBox_Interface.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.TextBox_Interface.Location = new System.Drawing.Point(190, 470);
            this.TextBox_Interface.Name = "TextBox_Interface";
            this.TextBox_Interface.Size = new System.Drawing.Size(250, 21);
            this.TextBox_Interface.TabIndex = 37;
            // 
            // ComboBox_EapType
            // 
            this.ComboBox_EapType.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.ComboBox_EapType.Location = new System.Drawing.Point(190, 440);
            this.ComboBox_EapType.Name = "ComboBox_EapType";
            this.ComboBox_EapType.Size = new System.Drawing.Size(150, 21);
            this.ComboBox_EapType.TabIndex = 38;
            this.ComboBox_EapType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_EapType.FormattingEnabled = true;
            // 
            // ComboBox_EapolVersion
            // 
            this.ComboBox_EapolVersion.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.ComboBox_EapolVersion.Location = new System.Drawing.Point(346, 440);
            this.ComboBox_EapolVersion.Name = "ComboBox_EapolVersion";
            this.ComboBox_EapolVersion.Size = new System.Drawing.Size(94, 21);
            this.ComboBox_EapolVersion.TabIndex = 39;
            this.ComboBox_EapolVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_EapolVersion.FormattingEnabled = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonOk.Location = new System.Drawing.Point(320, 512);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 25);
            this.buttonOk.TabIndex = 40;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClose.Location = new System.Drawing.Point(401, 512);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 41;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // CertificateSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 552);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.ComboBox_EapolVersion);
            this.Controls.Add(this.ComboBox_EapType);
            this.Controls.Add(this.TextBox_Interface);
            this.Controls.Add(this.TextBox_EapolPassword);
            this.Controls.Add(this.TextBox_EapolId);
            this.Controls.Add(this.buttonClientKey);
            this.Controls.Add(this.TextBox_ClientKeyFile);
            this.Controls.Add(this.buttonClientCert);
            this.Controls.Add(this.TextBox_ClientCertFile);
            this.Controls.Add(this.buttonDot1xCa);
            this.Controls.Add(this.TextBox_Dot1xCaFile);
            this.Controls.Add(this.labelInterface);
            this.Controls.Add(this.labelEap);
            this.Controls.Add(this.labelEapolPassword);
            this.Controls.Add(this.labelEapolId);
            this.Controls.Add(this.labelClientKey);
            this.Controls.Add(this.labelClientCert);
            this.Controls.Add(this.labelDot1xCa);
            this.Controls.Add(this.CheckBox_DmCertUse);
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
