namespace IP_Installer.UI.Main_Button_Function.HostConnection
{
    partial class HostCommunication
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostCommunication));
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.groupBox_Cloud = new System.Windows.Forms.GroupBox();
            this.radioButton_Cloud = new System.Windows.Forms.RadioButton();
            this.label_Cloud = new System.Windows.Forms.Label();
            this.radioButton_Standalone = new System.Windows.Forms.RadioButton();
            this.label_Standalone = new System.Windows.Forms.Label();
            this.GridView_Device = new Telerik.WinControls.UI.RadGridView();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_Standalone = new System.Windows.Forms.GroupBox();
            this.groupBox_Cloud.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device.MasterTemplate)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox_Standalone.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Cloud
            // 
            this.groupBox_Cloud.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Cloud.Controls.Add(this.radioButton_Cloud);
            this.groupBox_Cloud.Controls.Add(this.label_Cloud);
            this.groupBox_Cloud.Location = new System.Drawing.Point(508, 5);
            this.groupBox_Cloud.Name = "groupBox_Cloud";
            this.groupBox_Cloud.Size = new System.Drawing.Size(435, 128);
            this.groupBox_Cloud.TabIndex = 0;
            this.groupBox_Cloud.TabStop = false;
            // 
            // radioButton_Cloud
            // 
            this.radioButton_Cloud.AutoSize = true;
            this.radioButton_Cloud.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioButton_Cloud.Location = new System.Drawing.Point(17, 57);
            this.radioButton_Cloud.Name = "radioButton_Cloud";
            this.radioButton_Cloud.Size = new System.Drawing.Size(58, 20);
            this.radioButton_Cloud.TabIndex = 1;
            this.radioButton_Cloud.TabStop = true;
            this.radioButton_Cloud.Text = "Cloud";
            this.radioButton_Cloud.UseVisualStyleBackColor = true;
            this.radioButton_Cloud.CheckedChanged += new System.EventHandler(this.radioButton_Cloud_CheckedChanged);
            // 
            // label_Cloud
            // 
            this.label_Cloud.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Cloud.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.label_Cloud.Location = new System.Drawing.Point(119, 17);
            this.label_Cloud.Margin = new System.Windows.Forms.Padding(5);
            this.label_Cloud.MinimumSize = new System.Drawing.Size(308, 100);
            this.label_Cloud.Name = "label_Cloud";
            this.label_Cloud.Size = new System.Drawing.Size(308, 100);
            this.label_Cloud.TabIndex = 0;
            this.label_Cloud.Text = resources.GetString("label_Cloud.Text");
            this.label_Cloud.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButton_Standalone
            // 
            this.radioButton_Standalone.AutoSize = true;
            this.radioButton_Standalone.Checked = true;
            this.radioButton_Standalone.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioButton_Standalone.Location = new System.Drawing.Point(17, 57);
            this.radioButton_Standalone.Name = "radioButton_Standalone";
            this.radioButton_Standalone.Size = new System.Drawing.Size(90, 20);
            this.radioButton_Standalone.TabIndex = 1;
            this.radioButton_Standalone.TabStop = true;
            this.radioButton_Standalone.Text = "Standalone";
            this.radioButton_Standalone.UseVisualStyleBackColor = true;
            this.radioButton_Standalone.CheckedChanged += new System.EventHandler(this.radioButton_Standalone_CheckedChanged);
            // 
            // label_Standalone
            // 
            this.label_Standalone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Standalone.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.label_Standalone.Location = new System.Drawing.Point(115, 17);
            this.label_Standalone.Margin = new System.Windows.Forms.Padding(5);
            this.label_Standalone.Name = "label_Standalone";
            this.label_Standalone.Size = new System.Drawing.Size(312, 101);
            this.label_Standalone.TabIndex = 0;
            this.label_Standalone.Text = resources.GetString("label_Standalone.Text");
            this.label_Standalone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GridView_Device
            // 
            this.GridView_Device.AllowDrop = true;
            this.GridView_Device.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GridView_Device.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridView_Device.Location = new System.Drawing.Point(0, 0);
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
            this.GridView_Device.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 240, 150);
            this.GridView_Device.Size = new System.Drawing.Size(484, 472);
            this.GridView_Device.TabIndex = 49;
            this.GridView_Device.ThemeName = "VisualStudio2012Light";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonCancel.Location = new System.Drawing.Point(862, 454);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(81, 30);
            this.buttonCancel.TabIndex = 56;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonApply.Location = new System.Drawing.Point(775, 454);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(81, 30);
            this.buttonApply.TabIndex = 57;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.GridView_Device);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 472);
            this.panel1.TabIndex = 58;
            // 
            // groupBox_Standalone
            // 
            this.groupBox_Standalone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Standalone.Controls.Add(this.radioButton_Standalone);
            this.groupBox_Standalone.Controls.Add(this.label_Standalone);
            this.groupBox_Standalone.Location = new System.Drawing.Point(508, 138);
            this.groupBox_Standalone.Name = "groupBox_Standalone";
            this.groupBox_Standalone.Size = new System.Drawing.Size(435, 128);
            this.groupBox_Standalone.TabIndex = 0;
            this.groupBox_Standalone.TabStop = false;
            // 
            // HostCommunication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(955, 496);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.groupBox_Standalone);
            this.Controls.Add(this.groupBox_Cloud);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HostCommunication";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Host Communication";
            this.groupBox_Cloud.ResumeLayout(false);
            this.groupBox_Cloud.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox_Standalone.ResumeLayout(false);
            this.groupBox_Standalone.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Cloud;
        private System.Windows.Forms.Label label_Cloud;
        private System.Windows.Forms.Label label_Standalone;
        private System.Windows.Forms.RadioButton radioButton_Cloud;
        private System.Windows.Forms.RadioButton radioButton_Standalone;
        private Telerik.WinControls.UI.RadGridView GridView_Device;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox_Standalone;
    }
}
