namespace IP_Installer.UI.Main_ContextMenu_Function.Live_Video_View
{
    partial class PresetForm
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresetForm));
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonDeleteAll = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.editBoxPresetName = new System.Windows.Forms.TextBox();
            this.comboBoxIndex = new System.Windows.Forms.ComboBox();
            this.GridView_Device = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonDelete
            // 
            this.buttonDelete.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonDelete.Location = new System.Drawing.Point(183, 434);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 25);
            this.buttonDelete.TabIndex = 11;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.ButtonDeleteClick);
            // 
            // buttonDeleteAll
            // 
            this.buttonDeleteAll.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonDeleteAll.Location = new System.Drawing.Point(264, 434);
            this.buttonDeleteAll.Name = "buttonDeleteAll";
            this.buttonDeleteAll.Size = new System.Drawing.Size(75, 25);
            this.buttonDeleteAll.TabIndex = 10;
            this.buttonDeleteAll.Text = "Delete All";
            this.buttonDeleteAll.UseVisualStyleBackColor = true;
            this.buttonDeleteAll.Click += new System.EventHandler(this.ButtonDeleteAllClick);
            // 
            // buttonSave
            // 
            this.buttonSave.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonSave.Location = new System.Drawing.Point(264, 403);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 25);
            this.buttonSave.TabIndex = 9;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.ButtonSaveClick);
            // 
            // editBoxPresetName
            // 
            this.editBoxPresetName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.editBoxPresetName.Location = new System.Drawing.Point(76, 403);
            this.editBoxPresetName.Name = "editBoxPresetName";
            this.editBoxPresetName.Size = new System.Drawing.Size(182, 21);
            this.editBoxPresetName.TabIndex = 8;
            // 
            // comboBoxIndex
            // 
            this.comboBoxIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIndex.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxIndex.FormattingEnabled = true;
            this.comboBoxIndex.Location = new System.Drawing.Point(12, 403);
            this.comboBoxIndex.Name = "comboBoxIndex";
            this.comboBoxIndex.Size = new System.Drawing.Size(58, 21);
            this.comboBoxIndex.TabIndex = 7;
            // 
            // GridView_Device
            // 
            this.GridView_Device.AllowDrop = true;
            this.GridView_Device.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GridView_Device.Location = new System.Drawing.Point(12, 12);
            // 
            // 
            // 
            this.GridView_Device.MasterTemplate.AllowAddNewRow = false;
            this.GridView_Device.MasterTemplate.AllowColumnHeaderContextMenu = false;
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
            this.GridView_Device.RootElement.ControlBounds = new System.Drawing.Rectangle(12, 12, 240, 150);
            this.GridView_Device.Size = new System.Drawing.Size(327, 385);
            this.GridView_Device.TabIndex = 53;
            this.GridView_Device.ThemeName = "VisualStudio2012Light";
            this.GridView_Device.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridView_Device_MouseDoubleClick);
            // 
            // PresetForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(351, 470);
            this.Controls.Add(this.GridView_Device);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonDeleteAll);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.editBoxPresetName);
            this.Controls.Add(this.comboBoxIndex);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PresetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preset";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PresetForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonDeleteAll;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TextBox editBoxPresetName;
        private System.Windows.Forms.ComboBox comboBoxIndex;
        private Telerik.WinControls.UI.RadGridView GridView_Device;
    }
}
