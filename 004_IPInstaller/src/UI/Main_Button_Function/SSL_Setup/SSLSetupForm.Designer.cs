using System.Windows.Forms;

namespace IP_Installer.UI.Main_Button_Function.SSL_Setup
{
    partial class SSLSetupForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ImageList imageListCheckBox;
        private GroupBox groupBoxSetCertificate;
        private Button buttonCertificateBrowse;
        private GroupBox groupBoxSetHttpMode;
        private TextBox textBoxCertificateFile;
        private Label labelCertificateFile;
        private TextBox textBoxCertificateName;
        private Label labelCertificateName;
        private Button buttonKeyfileBrowse;
        private TextBox textBoxKeyFile;
        private Label labelKeyFile;
        private Button buttonApply;
        private Button buttonCancel;
        private Button buttonDelete;
        private Button buttonInstall;

        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripState;
        private Telerik.WinControls.UI.RadGridView GridView_Device;
        private CheckBox chkHTTPS;
        private CheckBox chkHTTP;
        private Label label2;
        private ComboBox cbCertificates;
        private TabControl tabControl1;
        private TabPage tabHTTPS;
        private TabPage tabCertificate;
        private Button button1;
        private Telerik.WinControls.Themes.VisualStudio2012LightTheme visualStudio2012LightTheme1;
        private GroupBox groupBoxSetTLS;
        private CheckBox checkBoxTLS3;
        private CheckBox checkBoxTLS2;
        private CheckBox checkBoxTLS1;
        private CheckBox checkBoxTLS0;
        private Label labelVersion;
        private Label labelCipherMode;
        private RadioButton radioCompatible;
        private RadioButton radioSecure;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SSLSetupForm));
            this.imageListCheckBox = new ImageList(this.components);
            this.imageList = new ImageList(this.components);
            this.buttonApply = new Button();
            this.buttonCancel = new Button();
            this.groupBoxSetHttpMode = new GroupBox();
            this.label2 = new Label();
            this.cbCertificates = new ComboBox();
            this.chkHTTPS = new CheckBox();
            this.chkHTTP = new CheckBox();
            this.groupBoxSetCertificate = new GroupBox();
            this.buttonDelete = new Button();
            this.buttonInstall = new Button();
            this.textBoxCertificateName = new TextBox();
            this.labelCertificateName = new Label();
            this.buttonKeyfileBrowse = new Button();
            this.textBoxKeyFile = new TextBox();
            this.labelKeyFile = new Label();
            this.buttonCertificateBrowse = new Button();
            this.textBoxCertificateFile = new TextBox();
            this.labelCertificateFile = new Label();
            this.statusStrip1 = new StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            this.GridView_Device = new Telerik.WinControls.UI.RadGridView();
            this.tabControl1 = new TabControl();
            this.tabHTTPS = new TabPage();
            this.groupBoxSetTLS = new System.Windows.Forms.GroupBox();
            this.checkBoxTLS3 = new System.Windows.Forms.CheckBox();
            this.checkBoxTLS2 = new System.Windows.Forms.CheckBox();
            this.checkBoxTLS1 = new System.Windows.Forms.CheckBox();
            this.checkBoxTLS0 = new System.Windows.Forms.CheckBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelCipherMode = new System.Windows.Forms.Label();
            this.radioCompatible = new System.Windows.Forms.RadioButton();
            this.radioSecure = new System.Windows.Forms.RadioButton();
            this.tabCertificate = new TabPage();
            this.button1 = new Button();
            this.visualStudio2012LightTheme1 = new Telerik.WinControls.Themes.VisualStudio2012LightTheme();
            this.groupBoxSetHttpMode.SuspendLayout();
            this.groupBoxSetCertificate.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device.MasterTemplate)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabHTTPS.SuspendLayout();
            this.groupBoxSetTLS.SuspendLayout();
            this.tabCertificate.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListCheckBox
            // 
            this.imageListCheckBox.ColorDepth = ColorDepth.Depth32Bit;
            this.imageListCheckBox.ImageSize = new System.Drawing.Size(13, 17);
            this.imageListCheckBox.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(13, 17);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // buttonApply
            // 
            this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonApply.Location = new System.Drawing.Point(714, 189);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(81, 30);
            this.buttonApply.TabIndex = 54;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.ButtonStart_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonCancel.Location = new System.Drawing.Point(801, 189);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(81, 30);
            this.buttonCancel.TabIndex = 53;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // groupBoxSetHttpMode
            // 
            this.groupBoxSetHttpMode.Controls.Add(this.label2);
            this.groupBoxSetHttpMode.Controls.Add(this.cbCertificates);
            this.groupBoxSetHttpMode.Controls.Add(this.chkHTTPS);
            this.groupBoxSetHttpMode.Controls.Add(this.chkHTTP);
            this.groupBoxSetHttpMode.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxSetHttpMode.Location = new System.Drawing.Point(17, 18);
            this.groupBoxSetHttpMode.Name = "groupBoxSetHttpMode";
            this.groupBoxSetHttpMode.Size = new System.Drawing.Size(391, 164);
            this.groupBoxSetHttpMode.TabIndex = 52;
            this.groupBoxSetHttpMode.TabStop = false;
            this.groupBoxSetHttpMode.Text = "Secure connection system";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.label2.Location = new System.Drawing.Point(34, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 16);
            this.label2.TabIndex = 61;
            this.label2.Text = "Certificates";
            // 
            // cbCertificates
            // 
            this.cbCertificates.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCertificates.Enabled = false;
            this.cbCertificates.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbCertificates.FormattingEnabled = true;
            this.cbCertificates.Location = new System.Drawing.Point(111, 77);
            this.cbCertificates.Name = "cbCertificates";
            this.cbCertificates.Size = new System.Drawing.Size(121, 21);
            this.cbCertificates.TabIndex = 60;
            this.cbCertificates.SelectedValueChanged += new System.EventHandler(this.cbCertificates_SelectedValueChanged);
            // 
            // chkHTTPS
            // 
            this.chkHTTPS.AutoSize = true;
            this.chkHTTPS.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.chkHTTPS.Location = new System.Drawing.Point(18, 54);
            this.chkHTTPS.Name = "chkHTTPS";
            this.chkHTTPS.Size = new System.Drawing.Size(367, 20);
            this.chkHTTPS.TabIndex = 58;
            this.chkHTTPS.Text = "HTTPS (Secure connection mode using a unique certificate)";
            this.chkHTTPS.UseVisualStyleBackColor = true;
            this.chkHTTPS.CheckedChanged += new System.EventHandler(this.chkHTTPS_CheckedChanged);
            // 
            // chkHTTP
            // 
            this.chkHTTP.AutoSize = true;
            this.chkHTTP.Checked = true;
            this.chkHTTP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHTTP.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.chkHTTP.Location = new System.Drawing.Point(18, 28);
            this.chkHTTP.Name = "chkHTTP";
            this.chkHTTP.Size = new System.Drawing.Size(239, 20);
            this.chkHTTP.TabIndex = 57;
            this.chkHTTP.Text = "HTTP (Do not use secure connection)";
            this.chkHTTP.UseVisualStyleBackColor = true;
            this.chkHTTP.CheckedChanged += new System.EventHandler(this.chkHTTP_CheckedChanged);
            // 
            // groupBoxSetCertificate
            // 
            this.groupBoxSetCertificate.Controls.Add(this.buttonDelete);
            this.groupBoxSetCertificate.Controls.Add(this.buttonInstall);
            this.groupBoxSetCertificate.Controls.Add(this.textBoxCertificateName);
            this.groupBoxSetCertificate.Controls.Add(this.labelCertificateName);
            this.groupBoxSetCertificate.Controls.Add(this.buttonKeyfileBrowse);
            this.groupBoxSetCertificate.Controls.Add(this.textBoxKeyFile);
            this.groupBoxSetCertificate.Controls.Add(this.labelKeyFile);
            this.groupBoxSetCertificate.Controls.Add(this.buttonCertificateBrowse);
            this.groupBoxSetCertificate.Controls.Add(this.textBoxCertificateFile);
            this.groupBoxSetCertificate.Controls.Add(this.labelCertificateFile);
            this.groupBoxSetCertificate.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxSetCertificate.Location = new System.Drawing.Point(17, 18);
            this.groupBoxSetCertificate.Name = "groupBoxSetCertificate";
            this.groupBoxSetCertificate.Size = new System.Drawing.Size(865, 164);
            this.groupBoxSetCertificate.TabIndex = 49;
            this.groupBoxSetCertificate.TabStop = false;
            this.groupBoxSetCertificate.Text = "Client Certificate";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonDelete.Location = new System.Drawing.Point(296, 129);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 25);
            this.buttonDelete.TabIndex = 64;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonInstall
            // 
            this.buttonInstall.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonInstall.Location = new System.Drawing.Point(215, 129);
            this.buttonInstall.Name = "buttonInstall";
            this.buttonInstall.Size = new System.Drawing.Size(75, 25);
            this.buttonInstall.TabIndex = 63;
            this.buttonInstall.Text = "Install";
            this.buttonInstall.UseVisualStyleBackColor = true;
            this.buttonInstall.Click += new System.EventHandler(this.buttonInstall_Click);
            // 
            // textBoxCertificateName
            // 
            this.textBoxCertificateName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxCertificateName.Location = new System.Drawing.Point(161, 27);
            this.textBoxCertificateName.MaxLength = 31;
            this.textBoxCertificateName.Name = "textBoxCertificateName";
            this.textBoxCertificateName.Size = new System.Drawing.Size(210, 21);
            this.textBoxCertificateName.TabIndex = 62;
            // 
            // labelCertificateName
            // 
            this.labelCertificateName.AutoSize = true;
            this.labelCertificateName.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelCertificateName.Location = new System.Drawing.Point(10, 30);
            this.labelCertificateName.Name = "labelCertificateName";
            this.labelCertificateName.Size = new System.Drawing.Size(142, 16);
            this.labelCertificateName.TabIndex = 61;
            this.labelCertificateName.Text = "Name for the certificate";
            // 
            // buttonKeyfileBrowse
            // 
            this.buttonKeyfileBrowse.Font = new System.Drawing.Font("굴림", 9F);
            this.buttonKeyfileBrowse.Location = new System.Drawing.Point(375, 97);
            this.buttonKeyfileBrowse.Name = "buttonKeyfileBrowse";
            this.buttonKeyfileBrowse.Size = new System.Drawing.Size(29, 21);
            this.buttonKeyfileBrowse.TabIndex = 60;
            this.buttonKeyfileBrowse.Text = "...";
            this.buttonKeyfileBrowse.UseVisualStyleBackColor = true;
            this.buttonKeyfileBrowse.Click += new System.EventHandler(this.buttonKeyfileBrowse_Click);
            // 
            // textBoxKeyFile
            // 
            this.textBoxKeyFile.Enabled = false;
            this.textBoxKeyFile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxKeyFile.Location = new System.Drawing.Point(161, 97);
            this.textBoxKeyFile.Name = "textBoxKeyFile";
            this.textBoxKeyFile.Size = new System.Drawing.Size(210, 21);
            this.textBoxKeyFile.TabIndex = 59;
            // 
            // labelKeyFile
            // 
            this.labelKeyFile.AutoSize = true;
            this.labelKeyFile.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelKeyFile.Location = new System.Drawing.Point(10, 100);
            this.labelKeyFile.Name = "labelKeyFile";
            this.labelKeyFile.Size = new System.Drawing.Size(48, 16);
            this.labelKeyFile.TabIndex = 58;
            this.labelKeyFile.Text = "Key file";
            // 
            // buttonCertificateBrowse
            // 
            this.buttonCertificateBrowse.Font = new System.Drawing.Font("굴림", 9F);
            this.buttonCertificateBrowse.Location = new System.Drawing.Point(375, 63);
            this.buttonCertificateBrowse.Name = "buttonCertificateBrowse";
            this.buttonCertificateBrowse.Size = new System.Drawing.Size(29, 21);
            this.buttonCertificateBrowse.TabIndex = 49;
            this.buttonCertificateBrowse.Text = "...";
            this.buttonCertificateBrowse.UseVisualStyleBackColor = true;
            this.buttonCertificateBrowse.Click += new System.EventHandler(this.buttonCertificateBrowse_Click);
            // 
            // textBoxCertificateFile
            // 
            this.textBoxCertificateFile.Enabled = false;
            this.textBoxCertificateFile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxCertificateFile.Location = new System.Drawing.Point(161, 62);
            this.textBoxCertificateFile.Name = "textBoxCertificateFile";
            this.textBoxCertificateFile.Size = new System.Drawing.Size(210, 21);
            this.textBoxCertificateFile.TabIndex = 48;
            // 
            // labelCertificateFile
            // 
            this.labelCertificateFile.AutoSize = true;
            this.labelCertificateFile.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelCertificateFile.Location = new System.Drawing.Point(10, 65);
            this.labelCertificateFile.Name = "labelCertificateFile";
            this.labelCertificateFile.Size = new System.Drawing.Size(86, 16);
            this.labelCertificateFile.TabIndex = 47;
            this.labelCertificateFile.Text = "Certificate file";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripState});
            this.statusStrip1.Location = new System.Drawing.Point(0, 545);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(906, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 46;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripState
            // 
            this.toolStripState.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.toolStripState.Name = "toolStripState";
            this.toolStripState.Size = new System.Drawing.Size(182, 17);
            this.toolStripState.Text = "Total : 0 , Success : 0, Fail : 0";
            // 
            // GridView_Device
            // 
            this.GridView_Device.AllowDrop = true;
            this.GridView_Device.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GridView_Device.Location = new System.Drawing.Point(12, 10);
            // 
            // GridView_Device
            // 
            this.GridView_Device.MasterTemplate.AllowAddNewRow = false;
            this.GridView_Device.MasterTemplate.AllowColumnChooser = false;
            this.GridView_Device.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.GridView_Device.MasterTemplate.AllowColumnReorder = false;
            this.GridView_Device.MasterTemplate.AllowDeleteRow = false;
            this.GridView_Device.MasterTemplate.AllowDragToGroup = false;
            this.GridView_Device.MasterTemplate.AllowRowResize = false;
            this.GridView_Device.MasterTemplate.AutoExpandGroups = true;
            this.GridView_Device.MasterTemplate.EnableFiltering = true;
            this.GridView_Device.MasterTemplate.EnableGrouping = false;
            this.GridView_Device.MasterTemplate.ShowRowHeaderColumn = false;
            this.GridView_Device.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.GridView_Device.Name = "GridView_Device";
            this.GridView_Device.RootElement.ControlBounds = new System.Drawing.Rectangle(12, 10, 240, 150);
            this.GridView_Device.Size = new System.Drawing.Size(882, 271);
            this.GridView_Device.TabIndex = 47;
            this.GridView_Device.ThemeName = "VisualStudio2012Light";
            this.GridView_Device.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.GridView_Device_CellFormatting);
            this.GridView_Device.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.GridView_Device_ViewCellFormatting);
            this.GridView_Device.ValueChanged += new System.EventHandler(this.GridView_ValueChanged);
            this.GridView_Device.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.GridView_CellValueChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabHTTPS);
            this.tabControl1.Controls.Add(this.tabCertificate);
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.tabControl1.Location = new System.Drawing.Point(0, 287);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(906, 255);
            this.tabControl1.TabIndex = 48;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabHTTPS
            // 
            this.tabHTTPS.Controls.Add(this.groupBoxSetTLS);
            this.tabHTTPS.Controls.Add(this.buttonApply);
            this.tabHTTPS.Controls.Add(this.buttonCancel);
            this.tabHTTPS.Controls.Add(this.groupBoxSetHttpMode);
            this.tabHTTPS.Location = new System.Drawing.Point(4, 23);
            this.tabHTTPS.Name = "tabHTTPS";
            this.tabHTTPS.Padding = new System.Windows.Forms.Padding(3);
            this.tabHTTPS.Size = new System.Drawing.Size(898, 228);
            this.tabHTTPS.TabIndex = 0;
            this.tabHTTPS.Text = "HTTPS";
            this.tabHTTPS.UseVisualStyleBackColor = true;
            // 
            // groupBoxSetTLS
            // 
            this.groupBoxSetTLS.Controls.Add(this.checkBoxTLS3);
            this.groupBoxSetTLS.Controls.Add(this.checkBoxTLS2);
            this.groupBoxSetTLS.Controls.Add(this.checkBoxTLS1);
            this.groupBoxSetTLS.Controls.Add(this.checkBoxTLS0);
            this.groupBoxSetTLS.Controls.Add(this.labelVersion);
            this.groupBoxSetTLS.Controls.Add(this.labelCipherMode);
            this.groupBoxSetTLS.Controls.Add(this.radioCompatible);
            this.groupBoxSetTLS.Controls.Add(this.radioSecure);
            this.groupBoxSetTLS.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxSetTLS.Location = new System.Drawing.Point(424, 19);
            this.groupBoxSetTLS.Name = "groupBoxSetTLS";
            this.groupBoxSetTLS.Size = new System.Drawing.Size(458, 164);
            this.groupBoxSetTLS.TabIndex = 55;
            this.groupBoxSetTLS.TabStop = false;
            this.groupBoxSetTLS.Text = "TLS Settings";
            this.groupBoxSetTLS.Visible = false;
            this.groupBoxSetTLS.VisibleChanged += new System.EventHandler(this.groupBoxSetTLS_VisibleChanged);
            // 
            // checkBoxTLS3
            // 
            this.checkBoxTLS3.AutoSize = true;
            this.checkBoxTLS3.Enabled = false;
            this.checkBoxTLS3.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxTLS3.Location = new System.Drawing.Point(369, 94);
            this.checkBoxTLS3.Name = "checkBoxTLS3";
            this.checkBoxTLS3.Size = new System.Drawing.Size(75, 20);
            this.checkBoxTLS3.TabIndex = 67;
            this.checkBoxTLS3.Text = "TLSv1_3";
            this.checkBoxTLS3.UseVisualStyleBackColor = true;
            // 
            // checkBoxTLS2
            // 
            this.checkBoxTLS2.AutoSize = true;
            this.checkBoxTLS2.Enabled = false;
            this.checkBoxTLS2.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxTLS2.Location = new System.Drawing.Point(287, 94);
            this.checkBoxTLS2.Name = "checkBoxTLS2";
            this.checkBoxTLS2.Size = new System.Drawing.Size(75, 20);
            this.checkBoxTLS2.TabIndex = 66;
            this.checkBoxTLS2.Text = "TLSv1_2";
            this.checkBoxTLS2.UseVisualStyleBackColor = true;
            // 
            // checkBoxTLS1
            // 
            this.checkBoxTLS1.AutoSize = true;
            this.checkBoxTLS1.Enabled = false;
            this.checkBoxTLS1.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxTLS1.Location = new System.Drawing.Point(205, 94);
            this.checkBoxTLS1.Name = "checkBoxTLS1";
            this.checkBoxTLS1.Size = new System.Drawing.Size(75, 20);
            this.checkBoxTLS1.TabIndex = 65;
            this.checkBoxTLS1.Text = "TLSv1_1";
            this.checkBoxTLS1.UseVisualStyleBackColor = true;
            // 
            // checkBoxTLS0
            // 
            this.checkBoxTLS0.AutoSize = true;
            this.checkBoxTLS0.Enabled = false;
            this.checkBoxTLS0.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxTLS0.Location = new System.Drawing.Point(123, 94);
            this.checkBoxTLS0.Name = "checkBoxTLS0";
            this.checkBoxTLS0.Size = new System.Drawing.Size(75, 20);
            this.checkBoxTLS0.TabIndex = 64;
            this.checkBoxTLS0.Text = "TLSv1_0";
            this.checkBoxTLS0.UseVisualStyleBackColor = true;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelVersion.Location = new System.Drawing.Point(18, 94);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(50, 16);
            this.labelVersion.TabIndex = 63;
            this.labelVersion.Text = "Version";
            // 
            // labelCipherMode
            // 
            this.labelCipherMode.AutoSize = true;
            this.labelCipherMode.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelCipherMode.Location = new System.Drawing.Point(18, 28);
            this.labelCipherMode.Name = "labelCipherMode";
            this.labelCipherMode.Size = new System.Drawing.Size(80, 16);
            this.labelCipherMode.TabIndex = 62;
            this.labelCipherMode.Text = "Cipher mode";
            // 
            // radioCompatible
            // 
            this.radioCompatible.AutoSize = true;
            this.radioCompatible.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioCompatible.Location = new System.Drawing.Point(123, 54);
            this.radioCompatible.Name = "radioCompatible";
            this.radioCompatible.Size = new System.Drawing.Size(181, 20);
            this.radioCompatible.TabIndex = 61;
            this.radioCompatible.TabStop = true;
            this.radioCompatible.Text = "All compatible cipher suites";
            this.radioCompatible.UseVisualStyleBackColor = true;
            this.radioCompatible.CheckedChanged += new System.EventHandler(this.cipherMode_CheckedChanged);
            // 
            // radioSecure
            // 
            this.radioSecure.AutoSize = true;
            this.radioSecure.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioSecure.Location = new System.Drawing.Point(123, 28);
            this.radioSecure.Name = "radioSecure";
            this.radioSecure.Size = new System.Drawing.Size(168, 20);
            this.radioSecure.TabIndex = 60;
            this.radioSecure.TabStop = true;
            this.radioSecure.Text = "Secure cipher suites only";
            this.radioSecure.UseVisualStyleBackColor = true;
            this.radioSecure.CheckedChanged += new System.EventHandler(this.cipherMode_CheckedChanged);
            // 
            // tabCertificate
            // 
            this.tabCertificate.Controls.Add(this.button1);
            this.tabCertificate.Controls.Add(this.groupBoxSetCertificate);
            this.tabCertificate.Location = new System.Drawing.Point(4, 23);
            this.tabCertificate.Name = "tabCertificate";
            this.tabCertificate.Padding = new System.Windows.Forms.Padding(3);
            this.tabCertificate.Size = new System.Drawing.Size(898, 228);
            this.tabCertificate.TabIndex = 1;
            this.tabCertificate.Text = "Certificate";
            this.tabCertificate.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.button1.Location = new System.Drawing.Point(801, 189);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(81, 30);
            this.button1.TabIndex = 54;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // SSLSetupForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(906, 567);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.GridView_Device);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SSLSetupForm";
            this.Text = "SSL Setup";
            this.Load += new System.EventHandler(this.CloudConnector_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SSLSetupForm_KeyDown);
            this.groupBoxSetHttpMode.ResumeLayout(false);
            this.groupBoxSetHttpMode.PerformLayout();
            this.groupBoxSetCertificate.ResumeLayout(false);
            this.groupBoxSetCertificate.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabHTTPS.ResumeLayout(false);
            this.groupBoxSetTLS.ResumeLayout(false);
            this.groupBoxSetTLS.PerformLayout();
            this.tabCertificate.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
