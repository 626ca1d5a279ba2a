using IP_Installer.Telerik_Component;
namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    partial class ProfileForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileForm));
            this.visualStudio2012LightTheme1 = new Telerik.WinControls.Themes.VisualStudio2012LightTheme();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.lbProfileNumber = new System.Windows.Forms.Label();
            this.cbProfileNum = new System.Windows.Forms.ComboBox();
            this.lbChannel = new System.Windows.Forms.Label();
            this.cbChannel = new System.Windows.Forms.ComboBox();
            this.lbModel = new System.Windows.Forms.Label();
            this.cbModel = new System.Windows.Forms.ComboBox();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.ProfileGridView = new Telerik.WinControls.UI.RadGridView();
            this.splitPanel3 = new Telerik.WinControls.UI.SplitPanel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.ButtonApply = new System.Windows.Forms.Button();
            this.statusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.statusLabel = new Telerik.WinControls.UI.RadLabelElement();
            this.statusWaitingbar = new Telerik.WinControls.UI.RadWaitingBarElement();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileGridView.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusStrip1)).BeginInit();
            this.SuspendLayout();
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radSplitContainer1.Controls.Add(this.splitPanel1);
            this.radSplitContainer1.Controls.Add(this.splitPanel2);
            this.radSplitContainer1.Controls.Add(this.splitPanel3);
            this.radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer1.Name = "radSplitContainer1";
            this.radSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // 
            // 
            this.radSplitContainer1.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 200, 200);
            this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.radSplitContainer1.Size = new System.Drawing.Size(1005, 631);
            this.radSplitContainer1.SplitterWidth = 3;
            this.radSplitContainer1.TabIndex = 1;
            this.radSplitContainer1.TabStop = false;
            this.radSplitContainer1.ThemeName = "VisualStudio2012Light";
            // 
            // splitPanel1
            // 
            this.splitPanel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.splitPanel1.Controls.Add(this.lbProfileNumber);
            this.splitPanel1.Controls.Add(this.cbProfileNum);
            this.splitPanel1.Controls.Add(this.lbChannel);
            this.splitPanel1.Controls.Add(this.cbChannel);
            this.splitPanel1.Controls.Add(this.lbModel);
            this.splitPanel1.Controls.Add(this.cbModel);
            this.splitPanel1.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            // 
            // 
            // 
            this.splitPanel1.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 200, 200);
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel1.Size = new System.Drawing.Size(1005, 42);
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 42);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.2688172F);
            this.splitPanel1.SizeInfo.MaximumSize = new System.Drawing.Size(0, 42);
            this.splitPanel1.SizeInfo.MinimumSize = new System.Drawing.Size(0, 42);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -281);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            this.splitPanel1.ThemeName = "VisualStudio2012Light";
            // 
            // lbProfileNumber
            // 
            this.lbProfileNumber.AutoSize = true;
            this.lbProfileNumber.BackColor = System.Drawing.SystemColors.Control;
            this.lbProfileNumber.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.lbProfileNumber.Location = new System.Drawing.Point(399, 15);
            this.lbProfileNumber.Name = "lbProfileNumber";
            this.lbProfileNumber.Size = new System.Drawing.Size(93, 16);
            this.lbProfileNumber.TabIndex = 5;
            this.lbProfileNumber.Text = "Profile Number";
            this.lbProfileNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbProfileNum
            // 
            this.cbProfileNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProfileNum.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbProfileNum.FormattingEnabled = true;
            this.cbProfileNum.Location = new System.Drawing.Point(497, 13);
            this.cbProfileNum.Name = "cbProfileNum";
            this.cbProfileNum.Size = new System.Drawing.Size(69, 21);
            this.cbProfileNum.TabIndex = 4;
            // 
            // lbChannel
            // 
            this.lbChannel.AutoSize = true;
            this.lbChannel.BackColor = System.Drawing.SystemColors.Control;
            this.lbChannel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.lbChannel.Location = new System.Drawing.Point(241, 15);
            this.lbChannel.Name = "lbChannel";
            this.lbChannel.Size = new System.Drawing.Size(54, 16);
            this.lbChannel.TabIndex = 3;
            this.lbChannel.Text = "Channel";
            this.lbChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbChannel
            // 
            this.cbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChannel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbChannel.FormattingEnabled = true;
            this.cbChannel.Location = new System.Drawing.Point(300, 13);
            this.cbChannel.Name = "cbChannel";
            this.cbChannel.Size = new System.Drawing.Size(69, 21);
            this.cbChannel.TabIndex = 2;
            // 
            // lbModel
            // 
            this.lbModel.AutoSize = true;
            this.lbModel.BackColor = System.Drawing.SystemColors.Control;
            this.lbModel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.lbModel.Location = new System.Drawing.Point(12, 15);
            this.lbModel.Name = "lbModel";
            this.lbModel.Size = new System.Drawing.Size(79, 16);
            this.lbModel.TabIndex = 1;
            this.lbModel.Text = "Model Name";
            this.lbModel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbModel
            // 
            this.cbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbModel.FormattingEnabled = true;
            this.cbModel.Location = new System.Drawing.Point(96, 12);
            this.cbModel.Name = "cbModel";
            this.cbModel.Size = new System.Drawing.Size(113, 21);
            this.cbModel.TabIndex = 0;
            this.cbModel.SelectedIndexChanged += new System.EventHandler(this.cbModel_SelectedIndexChanged);
            // 
            // splitPanel2
            // 
            this.splitPanel2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.splitPanel2.Controls.Add(this.ProfileGridView);
            this.splitPanel2.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.splitPanel2.Location = new System.Drawing.Point(0, 45);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            // 
            // 
            // 
            this.splitPanel2.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 45, 200, 200);
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel2.Size = new System.Drawing.Size(1005, 533);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.05631068F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 423);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            this.splitPanel2.ThemeName = "VisualStudio2012Light";
            // 
            // ProfileGridView
            // 
            this.ProfileGridView.AllowDrop = true;
            this.ProfileGridView.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ProfileGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProfileGridView.Location = new System.Drawing.Point(10, 0);
            // 
            // 
            // 
            this.ProfileGridView.MasterTemplate.AllowAddNewRow = false;
            this.ProfileGridView.MasterTemplate.AllowColumnChooser = false;
            this.ProfileGridView.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.ProfileGridView.MasterTemplate.AllowColumnReorder = false;
            this.ProfileGridView.MasterTemplate.AllowDeleteRow = false;
            this.ProfileGridView.MasterTemplate.AllowDragToGroup = false;
            this.ProfileGridView.MasterTemplate.AllowRowResize = false;
            this.ProfileGridView.MasterTemplate.AutoExpandGroups = true;
            this.ProfileGridView.MasterTemplate.EnableFiltering = true;
            this.ProfileGridView.MasterTemplate.EnableGrouping = false;
            this.ProfileGridView.MasterTemplate.ShowRowHeaderColumn = false;
            this.ProfileGridView.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.ProfileGridView.Name = "ProfileGridView";
            // 
            // 
            // 
            this.ProfileGridView.RootElement.ControlBounds = new System.Drawing.Rectangle(10, 0, 240, 150);
            this.ProfileGridView.Size = new System.Drawing.Size(985, 533);
            this.ProfileGridView.TabIndex = 16;
            this.ProfileGridView.ThemeName = "VisualStudio2012Light";
            this.ProfileGridView.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.ProfileGridView_CellFormatting);
            this.ProfileGridView.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.ProfileGridView_ViewCellFormatting);
            this.ProfileGridView.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.ProfileGridView_CellEditorInitialized);
            this.ProfileGridView.ValueChanged += new System.EventHandler(this.ProfileGridView_ValueChanged);
            this.ProfileGridView.Click += new System.EventHandler(this.ProfileGridView_Click);
            // 
            // splitPanel3
            // 
            this.splitPanel3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.splitPanel3.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.splitPanel3.Location = new System.Drawing.Point(0, 581);
            this.splitPanel3.Name = "splitPanel3";
            // 
            // 
            // 
            this.splitPanel3.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 581, 200, 200);
            this.splitPanel3.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel3.Size = new System.Drawing.Size(1005, 50);
            this.splitPanel3.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 50);
            this.splitPanel3.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.1935484F);
            this.splitPanel3.SizeInfo.MaximumSize = new System.Drawing.Size(0, 50);
            this.splitPanel3.SizeInfo.MinimumSize = new System.Drawing.Size(0, 50);
            this.splitPanel3.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel3.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -142);
            this.splitPanel3.TabIndex = 2;
            this.splitPanel3.TabStop = false;
            this.splitPanel3.Text = "splitPanel3";
            this.splitPanel3.ThemeName = "VisualStudio2012Light";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnDelete.Location = new System.Drawing.Point(722, 593);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(81, 30);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnClose.Location = new System.Drawing.Point(915, 593);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(81, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ButtonApply
            // 
            this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonApply.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ButtonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.ButtonApply.Location = new System.Drawing.Point(809, 593);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size(100, 30);
            this.ButtonApply.TabIndex = 5;
            this.ButtonApply.Text = "Add / Update";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.statusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.statusLabel,
            this.statusWaitingbar});
            this.statusStrip1.Location = new System.Drawing.Point(0, 631);
            this.statusStrip1.Name = "statusStrip1";
            // 
            // 
            // 
            this.statusStrip1.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 631, 300, 24);
            this.statusStrip1.RootElement.StretchVertically = true;
            this.statusStrip1.Size = new System.Drawing.Size(1005, 26);
            this.statusStrip1.TabIndex = 65;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Name = "statusLabel";
            this.statusStrip1.SetSpring(this.statusLabel, true);
            this.statusLabel.Text = "Total:0, Success:0,Fail:0";
            this.statusLabel.TextWrap = true;
            // 
            // statusWaitingbar
            // 
            this.statusWaitingbar.AutoSize = false;
            this.statusWaitingbar.Bounds = new System.Drawing.Rectangle(0, 0, 100, 18);
            this.statusWaitingbar.Name = "statusWaitingbar";
            this.statusStrip1.SetSpring(this.statusWaitingbar, false);
            this.statusWaitingbar.StretchHorizontally = true;
            this.statusWaitingbar.StretchIndicatorsHorizontally = true;
            this.statusWaitingbar.Text = "working...";
            // 
            // ProfileForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1005, 657);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.ButtonApply);
            this.Controls.Add(this.radSplitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProfileForm";
            this.Text = "ProfileGridViewForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProfileForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileGridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusStrip1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
