namespace IP_Installer.UI.Main_Button_Function.Camera_Setup
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    using Telerik.WinControls.UI;
    
    public partial class CameraSetupForm : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraSetupForm));
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.flyleaf1 = new FlyleafLib.Controls.Flyleaf();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.labelChannel = new System.Windows.Forms.Label();
            this.textBoxMac = new System.Windows.Forms.TextBox();
            this.comboBoxDisplayDevice = new System.Windows.Forms.ComboBox();
            this.labelDisplayDevice = new System.Windows.Forms.Label();
            this.comboBoxModelName = new System.Windows.Forms.ComboBox();
            this.labelModelName = new System.Windows.Forms.Label();
            this.panelTopRight = new System.Windows.Forms.Panel();
            this.buttonApply = new System.Windows.Forms.Button();
            this.listViewDevice = new IP_Installer.userControl.CoustomListViewEx();
            this.columnCheckBox = new System.Windows.Forms.ColumnHeader();
            this.columnMacAddress = new System.Windows.Forms.ColumnHeader();
            this.columnIpAddress = new System.Windows.Forms.ColumnHeader();
            this.columnResult = new System.Windows.Forms.ColumnHeader();
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panelBottom = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSensor = new System.Windows.Forms.TabPage();
            this.labelSensor = new System.Windows.Forms.Label();
            this.labelCaution = new System.Windows.Forms.Label();
            this.comboBoxSensorMode = new System.Windows.Forms.ComboBox();
            this.tabPageSsdr = new System.Windows.Forms.TabPage();
            this.radioButtonSsdrOff = new System.Windows.Forms.RadioButton();
            this.radioButtonSsdrOn = new System.Windows.Forms.RadioButton();
            this.comboBoxSsdrDRange = new System.Windows.Forms.ComboBox();
            this.comboBoxSsdrLevel = new System.Windows.Forms.ComboBox();
            this.labelSsdrDRange = new System.Windows.Forms.Label();
            this.labelSsdrLevel = new System.Windows.Forms.Label();
            this.labelSsdrMode = new System.Windows.Forms.Label();
            this.tabPageWhiteBalance = new System.Windows.Forms.TabPage();
            this.labelBlueGainValue = new System.Windows.Forms.Label();
            this.labelRedGainValue = new System.Windows.Forms.Label();
            this.buttonBlueGainPlus = new System.Windows.Forms.Button();
            this.buttonBlueGainMinus = new System.Windows.Forms.Button();
            this.buttonRedGainPlus = new System.Windows.Forms.Button();
            this.buttonRedGainMinus = new System.Windows.Forms.Button();
            this.trackBarBlueGain = new System.Windows.Forms.TrackBar();
            this.trackBarRedGain = new System.Windows.Forms.TrackBar();
            this.labelWhiteBalanceBlueGain = new System.Windows.Forms.Label();
            this.labelWhiteBalanceRedGain = new System.Windows.Forms.Label();
            this.buttonWhiteBalanceApply = new System.Windows.Forms.Button();
            this.comboBoxWhiteBalanceMode = new System.Windows.Forms.ComboBox();
            this.labelWhiteBalanceMode = new System.Windows.Forms.Label();
            this.tabPageBackLight = new System.Windows.Forms.TabPage();
            this.comboBoxWdrControl = new System.Windows.Forms.ComboBox();
            this.labelWdrControl = new System.Windows.Forms.Label();
            this.comboBoxBackLightHlcLevel = new System.Windows.Forms.ComboBox();
            this.comboBoxBackLightHlcMaskTone = new System.Windows.Forms.ComboBox();
            this.labelHlcLevel = new System.Windows.Forms.Label();
            this.labelMaskTone = new System.Windows.Forms.Label();
            this.comboBoxBlcLevel = new System.Windows.Forms.ComboBox();
            this.comboBoxWdrLevel = new System.Windows.Forms.ComboBox();
            this.buttonBackLightRightPlus = new System.Windows.Forms.Button();
            this.buttonBackLightRightMinus = new System.Windows.Forms.Button();
            this.buttonBackLightBottomPlus = new System.Windows.Forms.Button();
            this.buttonBackLightBottomMinus = new System.Windows.Forms.Button();
            this.trackBarBackLightRight = new System.Windows.Forms.TrackBar();
            this.trackBarBackLightBottom = new System.Windows.Forms.TrackBar();
            this.buttonBackLightLeftPlus = new System.Windows.Forms.Button();
            this.buttonBackLightLeftMinus = new System.Windows.Forms.Button();
            this.buttonBackLightTopPlus = new System.Windows.Forms.Button();
            this.buttonBackLightTopMinus = new System.Windows.Forms.Button();
            this.trackBarBackLightLeft = new System.Windows.Forms.TrackBar();
            this.trackBarBackLightTop = new System.Windows.Forms.TrackBar();
            this.comboBoxBackLightMode = new System.Windows.Forms.ComboBox();
            this.labelBackLightRight = new System.Windows.Forms.Label();
            this.labelBackLightLeft = new System.Windows.Forms.Label();
            this.labelBackLightBottom = new System.Windows.Forms.Label();
            this.labelBackLightTop = new System.Windows.Forms.Label();
            this.labelBlcLevel = new System.Windows.Forms.Label();
            this.labelWdrLevel = new System.Windows.Forms.Label();
            this.labelBackLightMode = new System.Windows.Forms.Label();
            this.tabPageExposure = new System.Windows.Forms.TabPage();
            this.labelExposureLevelMaxGain = new System.Windows.Forms.Label();
            this.comboBoxExposureLevelMaxGain = new System.Windows.Forms.ComboBox();
            this.labelExposureLevelManual = new System.Windows.Forms.Label();
            this.comboBoxExposureLevelManual = new System.Windows.Forms.ComboBox();
            this.checkBoxPreferShutterAI = new System.Windows.Forms.CheckBox();
            this.labelExposurePreferShutter = new System.Windows.Forms.Label();
            this.comboBoxExposurePreferShutter = new System.Windows.Forms.ComboBox();
            this.labelExposureSsnr3DLevel = new System.Windows.Forms.Label();
            this.comboBoxExposureSsnr3DLevel = new System.Windows.Forms.ComboBox();
            this.labelExposureSsnr2DLevel = new System.Windows.Forms.Label();
            this.comboBoxExposureSsnr2DLevel = new System.Windows.Forms.ComboBox();
            this.labelExposureBrightnessValue = new System.Windows.Forms.Label();
            this.labelExposureAgc = new System.Windows.Forms.Label();
            this.comboBoxExposureAgc = new System.Windows.Forms.ComboBox();
            this.labelExposureIrisFNo = new System.Windows.Forms.Label();
            this.comboBoxExposureIrisFNo = new System.Windows.Forms.ComboBox();
            this.labelExposureIris = new System.Windows.Forms.Label();
            this.comboBoxExposureIris = new System.Windows.Forms.ComboBox();
            this.labelExposureSsnrLevel = new System.Windows.Forms.Label();
            this.comboBoxExposureSsnrLevel = new System.Windows.Forms.ComboBox();
            this.labelExposureSsnr = new System.Windows.Forms.Label();
            this.comboBoxExposureSsnr = new System.Windows.Forms.ComboBox();
            this.labelExposureAntiFlicker = new System.Windows.Forms.Label();
            this.comboBoxExposureAntiFlicker = new System.Windows.Forms.ComboBox();
            this.labelExposureMaxShutter = new System.Windows.Forms.Label();
            this.comboBoxExposureMaxShutter = new System.Windows.Forms.ComboBox();
            this.labelExposureMinShutter = new System.Windows.Forms.Label();
            this.buttonExposurePlus = new System.Windows.Forms.Button();
            this.buttonExposureMinus = new System.Windows.Forms.Button();
            this.trackBarExposureBrightness = new System.Windows.Forms.TrackBar();
            this.comboBoxExposureMinShutter = new System.Windows.Forms.ComboBox();
            this.labelExposureBrightness = new System.Windows.Forms.Label();
            this.tabPageDayNight = new System.Windows.Forms.TabPage();
            this.labelDayNightAlarmIn = new System.Windows.Forms.Label();
            this.comboBoxDayNightAlarmIn = new System.Windows.Forms.ComboBox();
            this.labelDayNightDuration = new System.Windows.Forms.Label();
            this.comboBoxDayNightDuration = new System.Windows.Forms.ComboBox();
            this.labelDayNightDwellTime = new System.Windows.Forms.Label();
            this.comboBoxDayNightDwellTime = new System.Windows.Forms.ComboBox();
            this.labelDayNightMode = new System.Windows.Forms.Label();
            this.comboBoxDayNightMode = new System.Windows.Forms.ComboBox();
            this.tabPageSpecial = new System.Windows.Forms.TabPage();
            this.labelSpecialDis = new System.Windows.Forms.Label();
            this.comboBoxSpecialDis = new System.Windows.Forms.ComboBox();
            this.labelSpecialDefogLevelValue = new System.Windows.Forms.Label();
            this.buttonSpecialDefogLevelPlus = new System.Windows.Forms.Button();
            this.buttonSpecialDefogLevelMinus = new System.Windows.Forms.Button();
            this.trackBarSpecialDefogLevel = new System.Windows.Forms.TrackBar();
            this.labelSpecialDefogLevel = new System.Windows.Forms.Label();
            this.labelSpecialDefog = new System.Windows.Forms.Label();
            this.comboBoxSpecialDefog = new System.Windows.Forms.ComboBox();
            this.labelSpecialColorLevelValue = new System.Windows.Forms.Label();
            this.buttonSpecialColorLevelPlus = new System.Windows.Forms.Button();
            this.buttonSpecialColorLevelMinus = new System.Windows.Forms.Button();
            this.trackBarSpecialColorLevel = new System.Windows.Forms.TrackBar();
            this.labelSpecialColorLevel = new System.Windows.Forms.Label();
            this.labelSpecialGamma = new System.Windows.Forms.Label();
            this.comboBoxSpecialGamma = new System.Windows.Forms.ComboBox();
            this.labelSpecialSharpnessLevel = new System.Windows.Forms.Label();
            this.comboBoxSpecialSharpnessLevel = new System.Windows.Forms.ComboBox();
            this.labelSpecialSharpnessMode = new System.Windows.Forms.Label();
            this.comboBoxSpecialSharpnessMode = new System.Windows.Forms.ComboBox();
            this.tabPageOsd = new System.Windows.Forms.TabPage();
            this.checkBoxOsdCameraTitle = new System.Windows.Forms.CheckBox();
            this.textBoxOsdCameraTitle = new System.Windows.Forms.TextBox();
            this.labelOsdTimePositionYValue = new System.Windows.Forms.Label();
            this.buttonOsdTimePositionYPlus = new System.Windows.Forms.Button();
            this.buttonOsdTimePositionYMinus = new System.Windows.Forms.Button();
            this.trackBarOsdTimePositionY = new System.Windows.Forms.TrackBar();
            this.labelOsdTimePositionY = new System.Windows.Forms.Label();
            this.labelOsdTimePositionXValue = new System.Windows.Forms.Label();
            this.buttonOsdTimePositionXPlus = new System.Windows.Forms.Button();
            this.buttonOsdTimePositionXMinus = new System.Windows.Forms.Button();
            this.trackBarOsdTimePositionX = new System.Windows.Forms.TrackBar();
            this.labelOsdTimePositionX = new System.Windows.Forms.Label();
            this.labelOsdDateNotation = new System.Windows.Forms.Label();
            this.comboBoxOsdDateNotation = new System.Windows.Forms.ComboBox();
            this.labelOsdTimeDisplay = new System.Windows.Forms.Label();
            this.comboBoxOsdTimeDisplay = new System.Windows.Forms.ComboBox();
            this.labelOsdTitlePositionYValue = new System.Windows.Forms.Label();
            this.buttonOsdTiltePositionYPlus = new System.Windows.Forms.Button();
            this.buttonOsdTiltePositionYMinus = new System.Windows.Forms.Button();
            this.trackBarOsdTitlePositionY = new System.Windows.Forms.TrackBar();
            this.labelOsdTitlePositionY = new System.Windows.Forms.Label();
            this.labelOsdTitlePositionXValue = new System.Windows.Forms.Label();
            this.buttonOsdTitlePositionXPlus = new System.Windows.Forms.Button();
            this.buttonOsdTitlePositionXMinus = new System.Windows.Forms.Button();
            this.trackBarOsdTitlePositionX = new System.Windows.Forms.TrackBar();
            this.labelOsdTitlePositionX = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelOsdCameraTitle = new System.Windows.Forms.Label();
            this.comboBoxOsdTitleOverlay = new System.Windows.Forms.ComboBox();
            this.tabPageOsdNew = new System.Windows.Forms.TabPage();
            this.radTimeGridview = new Telerik.WinControls.UI.RadGridView();
            this.timeCheckBox = new System.Windows.Forms.CheckBox();
            this.dateTimeLabel = new System.Windows.Forms.Label();
            this.optionLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.titleCheckBox = new System.Windows.Forms.CheckBox();
            this.addTitleButton = new System.Windows.Forms.Button();
            this.radTitleGridview = new Telerik.WinControls.UI.RadGridView();
            this.titleLabel = new System.Windows.Forms.Label();
            this.tabPageIR = new System.Windows.Forms.TabPage();
            this.labelIRLevelValue = new System.Windows.Forms.Label();
            this.buttonIRLevelUP = new System.Windows.Forms.Button();
            this.buttonIRLevelDOWN = new System.Windows.Forms.Button();
            this.trackBarIRLevel = new System.Windows.Forms.TrackBar();
            this.comboBoxIRMode = new System.Windows.Forms.ComboBox();
            this.labelIRLevel = new System.Windows.Forms.Label();
            this.labelIRMode = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            this.panelTopRight.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageSensor.SuspendLayout();
            this.tabPageSsdr.SuspendLayout();
            this.tabPageWhiteBalance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBlueGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRedGain)).BeginInit();
            this.tabPageBackLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBackLightRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBackLightBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBackLightLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBackLightTop)).BeginInit();
            this.tabPageExposure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExposureBrightness)).BeginInit();
            this.tabPageDayNight.SuspendLayout();
            this.tabPageSpecial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpecialDefogLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpecialColorLevel)).BeginInit();
            this.tabPageOsd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOsdTimePositionY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOsdTimePositionX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOsdTitlePositionY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOsdTitlePositionX)).BeginInit();
            this.tabPageOsdNew.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTimeGridview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTimeGridview.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTitleGridview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTitleGridview.MasterTemplate)).BeginInit();
            this.tabPageIR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarIRLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.Control;
            this.panelTop.Controls.Add(this.panelTopLeft);
            this.panelTop.Controls.Add(this.panelTopRight);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(981, 379);
            this.panelTop.TabIndex = 0;
            this.panelTop.Resize += new System.EventHandler(this.PanelTopResize);
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.BackColor = System.Drawing.SystemColors.Control;
            this.panelTopLeft.Controls.Add(this.flyleaf1);
            this.panelTopLeft.Controls.Add(this.comboBoxChannel);
            this.panelTopLeft.Controls.Add(this.labelChannel);
            this.panelTopLeft.Controls.Add(this.textBoxMac);
            this.panelTopLeft.Controls.Add(this.comboBoxDisplayDevice);
            this.panelTopLeft.Controls.Add(this.labelDisplayDevice);
            this.panelTopLeft.Controls.Add(this.comboBoxModelName);
            this.panelTopLeft.Controls.Add(this.labelModelName);
            this.panelTopLeft.Location = new System.Drawing.Point(3, 3);
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Size = new System.Drawing.Size(468, 370);
            this.panelTopLeft.TabIndex = 37;
            this.panelTopLeft.Resize += new System.EventHandler(this.PanelTopLeftResize);
            // 
            // flyleaf1
            // 
            this.flyleaf1.BackColor = System.Drawing.Color.Black;
            this.flyleaf1.Location = new System.Drawing.Point(3, 62);
            this.flyleaf1.Name = "flyleaf1";
            this.flyleaf1.Size = new System.Drawing.Size(462, 305);
            this.flyleaf1.TabIndex = 45;
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxChannel.FormattingEnabled = true;
            this.comboBoxChannel.Location = new System.Drawing.Point(311, 7);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new System.Drawing.Size(107, 21);
            this.comboBoxChannel.TabIndex = 44;
            this.comboBoxChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            // 
            // labelChannel
            // 
            this.labelChannel.AutoSize = true;
            this.labelChannel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelChannel.Location = new System.Drawing.Point(251, 10);
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.Size = new System.Drawing.Size(53, 16);
            this.labelChannel.TabIndex = 43;
            this.labelChannel.Text = "Channel";
            // 
            // textBoxMac
            // 
            this.textBoxMac.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxMac.Location = new System.Drawing.Point(254, 35);
            this.textBoxMac.Name = "textBoxMac";
            this.textBoxMac.ReadOnly = true;
            this.textBoxMac.Size = new System.Drawing.Size(164, 21);
            this.textBoxMac.TabIndex = 42;
            // 
            // comboBoxDisplayDevice
            // 
            this.comboBoxDisplayDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDisplayDevice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxDisplayDevice.FormattingEnabled = true;
            this.comboBoxDisplayDevice.Location = new System.Drawing.Point(111, 35);
            this.comboBoxDisplayDevice.Name = "comboBoxDisplayDevice";
            this.comboBoxDisplayDevice.Size = new System.Drawing.Size(121, 21);
            this.comboBoxDisplayDevice.TabIndex = 40;
            this.comboBoxDisplayDevice.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDisplayDeviceSelectedIndexChanged);
            // 
            // labelDisplayDevice
            // 
            this.labelDisplayDevice.AutoSize = true;
            this.labelDisplayDevice.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelDisplayDevice.Location = new System.Drawing.Point(11, 37);
            this.labelDisplayDevice.Name = "labelDisplayDevice";
            this.labelDisplayDevice.Size = new System.Drawing.Size(88, 16);
            this.labelDisplayDevice.TabIndex = 39;
            this.labelDisplayDevice.Text = "Display Device";
            // 
            // comboBoxModelName
            // 
            this.comboBoxModelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModelName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxModelName.FormattingEnabled = true;
            this.comboBoxModelName.Location = new System.Drawing.Point(111, 7);
            this.comboBoxModelName.Name = "comboBoxModelName";
            this.comboBoxModelName.Size = new System.Drawing.Size(121, 21);
            this.comboBoxModelName.TabIndex = 38;
            this.comboBoxModelName.SelectedIndexChanged += new System.EventHandler(this.ComboBoxModelNameSelectedIndexChanged);
            // 
            // labelModelName
            // 
            this.labelModelName.AutoSize = true;
            this.labelModelName.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelModelName.Location = new System.Drawing.Point(11, 10);
            this.labelModelName.Name = "labelModelName";
            this.labelModelName.Size = new System.Drawing.Size(78, 16);
            this.labelModelName.TabIndex = 37;
            this.labelModelName.Text = "Model Name";
            // 
            // panelTopRight
            // 
            this.panelTopRight.Controls.Add(this.buttonApply);
            this.panelTopRight.Controls.Add(this.listViewDevice);
            this.panelTopRight.Location = new System.Drawing.Point(477, 3);
            this.panelTopRight.Name = "panelTopRight";
            this.panelTopRight.Size = new System.Drawing.Size(493, 370);
            this.panelTopRight.TabIndex = 37;
            this.panelTopRight.Resize += new System.EventHandler(this.PanelTopRightResize);
            // 
            // buttonApply
            // 
            this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonApply.Location = new System.Drawing.Point(4, 29);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(180, 26);
            this.buttonApply.TabIndex = 36;
            this.buttonApply.Text = "Apply Selected Devices";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.ButtonApplyClick);
            // 
            // listViewDevice
            // 
            this.listViewDevice.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.listViewDevice.AllowColumnReorder = true;
            this.listViewDevice.CheckBoxes = true;
            this.listViewDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCheckBox,
            this.columnMacAddress,
            this.columnIpAddress,
            this.columnResult});
            this.listViewDevice.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.listViewDevice.FullRowSelect = true;
            this.listViewDevice.GridLines = true;
            this.listViewDevice.HideSelection = false;
            this.listViewDevice.Location = new System.Drawing.Point(4, 61);
            this.listViewDevice.MultiSelect = false;
            this.listViewDevice.Name = "listViewDevice";
            this.listViewDevice.Size = new System.Drawing.Size(486, 306);
            this.listViewDevice.SmallImageList = this.imageListCheckBox;
            this.listViewDevice.StateImageList = this.imageList;
            this.listViewDevice.TabIndex = 35;
            this.listViewDevice.UseCompatibleStateImageBehavior = false;
            this.listViewDevice.View = System.Windows.Forms.View.Details;
            this.listViewDevice.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView_Device_ColumnClick);
            this.listViewDevice.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_Device_ItemChecked);
            // 
            // columnCheckBox
            // 
            this.columnCheckBox.Text = "";
            this.columnCheckBox.Width = 38;
            // 
            // columnMacAddress
            // 
            this.columnMacAddress.Text = "MAC Address";
            this.columnMacAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnMacAddress.Width = 119;
            // 
            // columnIpAddress
            // 
            this.columnIpAddress.Text = "IP Address";
            this.columnIpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnIpAddress.Width = 112;
            // 
            // columnResult
            // 
            this.columnResult.Text = "Result";
            this.columnResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnResult.Width = 68;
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
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.Control;
            this.panelBottom.Controls.Add(this.tabControl1);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 385);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(981, 306);
            this.panelBottom.TabIndex = 1;
            this.panelBottom.Resize += new System.EventHandler(this.PanelBottomResize);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageSensor);
            this.tabControl1.Controls.Add(this.tabPageSsdr);
            this.tabControl1.Controls.Add(this.tabPageWhiteBalance);
            this.tabControl1.Controls.Add(this.tabPageBackLight);
            this.tabControl1.Controls.Add(this.tabPageExposure);
            this.tabControl1.Controls.Add(this.tabPageDayNight);
            this.tabControl1.Controls.Add(this.tabPageSpecial);
            this.tabControl1.Controls.Add(this.tabPageOsd);
            this.tabControl1.Controls.Add(this.tabPageOsdNew);
            this.tabControl1.Controls.Add(this.tabPageIR);
            this.tabControl1.Location = new System.Drawing.Point(10, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(960, 291);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1SelectedIndexChanged);
            // 
            // tabPageSensor
            // 
            this.tabPageSensor.Controls.Add(this.labelSensor);
            this.tabPageSensor.Controls.Add(this.labelCaution);
            this.tabPageSensor.Controls.Add(this.comboBoxSensorMode);
            this.tabPageSensor.Location = new System.Drawing.Point(4, 22);
            this.tabPageSensor.Name = "tabPageSensor";
            this.tabPageSensor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSensor.Size = new System.Drawing.Size(952, 265);
            this.tabPageSensor.TabIndex = 9;
            this.tabPageSensor.Text = "Sensor";
            this.tabPageSensor.UseVisualStyleBackColor = true;
            // 
            // labelSensor
            // 
            this.labelSensor.AutoSize = true;
            this.labelSensor.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSensor.Location = new System.Drawing.Point(16, 23);
            this.labelSensor.Name = "labelSensor";
            this.labelSensor.Size = new System.Drawing.Size(82, 16);
            this.labelSensor.TabIndex = 58;
            this.labelSensor.Text = "Sensor Mode";
            // 
            // labelCaution
            // 
            this.labelCaution.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelCaution.Location = new System.Drawing.Point(16, 50);
            this.labelCaution.Name = "labelCaution";
            this.labelCaution.Size = new System.Drawing.Size(462, 37);
            this.labelCaution.TabIndex = 57;
            this.labelCaution.Text = "labelCaution";
            // 
            // comboBoxSensorMode
            // 
            this.comboBoxSensorMode.DropDownHeight = 150;
            this.comboBoxSensorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSensorMode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxSensorMode.FormattingEnabled = true;
            this.comboBoxSensorMode.IntegralHeight = false;
            this.comboBoxSensorMode.ItemHeight = 13;
            this.comboBoxSensorMode.Location = new System.Drawing.Point(125, 21);
            this.comboBoxSensorMode.Name = "comboBoxSensorMode";
            this.comboBoxSensorMode.Size = new System.Drawing.Size(130, 21);
            this.comboBoxSensorMode.TabIndex = 55;
            // 
            // tabPageSsdr
            // 
            this.tabPageSsdr.Controls.Add(this.radioButtonSsdrOff);
            this.tabPageSsdr.Controls.Add(this.radioButtonSsdrOn);
            this.tabPageSsdr.Controls.Add(this.comboBoxSsdrDRange);
            this.tabPageSsdr.Controls.Add(this.comboBoxSsdrLevel);
            this.tabPageSsdr.Controls.Add(this.labelSsdrDRange);
            this.tabPageSsdr.Controls.Add(this.labelSsdrLevel);
            this.tabPageSsdr.Controls.Add(this.labelSsdrMode);
            this.tabPageSsdr.Location = new System.Drawing.Point(4, 22);
            this.tabPageSsdr.Name = "tabPageSsdr";
            this.tabPageSsdr.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSsdr.Size = new System.Drawing.Size(952, 265);
            this.tabPageSsdr.TabIndex = 1;
            this.tabPageSsdr.Text = "SSDR";
            this.tabPageSsdr.UseVisualStyleBackColor = true;
            // 
            // radioButtonSsdrOff
            // 
            this.radioButtonSsdrOff.AutoSize = true;
            this.radioButtonSsdrOff.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioButtonSsdrOff.Location = new System.Drawing.Point(159, 23);
            this.radioButtonSsdrOff.Name = "radioButtonSsdrOff";
            this.radioButtonSsdrOff.Size = new System.Drawing.Size(42, 20);
            this.radioButtonSsdrOff.TabIndex = 7;
            this.radioButtonSsdrOff.Text = "Off";
            this.radioButtonSsdrOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonSsdrOn
            // 
            this.radioButtonSsdrOn.AutoSize = true;
            this.radioButtonSsdrOn.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioButtonSsdrOn.Location = new System.Drawing.Point(98, 23);
            this.radioButtonSsdrOn.Name = "radioButtonSsdrOn";
            this.radioButtonSsdrOn.Size = new System.Drawing.Size(41, 20);
            this.radioButtonSsdrOn.TabIndex = 6;
            this.radioButtonSsdrOn.Text = "On";
            this.radioButtonSsdrOn.UseVisualStyleBackColor = true;
            this.radioButtonSsdrOn.CheckedChanged += new System.EventHandler(this.RadioButtonSsdrOnCheckedChanged);
            // 
            // comboBoxSsdrDRange
            // 
            this.comboBoxSsdrDRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSsdrDRange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxSsdrDRange.FormattingEnabled = true;
            this.comboBoxSsdrDRange.Location = new System.Drawing.Point(98, 95);
            this.comboBoxSsdrDRange.Name = "comboBoxSsdrDRange";
            this.comboBoxSsdrDRange.Size = new System.Drawing.Size(153, 21);
            this.comboBoxSsdrDRange.TabIndex = 5;
            // 
            // comboBoxSsdrLevel
            // 
            this.comboBoxSsdrLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSsdrLevel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxSsdrLevel.FormattingEnabled = true;
            this.comboBoxSsdrLevel.Location = new System.Drawing.Point(98, 55);
            this.comboBoxSsdrLevel.Name = "comboBoxSsdrLevel";
            this.comboBoxSsdrLevel.Size = new System.Drawing.Size(153, 21);
            this.comboBoxSsdrLevel.TabIndex = 4;
            this.comboBoxSsdrLevel.SelectedIndexChanged += new System.EventHandler(this.SetSsdr);
            // 
            // labelSsdrDRange
            // 
            this.labelSsdrDRange.AutoSize = true;
            this.labelSsdrDRange.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSsdrDRange.Location = new System.Drawing.Point(16, 97);
            this.labelSsdrDRange.Name = "labelSsdrDRange";
            this.labelSsdrDRange.Size = new System.Drawing.Size(56, 16);
            this.labelSsdrDRange.TabIndex = 2;
            this.labelSsdrDRange.Text = "D-Range";
            // 
            // labelSsdrLevel
            // 
            this.labelSsdrLevel.AutoSize = true;
            this.labelSsdrLevel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSsdrLevel.Location = new System.Drawing.Point(16, 59);
            this.labelSsdrLevel.Name = "labelSsdrLevel";
            this.labelSsdrLevel.Size = new System.Drawing.Size(36, 16);
            this.labelSsdrLevel.TabIndex = 1;
            this.labelSsdrLevel.Text = "Level";
            // 
            // labelSsdrMode
            // 
            this.labelSsdrMode.AutoSize = true;
            this.labelSsdrMode.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSsdrMode.Location = new System.Drawing.Point(16, 23);
            this.labelSsdrMode.Name = "labelSsdrMode";
            this.labelSsdrMode.Size = new System.Drawing.Size(38, 16);
            this.labelSsdrMode.TabIndex = 0;
            this.labelSsdrMode.Text = "Mode";
            // 
            // tabPageWhiteBalance
            // 
            this.tabPageWhiteBalance.Controls.Add(this.labelBlueGainValue);
            this.tabPageWhiteBalance.Controls.Add(this.labelRedGainValue);
            this.tabPageWhiteBalance.Controls.Add(this.buttonBlueGainPlus);
            this.tabPageWhiteBalance.Controls.Add(this.buttonBlueGainMinus);
            this.tabPageWhiteBalance.Controls.Add(this.buttonRedGainPlus);
            this.tabPageWhiteBalance.Controls.Add(this.buttonRedGainMinus);
            this.tabPageWhiteBalance.Controls.Add(this.trackBarBlueGain);
            this.tabPageWhiteBalance.Controls.Add(this.trackBarRedGain);
            this.tabPageWhiteBalance.Controls.Add(this.labelWhiteBalanceBlueGain);
            this.tabPageWhiteBalance.Controls.Add(this.labelWhiteBalanceRedGain);
            this.tabPageWhiteBalance.Controls.Add(this.buttonWhiteBalanceApply);
            this.tabPageWhiteBalance.Controls.Add(this.comboBoxWhiteBalanceMode);
            this.tabPageWhiteBalance.Controls.Add(this.labelWhiteBalanceMode);
            this.tabPageWhiteBalance.Location = new System.Drawing.Point(4, 22);
            this.tabPageWhiteBalance.Name = "tabPageWhiteBalance";
            this.tabPageWhiteBalance.Size = new System.Drawing.Size(952, 265);
            this.tabPageWhiteBalance.TabIndex = 2;
            this.tabPageWhiteBalance.Text = "White balance";
            this.tabPageWhiteBalance.UseVisualStyleBackColor = true;
            // 
            // labelBlueGainValue
            // 
            this.labelBlueGainValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBlueGainValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelBlueGainValue.Location = new System.Drawing.Point(429, 116);
            this.labelBlueGainValue.Name = "labelBlueGainValue";
            this.labelBlueGainValue.Size = new System.Drawing.Size(75, 28);
            this.labelBlueGainValue.TabIndex = 12;
            this.labelBlueGainValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRedGainValue
            // 
            this.labelRedGainValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelRedGainValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelRedGainValue.Location = new System.Drawing.Point(429, 60);
            this.labelRedGainValue.Name = "labelRedGainValue";
            this.labelRedGainValue.Size = new System.Drawing.Size(75, 28);
            this.labelRedGainValue.TabIndex = 11;
            this.labelRedGainValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonBlueGainPlus
            // 
            this.buttonBlueGainPlus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonBlueGainPlus.Location = new System.Drawing.Point(371, 114);
            this.buttonBlueGainPlus.Name = "buttonBlueGainPlus";
            this.buttonBlueGainPlus.Size = new System.Drawing.Size(45, 32);
            this.buttonBlueGainPlus.TabIndex = 10;
            this.buttonBlueGainPlus.Text = "+";
            this.buttonBlueGainPlus.UseVisualStyleBackColor = true;
            this.buttonBlueGainPlus.Click += new System.EventHandler(this.ButtonBlueGainPlusClick);
            // 
            // buttonBlueGainMinus
            // 
            this.buttonBlueGainMinus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonBlueGainMinus.Location = new System.Drawing.Point(85, 114);
            this.buttonBlueGainMinus.Name = "buttonBlueGainMinus";
            this.buttonBlueGainMinus.Size = new System.Drawing.Size(45, 32);
            this.buttonBlueGainMinus.TabIndex = 9;
            this.buttonBlueGainMinus.Text = "-";
            this.buttonBlueGainMinus.UseVisualStyleBackColor = true;
            this.buttonBlueGainMinus.Click += new System.EventHandler(this.ButtonBlueGainMinusClick);
            // 
            // buttonRedGainPlus
            // 
            this.buttonRedGainPlus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonRedGainPlus.Location = new System.Drawing.Point(371, 60);
            this.buttonRedGainPlus.Name = "buttonRedGainPlus";
            this.buttonRedGainPlus.Size = new System.Drawing.Size(45, 28);
            this.buttonRedGainPlus.TabIndex = 8;
            this.buttonRedGainPlus.Text = "+";
            this.buttonRedGainPlus.UseVisualStyleBackColor = true;
            this.buttonRedGainPlus.Click += new System.EventHandler(this.ButtonRedGainPlusClick);
            // 
            // buttonRedGainMinus
            // 
            this.buttonRedGainMinus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonRedGainMinus.Location = new System.Drawing.Point(85, 60);
            this.buttonRedGainMinus.Name = "buttonRedGainMinus";
            this.buttonRedGainMinus.Size = new System.Drawing.Size(45, 28);
            this.buttonRedGainMinus.TabIndex = 7;
            this.buttonRedGainMinus.Text = "-";
            this.buttonRedGainMinus.UseVisualStyleBackColor = true;
            this.buttonRedGainMinus.Click += new System.EventHandler(this.ButtonRedGainMinusClick);
            // 
            // trackBarBlueGain
            // 
            this.trackBarBlueGain.AutoSize = false;
            this.trackBarBlueGain.Location = new System.Drawing.Point(135, 109);
            this.trackBarBlueGain.Name = "trackBarBlueGain";
            this.trackBarBlueGain.Size = new System.Drawing.Size(222, 37);
            this.trackBarBlueGain.TabIndex = 6;
            this.trackBarBlueGain.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarBlueGain.ValueChanged += new System.EventHandler(this.TrackBarWhiteBalanceBlueGainValueChanged);
            this.trackBarBlueGain.MouseCaptureChanged += new System.EventHandler(this.SetWhiteBalance);
            // 
            // trackBarRedGain
            // 
            this.trackBarRedGain.AutoSize = false;
            this.trackBarRedGain.Location = new System.Drawing.Point(135, 55);
            this.trackBarRedGain.Name = "trackBarRedGain";
            this.trackBarRedGain.Size = new System.Drawing.Size(222, 37);
            this.trackBarRedGain.TabIndex = 5;
            this.trackBarRedGain.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarRedGain.ValueChanged += new System.EventHandler(this.TrackBarWhiteBalanceRedGainValueChanged);
            this.trackBarRedGain.MouseCaptureChanged += new System.EventHandler(this.SetWhiteBalance);
            // 
            // labelWhiteBalanceBlueGain
            // 
            this.labelWhiteBalanceBlueGain.AutoSize = true;
            this.labelWhiteBalanceBlueGain.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelWhiteBalanceBlueGain.Location = new System.Drawing.Point(13, 121);
            this.labelWhiteBalanceBlueGain.Name = "labelWhiteBalanceBlueGain";
            this.labelWhiteBalanceBlueGain.Size = new System.Drawing.Size(59, 16);
            this.labelWhiteBalanceBlueGain.TabIndex = 4;
            this.labelWhiteBalanceBlueGain.Text = "Blue gain";
            // 
            // labelWhiteBalanceRedGain
            // 
            this.labelWhiteBalanceRedGain.AutoSize = true;
            this.labelWhiteBalanceRedGain.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelWhiteBalanceRedGain.Location = new System.Drawing.Point(13, 69);
            this.labelWhiteBalanceRedGain.Name = "labelWhiteBalanceRedGain";
            this.labelWhiteBalanceRedGain.Size = new System.Drawing.Size(57, 16);
            this.labelWhiteBalanceRedGain.TabIndex = 3;
            this.labelWhiteBalanceRedGain.Text = "Red gain";
            // 
            // buttonWhiteBalanceApply
            // 
            this.buttonWhiteBalanceApply.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonWhiteBalanceApply.Location = new System.Drawing.Point(429, 19);
            this.buttonWhiteBalanceApply.Name = "buttonWhiteBalanceApply";
            this.buttonWhiteBalanceApply.Size = new System.Drawing.Size(75, 25);
            this.buttonWhiteBalanceApply.TabIndex = 2;
            this.buttonWhiteBalanceApply.Text = "Set";
            this.buttonWhiteBalanceApply.UseVisualStyleBackColor = true;
            this.buttonWhiteBalanceApply.Click += new System.EventHandler(this.ButtonWhiteBalanceApplyClick);
            // 
            // comboBoxWhiteBalanceMode
            // 
            this.comboBoxWhiteBalanceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWhiteBalanceMode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxWhiteBalanceMode.FormattingEnabled = true;
            this.comboBoxWhiteBalanceMode.Location = new System.Drawing.Point(85, 20);
            this.comboBoxWhiteBalanceMode.Name = "comboBoxWhiteBalanceMode";
            this.comboBoxWhiteBalanceMode.Size = new System.Drawing.Size(331, 21);
            this.comboBoxWhiteBalanceMode.TabIndex = 1;
            this.comboBoxWhiteBalanceMode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxWhiteBalanceModeSelectedIndexChanged);
            // 
            // labelWhiteBalanceMode
            // 
            this.labelWhiteBalanceMode.AutoSize = true;
            this.labelWhiteBalanceMode.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelWhiteBalanceMode.Location = new System.Drawing.Point(16, 23);
            this.labelWhiteBalanceMode.Name = "labelWhiteBalanceMode";
            this.labelWhiteBalanceMode.Size = new System.Drawing.Size(38, 16);
            this.labelWhiteBalanceMode.TabIndex = 0;
            this.labelWhiteBalanceMode.Text = "Mode";
            // 
            // tabPageBackLight
            // 
            this.tabPageBackLight.Controls.Add(this.comboBoxWdrControl);
            this.tabPageBackLight.Controls.Add(this.labelWdrControl);
            this.tabPageBackLight.Controls.Add(this.comboBoxBackLightHlcLevel);
            this.tabPageBackLight.Controls.Add(this.comboBoxBackLightHlcMaskTone);
            this.tabPageBackLight.Controls.Add(this.labelHlcLevel);
            this.tabPageBackLight.Controls.Add(this.labelMaskTone);
            this.tabPageBackLight.Controls.Add(this.comboBoxBlcLevel);
            this.tabPageBackLight.Controls.Add(this.comboBoxWdrLevel);
            this.tabPageBackLight.Controls.Add(this.buttonBackLightRightPlus);
            this.tabPageBackLight.Controls.Add(this.buttonBackLightRightMinus);
            this.tabPageBackLight.Controls.Add(this.buttonBackLightBottomPlus);
            this.tabPageBackLight.Controls.Add(this.buttonBackLightBottomMinus);
            this.tabPageBackLight.Controls.Add(this.trackBarBackLightRight);
            this.tabPageBackLight.Controls.Add(this.trackBarBackLightBottom);
            this.tabPageBackLight.Controls.Add(this.buttonBackLightLeftPlus);
            this.tabPageBackLight.Controls.Add(this.buttonBackLightLeftMinus);
            this.tabPageBackLight.Controls.Add(this.buttonBackLightTopPlus);
            this.tabPageBackLight.Controls.Add(this.buttonBackLightTopMinus);
            this.tabPageBackLight.Controls.Add(this.trackBarBackLightLeft);
            this.tabPageBackLight.Controls.Add(this.trackBarBackLightTop);
            this.tabPageBackLight.Controls.Add(this.comboBoxBackLightMode);
            this.tabPageBackLight.Controls.Add(this.labelBackLightRight);
            this.tabPageBackLight.Controls.Add(this.labelBackLightLeft);
            this.tabPageBackLight.Controls.Add(this.labelBackLightBottom);
            this.tabPageBackLight.Controls.Add(this.labelBackLightTop);
            this.tabPageBackLight.Controls.Add(this.labelBlcLevel);
            this.tabPageBackLight.Controls.Add(this.labelWdrLevel);
            this.tabPageBackLight.Controls.Add(this.labelBackLightMode);
            this.tabPageBackLight.Location = new System.Drawing.Point(4, 22);
            this.tabPageBackLight.Name = "tabPageBackLight";
            this.tabPageBackLight.Size = new System.Drawing.Size(952, 265);
            this.tabPageBackLight.TabIndex = 3;
            this.tabPageBackLight.Text = "Back light";
            this.tabPageBackLight.UseVisualStyleBackColor = true;
            // 
            // comboBoxWdrControl
            // 
            this.comboBoxWdrControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWdrControl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxWdrControl.FormattingEnabled = true;
            this.comboBoxWdrControl.Location = new System.Drawing.Point(126, 129);
            this.comboBoxWdrControl.Name = "comboBoxWdrControl";
            this.comboBoxWdrControl.Size = new System.Drawing.Size(222, 21);
            this.comboBoxWdrControl.TabIndex = 31;
            // 
            // labelWdrControl
            // 
            this.labelWdrControl.AutoSize = true;
            this.labelWdrControl.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelWdrControl.Location = new System.Drawing.Point(16, 131);
            this.labelWdrControl.Name = "labelWdrControl";
            this.labelWdrControl.Size = new System.Drawing.Size(80, 16);
            this.labelWdrControl.TabIndex = 30;
            this.labelWdrControl.Text = "WDR Control";
            // 
            // comboBoxBackLightHlcLevel
            // 
            this.comboBoxBackLightHlcLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBackLightHlcLevel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxBackLightHlcLevel.FormattingEnabled = true;
            this.comboBoxBackLightHlcLevel.Location = new System.Drawing.Point(126, 167);
            this.comboBoxBackLightHlcLevel.Name = "comboBoxBackLightHlcLevel";
            this.comboBoxBackLightHlcLevel.Size = new System.Drawing.Size(222, 21);
            this.comboBoxBackLightHlcLevel.TabIndex = 29;
            this.comboBoxBackLightHlcLevel.SelectedIndexChanged += new System.EventHandler(this.SetBackLight);
            // 
            // comboBoxBackLightHlcMaskTone
            // 
            this.comboBoxBackLightHlcMaskTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBackLightHlcMaskTone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxBackLightHlcMaskTone.FormattingEnabled = true;
            this.comboBoxBackLightHlcMaskTone.Location = new System.Drawing.Point(126, 203);
            this.comboBoxBackLightHlcMaskTone.Name = "comboBoxBackLightHlcMaskTone";
            this.comboBoxBackLightHlcMaskTone.Size = new System.Drawing.Size(222, 21);
            this.comboBoxBackLightHlcMaskTone.TabIndex = 28;
            this.comboBoxBackLightHlcMaskTone.SelectedIndexChanged += new System.EventHandler(this.SetBackLight);
            // 
            // labelHlcLevel
            // 
            this.labelHlcLevel.AutoSize = true;
            this.labelHlcLevel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelHlcLevel.Location = new System.Drawing.Point(16, 169);
            this.labelHlcLevel.Name = "labelHlcLevel";
            this.labelHlcLevel.Size = new System.Drawing.Size(59, 16);
            this.labelHlcLevel.TabIndex = 27;
            this.labelHlcLevel.Text = "HLC level";
            // 
            // labelMaskTone
            // 
            this.labelMaskTone.AutoSize = true;
            this.labelMaskTone.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelMaskTone.Location = new System.Drawing.Point(16, 205);
            this.labelMaskTone.Name = "labelMaskTone";
            this.labelMaskTone.Size = new System.Drawing.Size(65, 16);
            this.labelMaskTone.TabIndex = 26;
            this.labelMaskTone.Text = "Mask tone";
            // 
            // comboBoxBlcLevel
            // 
            this.comboBoxBlcLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBlcLevel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxBlcLevel.FormattingEnabled = true;
            this.comboBoxBlcLevel.Location = new System.Drawing.Point(126, 55);
            this.comboBoxBlcLevel.Name = "comboBoxBlcLevel";
            this.comboBoxBlcLevel.Size = new System.Drawing.Size(222, 21);
            this.comboBoxBlcLevel.TabIndex = 25;
            this.comboBoxBlcLevel.SelectedIndexChanged += new System.EventHandler(this.SetBackLight);
            // 
            // comboBoxWdrLevel
            // 
            this.comboBoxWdrLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWdrLevel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxWdrLevel.FormattingEnabled = true;
            this.comboBoxWdrLevel.Location = new System.Drawing.Point(126, 91);
            this.comboBoxWdrLevel.Name = "comboBoxWdrLevel";
            this.comboBoxWdrLevel.Size = new System.Drawing.Size(222, 21);
            this.comboBoxWdrLevel.TabIndex = 24;
            this.comboBoxWdrLevel.SelectedIndexChanged += new System.EventHandler(this.SetBackLight);
            // 
            // buttonBackLightRightPlus
            // 
            this.buttonBackLightRightPlus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonBackLightRightPlus.Location = new System.Drawing.Point(800, 149);
            this.buttonBackLightRightPlus.Name = "buttonBackLightRightPlus";
            this.buttonBackLightRightPlus.Size = new System.Drawing.Size(45, 28);
            this.buttonBackLightRightPlus.TabIndex = 23;
            this.buttonBackLightRightPlus.Text = "+";
            this.buttonBackLightRightPlus.UseVisualStyleBackColor = true;
            this.buttonBackLightRightPlus.Visible = false;
            // 
            // buttonBackLightRightMinus
            // 
            this.buttonBackLightRightMinus.Location = new System.Drawing.Point(514, 149);
            this.buttonBackLightRightMinus.Name = "buttonBackLightRightMinus";
            this.buttonBackLightRightMinus.Size = new System.Drawing.Size(45, 28);
            this.buttonBackLightRightMinus.TabIndex = 22;
            this.buttonBackLightRightMinus.Text = "-";
            this.buttonBackLightRightMinus.UseVisualStyleBackColor = true;
            this.buttonBackLightRightMinus.Visible = false;
            // 
            // buttonBackLightBottomPlus
            // 
            this.buttonBackLightBottomPlus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonBackLightBottomPlus.Location = new System.Drawing.Point(800, 107);
            this.buttonBackLightBottomPlus.Name = "buttonBackLightBottomPlus";
            this.buttonBackLightBottomPlus.Size = new System.Drawing.Size(45, 28);
            this.buttonBackLightBottomPlus.TabIndex = 21;
            this.buttonBackLightBottomPlus.Text = "+";
            this.buttonBackLightBottomPlus.UseVisualStyleBackColor = true;
            this.buttonBackLightBottomPlus.Visible = false;
            // 
            // buttonBackLightBottomMinus
            // 
            this.buttonBackLightBottomMinus.Location = new System.Drawing.Point(514, 107);
            this.buttonBackLightBottomMinus.Name = "buttonBackLightBottomMinus";
            this.buttonBackLightBottomMinus.Size = new System.Drawing.Size(45, 28);
            this.buttonBackLightBottomMinus.TabIndex = 20;
            this.buttonBackLightBottomMinus.Text = "-";
            this.buttonBackLightBottomMinus.UseVisualStyleBackColor = true;
            this.buttonBackLightBottomMinus.Visible = false;
            // 
            // trackBarBackLightRight
            // 
            this.trackBarBackLightRight.AutoSize = false;
            this.trackBarBackLightRight.Location = new System.Drawing.Point(565, 143);
            this.trackBarBackLightRight.Name = "trackBarBackLightRight";
            this.trackBarBackLightRight.Size = new System.Drawing.Size(222, 37);
            this.trackBarBackLightRight.TabIndex = 19;
            this.trackBarBackLightRight.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarBackLightRight.Visible = false;
            // 
            // trackBarBackLightBottom
            // 
            this.trackBarBackLightBottom.AutoSize = false;
            this.trackBarBackLightBottom.Location = new System.Drawing.Point(565, 99);
            this.trackBarBackLightBottom.Name = "trackBarBackLightBottom";
            this.trackBarBackLightBottom.Size = new System.Drawing.Size(222, 37);
            this.trackBarBackLightBottom.TabIndex = 18;
            this.trackBarBackLightBottom.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarBackLightBottom.Visible = false;
            // 
            // buttonBackLightLeftPlus
            // 
            this.buttonBackLightLeftPlus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonBackLightLeftPlus.Location = new System.Drawing.Point(800, 17);
            this.buttonBackLightLeftPlus.Name = "buttonBackLightLeftPlus";
            this.buttonBackLightLeftPlus.Size = new System.Drawing.Size(45, 28);
            this.buttonBackLightLeftPlus.TabIndex = 17;
            this.buttonBackLightLeftPlus.Text = "+";
            this.buttonBackLightLeftPlus.UseVisualStyleBackColor = true;
            this.buttonBackLightLeftPlus.Visible = false;
            // 
            // buttonBackLightLeftMinus
            // 
            this.buttonBackLightLeftMinus.Location = new System.Drawing.Point(514, 17);
            this.buttonBackLightLeftMinus.Name = "buttonBackLightLeftMinus";
            this.buttonBackLightLeftMinus.Size = new System.Drawing.Size(45, 28);
            this.buttonBackLightLeftMinus.TabIndex = 16;
            this.buttonBackLightLeftMinus.Text = "-";
            this.buttonBackLightLeftMinus.UseVisualStyleBackColor = true;
            this.buttonBackLightLeftMinus.Visible = false;
            // 
            // buttonBackLightTopPlus
            // 
            this.buttonBackLightTopPlus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonBackLightTopPlus.Location = new System.Drawing.Point(800, 63);
            this.buttonBackLightTopPlus.Name = "buttonBackLightTopPlus";
            this.buttonBackLightTopPlus.Size = new System.Drawing.Size(45, 28);
            this.buttonBackLightTopPlus.TabIndex = 15;
            this.buttonBackLightTopPlus.Text = "+";
            this.buttonBackLightTopPlus.UseVisualStyleBackColor = true;
            this.buttonBackLightTopPlus.Visible = false;
            // 
            // buttonBackLightTopMinus
            // 
            this.buttonBackLightTopMinus.Location = new System.Drawing.Point(514, 63);
            this.buttonBackLightTopMinus.Name = "buttonBackLightTopMinus";
            this.buttonBackLightTopMinus.Size = new System.Drawing.Size(45, 28);
            this.buttonBackLightTopMinus.TabIndex = 14;
            this.buttonBackLightTopMinus.Text = "-";
            this.buttonBackLightTopMinus.UseVisualStyleBackColor = true;
            this.buttonBackLightTopMinus.Visible = false;
            // 
            // trackBarBackLightLeft
            // 
            this.trackBarBackLightLeft.AutoSize = false;
            this.trackBarBackLightLeft.Location = new System.Drawing.Point(565, 11);
            this.trackBarBackLightLeft.Name = "trackBarBackLightLeft";
            this.trackBarBackLightLeft.Size = new System.Drawing.Size(222, 37);
            this.trackBarBackLightLeft.TabIndex = 13;
            this.trackBarBackLightLeft.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarBackLightLeft.Visible = false;
            // 
            // trackBarBackLightTop
            // 
            this.trackBarBackLightTop.AutoSize = false;
            this.trackBarBackLightTop.Location = new System.Drawing.Point(565, 55);
            this.trackBarBackLightTop.Name = "trackBarBackLightTop";
            this.trackBarBackLightTop.Size = new System.Drawing.Size(222, 37);
            this.trackBarBackLightTop.TabIndex = 12;
            this.trackBarBackLightTop.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarBackLightTop.Visible = false;
            // 
            // comboBoxBackLightMode
            // 
            this.comboBoxBackLightMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBackLightMode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxBackLightMode.FormattingEnabled = true;
            this.comboBoxBackLightMode.Location = new System.Drawing.Point(126, 21);
            this.comboBoxBackLightMode.Name = "comboBoxBackLightMode";
            this.comboBoxBackLightMode.Size = new System.Drawing.Size(222, 21);
            this.comboBoxBackLightMode.TabIndex = 11;
            this.comboBoxBackLightMode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxBackLightModeSelectedIndexChanged);
            // 
            // labelBackLightRight
            // 
            this.labelBackLightRight.AutoSize = true;
            this.labelBackLightRight.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelBackLightRight.Location = new System.Drawing.Point(446, 157);
            this.labelBackLightRight.Name = "labelBackLightRight";
            this.labelBackLightRight.Size = new System.Drawing.Size(36, 16);
            this.labelBackLightRight.TabIndex = 6;
            this.labelBackLightRight.Text = "Right";
            this.labelBackLightRight.Visible = false;
            // 
            // labelBackLightLeft
            // 
            this.labelBackLightLeft.AutoSize = true;
            this.labelBackLightLeft.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelBackLightLeft.Location = new System.Drawing.Point(446, 23);
            this.labelBackLightLeft.Name = "labelBackLightLeft";
            this.labelBackLightLeft.Size = new System.Drawing.Size(28, 16);
            this.labelBackLightLeft.TabIndex = 5;
            this.labelBackLightLeft.Text = "Left";
            this.labelBackLightLeft.Visible = false;
            // 
            // labelBackLightBottom
            // 
            this.labelBackLightBottom.AutoSize = true;
            this.labelBackLightBottom.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelBackLightBottom.Location = new System.Drawing.Point(446, 113);
            this.labelBackLightBottom.Name = "labelBackLightBottom";
            this.labelBackLightBottom.Size = new System.Drawing.Size(47, 16);
            this.labelBackLightBottom.TabIndex = 4;
            this.labelBackLightBottom.Text = "Bottom";
            this.labelBackLightBottom.Visible = false;
            // 
            // labelBackLightTop
            // 
            this.labelBackLightTop.AutoSize = true;
            this.labelBackLightTop.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelBackLightTop.Location = new System.Drawing.Point(446, 69);
            this.labelBackLightTop.Name = "labelBackLightTop";
            this.labelBackLightTop.Size = new System.Drawing.Size(29, 16);
            this.labelBackLightTop.TabIndex = 3;
            this.labelBackLightTop.Text = "Top";
            this.labelBackLightTop.Visible = false;
            // 
            // labelBlcLevel
            // 
            this.labelBlcLevel.AutoSize = true;
            this.labelBlcLevel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelBlcLevel.Location = new System.Drawing.Point(16, 57);
            this.labelBlcLevel.Name = "labelBlcLevel";
            this.labelBlcLevel.Size = new System.Drawing.Size(58, 16);
            this.labelBlcLevel.TabIndex = 2;
            this.labelBlcLevel.Text = "BLC level";
            // 
            // labelWdrLevel
            // 
            this.labelWdrLevel.AutoSize = true;
            this.labelWdrLevel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelWdrLevel.Location = new System.Drawing.Point(16, 93);
            this.labelWdrLevel.Name = "labelWdrLevel";
            this.labelWdrLevel.Size = new System.Drawing.Size(65, 16);
            this.labelWdrLevel.TabIndex = 1;
            this.labelWdrLevel.Text = "WDR level";
            // 
            // labelBackLightMode
            // 
            this.labelBackLightMode.AutoSize = true;
            this.labelBackLightMode.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelBackLightMode.Location = new System.Drawing.Point(16, 23);
            this.labelBackLightMode.Name = "labelBackLightMode";
            this.labelBackLightMode.Size = new System.Drawing.Size(38, 16);
            this.labelBackLightMode.TabIndex = 0;
            this.labelBackLightMode.Text = "Mode";
            // 
            // tabPageExposure
            // 
            this.tabPageExposure.Controls.Add(this.labelExposureLevelMaxGain);
            this.tabPageExposure.Controls.Add(this.comboBoxExposureLevelMaxGain);
            this.tabPageExposure.Controls.Add(this.labelExposureLevelManual);
            this.tabPageExposure.Controls.Add(this.comboBoxExposureLevelManual);
            this.tabPageExposure.Controls.Add(this.checkBoxPreferShutterAI);
            this.tabPageExposure.Controls.Add(this.labelExposurePreferShutter);
            this.tabPageExposure.Controls.Add(this.comboBoxExposurePreferShutter);
            this.tabPageExposure.Controls.Add(this.labelExposureSsnr3DLevel);
            this.tabPageExposure.Controls.Add(this.comboBoxExposureSsnr3DLevel);
            this.tabPageExposure.Controls.Add(this.labelExposureSsnr2DLevel);
            this.tabPageExposure.Controls.Add(this.comboBoxExposureSsnr2DLevel);
            this.tabPageExposure.Controls.Add(this.labelExposureBrightnessValue);
            this.tabPageExposure.Controls.Add(this.labelExposureAgc);
            this.tabPageExposure.Controls.Add(this.comboBoxExposureAgc);
            this.tabPageExposure.Controls.Add(this.labelExposureIrisFNo);
            this.tabPageExposure.Controls.Add(this.comboBoxExposureIrisFNo);
            this.tabPageExposure.Controls.Add(this.labelExposureIris);
            this.tabPageExposure.Controls.Add(this.comboBoxExposureIris);
            this.tabPageExposure.Controls.Add(this.labelExposureSsnrLevel);
            this.tabPageExposure.Controls.Add(this.comboBoxExposureSsnrLevel);
            this.tabPageExposure.Controls.Add(this.labelExposureSsnr);
            this.tabPageExposure.Controls.Add(this.comboBoxExposureSsnr);
            this.tabPageExposure.Controls.Add(this.labelExposureAntiFlicker);
            this.tabPageExposure.Controls.Add(this.comboBoxExposureAntiFlicker);
            this.tabPageExposure.Controls.Add(this.labelExposureMaxShutter);
            this.tabPageExposure.Controls.Add(this.comboBoxExposureMaxShutter);
            this.tabPageExposure.Controls.Add(this.labelExposureMinShutter);
            this.tabPageExposure.Controls.Add(this.buttonExposurePlus);
            this.tabPageExposure.Controls.Add(this.buttonExposureMinus);
            this.tabPageExposure.Controls.Add(this.trackBarExposureBrightness);
            this.tabPageExposure.Controls.Add(this.comboBoxExposureMinShutter);
            this.tabPageExposure.Controls.Add(this.labelExposureBrightness);
            this.tabPageExposure.Location = new System.Drawing.Point(4, 22);
            this.tabPageExposure.Name = "tabPageExposure";
            this.tabPageExposure.Size = new System.Drawing.Size(952, 265);
            this.tabPageExposure.TabIndex = 4;
            this.tabPageExposure.Text = "Exposure";
            this.tabPageExposure.UseVisualStyleBackColor = true;
            // 
            // labelExposureLevelMaxGain
            // 
            this.labelExposureLevelMaxGain.AutoSize = true;
            this.labelExposureLevelMaxGain.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelExposureLevelMaxGain.Location = new System.Drawing.Point(13, 240);
            this.labelExposureLevelMaxGain.Name = "labelExposureLevelMaxGain";
            this.labelExposureLevelMaxGain.Size = new System.Drawing.Size(101, 16);
            this.labelExposureLevelMaxGain.TabIndex = 118;
            this.labelExposureLevelMaxGain.Text = "Level (Max gain)";
            // 
            // comboBoxExposureLevelMaxGain
            // 
            this.comboBoxExposureLevelMaxGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposureLevelMaxGain.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxExposureLevelMaxGain.FormattingEnabled = true;
            this.comboBoxExposureLevelMaxGain.Location = new System.Drawing.Point(135, 238);
            this.comboBoxExposureLevelMaxGain.Name = "comboBoxExposureLevelMaxGain";
            this.comboBoxExposureLevelMaxGain.Size = new System.Drawing.Size(331, 21);
            this.comboBoxExposureLevelMaxGain.TabIndex = 117;
            // 
            // labelExposureLevelManual
            // 
            this.labelExposureLevelManual.AutoSize = true;
            this.labelExposureLevelManual.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelExposureLevelManual.Location = new System.Drawing.Point(13, 210);
            this.labelExposureLevelManual.Name = "labelExposureLevelManual";
            this.labelExposureLevelManual.Size = new System.Drawing.Size(91, 16);
            this.labelExposureLevelManual.TabIndex = 116;
            this.labelExposureLevelManual.Text = "Level (Manual)";
            // 
            // comboBoxExposureLevelManual
            // 
            this.comboBoxExposureLevelManual.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposureLevelManual.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxExposureLevelManual.FormattingEnabled = true;
            this.comboBoxExposureLevelManual.Location = new System.Drawing.Point(135, 208);
            this.comboBoxExposureLevelManual.Name = "comboBoxExposureLevelManual";
            this.comboBoxExposureLevelManual.Size = new System.Drawing.Size(331, 21);
            this.comboBoxExposureLevelManual.TabIndex = 115;
            // 
            // checkBoxPreferShutterAI
            // 
            this.checkBoxPreferShutterAI.AutoEllipsis = true;
            this.checkBoxPreferShutterAI.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxPreferShutterAI.Location = new System.Drawing.Point(261, 114);
            this.checkBoxPreferShutterAI.Name = "checkBoxPreferShutterAI";
            this.checkBoxPreferShutterAI.Size = new System.Drawing.Size(205, 23);
            this.checkBoxPreferShutterAI.TabIndex = 114;
            this.checkBoxPreferShutterAI.Text = "AI-based prefer shutter control";
            this.checkBoxPreferShutterAI.UseVisualStyleBackColor = true;
            this.checkBoxPreferShutterAI.CheckedChanged += new System.EventHandler(this.checkBoxPreferShutterAI_CheckedChanged);
            // 
            // labelExposurePreferShutter
            // 
            this.labelExposurePreferShutter.AutoSize = true;
            this.labelExposurePreferShutter.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelExposurePreferShutter.Location = new System.Drawing.Point(13, 117);
            this.labelExposurePreferShutter.Name = "labelExposurePreferShutter";
            this.labelExposurePreferShutter.Size = new System.Drawing.Size(86, 16);
            this.labelExposurePreferShutter.TabIndex = 45;
            this.labelExposurePreferShutter.Text = "Prefer shutter";
            // 
            // comboBoxExposurePreferShutter
            // 
            this.comboBoxExposurePreferShutter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposurePreferShutter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxExposurePreferShutter.FormattingEnabled = true;
            this.comboBoxExposurePreferShutter.Location = new System.Drawing.Point(135, 115);
            this.comboBoxExposurePreferShutter.Name = "comboBoxExposurePreferShutter";
            this.comboBoxExposurePreferShutter.Size = new System.Drawing.Size(120, 21);
            this.comboBoxExposurePreferShutter.TabIndex = 44;
            // 
            // labelExposureSsnr3DLevel
            // 
            this.labelExposureSsnr3DLevel.AutoSize = true;
            this.labelExposureSsnr3DLevel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelExposureSsnr3DLevel.Location = new System.Drawing.Point(499, 117);
            this.labelExposureSsnr3DLevel.Name = "labelExposureSsnr3DLevel";
            this.labelExposureSsnr3DLevel.Size = new System.Drawing.Size(88, 16);
            this.labelExposureSsnr3DLevel.TabIndex = 43;
            this.labelExposureSsnr3DLevel.Text = "SSNR 3D level";
            // 
            // comboBoxExposureSsnr3DLevel
            // 
            this.comboBoxExposureSsnr3DLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposureSsnr3DLevel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxExposureSsnr3DLevel.FormattingEnabled = true;
            this.comboBoxExposureSsnr3DLevel.Location = new System.Drawing.Point(598, 115);
            this.comboBoxExposureSsnr3DLevel.Name = "comboBoxExposureSsnr3DLevel";
            this.comboBoxExposureSsnr3DLevel.Size = new System.Drawing.Size(331, 21);
            this.comboBoxExposureSsnr3DLevel.TabIndex = 42;
            // 
            // labelExposureSsnr2DLevel
            // 
            this.labelExposureSsnr2DLevel.AutoSize = true;
            this.labelExposureSsnr2DLevel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelExposureSsnr2DLevel.Location = new System.Drawing.Point(499, 86);
            this.labelExposureSsnr2DLevel.Name = "labelExposureSsnr2DLevel";
            this.labelExposureSsnr2DLevel.Size = new System.Drawing.Size(88, 16);
            this.labelExposureSsnr2DLevel.TabIndex = 41;
            this.labelExposureSsnr2DLevel.Text = "SSNR 2D level";
            // 
            // comboBoxExposureSsnr2DLevel
            // 
            this.comboBoxExposureSsnr2DLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposureSsnr2DLevel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxExposureSsnr2DLevel.FormattingEnabled = true;
            this.comboBoxExposureSsnr2DLevel.Location = new System.Drawing.Point(598, 84);
            this.comboBoxExposureSsnr2DLevel.Name = "comboBoxExposureSsnr2DLevel";
            this.comboBoxExposureSsnr2DLevel.Size = new System.Drawing.Size(331, 21);
            this.comboBoxExposureSsnr2DLevel.TabIndex = 40;
            // 
            // labelExposureBrightnessValue
            // 
            this.labelExposureBrightnessValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelExposureBrightnessValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelExposureBrightnessValue.Location = new System.Drawing.Point(426, 15);
            this.labelExposureBrightnessValue.Name = "labelExposureBrightnessValue";
            this.labelExposureBrightnessValue.Size = new System.Drawing.Size(40, 28);
            this.labelExposureBrightnessValue.TabIndex = 39;
            this.labelExposureBrightnessValue.Text = "100";
            this.labelExposureBrightnessValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelExposureAgc
            // 
            this.labelExposureAgc.AutoSize = true;
            this.labelExposureAgc.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelExposureAgc.Location = new System.Drawing.Point(13, 179);
            this.labelExposureAgc.Name = "labelExposureAgc";
            this.labelExposureAgc.Size = new System.Drawing.Size(31, 16);
            this.labelExposureAgc.TabIndex = 38;
            this.labelExposureAgc.Text = "AGC";
            // 
            // comboBoxExposureAgc
            // 
            this.comboBoxExposureAgc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposureAgc.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxExposureAgc.FormattingEnabled = true;
            this.comboBoxExposureAgc.Location = new System.Drawing.Point(135, 177);
            this.comboBoxExposureAgc.Name = "comboBoxExposureAgc";
            this.comboBoxExposureAgc.Size = new System.Drawing.Size(331, 21);
            this.comboBoxExposureAgc.TabIndex = 37;
            this.comboBoxExposureAgc.SelectedIndexChanged += new System.EventHandler(this.SetExposure);
            // 
            // labelExposureIrisFNo
            // 
            this.labelExposureIrisFNo.AutoSize = true;
            this.labelExposureIrisFNo.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelExposureIrisFNo.Location = new System.Drawing.Point(499, 179);
            this.labelExposureIrisFNo.Name = "labelExposureIrisFNo";
            this.labelExposureIrisFNo.Size = new System.Drawing.Size(56, 16);
            this.labelExposureIrisFNo.TabIndex = 36;
            this.labelExposureIrisFNo.Text = "Iris F-No";
            // 
            // comboBoxExposureIrisFNo
            // 
            this.comboBoxExposureIrisFNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposureIrisFNo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxExposureIrisFNo.FormattingEnabled = true;
            this.comboBoxExposureIrisFNo.Location = new System.Drawing.Point(598, 177);
            this.comboBoxExposureIrisFNo.Name = "comboBoxExposureIrisFNo";
            this.comboBoxExposureIrisFNo.Size = new System.Drawing.Size(331, 21);
            this.comboBoxExposureIrisFNo.TabIndex = 35;
            this.comboBoxExposureIrisFNo.SelectedIndexChanged += new System.EventHandler(this.SetExposure);
            // 
            // labelExposureIris
            // 
            this.labelExposureIris.AutoSize = true;
            this.labelExposureIris.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelExposureIris.Location = new System.Drawing.Point(499, 148);
            this.labelExposureIris.Name = "labelExposureIris";
            this.labelExposureIris.Size = new System.Drawing.Size(25, 16);
            this.labelExposureIris.TabIndex = 34;
            this.labelExposureIris.Text = "Iris";
            // 
            // comboBoxExposureIris
            // 
            this.comboBoxExposureIris.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposureIris.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxExposureIris.FormattingEnabled = true;
            this.comboBoxExposureIris.Location = new System.Drawing.Point(598, 146);
            this.comboBoxExposureIris.Name = "comboBoxExposureIris";
            this.comboBoxExposureIris.Size = new System.Drawing.Size(331, 21);
            this.comboBoxExposureIris.TabIndex = 33;
            this.comboBoxExposureIris.SelectedIndexChanged += new System.EventHandler(this.SetExposure);
            // 
            // labelExposureSsnrLevel
            // 
            this.labelExposureSsnrLevel.AutoSize = true;
            this.labelExposureSsnrLevel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelExposureSsnrLevel.Location = new System.Drawing.Point(499, 55);
            this.labelExposureSsnrLevel.Name = "labelExposureSsnrLevel";
            this.labelExposureSsnrLevel.Size = new System.Drawing.Size(69, 16);
            this.labelExposureSsnrLevel.TabIndex = 32;
            this.labelExposureSsnrLevel.Text = "SSNR level";
            // 
            // comboBoxExposureSsnrLevel
            // 
            this.comboBoxExposureSsnrLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposureSsnrLevel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxExposureSsnrLevel.FormattingEnabled = true;
            this.comboBoxExposureSsnrLevel.Location = new System.Drawing.Point(598, 53);
            this.comboBoxExposureSsnrLevel.Name = "comboBoxExposureSsnrLevel";
            this.comboBoxExposureSsnrLevel.Size = new System.Drawing.Size(331, 21);
            this.comboBoxExposureSsnrLevel.TabIndex = 31;
            this.comboBoxExposureSsnrLevel.SelectedIndexChanged += new System.EventHandler(this.SetExposure);
            // 
            // labelExposureSsnr
            // 
            this.labelExposureSsnr.AutoSize = true;
            this.labelExposureSsnr.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelExposureSsnr.Location = new System.Drawing.Point(499, 23);
            this.labelExposureSsnr.Name = "labelExposureSsnr";
            this.labelExposureSsnr.Size = new System.Drawing.Size(39, 16);
            this.labelExposureSsnr.TabIndex = 30;
            this.labelExposureSsnr.Text = "SSNR";
            // 
            // comboBoxExposureSsnr
            // 
            this.comboBoxExposureSsnr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposureSsnr.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxExposureSsnr.FormattingEnabled = true;
            this.comboBoxExposureSsnr.Location = new System.Drawing.Point(598, 20);
            this.comboBoxExposureSsnr.Name = "comboBoxExposureSsnr";
            this.comboBoxExposureSsnr.Size = new System.Drawing.Size(331, 21);
            this.comboBoxExposureSsnr.TabIndex = 29;
            this.comboBoxExposureSsnr.SelectedIndexChanged += new System.EventHandler(this.SetExposure);
            // 
            // labelExposureAntiFlicker
            // 
            this.labelExposureAntiFlicker.AutoSize = true;
            this.labelExposureAntiFlicker.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelExposureAntiFlicker.Location = new System.Drawing.Point(13, 148);
            this.labelExposureAntiFlicker.Name = "labelExposureAntiFlicker";
            this.labelExposureAntiFlicker.Size = new System.Drawing.Size(67, 16);
            this.labelExposureAntiFlicker.TabIndex = 28;
            this.labelExposureAntiFlicker.Text = "Anti flicker";
            // 
            // comboBoxExposureAntiFlicker
            // 
            this.comboBoxExposureAntiFlicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposureAntiFlicker.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxExposureAntiFlicker.FormattingEnabled = true;
            this.comboBoxExposureAntiFlicker.Location = new System.Drawing.Point(135, 146);
            this.comboBoxExposureAntiFlicker.Name = "comboBoxExposureAntiFlicker";
            this.comboBoxExposureAntiFlicker.Size = new System.Drawing.Size(331, 21);
            this.comboBoxExposureAntiFlicker.TabIndex = 27;
            this.comboBoxExposureAntiFlicker.SelectedIndexChanged += new System.EventHandler(this.SetExposure);
            // 
            // labelExposureMaxShutter
            // 
            this.labelExposureMaxShutter.AutoSize = true;
            this.labelExposureMaxShutter.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelExposureMaxShutter.Location = new System.Drawing.Point(13, 86);
            this.labelExposureMaxShutter.Name = "labelExposureMaxShutter";
            this.labelExposureMaxShutter.Size = new System.Drawing.Size(106, 16);
            this.labelExposureMaxShutter.TabIndex = 26;
            this.labelExposureMaxShutter.Text = "Maximum shutter";
            // 
            // comboBoxExposureMaxShutter
            // 
            this.comboBoxExposureMaxShutter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposureMaxShutter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxExposureMaxShutter.FormattingEnabled = true;
            this.comboBoxExposureMaxShutter.Location = new System.Drawing.Point(135, 84);
            this.comboBoxExposureMaxShutter.Name = "comboBoxExposureMaxShutter";
            this.comboBoxExposureMaxShutter.Size = new System.Drawing.Size(331, 21);
            this.comboBoxExposureMaxShutter.TabIndex = 25;
            this.comboBoxExposureMaxShutter.SelectedIndexChanged += new System.EventHandler(this.SetExposure);
            // 
            // labelExposureMinShutter
            // 
            this.labelExposureMinShutter.AutoSize = true;
            this.labelExposureMinShutter.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelExposureMinShutter.Location = new System.Drawing.Point(13, 55);
            this.labelExposureMinShutter.Name = "labelExposureMinShutter";
            this.labelExposureMinShutter.Size = new System.Drawing.Size(103, 16);
            this.labelExposureMinShutter.TabIndex = 24;
            this.labelExposureMinShutter.Text = "Minimum shutter";
            // 
            // buttonExposurePlus
            // 
            this.buttonExposurePlus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonExposurePlus.Location = new System.Drawing.Point(380, 15);
            this.buttonExposurePlus.Name = "buttonExposurePlus";
            this.buttonExposurePlus.Size = new System.Drawing.Size(40, 28);
            this.buttonExposurePlus.TabIndex = 23;
            this.buttonExposurePlus.Text = "+";
            this.buttonExposurePlus.UseVisualStyleBackColor = true;
            this.buttonExposurePlus.Click += new System.EventHandler(this.ButtonExposurePlusClick);
            // 
            // buttonExposureMinus
            // 
            this.buttonExposureMinus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonExposureMinus.Location = new System.Drawing.Point(135, 15);
            this.buttonExposureMinus.Name = "buttonExposureMinus";
            this.buttonExposureMinus.Size = new System.Drawing.Size(40, 28);
            this.buttonExposureMinus.TabIndex = 22;
            this.buttonExposureMinus.Text = "-";
            this.buttonExposureMinus.UseVisualStyleBackColor = true;
            this.buttonExposureMinus.Click += new System.EventHandler(this.ButtonExposureMinusClick);
            // 
            // trackBarExposureBrightness
            // 
            this.trackBarExposureBrightness.AutoSize = false;
            this.trackBarExposureBrightness.Location = new System.Drawing.Point(181, 9);
            this.trackBarExposureBrightness.Name = "trackBarExposureBrightness";
            this.trackBarExposureBrightness.Size = new System.Drawing.Size(193, 37);
            this.trackBarExposureBrightness.TabIndex = 21;
            this.trackBarExposureBrightness.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarExposureBrightness.ValueChanged += new System.EventHandler(this.TrackBarExposureBrightnessValueChanged);
            this.trackBarExposureBrightness.MouseCaptureChanged += new System.EventHandler(this.TrackBarExposureBrightnessMouseCaptureChanged);
            // 
            // comboBoxExposureMinShutter
            // 
            this.comboBoxExposureMinShutter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposureMinShutter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxExposureMinShutter.FormattingEnabled = true;
            this.comboBoxExposureMinShutter.Location = new System.Drawing.Point(135, 53);
            this.comboBoxExposureMinShutter.Name = "comboBoxExposureMinShutter";
            this.comboBoxExposureMinShutter.Size = new System.Drawing.Size(331, 21);
            this.comboBoxExposureMinShutter.TabIndex = 20;
            this.comboBoxExposureMinShutter.SelectedIndexChanged += new System.EventHandler(this.SetExposure);
            // 
            // labelExposureBrightness
            // 
            this.labelExposureBrightness.AutoSize = true;
            this.labelExposureBrightness.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelExposureBrightness.Location = new System.Drawing.Point(13, 23);
            this.labelExposureBrightness.Name = "labelExposureBrightness";
            this.labelExposureBrightness.Size = new System.Drawing.Size(66, 16);
            this.labelExposureBrightness.TabIndex = 18;
            this.labelExposureBrightness.Text = "Brightness";
            // 
            // tabPageDayNight
            // 
            this.tabPageDayNight.Controls.Add(this.labelDayNightAlarmIn);
            this.tabPageDayNight.Controls.Add(this.comboBoxDayNightAlarmIn);
            this.tabPageDayNight.Controls.Add(this.labelDayNightDuration);
            this.tabPageDayNight.Controls.Add(this.comboBoxDayNightDuration);
            this.tabPageDayNight.Controls.Add(this.labelDayNightDwellTime);
            this.tabPageDayNight.Controls.Add(this.comboBoxDayNightDwellTime);
            this.tabPageDayNight.Controls.Add(this.labelDayNightMode);
            this.tabPageDayNight.Controls.Add(this.comboBoxDayNightMode);
            this.tabPageDayNight.Location = new System.Drawing.Point(4, 22);
            this.tabPageDayNight.Name = "tabPageDayNight";
            this.tabPageDayNight.Size = new System.Drawing.Size(952, 265);
            this.tabPageDayNight.TabIndex = 5;
            this.tabPageDayNight.Text = "Day/Night";
            this.tabPageDayNight.UseVisualStyleBackColor = true;
            // 
            // labelDayNightAlarmIn
            // 
            this.labelDayNightAlarmIn.AutoSize = true;
            this.labelDayNightAlarmIn.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelDayNightAlarmIn.Location = new System.Drawing.Point(16, 131);
            this.labelDayNightAlarmIn.Name = "labelDayNightAlarmIn";
            this.labelDayNightAlarmIn.Size = new System.Drawing.Size(55, 16);
            this.labelDayNightAlarmIn.TabIndex = 32;
            this.labelDayNightAlarmIn.Text = "Alarm in";
            // 
            // comboBoxDayNightAlarmIn
            // 
            this.comboBoxDayNightAlarmIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDayNightAlarmIn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxDayNightAlarmIn.FormattingEnabled = true;
            this.comboBoxDayNightAlarmIn.Location = new System.Drawing.Point(109, 128);
            this.comboBoxDayNightAlarmIn.Name = "comboBoxDayNightAlarmIn";
            this.comboBoxDayNightAlarmIn.Size = new System.Drawing.Size(331, 21);
            this.comboBoxDayNightAlarmIn.TabIndex = 31;
            this.comboBoxDayNightAlarmIn.SelectedIndexChanged += new System.EventHandler(this.SetDayNight);
            // 
            // labelDayNightDuration
            // 
            this.labelDayNightDuration.AutoSize = true;
            this.labelDayNightDuration.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelDayNightDuration.Location = new System.Drawing.Point(16, 95);
            this.labelDayNightDuration.Name = "labelDayNightDuration";
            this.labelDayNightDuration.Size = new System.Drawing.Size(55, 16);
            this.labelDayNightDuration.TabIndex = 30;
            this.labelDayNightDuration.Text = "Duration";
            // 
            // comboBoxDayNightDuration
            // 
            this.comboBoxDayNightDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDayNightDuration.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxDayNightDuration.FormattingEnabled = true;
            this.comboBoxDayNightDuration.Location = new System.Drawing.Point(109, 92);
            this.comboBoxDayNightDuration.Name = "comboBoxDayNightDuration";
            this.comboBoxDayNightDuration.Size = new System.Drawing.Size(331, 21);
            this.comboBoxDayNightDuration.TabIndex = 29;
            this.comboBoxDayNightDuration.SelectedIndexChanged += new System.EventHandler(this.SetDayNight);
            // 
            // labelDayNightDwellTime
            // 
            this.labelDayNightDwellTime.AutoSize = true;
            this.labelDayNightDwellTime.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelDayNightDwellTime.Location = new System.Drawing.Point(16, 59);
            this.labelDayNightDwellTime.Name = "labelDayNightDwellTime";
            this.labelDayNightDwellTime.Size = new System.Drawing.Size(67, 16);
            this.labelDayNightDwellTime.TabIndex = 28;
            this.labelDayNightDwellTime.Text = "Dwell time";
            // 
            // comboBoxDayNightDwellTime
            // 
            this.comboBoxDayNightDwellTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDayNightDwellTime.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxDayNightDwellTime.FormattingEnabled = true;
            this.comboBoxDayNightDwellTime.Location = new System.Drawing.Point(109, 56);
            this.comboBoxDayNightDwellTime.Name = "comboBoxDayNightDwellTime";
            this.comboBoxDayNightDwellTime.Size = new System.Drawing.Size(331, 21);
            this.comboBoxDayNightDwellTime.TabIndex = 27;
            this.comboBoxDayNightDwellTime.SelectedIndexChanged += new System.EventHandler(this.SetDayNight);
            // 
            // labelDayNightMode
            // 
            this.labelDayNightMode.AutoSize = true;
            this.labelDayNightMode.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelDayNightMode.Location = new System.Drawing.Point(16, 23);
            this.labelDayNightMode.Name = "labelDayNightMode";
            this.labelDayNightMode.Size = new System.Drawing.Size(38, 16);
            this.labelDayNightMode.TabIndex = 26;
            this.labelDayNightMode.Text = "Mode";
            // 
            // comboBoxDayNightMode
            // 
            this.comboBoxDayNightMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDayNightMode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxDayNightMode.FormattingEnabled = true;
            this.comboBoxDayNightMode.Location = new System.Drawing.Point(109, 20);
            this.comboBoxDayNightMode.Name = "comboBoxDayNightMode";
            this.comboBoxDayNightMode.Size = new System.Drawing.Size(331, 21);
            this.comboBoxDayNightMode.TabIndex = 25;
            this.comboBoxDayNightMode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDayNightModeSelectedIndexChanged);
            // 
            // tabPageSpecial
            // 
            this.tabPageSpecial.Controls.Add(this.labelSpecialDis);
            this.tabPageSpecial.Controls.Add(this.comboBoxSpecialDis);
            this.tabPageSpecial.Controls.Add(this.labelSpecialDefogLevelValue);
            this.tabPageSpecial.Controls.Add(this.buttonSpecialDefogLevelPlus);
            this.tabPageSpecial.Controls.Add(this.buttonSpecialDefogLevelMinus);
            this.tabPageSpecial.Controls.Add(this.trackBarSpecialDefogLevel);
            this.tabPageSpecial.Controls.Add(this.labelSpecialDefogLevel);
            this.tabPageSpecial.Controls.Add(this.labelSpecialDefog);
            this.tabPageSpecial.Controls.Add(this.comboBoxSpecialDefog);
            this.tabPageSpecial.Controls.Add(this.labelSpecialColorLevelValue);
            this.tabPageSpecial.Controls.Add(this.buttonSpecialColorLevelPlus);
            this.tabPageSpecial.Controls.Add(this.buttonSpecialColorLevelMinus);
            this.tabPageSpecial.Controls.Add(this.trackBarSpecialColorLevel);
            this.tabPageSpecial.Controls.Add(this.labelSpecialColorLevel);
            this.tabPageSpecial.Controls.Add(this.labelSpecialGamma);
            this.tabPageSpecial.Controls.Add(this.comboBoxSpecialGamma);
            this.tabPageSpecial.Controls.Add(this.labelSpecialSharpnessLevel);
            this.tabPageSpecial.Controls.Add(this.comboBoxSpecialSharpnessLevel);
            this.tabPageSpecial.Controls.Add(this.labelSpecialSharpnessMode);
            this.tabPageSpecial.Controls.Add(this.comboBoxSpecialSharpnessMode);
            this.tabPageSpecial.Location = new System.Drawing.Point(4, 22);
            this.tabPageSpecial.Name = "tabPageSpecial";
            this.tabPageSpecial.Size = new System.Drawing.Size(952, 265);
            this.tabPageSpecial.TabIndex = 6;
            this.tabPageSpecial.Text = "Special";
            this.tabPageSpecial.UseVisualStyleBackColor = true;
            // 
            // labelSpecialDis
            // 
            this.labelSpecialDis.AutoSize = true;
            this.labelSpecialDis.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSpecialDis.Location = new System.Drawing.Point(16, 179);
            this.labelSpecialDis.Name = "labelSpecialDis";
            this.labelSpecialDis.Size = new System.Drawing.Size(27, 16);
            this.labelSpecialDis.TabIndex = 53;
            this.labelSpecialDis.Text = "DIS";
            // 
            // comboBoxSpecialDis
            // 
            this.comboBoxSpecialDis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpecialDis.Enabled = false;
            this.comboBoxSpecialDis.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxSpecialDis.FormattingEnabled = true;
            this.comboBoxSpecialDis.Location = new System.Drawing.Point(134, 181);
            this.comboBoxSpecialDis.Name = "comboBoxSpecialDis";
            this.comboBoxSpecialDis.Size = new System.Drawing.Size(331, 21);
            this.comboBoxSpecialDis.TabIndex = 52;
            this.comboBoxSpecialDis.SelectedIndexChanged += new System.EventHandler(this.SetSpecial);
            // 
            // labelSpecialDefogLevelValue
            // 
            this.labelSpecialDefogLevelValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSpecialDefogLevelValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelSpecialDefogLevelValue.Location = new System.Drawing.Point(875, 144);
            this.labelSpecialDefogLevelValue.Name = "labelSpecialDefogLevelValue";
            this.labelSpecialDefogLevelValue.Size = new System.Drawing.Size(33, 28);
            this.labelSpecialDefogLevelValue.TabIndex = 51;
            this.labelSpecialDefogLevelValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSpecialDefogLevelPlus
            // 
            this.buttonSpecialDefogLevelPlus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonSpecialDefogLevelPlus.Location = new System.Drawing.Point(835, 144);
            this.buttonSpecialDefogLevelPlus.Name = "buttonSpecialDefogLevelPlus";
            this.buttonSpecialDefogLevelPlus.Size = new System.Drawing.Size(34, 28);
            this.buttonSpecialDefogLevelPlus.TabIndex = 50;
            this.buttonSpecialDefogLevelPlus.Text = "+";
            this.buttonSpecialDefogLevelPlus.UseVisualStyleBackColor = true;
            this.buttonSpecialDefogLevelPlus.Click += new System.EventHandler(this.ButtonSpecialDefogLevelPlusClick);
            // 
            // buttonSpecialDefogLevelMinus
            // 
            this.buttonSpecialDefogLevelMinus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonSpecialDefogLevelMinus.Location = new System.Drawing.Point(601, 144);
            this.buttonSpecialDefogLevelMinus.Name = "buttonSpecialDefogLevelMinus";
            this.buttonSpecialDefogLevelMinus.Size = new System.Drawing.Size(34, 28);
            this.buttonSpecialDefogLevelMinus.TabIndex = 49;
            this.buttonSpecialDefogLevelMinus.Text = "-";
            this.buttonSpecialDefogLevelMinus.UseVisualStyleBackColor = true;
            this.buttonSpecialDefogLevelMinus.Click += new System.EventHandler(this.ButtonSpecialDefogLevelMinusClick);
            // 
            // trackBarSpecialDefogLevel
            // 
            this.trackBarSpecialDefogLevel.AutoSize = false;
            this.trackBarSpecialDefogLevel.Location = new System.Drawing.Point(641, 140);
            this.trackBarSpecialDefogLevel.Name = "trackBarSpecialDefogLevel";
            this.trackBarSpecialDefogLevel.Size = new System.Drawing.Size(188, 37);
            this.trackBarSpecialDefogLevel.TabIndex = 48;
            this.trackBarSpecialDefogLevel.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarSpecialDefogLevel.ValueChanged += new System.EventHandler(this.TrackBarSpecialDefogLevelValueChanged);
            this.trackBarSpecialDefogLevel.MouseCaptureChanged += new System.EventHandler(this.TrackBarSpecialDefogLevelMouseCaptureChanged);
            // 
            // labelSpecialDefogLevel
            // 
            this.labelSpecialDefogLevel.AutoSize = true;
            this.labelSpecialDefogLevel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSpecialDefogLevel.Location = new System.Drawing.Point(492, 150);
            this.labelSpecialDefogLevel.Name = "labelSpecialDefogLevel";
            this.labelSpecialDefogLevel.Size = new System.Drawing.Size(70, 16);
            this.labelSpecialDefogLevel.TabIndex = 47;
            this.labelSpecialDefogLevel.Text = "Defog level";
            // 
            // labelSpecialDefog
            // 
            this.labelSpecialDefog.AutoSize = true;
            this.labelSpecialDefog.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSpecialDefog.Location = new System.Drawing.Point(16, 146);
            this.labelSpecialDefog.Name = "labelSpecialDefog";
            this.labelSpecialDefog.Size = new System.Drawing.Size(40, 16);
            this.labelSpecialDefog.TabIndex = 46;
            this.labelSpecialDefog.Text = "Defog";
            // 
            // comboBoxSpecialDefog
            // 
            this.comboBoxSpecialDefog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpecialDefog.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxSpecialDefog.FormattingEnabled = true;
            this.comboBoxSpecialDefog.Location = new System.Drawing.Point(134, 145);
            this.comboBoxSpecialDefog.Name = "comboBoxSpecialDefog";
            this.comboBoxSpecialDefog.Size = new System.Drawing.Size(331, 21);
            this.comboBoxSpecialDefog.TabIndex = 45;
            this.comboBoxSpecialDefog.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSpecialDefogSelectedIndexChanged);
            // 
            // labelSpecialColorLevelValue
            // 
            this.labelSpecialColorLevelValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSpecialColorLevelValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelSpecialColorLevelValue.Location = new System.Drawing.Point(413, 100);
            this.labelSpecialColorLevelValue.Name = "labelSpecialColorLevelValue";
            this.labelSpecialColorLevelValue.Size = new System.Drawing.Size(33, 28);
            this.labelSpecialColorLevelValue.TabIndex = 44;
            this.labelSpecialColorLevelValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSpecialColorLevelPlus
            // 
            this.buttonSpecialColorLevelPlus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonSpecialColorLevelPlus.Location = new System.Drawing.Point(373, 100);
            this.buttonSpecialColorLevelPlus.Name = "buttonSpecialColorLevelPlus";
            this.buttonSpecialColorLevelPlus.Size = new System.Drawing.Size(34, 28);
            this.buttonSpecialColorLevelPlus.TabIndex = 43;
            this.buttonSpecialColorLevelPlus.Text = "+";
            this.buttonSpecialColorLevelPlus.UseVisualStyleBackColor = true;
            this.buttonSpecialColorLevelPlus.Click += new System.EventHandler(this.ButtonSpecialColorLevelPlusClick);
            // 
            // buttonSpecialColorLevelMinus
            // 
            this.buttonSpecialColorLevelMinus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonSpecialColorLevelMinus.Location = new System.Drawing.Point(134, 101);
            this.buttonSpecialColorLevelMinus.Name = "buttonSpecialColorLevelMinus";
            this.buttonSpecialColorLevelMinus.Size = new System.Drawing.Size(34, 28);
            this.buttonSpecialColorLevelMinus.TabIndex = 42;
            this.buttonSpecialColorLevelMinus.Text = "-";
            this.buttonSpecialColorLevelMinus.UseVisualStyleBackColor = true;
            this.buttonSpecialColorLevelMinus.Click += new System.EventHandler(this.ButtonSpecialColorLevelMinusClick);
            // 
            // trackBarSpecialColorLevel
            // 
            this.trackBarSpecialColorLevel.AutoSize = false;
            this.trackBarSpecialColorLevel.Location = new System.Drawing.Point(174, 95);
            this.trackBarSpecialColorLevel.Name = "trackBarSpecialColorLevel";
            this.trackBarSpecialColorLevel.Size = new System.Drawing.Size(188, 37);
            this.trackBarSpecialColorLevel.TabIndex = 41;
            this.trackBarSpecialColorLevel.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarSpecialColorLevel.ValueChanged += new System.EventHandler(this.TrackBarSpecialColorLevelValueChanged);
            this.trackBarSpecialColorLevel.MouseCaptureChanged += new System.EventHandler(this.TrackBarSpecialColorLevelMouseCaptureChanged);
            // 
            // labelSpecialColorLevel
            // 
            this.labelSpecialColorLevel.AutoSize = true;
            this.labelSpecialColorLevel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSpecialColorLevel.Location = new System.Drawing.Point(16, 104);
            this.labelSpecialColorLevel.Name = "labelSpecialColorLevel";
            this.labelSpecialColorLevel.Size = new System.Drawing.Size(67, 16);
            this.labelSpecialColorLevel.TabIndex = 40;
            this.labelSpecialColorLevel.Text = "Color level";
            // 
            // labelSpecialGamma
            // 
            this.labelSpecialGamma.AutoSize = true;
            this.labelSpecialGamma.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSpecialGamma.Location = new System.Drawing.Point(16, 56);
            this.labelSpecialGamma.Name = "labelSpecialGamma";
            this.labelSpecialGamma.Size = new System.Drawing.Size(51, 16);
            this.labelSpecialGamma.TabIndex = 32;
            this.labelSpecialGamma.Text = "Gamma";
            // 
            // comboBoxSpecialGamma
            // 
            this.comboBoxSpecialGamma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpecialGamma.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxSpecialGamma.FormattingEnabled = true;
            this.comboBoxSpecialGamma.Location = new System.Drawing.Point(134, 58);
            this.comboBoxSpecialGamma.Name = "comboBoxSpecialGamma";
            this.comboBoxSpecialGamma.Size = new System.Drawing.Size(331, 21);
            this.comboBoxSpecialGamma.TabIndex = 31;
            this.comboBoxSpecialGamma.SelectedIndexChanged += new System.EventHandler(this.SetSpecial);
            // 
            // labelSpecialSharpnessLevel
            // 
            this.labelSpecialSharpnessLevel.AutoSize = true;
            this.labelSpecialSharpnessLevel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSpecialSharpnessLevel.Location = new System.Drawing.Point(492, 25);
            this.labelSpecialSharpnessLevel.Name = "labelSpecialSharpnessLevel";
            this.labelSpecialSharpnessLevel.Size = new System.Drawing.Size(97, 16);
            this.labelSpecialSharpnessLevel.TabIndex = 30;
            this.labelSpecialSharpnessLevel.Text = "Sharpness level";
            // 
            // comboBoxSpecialSharpnessLevel
            // 
            this.comboBoxSpecialSharpnessLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpecialSharpnessLevel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxSpecialSharpnessLevel.FormattingEnabled = true;
            this.comboBoxSpecialSharpnessLevel.Location = new System.Drawing.Point(601, 22);
            this.comboBoxSpecialSharpnessLevel.Name = "comboBoxSpecialSharpnessLevel";
            this.comboBoxSpecialSharpnessLevel.Size = new System.Drawing.Size(331, 21);
            this.comboBoxSpecialSharpnessLevel.TabIndex = 29;
            this.comboBoxSpecialSharpnessLevel.SelectedIndexChanged += new System.EventHandler(this.SetSpecial);
            // 
            // labelSpecialSharpnessMode
            // 
            this.labelSpecialSharpnessMode.AutoSize = true;
            this.labelSpecialSharpnessMode.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSpecialSharpnessMode.Location = new System.Drawing.Point(16, 23);
            this.labelSpecialSharpnessMode.Name = "labelSpecialSharpnessMode";
            this.labelSpecialSharpnessMode.Size = new System.Drawing.Size(103, 16);
            this.labelSpecialSharpnessMode.TabIndex = 28;
            this.labelSpecialSharpnessMode.Text = "Sharpness mode";
            // 
            // comboBoxSpecialSharpnessMode
            // 
            this.comboBoxSpecialSharpnessMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpecialSharpnessMode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxSpecialSharpnessMode.FormattingEnabled = true;
            this.comboBoxSpecialSharpnessMode.Location = new System.Drawing.Point(134, 22);
            this.comboBoxSpecialSharpnessMode.Name = "comboBoxSpecialSharpnessMode";
            this.comboBoxSpecialSharpnessMode.Size = new System.Drawing.Size(331, 21);
            this.comboBoxSpecialSharpnessMode.TabIndex = 27;
            this.comboBoxSpecialSharpnessMode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSpecialSharpnessModeSelectedIndexChanged);
            // 
            // tabPageOsd
            // 
            this.tabPageOsd.Controls.Add(this.checkBoxOsdCameraTitle);
            this.tabPageOsd.Controls.Add(this.textBoxOsdCameraTitle);
            this.tabPageOsd.Controls.Add(this.labelOsdTimePositionYValue);
            this.tabPageOsd.Controls.Add(this.buttonOsdTimePositionYPlus);
            this.tabPageOsd.Controls.Add(this.buttonOsdTimePositionYMinus);
            this.tabPageOsd.Controls.Add(this.trackBarOsdTimePositionY);
            this.tabPageOsd.Controls.Add(this.labelOsdTimePositionY);
            this.tabPageOsd.Controls.Add(this.labelOsdTimePositionXValue);
            this.tabPageOsd.Controls.Add(this.buttonOsdTimePositionXPlus);
            this.tabPageOsd.Controls.Add(this.buttonOsdTimePositionXMinus);
            this.tabPageOsd.Controls.Add(this.trackBarOsdTimePositionX);
            this.tabPageOsd.Controls.Add(this.labelOsdTimePositionX);
            this.tabPageOsd.Controls.Add(this.labelOsdDateNotation);
            this.tabPageOsd.Controls.Add(this.comboBoxOsdDateNotation);
            this.tabPageOsd.Controls.Add(this.labelOsdTimeDisplay);
            this.tabPageOsd.Controls.Add(this.comboBoxOsdTimeDisplay);
            this.tabPageOsd.Controls.Add(this.labelOsdTitlePositionYValue);
            this.tabPageOsd.Controls.Add(this.buttonOsdTiltePositionYPlus);
            this.tabPageOsd.Controls.Add(this.buttonOsdTiltePositionYMinus);
            this.tabPageOsd.Controls.Add(this.trackBarOsdTitlePositionY);
            this.tabPageOsd.Controls.Add(this.labelOsdTitlePositionY);
            this.tabPageOsd.Controls.Add(this.labelOsdTitlePositionXValue);
            this.tabPageOsd.Controls.Add(this.buttonOsdTitlePositionXPlus);
            this.tabPageOsd.Controls.Add(this.buttonOsdTitlePositionXMinus);
            this.tabPageOsd.Controls.Add(this.trackBarOsdTitlePositionX);
            this.tabPageOsd.Controls.Add(this.labelOsdTitlePositionX);
            this.tabPageOsd.Controls.Add(this.label1);
            this.tabPageOsd.Controls.Add(this.labelOsdCameraTitle);
            this.tabPageOsd.Controls.Add(this.comboBoxOsdTitleOverlay);
            this.tabPageOsd.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.tabPageOsd.Location = new System.Drawing.Point(4, 22);
            this.tabPageOsd.Name = "tabPageOsd";
            this.tabPageOsd.Size = new System.Drawing.Size(952, 265);
            this.tabPageOsd.TabIndex = 7;
            this.tabPageOsd.Text = "OSD";
            this.tabPageOsd.UseVisualStyleBackColor = true;
            // 
            // checkBoxOsdCameraTitle
            // 
            this.checkBoxOsdCameraTitle.AutoSize = true;
            this.checkBoxOsdCameraTitle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.checkBoxOsdCameraTitle.Location = new System.Drawing.Point(485, 23);
            this.checkBoxOsdCameraTitle.Name = "checkBoxOsdCameraTitle";
            this.checkBoxOsdCameraTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxOsdCameraTitle.Size = new System.Drawing.Size(112, 17);
            this.checkBoxOsdCameraTitle.TabIndex = 73;
            this.checkBoxOsdCameraTitle.Text = "Apply camera title";
            this.checkBoxOsdCameraTitle.UseVisualStyleBackColor = true;
            // 
            // textBoxOsdCameraTitle
            // 
            this.textBoxOsdCameraTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxOsdCameraTitle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxOsdCameraTitle.Location = new System.Drawing.Point(646, 19);
            this.textBoxOsdCameraTitle.Name = "textBoxOsdCameraTitle";
            this.textBoxOsdCameraTitle.ReadOnly = true;
            this.textBoxOsdCameraTitle.Size = new System.Drawing.Size(188, 21);
            this.textBoxOsdCameraTitle.TabIndex = 72;
            this.textBoxOsdCameraTitle.TextChanged += new System.EventHandler(this.TextBoxOsdCameraTitleTextChanged);
            // 
            // labelOsdTimePositionYValue
            // 
            this.labelOsdTimePositionYValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelOsdTimePositionYValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelOsdTimePositionYValue.Location = new System.Drawing.Point(902, 137);
            this.labelOsdTimePositionYValue.Name = "labelOsdTimePositionYValue";
            this.labelOsdTimePositionYValue.Size = new System.Drawing.Size(33, 28);
            this.labelOsdTimePositionYValue.TabIndex = 71;
            this.labelOsdTimePositionYValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOsdTimePositionYPlus
            // 
            this.buttonOsdTimePositionYPlus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonOsdTimePositionYPlus.Location = new System.Drawing.Point(853, 140);
            this.buttonOsdTimePositionYPlus.Name = "buttonOsdTimePositionYPlus";
            this.buttonOsdTimePositionYPlus.Size = new System.Drawing.Size(34, 28);
            this.buttonOsdTimePositionYPlus.TabIndex = 70;
            this.buttonOsdTimePositionYPlus.Text = "+";
            this.buttonOsdTimePositionYPlus.UseVisualStyleBackColor = true;
            this.buttonOsdTimePositionYPlus.Click += new System.EventHandler(this.ButtonOsdTimePositionYPlusClick);
            // 
            // buttonOsdTimePositionYMinus
            // 
            this.buttonOsdTimePositionYMinus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonOsdTimePositionYMinus.Location = new System.Drawing.Point(595, 140);
            this.buttonOsdTimePositionYMinus.Name = "buttonOsdTimePositionYMinus";
            this.buttonOsdTimePositionYMinus.Size = new System.Drawing.Size(34, 28);
            this.buttonOsdTimePositionYMinus.TabIndex = 69;
            this.buttonOsdTimePositionYMinus.Text = "-";
            this.buttonOsdTimePositionYMinus.UseVisualStyleBackColor = true;
            this.buttonOsdTimePositionYMinus.Click += new System.EventHandler(this.ButtonOsdTimePositionYMinusClick);
            // 
            // trackBarOsdTimePositionY
            // 
            this.trackBarOsdTimePositionY.AutoSize = false;
            this.trackBarOsdTimePositionY.Location = new System.Drawing.Point(646, 134);
            this.trackBarOsdTimePositionY.Name = "trackBarOsdTimePositionY";
            this.trackBarOsdTimePositionY.Size = new System.Drawing.Size(188, 37);
            this.trackBarOsdTimePositionY.TabIndex = 68;
            this.trackBarOsdTimePositionY.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarOsdTimePositionY.ValueChanged += new System.EventHandler(this.TrackBarOsdTimePositionYValueChanged);
            this.trackBarOsdTimePositionY.MouseCaptureChanged += new System.EventHandler(this.TrackBarOsdTimePositionYMouseCaptureChanged);
            // 
            // labelOsdTimePositionY
            // 
            this.labelOsdTimePositionY.AutoSize = true;
            this.labelOsdTimePositionY.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelOsdTimePositionY.Location = new System.Drawing.Point(483, 148);
            this.labelOsdTimePositionY.Name = "labelOsdTimePositionY";
            this.labelOsdTimePositionY.Size = new System.Drawing.Size(95, 16);
            this.labelOsdTimePositionY.TabIndex = 67;
            this.labelOsdTimePositionY.Text = "Time position Y";
            // 
            // labelOsdTimePositionXValue
            // 
            this.labelOsdTimePositionXValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelOsdTimePositionXValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelOsdTimePositionXValue.Location = new System.Drawing.Point(420, 137);
            this.labelOsdTimePositionXValue.Name = "labelOsdTimePositionXValue";
            this.labelOsdTimePositionXValue.Size = new System.Drawing.Size(33, 28);
            this.labelOsdTimePositionXValue.TabIndex = 66;
            this.labelOsdTimePositionXValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOsdTimePositionXPlus
            // 
            this.buttonOsdTimePositionXPlus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonOsdTimePositionXPlus.Location = new System.Drawing.Point(370, 137);
            this.buttonOsdTimePositionXPlus.Name = "buttonOsdTimePositionXPlus";
            this.buttonOsdTimePositionXPlus.Size = new System.Drawing.Size(34, 28);
            this.buttonOsdTimePositionXPlus.TabIndex = 65;
            this.buttonOsdTimePositionXPlus.Text = "+";
            this.buttonOsdTimePositionXPlus.UseVisualStyleBackColor = true;
            this.buttonOsdTimePositionXPlus.Click += new System.EventHandler(this.ButtonOsdTimePositionXPlusClick);
            // 
            // buttonOsdTimePositionXMinus
            // 
            this.buttonOsdTimePositionXMinus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonOsdTimePositionXMinus.Location = new System.Drawing.Point(122, 137);
            this.buttonOsdTimePositionXMinus.Name = "buttonOsdTimePositionXMinus";
            this.buttonOsdTimePositionXMinus.Size = new System.Drawing.Size(34, 28);
            this.buttonOsdTimePositionXMinus.TabIndex = 64;
            this.buttonOsdTimePositionXMinus.Text = "-";
            this.buttonOsdTimePositionXMinus.UseVisualStyleBackColor = true;
            this.buttonOsdTimePositionXMinus.Click += new System.EventHandler(this.ButtonOsdTimePositionXMinusClick);
            // 
            // trackBarOsdTimePositionX
            // 
            this.trackBarOsdTimePositionX.AutoSize = false;
            this.trackBarOsdTimePositionX.Location = new System.Drawing.Point(172, 132);
            this.trackBarOsdTimePositionX.Name = "trackBarOsdTimePositionX";
            this.trackBarOsdTimePositionX.Size = new System.Drawing.Size(188, 37);
            this.trackBarOsdTimePositionX.TabIndex = 63;
            this.trackBarOsdTimePositionX.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarOsdTimePositionX.ValueChanged += new System.EventHandler(this.TrackBarOsdTimePositionXValueChanged);
            this.trackBarOsdTimePositionX.MouseCaptureChanged += new System.EventHandler(this.TrackBarOsdTimePositionXMouseCaptureChanged);
            // 
            // labelOsdTimePositionX
            // 
            this.labelOsdTimePositionX.AutoSize = true;
            this.labelOsdTimePositionX.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelOsdTimePositionX.Location = new System.Drawing.Point(16, 142);
            this.labelOsdTimePositionX.Name = "labelOsdTimePositionX";
            this.labelOsdTimePositionX.Size = new System.Drawing.Size(96, 16);
            this.labelOsdTimePositionX.TabIndex = 62;
            this.labelOsdTimePositionX.Text = "Time position X";
            // 
            // labelOsdDateNotation
            // 
            this.labelOsdDateNotation.AutoSize = true;
            this.labelOsdDateNotation.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelOsdDateNotation.Location = new System.Drawing.Point(483, 108);
            this.labelOsdDateNotation.Name = "labelOsdDateNotation";
            this.labelOsdDateNotation.Size = new System.Drawing.Size(83, 16);
            this.labelOsdDateNotation.TabIndex = 61;
            this.labelOsdDateNotation.Text = "Date notation";
            // 
            // comboBoxOsdDateNotation
            // 
            this.comboBoxOsdDateNotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOsdDateNotation.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxOsdDateNotation.FormattingEnabled = true;
            this.comboBoxOsdDateNotation.Location = new System.Drawing.Point(595, 105);
            this.comboBoxOsdDateNotation.Name = "comboBoxOsdDateNotation";
            this.comboBoxOsdDateNotation.Size = new System.Drawing.Size(331, 21);
            this.comboBoxOsdDateNotation.TabIndex = 60;
            this.comboBoxOsdDateNotation.SelectedIndexChanged += new System.EventHandler(this.ComboBoxOsdDateNotationSelectedIndexChanged);
            // 
            // labelOsdTimeDisplay
            // 
            this.labelOsdTimeDisplay.AutoSize = true;
            this.labelOsdTimeDisplay.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelOsdTimeDisplay.Location = new System.Drawing.Point(16, 105);
            this.labelOsdTimeDisplay.Name = "labelOsdTimeDisplay";
            this.labelOsdTimeDisplay.Size = new System.Drawing.Size(79, 16);
            this.labelOsdTimeDisplay.TabIndex = 59;
            this.labelOsdTimeDisplay.Text = "Time display";
            // 
            // comboBoxOsdTimeDisplay
            // 
            this.comboBoxOsdTimeDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOsdTimeDisplay.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxOsdTimeDisplay.FormattingEnabled = true;
            this.comboBoxOsdTimeDisplay.Location = new System.Drawing.Point(122, 102);
            this.comboBoxOsdTimeDisplay.Name = "comboBoxOsdTimeDisplay";
            this.comboBoxOsdTimeDisplay.Size = new System.Drawing.Size(331, 21);
            this.comboBoxOsdTimeDisplay.TabIndex = 58;
            this.comboBoxOsdTimeDisplay.SelectedIndexChanged += new System.EventHandler(this.ComboBoxOsdTimeDisplaySelectedIndexChanged);
            // 
            // labelOsdTitlePositionYValue
            // 
            this.labelOsdTitlePositionYValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelOsdTitlePositionYValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelOsdTitlePositionYValue.Location = new System.Drawing.Point(902, 52);
            this.labelOsdTitlePositionYValue.Name = "labelOsdTitlePositionYValue";
            this.labelOsdTitlePositionYValue.Size = new System.Drawing.Size(33, 28);
            this.labelOsdTitlePositionYValue.TabIndex = 57;
            this.labelOsdTitlePositionYValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOsdTiltePositionYPlus
            // 
            this.buttonOsdTiltePositionYPlus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonOsdTiltePositionYPlus.Location = new System.Drawing.Point(853, 55);
            this.buttonOsdTiltePositionYPlus.Name = "buttonOsdTiltePositionYPlus";
            this.buttonOsdTiltePositionYPlus.Size = new System.Drawing.Size(34, 28);
            this.buttonOsdTiltePositionYPlus.TabIndex = 56;
            this.buttonOsdTiltePositionYPlus.Text = "+";
            this.buttonOsdTiltePositionYPlus.UseVisualStyleBackColor = true;
            this.buttonOsdTiltePositionYPlus.Click += new System.EventHandler(this.ButtonOsdTiltePositionYPlusClick);
            // 
            // buttonOsdTiltePositionYMinus
            // 
            this.buttonOsdTiltePositionYMinus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonOsdTiltePositionYMinus.Location = new System.Drawing.Point(595, 55);
            this.buttonOsdTiltePositionYMinus.Name = "buttonOsdTiltePositionYMinus";
            this.buttonOsdTiltePositionYMinus.Size = new System.Drawing.Size(34, 28);
            this.buttonOsdTiltePositionYMinus.TabIndex = 55;
            this.buttonOsdTiltePositionYMinus.Text = "-";
            this.buttonOsdTiltePositionYMinus.UseVisualStyleBackColor = true;
            this.buttonOsdTiltePositionYMinus.Click += new System.EventHandler(this.ButtonOsdTiltePositionYMinusClick);
            // 
            // trackBarOsdTitlePositionY
            // 
            this.trackBarOsdTitlePositionY.AutoSize = false;
            this.trackBarOsdTitlePositionY.Location = new System.Drawing.Point(646, 49);
            this.trackBarOsdTitlePositionY.Name = "trackBarOsdTitlePositionY";
            this.trackBarOsdTitlePositionY.Size = new System.Drawing.Size(188, 37);
            this.trackBarOsdTitlePositionY.TabIndex = 54;
            this.trackBarOsdTitlePositionY.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarOsdTitlePositionY.ValueChanged += new System.EventHandler(this.TrackBarOsdTitlePositionYValueChanged);
            this.trackBarOsdTitlePositionY.MouseCaptureChanged += new System.EventHandler(this.TrackBarOsdTitlePositionYMouseCaptureChanged);
            // 
            // labelOsdTitlePositionY
            // 
            this.labelOsdTitlePositionY.AutoSize = true;
            this.labelOsdTitlePositionY.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelOsdTitlePositionY.Location = new System.Drawing.Point(483, 57);
            this.labelOsdTitlePositionY.Name = "labelOsdTitlePositionY";
            this.labelOsdTitlePositionY.Size = new System.Drawing.Size(91, 16);
            this.labelOsdTitlePositionY.TabIndex = 53;
            this.labelOsdTitlePositionY.Text = "Title position Y";
            // 
            // labelOsdTitlePositionXValue
            // 
            this.labelOsdTitlePositionXValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelOsdTitlePositionXValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelOsdTitlePositionXValue.Location = new System.Drawing.Point(420, 52);
            this.labelOsdTitlePositionXValue.Name = "labelOsdTitlePositionXValue";
            this.labelOsdTitlePositionXValue.Size = new System.Drawing.Size(33, 28);
            this.labelOsdTitlePositionXValue.TabIndex = 52;
            this.labelOsdTitlePositionXValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOsdTitlePositionXPlus
            // 
            this.buttonOsdTitlePositionXPlus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonOsdTitlePositionXPlus.Location = new System.Drawing.Point(370, 52);
            this.buttonOsdTitlePositionXPlus.Name = "buttonOsdTitlePositionXPlus";
            this.buttonOsdTitlePositionXPlus.Size = new System.Drawing.Size(34, 28);
            this.buttonOsdTitlePositionXPlus.TabIndex = 51;
            this.buttonOsdTitlePositionXPlus.Text = "+";
            this.buttonOsdTitlePositionXPlus.UseVisualStyleBackColor = true;
            this.buttonOsdTitlePositionXPlus.Click += new System.EventHandler(this.ButtonOsdTitlePositionXPlusClick);
            // 
            // buttonOsdTitlePositionXMinus
            // 
            this.buttonOsdTitlePositionXMinus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonOsdTitlePositionXMinus.Location = new System.Drawing.Point(122, 52);
            this.buttonOsdTitlePositionXMinus.Name = "buttonOsdTitlePositionXMinus";
            this.buttonOsdTitlePositionXMinus.Size = new System.Drawing.Size(34, 28);
            this.buttonOsdTitlePositionXMinus.TabIndex = 50;
            this.buttonOsdTitlePositionXMinus.Text = "-";
            this.buttonOsdTitlePositionXMinus.UseVisualStyleBackColor = true;
            this.buttonOsdTitlePositionXMinus.Click += new System.EventHandler(this.ButtonOsdTitlePositionXMinusClick);
            // 
            // trackBarOsdTitlePositionX
            // 
            this.trackBarOsdTitlePositionX.AutoSize = false;
            this.trackBarOsdTitlePositionX.Location = new System.Drawing.Point(172, 47);
            this.trackBarOsdTitlePositionX.Name = "trackBarOsdTitlePositionX";
            this.trackBarOsdTitlePositionX.Size = new System.Drawing.Size(188, 37);
            this.trackBarOsdTitlePositionX.TabIndex = 49;
            this.trackBarOsdTitlePositionX.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarOsdTitlePositionX.ValueChanged += new System.EventHandler(this.TrackBarOsdTitlePositionXValueChanged);
            this.trackBarOsdTitlePositionX.MouseCaptureChanged += new System.EventHandler(this.TrackBarOsdTitlePositionXMouseCaptureChanged);
            // 
            // labelOsdTitlePositionX
            // 
            this.labelOsdTitlePositionX.AutoSize = true;
            this.labelOsdTitlePositionX.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelOsdTitlePositionX.Location = new System.Drawing.Point(16, 57);
            this.labelOsdTitlePositionX.Name = "labelOsdTitlePositionX";
            this.labelOsdTitlePositionX.Size = new System.Drawing.Size(92, 16);
            this.labelOsdTitlePositionX.TabIndex = 48;
            this.labelOsdTitlePositionX.Text = "Title position X";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label1.Location = new System.Drawing.Point(841, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 47;
            this.label1.Text = "(a~z,A~Z,0~9,-,.)";
            // 
            // labelOsdCameraTitle
            // 
            this.labelOsdCameraTitle.AutoSize = true;
            this.labelOsdCameraTitle.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelOsdCameraTitle.Location = new System.Drawing.Point(16, 23);
            this.labelOsdCameraTitle.Name = "labelOsdCameraTitle";
            this.labelOsdCameraTitle.Size = new System.Drawing.Size(77, 16);
            this.labelOsdCameraTitle.TabIndex = 30;
            this.labelOsdCameraTitle.Text = "Title overlay";
            // 
            // comboBoxOsdTitleOverlay
            // 
            this.comboBoxOsdTitleOverlay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOsdTitleOverlay.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxOsdTitleOverlay.FormattingEnabled = true;
            this.comboBoxOsdTitleOverlay.Location = new System.Drawing.Point(122, 20);
            this.comboBoxOsdTitleOverlay.Name = "comboBoxOsdTitleOverlay";
            this.comboBoxOsdTitleOverlay.Size = new System.Drawing.Size(331, 21);
            this.comboBoxOsdTitleOverlay.TabIndex = 29;
            this.comboBoxOsdTitleOverlay.SelectedIndexChanged += new System.EventHandler(this.ComboBoxOsdTitleOverlaySelectedIndexChanged);
            // 
            // tabPageOsdNew
            // 
            this.tabPageOsdNew.Controls.Add(this.radTimeGridview);
            this.tabPageOsdNew.Controls.Add(this.timeCheckBox);
            this.tabPageOsdNew.Controls.Add(this.dateTimeLabel);
            this.tabPageOsdNew.Controls.Add(this.optionLabel);
            this.tabPageOsdNew.Controls.Add(this.tableLayoutPanel1);
            this.tabPageOsdNew.Controls.Add(this.titleCheckBox);
            this.tabPageOsdNew.Controls.Add(this.addTitleButton);
            this.tabPageOsdNew.Controls.Add(this.radTitleGridview);
            this.tabPageOsdNew.Controls.Add(this.titleLabel);
            this.tabPageOsdNew.Location = new System.Drawing.Point(4, 22);
            this.tabPageOsdNew.Name = "tabPageOsdNew";
            this.tabPageOsdNew.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOsdNew.Size = new System.Drawing.Size(952, 265);
            this.tabPageOsdNew.TabIndex = 10;
            this.tabPageOsdNew.Text = "OSD";
            this.tabPageOsdNew.UseVisualStyleBackColor = true;
            // 
            // radTimeGridview
            // 
            this.radTimeGridview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radTimeGridview.BackColor = System.Drawing.SystemColors.Control;
            this.radTimeGridview.Cursor = System.Windows.Forms.Cursors.Default;
            this.radTimeGridview.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radTimeGridview.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radTimeGridview.Location = new System.Drawing.Point(14, 199);
            this.radTimeGridview.Margin = new System.Windows.Forms.Padding(3, 5, 5, 5);
            // 
            // 
            // 
            this.radTimeGridview.MasterTemplate.AllowAddNewRow = false;
            this.radTimeGridview.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radTimeGridview.MasterTemplate.AllowColumnReorder = false;
            this.radTimeGridview.MasterTemplate.AllowDeleteRow = false;
            this.radTimeGridview.MasterTemplate.AllowDragToGroup = false;
            this.radTimeGridview.MasterTemplate.AllowRowResize = false;
            this.radTimeGridview.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.radTimeGridview.MasterTemplate.EnableGrouping = false;
            this.radTimeGridview.MasterTemplate.ShowRowHeaderColumn = false;
            this.radTimeGridview.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radTimeGridview.Name = "radTimeGridview";
            this.radTimeGridview.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // 
            // 
            this.radTimeGridview.RootElement.ControlBounds = new System.Drawing.Rectangle(14, 199, 240, 150);
            this.radTimeGridview.RootElement.EnableBorderHighlight = true;
            this.radTimeGridview.Size = new System.Drawing.Size(540, 60);
            this.radTimeGridview.TabIndex = 121;
            this.radTimeGridview.ThemeName = "VisualStudio2012Light";
            // 
            // timeCheckBox
            // 
            this.timeCheckBox.AutoEllipsis = true;
            this.timeCheckBox.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.timeCheckBox.Location = new System.Drawing.Point(161, 168);
            this.timeCheckBox.Name = "timeCheckBox";
            this.timeCheckBox.Size = new System.Drawing.Size(68, 23);
            this.timeCheckBox.TabIndex = 120;
            this.timeCheckBox.Text = "사용";
            this.timeCheckBox.UseVisualStyleBackColor = true;
            // 
            // dateTimeLabel
            // 
            this.dateTimeLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.dateTimeLabel.Location = new System.Drawing.Point(17, 168);
            this.dateTimeLabel.Margin = new System.Windows.Forms.Padding(3);
            this.dateTimeLabel.Name = "dateTimeLabel";
            this.dateTimeLabel.Size = new System.Drawing.Size(138, 23);
            this.dateTimeLabel.TabIndex = 119;
            this.dateTimeLabel.Text = "Time overlay";
            this.dateTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // optionLabel
            // 
            this.optionLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.optionLabel.Location = new System.Drawing.Point(585, 16);
            this.optionLabel.Margin = new System.Windows.Forms.Padding(3);
            this.optionLabel.Name = "optionLabel";
            this.optionLabel.Size = new System.Drawing.Size(359, 23);
            this.optionLabel.TabIndex = 118;
            this.optionLabel.Text = "Option";
            this.optionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(585, 44);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(359, 213);
            this.tableLayoutPanel1.TabIndex = 117;
            // 
            // titleCheckBox
            // 
            this.titleCheckBox.AutoEllipsis = true;
            this.titleCheckBox.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.titleCheckBox.Location = new System.Drawing.Point(161, 17);
            this.titleCheckBox.Name = "titleCheckBox";
            this.titleCheckBox.Size = new System.Drawing.Size(68, 23);
            this.titleCheckBox.TabIndex = 113;
            this.titleCheckBox.Text = "사용";
            this.titleCheckBox.UseVisualStyleBackColor = true;
            // 
            // addTitleButton
            // 
            this.addTitleButton.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.addTitleButton.Location = new System.Drawing.Point(235, 16);
            this.addTitleButton.Name = "addTitleButton";
            this.addTitleButton.Size = new System.Drawing.Size(75, 25);
            this.addTitleButton.TabIndex = 112;
            this.addTitleButton.Text = "Add";
            this.addTitleButton.UseVisualStyleBackColor = true;
            // 
            // radTitleGridview
            // 
            this.radTitleGridview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radTitleGridview.BackColor = System.Drawing.SystemColors.Control;
            this.radTitleGridview.Cursor = System.Windows.Forms.Cursors.Default;
            this.radTitleGridview.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radTitleGridview.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radTitleGridview.Location = new System.Drawing.Point(14, 43);
            this.radTitleGridview.Margin = new System.Windows.Forms.Padding(3, 5, 5, 5);
            // 
            // 
            // 
            this.radTitleGridview.MasterTemplate.AllowAddNewRow = false;
            this.radTitleGridview.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radTitleGridview.MasterTemplate.AllowColumnReorder = false;
            this.radTitleGridview.MasterTemplate.AllowDeleteRow = false;
            this.radTitleGridview.MasterTemplate.AllowDragToGroup = false;
            this.radTitleGridview.MasterTemplate.AllowRowResize = false;
            this.radTitleGridview.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.radTitleGridview.MasterTemplate.EnableGrouping = false;
            this.radTitleGridview.MasterTemplate.ShowRowHeaderColumn = false;
            this.radTitleGridview.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.radTitleGridview.Name = "radTitleGridview";
            this.radTitleGridview.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // 
            // 
            this.radTitleGridview.RootElement.ControlBounds = new System.Drawing.Rectangle(14, 43, 240, 150);
            this.radTitleGridview.RootElement.EnableBorderHighlight = true;
            this.radTitleGridview.Size = new System.Drawing.Size(540, 120);
            this.radTitleGridview.TabIndex = 111;
            this.radTitleGridview.ThemeName = "VisualStudio2012Light";
            // 
            // titleLabel
            // 
            this.titleLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.titleLabel.Location = new System.Drawing.Point(16, 16);
            this.titleLabel.Margin = new System.Windows.Forms.Padding(3);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(138, 23);
            this.titleLabel.TabIndex = 31;
            this.titleLabel.Text = "Title overlay";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageIR
            // 
            this.tabPageIR.Controls.Add(this.labelIRLevelValue);
            this.tabPageIR.Controls.Add(this.buttonIRLevelUP);
            this.tabPageIR.Controls.Add(this.buttonIRLevelDOWN);
            this.tabPageIR.Controls.Add(this.trackBarIRLevel);
            this.tabPageIR.Controls.Add(this.comboBoxIRMode);
            this.tabPageIR.Controls.Add(this.labelIRLevel);
            this.tabPageIR.Controls.Add(this.labelIRMode);
            this.tabPageIR.Location = new System.Drawing.Point(4, 22);
            this.tabPageIR.Name = "tabPageIR";
            this.tabPageIR.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIR.Size = new System.Drawing.Size(952, 265);
            this.tabPageIR.TabIndex = 8;
            this.tabPageIR.Text = "IR";
            this.tabPageIR.UseVisualStyleBackColor = true;
            // 
            // labelIRLevelValue
            // 
            this.labelIRLevelValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelIRLevelValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelIRLevelValue.Location = new System.Drawing.Point(348, 64);
            this.labelIRLevelValue.Name = "labelIRLevelValue";
            this.labelIRLevelValue.Size = new System.Drawing.Size(33, 25);
            this.labelIRLevelValue.TabIndex = 5;
            this.labelIRLevelValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonIRLevelUP
            // 
            this.buttonIRLevelUP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonIRLevelUP.Location = new System.Drawing.Point(309, 63);
            this.buttonIRLevelUP.Name = "buttonIRLevelUP";
            this.buttonIRLevelUP.Size = new System.Drawing.Size(33, 25);
            this.buttonIRLevelUP.TabIndex = 4;
            this.buttonIRLevelUP.Text = "+";
            this.buttonIRLevelUP.UseVisualStyleBackColor = true;
            this.buttonIRLevelUP.Click += new System.EventHandler(this.buttonIRLevelUP_Click);
            // 
            // buttonIRLevelDOWN
            // 
            this.buttonIRLevelDOWN.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonIRLevelDOWN.Location = new System.Drawing.Point(84, 63);
            this.buttonIRLevelDOWN.Name = "buttonIRLevelDOWN";
            this.buttonIRLevelDOWN.Size = new System.Drawing.Size(33, 25);
            this.buttonIRLevelDOWN.TabIndex = 4;
            this.buttonIRLevelDOWN.Text = "-";
            this.buttonIRLevelDOWN.UseVisualStyleBackColor = true;
            this.buttonIRLevelDOWN.Click += new System.EventHandler(this.buttonIRLevelDOWN_Click);
            // 
            // trackBarIRLevel
            // 
            this.trackBarIRLevel.AutoSize = false;
            this.trackBarIRLevel.Location = new System.Drawing.Point(123, 54);
            this.trackBarIRLevel.Name = "trackBarIRLevel";
            this.trackBarIRLevel.Size = new System.Drawing.Size(180, 41);
            this.trackBarIRLevel.TabIndex = 3;
            this.trackBarIRLevel.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarIRLevel.ValueChanged += new System.EventHandler(this.TrackBarIrLevelValueChanged);
            this.trackBarIRLevel.MouseCaptureChanged += new System.EventHandler(this.TrackBarIrLevelMouseCaptureChanged);
            // 
            // comboBoxIRMode
            // 
            this.comboBoxIRMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIRMode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxIRMode.FormattingEnabled = true;
            this.comboBoxIRMode.Location = new System.Drawing.Point(84, 20);
            this.comboBoxIRMode.Name = "comboBoxIRMode";
            this.comboBoxIRMode.Size = new System.Drawing.Size(297, 21);
            this.comboBoxIRMode.TabIndex = 2;
            this.comboBoxIRMode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxIRModeSelectedIndexChanged);
            // 
            // labelIRLevel
            // 
            this.labelIRLevel.AutoSize = true;
            this.labelIRLevel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelIRLevel.Location = new System.Drawing.Point(16, 71);
            this.labelIRLevel.Name = "labelIRLevel";
            this.labelIRLevel.Size = new System.Drawing.Size(36, 16);
            this.labelIRLevel.TabIndex = 1;
            this.labelIRLevel.Text = "Level";
            // 
            // labelIRMode
            // 
            this.labelIRMode.AutoSize = true;
            this.labelIRMode.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelIRMode.Location = new System.Drawing.Point(16, 23);
            this.labelIRMode.Name = "labelIRMode";
            this.labelIRMode.Size = new System.Drawing.Size(38, 16);
            this.labelIRMode.TabIndex = 0;
            this.labelIRMode.Text = "Mode";
            // 
            // CameraSetupForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(981, 691);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CameraSetupForm";
            this.Text = "Camera Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraSetupForm_FormClosing);
            this.Load += new System.EventHandler(this.CameraSetupForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CameraSetupForm_KeyDown);
            this.Resize += new System.EventHandler(this.CameraSetupForm_Resize);
            this.panelTop.ResumeLayout(false);
            this.panelTopLeft.ResumeLayout(false);
            this.panelTopLeft.PerformLayout();
            this.panelTopRight.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageSensor.ResumeLayout(false);
            this.tabPageSensor.PerformLayout();
            this.tabPageSsdr.ResumeLayout(false);
            this.tabPageSsdr.PerformLayout();
            this.tabPageWhiteBalance.ResumeLayout(false);
            this.tabPageWhiteBalance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBlueGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRedGain)).EndInit();
            this.tabPageBackLight.ResumeLayout(false);
            this.tabPageBackLight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBackLightRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBackLightBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBackLightLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBackLightTop)).EndInit();
            this.tabPageExposure.ResumeLayout(false);
            this.tabPageExposure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExposureBrightness)).EndInit();
            this.tabPageDayNight.ResumeLayout(false);
            this.tabPageDayNight.PerformLayout();
            this.tabPageSpecial.ResumeLayout(false);
            this.tabPageSpecial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpecialDefogLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpecialColorLevel)).EndInit();
            this.tabPageOsd.ResumeLayout(false);
            this.tabPageOsd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOsdTimePositionY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOsdTimePositionX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOsdTitlePositionY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOsdTitlePositionX)).EndInit();
            this.tabPageOsdNew.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTimeGridview.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTimeGridview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTitleGridview.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTitleGridview)).EndInit();
            this.tabPageIR.ResumeLayout(false);
            this.tabPageIR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarIRLevel)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;

        private System.Windows.Forms.Panel panelBottom;
        private FlyleafLib.Controls.Flyleaf flyleaf1;
        private System.Windows.Forms.TextBox textBoxMac;
        private System.Windows.Forms.ComboBox comboBoxDisplayDevice;
        private System.Windows.Forms.Label labelDisplayDevice;
        private System.Windows.Forms.ComboBox comboBoxModelName;
        private System.Windows.Forms.Label labelModelName;
        private System.Windows.Forms.ComboBox comboBoxChannel;
        private System.Windows.Forms.Label labelChannel;
        private System.Windows.Forms.Panel panelTopLeft;
        private System.Windows.Forms.Panel panelTopRight;
        private System.Windows.Forms.CheckBox checkBoxPreferShutterAI;
        private System.Windows.Forms.Label labelWdrControl;
        private System.Windows.Forms.ComboBox comboBoxWdrControl;
        private System.Windows.Forms.Label labelSpecialDis;
        private System.Windows.Forms.Label labelDayNightAlarmIn;
        private System.Windows.Forms.Label labelDayNightDuration;
        private System.Windows.Forms.Label labelDayNightDwellTime;
        private System.Windows.Forms.Label labelDayNightMode;
        private System.Windows.Forms.Button buttonExposureMinus;
        private System.Windows.Forms.TrackBar trackBarExposureBrightness;
        private System.Windows.Forms.ComboBox comboBoxExposureMinShutter;
        private System.Windows.Forms.Label labelExposureBrightness;
        private System.Windows.Forms.Label labelOsdDateNotation;
        private System.Windows.Forms.ComboBox comboBoxOsdDateNotation;
        private System.Windows.Forms.Label labelOsdTimeDisplay;
        private System.Windows.Forms.ComboBox comboBoxOsdTimeDisplay;
        private System.Windows.Forms.Label labelOsdTitlePositionYValue;
        private System.Windows.Forms.Button buttonOsdTiltePositionYPlus;
        private System.Windows.Forms.Button buttonOsdTiltePositionYMinus;
        private System.Windows.Forms.TrackBar trackBarOsdTitlePositionY;
        private System.Windows.Forms.Label labelOsdTitlePositionY;
        private System.Windows.Forms.Label labelOsdTitlePositionXValue;
        private System.Windows.Forms.Button buttonOsdTitlePositionXPlus;
        private System.Windows.Forms.Button buttonOsdTitlePositionXMinus;
        private System.Windows.Forms.TrackBar trackBarOsdTitlePositionX;
        private System.Windows.Forms.Label labelOsdTitlePositionX;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelOsdCameraTitle;
        private System.Windows.Forms.ComboBox comboBoxOsdTitleOverlay;
        private System.Windows.Forms.Label labelOsdTimePositionYValue;
        private System.Windows.Forms.Button buttonOsdTimePositionYPlus;
        private System.Windows.Forms.Button buttonOsdTimePositionYMinus;
        private System.Windows.Forms.TrackBar trackBarOsdTimePositionY;
        private System.Windows.Forms.Label labelOsdTimePositionY;
        private System.Windows.Forms.Label labelOsdTimePositionXValue;
        private System.Windows.Forms.Button buttonOsdTimePositionXPlus;
        private System.Windows.Forms.Button buttonOsdTimePositionXMinus;
        private System.Windows.Forms.TrackBar trackBarOsdTimePositionX;
        private System.Windows.Forms.Label labelOsdTimePositionX;
        private System.Windows.Forms.TextBox textBoxOsdCameraTitle;
        private System.Windows.Forms.CheckBox checkBoxOsdCameraTitle;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSensor;
        private System.Windows.Forms.Label labelSensor;
        private System.Windows.Forms.Label labelCaution;
        private System.Windows.Forms.ComboBox comboBoxSensorMode;
        private System.Windows.Forms.TabPage tabPageSsdr;
        private System.Windows.Forms.RadioButton radioButtonSsdrOff;
        private System.Windows.Forms.RadioButton radioButtonSsdrOn;
        private System.Windows.Forms.ComboBox comboBoxSsdrDRange;
        private System.Windows.Forms.ComboBox comboBoxSsdrLevel;
        private System.Windows.Forms.Label labelSsdrDRange;
        private System.Windows.Forms.Label labelSsdrLevel;
        private System.Windows.Forms.Label labelSsdrMode;
        private System.Windows.Forms.TabPage tabPageWhiteBalance;
        private System.Windows.Forms.Label labelBlueGainValue;
        private System.Windows.Forms.Label labelRedGainValue;
        private System.Windows.Forms.Button buttonBlueGainPlus;
        private System.Windows.Forms.Button buttonBlueGainMinus;
        private System.Windows.Forms.Button buttonRedGainPlus;
        private System.Windows.Forms.Button buttonRedGainMinus;
        private System.Windows.Forms.TrackBar trackBarBlueGain;
        private System.Windows.Forms.TrackBar trackBarRedGain;
        private System.Windows.Forms.Label labelWhiteBalanceBlueGain;
        private System.Windows.Forms.Label labelWhiteBalanceRedGain;
        private System.Windows.Forms.Button buttonWhiteBalanceApply;
        private System.Windows.Forms.ComboBox comboBoxWhiteBalanceMode;
        private System.Windows.Forms.Label labelWhiteBalanceMode;
        private System.Windows.Forms.TabPage tabPageBackLight;
        private System.Windows.Forms.ComboBox comboBoxBackLightHlcLevel;
        private System.Windows.Forms.ComboBox comboBoxBackLightHlcMaskTone;
        private System.Windows.Forms.Label labelHlcLevel;
        private System.Windows.Forms.Label labelMaskTone;
        private System.Windows.Forms.ComboBox comboBoxBlcLevel;
        private System.Windows.Forms.ComboBox comboBoxWdrLevel;
        private System.Windows.Forms.Button buttonBackLightRightPlus;
        private System.Windows.Forms.Button buttonBackLightRightMinus;
        private System.Windows.Forms.Button buttonBackLightBottomPlus;
        private System.Windows.Forms.Button buttonBackLightBottomMinus;
        private System.Windows.Forms.TrackBar trackBarBackLightRight;
        private System.Windows.Forms.TrackBar trackBarBackLightBottom;
        private System.Windows.Forms.Button buttonBackLightLeftPlus;
        private System.Windows.Forms.Button buttonBackLightLeftMinus;
        private System.Windows.Forms.Button buttonBackLightTopPlus;
        private System.Windows.Forms.Button buttonBackLightTopMinus;
        private System.Windows.Forms.TrackBar trackBarBackLightLeft;
        private System.Windows.Forms.TrackBar trackBarBackLightTop;
        private System.Windows.Forms.ComboBox comboBoxBackLightMode;
        private System.Windows.Forms.Label labelBackLightRight;
        private System.Windows.Forms.Label labelBackLightLeft;
        private System.Windows.Forms.Label labelBackLightBottom;
        private System.Windows.Forms.Label labelBackLightTop;
        private System.Windows.Forms.Label labelBlcLevel;
        private System.Windows.Forms.Label labelWdrLevel;
        private System.Windows.Forms.Label labelBackLightMode;
        private System.Windows.Forms.TabPage tabPageExposure;
        private System.Windows.Forms.Label labelExposureAgc;
        private System.Windows.Forms.ComboBox comboBoxExposureAgc;
        private System.Windows.Forms.Label labelExposureIrisFNo;
        private System.Windows.Forms.ComboBox comboBoxExposureIrisFNo;
        private System.Windows.Forms.Label labelExposureIris;
        private System.Windows.Forms.ComboBox comboBoxExposureIris;
        private System.Windows.Forms.Label labelExposureSsnrLevel;
        private System.Windows.Forms.ComboBox comboBoxExposureSsnrLevel;
        private System.Windows.Forms.Label labelExposureSsnr;
        private System.Windows.Forms.ComboBox comboBoxExposureSsnr;
        private System.Windows.Forms.Label labelExposureAntiFlicker;
        private System.Windows.Forms.ComboBox comboBoxExposureAntiFlicker;
        private System.Windows.Forms.Label labelExposureMaxShutter;
        private System.Windows.Forms.ComboBox comboBoxExposureMaxShutter;
        private System.Windows.Forms.Label labelExposureMinShutter;
        private System.Windows.Forms.Button buttonExposurePlus;
        private System.Windows.Forms.TabPage tabPageDayNight;
        private System.Windows.Forms.ComboBox comboBoxDayNightAlarmIn;
        private System.Windows.Forms.ComboBox comboBoxDayNightDuration;
        private System.Windows.Forms.ComboBox comboBoxDayNightDwellTime;
        private System.Windows.Forms.ComboBox comboBoxDayNightMode;
        private System.Windows.Forms.TabPage tabPageSpecial;
        private System.Windows.Forms.ComboBox comboBoxSpecialDis;
        private System.Windows.Forms.Label labelSpecialDefogLevelValue;
        private System.Windows.Forms.Button buttonSpecialDefogLevelPlus;
        private System.Windows.Forms.Button buttonSpecialDefogLevelMinus;
        private System.Windows.Forms.TrackBar trackBarSpecialDefogLevel;
        private System.Windows.Forms.Label labelSpecialDefogLevel;
        private System.Windows.Forms.Label labelSpecialDefog;
        private System.Windows.Forms.ComboBox comboBoxSpecialDefog;
        private System.Windows.Forms.Label labelSpecialColorLevelValue;
        private System.Windows.Forms.Button buttonSpecialColorLevelPlus;
        private System.Windows.Forms.Button buttonSpecialColorLevelMinus;
        private System.Windows.Forms.TrackBar trackBarSpecialColorLevel;
        private System.Windows.Forms.Label labelSpecialColorLevel;
        private System.Windows.Forms.Label labelSpecialGamma;
        private System.Windows.Forms.ComboBox comboBoxSpecialGamma;
        private System.Windows.Forms.Label labelSpecialSharpnessLevel;
        private System.Windows.Forms.ComboBox comboBoxSpecialSharpnessLevel;
        private System.Windows.Forms.Label labelSpecialSharpnessMode;
        private System.Windows.Forms.ComboBox comboBoxSpecialSharpnessMode;
        private System.Windows.Forms.TabPage tabPageOsd;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelIRLevelValue;
        private System.Windows.Forms.Button buttonIRLevelUP;
        private System.Windows.Forms.Button buttonIRLevelDOWN;
        private System.Windows.Forms.TrackBar trackBarIRLevel;
        private System.Windows.Forms.ComboBox comboBoxIRMode;
        private System.Windows.Forms.Label labelIRLevel;
        private System.Windows.Forms.Label labelIRMode;
        private System.Windows.Forms.TabPage tabPageIR;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.CheckBox titleCheckBox;
        private System.Windows.Forms.Button addTitleButton;
        private RadGridView radTitleGridview;
        private System.Windows.Forms.Label optionLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label dateTimeLabel;
        private System.Windows.Forms.CheckBox timeCheckBox;
        private RadGridView radTimeGridview;
        private System.Windows.Forms.TabPage tabPageOsdNew;
        private System.Windows.Forms.Label labelExposureLevelMaxGain;
        private System.Windows.Forms.ComboBox comboBoxExposureLevelMaxGain;
        private System.Windows.Forms.Label labelExposureLevelManual;
        private System.Windows.Forms.ComboBox comboBoxExposureLevelManual;
        private System.Windows.Forms.Label labelExposureSsnr3DLevel;
        private System.Windows.Forms.ComboBox comboBoxExposureSsnr3DLevel;
        private System.Windows.Forms.Label labelExposureSsnr2DLevel;
        private System.Windows.Forms.ComboBox comboBoxExposureSsnr2DLevel;
        private System.Windows.Forms.Label labelExposureBrightnessValue;
        private System.Windows.Forms.CheckBox checkBoxExposureMinShutterEx;
        private System.Windows.Forms.CheckBox checkBoxExposureMaxShutterEx;
        private System.Windows.Forms.ComboBox comboBoxExposurePreferShutter;
        private System.Windows.Forms.Label labelExposurePreferShutter;
        private IP_Installer.userControl.CoustomListViewEx listViewDevice;
        private System.Windows.Forms.ColumnHeader columnCheckBox;
        private System.Windows.Forms.ColumnHeader columnMacAddress;
        private System.Windows.Forms.ColumnHeader columnIpAddress;
        private System.Windows.Forms.ColumnHeader columnResult;
        private System.Windows.Forms.ImageList imageListCheckBox;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button buttonApply;
    }
}
