namespace IP_Installer.UI.Main_Button_Function.ColorPalette
{
    partial class ColorPaletteForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPaletteForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.labelModelInfo = new System.Windows.Forms.Label();
            this.comboBoxModelName = new System.Windows.Forms.ComboBox();
            this.GridView_Device = new Telerik.WinControls.UI.RadGridView();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxColorPalette = new System.Windows.Forms.GroupBox();
            this.lbSensitivityLevel = new System.Windows.Forms.Label();
            this.lbSensitivity = new System.Windows.Forms.Label();
            this.lbColorPalette = new System.Windows.Forms.Label();
            this.trackSensitivity = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_PaletteType = new System.Windows.Forms.ComboBox();
            this.button_ApplyColorPalette = new System.Windows.Forms.Button();
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device.MasterTemplate)).BeginInit();
            this.groupBoxColorPalette.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackSensitivity)).BeginInit();
            this.SuspendLayout();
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
            this.splitContainer.Panel1.Controls.Add(this.labelModelInfo);
            this.splitContainer.Panel1.Controls.Add(this.comboBoxModelName);
            this.splitContainer.Panel1.Controls.Add(this.GridView_Device);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.buttonClose);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxColorPalette);
            this.splitContainer.Panel2.Controls.Add(this.button_ApplyColorPalette);
            this.splitContainer.Size = new System.Drawing.Size(874, 451);
            this.splitContainer.SplitterDistance = 582;
            this.splitContainer.TabIndex = 57;
            // 
            // labelModelInfo
            // 
            this.labelModelInfo.AutoSize = true;
            this.labelModelInfo.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelModelInfo.Location = new System.Drawing.Point(7, 11);
            this.labelModelInfo.Name = "labelModelInfo";
            this.labelModelInfo.Size = new System.Drawing.Size(79, 16);
            this.labelModelInfo.TabIndex = 20;
            this.labelModelInfo.Text = "Model Name";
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
            this.comboBoxModelName.TabIndex = 19;
            this.comboBoxModelName.SelectedIndexChanged += new System.EventHandler(this.comboBoxModelName_SelectedIndexChanged);
            // 
            // GridView_Device
            // 
            this.GridView_Device.AllowDrop = true;
            this.GridView_Device.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GridView_Device.Location = new System.Drawing.Point(9, 35);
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
            this.GridView_Device.RootElement.ControlBounds = new System.Drawing.Rectangle(9, 35, 240, 150);
            this.GridView_Device.Size = new System.Drawing.Size(566, 407);
            this.GridView_Device.TabIndex = 18;
            this.GridView_Device.ThemeName = "VisualStudio2012Light";
            this.GridView_Device.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.GridView_Device_CellFormatting);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClose.Location = new System.Drawing.Point(195, 409);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(81, 30);
            this.buttonClose.TabIndex = 59;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // groupBoxColorPalette
            // 
            this.groupBoxColorPalette.Controls.Add(this.lbSensitivityLevel);
            this.groupBoxColorPalette.Controls.Add(this.lbSensitivity);
            this.groupBoxColorPalette.Controls.Add(this.lbColorPalette);
            this.groupBoxColorPalette.Controls.Add(this.trackSensitivity);
            this.groupBoxColorPalette.Controls.Add(this.label1);
            this.groupBoxColorPalette.Controls.Add(this.comboBox_PaletteType);
            this.groupBoxColorPalette.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxColorPalette.Location = new System.Drawing.Point(9, 9);
            this.groupBoxColorPalette.Name = "groupBoxColorPalette";
            this.groupBoxColorPalette.Size = new System.Drawing.Size(269, 225);
            this.groupBoxColorPalette.TabIndex = 58;
            this.groupBoxColorPalette.TabStop = false;
            this.groupBoxColorPalette.Text = "Thermal";
            // 
            // lbSensitivityLevel
            // 
            this.lbSensitivityLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSensitivityLevel.Location = new System.Drawing.Point(212, 162);
            this.lbSensitivityLevel.Name = "lbSensitivityLevel";
            this.lbSensitivityLevel.Size = new System.Drawing.Size(33, 28);
            this.lbSensitivityLevel.TabIndex = 53;
            this.lbSensitivityLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSensitivity
            // 
            this.lbSensitivity.AutoSize = true;
            this.lbSensitivity.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.lbSensitivity.Location = new System.Drawing.Point(21, 131);
            this.lbSensitivity.Name = "lbSensitivity";
            this.lbSensitivity.Size = new System.Drawing.Size(65, 16);
            this.lbSensitivity.TabIndex = 24;
            this.lbSensitivity.Text = "Sensitivity";
            // 
            // lbColorPalette
            // 
            this.lbColorPalette.AutoSize = true;
            this.lbColorPalette.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.lbColorPalette.Location = new System.Drawing.Point(21, 25);
            this.lbColorPalette.Name = "lbColorPalette";
            this.lbColorPalette.Size = new System.Drawing.Size(81, 16);
            this.lbColorPalette.TabIndex = 23;
            this.lbColorPalette.Text = "Color Palette";
            // 
            // trackSensitivity
            // 
            this.trackSensitivity.AutoSize = false;
            this.trackSensitivity.Location = new System.Drawing.Point(21, 156);
            this.trackSensitivity.Name = "trackSensitivity";
            this.trackSensitivity.Size = new System.Drawing.Size(189, 37);
            this.trackSensitivity.TabIndex = 22;
            this.trackSensitivity.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackSensitivity.ValueChanged += new System.EventHandler(this.trackSensitivity_ValueChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.label1.Location = new System.Drawing.Point(21, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 55);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select the color preset for thermal camera's temperature information ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_PaletteType
            // 
            this.comboBox_PaletteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PaletteType.FormattingEnabled = true;
            this.comboBox_PaletteType.Location = new System.Drawing.Point(21, 45);
            this.comboBox_PaletteType.Name = "comboBox_PaletteType";
            this.comboBox_PaletteType.Size = new System.Drawing.Size(224, 22);
            this.comboBox_PaletteType.TabIndex = 0;
            // 
            // button_ApplyColorPalette
            // 
            this.button_ApplyColorPalette.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.button_ApplyColorPalette.Location = new System.Drawing.Point(108, 409);
            this.button_ApplyColorPalette.Name = "button_ApplyColorPalette";
            this.button_ApplyColorPalette.Size = new System.Drawing.Size(81, 30);
            this.button_ApplyColorPalette.TabIndex = 2;
            this.button_ApplyColorPalette.Text = "Apply";
            this.button_ApplyColorPalette.UseVisualStyleBackColor = true;
            this.button_ApplyColorPalette.Click += new System.EventHandler(this.button_ApplyColorPalette_Click);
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
            // ColorPaletteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 451);
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColorPaletteForm";
            this.Text = "Color Palette";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ColorPaletteForm_KeyDown);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device)).EndInit();
            this.groupBoxColorPalette.ResumeLayout(false);
            this.groupBoxColorPalette.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackSensitivity)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ImageList imageListCheckBox;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.GroupBox groupBoxColorPalette;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ComboBox comboBox_PaletteType;
        private System.Windows.Forms.Button button_ApplyColorPalette;
        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.UI.RadGridView GridView_Device;
        private System.Windows.Forms.Label labelModelInfo;
        private System.Windows.Forms.ComboBox comboBoxModelName;
        private System.Windows.Forms.TrackBar trackSensitivity;
        private System.Windows.Forms.Label lbSensitivity;
        private System.Windows.Forms.Label lbColorPalette;
        private System.Windows.Forms.Label lbSensitivityLevel;
    }
}
