#region Using Derectives

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using IP_Installer.UI.MessgaeBoxdlg;
using SUNAPI.Media;
using IP_Installer.Common.MainFormAPIs.Constants;
using IP_Installer.Core.Protocol.Channel_Based;
using IP_Installer.Core.Protocol.Channel_Based._20.Constants;
using IP_Installer.Properties;
using Telerik.WinControls.UI;
using IP_Installer.UI.main_ui;
using IP_Installer.UI.Main_Button_Function.IC.IC_Single_Setting_Operation;
using IP_Installer.Core.Protocol.Channel_Based.Camera_Modules;
using SUNAPI.Security;

#endregion

namespace IP_Installer.UI.Main_Button_Function.Set_Motion_Detection
{
    public partial class SetMotionDetectionFormNew : Form
    {
        #region private

        /// <summary>
        /// Builds the layout with layout and init suspended until every child is added. Each
        /// sensitivity combo box sits at the same spot as its trackbar panel, so only one of the
        /// pair should be visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetMotionDetectionFormNew));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.refreshButton = new System.Windows.Forms.Button();
            this.gridviewPanel = new System.Windows.Forms.Panel();
            this.GridView = new Telerik.WinControls.UI.RadGridView();
            this.labelChannel = new System.Windows.Forms.Label();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.Label_ModelInfo = new System.Windows.Forms.Label();
            this.comboBoxModelName = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TabPageMotion = new System.Windows.Forms.TabPage();
            this.groupBoxMotion = new System.Windows.Forms.GroupBox();
            this.motionDurationpanel = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.motionDurationTrackBar = new Telerik.WinControls.UI.RadTrackBar();
            this.motionDurationTextBox = new System.Windows.Forms.TextBox();
            this.labelDuration = new System.Windows.Forms.Label();
            this.motionSensPanel = new System.Windows.Forms.Panel();
            this.motionComboBox = new System.Windows.Forms.ComboBox();
            this.motionTrackPanel = new System.Windows.Forms.Panel();
            this.motionSensTrackBar = new Telerik.WinControls.UI.RadTrackBar();
            this.motionSensTextBox = new System.Windows.Forms.TextBox();
            this.labelSensitivity = new System.Windows.Forms.Label();
            this.motionPanel = new System.Windows.Forms.Panel();
            this.labelMotion = new System.Windows.Forms.Label();
            this.motionDisable = new System.Windows.Forms.RadioButton();
            this.motionEnable = new System.Windows.Forms.RadioButton();
            this.labelSupportVersion = new System.Windows.Forms.Label();
            this.labelSetupMotionDetection = new System.Windows.Forms.Label();
            this.TabPageTampering = new System.Windows.Forms.TabPage();
            this.groupBoxTampering = new System.Windows.Forms.GroupBox();
            this.darkImagePanel = new System.Windows.Forms.Panel();
            this.checkBoxDarkImage = new System.Windows.Forms.CheckBox();
            this.labelDarkImage = new System.Windows.Forms.Label();
            this.tamperingDurationpanel = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.tamperingDurationTrackBar = new Telerik.WinControls.UI.RadTrackBar();
            this.tamperingDurationTextBox = new System.Windows.Forms.TextBox();
            this.labelDuration2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tamperingComboBox = new System.Windows.Forms.ComboBox();
            this.tamperingTrackPanel = new System.Windows.Forms.Panel();
            this.tamperingSensTrackBar = new Telerik.WinControls.UI.RadTrackBar();
            this.tamperingSensTextBox = new System.Windows.Forms.TextBox();
            this.labelSensitivity2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTampering = new System.Windows.Forms.Label();
            this.tamperingDisable = new System.Windows.Forms.RadioButton();
            this.tamperingEnable = new System.Windows.Forms.RadioButton();
            this.TabPageDefocus = new System.Windows.Forms.TabPage();
            this.groupBoxDefocus = new System.Windows.Forms.GroupBox();
            this.AutoSimpleFocusPanel = new System.Windows.Forms.Panel();
            this.checkBoxSimpleFocus = new System.Windows.Forms.CheckBox();
            this.labelAutoSimpleFocus = new System.Windows.Forms.Label();
            this.defocusDurationpanel = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.defocusDurationTrackBar = new Telerik.WinControls.UI.RadTrackBar();
            this.defocusDurationTextBox = new System.Windows.Forms.TextBox();
            this.labelDuration3 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.defocusSensTrackBar = new Telerik.WinControls.UI.RadTrackBar();
            this.defocusSensTextBox = new System.Windows.Forms.TextBox();
            this.labelSensitivity3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelDefocus = new System.Windows.Forms.Label();
            this.defocusDisable = new System.Windows.Forms.RadioButton();
            this.defocusEnable = new System.Windows.Forms.RadioButton();
            this.TabPageObject = new System.Windows.Forms.TabPage();
            this.groupBoxObject = new System.Windows.Forms.GroupBox();
            this.objectDurationpanel = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.objectDurationTrackBar = new Telerik.WinControls.UI.RadTrackBar();
            this.objectDurationTextBox = new System.Windows.Forms.TextBox();
            this.labelDuration4 = new System.Windows.Forms.Label();
            this.objTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.labelObject = new System.Windows.Forms.Label();
            this.objectDisable = new System.Windows.Forms.RadioButton();
            this.objectEnable = new System.Windows.Forms.RadioButton();
            this.TabPageDetectionShot = new System.Windows.Forms.TabPage();
            this.groupBoxDetectionShot = new System.Windows.Forms.GroupBox();
            this.detectionShotGroupBox = new System.Windows.Forms.GroupBox();
            this.TabPageWiseAIObject = new System.Windows.Forms.TabPage();
            this.groupBoxWiseAIObject = new System.Windows.Forms.GroupBox();
            this.wiseAIobjTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelWiseAIObject = new System.Windows.Forms.Label();
            this.wiseAIobjectDisable = new System.Windows.Forms.RadioButton();
            this.wiseAIobjectEnable = new System.Windows.Forms.RadioButton();
            this.TabPageWiseAIBestShot = new System.Windows.Forms.TabPage();
            this.groupBoxWiseAIBestShot = new System.Windows.Forms.GroupBox();
            this.wiseAIBestShotAttributesGroupBox = new System.Windows.Forms.GroupBox();
            this.wiseAIBestShotObjTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.labelWiseAIBestShot = new System.Windows.Forms.Label();
            this.wiseAIbestShotDisable = new System.Windows.Forms.RadioButton();
            this.wiseAIbestShotEnable = new System.Windows.Forms.RadioButton();
            this.TabPageWater = new System.Windows.Forms.TabPage();
            this.groupBoxWaterRemove = new System.Windows.Forms.GroupBox();
            this.scaleButton = new System.Windows.Forms.Button();
            this.buttonPreview = new System.Windows.Forms.Button();
            this.previewComboBox = new System.Windows.Forms.ComboBox();
            this.labelPreview = new System.Windows.Forms.Label();
            this.pictureBoxAux = new System.Windows.Forms.PictureBox();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.gridviewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView.MasterTemplate)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.TabPageMotion.SuspendLayout();
            this.groupBoxMotion.SuspendLayout();
            this.motionDurationpanel.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.motionDurationTrackBar)).BeginInit();
            this.motionSensPanel.SuspendLayout();
            this.motionTrackPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.motionSensTrackBar)).BeginInit();
            this.motionPanel.SuspendLayout();
            this.TabPageTampering.SuspendLayout();
            this.groupBoxTampering.SuspendLayout();
            this.darkImagePanel.SuspendLayout();
            this.tamperingDurationpanel.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tamperingDurationTrackBar)).BeginInit();
            this.panel3.SuspendLayout();
            this.tamperingTrackPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tamperingSensTrackBar)).BeginInit();
            this.panel1.SuspendLayout();
            this.TabPageDefocus.SuspendLayout();
            this.groupBoxDefocus.SuspendLayout();
            this.AutoSimpleFocusPanel.SuspendLayout();
            this.defocusDurationpanel.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defocusDurationTrackBar)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defocusSensTrackBar)).BeginInit();
            this.panel2.SuspendLayout();
            this.TabPageObject.SuspendLayout();
            this.groupBoxObject.SuspendLayout();
            this.objectDurationpanel.SuspendLayout();
            this.panel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectDurationTrackBar)).BeginInit();
            this.panel8.SuspendLayout();
            this.TabPageDetectionShot.SuspendLayout();
            this.groupBoxDetectionShot.SuspendLayout();
            this.TabPageWiseAIObject.SuspendLayout();
            this.groupBoxWiseAIObject.SuspendLayout();
            this.panel5.SuspendLayout();
            this.TabPageWiseAIBestShot.SuspendLayout();
            this.groupBoxWiseAIBestShot.SuspendLayout();
            this.panel7.SuspendLayout();
            this.TabPageWater.SuspendLayout();
            this.groupBoxWaterRemove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAux)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(4, 3);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.refreshButton);
            this.splitContainer.Panel1.Controls.Add(this.gridviewPanel);
            this.splitContainer.Panel1.Controls.Add(this.labelChannel);
            this.splitContainer.Panel1.Controls.Add(this.comboBoxChannel);
            this.splitContainer.Panel1.Controls.Add(this.Label_ModelInfo);
            this.splitContainer.Panel1.Controls.Add(this.comboBoxModelName);
            this.splitContainer.Panel1.Resize += new System.EventHandler(this.SplitContainerPanel1Resize);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer.Panel2.Controls.Add(this.buttonApply);
            this.splitContainer.Panel2.Controls.Add(this.buttonClose);
            this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainer.Panel2.Resize += new System.EventHandler(this.SplitContainerPanel2Resize);
            this.splitContainer.Size = new System.Drawing.Size(1004, 423);
            this.splitContainer.SplitterDistance = 539;
            this.splitContainer.TabIndex = 38;
            // 
            // refreshButton
            // 
            this.refreshButton.Image = global::IP_Installer.Properties.Resources.Refresh;
            this.refreshButton.Location = new System.Drawing.Point(511, 9);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(25, 25);
            this.refreshButton.TabIndex = 54;
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // gridviewPanel
            // 
            this.gridviewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridviewPanel.AutoScroll = true;
            this.gridviewPanel.Controls.Add(this.GridView);
            this.gridviewPanel.Location = new System.Drawing.Point(8, 36);
            this.gridviewPanel.Name = "gridviewPanel";
            this.gridviewPanel.Size = new System.Drawing.Size(526, 384);
            this.gridviewPanel.TabIndex = 53;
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
            this.GridView.Name = "GridView";
            this.GridView.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 240, 150);
            this.GridView.Size = new System.Drawing.Size(526, 384);
            this.GridView.TabIndex = 16;
            this.GridView.ThemeName = "VisualStudio2012Light";
            // 
            // labelChannel
            // 
            this.labelChannel.AutoSize = true;
            this.labelChannel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelChannel.Location = new System.Drawing.Point(387, 11);
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.Size = new System.Drawing.Size(53, 16);
            this.labelChannel.TabIndex = 35;
            this.labelChannel.Text = "Channel";
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxChannel.FormattingEnabled = true;
            this.comboBoxChannel.Location = new System.Drawing.Point(446, 9);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new System.Drawing.Size(61, 21);
            this.comboBoxChannel.TabIndex = 34;
            this.comboBoxChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            // 
            // Label_ModelInfo
            // 
            this.Label_ModelInfo.AutoSize = true;
            this.Label_ModelInfo.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_ModelInfo.Location = new System.Drawing.Point(7, 11);
            this.Label_ModelInfo.Name = "Label_ModelInfo";
            this.Label_ModelInfo.Size = new System.Drawing.Size(78, 16);
            this.Label_ModelInfo.TabIndex = 1;
            this.Label_ModelInfo.Text = "Model Name";
            // 
            // comboBoxModelName
            // 
            this.comboBoxModelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModelName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxModelName.FormattingEnabled = true;
            this.comboBoxModelName.Location = new System.Drawing.Point(91, 9);
            this.comboBoxModelName.MaxDropDownItems = 10;
            this.comboBoxModelName.Name = "comboBoxModelName";
            this.comboBoxModelName.Size = new System.Drawing.Size(132, 21);
            this.comboBoxModelName.TabIndex = 0;
            this.comboBoxModelName.SelectedIndexChanged += new System.EventHandler(this.ComboBoxModelNameSelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.TabPageMotion);
            this.tabControl1.Controls.Add(this.TabPageTampering);
            this.tabControl1.Controls.Add(this.TabPageDefocus);
            this.tabControl1.Controls.Add(this.TabPageObject);
            this.tabControl1.Controls.Add(this.TabPageDetectionShot);
            this.tabControl1.Controls.Add(this.TabPageWiseAIObject);
            this.tabControl1.Controls.Add(this.TabPageWiseAIBestShot);
            this.tabControl1.Controls.Add(this.TabPageWater);
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.tabControl1.Location = new System.Drawing.Point(13, 7);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(436, 359);
            this.tabControl1.TabIndex = 60;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // TabPageMotion
            // 
            this.TabPageMotion.Controls.Add(this.groupBoxMotion);
            this.TabPageMotion.Location = new System.Drawing.Point(4, 25);
            this.TabPageMotion.Name = "Motion";
            this.TabPageMotion.Size = new System.Drawing.Size(428, 330);
            this.TabPageMotion.TabIndex = 0;
            this.TabPageMotion.Text = "Motion";
            this.TabPageMotion.UseVisualStyleBackColor = true;
            // 
            // groupBoxMotion
            // 
            this.groupBoxMotion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMotion.Controls.Add(this.motionDurationpanel);
            this.groupBoxMotion.Controls.Add(this.motionSensPanel);
            this.groupBoxMotion.Controls.Add(this.motionPanel);
            this.groupBoxMotion.Controls.Add(this.labelSupportVersion);
            this.groupBoxMotion.Controls.Add(this.labelSetupMotionDetection);
            this.groupBoxMotion.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxMotion.Location = new System.Drawing.Point(9, 9);
            this.groupBoxMotion.Name = "groupBoxMotion";
            this.groupBoxMotion.Size = new System.Drawing.Size(410, 312);
            this.groupBoxMotion.TabIndex = 3;
            this.groupBoxMotion.TabStop = false;
            this.groupBoxMotion.Text = "Motion Detection (Entire Area)";
            // 
            // motionDurationpanel
            // 
            this.motionDurationpanel.Controls.Add(this.panel10);
            this.motionDurationpanel.Controls.Add(this.labelDuration);
            this.motionDurationpanel.Location = new System.Drawing.Point(17, 85);
            this.motionDurationpanel.Name = "motionDurationpanel";
            this.motionDurationpanel.Size = new System.Drawing.Size(375, 28);
            this.motionDurationpanel.TabIndex = 64;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.motionDurationTrackBar);
            this.panel10.Controls.Add(this.motionDurationTextBox);
            this.panel10.Location = new System.Drawing.Point(154, 0);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(210, 28);
            this.panel10.TabIndex = 64;
            // 
            // motionDurationTrackBar
            // 
            this.motionDurationTrackBar.BackColor = System.Drawing.Color.Transparent;
            this.motionDurationTrackBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.motionDurationTrackBar.LargeTickFrequency = 10;
            this.motionDurationTrackBar.Location = new System.Drawing.Point(0, 3);
            this.motionDurationTrackBar.Maximum = 100;
            this.motionDurationTrackBar.Name = "motionDurationTrackBar";
            // 
            // 
            // 
            this.motionDurationTrackBar.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 3, 150, 40);
            this.motionDurationTrackBar.RootElement.StretchVertically = true;
            this.motionDurationTrackBar.Size = new System.Drawing.Size(150, 18);
            this.motionDurationTrackBar.SmallTickFrequency = 5;
            this.motionDurationTrackBar.TabIndex = 0;
            this.motionDurationTrackBar.ThemeName = "Office2013Dark";
            this.motionDurationTrackBar.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None;
            this.motionDurationTrackBar.Value = 100;
            // 
            // motionDurationTextBox
            // 
            this.motionDurationTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.motionDurationTextBox.Location = new System.Drawing.Point(156, 3);
            this.motionDurationTextBox.MaxLength = 3;
            this.motionDurationTextBox.Name = "motionDurationTextBox";
            this.motionDurationTextBox.Size = new System.Drawing.Size(50, 22);
            this.motionDurationTextBox.TabIndex = 62;
            this.motionDurationTextBox.Text = "0";
            this.motionDurationTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelDuration
            // 
            this.labelDuration.AutoSize = true;
            this.labelDuration.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelDuration.Location = new System.Drawing.Point(3, 3);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new System.Drawing.Size(126, 16);
            this.labelDuration.TabIndex = 26;
            this.labelDuration.Text = "Minimum duration(s)";
            // 
            // motionSensPanel
            // 
            this.motionSensPanel.Controls.Add(this.motionComboBox);
            this.motionSensPanel.Controls.Add(this.motionTrackPanel);
            this.motionSensPanel.Controls.Add(this.labelSensitivity);
            this.motionSensPanel.Location = new System.Drawing.Point(17, 51);
            this.motionSensPanel.Name = "motionSensPanel";
            this.motionSensPanel.Size = new System.Drawing.Size(375, 28);
            this.motionSensPanel.TabIndex = 61;
            // 
            // motionComboBox
            // 
            this.motionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.motionComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.motionComboBox.FormattingEnabled = true;
            this.motionComboBox.Location = new System.Drawing.Point(154, 0);
            this.motionComboBox.MaxDropDownItems = 10;
            this.motionComboBox.Name = "motionComboBox";
            this.motionComboBox.Size = new System.Drawing.Size(107, 21);
            this.motionComboBox.TabIndex = 62;
            // 
            // motionTrackPanel
            // 
            this.motionTrackPanel.Controls.Add(this.motionSensTrackBar);
            this.motionTrackPanel.Controls.Add(this.motionSensTextBox);
            this.motionTrackPanel.Location = new System.Drawing.Point(154, 0);
            this.motionTrackPanel.Margin = new System.Windows.Forms.Padding(0);
            this.motionTrackPanel.Name = "motionTrackPanel";
            this.motionTrackPanel.Size = new System.Drawing.Size(210, 28);
            this.motionTrackPanel.TabIndex = 62;
            // 
            // motionSensTrackBar
            // 
            this.motionSensTrackBar.BackColor = System.Drawing.Color.Transparent;
            this.motionSensTrackBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.motionSensTrackBar.LargeTickFrequency = 10;
            this.motionSensTrackBar.Location = new System.Drawing.Point(0, 3);
            this.motionSensTrackBar.Maximum = 100;
            this.motionSensTrackBar.Name = "motionSensTrackBar";
            // 
            // 
            // 
            this.motionSensTrackBar.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 3, 150, 40);
            this.motionSensTrackBar.RootElement.StretchVertically = true;
            this.motionSensTrackBar.Size = new System.Drawing.Size(150, 18);
            this.motionSensTrackBar.SmallTickFrequency = 5;
            this.motionSensTrackBar.TabIndex = 0;
            this.motionSensTrackBar.ThemeName = "Office2013Dark";
            this.motionSensTrackBar.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None;
            this.motionSensTrackBar.Value = 100;
            // 
            // motionSensTextBox
            // 
            this.motionSensTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.motionSensTextBox.Location = new System.Drawing.Point(156, 3);
            this.motionSensTextBox.MaxLength = 3;
            this.motionSensTextBox.Name = "motionSensTextBox";
            this.motionSensTextBox.Size = new System.Drawing.Size(50, 22);
            this.motionSensTextBox.TabIndex = 62;
            this.motionSensTextBox.Text = "0";
            this.motionSensTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelSensitivity
            // 
            this.labelSensitivity.AutoSize = true;
            this.labelSensitivity.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSensitivity.Location = new System.Drawing.Point(3, 3);
            this.labelSensitivity.Name = "labelSensitivity";
            this.labelSensitivity.Size = new System.Drawing.Size(64, 16);
            this.labelSensitivity.TabIndex = 26;
            this.labelSensitivity.Text = "Sensitivity";
            // 
            // motionPanel
            // 
            this.motionPanel.Controls.Add(this.labelMotion);
            this.motionPanel.Controls.Add(this.motionDisable);
            this.motionPanel.Controls.Add(this.motionEnable);
            this.motionPanel.Location = new System.Drawing.Point(17, 21);
            this.motionPanel.Name = "motionPanel";
            this.motionPanel.Size = new System.Drawing.Size(375, 24);
            this.motionPanel.TabIndex = 60;
            // 
            // labelMotion
            // 
            this.labelMotion.AutoSize = true;
            this.labelMotion.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelMotion.Location = new System.Drawing.Point(3, 3);
            this.labelMotion.Name = "labelMotion";
            this.labelMotion.Size = new System.Drawing.Size(102, 16);
            this.labelMotion.TabIndex = 62;
            this.labelMotion.Text = "Motion Detection";
            this.labelMotion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // motionDisable
            // 
            this.motionDisable.AutoSize = true;
            this.motionDisable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.motionDisable.Location = new System.Drawing.Point(248, 1);
            this.motionDisable.Name = "motionDisable";
            this.motionDisable.Size = new System.Drawing.Size(66, 20);
            this.motionDisable.TabIndex = 59;
            this.motionDisable.TabStop = true;
            this.motionDisable.Text = "Disable";
            this.motionDisable.UseVisualStyleBackColor = true;
            // 
            // motionEnable
            // 
            this.motionEnable.AutoSize = true;
            this.motionEnable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.motionEnable.Location = new System.Drawing.Point(162, 1);
            this.motionEnable.Name = "motionEnable";
            this.motionEnable.Size = new System.Drawing.Size(63, 20);
            this.motionEnable.TabIndex = 58;
            this.motionEnable.TabStop = true;
            this.motionEnable.Text = "Enable";
            this.motionEnable.UseVisualStyleBackColor = true;
            // 
            // labelSupportVersion
            // 
            this.labelSupportVersion.AutoSize = true;
            this.labelSupportVersion.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSupportVersion.Location = new System.Drawing.Point(16, 143);
            this.labelSupportVersion.Name = "labelSupportVersion";
            this.labelSupportVersion.Size = new System.Drawing.Size(258, 16);
            this.labelSupportVersion.TabIndex = 2;
            this.labelSupportVersion.Text = ": Only SUNAPI 2.0 or higher version support";
            // 
            // labelSetupMotionDetection
            // 
            this.labelSetupMotionDetection.AutoSize = true;
            this.labelSetupMotionDetection.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSetupMotionDetection.Location = new System.Drawing.Point(16, 126);
            this.labelSetupMotionDetection.Name = "labelSetupMotionDetection";
            this.labelSetupMotionDetection.Size = new System.Drawing.Size(151, 16);
            this.labelSetupMotionDetection.TabIndex = 1;
            this.labelSetupMotionDetection.Text = "* Setup Motion Detection";
            // 
            // TabPageTampering
            // 
            this.TabPageTampering.Controls.Add(this.groupBoxTampering);
            this.TabPageTampering.Location = new System.Drawing.Point(4, 25);
            this.TabPageTampering.Name = "Tampering";
            this.TabPageTampering.Size = new System.Drawing.Size(428, 330);
            this.TabPageTampering.TabIndex = 1;
            this.TabPageTampering.Text = "Tampering";
            this.TabPageTampering.UseVisualStyleBackColor = true;
            // 
            // groupBoxTampering
            // 
            this.groupBoxTampering.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTampering.Controls.Add(this.darkImagePanel);
            this.groupBoxTampering.Controls.Add(this.tamperingDurationpanel);
            this.groupBoxTampering.Controls.Add(this.panel3);
            this.groupBoxTampering.Controls.Add(this.panel1);
            this.groupBoxTampering.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxTampering.Location = new System.Drawing.Point(9, 9);
            this.groupBoxTampering.Name = "groupBoxTampering";
            this.groupBoxTampering.Size = new System.Drawing.Size(410, 312);
            this.groupBoxTampering.TabIndex = 4;
            this.groupBoxTampering.TabStop = false;
            this.groupBoxTampering.Text = "Tampering Detection";
            // 
            // darkImagePanel
            // 
            this.darkImagePanel.Controls.Add(this.checkBoxDarkImage);
            this.darkImagePanel.Controls.Add(this.labelDarkImage);
            this.darkImagePanel.Location = new System.Drawing.Point(17, 119);
            this.darkImagePanel.Name = "darkImagePanel";
            this.darkImagePanel.Size = new System.Drawing.Size(375, 24);
            this.darkImagePanel.TabIndex = 66;
            // 
            // checkBoxDarkImage
            // 
            this.checkBoxDarkImage.AutoSize = true;
            this.checkBoxDarkImage.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxDarkImage.Location = new System.Drawing.Point(162, 1);
            this.checkBoxDarkImage.Name = "checkBoxDarkImage";
            this.checkBoxDarkImage.Size = new System.Drawing.Size(64, 20);
            this.checkBoxDarkImage.TabIndex = 65;
            this.checkBoxDarkImage.Text = "Enable";
            this.checkBoxDarkImage.UseVisualStyleBackColor = true;
            // 
            // labelDarkImage
            // 
            this.labelDarkImage.AutoSize = true;
            this.labelDarkImage.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelDarkImage.Location = new System.Drawing.Point(3, 3);
            this.labelDarkImage.Name = "labelDarkImage";
            this.labelDarkImage.Size = new System.Drawing.Size(118, 16);
            this.labelDarkImage.TabIndex = 62;
            this.labelDarkImage.Text = "Except dark images";
            this.labelDarkImage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tamperingDurationpanel
            // 
            this.tamperingDurationpanel.Controls.Add(this.panel12);
            this.tamperingDurationpanel.Controls.Add(this.labelDuration2);
            this.tamperingDurationpanel.Location = new System.Drawing.Point(17, 85);
            this.tamperingDurationpanel.Name = "tamperingDurationpanel";
            this.tamperingDurationpanel.Size = new System.Drawing.Size(375, 28);
            this.tamperingDurationpanel.TabIndex = 65;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.tamperingDurationTrackBar);
            this.panel12.Controls.Add(this.tamperingDurationTextBox);
            this.panel12.Location = new System.Drawing.Point(154, 0);
            this.panel12.Margin = new System.Windows.Forms.Padding(0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(210, 28);
            this.panel12.TabIndex = 64;
            // 
            // tamperingDurationTrackBar
            // 
            this.tamperingDurationTrackBar.BackColor = System.Drawing.Color.Transparent;
            this.tamperingDurationTrackBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tamperingDurationTrackBar.LargeTickFrequency = 10;
            this.tamperingDurationTrackBar.Location = new System.Drawing.Point(0, 3);
            this.tamperingDurationTrackBar.Maximum = 100;
            this.tamperingDurationTrackBar.Name = "tamperingDurationTrackBar";
            // 
            // 
            // 
            this.tamperingDurationTrackBar.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 3, 150, 40);
            this.tamperingDurationTrackBar.RootElement.StretchVertically = true;
            this.tamperingDurationTrackBar.Size = new System.Drawing.Size(150, 18);
            this.tamperingDurationTrackBar.SmallTickFrequency = 5;
            this.tamperingDurationTrackBar.TabIndex = 0;
            this.tamperingDurationTrackBar.ThemeName = "Office2013Dark";
            this.tamperingDurationTrackBar.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None;
            this.tamperingDurationTrackBar.Value = 100;
            // 
            // tamperingDurationTextBox
            // 
            this.tamperingDurationTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tamperingDurationTextBox.Location = new System.Drawing.Point(156, 3);
            this.tamperingDurationTextBox.MaxLength = 3;
            this.tamperingDurationTextBox.Name = "tamperingDurationTextBox";
            this.tamperingDurationTextBox.Size = new System.Drawing.Size(50, 22);
            this.tamperingDurationTextBox.TabIndex = 62;
            this.tamperingDurationTextBox.Text = "0";
            this.tamperingDurationTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelDuration2
            // 
            this.labelDuration2.AutoSize = true;
            this.labelDuration2.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelDuration2.Location = new System.Drawing.Point(3, 3);
            this.labelDuration2.Name = "labelDuration2";
            this.labelDuration2.Size = new System.Drawing.Size(126, 16);
            this.labelDuration2.TabIndex = 26;
            this.labelDuration2.Text = "Minimum duration(s)";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tamperingComboBox);
            this.panel3.Controls.Add(this.tamperingTrackPanel);
            this.panel3.Controls.Add(this.labelSensitivity2);
            this.panel3.Location = new System.Drawing.Point(17, 51);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(375, 28);
            this.panel3.TabIndex = 62;
            // 
            // tamperingComboBox
            // 
            this.tamperingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tamperingComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tamperingComboBox.FormattingEnabled = true;
            this.tamperingComboBox.Location = new System.Drawing.Point(154, 0);
            this.tamperingComboBox.MaxDropDownItems = 10;
            this.tamperingComboBox.Name = "tamperingComboBox";
            this.tamperingComboBox.Size = new System.Drawing.Size(107, 21);
            this.tamperingComboBox.TabIndex = 62;
            // 
            // tamperingTrackPanel
            // 
            this.tamperingTrackPanel.Controls.Add(this.tamperingSensTrackBar);
            this.tamperingTrackPanel.Controls.Add(this.tamperingSensTextBox);
            this.tamperingTrackPanel.Location = new System.Drawing.Point(154, 0);
            this.tamperingTrackPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tamperingTrackPanel.Name = "tamperingTrackPanel";
            this.tamperingTrackPanel.Size = new System.Drawing.Size(210, 28);
            this.tamperingTrackPanel.TabIndex = 63;
            // 
            // tamperingSensTrackBar
            // 
            this.tamperingSensTrackBar.BackColor = System.Drawing.Color.Transparent;
            this.tamperingSensTrackBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tamperingSensTrackBar.LargeTickFrequency = 10;
            this.tamperingSensTrackBar.Location = new System.Drawing.Point(0, 3);
            this.tamperingSensTrackBar.Maximum = 100;
            this.tamperingSensTrackBar.Name = "tamperingSensTrackBar";
            // 
            // 
            // 
            this.tamperingSensTrackBar.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 3, 150, 40);
            this.tamperingSensTrackBar.RootElement.StretchVertically = true;
            this.tamperingSensTrackBar.Size = new System.Drawing.Size(150, 18);
            this.tamperingSensTrackBar.SmallTickFrequency = 5;
            this.tamperingSensTrackBar.TabIndex = 0;
            this.tamperingSensTrackBar.ThemeName = "Office2013Dark";
            this.tamperingSensTrackBar.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None;
            this.tamperingSensTrackBar.Value = 100;
            // 
            // tamperingSensTextBox
            // 
            this.tamperingSensTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tamperingSensTextBox.Location = new System.Drawing.Point(156, 3);
            this.tamperingSensTextBox.MaxLength = 3;
            this.tamperingSensTextBox.Name = "tamperingSensTextBox";
            this.tamperingSensTextBox.Size = new System.Drawing.Size(50, 22);
            this.tamperingSensTextBox.TabIndex = 62;
            this.tamperingSensTextBox.Text = "0";
            this.tamperingSensTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelSensitivity2
            // 
            this.labelSensitivity2.AutoSize = true;
            this.labelSensitivity2.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSensitivity2.Location = new System.Drawing.Point(3, 3);
            this.labelSensitivity2.Name = "labelSensitivity2";
            this.labelSensitivity2.Size = new System.Drawing.Size(64, 16);
            this.labelSensitivity2.TabIndex = 26;
            this.labelSensitivity2.Text = "Sensitivity";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelTampering);
            this.panel1.Controls.Add(this.tamperingDisable);
            this.panel1.Controls.Add(this.tamperingEnable);
            this.panel1.Location = new System.Drawing.Point(17, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(375, 24);
            this.panel1.TabIndex = 60;
            // 
            // labelTampering
            // 
            this.labelTampering.AutoSize = true;
            this.labelTampering.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelTampering.Location = new System.Drawing.Point(3, 3);
            this.labelTampering.Name = "labelTampering";
            this.labelTampering.Size = new System.Drawing.Size(126, 16);
            this.labelTampering.TabIndex = 62;
            this.labelTampering.Text = "Tampering Detection";
            this.labelTampering.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tamperingDisable
            // 
            this.tamperingDisable.AutoSize = true;
            this.tamperingDisable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.tamperingDisable.Location = new System.Drawing.Point(248, 1);
            this.tamperingDisable.Name = "tamperingDisable";
            this.tamperingDisable.Size = new System.Drawing.Size(66, 20);
            this.tamperingDisable.TabIndex = 59;
            this.tamperingDisable.TabStop = true;
            this.tamperingDisable.Text = "Disable";
            this.tamperingDisable.UseVisualStyleBackColor = true;
            // 
            // tamperingEnable
            // 
            this.tamperingEnable.AutoSize = true;
            this.tamperingEnable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.tamperingEnable.Location = new System.Drawing.Point(162, 1);
            this.tamperingEnable.Name = "tamperingEnable";
            this.tamperingEnable.Size = new System.Drawing.Size(63, 20);
            this.tamperingEnable.TabIndex = 58;
            this.tamperingEnable.TabStop = true;
            this.tamperingEnable.Text = "Enable";
            this.tamperingEnable.UseVisualStyleBackColor = true;
            // 
            // TabPageDefocus
            // 
            this.TabPageDefocus.Controls.Add(this.groupBoxDefocus);
            this.TabPageDefocus.Location = new System.Drawing.Point(4, 25);
            this.TabPageDefocus.Name = "Defocus";
            this.TabPageDefocus.Size = new System.Drawing.Size(428, 330);
            this.TabPageDefocus.TabIndex = 2;
            this.TabPageDefocus.Text = "Defocus";
            this.TabPageDefocus.UseVisualStyleBackColor = true;
            // 
            // groupBoxDefocus
            // 
            this.groupBoxDefocus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDefocus.Controls.Add(this.AutoSimpleFocusPanel);
            this.groupBoxDefocus.Controls.Add(this.defocusDurationpanel);
            this.groupBoxDefocus.Controls.Add(this.panel4);
            this.groupBoxDefocus.Controls.Add(this.panel2);
            this.groupBoxDefocus.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxDefocus.Location = new System.Drawing.Point(9, 9);
            this.groupBoxDefocus.Name = "groupBoxDefocus";
            this.groupBoxDefocus.Size = new System.Drawing.Size(410, 312);
            this.groupBoxDefocus.TabIndex = 5;
            this.groupBoxDefocus.TabStop = false;
            this.groupBoxDefocus.Text = "Defocus Detection";
            // 
            // AutoSimpleFocusPanel
            // 
            this.AutoSimpleFocusPanel.Controls.Add(this.checkBoxSimpleFocus);
            this.AutoSimpleFocusPanel.Controls.Add(this.labelAutoSimpleFocus);
            this.AutoSimpleFocusPanel.Location = new System.Drawing.Point(17, 119);
            this.AutoSimpleFocusPanel.Name = "AutoSimpleFocusPanel";
            this.AutoSimpleFocusPanel.Size = new System.Drawing.Size(375, 24);
            this.AutoSimpleFocusPanel.TabIndex = 67;
            // 
            // checkBoxSimpleFocus
            // 
            this.checkBoxSimpleFocus.AutoSize = true;
            this.checkBoxSimpleFocus.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxSimpleFocus.Location = new System.Drawing.Point(162, 1);
            this.checkBoxSimpleFocus.Name = "checkBoxSimpleFocus";
            this.checkBoxSimpleFocus.Size = new System.Drawing.Size(64, 20);
            this.checkBoxSimpleFocus.TabIndex = 65;
            this.checkBoxSimpleFocus.Text = "Enable";
            this.checkBoxSimpleFocus.UseVisualStyleBackColor = true;
            // 
            // labelAutoSimpleFocus
            // 
            this.labelAutoSimpleFocus.AutoSize = true;
            this.labelAutoSimpleFocus.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelAutoSimpleFocus.Location = new System.Drawing.Point(3, 3);
            this.labelAutoSimpleFocus.Name = "labelAutoSimpleFocus";
            this.labelAutoSimpleFocus.Size = new System.Drawing.Size(83, 16);
            this.labelAutoSimpleFocus.TabIndex = 62;
            this.labelAutoSimpleFocus.Text = "Simple Focus";
            this.labelAutoSimpleFocus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // defocusDurationpanel
            // 
            this.defocusDurationpanel.Controls.Add(this.panel14);
            this.defocusDurationpanel.Controls.Add(this.labelDuration3);
            this.defocusDurationpanel.Location = new System.Drawing.Point(17, 85);
            this.defocusDurationpanel.Name = "defocusDurationpanel";
            this.defocusDurationpanel.Size = new System.Drawing.Size(375, 28);
            this.defocusDurationpanel.TabIndex = 66;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.defocusDurationTrackBar);
            this.panel14.Controls.Add(this.defocusDurationTextBox);
            this.panel14.Location = new System.Drawing.Point(154, 0);
            this.panel14.Margin = new System.Windows.Forms.Padding(0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(210, 28);
            this.panel14.TabIndex = 64;
            // 
            // defocusDurationTrackBar
            // 
            this.defocusDurationTrackBar.BackColor = System.Drawing.Color.Transparent;
            this.defocusDurationTrackBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.defocusDurationTrackBar.LargeTickFrequency = 10;
            this.defocusDurationTrackBar.Location = new System.Drawing.Point(0, 3);
            this.defocusDurationTrackBar.Maximum = 100;
            this.defocusDurationTrackBar.Name = "defocusDurationTrackBar";
            // 
            // 
            // 
            this.defocusDurationTrackBar.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 3, 150, 40);
            this.defocusDurationTrackBar.RootElement.StretchVertically = true;
            this.defocusDurationTrackBar.Size = new System.Drawing.Size(150, 18);
            this.defocusDurationTrackBar.SmallTickFrequency = 5;
            this.defocusDurationTrackBar.TabIndex = 0;
            this.defocusDurationTrackBar.ThemeName = "Office2013Dark";
            this.defocusDurationTrackBar.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None;
            this.defocusDurationTrackBar.Value = 100;
            // 
            // defocusDurationTextBox
            // 
            this.defocusDurationTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.defocusDurationTextBox.Location = new System.Drawing.Point(156, 3);
            this.defocusDurationTextBox.MaxLength = 3;
            this.defocusDurationTextBox.Name = "defocusDurationTextBox";
            this.defocusDurationTextBox.Size = new System.Drawing.Size(50, 22);
            this.defocusDurationTextBox.TabIndex = 62;
            this.defocusDurationTextBox.Text = "0";
            this.defocusDurationTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelDuration3
            // 
            this.labelDuration3.AutoSize = true;
            this.labelDuration3.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelDuration3.Location = new System.Drawing.Point(3, 3);
            this.labelDuration3.Name = "labelDuration3";
            this.labelDuration3.Size = new System.Drawing.Size(126, 16);
            this.labelDuration3.TabIndex = 26;
            this.labelDuration3.Text = "Minimum duration(s)";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.labelSensitivity3);
            this.panel4.Location = new System.Drawing.Point(17, 51);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(375, 28);
            this.panel4.TabIndex = 63;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.defocusSensTrackBar);
            this.panel6.Controls.Add(this.defocusSensTextBox);
            this.panel6.Location = new System.Drawing.Point(154, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(210, 28);
            this.panel6.TabIndex = 64;
            // 
            // defocusSensTrackBar
            // 
            this.defocusSensTrackBar.BackColor = System.Drawing.Color.Transparent;
            this.defocusSensTrackBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.defocusSensTrackBar.LargeTickFrequency = 10;
            this.defocusSensTrackBar.Location = new System.Drawing.Point(0, 3);
            this.defocusSensTrackBar.Maximum = 100;
            this.defocusSensTrackBar.Name = "defocusSensTrackBar";
            // 
            // 
            // 
            this.defocusSensTrackBar.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 3, 150, 40);
            this.defocusSensTrackBar.RootElement.StretchVertically = true;
            this.defocusSensTrackBar.Size = new System.Drawing.Size(150, 18);
            this.defocusSensTrackBar.SmallTickFrequency = 5;
            this.defocusSensTrackBar.TabIndex = 0;
            this.defocusSensTrackBar.ThemeName = "Office2013Dark";
            this.defocusSensTrackBar.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None;
            this.defocusSensTrackBar.Value = 100;
            // 
            // defocusSensTextBox
            // 
            this.defocusSensTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.defocusSensTextBox.Location = new System.Drawing.Point(156, 3);
            this.defocusSensTextBox.MaxLength = 3;
            this.defocusSensTextBox.Name = "defocusSensTextBox";
            this.defocusSensTextBox.Size = new System.Drawing.Size(50, 22);
            this.defocusSensTextBox.TabIndex = 62;
            this.defocusSensTextBox.Text = "0";
            this.defocusSensTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelSensitivity3
            // 
            this.labelSensitivity3.AutoSize = true;
            this.labelSensitivity3.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSensitivity3.Location = new System.Drawing.Point(3, 3);
            this.labelSensitivity3.Name = "labelSensitivity3";
            this.labelSensitivity3.Size = new System.Drawing.Size(64, 16);
            this.labelSensitivity3.TabIndex = 26;
            this.labelSensitivity3.Text = "Sensitivity";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelDefocus);
            this.panel2.Controls.Add(this.defocusDisable);
            this.panel2.Controls.Add(this.defocusEnable);
            this.panel2.Location = new System.Drawing.Point(17, 21);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(375, 24);
            this.panel2.TabIndex = 60;
            // 
            // labelDefocus
            // 
            this.labelDefocus.AutoSize = true;
            this.labelDefocus.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelDefocus.Location = new System.Drawing.Point(3, 3);
            this.labelDefocus.Name = "labelDefocus";
            this.labelDefocus.Size = new System.Drawing.Size(109, 16);
            this.labelDefocus.TabIndex = 62;
            this.labelDefocus.Text = "Defocus Detection";
            this.labelDefocus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // defocusDisable
            // 
            this.defocusDisable.AutoSize = true;
            this.defocusDisable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.defocusDisable.Location = new System.Drawing.Point(248, 1);
            this.defocusDisable.Name = "defocusDisable";
            this.defocusDisable.Size = new System.Drawing.Size(66, 20);
            this.defocusDisable.TabIndex = 59;
            this.defocusDisable.TabStop = true;
            this.defocusDisable.Text = "Disable";
            this.defocusDisable.UseVisualStyleBackColor = true;
            // 
            // defocusEnable
            // 
            this.defocusEnable.AutoSize = true;
            this.defocusEnable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.defocusEnable.Location = new System.Drawing.Point(162, 1);
            this.defocusEnable.Name = "defocusEnable";
            this.defocusEnable.Size = new System.Drawing.Size(63, 20);
            this.defocusEnable.TabIndex = 58;
            this.defocusEnable.TabStop = true;
            this.defocusEnable.Text = "Enable";
            this.defocusEnable.UseVisualStyleBackColor = true;
            // 
            // TabPageObject
            // 
            this.TabPageObject.Controls.Add(this.groupBoxObject);
            this.TabPageObject.Location = new System.Drawing.Point(4, 25);
            this.TabPageObject.Name = "Object";
            this.TabPageObject.Size = new System.Drawing.Size(428, 330);
            this.TabPageObject.TabIndex = 3;
            this.TabPageObject.Text = "Object";
            this.TabPageObject.UseVisualStyleBackColor = true;
            // 
            // groupBoxObject
            // 
            this.groupBoxObject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxObject.Controls.Add(this.objectDurationpanel);
            this.groupBoxObject.Controls.Add(this.objTypeGroupBox);
            this.groupBoxObject.Controls.Add(this.panel8);
            this.groupBoxObject.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxObject.Location = new System.Drawing.Point(9, 9);
            this.groupBoxObject.Name = "groupBoxObject";
            this.groupBoxObject.Size = new System.Drawing.Size(410, 312);
            this.groupBoxObject.TabIndex = 6;
            this.groupBoxObject.TabStop = false;
            this.groupBoxObject.Text = "Object Detection";
            // 
            // objectDurationpanel
            // 
            this.objectDurationpanel.Controls.Add(this.panel16);
            this.objectDurationpanel.Controls.Add(this.labelDuration4);
            this.objectDurationpanel.Location = new System.Drawing.Point(17, 272);
            this.objectDurationpanel.Name = "objectDurationpanel";
            this.objectDurationpanel.Size = new System.Drawing.Size(375, 28);
            this.objectDurationpanel.TabIndex = 67;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.objectDurationTrackBar);
            this.panel16.Controls.Add(this.objectDurationTextBox);
            this.panel16.Location = new System.Drawing.Point(154, 0);
            this.panel16.Margin = new System.Windows.Forms.Padding(0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(210, 28);
            this.panel16.TabIndex = 64;
            // 
            // objectDurationTrackBar
            // 
            this.objectDurationTrackBar.BackColor = System.Drawing.Color.Transparent;
            this.objectDurationTrackBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.objectDurationTrackBar.LargeTickFrequency = 10;
            this.objectDurationTrackBar.Location = new System.Drawing.Point(0, 3);
            this.objectDurationTrackBar.Maximum = 100;
            this.objectDurationTrackBar.Name = "objectDurationTrackBar";
            // 
            // 
            // 
            this.objectDurationTrackBar.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 3, 150, 40);
            this.objectDurationTrackBar.RootElement.StretchVertically = true;
            this.objectDurationTrackBar.Size = new System.Drawing.Size(150, 18);
            this.objectDurationTrackBar.SmallTickFrequency = 5;
            this.objectDurationTrackBar.TabIndex = 0;
            this.objectDurationTrackBar.ThemeName = "Office2013Dark";
            this.objectDurationTrackBar.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None;
            this.objectDurationTrackBar.Value = 100;
            // 
            // objectDurationTextBox
            // 
            this.objectDurationTextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.objectDurationTextBox.Location = new System.Drawing.Point(156, 3);
            this.objectDurationTextBox.MaxLength = 3;
            this.objectDurationTextBox.Name = "objectDurationTextBox";
            this.objectDurationTextBox.Size = new System.Drawing.Size(50, 22);
            this.objectDurationTextBox.TabIndex = 62;
            this.objectDurationTextBox.Text = "0";
            this.objectDurationTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelDuration4
            // 
            this.labelDuration4.AutoSize = true;
            this.labelDuration4.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelDuration4.Location = new System.Drawing.Point(3, 3);
            this.labelDuration4.Name = "labelDuration4";
            this.labelDuration4.Size = new System.Drawing.Size(126, 16);
            this.labelDuration4.TabIndex = 26;
            this.labelDuration4.Text = "Minimum duration(s)";
            // 
            // objTypeGroupBox
            // 
            this.objTypeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.objTypeGroupBox.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.objTypeGroupBox.Location = new System.Drawing.Point(17, 53);
            this.objTypeGroupBox.Name = "objTypeGroupBox";
            this.objTypeGroupBox.Size = new System.Drawing.Size(180, 210);
            this.objTypeGroupBox.TabIndex = 66;
            this.objTypeGroupBox.TabStop = false;
            this.objTypeGroupBox.Text = "Object Types";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.labelObject);
            this.panel8.Controls.Add(this.objectDisable);
            this.panel8.Controls.Add(this.objectEnable);
            this.panel8.Location = new System.Drawing.Point(17, 21);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(375, 24);
            this.panel8.TabIndex = 60;
            // 
            // labelObject
            // 
            this.labelObject.AutoSize = true;
            this.labelObject.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelObject.Location = new System.Drawing.Point(3, 3);
            this.labelObject.Name = "labelObject";
            this.labelObject.Size = new System.Drawing.Size(101, 16);
            this.labelObject.TabIndex = 62;
            this.labelObject.Text = "Object Detection";
            this.labelObject.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // objectDisable
            // 
            this.objectDisable.AutoSize = true;
            this.objectDisable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.objectDisable.Location = new System.Drawing.Point(248, 1);
            this.objectDisable.Name = "objectDisable";
            this.objectDisable.Size = new System.Drawing.Size(66, 20);
            this.objectDisable.TabIndex = 59;
            this.objectDisable.TabStop = true;
            this.objectDisable.Text = "Disable";
            this.objectDisable.UseVisualStyleBackColor = true;
            // 
            // objectEnable
            // 
            this.objectEnable.AutoSize = true;
            this.objectEnable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.objectEnable.Location = new System.Drawing.Point(162, 1);
            this.objectEnable.Name = "objectEnable";
            this.objectEnable.Size = new System.Drawing.Size(63, 20);
            this.objectEnable.TabIndex = 58;
            this.objectEnable.TabStop = true;
            this.objectEnable.Text = "Enable";
            this.objectEnable.UseVisualStyleBackColor = true;
            // 
            // TabPageDetectionShot
            // 
            this.TabPageDetectionShot.Controls.Add(this.groupBoxDetectionShot);
            this.TabPageDetectionShot.Location = new System.Drawing.Point(4, 25);
            this.TabPageDetectionShot.Name = "DetectionShot";
            this.TabPageDetectionShot.Size = new System.Drawing.Size(428, 330);
            this.TabPageDetectionShot.TabIndex = 5;
            this.TabPageDetectionShot.Text = "DetectionShot";
            this.TabPageDetectionShot.UseVisualStyleBackColor = true;
            // 
            // groupBoxDetectionShot
            // 
            this.groupBoxDetectionShot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxDetectionShot.Controls.Add(this.detectionShotGroupBox);
            this.groupBoxDetectionShot.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxDetectionShot.Location = new System.Drawing.Point(9, 9);
            this.groupBoxDetectionShot.Name = "groupBoxDetectionShot";
            this.groupBoxDetectionShot.Size = new System.Drawing.Size(410, 312);
            this.groupBoxDetectionShot.TabIndex = 7;
            this.groupBoxDetectionShot.TabStop = false;
            this.groupBoxDetectionShot.Text = "DetectionShot";
            // 
            // detectionShotGroupBox
            // 
            this.detectionShotGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.detectionShotGroupBox.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.detectionShotGroupBox.Location = new System.Drawing.Point(17, 21);
            this.detectionShotGroupBox.Name = "detectionShotGroupBox";
            this.detectionShotGroupBox.Size = new System.Drawing.Size(180, 274);
            this.detectionShotGroupBox.TabIndex = 67;
            this.detectionShotGroupBox.TabStop = false;
            this.detectionShotGroupBox.Text = "Object Types";
            // 
            // TabPageWiseAIObject
            // 
            this.TabPageWiseAIObject.Controls.Add(this.groupBoxWiseAIObject);
            this.TabPageWiseAIObject.Location = new System.Drawing.Point(4, 25);
            this.TabPageWiseAIObject.Name = "WiseAIObject";
            this.TabPageWiseAIObject.Size = new System.Drawing.Size(428, 330);
            this.TabPageWiseAIObject.TabIndex = 0;
            this.TabPageWiseAIObject.Text = "WiseAI(Object)";
            this.TabPageWiseAIObject.UseVisualStyleBackColor = true;
            // 
            // groupBoxWiseAIObject
            // 
            this.groupBoxWiseAIObject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxWiseAIObject.Controls.Add(this.wiseAIobjTypeGroupBox);
            this.groupBoxWiseAIObject.Controls.Add(this.panel5);
            this.groupBoxWiseAIObject.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxWiseAIObject.Location = new System.Drawing.Point(9, 9);
            this.groupBoxWiseAIObject.Name = "groupBoxWiseAIObject";
            this.groupBoxWiseAIObject.Size = new System.Drawing.Size(410, 312);
            this.groupBoxWiseAIObject.TabIndex = 7;
            this.groupBoxWiseAIObject.TabStop = false;
            this.groupBoxWiseAIObject.Text = "Object Detection";
            // 
            // wiseAIobjTypeGroupBox
            // 
            this.wiseAIobjTypeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.wiseAIobjTypeGroupBox.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.wiseAIobjTypeGroupBox.Location = new System.Drawing.Point(17, 53);
            this.wiseAIobjTypeGroupBox.Name = "wiseAIobjTypeGroupBox";
            this.wiseAIobjTypeGroupBox.Size = new System.Drawing.Size(180, 242);
            this.wiseAIobjTypeGroupBox.TabIndex = 66;
            this.wiseAIobjTypeGroupBox.TabStop = false;
            this.wiseAIobjTypeGroupBox.Text = "Object Types";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.labelWiseAIObject);
            this.panel5.Controls.Add(this.wiseAIobjectDisable);
            this.panel5.Controls.Add(this.wiseAIobjectEnable);
            this.panel5.Location = new System.Drawing.Point(17, 21);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(375, 24);
            this.panel5.TabIndex = 60;
            // 
            // labelWiseAIObject
            // 
            this.labelWiseAIObject.AutoSize = true;
            this.labelWiseAIObject.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelWiseAIObject.Location = new System.Drawing.Point(3, 3);
            this.labelWiseAIObject.Name = "labelWiseAIObject";
            this.labelWiseAIObject.Size = new System.Drawing.Size(101, 16);
            this.labelWiseAIObject.TabIndex = 62;
            this.labelWiseAIObject.Text = "Object Detection";
            this.labelWiseAIObject.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // wiseAIobjectDisable
            // 
            this.wiseAIobjectDisable.AutoSize = true;
            this.wiseAIobjectDisable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.wiseAIobjectDisable.Location = new System.Drawing.Point(248, 1);
            this.wiseAIobjectDisable.Name = "wiseAIobjectDisable";
            this.wiseAIobjectDisable.Size = new System.Drawing.Size(66, 20);
            this.wiseAIobjectDisable.TabIndex = 59;
            this.wiseAIobjectDisable.TabStop = true;
            this.wiseAIobjectDisable.Text = "Disable";
            this.wiseAIobjectDisable.UseVisualStyleBackColor = true;
            // 
            // wiseAIobjectEnable
            // 
            this.wiseAIobjectEnable.AutoSize = true;
            this.wiseAIobjectEnable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.wiseAIobjectEnable.Location = new System.Drawing.Point(162, 1);
            this.wiseAIobjectEnable.Name = "wiseAIobjectEnable";
            this.wiseAIobjectEnable.Size = new System.Drawing.Size(63, 20);
            this.wiseAIobjectEnable.TabIndex = 58;
            this.wiseAIobjectEnable.TabStop = true;
            this.wiseAIobjectEnable.Text = "Enable";
            this.wiseAIobjectEnable.UseVisualStyleBackColor = true;
            // 
            // TabPageWiseAIBestShot
            // 
            this.TabPageWiseAIBestShot.Controls.Add(this.groupBoxWiseAIBestShot);
            this.TabPageWiseAIBestShot.Location = new System.Drawing.Point(4, 25);
            this.TabPageWiseAIBestShot.Name = "WiseAIBestShot";
            this.TabPageWiseAIBestShot.Size = new System.Drawing.Size(428, 330);
            this.TabPageWiseAIBestShot.TabIndex = 4;
            this.TabPageWiseAIBestShot.Text = "WiseAI(BestShot)";
            this.TabPageWiseAIBestShot.UseVisualStyleBackColor = true;
            // 
            // groupBoxWiseAIBestShot
            // 
            this.groupBoxWiseAIBestShot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxWiseAIBestShot.Controls.Add(this.wiseAIBestShotAttributesGroupBox);
            this.groupBoxWiseAIBestShot.Controls.Add(this.wiseAIBestShotObjTypeGroupBox);
            this.groupBoxWiseAIBestShot.Controls.Add(this.panel7);
            this.groupBoxWiseAIBestShot.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxWiseAIBestShot.Location = new System.Drawing.Point(9, 9);
            this.groupBoxWiseAIBestShot.Name = "groupBoxWiseAIBestShot";
            this.groupBoxWiseAIBestShot.Size = new System.Drawing.Size(410, 312);
            this.groupBoxWiseAIBestShot.TabIndex = 8;
            this.groupBoxWiseAIBestShot.TabStop = false;
            this.groupBoxWiseAIBestShot.Text = "BestShot";
            // 
            // wiseAIBestShotAttributesGroupBox
            // 
            this.wiseAIBestShotAttributesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.wiseAIBestShotAttributesGroupBox.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.wiseAIBestShotAttributesGroupBox.Location = new System.Drawing.Point(212, 53);
            this.wiseAIBestShotAttributesGroupBox.Name = "wiseAIBestShotAttributesGroupBox";
            this.wiseAIBestShotAttributesGroupBox.Size = new System.Drawing.Size(180, 242);
            this.wiseAIBestShotAttributesGroupBox.TabIndex = 68;
            this.wiseAIBestShotAttributesGroupBox.TabStop = false;
            this.wiseAIBestShotAttributesGroupBox.Text = "Attributes";
            // 
            // wiseAIBestShotObjTypeGroupBox
            // 
            this.wiseAIBestShotObjTypeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.wiseAIBestShotObjTypeGroupBox.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.wiseAIBestShotObjTypeGroupBox.Location = new System.Drawing.Point(17, 53);
            this.wiseAIBestShotObjTypeGroupBox.Name = "wiseAIBestShotObjTypeGroupBox";
            this.wiseAIBestShotObjTypeGroupBox.Size = new System.Drawing.Size(180, 242);
            this.wiseAIBestShotObjTypeGroupBox.TabIndex = 67;
            this.wiseAIBestShotObjTypeGroupBox.TabStop = false;
            this.wiseAIBestShotObjTypeGroupBox.Text = "Object Types";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.labelWiseAIBestShot);
            this.panel7.Controls.Add(this.wiseAIbestShotDisable);
            this.panel7.Controls.Add(this.wiseAIbestShotEnable);
            this.panel7.Location = new System.Drawing.Point(17, 21);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(375, 24);
            this.panel7.TabIndex = 60;
            // 
            // labelWiseAIBestShot
            // 
            this.labelWiseAIBestShot.AutoSize = true;
            this.labelWiseAIBestShot.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelWiseAIBestShot.Location = new System.Drawing.Point(3, 3);
            this.labelWiseAIBestShot.Name = "labelWiseAIBestShot";
            this.labelWiseAIBestShot.Size = new System.Drawing.Size(57, 16);
            this.labelWiseAIBestShot.TabIndex = 62;
            this.labelWiseAIBestShot.Text = "BestShot";
            this.labelWiseAIBestShot.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // wiseAIbestShotDisable
            // 
            this.wiseAIbestShotDisable.AutoSize = true;
            this.wiseAIbestShotDisable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.wiseAIbestShotDisable.Location = new System.Drawing.Point(248, 1);
            this.wiseAIbestShotDisable.Name = "wiseAIbestShotDisable";
            this.wiseAIbestShotDisable.Size = new System.Drawing.Size(66, 20);
            this.wiseAIbestShotDisable.TabIndex = 59;
            this.wiseAIbestShotDisable.TabStop = true;
            this.wiseAIbestShotDisable.Text = "Disable";
            this.wiseAIbestShotDisable.UseVisualStyleBackColor = true;
            // 
            // wiseAIbestShotEnable
            // 
            this.wiseAIbestShotEnable.AutoSize = true;
            this.wiseAIbestShotEnable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.wiseAIbestShotEnable.Location = new System.Drawing.Point(162, 1);
            this.wiseAIbestShotEnable.Name = "wiseAIbestShotEnable";
            this.wiseAIbestShotEnable.Size = new System.Drawing.Size(63, 20);
            this.wiseAIbestShotEnable.TabIndex = 58;
            this.wiseAIbestShotEnable.TabStop = true;
            this.wiseAIbestShotEnable.Text = "Enable";
            this.wiseAIbestShotEnable.UseVisualStyleBackColor = true;
            // 
            // TabPageWater
            // 
            this.TabPageWater.Controls.Add(this.groupBoxWaterRemove);
            this.TabPageWater.Location = new System.Drawing.Point(4, 25);
            this.TabPageWater.Name = "Water";
            this.TabPageWater.Size = new System.Drawing.Size(428, 330);
            this.TabPageWater.TabIndex = 6;
            this.TabPageWater.Text = "Water Remove";
            this.TabPageWater.UseVisualStyleBackColor = true;
            // 
            // groupBoxWaterRemove
            // 
            this.groupBoxWaterRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxWaterRemove.Controls.Add(this.scaleButton);
            this.groupBoxWaterRemove.Controls.Add(this.buttonPreview);
            this.groupBoxWaterRemove.Controls.Add(this.previewComboBox);
            this.groupBoxWaterRemove.Controls.Add(this.labelPreview);
            this.groupBoxWaterRemove.Controls.Add(this.pictureBoxAux);
            this.groupBoxWaterRemove.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxWaterRemove.Location = new System.Drawing.Point(9, 9);
            this.groupBoxWaterRemove.Name = "groupBoxWaterRemove";
            this.groupBoxWaterRemove.Size = new System.Drawing.Size(410, 312);
            this.groupBoxWaterRemove.TabIndex = 9;
            this.groupBoxWaterRemove.TabStop = false;
            this.groupBoxWaterRemove.Text = "Water Remove";
            // 
            // scaleButton
            // 
            this.scaleButton.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.scaleButton.Image = global::IP_Installer.Properties.Resources.icon_search;
            this.scaleButton.Location = new System.Drawing.Point(333, 200);
            this.scaleButton.Name = "scaleButton";
            this.scaleButton.Size = new System.Drawing.Size(28, 28);
            this.scaleButton.TabIndex = 66;
            this.scaleButton.UseVisualStyleBackColor = true;
            this.scaleButton.Click += new System.EventHandler(this.scaleButton_Click);
            // 
            // buttonPreview
            // 
            this.buttonPreview.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonPreview.Location = new System.Drawing.Point(68, 249);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Size = new System.Drawing.Size(70, 25);
            this.buttonPreview.TabIndex = 65;
            this.buttonPreview.Text = "Preview";
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // previewComboBox
            // 
            this.previewComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.previewComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.previewComboBox.FormattingEnabled = true;
            this.previewComboBox.Location = new System.Drawing.Point(28, 222);
            this.previewComboBox.Name = "previewComboBox";
            this.previewComboBox.Size = new System.Drawing.Size(110, 21);
            this.previewComboBox.TabIndex = 64;
            this.previewComboBox.SelectedIndexChanged += new System.EventHandler(this.previewComboBox_SelectedIndexChanged);
            // 
            // labelPreview
            // 
            this.labelPreview.AutoSize = true;
            this.labelPreview.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelPreview.Location = new System.Drawing.Point(20, 200);
            this.labelPreview.Name = "labelPreview";
            this.labelPreview.Size = new System.Drawing.Size(104, 16);
            this.labelPreview.TabIndex = 63;
            this.labelPreview.Text = "* Image Preview";
            this.labelPreview.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBoxAux
            // 
            this.pictureBoxAux.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pictureBoxAux.Location = new System.Drawing.Point(171, 200);
            this.pictureBoxAux.Name = "pictureBoxAux";
            this.pictureBoxAux.Size = new System.Drawing.Size(160, 100);
            this.pictureBoxAux.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxAux.TabIndex = 29;
            this.pictureBoxAux.TabStop = false;
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonApply.Location = new System.Drawing.Point(281, 382);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(81, 30);
            this.buttonApply.TabIndex = 59;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClose.Location = new System.Drawing.Point(368, 382);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(81, 30);
            this.buttonClose.TabIndex = 39;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 429);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 40;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripState
            // 
            this.toolStripState.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.toolStripState.Name = "toolStripState";
            this.toolStripState.Size = new System.Drawing.Size(182, 17);
            this.toolStripState.Text = "Total : 0 , Success : 0, Fail : 0";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // SetMotionDetectionFormNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1008, 451);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 490);
            this.Name = "SetMotionDetectionFormNew";
            this.Text = "Set Motion Detection";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetMotionDetectionForm_KeyDown);
            this.Resize += new System.EventHandler(this.SetMotionDetectionForm_Resize);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.gridviewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.TabPageMotion.ResumeLayout(false);
            this.groupBoxMotion.ResumeLayout(false);
            this.groupBoxMotion.PerformLayout();
            this.motionDurationpanel.ResumeLayout(false);
            this.motionDurationpanel.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.motionDurationTrackBar)).EndInit();
            this.motionSensPanel.ResumeLayout(false);
            this.motionSensPanel.PerformLayout();
            this.motionTrackPanel.ResumeLayout(false);
            this.motionTrackPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.motionSensTrackBar)).EndInit();
            this.motionPanel.ResumeLayout(false);
            this.motionPanel.PerformLayout();
            this.TabPageTampering.ResumeLayout(false);
            this.groupBoxTampering.ResumeLayout(false);
            this.darkImagePanel.ResumeLayout(false);
            this.darkImagePanel.PerformLayout();
            this.tamperingDurationpanel.ResumeLayout(false);
            this.tamperingDurationpanel.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tamperingDurationTrackBar)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tamperingTrackPanel.ResumeLayout(false);
            this.tamperingTrackPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tamperingSensTrackBar)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.TabPageDefocus.ResumeLayout(false);
            this.groupBoxDefocus.ResumeLayout(false);
            this.AutoSimpleFocusPanel.ResumeLayout(false);
            this.AutoSimpleFocusPanel.PerformLayout();
            this.defocusDurationpanel.ResumeLayout(false);
            this.defocusDurationpanel.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defocusDurationTrackBar)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defocusSensTrackBar)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.TabPageObject.ResumeLayout(false);
            this.groupBoxObject.ResumeLayout(false);
            this.objectDurationpanel.ResumeLayout(false);
            this.objectDurationpanel.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectDurationTrackBar)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.TabPageDetectionShot.ResumeLayout(false);
            this.groupBoxDetectionShot.ResumeLayout(false);
            this.TabPageWiseAIObject.ResumeLayout(false);
            this.groupBoxWiseAIObject.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.TabPageWiseAIBestShot.ResumeLayout(false);
            this.groupBoxWiseAIBestShot.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.TabPageWater.ResumeLayout(false);
            this.groupBoxWaterRemove.ResumeLayout(false);
            this.groupBoxWaterRemove.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAux)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
