using System.Windows.Forms;
using IP_Installer.userControl;
namespace IP_Installer.UI.Main_Button_Function.Set_MD_and_VA
{
    partial class SetMDandVAForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetMDandVAForm));
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelTopRight = new System.Windows.Forms.Panel();
            this.buttonApply = new System.Windows.Forms.Button();
            this.listViewDevice = new IP_Installer.userControl.CoustomListViewEx();
            this.columnCheckBox = new System.Windows.Forms.ColumnHeader();
            this.columnMacAddress = new System.Windows.Forms.ColumnHeader();
            this.columnIpAddress = new System.Windows.Forms.ColumnHeader();
            this.columnResult = new System.Windows.Forms.ColumnHeader();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.axXnsSdkWindow = new AxXNSSDKWINDOWLib.AxXnsSdkWindow();
            this.textBoxMac = new System.Windows.Forms.TextBox();
            this.comboBoxDisplayDevice = new System.Windows.Forms.ComboBox();
            this.labelDisplayDevice = new System.Windows.Forms.Label();
            this.comboBoxModelName = new System.Windows.Forms.ComboBox();
            this.labelModelName = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSensitivity = new System.Windows.Forms.TabPage();
            this.comboBoxSensitivity = new System.Windows.Forms.ComboBox();
            this.labelSensitivity = new System.Windows.Forms.Label();
            this.tabPageSize = new System.Windows.Forms.TabPage();
            this.tabPageArea = new System.Windows.Forms.TabPage();
            this.radioButtonNonDetectionArea = new System.Windows.Forms.RadioButton();
            this.radioButtonDetectionArea = new System.Windows.Forms.RadioButton();
            this.labelArea = new System.Windows.Forms.Label();
            this.radSpinMaxHeight = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinMinHeight = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinMaxWidth = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinMinWidth = new Telerik.WinControls.UI.RadSpinEditor();
            this.labelMaximumHeight = new System.Windows.Forms.Label();
            this.labelMinimumHeight = new System.Windows.Forms.Label();
            this.labelMaximumWidth = new System.Windows.Forms.Label();
            this.labelMinimumWidth = new System.Windows.Forms.Label();
            this.radioButtonMaximumSize = new System.Windows.Forms.RadioButton();
            this.radioButtonMinimumSize = new System.Windows.Forms.RadioButton();
            this.labelSize = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.panelTop.SuspendLayout();
            this.panelTopRight.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axXnsSdkWindow)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageSensitivity.SuspendLayout();
            this.tabPageArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMaxHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMinHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMaxWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMinWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.Control;
            this.panelTop.Controls.Add(this.panelTopRight);
            this.panelTop.Controls.Add(this.panelTopLeft);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(981, 451);
            this.panelTop.TabIndex = 0;
            this.panelTop.Resize += new System.EventHandler(this.PanelTopResize);
            // 
            // panelTopRight
            // 
            this.panelTopRight.BackColor = System.Drawing.SystemColors.Control;
            this.panelTopRight.Controls.Add(this.buttonApply);
            this.panelTopRight.Controls.Add(this.listViewDevice);
            this.panelTopRight.Location = new System.Drawing.Point(486, 3);
            this.panelTopRight.Name = "panelTopRight";
            this.panelTopRight.Size = new System.Drawing.Size(492, 443);
            this.panelTopRight.TabIndex = 1;
            this.panelTopRight.Resize += new System.EventHandler(this.PanelTopRightResize);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(4, 38);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(199, 26);
            this.buttonApply.TabIndex = 38;
            this.buttonApply.Text = "Apply Selected Devices";
            this.buttonApply.UseVisualStyleBackColor = true;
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
            this.listViewDevice.Location = new System.Drawing.Point(4, 70);
            this.listViewDevice.MultiSelect = false;
            this.listViewDevice.Name = "listViewDevice";
            this.listViewDevice.Size = new System.Drawing.Size(486, 364);
            this.listViewDevice.TabIndex = 37;
            this.listViewDevice.UseCompatibleStateImageBehavior = false;
            this.listViewDevice.View = System.Windows.Forms.View.Details;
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
            // panelTopLeft
            // 
            this.panelTopLeft.BackColor = System.Drawing.SystemColors.Control;
            this.panelTopLeft.Controls.Add(this.axXnsSdkWindow);
            this.panelTopLeft.Controls.Add(this.textBoxMac);
            this.panelTopLeft.Controls.Add(this.comboBoxDisplayDevice);
            this.panelTopLeft.Controls.Add(this.labelDisplayDevice);
            this.panelTopLeft.Controls.Add(this.comboBoxModelName);
            this.panelTopLeft.Controls.Add(this.labelModelName);
            this.panelTopLeft.Location = new System.Drawing.Point(3, 3);
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Size = new System.Drawing.Size(477, 443);
            this.panelTopLeft.TabIndex = 0;
            this.panelTopLeft.Resize += new System.EventHandler(this.PanelTopLeftResize);
            // 
            // axXnsSdkWindow
            // 
            this.axXnsSdkWindow.Enabled = true;
            this.axXnsSdkWindow.Location = new System.Drawing.Point(12, 70);
            this.axXnsSdkWindow.Margin = new System.Windows.Forms.Padding(2);
            this.axXnsSdkWindow.Name = "axXnsSdkWindow";
            this.axXnsSdkWindow.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axXnsSdkWindow.OcxState")));
            this.axXnsSdkWindow.Size = new System.Drawing.Size(452, 364);
            this.axXnsSdkWindow.TabIndex = 48;
            // 
            // textBoxMac
            // 
            this.textBoxMac.Location = new System.Drawing.Point(280, 38);
            this.textBoxMac.Name = "textBoxMac";
            this.textBoxMac.ReadOnly = true;
            this.textBoxMac.Size = new System.Drawing.Size(136, 21);
            this.textBoxMac.TabIndex = 47;
            // 
            // comboBoxDisplayDevice
            // 
            this.comboBoxDisplayDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDisplayDevice.FormattingEnabled = true;
            this.comboBoxDisplayDevice.Location = new System.Drawing.Point(109, 38);
            this.comboBoxDisplayDevice.Name = "comboBoxDisplayDevice";
            this.comboBoxDisplayDevice.Size = new System.Drawing.Size(121, 20);
            this.comboBoxDisplayDevice.TabIndex = 46;
            this.comboBoxDisplayDevice.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDisplayDeviceSelectedIndexChanged);
            // 
            // labelDisplayDevice
            // 
            this.labelDisplayDevice.AutoSize = true;
            this.labelDisplayDevice.Location = new System.Drawing.Point(9, 41);
            this.labelDisplayDevice.Name = "labelDisplayDevice";
            this.labelDisplayDevice.Size = new System.Drawing.Size(89, 12);
            this.labelDisplayDevice.TabIndex = 45;
            this.labelDisplayDevice.Text = "Display Device";
            // 
            // comboBoxModelName
            // 
            this.comboBoxModelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModelName.FormattingEnabled = true;
            this.comboBoxModelName.Location = new System.Drawing.Point(109, 7);
            this.comboBoxModelName.Name = "comboBoxModelName";
            this.comboBoxModelName.Size = new System.Drawing.Size(121, 20);
            this.comboBoxModelName.TabIndex = 44;
            this.comboBoxModelName.SelectedIndexChanged += new System.EventHandler(this.ComboBoxModelNameSelectedIndexChanged);
            // 
            // labelModelName
            // 
            this.labelModelName.AutoSize = true;
            this.labelModelName.Location = new System.Drawing.Point(9, 15);
            this.labelModelName.Name = "labelModelName";
            this.labelModelName.Size = new System.Drawing.Size(78, 12);
            this.labelModelName.TabIndex = 43;
            this.labelModelName.Text = "Model Name";
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.Control;
            this.panelBottom.Controls.Add(this.comboBoxMode);
            this.panelBottom.Controls.Add(this.labelMode);
            this.panelBottom.Controls.Add(this.tabControl1);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 452);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(981, 200);
            this.panelBottom.TabIndex = 1;
            this.panelBottom.Resize += new System.EventHandler(this.PanelBottomResize);
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Location = new System.Drawing.Point(86, 8);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(121, 20);
            this.comboBoxMode.TabIndex = 47;
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Location = new System.Drawing.Point(13, 16);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(37, 12);
            this.labelMode.TabIndex = 46;
            this.labelMode.Text = "Mode";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageSensitivity);
            this.tabControl1.Controls.Add(this.tabPageSize);
            this.tabControl1.Controls.Add(this.tabPageArea);
            this.tabControl1.Location = new System.Drawing.Point(12, 34);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(960, 158);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPageSensitivity
            // 
            this.tabPageSensitivity.Controls.Add(this.comboBoxSensitivity);
            this.tabPageSensitivity.Controls.Add(this.labelSensitivity);
            this.tabPageSensitivity.Location = new System.Drawing.Point(4, 22);
            this.tabPageSensitivity.Name = "tabPageSensitivity";
            this.tabPageSensitivity.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSensitivity.Size = new System.Drawing.Size(952, 132);
            this.tabPageSensitivity.TabIndex = 1;
            this.tabPageSensitivity.Text = "Sensitivity";
            this.tabPageSensitivity.UseVisualStyleBackColor = true;
            // 
            // comboBoxSensitivity
            // 
            this.comboBoxSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSensitivity.FormattingEnabled = true;
            this.comboBoxSensitivity.Location = new System.Drawing.Point(155, 62);
            this.comboBoxSensitivity.Name = "comboBoxSensitivity";
            this.comboBoxSensitivity.Size = new System.Drawing.Size(153, 20);
            this.comboBoxSensitivity.TabIndex = 4;
            // 
            // labelSensitivity
            // 
            this.labelSensitivity.AutoSize = true;
            this.labelSensitivity.Location = new System.Drawing.Point(15, 62);
            this.labelSensitivity.Name = "labelSensitivity";
            this.labelSensitivity.Size = new System.Drawing.Size(62, 12);
            this.labelSensitivity.TabIndex = 1;
            this.labelSensitivity.Text = "Sensitivity";
            // 
            // tabPageSize
            // 
            this.tabPageSize.Location = new System.Drawing.Point(4, 22);
            this.tabPageSize.Name = "tabPageSize";
            this.tabPageSize.Size = new System.Drawing.Size(952, 132);
            this.tabPageSize.TabIndex = 2;
            this.tabPageSize.Text = "Size";
            this.tabPageSize.UseVisualStyleBackColor = true;
            // 
            // tabPageArea
            // 
            this.tabPageArea.Controls.Add(this.radioButtonNonDetectionArea);
            this.tabPageArea.Controls.Add(this.radioButtonDetectionArea);
            this.tabPageArea.Controls.Add(this.labelArea);
            this.tabPageArea.Location = new System.Drawing.Point(4, 22);
            this.tabPageArea.Name = "tabPageArea";
            this.tabPageArea.Size = new System.Drawing.Size(952, 132);
            this.tabPageArea.TabIndex = 3;
            this.tabPageArea.Text = "Area";
            this.tabPageArea.UseVisualStyleBackColor = true;
            // 
            // radioButtonNonDetectionArea
            // 
            this.radioButtonNonDetectionArea.AutoSize = true;
            this.radioButtonNonDetectionArea.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioButtonNonDetectionArea.Location = new System.Drawing.Point(96, 67);
            this.radioButtonNonDetectionArea.Name = "radioButtonNonDetectionArea";
            this.radioButtonNonDetectionArea.Size = new System.Drawing.Size(132, 16);
            this.radioButtonNonDetectionArea.TabIndex = 3;
            this.radioButtonNonDetectionArea.Text = "Non Detection Area";
            this.radioButtonNonDetectionArea.UseVisualStyleBackColor = true;
            // 
            // radioButtonDetectionArea
            // 
            this.radioButtonDetectionArea.AutoSize = true;
            this.radioButtonDetectionArea.Checked = true;
            this.radioButtonDetectionArea.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioButtonDetectionArea.Location = new System.Drawing.Point(96, 29);
            this.radioButtonDetectionArea.Name = "radioButtonDetectionArea";
            this.radioButtonDetectionArea.Size = new System.Drawing.Size(137, 26);
            this.radioButtonDetectionArea.TabIndex = 2;
            this.radioButtonDetectionArea.TabStop = true;
            this.radioButtonDetectionArea.Text = "        Detection Area";
            this.radioButtonDetectionArea.UseVisualStyleBackColor = true;
            // 
            // labelArea
            // 
            this.labelArea.AutoSize = true;
            this.labelArea.Location = new System.Drawing.Point(17, 31);
            this.labelArea.Name = "labelArea";
            this.labelArea.Size = new System.Drawing.Size(31, 12);
            this.labelArea.TabIndex = 0;
            this.labelArea.Text = "Area";
            // 
            // radSpinMaxHeight
            // 
            this.radSpinMaxHeight.Location = new System.Drawing.Point(666, 72);
            this.radSpinMaxHeight.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.radSpinMaxHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.radSpinMaxHeight.Name = "radSpinMaxHeight";
            this.radSpinMaxHeight.Size = new System.Drawing.Size(78, 20);
            this.radSpinMaxHeight.TabIndex = 10;
            this.radSpinMaxHeight.TabStop = false;
            this.radSpinMaxHeight.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // radSpinMinHeight
            // 
            this.radSpinMinHeight.Location = new System.Drawing.Point(666, 32);
            this.radSpinMinHeight.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.radSpinMinHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.radSpinMinHeight.Name = "radSpinMinHeight";
            this.radSpinMinHeight.Size = new System.Drawing.Size(78, 20);
            this.radSpinMinHeight.TabIndex = 8;
            this.radSpinMinHeight.TabStop = false;
            this.radSpinMinHeight.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // radSpinMaxWidth
            // 
            this.radSpinMaxWidth.Location = new System.Drawing.Point(438, 72);
            this.radSpinMaxWidth.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.radSpinMaxWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.radSpinMaxWidth.Name = "radSpinMaxWidth";
            this.radSpinMaxWidth.Size = new System.Drawing.Size(78, 20);
            this.radSpinMaxWidth.TabIndex = 9;
            this.radSpinMaxWidth.TabStop = false;
            this.radSpinMaxWidth.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // radSpinMinWidth
            // 
            this.radSpinMinWidth.Location = new System.Drawing.Point(438, 32);
            this.radSpinMinWidth.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.radSpinMinWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.radSpinMinWidth.Name = "radSpinMinWidth";
            this.radSpinMinWidth.Size = new System.Drawing.Size(78, 20);
            this.radSpinMinWidth.TabIndex = 7;
            this.radSpinMinWidth.TabStop = false;
            this.radSpinMinWidth.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // labelMaximumHeight
            // 
            this.labelMaximumHeight.AutoSize = true;
            this.labelMaximumHeight.Location = new System.Drawing.Point(586, 77);
            this.labelMaximumHeight.Name = "labelMaximumHeight";
            this.labelMaximumHeight.Size = new System.Drawing.Size(40, 12);
            this.labelMaximumHeight.TabIndex = 6;
            this.labelMaximumHeight.Text = "Height";
            // 
            // labelMinimumHeight
            // 
            this.labelMinimumHeight.AutoSize = true;
            this.labelMinimumHeight.Location = new System.Drawing.Point(586, 35);
            this.labelMinimumHeight.Name = "labelMinimumHeight";
            this.labelMinimumHeight.Size = new System.Drawing.Size(40, 12);
            this.labelMinimumHeight.TabIndex = 5;
            this.labelMinimumHeight.Text = "Height";
            // 
            // labelMaximumWidth
            // 
            this.labelMaximumWidth.AutoSize = true;
            this.labelMaximumWidth.Location = new System.Drawing.Point(358, 77);
            this.labelMaximumWidth.Name = "labelMaximumWidth";
            this.labelMaximumWidth.Size = new System.Drawing.Size(35, 12);
            this.labelMaximumWidth.TabIndex = 4;
            this.labelMaximumWidth.Text = "Width";
            // 
            // labelMinimumWidth
            // 
            this.labelMinimumWidth.AutoSize = true;
            this.labelMinimumWidth.Location = new System.Drawing.Point(358, 35);
            this.labelMinimumWidth.Name = "labelMinimumWidth";
            this.labelMinimumWidth.Size = new System.Drawing.Size(35, 12);
            this.labelMinimumWidth.TabIndex = 3;
            this.labelMinimumWidth.Text = "Width";
            // 
            // radioButtonMaximumSize
            // 
            this.radioButtonMaximumSize.AutoSize = true;
            this.radioButtonMaximumSize.Location = new System.Drawing.Point(128, 73);
            this.radioButtonMaximumSize.Name = "radioButtonMaximumSize";
            this.radioButtonMaximumSize.Size = new System.Drawing.Size(149, 16);
            this.radioButtonMaximumSize.TabIndex = 2;
            this.radioButtonMaximumSize.TabStop = true;
            this.radioButtonMaximumSize.Text = "Maximum size (pixel)";
            this.radioButtonMaximumSize.UseVisualStyleBackColor = true;
            // 
            // radioButtonMinimumSize
            // 
            this.radioButtonMinimumSize.AutoSize = true;
            this.radioButtonMinimumSize.Location = new System.Drawing.Point(128, 31);
            this.radioButtonMinimumSize.Name = "radioButtonMinimumSize";
            this.radioButtonMinimumSize.Size = new System.Drawing.Size(145, 16);
            this.radioButtonMinimumSize.TabIndex = 1;
            this.radioButtonMinimumSize.TabStop = true;
            this.radioButtonMinimumSize.Text = "Minimum size (pixel)";
            this.radioButtonMinimumSize.UseVisualStyleBackColor = true;
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.Location = new System.Drawing.Point(20, 35);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(30, 12);
            this.labelSize.TabIndex = 0;
            this.labelSize.Text = "Size";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(13, 17);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListCheckBox
            // 
            this.imageListCheckBox.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListCheckBox.ImageSize = new System.Drawing.Size(13, 17);
            this.imageListCheckBox.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // SetMDandVAForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(981, 652);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SetMDandVAForm";
            this.Text = "Set MD / VA";
            this.Resize += new System.EventHandler(this.SetMDandVAForm_Resize);
            this.panelTop.ResumeLayout(false);
            this.panelTopRight.ResumeLayout(false);
            this.panelTopLeft.ResumeLayout(false);
            this.panelTopLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axXnsSdkWindow)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageSensitivity.ResumeLayout(false);
            this.tabPageSensitivity.PerformLayout();
            this.tabPageArea.ResumeLayout(false);
            this.tabPageArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMaxHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMinHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMaxWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMinWidth)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelTopLeft;
        private System.Windows.Forms.Panel panelTopRight;
        private System.Windows.Forms.TextBox textBoxMac;
        private System.Windows.Forms.ComboBox comboBoxDisplayDevice;
        private System.Windows.Forms.Label labelDisplayDevice;
        private System.Windows.Forms.ComboBox comboBoxModelName;
        private System.Windows.Forms.Label labelModelName;
        private AxXNSSDKWINDOWLib.AxXnsSdkWindow axXnsSdkWindow;
        private System.Windows.Forms.Button buttonApply;
        private CoustomListViewEx listViewDevice;
        private System.Windows.Forms.ColumnHeader columnCheckBox;
        private System.Windows.Forms.ColumnHeader columnMacAddress;
        private System.Windows.Forms.ColumnHeader columnIpAddress;
        private System.Windows.Forms.ColumnHeader columnResult;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ImageList imageListCheckBox;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private Label labelMode;
        private TabControl tabControl1;
        private TabPage tabPageSensitivity;
        private ComboBox comboBoxSensitivity;
        private Label labelSensitivity;
        private TabPage tabPageSize;
        private Label labelMaximumWidth;
        private Label labelMinimumWidth;
        private RadioButton radioButtonMaximumSize;
        private RadioButton radioButtonMinimumSize;
        private Label labelSize;
        private TabPage tabPageArea;
        private Label labelArea;
        private Label labelMaximumHeight;
        private Label labelMinimumHeight;
        private Telerik.WinControls.UI.RadSpinEditor radSpinMaxHeight;
        private Telerik.WinControls.UI.RadSpinEditor radSpinMinHeight;
        private Telerik.WinControls.UI.RadSpinEditor radSpinMaxWidth;
        private Telerik.WinControls.UI.RadSpinEditor radSpinMinWidth;
        private RadioButton radioButtonNonDetectionArea;
        private RadioButton radioButtonDetectionArea;
    }
}
