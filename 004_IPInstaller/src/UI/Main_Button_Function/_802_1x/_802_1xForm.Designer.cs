namespace IP_Installer.UI.Main_Button_Function._802_1x
{
    partial class _802_1xForm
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_802_1xForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxCertificates = new System.Windows.Forms.GroupBox();
            this.buttonClientPrivateKeyDelete = new System.Windows.Forms.Button();
            this.buttonClientPrivateKeyInstall = new System.Windows.Forms.Button();
            this.buttonClientPrivateKeyBrowse = new System.Windows.Forms.Button();
            this.textBoxClientPrivateKey = new System.Windows.Forms.TextBox();
            this.labelClientPrivateKey = new System.Windows.Forms.Label();
            this.buttonClientCertificateDelete = new System.Windows.Forms.Button();
            this.buttonClientCertificateInstall = new System.Windows.Forms.Button();
            this.buttonClientCertificateBrowse = new System.Windows.Forms.Button();
            this.textBoxClientCertificate = new System.Windows.Forms.TextBox();
            this.labelClientCertificate = new System.Windows.Forms.Label();
            this.buttonCaCertificatesDelete = new System.Windows.Forms.Button();
            this.buttonCaCertificatesInstall = new System.Windows.Forms.Button();
            this.buttonCaCertificatesBrowse = new System.Windows.Forms.Button();
            this.textBoxCaCertificates = new System.Windows.Forms.TextBox();
            this.labelCaCertificates = new System.Windows.Forms.Label();
            this.groupBox802Setting = new System.Windows.Forms.GroupBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.comboBoxEaPType = new System.Windows.Forms.ComboBox();
            this.EAPTypeLabel = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxId = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelId = new System.Windows.Forms.Label();
            this.comboBoxEaPolVersion = new System.Windows.Forms.ComboBox();
            this.checkBoxEnableIee = new System.Windows.Forms.CheckBox();
            this.labelEapolVersion = new System.Windows.Forms.Label();
            this.label802 = new System.Windows.Forms.Label();
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            this.comboBoxDeviceType = new System.Windows.Forms.ComboBox();
            this.deviceTypeLabel = new System.Windows.Forms.Label();
            this.gridviewPanel = new System.Windows.Forms.Panel();
            this.GridView = new Telerik.WinControls.UI.RadGridView();
            this.panel1.SuspendLayout();
            this.groupBoxCertificates.SuspendLayout();
            this.groupBox802Setting.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.gridviewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBoxCertificates);
            this.panel1.Controls.Add(this.groupBox802Setting);
            this.panel1.Location = new System.Drawing.Point(12, 420);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(960, 236);
            this.panel1.TabIndex = 47;
            this.panel1.Resize += new System.EventHandler(this.Panel1Resize);
            // 
            // groupBoxCertificates
            // 
            this.groupBoxCertificates.Controls.Add(this.buttonClientPrivateKeyDelete);
            this.groupBoxCertificates.Controls.Add(this.buttonClientPrivateKeyInstall);
            this.groupBoxCertificates.Controls.Add(this.buttonClientPrivateKeyBrowse);
            this.groupBoxCertificates.Controls.Add(this.textBoxClientPrivateKey);
            this.groupBoxCertificates.Controls.Add(this.labelClientPrivateKey);
            this.groupBoxCertificates.Controls.Add(this.buttonClientCertificateDelete);
            this.groupBoxCertificates.Controls.Add(this.buttonClientCertificateInstall);
            this.groupBoxCertificates.Controls.Add(this.buttonClientCertificateBrowse);
            this.groupBoxCertificates.Controls.Add(this.textBoxClientCertificate);
            this.groupBoxCertificates.Controls.Add(this.labelClientCertificate);
            this.groupBoxCertificates.Controls.Add(this.buttonCaCertificatesDelete);
            this.groupBoxCertificates.Controls.Add(this.buttonCaCertificatesInstall);
            this.groupBoxCertificates.Controls.Add(this.buttonCaCertificatesBrowse);
            this.groupBoxCertificates.Controls.Add(this.textBoxCaCertificates);
            this.groupBoxCertificates.Controls.Add(this.labelCaCertificates);
            this.groupBoxCertificates.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
            this.groupBoxCertificates.Location = new System.Drawing.Point(9, 123);
            this.groupBoxCertificates.Name = "groupBoxCertificates";
            this.groupBoxCertificates.Size = new System.Drawing.Size(937, 110);
            this.groupBoxCertificates.TabIndex = 43;
            this.groupBoxCertificates.TabStop = false;
            this.groupBoxCertificates.Text = "Certificates";
            this.groupBoxCertificates.Resize += new System.EventHandler(this.GroupBoxCertificatesResize);
            // 
            // buttonClientPrivateKeyDelete
            // 
            this.buttonClientPrivateKeyDelete.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClientPrivateKeyDelete.Location = new System.Drawing.Point(856, 82);
            this.buttonClientPrivateKeyDelete.Name = "buttonClientPrivateKeyDelete";
            this.buttonClientPrivateKeyDelete.Size = new System.Drawing.Size(75, 25);
            this.buttonClientPrivateKeyDelete.TabIndex = 63;
            this.buttonClientPrivateKeyDelete.Text = "Delete";
            this.buttonClientPrivateKeyDelete.UseVisualStyleBackColor = true;
            this.buttonClientPrivateKeyDelete.Click += new System.EventHandler(this.ButtonClientPrivateKeyDeleteClick);
            // 
            // buttonClientPrivateKeyInstall
            // 
            this.buttonClientPrivateKeyInstall.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClientPrivateKeyInstall.Location = new System.Drawing.Point(774, 82);
            this.buttonClientPrivateKeyInstall.Name = "buttonClientPrivateKeyInstall";
            this.buttonClientPrivateKeyInstall.Size = new System.Drawing.Size(75, 25);
            this.buttonClientPrivateKeyInstall.TabIndex = 62;
            this.buttonClientPrivateKeyInstall.Text = "Install";
            this.buttonClientPrivateKeyInstall.UseVisualStyleBackColor = true;
            this.buttonClientPrivateKeyInstall.Click += new System.EventHandler(this.ButtonClientPrivateKeyInstallClick);
            // 
            // buttonClientPrivateKeyBrowse
            // 
            this.buttonClientPrivateKeyBrowse.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClientPrivateKeyBrowse.Location = new System.Drawing.Point(692, 82);
            this.buttonClientPrivateKeyBrowse.Name = "buttonClientPrivateKeyBrowse";
            this.buttonClientPrivateKeyBrowse.Size = new System.Drawing.Size(75, 25);
            this.buttonClientPrivateKeyBrowse.TabIndex = 61;
            this.buttonClientPrivateKeyBrowse.Text = "Browse";
            this.buttonClientPrivateKeyBrowse.UseVisualStyleBackColor = true;
            this.buttonClientPrivateKeyBrowse.Click += new System.EventHandler(this.ButtonClientPrivateKeyBrowseClick);
            // 
            // textBoxClientPrivateKey
            // 
            this.textBoxClientPrivateKey.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textBoxClientPrivateKey.Location = new System.Drawing.Point(170, 83);
            this.textBoxClientPrivateKey.Name = "textBoxClientPrivateKey";
            this.textBoxClientPrivateKey.ReadOnly = true;
            this.textBoxClientPrivateKey.Size = new System.Drawing.Size(508, 21);
            this.textBoxClientPrivateKey.TabIndex = 60;
            // 
            // labelClientPrivateKey
            // 
            this.labelClientPrivateKey.AutoSize = true;
            this.labelClientPrivateKey.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelClientPrivateKey.Location = new System.Drawing.Point(16, 86);
            this.labelClientPrivateKey.Name = "labelClientPrivateKey";
            this.labelClientPrivateKey.Size = new System.Drawing.Size(106, 16);
            this.labelClientPrivateKey.TabIndex = 59;
            this.labelClientPrivateKey.Text = "Client private key";
            // 
            // buttonClientCertificateDelete
            // 
            this.buttonClientCertificateDelete.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClientCertificateDelete.Location = new System.Drawing.Point(856, 51);
            this.buttonClientCertificateDelete.Name = "buttonClientCertificateDelete";
            this.buttonClientCertificateDelete.Size = new System.Drawing.Size(75, 25);
            this.buttonClientCertificateDelete.TabIndex = 58;
            this.buttonClientCertificateDelete.Text = "Delete";
            this.buttonClientCertificateDelete.UseVisualStyleBackColor = true;
            this.buttonClientCertificateDelete.Click += new System.EventHandler(this.ButtonClientCertificateDeleteClick);
            // 
            // buttonClientCertificateInstall
            // 
            this.buttonClientCertificateInstall.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClientCertificateInstall.Location = new System.Drawing.Point(774, 51);
            this.buttonClientCertificateInstall.Name = "buttonClientCertificateInstall";
            this.buttonClientCertificateInstall.Size = new System.Drawing.Size(75, 25);
            this.buttonClientCertificateInstall.TabIndex = 57;
            this.buttonClientCertificateInstall.Text = "Install";
            this.buttonClientCertificateInstall.UseVisualStyleBackColor = true;
            this.buttonClientCertificateInstall.Click += new System.EventHandler(this.ButtonClientCertificateInstallClick);
            // 
            // buttonClientCertificateBrowse
            // 
            this.buttonClientCertificateBrowse.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClientCertificateBrowse.Location = new System.Drawing.Point(692, 51);
            this.buttonClientCertificateBrowse.Name = "buttonClientCertificateBrowse";
            this.buttonClientCertificateBrowse.Size = new System.Drawing.Size(75, 25);
            this.buttonClientCertificateBrowse.TabIndex = 56;
            this.buttonClientCertificateBrowse.Text = "Browse";
            this.buttonClientCertificateBrowse.UseVisualStyleBackColor = true;
            this.buttonClientCertificateBrowse.Click += new System.EventHandler(this.ButtonClientCertificateBrowseClick);
            // 
            // textBoxClientCertificate
            // 
            this.textBoxClientCertificate.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textBoxClientCertificate.Location = new System.Drawing.Point(170, 52);
            this.textBoxClientCertificate.Name = "textBoxClientCertificate";
            this.textBoxClientCertificate.ReadOnly = true;
            this.textBoxClientCertificate.Size = new System.Drawing.Size(508, 21);
            this.textBoxClientCertificate.TabIndex = 55;
            // 
            // labelClientCertificate
            // 
            this.labelClientCertificate.AutoSize = true;
            this.labelClientCertificate.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelClientCertificate.Location = new System.Drawing.Point(16, 55);
            this.labelClientCertificate.Name = "labelClientCertificate";
            this.labelClientCertificate.Size = new System.Drawing.Size(100, 16);
            this.labelClientCertificate.TabIndex = 54;
            this.labelClientCertificate.Text = "Client certificate";
            // 
            // buttonCaCertificatesDelete
            // 
            this.buttonCaCertificatesDelete.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonCaCertificatesDelete.Location = new System.Drawing.Point(856, 20);
            this.buttonCaCertificatesDelete.Name = "buttonCaCertificatesDelete";
            this.buttonCaCertificatesDelete.Size = new System.Drawing.Size(75, 25);
            this.buttonCaCertificatesDelete.TabIndex = 53;
            this.buttonCaCertificatesDelete.Text = "Delete";
            this.buttonCaCertificatesDelete.UseVisualStyleBackColor = true;
            this.buttonCaCertificatesDelete.Click += new System.EventHandler(this.ButtonCaCertificatesDeleteClick);
            // 
            // buttonCaCertificatesInstall
            // 
            this.buttonCaCertificatesInstall.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonCaCertificatesInstall.Location = new System.Drawing.Point(774, 20);
            this.buttonCaCertificatesInstall.Name = "buttonCaCertificatesInstall";
            this.buttonCaCertificatesInstall.Size = new System.Drawing.Size(75, 25);
            this.buttonCaCertificatesInstall.TabIndex = 52;
            this.buttonCaCertificatesInstall.Text = "Install";
            this.buttonCaCertificatesInstall.UseVisualStyleBackColor = true;
            this.buttonCaCertificatesInstall.Click += new System.EventHandler(this.ButtonCaCertificatesInstallClick);
            // 
            // buttonCaCertificatesBrowse
            // 
            this.buttonCaCertificatesBrowse.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonCaCertificatesBrowse.Location = new System.Drawing.Point(692, 20);
            this.buttonCaCertificatesBrowse.Name = "buttonCaCertificatesBrowse";
            this.buttonCaCertificatesBrowse.Size = new System.Drawing.Size(75, 25);
            this.buttonCaCertificatesBrowse.TabIndex = 51;
            this.buttonCaCertificatesBrowse.Text = "Browse";
            this.buttonCaCertificatesBrowse.UseVisualStyleBackColor = true;
            this.buttonCaCertificatesBrowse.Click += new System.EventHandler(this.ButtonCaCertificatesBrowseClick);
            // 
            // textBoxCaCertificates
            // 
            this.textBoxCaCertificates.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textBoxCaCertificates.Location = new System.Drawing.Point(170, 21);
            this.textBoxCaCertificates.Name = "textBoxCaCertificates";
            this.textBoxCaCertificates.ReadOnly = true;
            this.textBoxCaCertificates.Size = new System.Drawing.Size(508, 21);
            this.textBoxCaCertificates.TabIndex = 50;
            // 
            // labelCaCertificates
            // 
            this.labelCaCertificates.AutoSize = true;
            this.labelCaCertificates.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelCaCertificates.Location = new System.Drawing.Point(16, 24);
            this.labelCaCertificates.Name = "labelCaCertificates";
            this.labelCaCertificates.Size = new System.Drawing.Size(90, 16);
            this.labelCaCertificates.TabIndex = 49;
            this.labelCaCertificates.Text = "CA certificates";
            // 
            // groupBox802Setting
            // 
            this.groupBox802Setting.Controls.Add(this.buttonClose);
            this.groupBox802Setting.Controls.Add(this.buttonApply);
            this.groupBox802Setting.Controls.Add(this.comboBoxEaPType);
            this.groupBox802Setting.Controls.Add(this.EAPTypeLabel);
            this.groupBox802Setting.Controls.Add(this.textBoxPassword);
            this.groupBox802Setting.Controls.Add(this.textBoxId);
            this.groupBox802Setting.Controls.Add(this.labelPassword);
            this.groupBox802Setting.Controls.Add(this.labelId);
            this.groupBox802Setting.Controls.Add(this.comboBoxEaPolVersion);
            this.groupBox802Setting.Controls.Add(this.checkBoxEnableIee);
            this.groupBox802Setting.Controls.Add(this.labelEapolVersion);
            this.groupBox802Setting.Controls.Add(this.label802);
            this.groupBox802Setting.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
            this.groupBox802Setting.Location = new System.Drawing.Point(9, 3);
            this.groupBox802Setting.Name = "groupBox802Setting";
            this.groupBox802Setting.Size = new System.Drawing.Size(937, 114);
            this.groupBox802Setting.TabIndex = 41;
            this.groupBox802Setting.TabStop = false;
            this.groupBox802Setting.Text = "IEEE 802.1x setting";
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClose.Location = new System.Drawing.Point(850, 76);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(81, 30);
            this.buttonClose.TabIndex = 52;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonApply.Location = new System.Drawing.Point(763, 76);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(81, 30);
            this.buttonApply.TabIndex = 52;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.ButtonApplyClick);
            // 
            // comboBoxEaPType
            // 
            this.comboBoxEaPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEaPType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxEaPType.FormattingEnabled = true;
            this.comboBoxEaPType.Location = new System.Drawing.Point(170, 83);
            this.comboBoxEaPType.Name = "comboBoxEaPType";
            this.comboBoxEaPType.Size = new System.Drawing.Size(150, 21);
            this.comboBoxEaPType.TabIndex = 54;
            // 
            // EAPTypeLabel
            // 
            this.EAPTypeLabel.AutoSize = true;
            this.EAPTypeLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.EAPTypeLabel.Location = new System.Drawing.Point(16, 86);
            this.EAPTypeLabel.Name = "EAPTypeLabel";
            this.EAPTypeLabel.Size = new System.Drawing.Size(62, 16);
            this.EAPTypeLabel.TabIndex = 53;
            this.EAPTypeLabel.Text = "EAP Type";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxPassword.Location = new System.Drawing.Point(537, 83);
            this.textBoxPassword.MaxLength = 30;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(150, 21);
            this.textBoxPassword.TabIndex = 52;
            // 
            // textBoxId
            // 
            this.textBoxId.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxId.Location = new System.Drawing.Point(537, 53);
            this.textBoxId.MaxLength = 30;
            this.textBoxId.Name = "textBoxId";
            this.textBoxId.Size = new System.Drawing.Size(150, 21);
            this.textBoxId.TabIndex = 51;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelPassword.Location = new System.Drawing.Point(457, 86);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(63, 16);
            this.labelPassword.TabIndex = 5;
            this.labelPassword.Text = "Password";
            // 
            // labelId
            // 
            this.labelId.AutoSize = true;
            this.labelId.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelId.Location = new System.Drawing.Point(457, 55);
            this.labelId.Name = "labelId";
            this.labelId.Size = new System.Drawing.Size(20, 16);
            this.labelId.TabIndex = 4;
            this.labelId.Text = "ID";
            // 
            // comboBoxEaPolVersion
            // 
            this.comboBoxEaPolVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEaPolVersion.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxEaPolVersion.FormattingEnabled = true;
            this.comboBoxEaPolVersion.Location = new System.Drawing.Point(170, 52);
            this.comboBoxEaPolVersion.Name = "comboBoxEaPolVersion";
            this.comboBoxEaPolVersion.Size = new System.Drawing.Size(150, 21);
            this.comboBoxEaPolVersion.TabIndex = 3;
            // 
            // checkBoxEnableIee
            // 
            this.checkBoxEnableIee.AutoSize = true;
            this.checkBoxEnableIee.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxEnableIee.Location = new System.Drawing.Point(170, 20);
            this.checkBoxEnableIee.Name = "checkBoxEnableIee";
            this.checkBoxEnableIee.Size = new System.Drawing.Size(136, 20);
            this.checkBoxEnableIee.TabIndex = 2;
            this.checkBoxEnableIee.Text = "Enable IEEE 802.1x";
            this.checkBoxEnableIee.UseVisualStyleBackColor = true;
            // 
            // labelEapolVersion
            // 
            this.labelEapolVersion.AutoSize = true;
            this.labelEapolVersion.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelEapolVersion.Location = new System.Drawing.Point(16, 55);
            this.labelEapolVersion.Name = "labelEapolVersion";
            this.labelEapolVersion.Size = new System.Drawing.Size(90, 16);
            this.labelEapolVersion.TabIndex = 1;
            this.labelEapolVersion.Text = "EAPOL version";
            // 
            // label802
            // 
            this.label802.AutoSize = true;
            this.label802.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.label802.Location = new System.Drawing.Point(16, 24);
            this.label802.Name = "label802";
            this.label802.Size = new System.Drawing.Size(75, 16);
            this.label802.TabIndex = 0;
            this.label802.Text = "IEEE 802.1x";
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
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripState});
            this.statusStrip1.Location = new System.Drawing.Point(0, 659);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(984, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 48;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripState
            // 
            this.toolStripState.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.toolStripState.Name = "toolStripState";
            this.toolStripState.Size = new System.Drawing.Size(183, 17);
            this.toolStripState.Text = "Total : 0 , Success : 0, Fail : 0";
            // 
            // comboBoxDeviceType
            // 
            this.comboBoxDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDeviceType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxDeviceType.FormattingEnabled = true;
            this.comboBoxDeviceType.Location = new System.Drawing.Point(101, 15);
            this.comboBoxDeviceType.Name = "comboBoxDeviceType";
            this.comboBoxDeviceType.Size = new System.Drawing.Size(132, 21);
            this.comboBoxDeviceType.TabIndex = 49;
            this.comboBoxDeviceType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceType_SelectedIndexChanged);
            // 
            // deviceTypeLabel
            // 
            this.deviceTypeLabel.AutoSize = true;
            this.deviceTypeLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.deviceTypeLabel.Location = new System.Drawing.Point(15, 15);
            this.deviceTypeLabel.Name = "deviceTypeLabel";
            this.deviceTypeLabel.Size = new System.Drawing.Size(77, 16);
            this.deviceTypeLabel.TabIndex = 50;
            this.deviceTypeLabel.Text = "Device Type";
            // 
            // gridviewPanel
            // 
            this.gridviewPanel.Controls.Add(this.GridView);
            this.gridviewPanel.Location = new System.Drawing.Point(12, 40);
            this.gridviewPanel.Name = "gridviewPanel";
            this.gridviewPanel.Size = new System.Drawing.Size(960, 374);
            this.gridviewPanel.TabIndex = 51;
            // 
            // GridView
            // 
            this.GridView.AllowDrop = true;
            this.GridView.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridView.EnableGestures = false;
            this.GridView.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.GridView.MasterTemplate.AllowAddNewRow = false;
            this.GridView.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.GridView.MasterTemplate.AllowDeleteRow = false;
            this.GridView.MasterTemplate.AllowDragToGroup = false;
            this.GridView.MasterTemplate.AllowRowResize = false;
            this.GridView.MasterTemplate.AutoExpandGroups = true;
            this.GridView.MasterTemplate.AutoGenerateColumns = false;
            this.GridView.MasterTemplate.EnableFiltering = true;
            this.GridView.MasterTemplate.EnableGrouping = false;
            this.GridView.MasterTemplate.ShowFilteringRow = false;
            this.GridView.MasterTemplate.ShowRowHeaderColumn = false;
            this.GridView.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.GridView.Name = "ProfileGridView";
            // 
            // 
            // 
            this.GridView.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 240, 150);
            this.GridView.Size = new System.Drawing.Size(960, 374);
            this.GridView.TabIndex = 16;
            this.GridView.ThemeName = "VisualStudio2012Light";
            // 
            // _802_1xForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(984, 681);
            this.Controls.Add(this.gridviewPanel);
            this.Controls.Add(this.deviceTypeLabel);
            this.Controls.Add(this.comboBoxDeviceType);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 720);
            this.MinimizeBox = false;
            this.Name = "_802_1xForm";
            this.Text = "802.1x";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this._802_1xForm_KeyDown);
            this.Resize += new System.EventHandler(this.XFormResize);
            this.panel1.ResumeLayout(false);
            this.groupBoxCertificates.ResumeLayout(false);
            this.groupBoxCertificates.PerformLayout();
            this.groupBox802Setting.ResumeLayout(false);
            this.groupBox802Setting.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gridviewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox802Setting;
        private System.Windows.Forms.CheckBox checkBoxEnableIee;
        private System.Windows.Forms.Label labelEapolVersion;
        private System.Windows.Forms.Label label802;
        private System.Windows.Forms.ComboBox comboBoxEaPolVersion;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Label labelId;
        private System.Windows.Forms.GroupBox groupBoxCertificates;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxId;
        private System.Windows.Forms.Button buttonClientPrivateKeyDelete;
        private System.Windows.Forms.Button buttonClientPrivateKeyInstall;
        private System.Windows.Forms.Button buttonClientPrivateKeyBrowse;
        private System.Windows.Forms.TextBox textBoxClientPrivateKey;
        private System.Windows.Forms.Label labelClientPrivateKey;
        private System.Windows.Forms.Button buttonClientCertificateDelete;
        private System.Windows.Forms.Button buttonClientCertificateInstall;
        private System.Windows.Forms.Button buttonClientCertificateBrowse;
        private System.Windows.Forms.TextBox textBoxClientCertificate;
        private System.Windows.Forms.Label labelClientCertificate;
        private System.Windows.Forms.Button buttonCaCertificatesInstall;
        private System.Windows.Forms.Button buttonCaCertificatesBrowse;
        private System.Windows.Forms.TextBox textBoxCaCertificates;
        private System.Windows.Forms.Label labelCaCertificates;
        private System.Windows.Forms.ImageList imageListCheckBox;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripState;
        private System.Windows.Forms.ComboBox comboBoxDeviceType;
        private System.Windows.Forms.Label deviceTypeLabel;
        private System.Windows.Forms.Panel gridviewPanel;
        private Telerik.WinControls.UI.RadGridView GridView;
        private System.Windows.Forms.ComboBox comboBoxEaPType;
        private System.Windows.Forms.Label EAPTypeLabel;
        private System.Windows.Forms.Button buttonCaCertificatesDelete;
        private System.Windows.Forms.Button buttonClose;
    }
}
