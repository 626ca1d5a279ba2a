namespace IP_Installer.UI.Main_Button_Function.WiseStream
{
    partial class WiseStreamForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WiseStreamForm));
            this.Label_ModelInfo = new System.Windows.Forms.Label();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.ComboBox_ModelName = new System.Windows.Forms.ComboBox();
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.gridviewPanel = new System.Windows.Forms.Panel();
            this.GridView = new Telerik.WinControls.UI.RadGridView();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.LabelCameraChannel = new System.Windows.Forms.Label();
            this.groupBoxWiseStream = new System.Windows.Forms.GroupBox();
            this.plMode = new System.Windows.Forms.Panel();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.lbMode = new System.Windows.Forms.Label();
            this.buttonApply = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            this.chkAISupportEnable = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.gridviewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView.MasterTemplate)).BeginInit();
            this.groupBoxWiseStream.SuspendLayout();
            this.plMode.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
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
            // Button_Cancel
            // 
            this.Button_Cancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_Cancel.Location = new System.Drawing.Point(232, 421);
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
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(4, 3);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.gridviewPanel);
            this.splitContainer.Panel1.Controls.Add(this.comboBoxChannel);
            this.splitContainer.Panel1.Controls.Add(this.LabelCameraChannel);
            this.splitContainer.Panel1.Controls.Add(this.Label_ModelInfo);
            this.splitContainer.Panel1.Controls.Add(this.ComboBox_ModelName);
            this.splitContainer.Panel1.Resize += new System.EventHandler(this.SplitContainer1Panel1Resize);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.groupBoxWiseStream);
            this.splitContainer.Panel2.Controls.Add(this.buttonApply);
            this.splitContainer.Panel2.Controls.Add(this.Button_Cancel);
            this.splitContainer.Panel2.Resize += new System.EventHandler(this.SplitContainer1Panel2Resize);
            this.splitContainer.Size = new System.Drawing.Size(985, 463);
            this.splitContainer.SplitterDistance = 658;
            this.splitContainer.TabIndex = 37;
            // 
            // gridviewPanel
            // 
            this.gridviewPanel.AutoScroll = true;
            this.gridviewPanel.Controls.Add(this.GridView);
            this.gridviewPanel.Location = new System.Drawing.Point(3, 36);
            this.gridviewPanel.Name = "gridviewPanel";
            this.gridviewPanel.Size = new System.Drawing.Size(652, 424);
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
            this.GridView.Name = "GridView";
            this.GridView.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 240, 150);
            this.GridView.Size = new System.Drawing.Size(652, 424);
            this.GridView.TabIndex = 16;
            this.GridView.ThemeName = "VisualStudio2012Light";
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxChannel.FormattingEnabled = true;
            this.comboBoxChannel.Location = new System.Drawing.Point(592, 9);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new System.Drawing.Size(61, 21);
            this.comboBoxChannel.TabIndex = 35;
            this.comboBoxChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            // 
            // LabelCameraChannel
            // 
            this.LabelCameraChannel.AutoSize = true;
            this.LabelCameraChannel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.LabelCameraChannel.Location = new System.Drawing.Point(533, 11);
            this.LabelCameraChannel.Name = "LabelCameraChannel";
            this.LabelCameraChannel.Size = new System.Drawing.Size(53, 16);
            this.LabelCameraChannel.TabIndex = 34;
            this.LabelCameraChannel.Text = "Channel";
            // 
            // groupBoxWiseStream
            // 
            this.groupBoxWiseStream.Controls.Add(this.plMode);
            this.groupBoxWiseStream.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxWiseStream.Location = new System.Drawing.Point(8, 3);
            this.groupBoxWiseStream.Name = "groupBoxWiseStream";
            this.groupBoxWiseStream.Size = new System.Drawing.Size(307, 115);
            this.groupBoxWiseStream.TabIndex = 59;
            this.groupBoxWiseStream.TabStop = false;
            this.groupBoxWiseStream.Text = "WiseStream";
            // 
            // plMode
            // 
            this.plMode.Controls.Add(this.chkAISupportEnable);
            this.plMode.Controls.Add(this.cbMode);
            this.plMode.Controls.Add(this.lbMode);
            this.plMode.Location = new System.Drawing.Point(7, 40);
            this.plMode.Name = "plMode";
            this.plMode.Size = new System.Drawing.Size(295, 57);
            this.plMode.TabIndex = 60;
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbMode.FormattingEnabled = true;
            this.cbMode.IntegralHeight = false;
            this.cbMode.Location = new System.Drawing.Point(69, 4);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(147, 21);
            this.cbMode.TabIndex = 61;
            // 
            // lbMode
            // 
            this.lbMode.AutoSize = true;
            this.lbMode.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.lbMode.Location = new System.Drawing.Point(2, 7);
            this.lbMode.Name = "lbMode";
            this.lbMode.Size = new System.Drawing.Size(38, 16);
            this.lbMode.TabIndex = 60;
            this.lbMode.Text = "Mode";
            // 
            // buttonApply
            // 
            this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonApply.Location = new System.Drawing.Point(145, 421);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(81, 30);
            this.buttonApply.TabIndex = 58;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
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
            this.toolStripState.Size = new System.Drawing.Size(182, 17);
            this.toolStripState.Text = "Total : 0 , Success : 0, Fail : 0";
            // 
            // chkAISupportEnable
            // 
            this.chkAISupportEnable.AutoSize = true;
            this.chkAISupportEnable.Location = new System.Drawing.Point(69, 31);
            this.chkAISupportEnable.Name = "chkAISupportEnable";
            this.chkAISupportEnable.Size = new System.Drawing.Size(151, 20);
            this.chkAISupportEnable.TabIndex = 62;
            this.chkAISupportEnable.Text = "AI-Based WiseStream";
            this.chkAISupportEnable.UseVisualStyleBackColor = true;
            // 
            // WiseStreamForm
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
            this.Name = "WiseStreamForm";
            this.Text = "WiseStream Setup";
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
            this.groupBoxWiseStream.ResumeLayout(false);
            this.plMode.ResumeLayout(false);
            this.plMode.PerformLayout();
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
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripState;
        private System.Windows.Forms.ComboBox comboBoxChannel;
        private System.Windows.Forms.Label LabelCameraChannel;
        private System.Windows.Forms.Panel gridviewPanel;
        private Telerik.WinControls.UI.RadGridView GridView;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxWiseStream;
        private System.Windows.Forms.Panel plMode;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Label lbMode;
        private System.Windows.Forms.CheckBox chkAISupportEnable;
    }
}
