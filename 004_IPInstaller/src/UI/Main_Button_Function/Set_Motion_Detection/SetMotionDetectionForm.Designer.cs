using System.ComponentModel;
using IP_Installer.userControl;
using System.Windows.Forms;
using System.Drawing;

namespace IP_Installer.UI.Main_Button_Function.Set_Motion_Detection
{
    public partial class SetMotionDetectionForm : Form
    {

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetMotionDetectionForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.labelChannel = new System.Windows.Forms.Label();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.Label_ModelInfo = new System.Windows.Forms.Label();
            this.comboBoxModelName = new System.Windows.Forms.ComboBox();
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxAux = new System.Windows.Forms.GroupBox();
            this.pictureBoxAux = new System.Windows.Forms.PictureBox();
            this.buttonVibOn = new System.Windows.Forms.Button();
            this.buttonHeaterOn = new System.Windows.Forms.Button();
            this.buttonWiperOn = new System.Windows.Forms.Button();
            this.groupBoxObject = new System.Windows.Forms.GroupBox();
            this.groupBox_BS = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radioButton_BS_L_OFF = new System.Windows.Forms.RadioButton();
            this.radioButton_BS_L_ON = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.radioButton_BS_F_OFF = new System.Windows.Forms.RadioButton();
            this.radioButton_BS_F_ON = new System.Windows.Forms.RadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.radioButton_BS_P_OFF = new System.Windows.Forms.RadioButton();
            this.radioButton_BS_P_ON = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.radioButton_BS_V_OFF = new System.Windows.Forms.RadioButton();
            this.radioButton_BS_V_ON = new System.Windows.Forms.RadioButton();
            this.label_bs_license = new System.Windows.Forms.Label();
            this.label_bs_face = new System.Windows.Forms.Label();
            this.label_bs_vehicle = new System.Windows.Forms.Label();
            this.label_bs_person = new System.Windows.Forms.Label();
            this.button_apply_bestshot = new System.Windows.Forms.Button();
            this.groupBox_OC = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButton_OC_L_OFF = new System.Windows.Forms.RadioButton();
            this.radioButton_OC_L_ON = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButton_OC_F_OFF = new System.Windows.Forms.RadioButton();
            this.radioButton_OC_F_ON = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton_OC_P_OFF = new System.Windows.Forms.RadioButton();
            this.radioButton_OC_P_ON = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_OC_V_OFF = new System.Windows.Forms.RadioButton();
            this.radioButton_OC_V_ON = new System.Windows.Forms.RadioButton();
            this.label_oc_license = new System.Windows.Forms.Label();
            this.label_oc_face = new System.Windows.Forms.Label();
            this.label_oc_vehicle = new System.Windows.Forms.Label();
            this.label_oc_person = new System.Windows.Forms.Label();
            this.button_apply_object = new System.Windows.Forms.Button();
            this.groupBoxDefocus = new System.Windows.Forms.GroupBox();
            this.labelDefocus = new System.Windows.Forms.Label();
            this.comboBoxDefocus = new System.Windows.Forms.ComboBox();
            this.buttonDefocusDisable = new System.Windows.Forms.Button();
            this.buttonDefocusEnable = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxTampering = new System.Windows.Forms.GroupBox();
            this.labelTampering = new System.Windows.Forms.Label();
            this.comboBoxTampering = new System.Windows.Forms.ComboBox();
            this.buttonTamperingDisable = new System.Windows.Forms.Button();
            this.buttonTamperingEnable = new System.Windows.Forms.Button();
            this.groupBoxMotion = new System.Windows.Forms.GroupBox();
            this.labelSupportVersion = new System.Windows.Forms.Label();
            this.labelSetupMotionDetection = new System.Windows.Forms.Label();
            this.labelSensitivity = new System.Windows.Forms.Label();
            this.comboBoxSensitivity = new System.Windows.Forms.ComboBox();
            this.buttonDisable = new System.Windows.Forms.Button();
            this.buttonMotionNondetectionArea = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_IVA_OFF = new System.Windows.Forms.Button();
            this.button_IVA_ON = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            this.listViewDevice = new IP_Installer.userControl.CoustomListViewEx();
            this.columnCheckBox = new System.Windows.Forms.ColumnHeader();
            this.columnMacAddress = new System.Windows.Forms.ColumnHeader();
            this.columnIpAddress = new System.Windows.Forms.ColumnHeader();
            this.columnResult = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.groupBoxAux.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAux)).BeginInit();
            this.groupBoxObject.SuspendLayout();
            this.groupBox_BS.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox_OC.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxDefocus.SuspendLayout();
            this.groupBoxTampering.SuspendLayout();
            this.groupBoxMotion.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Location = new System.Drawing.Point(4, 3);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.labelChannel);
            this.splitContainer.Panel1.Controls.Add(this.comboBoxChannel);
            this.splitContainer.Panel1.Controls.Add(this.Label_ModelInfo);
            this.splitContainer.Panel1.Controls.Add(this.comboBoxModelName);
            this.splitContainer.Panel1.Controls.Add(this.listViewDevice);
            this.splitContainer.Panel1.Resize += new System.EventHandler(this.SplitContainerPanel1Resize);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.groupBoxAux);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxObject);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxDefocus);
            this.splitContainer.Panel2.Controls.Add(this.buttonClose);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxTampering);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxMotion);
            this.splitContainer.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainer.Panel2.Resize += new System.EventHandler(this.SplitContainerPanel2Resize);
            this.splitContainer.Size = new System.Drawing.Size(1004, 423);
            this.splitContainer.SplitterDistance = 387;
            this.splitContainer.TabIndex = 38;
            // 
            // labelChannel
            // 
            this.labelChannel.AutoSize = true;
            this.labelChannel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChannel.Location = new System.Drawing.Point(323, 14);
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.Size = new System.Drawing.Size(52, 13);
            this.labelChannel.TabIndex = 35;
            this.labelChannel.Text = "Channel";
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.FormattingEnabled = true;
            this.comboBoxChannel.Location = new System.Drawing.Point(323, 31);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new System.Drawing.Size(52, 20);
            this.comboBoxChannel.TabIndex = 34;
            this.comboBoxChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            // 
            // Label_ModelInfo
            // 
            this.Label_ModelInfo.AutoSize = true;
            this.Label_ModelInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_ModelInfo.Location = new System.Drawing.Point(-1, 14);
            this.Label_ModelInfo.Name = "Label_ModelInfo";
            this.Label_ModelInfo.Size = new System.Drawing.Size(76, 13);
            this.Label_ModelInfo.TabIndex = 1;
            this.Label_ModelInfo.Text = "Model Name";
            // 
            // comboBoxModelName
            // 
            this.comboBoxModelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModelName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxModelName.FormattingEnabled = true;
            this.comboBoxModelName.Location = new System.Drawing.Point(2, 31);
            this.comboBoxModelName.MaxDropDownItems = 10;
            this.comboBoxModelName.Name = "comboBoxModelName";
            this.comboBoxModelName.Size = new System.Drawing.Size(132, 21);
            this.comboBoxModelName.TabIndex = 0;
            this.comboBoxModelName.SelectedIndexChanged += new System.EventHandler(this.ComboBoxModelNameSelectedIndexChanged);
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
            // groupBoxAux
            // 
            this.groupBoxAux.Controls.Add(this.pictureBoxAux);
            this.groupBoxAux.Controls.Add(this.buttonVibOn);
            this.groupBoxAux.Controls.Add(this.buttonHeaterOn);
            this.groupBoxAux.Controls.Add(this.buttonWiperOn);
            this.groupBoxAux.Enabled = false;
            this.groupBoxAux.Location = new System.Drawing.Point(286, 269);
            this.groupBoxAux.Name = "groupBoxAux";
            this.groupBoxAux.Size = new System.Drawing.Size(322, 103);
            this.groupBoxAux.TabIndex = 27;
            this.groupBoxAux.TabStop = false;
            this.groupBoxAux.Text = "Water Remove";
            // 
            // pictureBoxAux
            // 
            this.pictureBoxAux.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pictureBoxAux.Location = new System.Drawing.Point(160, 21);
            this.pictureBoxAux.Name = "pictureBoxAux";
            this.pictureBoxAux.Size = new System.Drawing.Size(138, 73);
            this.pictureBoxAux.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxAux.TabIndex = 28;
            this.pictureBoxAux.TabStop = false;
            // 
            // buttonVibOn
            // 
            this.buttonVibOn.Enabled = false;
            this.buttonVibOn.Location = new System.Drawing.Point(19, 71);
            this.buttonVibOn.Name = "buttonVibOn";
            this.buttonVibOn.Size = new System.Drawing.Size(124, 23);
            this.buttonVibOn.TabIndex = 27;
            this.buttonVibOn.Text = "Vibration ON";
            this.buttonVibOn.UseVisualStyleBackColor = true;
            this.buttonVibOn.Click += new System.EventHandler(this.buttonVibOn_Click);
            // 
            // buttonHeaterOn
            // 
            this.buttonHeaterOn.Enabled = false;
            this.buttonHeaterOn.Location = new System.Drawing.Point(19, 46);
            this.buttonHeaterOn.Name = "buttonHeaterOn";
            this.buttonHeaterOn.Size = new System.Drawing.Size(124, 23);
            this.buttonHeaterOn.TabIndex = 25;
            this.buttonHeaterOn.Text = "Heater ON";
            this.buttonHeaterOn.UseVisualStyleBackColor = true;
            this.buttonHeaterOn.Click += new System.EventHandler(this.buttonHeaterOn_Click);
            // 
            // buttonWiperOn
            // 
            this.buttonWiperOn.Enabled = false;
            this.buttonWiperOn.Location = new System.Drawing.Point(19, 21);
            this.buttonWiperOn.Name = "buttonWiperOn";
            this.buttonWiperOn.Size = new System.Drawing.Size(124, 23);
            this.buttonWiperOn.TabIndex = 0;
            this.buttonWiperOn.Text = "Wiper ON";
            this.buttonWiperOn.UseVisualStyleBackColor = true;
            this.buttonWiperOn.Click += new System.EventHandler(this.buttonWiperOn_Click);
            // 
            // groupBoxObject
            // 
            this.groupBoxObject.Controls.Add(this.groupBox_BS);
            this.groupBoxObject.Controls.Add(this.groupBox_OC);
            this.groupBoxObject.Enabled = false;
            this.groupBoxObject.Location = new System.Drawing.Point(286, 35);
            this.groupBoxObject.Name = "groupBoxObject";
            this.groupBoxObject.Size = new System.Drawing.Size(322, 228);
            this.groupBoxObject.TabIndex = 40;
            this.groupBoxObject.TabStop = false;
            this.groupBoxObject.Text = "AI";
            // 
            // groupBox_BS
            // 
            this.groupBox_BS.Controls.Add(this.panel5);
            this.groupBox_BS.Controls.Add(this.panel6);
            this.groupBox_BS.Controls.Add(this.panel7);
            this.groupBox_BS.Controls.Add(this.panel8);
            this.groupBox_BS.Controls.Add(this.label_bs_license);
            this.groupBox_BS.Controls.Add(this.label_bs_face);
            this.groupBox_BS.Controls.Add(this.label_bs_vehicle);
            this.groupBox_BS.Controls.Add(this.label_bs_person);
            this.groupBox_BS.Controls.Add(this.button_apply_bestshot);
            this.groupBox_BS.Location = new System.Drawing.Point(10, 122);
            this.groupBox_BS.Name = "groupBox_BS";
            this.groupBox_BS.Size = new System.Drawing.Size(302, 94);
            this.groupBox_BS.TabIndex = 36;
            this.groupBox_BS.TabStop = false;
            this.groupBox_BS.Text = "Bestshot";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radioButton_BS_L_OFF);
            this.panel5.Controls.Add(this.radioButton_BS_L_ON);
            this.panel5.Location = new System.Drawing.Point(95, 67);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(90, 19);
            this.panel5.TabIndex = 48;
            // 
            // radioButton_BS_L_OFF
            // 
            this.radioButton_BS_L_OFF.AutoSize = true;
            this.radioButton_BS_L_OFF.Checked = true;
            this.radioButton_BS_L_OFF.Location = new System.Drawing.Point(45, 2);
            this.radioButton_BS_L_OFF.Name = "radioButton_BS_L_OFF";
            this.radioButton_BS_L_OFF.Size = new System.Drawing.Size(38, 16);
            this.radioButton_BS_L_OFF.TabIndex = 37;
            this.radioButton_BS_L_OFF.TabStop = true;
            this.radioButton_BS_L_OFF.Text = "Off";
            this.radioButton_BS_L_OFF.UseVisualStyleBackColor = true;
            // 
            // radioButton_BS_L_ON
            // 
            this.radioButton_BS_L_ON.AutoSize = true;
            this.radioButton_BS_L_ON.Location = new System.Drawing.Point(4, 2);
            this.radioButton_BS_L_ON.Name = "radioButton_BS_L_ON";
            this.radioButton_BS_L_ON.Size = new System.Drawing.Size(39, 16);
            this.radioButton_BS_L_ON.TabIndex = 36;
            this.radioButton_BS_L_ON.Text = "On";
            this.radioButton_BS_L_ON.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.radioButton_BS_F_OFF);
            this.panel6.Controls.Add(this.radioButton_BS_F_ON);
            this.panel6.Location = new System.Drawing.Point(95, 50);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(90, 19);
            this.panel6.TabIndex = 47;
            // 
            // radioButton_BS_F_OFF
            // 
            this.radioButton_BS_F_OFF.AutoSize = true;
            this.radioButton_BS_F_OFF.Checked = true;
            this.radioButton_BS_F_OFF.Location = new System.Drawing.Point(45, 2);
            this.radioButton_BS_F_OFF.Name = "radioButton_BS_F_OFF";
            this.radioButton_BS_F_OFF.Size = new System.Drawing.Size(38, 16);
            this.radioButton_BS_F_OFF.TabIndex = 37;
            this.radioButton_BS_F_OFF.TabStop = true;
            this.radioButton_BS_F_OFF.Text = "Off";
            this.radioButton_BS_F_OFF.UseVisualStyleBackColor = true;
            // 
            // radioButton_BS_F_ON
            // 
            this.radioButton_BS_F_ON.AutoSize = true;
            this.radioButton_BS_F_ON.Location = new System.Drawing.Point(4, 2);
            this.radioButton_BS_F_ON.Name = "radioButton_BS_F_ON";
            this.radioButton_BS_F_ON.Size = new System.Drawing.Size(39, 16);
            this.radioButton_BS_F_ON.TabIndex = 36;
            this.radioButton_BS_F_ON.Text = "On";
            this.radioButton_BS_F_ON.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.radioButton_BS_P_OFF);
            this.panel7.Controls.Add(this.radioButton_BS_P_ON);
            this.panel7.Location = new System.Drawing.Point(95, 16);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(90, 19);
            this.panel7.TabIndex = 46;
            // 
            // radioButton_BS_P_OFF
            // 
            this.radioButton_BS_P_OFF.AutoSize = true;
            this.radioButton_BS_P_OFF.Checked = true;
            this.radioButton_BS_P_OFF.Location = new System.Drawing.Point(45, 2);
            this.radioButton_BS_P_OFF.Name = "radioButton_BS_P_OFF";
            this.radioButton_BS_P_OFF.Size = new System.Drawing.Size(38, 16);
            this.radioButton_BS_P_OFF.TabIndex = 37;
            this.radioButton_BS_P_OFF.TabStop = true;
            this.radioButton_BS_P_OFF.Text = "Off";
            this.radioButton_BS_P_OFF.UseVisualStyleBackColor = true;
            // 
            // radioButton_BS_P_ON
            // 
            this.radioButton_BS_P_ON.AutoSize = true;
            this.radioButton_BS_P_ON.Location = new System.Drawing.Point(4, 2);
            this.radioButton_BS_P_ON.Name = "radioButton_BS_P_ON";
            this.radioButton_BS_P_ON.Size = new System.Drawing.Size(39, 16);
            this.radioButton_BS_P_ON.TabIndex = 36;
            this.radioButton_BS_P_ON.Text = "On";
            this.radioButton_BS_P_ON.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.radioButton_BS_V_OFF);
            this.panel8.Controls.Add(this.radioButton_BS_V_ON);
            this.panel8.Location = new System.Drawing.Point(95, 33);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(90, 19);
            this.panel8.TabIndex = 45;
            // 
            // radioButton_BS_V_OFF
            // 
            this.radioButton_BS_V_OFF.AutoSize = true;
            this.radioButton_BS_V_OFF.Checked = true;
            this.radioButton_BS_V_OFF.Location = new System.Drawing.Point(45, 2);
            this.radioButton_BS_V_OFF.Name = "radioButton_BS_V_OFF";
            this.radioButton_BS_V_OFF.Size = new System.Drawing.Size(38, 16);
            this.radioButton_BS_V_OFF.TabIndex = 37;
            this.radioButton_BS_V_OFF.TabStop = true;
            this.radioButton_BS_V_OFF.Text = "Off";
            this.radioButton_BS_V_OFF.UseVisualStyleBackColor = true;
            // 
            // radioButton_BS_V_ON
            // 
            this.radioButton_BS_V_ON.AutoSize = true;
            this.radioButton_BS_V_ON.Location = new System.Drawing.Point(4, 2);
            this.radioButton_BS_V_ON.Name = "radioButton_BS_V_ON";
            this.radioButton_BS_V_ON.Size = new System.Drawing.Size(39, 16);
            this.radioButton_BS_V_ON.TabIndex = 36;
            this.radioButton_BS_V_ON.Text = "On";
            this.radioButton_BS_V_ON.UseVisualStyleBackColor = true;
            // 
            // label_bs_license
            // 
            this.label_bs_license.AutoSize = true;
            this.label_bs_license.Location = new System.Drawing.Point(9, 72);
            this.label_bs_license.Name = "label_bs_license";
            this.label_bs_license.Size = new System.Drawing.Size(81, 12);
            this.label_bs_license.TabIndex = 52;
            this.label_bs_license.Text = "License plate";
            // 
            // label_bs_face
            // 
            this.label_bs_face.AutoSize = true;
            this.label_bs_face.Location = new System.Drawing.Point(9, 55);
            this.label_bs_face.Name = "label_bs_face";
            this.label_bs_face.Size = new System.Drawing.Size(33, 12);
            this.label_bs_face.TabIndex = 51;
            this.label_bs_face.Text = "Face";
            // 
            // label_bs_vehicle
            // 
            this.label_bs_vehicle.AutoSize = true;
            this.label_bs_vehicle.Location = new System.Drawing.Point(9, 37);
            this.label_bs_vehicle.Name = "label_bs_vehicle";
            this.label_bs_vehicle.Size = new System.Drawing.Size(47, 12);
            this.label_bs_vehicle.TabIndex = 50;
            this.label_bs_vehicle.Text = "Vehicle";
            // 
            // label_bs_person
            // 
            this.label_bs_person.AutoSize = true;
            this.label_bs_person.Location = new System.Drawing.Point(9, 19);
            this.label_bs_person.Name = "label_bs_person";
            this.label_bs_person.Size = new System.Drawing.Size(45, 12);
            this.label_bs_person.TabIndex = 49;
            this.label_bs_person.Text = "Person";
            // 
            // button_apply_bestshot
            // 
            this.button_apply_bestshot.Location = new System.Drawing.Point(191, 38);
            this.button_apply_bestshot.Name = "button_apply_bestshot";
            this.button_apply_bestshot.Size = new System.Drawing.Size(98, 26);
            this.button_apply_bestshot.TabIndex = 35;
            this.button_apply_bestshot.Text = "Apply";
            this.button_apply_bestshot.UseVisualStyleBackColor = true;
            this.button_apply_bestshot.Click += new System.EventHandler(this.button_apply_bestshot_Click);
            // 
            // groupBox_OC
            // 
            this.groupBox_OC.Controls.Add(this.panel4);
            this.groupBox_OC.Controls.Add(this.panel3);
            this.groupBox_OC.Controls.Add(this.panel2);
            this.groupBox_OC.Controls.Add(this.panel1);
            this.groupBox_OC.Controls.Add(this.label_oc_license);
            this.groupBox_OC.Controls.Add(this.label_oc_face);
            this.groupBox_OC.Controls.Add(this.label_oc_vehicle);
            this.groupBox_OC.Controls.Add(this.label_oc_person);
            this.groupBox_OC.Controls.Add(this.button_apply_object);
            this.groupBox_OC.Location = new System.Drawing.Point(10, 19);
            this.groupBox_OC.Name = "groupBox_OC";
            this.groupBox_OC.Size = new System.Drawing.Size(302, 96);
            this.groupBox_OC.TabIndex = 35;
            this.groupBox_OC.TabStop = false;
            this.groupBox_OC.Text = "Object Classification";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radioButton_OC_L_OFF);
            this.panel4.Controls.Add(this.radioButton_OC_L_ON);
            this.panel4.Location = new System.Drawing.Point(95, 69);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(90, 19);
            this.panel4.TabIndex = 40;
            // 
            // radioButton_OC_L_OFF
            // 
            this.radioButton_OC_L_OFF.AutoSize = true;
            this.radioButton_OC_L_OFF.Checked = true;
            this.radioButton_OC_L_OFF.Location = new System.Drawing.Point(45, 2);
            this.radioButton_OC_L_OFF.Name = "radioButton_OC_L_OFF";
            this.radioButton_OC_L_OFF.Size = new System.Drawing.Size(38, 16);
            this.radioButton_OC_L_OFF.TabIndex = 37;
            this.radioButton_OC_L_OFF.TabStop = true;
            this.radioButton_OC_L_OFF.Text = "Off";
            this.radioButton_OC_L_OFF.UseVisualStyleBackColor = true;
            // 
            // radioButton_OC_L_ON
            // 
            this.radioButton_OC_L_ON.AutoSize = true;
            this.radioButton_OC_L_ON.Location = new System.Drawing.Point(4, 2);
            this.radioButton_OC_L_ON.Name = "radioButton_OC_L_ON";
            this.radioButton_OC_L_ON.Size = new System.Drawing.Size(39, 16);
            this.radioButton_OC_L_ON.TabIndex = 36;
            this.radioButton_OC_L_ON.Text = "On";
            this.radioButton_OC_L_ON.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButton_OC_F_OFF);
            this.panel3.Controls.Add(this.radioButton_OC_F_ON);
            this.panel3.Location = new System.Drawing.Point(95, 52);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(90, 19);
            this.panel3.TabIndex = 39;
            // 
            // radioButton_OC_F_OFF
            // 
            this.radioButton_OC_F_OFF.AutoSize = true;
            this.radioButton_OC_F_OFF.Checked = true;
            this.radioButton_OC_F_OFF.Location = new System.Drawing.Point(45, 2);
            this.radioButton_OC_F_OFF.Name = "radioButton_OC_F_OFF";
            this.radioButton_OC_F_OFF.Size = new System.Drawing.Size(38, 16);
            this.radioButton_OC_F_OFF.TabIndex = 37;
            this.radioButton_OC_F_OFF.TabStop = true;
            this.radioButton_OC_F_OFF.Text = "Off";
            this.radioButton_OC_F_OFF.UseVisualStyleBackColor = true;
            // 
            // radioButton_OC_F_ON
            // 
            this.radioButton_OC_F_ON.AutoSize = true;
            this.radioButton_OC_F_ON.Location = new System.Drawing.Point(4, 2);
            this.radioButton_OC_F_ON.Name = "radioButton_OC_F_ON";
            this.radioButton_OC_F_ON.Size = new System.Drawing.Size(39, 16);
            this.radioButton_OC_F_ON.TabIndex = 36;
            this.radioButton_OC_F_ON.Text = "On";
            this.radioButton_OC_F_ON.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton_OC_P_OFF);
            this.panel2.Controls.Add(this.radioButton_OC_P_ON);
            this.panel2.Location = new System.Drawing.Point(95, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(90, 19);
            this.panel2.TabIndex = 38;
            // 
            // radioButton_OC_P_OFF
            // 
            this.radioButton_OC_P_OFF.AutoSize = true;
            this.radioButton_OC_P_OFF.Checked = true;
            this.radioButton_OC_P_OFF.Location = new System.Drawing.Point(45, 2);
            this.radioButton_OC_P_OFF.Name = "radioButton_OC_P_OFF";
            this.radioButton_OC_P_OFF.Size = new System.Drawing.Size(38, 16);
            this.radioButton_OC_P_OFF.TabIndex = 37;
            this.radioButton_OC_P_OFF.TabStop = true;
            this.radioButton_OC_P_OFF.Text = "Off";
            this.radioButton_OC_P_OFF.UseVisualStyleBackColor = true;
            // 
            // radioButton_OC_P_ON
            // 
            this.radioButton_OC_P_ON.AutoSize = true;
            this.radioButton_OC_P_ON.Location = new System.Drawing.Point(4, 2);
            this.radioButton_OC_P_ON.Name = "radioButton_OC_P_ON";
            this.radioButton_OC_P_ON.Size = new System.Drawing.Size(39, 16);
            this.radioButton_OC_P_ON.TabIndex = 36;
            this.radioButton_OC_P_ON.Text = "On";
            this.radioButton_OC_P_ON.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton_OC_V_OFF);
            this.panel1.Controls.Add(this.radioButton_OC_V_ON);
            this.panel1.Location = new System.Drawing.Point(95, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(90, 19);
            this.panel1.TabIndex = 36;
            // 
            // radioButton_OC_V_OFF
            // 
            this.radioButton_OC_V_OFF.AutoSize = true;
            this.radioButton_OC_V_OFF.Checked = true;
            this.radioButton_OC_V_OFF.Location = new System.Drawing.Point(45, 2);
            this.radioButton_OC_V_OFF.Name = "radioButton_OC_V_OFF";
            this.radioButton_OC_V_OFF.Size = new System.Drawing.Size(38, 16);
            this.radioButton_OC_V_OFF.TabIndex = 37;
            this.radioButton_OC_V_OFF.TabStop = true;
            this.radioButton_OC_V_OFF.Text = "Off";
            this.radioButton_OC_V_OFF.UseVisualStyleBackColor = true;
            // 
            // radioButton_OC_V_ON
            // 
            this.radioButton_OC_V_ON.AutoSize = true;
            this.radioButton_OC_V_ON.Location = new System.Drawing.Point(4, 2);
            this.radioButton_OC_V_ON.Name = "radioButton_OC_V_ON";
            this.radioButton_OC_V_ON.Size = new System.Drawing.Size(39, 16);
            this.radioButton_OC_V_ON.TabIndex = 36;
            this.radioButton_OC_V_ON.Text = "On";
            this.radioButton_OC_V_ON.UseVisualStyleBackColor = true;
            // 
            // label_oc_license
            // 
            this.label_oc_license.AutoSize = true;
            this.label_oc_license.Location = new System.Drawing.Point(9, 74);
            this.label_oc_license.Name = "label_oc_license";
            this.label_oc_license.Size = new System.Drawing.Size(81, 12);
            this.label_oc_license.TabIndex = 44;
            this.label_oc_license.Text = "License plate";
            // 
            // label_oc_face
            // 
            this.label_oc_face.AutoSize = true;
            this.label_oc_face.Location = new System.Drawing.Point(9, 57);
            this.label_oc_face.Name = "label_oc_face";
            this.label_oc_face.Size = new System.Drawing.Size(33, 12);
            this.label_oc_face.TabIndex = 43;
            this.label_oc_face.Text = "Face";
            // 
            // label_oc_vehicle
            // 
            this.label_oc_vehicle.AutoSize = true;
            this.label_oc_vehicle.Location = new System.Drawing.Point(9, 39);
            this.label_oc_vehicle.Name = "label_oc_vehicle";
            this.label_oc_vehicle.Size = new System.Drawing.Size(47, 12);
            this.label_oc_vehicle.TabIndex = 42;
            this.label_oc_vehicle.Text = "Vehicle";
            // 
            // label_oc_person
            // 
            this.label_oc_person.AutoSize = true;
            this.label_oc_person.Location = new System.Drawing.Point(9, 21);
            this.label_oc_person.Name = "label_oc_person";
            this.label_oc_person.Size = new System.Drawing.Size(45, 12);
            this.label_oc_person.TabIndex = 41;
            this.label_oc_person.Text = "Person";
            // 
            // button_apply_object
            // 
            this.button_apply_object.Location = new System.Drawing.Point(191, 40);
            this.button_apply_object.Name = "button_apply_object";
            this.button_apply_object.Size = new System.Drawing.Size(98, 25);
            this.button_apply_object.TabIndex = 31;
            this.button_apply_object.Text = "Apply";
            this.button_apply_object.UseVisualStyleBackColor = true;
            this.button_apply_object.Click += new System.EventHandler(this.button_apply_object_Click);
            // 
            // groupBoxDefocus
            // 
            this.groupBoxDefocus.Controls.Add(this.labelDefocus);
            this.groupBoxDefocus.Controls.Add(this.comboBoxDefocus);
            this.groupBoxDefocus.Controls.Add(this.buttonDefocusDisable);
            this.groupBoxDefocus.Controls.Add(this.buttonDefocusEnable);
            this.groupBoxDefocus.Enabled = false;
            this.groupBoxDefocus.Location = new System.Drawing.Point(8, 269);
            this.groupBoxDefocus.Name = "groupBoxDefocus";
            this.groupBoxDefocus.Size = new System.Drawing.Size(272, 103);
            this.groupBoxDefocus.TabIndex = 0;
            this.groupBoxDefocus.TabStop = false;
            this.groupBoxDefocus.Text = "Defocus Detection";
            // 
            // labelDefocus
            // 
            this.labelDefocus.AutoSize = true;
            this.labelDefocus.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDefocus.Location = new System.Drawing.Point(19, 64);
            this.labelDefocus.Name = "labelDefocus";
            this.labelDefocus.Size = new System.Drawing.Size(62, 12);
            this.labelDefocus.TabIndex = 26;
            this.labelDefocus.Text = "Sensitivity";
            // 
            // comboBoxDefocus
            // 
            this.comboBoxDefocus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDefocus.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDefocus.FormattingEnabled = true;
            this.comboBoxDefocus.Location = new System.Drawing.Point(138, 61);
            this.comboBoxDefocus.MaxDropDownItems = 10;
            this.comboBoxDefocus.Name = "comboBoxDefocus";
            this.comboBoxDefocus.Size = new System.Drawing.Size(107, 20);
            this.comboBoxDefocus.TabIndex = 25;
            this.comboBoxDefocus.SelectedIndexChanged += new System.EventHandler(this.comboBoxDefocus_SelectedIndexChanged);
            // 
            // buttonDefocusDisable
            // 
            this.buttonDefocusDisable.Location = new System.Drawing.Point(138, 28);
            this.buttonDefocusDisable.Name = "buttonDefocusDisable";
            this.buttonDefocusDisable.Size = new System.Drawing.Size(107, 23);
            this.buttonDefocusDisable.TabIndex = 24;
            this.buttonDefocusDisable.Text = "Defocus OFF";
            this.buttonDefocusDisable.UseVisualStyleBackColor = true;
            this.buttonDefocusDisable.Click += new System.EventHandler(this.buttonDefocusDisable_Click);
            // 
            // buttonDefocusEnable
            // 
            this.buttonDefocusEnable.Location = new System.Drawing.Point(16, 28);
            this.buttonDefocusEnable.Name = "buttonDefocusEnable";
            this.buttonDefocusEnable.Size = new System.Drawing.Size(107, 23);
            this.buttonDefocusEnable.TabIndex = 0;
            this.buttonDefocusEnable.Text = "Defocus ON";
            this.buttonDefocusEnable.UseVisualStyleBackColor = true;
            this.buttonDefocusEnable.Click += new System.EventHandler(this.buttonDefocusEnable_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonClose.Location = new System.Drawing.Point(282, 395);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 39;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
            // 
            // groupBoxTampering
            // 
            this.groupBoxTampering.Controls.Add(this.labelTampering);
            this.groupBoxTampering.Controls.Add(this.comboBoxTampering);
            this.groupBoxTampering.Controls.Add(this.buttonTamperingDisable);
            this.groupBoxTampering.Controls.Add(this.buttonTamperingEnable);
            this.groupBoxTampering.Enabled = false;
            this.groupBoxTampering.Location = new System.Drawing.Point(8, 165);
            this.groupBoxTampering.Name = "groupBoxTampering";
            this.groupBoxTampering.Size = new System.Drawing.Size(272, 89);
            this.groupBoxTampering.TabIndex = 0;
            this.groupBoxTampering.TabStop = false;
            this.groupBoxTampering.Text = "Tampering Detection";
            // 
            // labelTampering
            // 
            this.labelTampering.AutoSize = true;
            this.labelTampering.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTampering.Location = new System.Drawing.Point(19, 59);
            this.labelTampering.Name = "labelTampering";
            this.labelTampering.Size = new System.Drawing.Size(62, 12);
            this.labelTampering.TabIndex = 26;
            this.labelTampering.Text = "Sensitivity";
            // 
            // comboBoxTampering
            // 
            this.comboBoxTampering.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTampering.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTampering.FormattingEnabled = true;
            this.comboBoxTampering.Location = new System.Drawing.Point(138, 56);
            this.comboBoxTampering.MaxDropDownItems = 10;
            this.comboBoxTampering.Name = "comboBoxTampering";
            this.comboBoxTampering.Size = new System.Drawing.Size(107, 20);
            this.comboBoxTampering.TabIndex = 25;
            this.comboBoxTampering.SelectedIndexChanged += new System.EventHandler(this.comboBoxTampering_SelectedIndexChanged);
            // 
            // buttonTamperingDisable
            // 
            this.buttonTamperingDisable.Location = new System.Drawing.Point(138, 24);
            this.buttonTamperingDisable.Name = "buttonTamperingDisable";
            this.buttonTamperingDisable.Size = new System.Drawing.Size(107, 23);
            this.buttonTamperingDisable.TabIndex = 24;
            this.buttonTamperingDisable.Text = "Tampering OFF";
            this.buttonTamperingDisable.UseVisualStyleBackColor = true;
            this.buttonTamperingDisable.Click += new System.EventHandler(this.buttonTamperingDisable_Click);
            // 
            // buttonTamperingEnable
            // 
            this.buttonTamperingEnable.Location = new System.Drawing.Point(16, 24);
            this.buttonTamperingEnable.Name = "buttonTamperingEnable";
            this.buttonTamperingEnable.Size = new System.Drawing.Size(107, 23);
            this.buttonTamperingEnable.TabIndex = 0;
            this.buttonTamperingEnable.Text = "Tampering ON";
            this.buttonTamperingEnable.UseVisualStyleBackColor = true;
            this.buttonTamperingEnable.Click += new System.EventHandler(this.buttonTamperingEnable_Click);
            // 
            // groupBoxMotion
            // 
            this.groupBoxMotion.Controls.Add(this.labelSupportVersion);
            this.groupBoxMotion.Controls.Add(this.labelSetupMotionDetection);
            this.groupBoxMotion.Controls.Add(this.labelSensitivity);
            this.groupBoxMotion.Controls.Add(this.comboBoxSensitivity);
            this.groupBoxMotion.Controls.Add(this.buttonDisable);
            this.groupBoxMotion.Controls.Add(this.buttonMotionNondetectionArea);
            this.groupBoxMotion.Enabled = false;
            this.groupBoxMotion.Location = new System.Drawing.Point(8, 35);
            this.groupBoxMotion.Name = "groupBoxMotion";
            this.groupBoxMotion.Size = new System.Drawing.Size(272, 112);
            this.groupBoxMotion.TabIndex = 0;
            this.groupBoxMotion.TabStop = false;
            this.groupBoxMotion.Text = "Motion Detection (Entire Area)";
            // 
            // labelSupportVersion
            // 
            this.labelSupportVersion.AutoSize = true;
            this.labelSupportVersion.Location = new System.Drawing.Point(14, 90);
            this.labelSupportVersion.Name = "labelSupportVersion";
            this.labelSupportVersion.Size = new System.Drawing.Size(252, 12);
            this.labelSupportVersion.TabIndex = 2;
            this.labelSupportVersion.Text = ": Only SUNAPI 2.0 or higher version support";
            // 
            // labelSetupMotionDetection
            // 
            this.labelSetupMotionDetection.AutoSize = true;
            this.labelSetupMotionDetection.Location = new System.Drawing.Point(14, 78);
            this.labelSetupMotionDetection.Name = "labelSetupMotionDetection";
            this.labelSetupMotionDetection.Size = new System.Drawing.Size(145, 12);
            this.labelSetupMotionDetection.TabIndex = 1;
            this.labelSetupMotionDetection.Text = "* Setup Motion Detection";
            // 
            // labelSensitivity
            // 
            this.labelSensitivity.AutoSize = true;
            this.labelSensitivity.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSensitivity.Location = new System.Drawing.Point(19, 52);
            this.labelSensitivity.Name = "labelSensitivity";
            this.labelSensitivity.Size = new System.Drawing.Size(62, 12);
            this.labelSensitivity.TabIndex = 26;
            this.labelSensitivity.Text = "Sensitivity";
            // 
            // comboBoxSensitivity
            // 
            this.comboBoxSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSensitivity.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSensitivity.FormattingEnabled = true;
            this.comboBoxSensitivity.Location = new System.Drawing.Point(138, 49);
            this.comboBoxSensitivity.MaxDropDownItems = 10;
            this.comboBoxSensitivity.Name = "comboBoxSensitivity";
            this.comboBoxSensitivity.Size = new System.Drawing.Size(107, 20);
            this.comboBoxSensitivity.TabIndex = 25;
            this.comboBoxSensitivity.SelectedIndexChanged += new System.EventHandler(this.comboBoxSensitivity_SelectedIndexChanged);
            // 
            // buttonDisable
            // 
            this.buttonDisable.Location = new System.Drawing.Point(138, 19);
            this.buttonDisable.Name = "buttonDisable";
            this.buttonDisable.Size = new System.Drawing.Size(107, 23);
            this.buttonDisable.TabIndex = 24;
            this.buttonDisable.Text = "Motion OFF";
            this.buttonDisable.UseVisualStyleBackColor = true;
            this.buttonDisable.Click += new System.EventHandler(this.ButtonDisableClick);
            // 
            // buttonMotionNondetectionArea
            // 
            this.buttonMotionNondetectionArea.Location = new System.Drawing.Point(16, 19);
            this.buttonMotionNondetectionArea.Name = "buttonMotionNondetectionArea";
            this.buttonMotionNondetectionArea.Size = new System.Drawing.Size(107, 23);
            this.buttonMotionNondetectionArea.TabIndex = 0;
            this.buttonMotionNondetectionArea.Text = "Motion ON";
            this.buttonMotionNondetectionArea.UseVisualStyleBackColor = true;
            this.buttonMotionNondetectionArea.Click += new System.EventHandler(this.ButtonMotionNondetectionAreaClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_IVA_OFF);
            this.groupBox1.Controls.Add(this.button_IVA_ON);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(8, 354);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 57);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "IVA";
            this.groupBox1.Visible = false;
            // 
            // button_IVA_OFF
            // 
            this.button_IVA_OFF.Location = new System.Drawing.Point(138, 23);
            this.button_IVA_OFF.Name = "button_IVA_OFF";
            this.button_IVA_OFF.Size = new System.Drawing.Size(107, 23);
            this.button_IVA_OFF.TabIndex = 24;
            this.button_IVA_OFF.Text = "Disable";
            this.button_IVA_OFF.UseVisualStyleBackColor = true;
            // 
            // button_IVA_ON
            // 
            this.button_IVA_ON.Location = new System.Drawing.Point(16, 23);
            this.button_IVA_ON.Name = "button_IVA_ON";
            this.button_IVA_ON.Size = new System.Drawing.Size(107, 23);
            this.button_IVA_ON.TabIndex = 0;
            this.button_IVA_ON.Text = "Enable";
            this.button_IVA_ON.UseVisualStyleBackColor = true;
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
            this.toolStripState.Name = "toolStripState";
            this.toolStripState.Size = new System.Drawing.Size(165, 17);
            this.toolStripState.Text = "Total : 0 , Success : 0, Fail : 0";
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
            this.listViewDevice.Location = new System.Drawing.Point(0, 58);
            this.listViewDevice.MultiSelect = false;
            this.listViewDevice.Name = "listViewDevice";
            this.listViewDevice.Size = new System.Drawing.Size(375, 362);
            this.listViewDevice.SmallImageList = this.imageListCheckBox;
            this.listViewDevice.StateImageList = this.imageList;
            this.listViewDevice.TabIndex = 33;
            this.listViewDevice.UseCompatibleStateImageBehavior = false;
            this.listViewDevice.View = System.Windows.Forms.View.Details;
            this.listViewDevice.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView_Device_ColumnClick);
            this.listViewDevice.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListViewDeviceItemChecked);
            this.listViewDevice.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewDevice_ItemSelectionChanged);
            // 
            // columnCheckBox
            // 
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
            // SetMotionDetectionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1008, 451);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetMotionDetectionForm";
            this.Text = "Set Motion Detection";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetMotionDetectionForm_KeyDown);
            this.Resize += new System.EventHandler(this.SetMotionDetectionForm_Resize);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.groupBoxAux.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAux)).EndInit();
            this.groupBoxObject.ResumeLayout(false);
            this.groupBox_BS.ResumeLayout(false);
            this.groupBox_BS.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.groupBox_OC.ResumeLayout(false);
            this.groupBox_OC.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxDefocus.ResumeLayout(false);
            this.groupBoxDefocus.PerformLayout();
            this.groupBoxTampering.ResumeLayout(false);
            this.groupBoxTampering.PerformLayout();
            this.groupBoxMotion.ResumeLayout(false);
            this.groupBoxMotion.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
