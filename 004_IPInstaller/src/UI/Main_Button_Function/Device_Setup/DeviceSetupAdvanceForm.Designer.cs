namespace IP_Installer.UI.Main_Button_Function.Device_Setup
{
    partial class DeviceSetupAdvanceForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceSetupAdvanceForm));
            this.Label_ModelInfo = new System.Windows.Forms.Label();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.ComboBox_ModelName = new System.Windows.Forms.ComboBox();
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.refreshButton = new System.Windows.Forms.Button();
            this.gridviewPanel = new System.Windows.Forms.Panel();
            this.GridView = new Telerik.WinControls.UI.RadGridView();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.LabelCameraChannel = new System.Windows.Forms.Label();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxVideoPolicy = new System.Windows.Forms.GroupBox();
            this.checkBoxKeepConnection = new System.Windows.Forms.CheckBox();
            this.groupBoxVideoRotation = new System.Windows.Forms.GroupBox();
            this.hallwayPanel = new System.Windows.Forms.Panel();
            this.labelHallwayView = new System.Windows.Forms.Label();
            this.comboBoxHallwayMode = new System.Windows.Forms.ComboBox();
            this.mirrorPanel = new System.Windows.Forms.Panel();
            this.labelMirrorMode = new System.Windows.Forms.Label();
            this.radioMirrorEnable = new System.Windows.Forms.RadioButton();
            this.radioMirrorDisable = new System.Windows.Forms.RadioButton();
            this.flipPanel = new System.Windows.Forms.Panel();
            this.labelFlipMode = new System.Windows.Forms.Label();
            this.radioFlipDisable = new System.Windows.Forms.RadioButton();
            this.radioFlipEnable = new System.Windows.Forms.RadioButton();
            this.groupBoxBnc = new System.Windows.Forms.GroupBox();
            this.usbPanel = new System.Windows.Forms.Panel();
            this.usbLabel = new System.Windows.Forms.Label();
            this.radioUSBDisable = new System.Windows.Forms.RadioButton();
            this.radioUSBEnable = new System.Windows.Forms.RadioButton();
            this.videoOutputPanel = new System.Windows.Forms.Panel();
            this.outputEnableLabel = new System.Windows.Forms.Label();
            this.radioVideoOutputDisable = new System.Windows.Forms.RadioButton();
            this.radioVideoOutputEnable = new System.Windows.Forms.RadioButton();
            this.CVBSTypePanel = new System.Windows.Forms.Panel();
            this.CVBScomboBox = new System.Windows.Forms.ComboBox();
            this.outputTypeLabel = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.gridviewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView.MasterTemplate)).BeginInit();
            this.groupBoxVideoPolicy.SuspendLayout();
            this.groupBoxVideoRotation.SuspendLayout();
            this.hallwayPanel.SuspendLayout();
            this.mirrorPanel.SuspendLayout();
            this.flipPanel.SuspendLayout();
            this.groupBoxBnc.SuspendLayout();
            this.usbPanel.SuspendLayout();
            this.videoOutputPanel.SuspendLayout();
            this.CVBSTypePanel.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_ModelInfo
            // 
            this.Label_ModelInfo.AutoSize = true;
            this.Label_ModelInfo.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_ModelInfo.Location = new System.Drawing.Point(7, 11);
            this.Label_ModelInfo.Name = "Label_ModelInfo";
            this.Label_ModelInfo.Size = new System.Drawing.Size(79, 16);
            this.Label_ModelInfo.TabIndex = 1;
            this.Label_ModelInfo.Text = "Model Name";
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_Cancel.Location = new System.Drawing.Point(195, 427);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(81, 30);
            this.Button_Cancel.TabIndex = 26;
            this.Button_Cancel.Text = "Close";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // ComboBox_ModelName
            // 
            this.ComboBox_ModelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_ModelName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ComboBox_ModelName.FormattingEnabled = true;
            this.ComboBox_ModelName.Location = new System.Drawing.Point(91, 9);
            this.ComboBox_ModelName.MaxDropDownItems = 10;
            this.ComboBox_ModelName.Name = "ComboBox_ModelName";
            this.ComboBox_ModelName.Size = new System.Drawing.Size(132, 21);
            this.ComboBox_ModelName.TabIndex = 0;
            this.ComboBox_ModelName.SelectedIndexChanged += new System.EventHandler(this.ComboBox_ModelName_SelectedIndexChanged);
            // 
            // imageListCheckBox
            // 
            this.imageListCheckBox.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListCheckBox.ImageSize = new System.Drawing.Size(13, 17);
            this.imageListCheckBox.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // splitContainer
            // 
            this.splitContainer.Location = new System.Drawing.Point(4, 3);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.refreshButton);
            this.splitContainer.Panel1.Controls.Add(this.gridviewPanel);
            this.splitContainer.Panel1.Controls.Add(this.comboBoxChannel);
            this.splitContainer.Panel1.Controls.Add(this.LabelCameraChannel);
            this.splitContainer.Panel1.Controls.Add(this.Label_ModelInfo);
            this.splitContainer.Panel1.Controls.Add(this.ComboBox_ModelName);
            this.splitContainer.Panel1.Resize += new System.EventHandler(this.SplitContainer1Panel1Resize);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.buttonApply);
            this.splitContainer.Panel2.Controls.Add(this.Button_Cancel);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxVideoPolicy);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxVideoRotation);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxBnc);
            this.splitContainer.Panel2.Resize += new System.EventHandler(this.SplitContainer1Panel2Resize);
            this.splitContainer.Size = new System.Drawing.Size(985, 463);
            this.splitContainer.SplitterDistance = 698;
            this.splitContainer.TabIndex = 37;
            // 
            // refreshButton
            // 
            this.refreshButton.Image = global::IP_Installer.Properties.Resources.Refresh;
            this.refreshButton.Location = new System.Drawing.Point(670, 9);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(25, 25);
            this.refreshButton.TabIndex = 53;
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // gridviewPanel
            // 
            this.gridviewPanel.AutoScroll = true;
            this.gridviewPanel.Controls.Add(this.GridView);
            this.gridviewPanel.Location = new System.Drawing.Point(3, 36);
            this.gridviewPanel.Name = "gridviewPanel";
            this.gridviewPanel.Size = new System.Drawing.Size(692, 424);
            this.gridviewPanel.TabIndex = 52;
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
            this.GridView.Size = new System.Drawing.Size(692, 424);
            this.GridView.TabIndex = 16;
            this.GridView.ThemeName = "VisualStudio2012Light";
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxChannel.FormattingEnabled = true;
            this.comboBoxChannel.Location = new System.Drawing.Point(604, 9);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new System.Drawing.Size(61, 21);
            this.comboBoxChannel.TabIndex = 35;
            this.comboBoxChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            // 
            // LabelCameraChannel
            // 
            this.LabelCameraChannel.AutoSize = true;
            this.LabelCameraChannel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.LabelCameraChannel.Location = new System.Drawing.Point(545, 11);
            this.LabelCameraChannel.Name = "LabelCameraChannel";
            this.LabelCameraChannel.Size = new System.Drawing.Size(54, 16);
            this.LabelCameraChannel.TabIndex = 34;
            this.LabelCameraChannel.Text = "Channel";
            // 
            // buttonApply
            // 
            this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonApply.Location = new System.Drawing.Point(108, 427);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(81, 30);
            this.buttonApply.TabIndex = 58;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxVideoPolicy
            // 
            this.groupBoxVideoPolicy.Controls.Add(this.checkBoxKeepConnection);
            this.groupBoxVideoPolicy.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxVideoPolicy.Location = new System.Drawing.Point(2, 253);
            this.groupBoxVideoPolicy.Name = "groupBoxVideoPolicy";
            this.groupBoxVideoPolicy.Size = new System.Drawing.Size(279, 80);
            this.groupBoxVideoPolicy.TabIndex = 52;
            this.groupBoxVideoPolicy.TabStop = false;
            this.groupBoxVideoPolicy.Text = "Video profile connection policy";
            // 
            // checkBoxKeepConnection
            // 
            this.checkBoxKeepConnection.AutoEllipsis = true;
            this.checkBoxKeepConnection.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxKeepConnection.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxKeepConnection.Location = new System.Drawing.Point(6, 24);
            this.checkBoxKeepConnection.Name = "checkBoxKeepConnection";
            this.checkBoxKeepConnection.Size = new System.Drawing.Size(267, 50);
            this.checkBoxKeepConnection.TabIndex = 0;
            this.checkBoxKeepConnection.Text = "Keep connection when profile setting is changed";
            this.checkBoxKeepConnection.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxKeepConnection.UseVisualStyleBackColor = true;
            // 
            // groupBoxVideoRotation
            // 
            this.groupBoxVideoRotation.Controls.Add(this.hallwayPanel);
            this.groupBoxVideoRotation.Controls.Add(this.mirrorPanel);
            this.groupBoxVideoRotation.Controls.Add(this.flipPanel);
            this.groupBoxVideoRotation.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxVideoRotation.Location = new System.Drawing.Point(2, 131);
            this.groupBoxVideoRotation.Name = "groupBoxVideoRotation";
            this.groupBoxVideoRotation.Size = new System.Drawing.Size(279, 116);
            this.groupBoxVideoRotation.TabIndex = 53;
            this.groupBoxVideoRotation.TabStop = false;
            this.groupBoxVideoRotation.Text = "Video Rotation";
            // 
            // hallwayPanel
            // 
            this.hallwayPanel.Controls.Add(this.labelHallwayView);
            this.hallwayPanel.Controls.Add(this.comboBoxHallwayMode);
            this.hallwayPanel.Location = new System.Drawing.Point(12, 86);
            this.hallwayPanel.Name = "hallwayPanel";
            this.hallwayPanel.Size = new System.Drawing.Size(255, 24);
            this.hallwayPanel.TabIndex = 66;
            // 
            // labelHallwayView
            // 
            this.labelHallwayView.AutoSize = true;
            this.labelHallwayView.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelHallwayView.Location = new System.Drawing.Point(0, 0);
            this.labelHallwayView.Name = "labelHallwayView";
            this.labelHallwayView.Size = new System.Drawing.Size(84, 16);
            this.labelHallwayView.TabIndex = 64;
            this.labelHallwayView.Text = "Hallway View";
            // 
            // comboBoxHallwayMode
            // 
            this.comboBoxHallwayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHallwayMode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxHallwayMode.FormattingEnabled = true;
            this.comboBoxHallwayMode.IntegralHeight = false;
            this.comboBoxHallwayMode.Location = new System.Drawing.Point(91, 0);
            this.comboBoxHallwayMode.Name = "comboBoxHallwayMode";
            this.comboBoxHallwayMode.Size = new System.Drawing.Size(147, 21);
            this.comboBoxHallwayMode.TabIndex = 0;
            // 
            // mirrorPanel
            // 
            this.mirrorPanel.Controls.Add(this.labelMirrorMode);
            this.mirrorPanel.Controls.Add(this.radioMirrorEnable);
            this.mirrorPanel.Controls.Add(this.radioMirrorDisable);
            this.mirrorPanel.Location = new System.Drawing.Point(12, 54);
            this.mirrorPanel.Name = "mirrorPanel";
            this.mirrorPanel.Size = new System.Drawing.Size(255, 24);
            this.mirrorPanel.TabIndex = 59;
            // 
            // labelMirrorMode
            // 
            this.labelMirrorMode.AutoSize = true;
            this.labelMirrorMode.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelMirrorMode.Location = new System.Drawing.Point(0, 0);
            this.labelMirrorMode.Name = "labelMirrorMode";
            this.labelMirrorMode.Size = new System.Drawing.Size(79, 16);
            this.labelMirrorMode.TabIndex = 54;
            this.labelMirrorMode.Text = "Mirror mode";
            // 
            // radioMirrorEnable
            // 
            this.radioMirrorEnable.AutoSize = true;
            this.radioMirrorEnable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioMirrorEnable.Location = new System.Drawing.Point(89, -2);
            this.radioMirrorEnable.Name = "radioMirrorEnable";
            this.radioMirrorEnable.Size = new System.Drawing.Size(64, 20);
            this.radioMirrorEnable.TabIndex = 62;
            this.radioMirrorEnable.TabStop = true;
            this.radioMirrorEnable.Text = "Enable";
            this.radioMirrorEnable.UseVisualStyleBackColor = true;
            // 
            // radioMirrorDisable
            // 
            this.radioMirrorDisable.AutoSize = true;
            this.radioMirrorDisable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioMirrorDisable.Location = new System.Drawing.Point(174, -2);
            this.radioMirrorDisable.Name = "radioMirrorDisable";
            this.radioMirrorDisable.Size = new System.Drawing.Size(67, 20);
            this.radioMirrorDisable.TabIndex = 63;
            this.radioMirrorDisable.TabStop = true;
            this.radioMirrorDisable.Text = "Disable";
            this.radioMirrorDisable.UseVisualStyleBackColor = true;
            // 
            // flipPanel
            // 
            this.flipPanel.Controls.Add(this.labelFlipMode);
            this.flipPanel.Controls.Add(this.radioFlipDisable);
            this.flipPanel.Controls.Add(this.radioFlipEnable);
            this.flipPanel.Location = new System.Drawing.Point(12, 23);
            this.flipPanel.Name = "flipPanel";
            this.flipPanel.Size = new System.Drawing.Size(255, 24);
            this.flipPanel.TabIndex = 65;
            // 
            // labelFlipMode
            // 
            this.labelFlipMode.AutoSize = true;
            this.labelFlipMode.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelFlipMode.Location = new System.Drawing.Point(0, 0);
            this.labelFlipMode.Name = "labelFlipMode";
            this.labelFlipMode.Size = new System.Drawing.Size(64, 16);
            this.labelFlipMode.TabIndex = 51;
            this.labelFlipMode.Text = "Flip mode";
            this.labelFlipMode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioFlipDisable
            // 
            this.radioFlipDisable.AutoSize = true;
            this.radioFlipDisable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioFlipDisable.Location = new System.Drawing.Point(174, -2);
            this.radioFlipDisable.Name = "radioFlipDisable";
            this.radioFlipDisable.Size = new System.Drawing.Size(67, 20);
            this.radioFlipDisable.TabIndex = 61;
            this.radioFlipDisable.TabStop = true;
            this.radioFlipDisable.Text = "Disable";
            this.radioFlipDisable.UseVisualStyleBackColor = true;
            // 
            // radioFlipEnable
            // 
            this.radioFlipEnable.AutoSize = true;
            this.radioFlipEnable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioFlipEnable.Location = new System.Drawing.Point(89, -2);
            this.radioFlipEnable.Name = "radioFlipEnable";
            this.radioFlipEnable.Size = new System.Drawing.Size(64, 20);
            this.radioFlipEnable.TabIndex = 60;
            this.radioFlipEnable.TabStop = true;
            this.radioFlipEnable.Text = "Enable";
            this.radioFlipEnable.UseVisualStyleBackColor = true;
            // 
            // groupBoxBnc
            // 
            this.groupBoxBnc.Controls.Add(this.usbPanel);
            this.groupBoxBnc.Controls.Add(this.videoOutputPanel);
            this.groupBoxBnc.Controls.Add(this.CVBSTypePanel);
            this.groupBoxBnc.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxBnc.Location = new System.Drawing.Point(2, 3);
            this.groupBoxBnc.Name = "groupBoxBnc";
            this.groupBoxBnc.Size = new System.Drawing.Size(279, 122);
            this.groupBoxBnc.TabIndex = 48;
            this.groupBoxBnc.TabStop = false;
            this.groupBoxBnc.Text = "Video Output";
            // 
            // usbPanel
            // 
            this.usbPanel.Controls.Add(this.usbLabel);
            this.usbPanel.Controls.Add(this.radioUSBDisable);
            this.usbPanel.Controls.Add(this.radioUSBEnable);
            this.usbPanel.Location = new System.Drawing.Point(12, 18);
            this.usbPanel.Name = "usbPanel";
            this.usbPanel.Size = new System.Drawing.Size(255, 24);
            this.usbPanel.TabIndex = 63;
            // 
            // usbLabel
            // 
            this.usbLabel.AutoSize = true;
            this.usbLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.usbLabel.Location = new System.Drawing.Point(3, 3);
            this.usbLabel.Name = "usbLabel";
            this.usbLabel.Size = new System.Drawing.Size(31, 16);
            this.usbLabel.TabIndex = 62;
            this.usbLabel.Text = "USB";
            this.usbLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioUSBDisable
            // 
            this.radioUSBDisable.AutoSize = true;
            this.radioUSBDisable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioUSBDisable.Location = new System.Drawing.Point(181, 1);
            this.radioUSBDisable.Name = "radioUSBDisable";
            this.radioUSBDisable.Size = new System.Drawing.Size(67, 20);
            this.radioUSBDisable.TabIndex = 59;
            this.radioUSBDisable.TabStop = true;
            this.radioUSBDisable.Text = "Disable";
            this.radioUSBDisable.UseVisualStyleBackColor = true;
            // 
            // radioUSBEnable
            // 
            this.radioUSBEnable.AutoSize = true;
            this.radioUSBEnable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioUSBEnable.Location = new System.Drawing.Point(92, 1);
            this.radioUSBEnable.Name = "radioUSBEnable";
            this.radioUSBEnable.Size = new System.Drawing.Size(64, 20);
            this.radioUSBEnable.TabIndex = 58;
            this.radioUSBEnable.TabStop = true;
            this.radioUSBEnable.Text = "Enable";
            this.radioUSBEnable.UseVisualStyleBackColor = true;
            // 
            // videoOutputPanel
            // 
            this.videoOutputPanel.Controls.Add(this.outputEnableLabel);
            this.videoOutputPanel.Controls.Add(this.radioVideoOutputDisable);
            this.videoOutputPanel.Controls.Add(this.radioVideoOutputEnable);
            this.videoOutputPanel.Location = new System.Drawing.Point(12, 50);
            this.videoOutputPanel.Name = "videoOutputPanel";
            this.videoOutputPanel.Size = new System.Drawing.Size(255, 24);
            this.videoOutputPanel.TabIndex = 59;
            // 
            // outputEnableLabel
            // 
            this.outputEnableLabel.AutoSize = true;
            this.outputEnableLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.outputEnableLabel.Location = new System.Drawing.Point(3, 3);
            this.outputEnableLabel.Name = "outputEnableLabel";
            this.outputEnableLabel.Size = new System.Drawing.Size(39, 16);
            this.outputEnableLabel.TabIndex = 62;
            this.outputEnableLabel.Text = "CVBS";
            this.outputEnableLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioVideoOutputDisable
            // 
            this.radioVideoOutputDisable.AutoSize = true;
            this.radioVideoOutputDisable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioVideoOutputDisable.Location = new System.Drawing.Point(181, 1);
            this.radioVideoOutputDisable.Name = "radioVideoOutputDisable";
            this.radioVideoOutputDisable.Size = new System.Drawing.Size(67, 20);
            this.radioVideoOutputDisable.TabIndex = 59;
            this.radioVideoOutputDisable.TabStop = true;
            this.radioVideoOutputDisable.Text = "Disable";
            this.radioVideoOutputDisable.UseVisualStyleBackColor = true;
            // 
            // radioVideoOutputEnable
            // 
            this.radioVideoOutputEnable.AutoSize = true;
            this.radioVideoOutputEnable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioVideoOutputEnable.Location = new System.Drawing.Point(92, 1);
            this.radioVideoOutputEnable.Name = "radioVideoOutputEnable";
            this.radioVideoOutputEnable.Size = new System.Drawing.Size(64, 20);
            this.radioVideoOutputEnable.TabIndex = 58;
            this.radioVideoOutputEnable.TabStop = true;
            this.radioVideoOutputEnable.Text = "Enable";
            this.radioVideoOutputEnable.UseVisualStyleBackColor = true;
            // 
            // CVBSTypePanel
            // 
            this.CVBSTypePanel.Controls.Add(this.CVBScomboBox);
            this.CVBSTypePanel.Controls.Add(this.outputTypeLabel);
            this.CVBSTypePanel.Location = new System.Drawing.Point(12, 82);
            this.CVBSTypePanel.Name = "CVBSTypePanel";
            this.CVBSTypePanel.Size = new System.Drawing.Size(255, 24);
            this.CVBSTypePanel.TabIndex = 59;
            // 
            // CVBScomboBox
            // 
            this.CVBScomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CVBScomboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.CVBScomboBox.FormattingEnabled = true;
            this.CVBScomboBox.IntegralHeight = false;
            this.CVBScomboBox.Location = new System.Drawing.Point(91, 0);
            this.CVBScomboBox.Name = "CVBScomboBox";
            this.CVBScomboBox.Size = new System.Drawing.Size(147, 21);
            this.CVBScomboBox.TabIndex = 61;
            // 
            // outputTypeLabel
            // 
            this.outputTypeLabel.AutoSize = true;
            this.outputTypeLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.outputTypeLabel.Location = new System.Drawing.Point(2, 3);
            this.outputTypeLabel.Name = "outputTypeLabel";
            this.outputTypeLabel.Size = new System.Drawing.Size(71, 16);
            this.outputTypeLabel.TabIndex = 60;
            this.outputTypeLabel.Text = "CVBS Type";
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 469);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(993, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 38;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripState
            // 
            this.toolStripState.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.toolStripState.Name = "toolStripState";
            this.toolStripState.Size = new System.Drawing.Size(183, 17);
            this.toolStripState.Text = "Total : 0 , Success : 0, Fail : 0";
            // 
            // DeviceSetupAdvanceForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(993, 491);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceSetupAdvanceForm";
            this.Text = "Video Setup";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DeviceSetupAdvanceForm_KeyDown);
            this.Resize += new System.EventHandler(this.VideoSetupAdvance_Form_Resize);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.gridviewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).EndInit();
            this.groupBoxVideoPolicy.ResumeLayout(false);
            this.groupBoxVideoRotation.ResumeLayout(false);
            this.hallwayPanel.ResumeLayout(false);
            this.hallwayPanel.PerformLayout();
            this.mirrorPanel.ResumeLayout(false);
            this.mirrorPanel.PerformLayout();
            this.flipPanel.ResumeLayout(false);
            this.flipPanel.PerformLayout();
            this.groupBoxBnc.ResumeLayout(false);
            this.usbPanel.ResumeLayout(false);
            this.usbPanel.PerformLayout();
            this.videoOutputPanel.ResumeLayout(false);
            this.videoOutputPanel.PerformLayout();
            this.CVBSTypePanel.ResumeLayout(false);
            this.CVBSTypePanel.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Label_ModelInfo;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.ComboBox ComboBox_ModelName;
        private System.Windows.Forms.ImageList imageListCheckBox;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.GroupBox groupBoxBnc;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.GroupBox groupBoxVideoPolicy;
        private System.Windows.Forms.CheckBox checkBoxKeepConnection;
        private System.Windows.Forms.GroupBox groupBoxVideoRotation;
        private System.Windows.Forms.Label labelMirrorMode;
        private System.Windows.Forms.Label labelFlipMode;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripState;
        private System.Windows.Forms.ComboBox comboBoxHallwayMode;
        private System.Windows.Forms.ComboBox comboBoxChannel;
        private System.Windows.Forms.Label LabelCameraChannel;
        private System.Windows.Forms.Panel gridviewPanel;
        private Telerik.WinControls.UI.RadGridView GridView;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.RadioButton radioVideoOutputDisable;
        private System.Windows.Forms.RadioButton radioVideoOutputEnable;
        private System.Windows.Forms.ComboBox CVBScomboBox;
        private System.Windows.Forms.Label outputTypeLabel;
        private System.Windows.Forms.RadioButton radioMirrorDisable;
        private System.Windows.Forms.RadioButton radioMirrorEnable;
        private System.Windows.Forms.RadioButton radioFlipDisable;
        private System.Windows.Forms.RadioButton radioFlipEnable;
        private System.Windows.Forms.Label labelHallwayView;
        private System.Windows.Forms.Panel flipPanel;
        private System.Windows.Forms.Panel mirrorPanel;
        private System.Windows.Forms.Label outputEnableLabel;
        private System.Windows.Forms.Panel videoOutputPanel;
        private System.Windows.Forms.Panel CVBSTypePanel;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.Panel usbPanel;
        private System.Windows.Forms.Label usbLabel;
        private System.Windows.Forms.RadioButton radioUSBDisable;
        private System.Windows.Forms.RadioButton radioUSBEnable;
        private System.Windows.Forms.Panel hallwayPanel;
    }
}
