namespace IP_Installer.UI.Main_Button_Function.Audio_Setup
{
    partial class AudioSetupForm
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposing resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioSetupForm));
            this.labelModelInfo = new System.Windows.Forms.Label();
            this.checkBoxApplyPower = new System.Windows.Forms.CheckBox();
            this.labelAudioInGain = new System.Windows.Forms.Label();
            this.groupBoxAudioIn = new System.Windows.Forms.GroupBox();
            this.comboBoxAudioInGain = new System.Windows.Forms.ComboBox();
            this.labelBitrate = new System.Windows.Forms.Label();
            this.comboBoxBitrate = new System.Windows.Forms.ComboBox();
            this.labelCodec = new System.Windows.Forms.Label();
            this.comboBoxCodec = new System.Windows.Forms.ComboBox();
            this.labelSource = new System.Windows.Forms.Label();
            this.comboBoxSource = new System.Windows.Forms.ComboBox();
            this.radioButtonEnableOn = new System.Windows.Forms.RadioButton();
            this.radioButtonEnableOff = new System.Windows.Forms.RadioButton();
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxAudioOut = new System.Windows.Forms.GroupBox();
            this.labelAudioOutGain = new System.Windows.Forms.Label();
            this.comboBoxAudioOutGain = new System.Windows.Forms.ComboBox();
            this.labelEnable = new System.Windows.Forms.Label();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.GridView_Device = new Telerik.WinControls.UI.RadGridView();
            this.comboBoxModelName = new System.Windows.Forms.ComboBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            this.visualStudio2012LightTheme1 = new Telerik.WinControls.Themes.VisualStudio2012LightTheme();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.LabelCameraChannel = new System.Windows.Forms.Label();
            this.groupBoxAudioIn.SuspendLayout();
            this.groupBoxAudioOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device.MasterTemplate)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelModelInfo
            // 
            this.labelModelInfo.AutoSize = true;
            this.labelModelInfo.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelModelInfo.Location = new System.Drawing.Point(7, 11);
            this.labelModelInfo.Name = "labelModelInfo";
            this.labelModelInfo.Size = new System.Drawing.Size(79, 16);
            this.labelModelInfo.TabIndex = 1;
            this.labelModelInfo.Text = "Model Name";
            // 
            // checkBoxApplyPower
            // 
            this.checkBoxApplyPower.AutoSize = true;
            this.checkBoxApplyPower.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxApplyPower.Location = new System.Drawing.Point(82, 56);
            this.checkBoxApplyPower.Name = "checkBoxApplyPower";
            this.checkBoxApplyPower.Size = new System.Drawing.Size(165, 20);
            this.checkBoxApplyPower.TabIndex = 57;
            this.checkBoxApplyPower.Text = "Apply power to Ext. Mic.";
            this.checkBoxApplyPower.UseVisualStyleBackColor = true;
            // 
            // labelAudioInGain
            // 
            this.labelAudioInGain.AutoSize = true;
            this.labelAudioInGain.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelAudioInGain.Location = new System.Drawing.Point(27, 144);
            this.labelAudioInGain.Name = "labelAudioInGain";
            this.labelAudioInGain.Size = new System.Drawing.Size(33, 16);
            this.labelAudioInGain.TabIndex = 56;
            this.labelAudioInGain.Text = "Gain";
            // 
            // groupBoxAudioIn
            // 
            this.groupBoxAudioIn.Controls.Add(this.checkBoxApplyPower);
            this.groupBoxAudioIn.Controls.Add(this.labelAudioInGain);
            this.groupBoxAudioIn.Controls.Add(this.comboBoxAudioInGain);
            this.groupBoxAudioIn.Controls.Add(this.labelBitrate);
            this.groupBoxAudioIn.Controls.Add(this.comboBoxBitrate);
            this.groupBoxAudioIn.Controls.Add(this.labelCodec);
            this.groupBoxAudioIn.Controls.Add(this.comboBoxCodec);
            this.groupBoxAudioIn.Controls.Add(this.labelSource);
            this.groupBoxAudioIn.Controls.Add(this.comboBoxSource);
            this.groupBoxAudioIn.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxAudioIn.Location = new System.Drawing.Point(9, 9);
            this.groupBoxAudioIn.Name = "groupBoxAudioIn";
            this.groupBoxAudioIn.Size = new System.Drawing.Size(271, 178);
            this.groupBoxAudioIn.TabIndex = 49;
            this.groupBoxAudioIn.TabStop = false;
            this.groupBoxAudioIn.Text = "Audio-In";
            // 
            // comboBoxAudioInGain
            // 
            this.comboBoxAudioInGain.DropDownHeight = 150;
            this.comboBoxAudioInGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAudioInGain.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxAudioInGain.FormattingEnabled = true;
            this.comboBoxAudioInGain.IntegralHeight = false;
            this.comboBoxAudioInGain.ItemHeight = 13;
            this.comboBoxAudioInGain.Location = new System.Drawing.Point(113, 140);
            this.comboBoxAudioInGain.Name = "comboBoxAudioInGain";
            this.comboBoxAudioInGain.Size = new System.Drawing.Size(131, 21);
            this.comboBoxAudioInGain.TabIndex = 55;
            // 
            // labelBitrate
            // 
            this.labelBitrate.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelBitrate.Location = new System.Drawing.Point(27, 113);
            this.labelBitrate.Name = "labelBitrate";
            this.labelBitrate.Size = new System.Drawing.Size(46, 22);
            this.labelBitrate.TabIndex = 54;
            this.labelBitrate.Text = "Bitrate";
            // 
            // comboBoxBitrate
            // 
            this.comboBoxBitrate.DropDownHeight = 150;
            this.comboBoxBitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBitrate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxBitrate.FormattingEnabled = true;
            this.comboBoxBitrate.IntegralHeight = false;
            this.comboBoxBitrate.ItemHeight = 13;
            this.comboBoxBitrate.Location = new System.Drawing.Point(113, 112);
            this.comboBoxBitrate.Name = "comboBoxBitrate";
            this.comboBoxBitrate.Size = new System.Drawing.Size(131, 21);
            this.comboBoxBitrate.TabIndex = 53;
            // 
            // labelCodec
            // 
            this.labelCodec.AutoSize = true;
            this.labelCodec.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelCodec.Location = new System.Drawing.Point(27, 88);
            this.labelCodec.Name = "labelCodec";
            this.labelCodec.Size = new System.Drawing.Size(43, 16);
            this.labelCodec.TabIndex = 52;
            this.labelCodec.Text = "Codec";
            // 
            // comboBoxCodec
            // 
            this.comboBoxCodec.DropDownHeight = 150;
            this.comboBoxCodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCodec.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxCodec.FormattingEnabled = true;
            this.comboBoxCodec.IntegralHeight = false;
            this.comboBoxCodec.ItemHeight = 13;
            this.comboBoxCodec.Location = new System.Drawing.Point(113, 84);
            this.comboBoxCodec.Name = "comboBoxCodec";
            this.comboBoxCodec.Size = new System.Drawing.Size(131, 21);
            this.comboBoxCodec.TabIndex = 51;
            this.comboBoxCodec.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCodecSelectedIndexChanged);
            // 
            // labelSource
            // 
            this.labelSource.AutoSize = true;
            this.labelSource.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelSource.Location = new System.Drawing.Point(27, 32);
            this.labelSource.Name = "labelSource";
            this.labelSource.Size = new System.Drawing.Size(48, 16);
            this.labelSource.TabIndex = 34;
            this.labelSource.Text = "Source";
            // 
            // comboBoxSource
            // 
            this.comboBoxSource.DropDownHeight = 150;
            this.comboBoxSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSource.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxSource.FormattingEnabled = true;
            this.comboBoxSource.IntegralHeight = false;
            this.comboBoxSource.ItemHeight = 13;
            this.comboBoxSource.Location = new System.Drawing.Point(113, 28);
            this.comboBoxSource.Name = "comboBoxSource";
            this.comboBoxSource.Size = new System.Drawing.Size(131, 21);
            this.comboBoxSource.TabIndex = 0;
            this.comboBoxSource.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSourceSelectedIndexChanged);
            // 
            // radioButtonEnableOn
            // 
            this.radioButtonEnableOn.AutoSize = true;
            this.radioButtonEnableOn.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioButtonEnableOn.Location = new System.Drawing.Point(113, 26);
            this.radioButtonEnableOn.Name = "radioButtonEnableOn";
            this.radioButtonEnableOn.Size = new System.Drawing.Size(42, 20);
            this.radioButtonEnableOn.TabIndex = 53;
            this.radioButtonEnableOn.TabStop = true;
            this.radioButtonEnableOn.Text = "On";
            this.radioButtonEnableOn.UseVisualStyleBackColor = true;
            this.radioButtonEnableOn.CheckedChanged += new System.EventHandler(this.RadioButtonEnableOnCheckedChanged);
            // 
            // radioButtonEnableOff
            // 
            this.radioButtonEnableOff.AutoSize = true;
            this.radioButtonEnableOff.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioButtonEnableOff.Location = new System.Drawing.Point(187, 26);
            this.radioButtonEnableOff.Name = "radioButtonEnableOff";
            this.radioButtonEnableOff.Size = new System.Drawing.Size(43, 20);
            this.radioButtonEnableOff.TabIndex = 54;
            this.radioButtonEnableOff.TabStop = true;
            this.radioButtonEnableOff.Text = "Off";
            this.radioButtonEnableOff.UseVisualStyleBackColor = true;
            this.radioButtonEnableOff.CheckedChanged += new System.EventHandler(this.RadioButtonEnableOffCheckedChanged);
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
            // groupBoxAudioOut
            // 
            this.groupBoxAudioOut.Controls.Add(this.radioButtonEnableOff);
            this.groupBoxAudioOut.Controls.Add(this.radioButtonEnableOn);
            this.groupBoxAudioOut.Controls.Add(this.labelAudioOutGain);
            this.groupBoxAudioOut.Controls.Add(this.comboBoxAudioOutGain);
            this.groupBoxAudioOut.Controls.Add(this.labelEnable);
            this.groupBoxAudioOut.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxAudioOut.Location = new System.Drawing.Point(9, 193);
            this.groupBoxAudioOut.Name = "groupBoxAudioOut";
            this.groupBoxAudioOut.Size = new System.Drawing.Size(271, 92);
            this.groupBoxAudioOut.TabIndex = 58;
            this.groupBoxAudioOut.TabStop = false;
            this.groupBoxAudioOut.Text = "Audio-Out";
            // 
            // labelAudioOutGain
            // 
            this.labelAudioOutGain.AutoSize = true;
            this.labelAudioOutGain.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelAudioOutGain.Location = new System.Drawing.Point(27, 59);
            this.labelAudioOutGain.Name = "labelAudioOutGain";
            this.labelAudioOutGain.Size = new System.Drawing.Size(33, 16);
            this.labelAudioOutGain.TabIndex = 52;
            this.labelAudioOutGain.Text = "Gain";
            // 
            // comboBoxAudioOutGain
            // 
            this.comboBoxAudioOutGain.DropDownHeight = 150;
            this.comboBoxAudioOutGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAudioOutGain.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxAudioOutGain.FormattingEnabled = true;
            this.comboBoxAudioOutGain.IntegralHeight = false;
            this.comboBoxAudioOutGain.ItemHeight = 13;
            this.comboBoxAudioOutGain.Location = new System.Drawing.Point(113, 55);
            this.comboBoxAudioOutGain.Name = "comboBoxAudioOutGain";
            this.comboBoxAudioOutGain.Size = new System.Drawing.Size(131, 21);
            this.comboBoxAudioOutGain.TabIndex = 51;
            // 
            // labelEnable
            // 
            this.labelEnable.AutoSize = true;
            this.labelEnable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelEnable.Location = new System.Drawing.Point(27, 31);
            this.labelEnable.Name = "labelEnable";
            this.labelEnable.Size = new System.Drawing.Size(46, 16);
            this.labelEnable.TabIndex = 34;
            this.labelEnable.Text = "Enable";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.comboBoxChannel);
            this.splitContainer.Panel1.Controls.Add(this.LabelCameraChannel);
            this.splitContainer.Panel1.Controls.Add(this.GridView_Device);
            this.splitContainer.Panel1.Controls.Add(this.labelModelInfo);
            this.splitContainer.Panel1.Controls.Add(this.comboBoxModelName);
            this.splitContainer.Panel1.Resize += new System.EventHandler(this.SplitContainer1Panel1Resize);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.groupBoxAudioOut);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxAudioIn);
            this.splitContainer.Panel2.Controls.Add(this.buttonCancel);
            this.splitContainer.Panel2.Controls.Add(this.buttonApply);
            this.splitContainer.Panel2.Resize += new System.EventHandler(this.SplitContainer1Panel2Resize);
            this.splitContainer.Size = new System.Drawing.Size(1008, 418);
            this.splitContainer.SplitterDistance = 712;
            this.splitContainer.TabIndex = 52;
            // 
            // GridView_Device
            // 
            this.GridView_Device.AllowDrop = true;
            this.GridView_Device.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GridView_Device.Location = new System.Drawing.Point(10, 32);
            // 
            // 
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
            // 
            // 
            // 
            this.GridView_Device.RootElement.ControlBounds = new System.Drawing.Rectangle(10, 32, 240, 150);
            this.GridView_Device.Size = new System.Drawing.Size(695, 361);
            this.GridView_Device.TabIndex = 17;
            this.GridView_Device.ThemeName = "VisualStudio2012Light";
            this.GridView_Device.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.GridView_Device_CellFormatting);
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
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonCancel.Location = new System.Drawing.Point(199, 357);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(81, 30);
            this.buttonCancel.TabIndex = 51;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonApply.Location = new System.Drawing.Point(112, 357);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(81, 30);
            this.buttonApply.TabIndex = 53;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.ButtonApplyClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripState});
            this.statusStrip1.Location = new System.Drawing.Point(0, 396);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 54;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripState
            // 
            this.toolStripState.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.toolStripState.Name = "toolStripState";
            this.toolStripState.Size = new System.Drawing.Size(183, 17);
            this.toolStripState.Text = "Total : 0 , Success : 0, Fail : 0";
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxChannel.FormattingEnabled = true;
            this.comboBoxChannel.Location = new System.Drawing.Point(644, 9);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new System.Drawing.Size(61, 21);
            this.comboBoxChannel.TabIndex = 37;
            this.comboBoxChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            // 
            // LabelCameraChannel
            // 
            this.LabelCameraChannel.AutoSize = true;
            this.LabelCameraChannel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.LabelCameraChannel.Location = new System.Drawing.Point(585, 11);
            this.LabelCameraChannel.Name = "LabelCameraChannel";
            this.LabelCameraChannel.Size = new System.Drawing.Size(54, 16);
            this.LabelCameraChannel.TabIndex = 36;
            this.LabelCameraChannel.Text = "Channel";
            // 
            // AudioSetupForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1008, 418);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "AudioSetupForm";
            this.Text = "Audio Setup";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AudioSetupForm_KeyDown);
            this.Resize += new System.EventHandler(this.AudioSetup_Form_Resize);
            this.groupBoxAudioIn.ResumeLayout(false);
            this.groupBoxAudioIn.PerformLayout();
            this.groupBoxAudioOut.ResumeLayout(false);
            this.groupBoxAudioOut.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelModelInfo;
        private System.Windows.Forms.CheckBox checkBoxApplyPower;
        private System.Windows.Forms.Label labelAudioInGain;
        private System.Windows.Forms.GroupBox groupBoxAudioIn;
        private System.Windows.Forms.ComboBox comboBoxAudioInGain;
        private System.Windows.Forms.Label labelBitrate;
        private System.Windows.Forms.ComboBox comboBoxBitrate;
        private System.Windows.Forms.Label labelCodec;
        private System.Windows.Forms.ComboBox comboBoxCodec;
        private System.Windows.Forms.Label labelSource;
        private System.Windows.Forms.ComboBox comboBoxSource;
        private System.Windows.Forms.RadioButton radioButtonEnableOn;
        private System.Windows.Forms.RadioButton radioButtonEnableOff;
        private System.Windows.Forms.ImageList imageListCheckBox;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.GroupBox groupBoxAudioOut;
        private System.Windows.Forms.Label labelAudioOutGain;
        private System.Windows.Forms.ComboBox comboBoxAudioOutGain;
        private System.Windows.Forms.Label labelEnable;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ComboBox comboBoxModelName;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripState;
        private Telerik.WinControls.Themes.VisualStudio2012LightTheme visualStudio2012LightTheme1;
        private Telerik.WinControls.UI.RadGridView GridView_Device;
        private System.Windows.Forms.ComboBox comboBoxChannel;
        private System.Windows.Forms.Label LabelCameraChannel;
    }
}
