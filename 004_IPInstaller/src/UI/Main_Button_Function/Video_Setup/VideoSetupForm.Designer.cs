using System;
using System.Windows.Forms;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    partial class VideoSetupForm
    {
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoSetupForm));
            this.Label_ModelInfo = new System.Windows.Forms.Label();
            this.Label_Videoprofile = new System.Windows.Forms.Label();
            this.ButtonApply = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ComboBoxProfile = new System.Windows.Forms.ComboBox();
            this.ComboBoxModelName = new System.Windows.Forms.ComboBox();
            this.ComboBoxVideoSelect = new System.Windows.Forms.ComboBox();
            this.Label_MegapixelMode = new System.Windows.Forms.Label();
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.btnChannelManager = new System.Windows.Forms.Button();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.labelChannel = new System.Windows.Forms.Label();
            this.ListViewDevice = new IP_Installer.userControl.CoustomListViewEx();
            this.columnCheckBox = new System.Windows.Forms.ColumnHeader();
            this.columnMacAddress = new System.Windows.Forms.ColumnHeader();
            this.columnIpAddress = new System.Windows.Forms.ColumnHeader();
            this.columnResult = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.ButtonDeleteProfile = new System.Windows.Forms.Button();
            this.Label_ProfileName = new System.Windows.Forms.Label();
            this.Label_ProfileCodec = new System.Windows.Forms.Label();
            this.TextBoxUserProfileName = new System.Windows.Forms.TextBox();
            this.ComboBoxUserProfileCodec = new System.Windows.Forms.ComboBox();
            this.ListViewVideoProfile = new IP_Installer.userControl.CoustomListViewEx();
            this.columnCheckbox_Right = new System.Windows.Forms.ColumnHeader();
            this.columnMenu__Right = new System.Windows.Forms.ColumnHeader();
            this.columnSetOption_Right = new System.Windows.Forms.ColumnHeader();
            this.columnCurrent = new System.Windows.Forms.ColumnHeader();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_ModelInfo
            // 
            this.Label_ModelInfo.AutoSize = true;
            this.Label_ModelInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_ModelInfo.Location = new System.Drawing.Point(3, 14);
            this.Label_ModelInfo.Name = "Label_ModelInfo";
            this.Label_ModelInfo.Size = new System.Drawing.Size(76, 13);
            this.Label_ModelInfo.TabIndex = 1;
            this.Label_ModelInfo.Text = "Model Name";
            // 
            // Label_Videoprofile
            // 
            this.Label_Videoprofile.AutoSize = true;
            this.Label_Videoprofile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Videoprofile.Location = new System.Drawing.Point(3, 14);
            this.Label_Videoprofile.Name = "Label_Videoprofile";
            this.Label_Videoprofile.Size = new System.Drawing.Size(77, 13);
            this.Label_Videoprofile.TabIndex = 3;
            this.Label_Videoprofile.Text = "Video Profile";
            // 
            // ButtonApply
            // 
            this.ButtonApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ButtonApply.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ButtonApply.Location = new System.Drawing.Point(309, 431);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size(80, 30);
            this.ButtonApply.TabIndex = 27;
            this.ButtonApply.Text = "Apply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.ButtonApplyClick);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ButtonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ButtonCancel.Location = new System.Drawing.Point(395, 431);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(80, 30);
            this.ButtonCancel.TabIndex = 26;
            this.ButtonCancel.Text = "Close";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // ComboBoxProfile
            // 
            this.ComboBoxProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxProfile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ComboBoxProfile.FormattingEnabled = true;
            this.ComboBoxProfile.Location = new System.Drawing.Point(3, 33);
            this.ComboBoxProfile.Name = "ComboBoxProfile";
            this.ComboBoxProfile.Size = new System.Drawing.Size(110, 21);
            this.ComboBoxProfile.TabIndex = 28;
            this.ComboBoxProfile.SelectedIndexChanged += new System.EventHandler(this.ComboBoxProfileSelectedIndexChanged);
            // 
            // ComboBoxModelName
            // 
            this.ComboBoxModelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxModelName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ComboBoxModelName.FormattingEnabled = true;
            this.ComboBoxModelName.Location = new System.Drawing.Point(3, 33);
            this.ComboBoxModelName.MaxDropDownItems = 10;
            this.ComboBoxModelName.Name = "ComboBoxModelName";
            this.ComboBoxModelName.Size = new System.Drawing.Size(97, 21);
            this.ComboBoxModelName.TabIndex = 0;
            this.ComboBoxModelName.SelectedIndexChanged += new System.EventHandler(this.ComboBoxModelNameSelectedIndexChanged);
            // 
            // ComboBoxVideoSelect
            // 
            this.ComboBoxVideoSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxVideoSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxVideoSelect.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ComboBoxVideoSelect.FormattingEnabled = true;
            this.ComboBoxVideoSelect.Location = new System.Drawing.Point(106, 33);
            this.ComboBoxVideoSelect.Name = "ComboBoxVideoSelect";
            this.ComboBoxVideoSelect.Size = new System.Drawing.Size(100, 21);
            this.ComboBoxVideoSelect.TabIndex = 31;
            this.ComboBoxVideoSelect.Visible = false;
            this.ComboBoxVideoSelect.SelectedIndexChanged += new System.EventHandler(this.ComboBoxVideoSelectSelectedIndexChanged);
            // 
            // Label_MegapixelMode
            // 
            this.Label_MegapixelMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label_MegapixelMode.AutoSize = true;
            this.Label_MegapixelMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_MegapixelMode.Location = new System.Drawing.Point(103, 13);
            this.Label_MegapixelMode.Name = "Label_MegapixelMode";
            this.Label_MegapixelMode.Size = new System.Drawing.Size(99, 13);
            this.Label_MegapixelMode.TabIndex = 32;
            this.Label_MegapixelMode.Text = "Megapixel Mode";
            this.Label_MegapixelMode.Visible = false;
            // 
            // imageListCheckBox
            // 
            this.imageListCheckBox.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListCheckBox.ImageSize = new System.Drawing.Size(13, 17);
            this.imageListCheckBox.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(12, 3);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.btnChannelManager);
            this.splitContainer.Panel1.Controls.Add(this.comboBoxChannel);
            this.splitContainer.Panel1.Controls.Add(this.labelChannel);
            this.splitContainer.Panel1.Controls.Add(this.ComboBoxVideoSelect);
            this.splitContainer.Panel1.Controls.Add(this.Label_MegapixelMode);
            this.splitContainer.Panel1.Controls.Add(this.Label_ModelInfo);
            this.splitContainer.Panel1.Controls.Add(this.ComboBoxModelName);
            this.splitContainer.Panel1.Controls.Add(this.ListViewDevice);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.ButtonDeleteProfile);
            this.splitContainer.Panel2.Controls.Add(this.Label_ProfileName);
            this.splitContainer.Panel2.Controls.Add(this.Label_ProfileCodec);
            this.splitContainer.Panel2.Controls.Add(this.TextBoxUserProfileName);
            this.splitContainer.Panel2.Controls.Add(this.ComboBoxUserProfileCodec);
            this.splitContainer.Panel2.Controls.Add(this.ComboBoxProfile);
            this.splitContainer.Panel2.Controls.Add(this.Label_Videoprofile);
            this.splitContainer.Panel2.Controls.Add(this.ListViewVideoProfile);
            this.splitContainer.Size = new System.Drawing.Size(791, 419);
            this.splitContainer.SplitterDistance = 344;
            this.splitContainer.TabIndex = 37;
            // 
            // btnChannelManager
            // 
            this.btnChannelManager.Location = new System.Drawing.Point(267, 9);
            this.btnChannelManager.Name = "btnChannelManager";
            this.btnChannelManager.Size = new System.Drawing.Size(71, 45);
            this.btnChannelManager.TabIndex = 36;
            this.btnChannelManager.Text = "Channel Manage";
            this.btnChannelManager.UseVisualStyleBackColor = true;
            this.btnChannelManager.Click += new System.EventHandler(this.btnChannelManager_Click);
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxChannel.FormattingEnabled = true;
            this.comboBoxChannel.Location = new System.Drawing.Point(212, 34);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new System.Drawing.Size(49, 21);
            this.comboBoxChannel.TabIndex = 35;
            this.comboBoxChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            // 
            // labelChannel
            // 
            this.labelChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelChannel.AutoSize = true;
            this.labelChannel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelChannel.Location = new System.Drawing.Point(209, 14);
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.Size = new System.Drawing.Size(52, 13);
            this.labelChannel.TabIndex = 34;
            this.labelChannel.Text = "Channel";
            // 
            // ListViewDevice
            // 
            this.ListViewDevice.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.ListViewDevice.AllowColumnReorder = true;
            this.ListViewDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewDevice.CheckBoxes = true;
            this.ListViewDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCheckBox,
            this.columnMacAddress,
            this.columnIpAddress,
            this.columnResult});
            this.ListViewDevice.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.ListViewDevice.FullRowSelect = true;
            this.ListViewDevice.GridLines = true;
            this.ListViewDevice.HideSelection = false;
            this.ListViewDevice.Location = new System.Drawing.Point(3, 60);
            this.ListViewDevice.MultiSelect = false;
            this.ListViewDevice.Name = "ListViewDevice";
            this.ListViewDevice.Size = new System.Drawing.Size(338, 356);
            this.ListViewDevice.SmallImageList = this.imageListCheckBox;
            this.ListViewDevice.StateImageList = this.imageList;
            this.ListViewDevice.TabIndex = 33;
            this.ListViewDevice.UseCompatibleStateImageBehavior = false;
            this.ListViewDevice.View = System.Windows.Forms.View.Details;
            this.ListViewDevice.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView_Device_ColumnClick);
            this.ListViewDevice.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.ListView_Device_ColumnWidthChanging);
            this.ListViewDevice.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListViewDeviceItemChecked);
            this.ListViewDevice.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListViewDeviceMouseDoubleClick);
            // 
            // columnCheckBox
            // 
            this.columnCheckBox.Text = "";
            this.columnCheckBox.Width = 28;
            // 
            // columnMacAddress
            // 
            this.columnMacAddress.Text = "MAC Address";
            this.columnMacAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnMacAddress.Width = 118;
            // 
            // columnIpAddress
            // 
            this.columnIpAddress.Text = "IP Address";
            this.columnIpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnIpAddress.Width = 94;
            // 
            // columnResult
            // 
            this.columnResult.Text = "Result";
            this.columnResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnResult.Width = 80;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(13, 17);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ButtonDeleteProfile
            // 
            this.ButtonDeleteProfile.Location = new System.Drawing.Point(119, 33);
            this.ButtonDeleteProfile.Name = "ButtonDeleteProfile";
            this.ButtonDeleteProfile.Size = new System.Drawing.Size(73, 22);
            this.ButtonDeleteProfile.TabIndex = 36;
            this.ButtonDeleteProfile.Text = "Delete";
            this.ButtonDeleteProfile.UseVisualStyleBackColor = true;
            this.ButtonDeleteProfile.Click += new System.EventHandler(this.ButtonDeleteProfileClick);
            // 
            // Label_ProfileName
            // 
            this.Label_ProfileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label_ProfileName.AutoSize = true;
            this.Label_ProfileName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.Label_ProfileName.Location = new System.Drawing.Point(240, 14);
            this.Label_ProfileName.Name = "Label_ProfileName";
            this.Label_ProfileName.Size = new System.Drawing.Size(39, 13);
            this.Label_ProfileName.TabIndex = 3;
            this.Label_ProfileName.Text = "Name";
            // 
            // Label_ProfileCodec
            // 
            this.Label_ProfileCodec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label_ProfileCodec.AutoSize = true;
            this.Label_ProfileCodec.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.Label_ProfileCodec.Location = new System.Drawing.Point(345, 14);
            this.Label_ProfileCodec.Name = "Label_ProfileCodec";
            this.Label_ProfileCodec.Size = new System.Drawing.Size(41, 13);
            this.Label_ProfileCodec.TabIndex = 1;
            this.Label_ProfileCodec.Text = "Codec";
            // 
            // TextBoxUserProfileName
            // 
            this.TextBoxUserProfileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxUserProfileName.Location = new System.Drawing.Point(235, 33);
            this.TextBoxUserProfileName.Name = "TextBoxUserProfileName";
            this.TextBoxUserProfileName.Size = new System.Drawing.Size(99, 21);
            this.TextBoxUserProfileName.TabIndex = 2;
            this.TextBoxUserProfileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxUserProfileNameKeyPress);
            // 
            // ComboBoxUserProfileCodec
            // 
            this.ComboBoxUserProfileCodec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxUserProfileCodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxUserProfileCodec.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ComboBoxUserProfileCodec.FormattingEnabled = true;
            this.ComboBoxUserProfileCodec.Location = new System.Drawing.Point(340, 33);
            this.ComboBoxUserProfileCodec.Name = "ComboBoxUserProfileCodec";
            this.ComboBoxUserProfileCodec.Size = new System.Drawing.Size(100, 21);
            this.ComboBoxUserProfileCodec.TabIndex = 0;
            this.ComboBoxUserProfileCodec.SelectedIndexChanged += new System.EventHandler(this.ComboBoxUserProfileCodecSelectedIndexChanged);
            // 
            // ListViewVideoProfile
            // 
            this.ListViewVideoProfile.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.ListViewVideoProfile.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.ListViewVideoProfile.AllowColumnReorder = true;
            this.ListViewVideoProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewVideoProfile.CheckBoxes = true;
            this.ListViewVideoProfile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCheckbox_Right,
            this.columnMenu__Right,
            this.columnSetOption_Right,
            this.columnCurrent});
            this.ListViewVideoProfile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListViewVideoProfile.FullRowSelect = true;
            this.ListViewVideoProfile.GridLines = true;
            this.ListViewVideoProfile.HideSelection = false;
            this.ListViewVideoProfile.LabelEdit = true;
            this.ListViewVideoProfile.Location = new System.Drawing.Point(3, 60);
            this.ListViewVideoProfile.Name = "ListViewVideoProfile";
            this.ListViewVideoProfile.Size = new System.Drawing.Size(437, 356);
            this.ListViewVideoProfile.StateImageList = this.imageList;
            this.ListViewVideoProfile.TabIndex = 34;
            this.ListViewVideoProfile.UseCompatibleStateImageBehavior = false;
            this.ListViewVideoProfile.View = System.Windows.Forms.View.Details;
            this.ListViewVideoProfile.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_VideoProfile_ItemChecked);
            // 
            // columnCheckbox_Right
            // 
            this.columnCheckbox_Right.Text = "";
            this.columnCheckbox_Right.Width = 21;
            // 
            // columnMenu__Right
            // 
            this.columnMenu__Right.Text = "Menu";
            this.columnMenu__Right.Width = 146;
            // 
            // columnSetOption_Right
            // 
            this.columnSetOption_Right.Text = "Setting Option";
            this.columnSetOption_Right.Width = 113;
            // 
            // columnCurrent
            // 
            this.columnCurrent.Text = "Current";
            this.columnCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnCurrent.Width = 101;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripState});
            this.statusStrip1.Location = new System.Drawing.Point(0, 468);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(815, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 38;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripState
            // 
            this.toolStripState.Name = "toolStripState";
            this.toolStripState.Size = new System.Drawing.Size(165, 17);
            this.toolStripState.Text = "Total : 0 , Success : 0, Fail : 0";
            // 
            // VideoSetupForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(815, 490);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonApply);
            this.Controls.Add(this.splitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VideoSetupForm";
            this.Text = "Video Setup";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VideoSetupForm_KeyDown);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
