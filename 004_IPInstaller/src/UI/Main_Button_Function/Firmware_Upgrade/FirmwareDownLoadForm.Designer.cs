using IP_Installer.userControl;

namespace IP_Installer.UI.Main_Button_Function.Firmware_Upgrade
{
    partial class FirmwareDownLoadForm
    {
        private System.ComponentModel.IContainer components = null;
        private IP_Installer.userControl.CoustomListViewEx ListViewDevice;
        private System.Windows.Forms.ColumnHeader columnCheckBox;
        private System.Windows.Forms.ColumnHeader columnModel;
        private System.Windows.Forms.ColumnHeader columnFileName;
        private System.Windows.Forms.ColumnHeader columnSearchDevice;
        private System.Windows.Forms.ColumnHeader columnExistFw;
        private System.Windows.Forms.ColumnHeader columnStatus;
        private System.Windows.Forms.TextBox textBoxPath;
        private System.Windows.Forms.Label labelDownLoadPath;
        private System.Windows.Forms.Button buttonSelectDownload;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ImageList imageListCheckBox;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ColumnHeader columnSeries;
        private System.Windows.Forms.CheckBox checkBoxSameDownload;
        private System.Windows.Forms.Label labelFilterType;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label labelModelName;
        private System.Windows.Forms.TextBox textBoxModelName;
        // Telerik View 수정사항
        private Telerik.WinControls.UI.RadGridView radGViewDownloadList;
        private System.Windows.Forms.ColumnHeader columnType;
        private System.Windows.Forms.CheckBox chkViewAll; 
        private Telerik.WinControls.Themes.VisualStudio2012LightTheme visualStudio2012LightTheme1;
        private System.Windows.Forms.Button buttonAllDownload;
        #region 소멸자
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn3 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            GridViewProgressColumn gridViewProgressColumn1 = new GridViewProgressColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareDownLoadForm));
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.labelDownLoadPath = new System.Windows.Forms.Label();
            this.buttonSelectDownload = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.checkBoxSameDownload = new System.Windows.Forms.CheckBox();
            this.labelFilterType = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.labelModelName = new System.Windows.Forms.Label();
            this.textBoxModelName = new System.Windows.Forms.TextBox();
            this.radGViewDownloadList = new Telerik.WinControls.UI.RadGridView();
            this.ListViewDevice = new IP_Installer.userControl.CoustomListViewEx();
            this.columnCheckBox = new System.Windows.Forms.ColumnHeader();
            this.columnModel = new System.Windows.Forms.ColumnHeader();
            this.columnType = new System.Windows.Forms.ColumnHeader();
            this.columnSeries = new System.Windows.Forms.ColumnHeader();
            this.columnFileName = new System.Windows.Forms.ColumnHeader();
            this.columnSearchDevice = new System.Windows.Forms.ColumnHeader();
            this.columnExistFw = new System.Windows.Forms.ColumnHeader();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.chkViewAll = new System.Windows.Forms.CheckBox();
            this.visualStudio2012LightTheme1 = new Telerik.WinControls.Themes.VisualStudio2012LightTheme();
            this.buttonAllDownload = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.radGViewDownloadList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGViewDownloadList.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxPath
            // 
            this.textBoxPath.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxPath.Location = new System.Drawing.Point(110, 33);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.ReadOnly = true;
            this.textBoxPath.Size = new System.Drawing.Size(754, 21);
            this.textBoxPath.TabIndex = 76;
            // 
            // labelDownLoadPath
            // 
            this.labelDownLoadPath.AutoSize = true;
            this.labelDownLoadPath.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelDownLoadPath.Location = new System.Drawing.Point(13, 35);
            this.labelDownLoadPath.Name = "labelDownLoadPath";
            this.labelDownLoadPath.Size = new System.Drawing.Size(93, 16);
            this.labelDownLoadPath.TabIndex = 77;
            this.labelDownLoadPath.Text = "Download Path";
            // 
            // buttonSelectDownload
            // 
            this.buttonSelectDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectDownload.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonSelectDownload.Location = new System.Drawing.Point(624, 498);
            this.buttonSelectDownload.Name = "buttonSelectDownload";
            this.buttonSelectDownload.Size = new System.Drawing.Size(170, 30);
            this.buttonSelectDownload.TabIndex = 78;
            this.buttonSelectDownload.Text = "Download selected items";
            this.buttonSelectDownload.UseVisualStyleBackColor = true;
            this.buttonSelectDownload.Click += new System.EventHandler(this.ButtonSelectDownloadClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonCancel.Location = new System.Drawing.Point(800, 498);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(81, 30);
            this.buttonCancel.TabIndex = 79;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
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
            // checkBoxSameDownload
            // 
            this.checkBoxSameDownload.AutoSize = true;
            this.checkBoxSameDownload.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxSameDownload.Location = new System.Drawing.Point(180, 7);
            this.checkBoxSameDownload.Name = "checkBoxSameDownload";
            this.checkBoxSameDownload.Size = new System.Drawing.Size(167, 20);
            this.checkBoxSameDownload.TabIndex = 80;
            this.checkBoxSameDownload.Text = "Same Version Download";
            this.checkBoxSameDownload.UseVisualStyleBackColor = true;
            // 
            // labelFilterType
            // 
            this.labelFilterType.AutoSize = true;
            this.labelFilterType.Location = new System.Drawing.Point(19, 78);
            this.labelFilterType.Name = "labelFilterType";
            this.labelFilterType.Size = new System.Drawing.Size(71, 12);
            this.labelFilterType.TabIndex = 81;
            this.labelFilterType.Text = "Device type";
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(127, 73);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(121, 20);
            this.comboBoxType.TabIndex = 82;
            // 
            // labelModelName
            // 
            this.labelModelName.AutoSize = true;
            this.labelModelName.Location = new System.Drawing.Point(333, 78);
            this.labelModelName.Name = "labelModelName";
            this.labelModelName.Size = new System.Drawing.Size(40, 12);
            this.labelModelName.TabIndex = 83;
            this.labelModelName.Text = "Model";
            // 
            // textBoxModelName
            // 
            this.textBoxModelName.Location = new System.Drawing.Point(400, 73);
            this.textBoxModelName.Name = "textBoxModelName";
            this.textBoxModelName.Size = new System.Drawing.Size(100, 21);
            this.textBoxModelName.TabIndex = 84;
            // 
            // radGViewDownloadList
            // 
            this.radGViewDownloadList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGViewDownloadList.BackColor = System.Drawing.SystemColors.Control;
            this.radGViewDownloadList.Cursor = System.Windows.Forms.Cursors.Default;
            this.radGViewDownloadList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radGViewDownloadList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radGViewDownloadList.Location = new System.Drawing.Point(14, 61);
            // 
            // 
            // 
            this.radGViewDownloadList.MasterTemplate.AllowAddNewRow = false;
            this.radGViewDownloadList.MasterTemplate.AllowDeleteRow = false;
            gridViewCheckBoxColumn1.AllowFiltering = false;
            gridViewCheckBoxColumn1.AllowReorder = false;
            gridViewCheckBoxColumn1.AllowSort = false;
            gridViewCheckBoxColumn1.Checked = Telerik.WinControls.Enumerations.ToggleState.On;
            gridViewCheckBoxColumn1.EnableExpressionEditor = false;
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.FieldName = "columnSelectField";
            gridViewCheckBoxColumn1.IsVisible = false;
            gridViewCheckBoxColumn1.MaxWidth = 22;
            gridViewCheckBoxColumn1.MinWidth = 20;
            gridViewCheckBoxColumn1.Name = "columnSelect";
            gridViewCheckBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewCheckBoxColumn1.Width = 22;
            gridViewTextBoxColumn1.AllowReorder = false;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.FieldName = "Model";
            gridViewTextBoxColumn1.HeaderText = "Model";
            gridViewTextBoxColumn1.Name = "columnModelName";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 90;
            gridViewTextBoxColumn2.AllowReorder = false;
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            gridViewTextBoxColumn2.HeaderText = "Type";
            gridViewTextBoxColumn2.Name = "columnType";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 100;
            gridViewTextBoxColumn3.AllowFiltering = false;
            gridViewTextBoxColumn3.AllowReorder = false;
            gridViewTextBoxColumn3.EnableExpressionEditor = false;
            gridViewTextBoxColumn3.HeaderText = "Series";
            gridViewTextBoxColumn3.Name = "columnSeries";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 100;
            gridViewTextBoxColumn4.AllowFiltering = false;
            gridViewTextBoxColumn4.AllowReorder = false;
            gridViewTextBoxColumn4.EnableExpressionEditor = false;
            gridViewTextBoxColumn4.HeaderText = "File Name";
            gridViewTextBoxColumn4.Name = "columnFileName";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 220;
            gridViewCheckBoxColumn2.AllowFiltering = false;
            gridViewCheckBoxColumn2.AllowReorder = false;
            gridViewCheckBoxColumn2.EnableExpressionEditor = false;
            gridViewCheckBoxColumn2.HeaderText = "Search Device";
            gridViewCheckBoxColumn2.MinWidth = 20;
            gridViewCheckBoxColumn2.Name = "columnSearchDevice";
            gridViewCheckBoxColumn2.ReadOnly = true;
            gridViewCheckBoxColumn2.Width = 100;
            gridViewCheckBoxColumn3.AllowFiltering = false;
            gridViewCheckBoxColumn3.AllowReorder = false;
            gridViewCheckBoxColumn3.EnableExpressionEditor = false;
            gridViewCheckBoxColumn3.HeaderText = "Exist FW";
            gridViewCheckBoxColumn3.MinWidth = 20;
            gridViewCheckBoxColumn3.Name = "columnExistFW";
            gridViewCheckBoxColumn3.ReadOnly = true;
            gridViewCheckBoxColumn3.Width = 100;
            gridViewProgressColumn1.AllowFiltering = false;
            gridViewProgressColumn1.AllowReorder = false;
            gridViewProgressColumn1.HeaderText = "Status";
            gridViewProgressColumn1.Name = "columnStatus";
            gridViewProgressColumn1.ReadOnly = true;
            gridViewProgressColumn1.Width = 100;
            gridViewTextBoxColumn5.HeaderText = "Select Device";
            gridViewTextBoxColumn5.MinWidth = 0;
            gridViewTextBoxColumn5.Name = "columnSelectDevice";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 0;
            this.radGViewDownloadList.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewCheckBoxColumn2,
            gridViewCheckBoxColumn3,
            gridViewProgressColumn1,
            gridViewTextBoxColumn5});
            this.radGViewDownloadList.MasterTemplate.EnableFiltering = true;
            this.radGViewDownloadList.MasterTemplate.EnableGrouping = false;
            this.radGViewDownloadList.MasterTemplate.MultiSelect = true;
            this.radGViewDownloadList.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGViewDownloadList.Name = "radGViewDownloadList";
            // 
            // 
            // 
            this.radGViewDownloadList.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radGViewDownloadList.RootElement.ControlBounds = new System.Drawing.Rectangle(14, 61, 240, 150);
            this.radGViewDownloadList.Size = new System.Drawing.Size(867, 425);
            this.radGViewDownloadList.TabIndex = 85;
            this.radGViewDownloadList.ThemeName = "VisualStudio2012Light";
            this.radGViewDownloadList.SelectionChanged += new System.EventHandler(this.radGridView1_SelectionChanged);
            // 
            // ListViewDevice
            // 
            this.ListViewDevice.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid; // 정렬
            this.ListViewDevice.AllowColumnReorder = true; // 컬럼 헤더 드레그
            this.ListViewDevice.CheckBoxes = true;
            this.ListViewDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCheckBox,
            this.columnModel,
            this.columnType,
            this.columnSeries,
            this.columnFileName,
            this.columnSearchDevice,
            this.columnExistFw,
            this.columnStatus});
            this.ListViewDevice.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.ListViewDevice.FullRowSelect = true;
            this.ListViewDevice.GridLines = true;
            this.ListViewDevice.HideSelection = false;
            this.ListViewDevice.Location = new System.Drawing.Point(14, 105);
            this.ListViewDevice.MultiSelect = false;
            this.ListViewDevice.Name = "ListViewDevice";
            this.ListViewDevice.Size = new System.Drawing.Size(867, 111);
            this.ListViewDevice.SmallImageList = this.imageListCheckBox;
            this.ListViewDevice.StateImageList = this.imageList;
            this.ListViewDevice.TabIndex = 75;
            this.ListViewDevice.UseCompatibleStateImageBehavior = false;
            this.ListViewDevice.View = System.Windows.Forms.View.Details;
            // 
            // columnCheckBox
            // 
            this.columnCheckBox.Text = "";
            this.columnCheckBox.Width = 25;
            // 
            // columnModel
            // 
            this.columnModel.Text = "Model";
            this.columnModel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnModel.Width = 75;
            // 
            // columnType   
            // 
            this.columnType.Text = "Type";
            this.columnType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnType.Width = 100;
            // 
            // columnSeries
            // 
            this.columnSeries.Text = "Series";
            this.columnSeries.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnSeries.Width = 100;
            // 
            // columnFileName
            // 
            this.columnFileName.Text = "File Name";
            this.columnFileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnFileName.Width = 220;
            // 
            // columnSearchDevice
            // 
            this.columnSearchDevice.Text = "Search Device";
            this.columnSearchDevice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnSearchDevice.Width = 90;
            // 
            // columnExistFw
            // 
            this.columnExistFw.Text = "Exist FW";
            this.columnExistFw.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnExistFw.Width = 115;
            // 
            // columnStatus
            // 
            this.columnStatus.Text = "Status";
            this.columnStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnStatus.Width = 120;
            // 
            // chkViewAll
            // 
            this.chkViewAll.AutoSize = true;
            this.chkViewAll.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.chkViewAll.Location = new System.Drawing.Point(14, 7);
            this.chkViewAll.Name = "chkViewAll";
            this.chkViewAll.Size = new System.Drawing.Size(153, 20);
            this.chkViewAll.TabIndex = 86;
            this.chkViewAll.Text = "FW Download Full List";
            this.chkViewAll.UseVisualStyleBackColor = true;
            this.chkViewAll.CheckedChanged += new System.EventHandler(this.chkViewAll_CheckedChanged);
            // 
            // buttonAllDownload
            // 
            this.buttonAllDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAllDownload.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonAllDownload.Location = new System.Drawing.Point(448, 498);
            this.buttonAllDownload.Name = "buttonAllDownload";
            this.buttonAllDownload.Size = new System.Drawing.Size(170, 30);
            this.buttonAllDownload.TabIndex = 87;
            this.buttonAllDownload.Text = "Download all items";
            this.buttonAllDownload.UseVisualStyleBackColor = true;
            this.buttonAllDownload.Click += new System.EventHandler(this.buttonAllDownload_Click);
            // 
            // FirmwareDownLoadForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(893, 536);
            this.Controls.Add(this.buttonAllDownload);
            this.Controls.Add(this.chkViewAll);
            this.Controls.Add(this.radGViewDownloadList); 
            this.Controls.Add(this.textBoxModelName);
            this.Controls.Add(this.labelModelName);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.labelFilterType);
            this.Controls.Add(this.checkBoxSameDownload);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSelectDownload);
            this.Controls.Add(this.labelDownLoadPath);
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.ListViewDevice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FirmwareDownLoadForm";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Text = "Firmware Download";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FirmwareDownLoadForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.radGViewDownloadList.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGViewDownloadList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
