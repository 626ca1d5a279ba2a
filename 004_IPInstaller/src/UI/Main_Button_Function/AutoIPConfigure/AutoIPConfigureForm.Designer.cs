namespace IP_Installer.UI.Main_Button_Function.AutoIPConfigure
{
    partial class AutoIPConfigureForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoIPConfigureForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.GridView = new Telerik.WinControls.UI.RadGridView();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxUPnP = new System.Windows.Forms.GroupBox();
            this.radioButtonUpnpDisable = new System.Windows.Forms.RadioButton();
            this.radioButtonUpnpEnable = new System.Windows.Forms.RadioButton();
            this.groupBoxBonjour = new System.Windows.Forms.GroupBox();
            this.radioButtonBonjourDisable = new System.Windows.Forms.RadioButton();
            this.radioButtonBonjourEnable = new System.Windows.Forms.RadioButton();
            this.buttonApply = new System.Windows.Forms.Button();
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView.MasterTemplate)).BeginInit();
            this.groupBoxUPnP.SuspendLayout();
            this.groupBoxBonjour.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.panel1);
            this.splitContainer.Panel1.Resize += new System.EventHandler(this.SplitContainer1Panel1Resize);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.buttonClose);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxUPnP);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxBonjour);
            this.splitContainer.Panel2.Controls.Add(this.buttonApply);
            this.splitContainer.Panel2.Resize += new System.EventHandler(this.SplitContainer1Panel2Resize);
            this.splitContainer.Size = new System.Drawing.Size(764, 491);
            this.splitContainer.SplitterDistance = 532;
            this.splitContainer.TabIndex = 56;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.GridView);
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(510, 469);
            this.panel1.TabIndex = 17;
            // 
            // GridView
            // 
            this.GridView.AllowDrop = true;
            this.GridView.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridView.EnableGestures = false;
            this.GridView.Location = new System.Drawing.Point(0, 0);
            // 
            // GridView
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
            this.GridView.Name = "ProfileGridView";
            // 
            // 
            // 
            this.GridView.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 240, 150);
            this.GridView.Size = new System.Drawing.Size(510, 469);
            this.GridView.TabIndex = 16;
            this.GridView.ThemeName = "VisualStudio2012Light";
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClose.Location = new System.Drawing.Point(136, 449);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 30);
            this.buttonClose.TabIndex = 58;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // groupBoxUPnP
            // 
            this.groupBoxUPnP.Controls.Add(this.radioButtonUpnpDisable);
            this.groupBoxUPnP.Controls.Add(this.radioButtonUpnpEnable);
            this.groupBoxUPnP.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxUPnP.Location = new System.Drawing.Point(13, 10);
            this.groupBoxUPnP.Name = "groupBoxUPnP";
            this.groupBoxUPnP.Size = new System.Drawing.Size(202, 57);
            this.groupBoxUPnP.TabIndex = 57;
            this.groupBoxUPnP.TabStop = false;
            this.groupBoxUPnP.Text = "UPnP";
            // 
            // radioButtonUpnpDisable
            // 
            this.radioButtonUpnpDisable.AutoSize = true;
            this.radioButtonUpnpDisable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioButtonUpnpDisable.Location = new System.Drawing.Point(105, 23);
            this.radioButtonUpnpDisable.Name = "radioButtonUpnpDisable";
            this.radioButtonUpnpDisable.Size = new System.Drawing.Size(67, 20);
            this.radioButtonUpnpDisable.TabIndex = 57;
            this.radioButtonUpnpDisable.TabStop = true;
            this.radioButtonUpnpDisable.Text = "Disable";
            this.radioButtonUpnpDisable.UseVisualStyleBackColor = true;
            // 
            // radioButtonUpnpEnable
            // 
            this.radioButtonUpnpEnable.AutoSize = true;
            this.radioButtonUpnpEnable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioButtonUpnpEnable.Location = new System.Drawing.Point(18, 23);
            this.radioButtonUpnpEnable.Name = "radioButtonUpnpEnable";
            this.radioButtonUpnpEnable.Size = new System.Drawing.Size(64, 20);
            this.radioButtonUpnpEnable.TabIndex = 56;
            this.radioButtonUpnpEnable.TabStop = true;
            this.radioButtonUpnpEnable.Text = "Enable";
            this.radioButtonUpnpEnable.UseVisualStyleBackColor = true;
            // 
            // groupBoxBonjour
            // 
            this.groupBoxBonjour.Controls.Add(this.radioButtonBonjourDisable);
            this.groupBoxBonjour.Controls.Add(this.radioButtonBonjourEnable);
            this.groupBoxBonjour.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBoxBonjour.Location = new System.Drawing.Point(13, 77);
            this.groupBoxBonjour.Name = "groupBoxBonjour";
            this.groupBoxBonjour.Size = new System.Drawing.Size(202, 57);
            this.groupBoxBonjour.TabIndex = 56;
            this.groupBoxBonjour.TabStop = false;
            this.groupBoxBonjour.Text = "Bonjour";
            // 
            // radioButtonBonjourDisable
            // 
            this.radioButtonBonjourDisable.AutoSize = true;
            this.radioButtonBonjourDisable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioButtonBonjourDisable.Location = new System.Drawing.Point(105, 23);
            this.radioButtonBonjourDisable.Name = "radioButtonBonjourDisable";
            this.radioButtonBonjourDisable.Size = new System.Drawing.Size(67, 20);
            this.radioButtonBonjourDisable.TabIndex = 60;
            this.radioButtonBonjourDisable.TabStop = true;
            this.radioButtonBonjourDisable.Text = "Disable";
            this.radioButtonBonjourDisable.UseVisualStyleBackColor = true;
            // 
            // radioButtonBonjourEnable
            // 
            this.radioButtonBonjourEnable.AutoSize = true;
            this.radioButtonBonjourEnable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radioButtonBonjourEnable.Location = new System.Drawing.Point(18, 23);
            this.radioButtonBonjourEnable.Name = "radioButtonBonjourEnable";
            this.radioButtonBonjourEnable.Size = new System.Drawing.Size(64, 20);
            this.radioButtonBonjourEnable.TabIndex = 59;
            this.radioButtonBonjourEnable.TabStop = true;
            this.radioButtonBonjourEnable.Text = "Enable";
            this.radioButtonBonjourEnable.UseVisualStyleBackColor = true;
            // 
            // buttonApply
            // 
            this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonApply.Location = new System.Drawing.Point(50, 449);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(80, 30);
            this.buttonApply.TabIndex = 51;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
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
            // AutoIPConfigureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 491);
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoIPConfigureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auto IP Configure";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AutoIPConfigureForm_KeyDown);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).EndInit();
            this.groupBoxUPnP.ResumeLayout(false);
            this.groupBoxUPnP.PerformLayout();
            this.groupBoxBonjour.ResumeLayout(false);
            this.groupBoxBonjour.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ImageList imageListCheckBox;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.GroupBox groupBoxUPnP;
        private System.Windows.Forms.GroupBox groupBoxBonjour;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.RadioButton radioButtonUpnpDisable;
        private System.Windows.Forms.RadioButton radioButtonUpnpEnable;
        private Telerik.WinControls.UI.RadGridView GridView;
        private System.Windows.Forms.RadioButton radioButtonBonjourDisable;
        private System.Windows.Forms.RadioButton radioButtonBonjourEnable;
        private System.Windows.Forms.Panel panel1;
    }
}
