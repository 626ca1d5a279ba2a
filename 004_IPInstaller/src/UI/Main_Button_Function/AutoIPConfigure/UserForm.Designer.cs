namespace IP_Installer.UI.Main_Button_Function.AutoIPConfigure
{
    public partial class UserForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.GridView = new Telerik.WinControls.UI.RadGridView();
            this.buttonDeleteAll = new System.Windows.Forms.Button();
            this.Label_Alarm = new System.Windows.Forms.Label();
            this.userGridViewPanel = new System.Windows.Forms.Panel();
            this.userGridView = new Telerik.WinControls.UI.RadGridView();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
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
            this.userGridViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGridView.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.panel1);
            this.splitContainer.Panel2.Controls.Add(this.buttonDeleteAll);
            this.splitContainer.Panel2.Controls.Add(this.Label_Alarm);
            this.splitContainer.Panel2.Controls.Add(this.userGridViewPanel);
            this.splitContainer.Panel2.Controls.Add(this.buttonDelete);
            this.splitContainer.Panel2.Controls.Add(this.buttonAdd);
            this.splitContainer.Panel2.Controls.Add(this.buttonClose);
            this.splitContainer.Panel2.Controls.Add(this.buttonApply);
            this.splitContainer.Size = new System.Drawing.Size(993, 561);
            this.splitContainer.SplitterDistance = 461;
            this.splitContainer.TabIndex = 56;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.GridView);
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(447, 539);
            this.panel1.TabIndex = 17;
            // 
            // GridView
            // 
            this.GridView.AllowDrop = true;
            this.GridView.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridView.EnableGestures = false;
            this.GridView.Location = new System.Drawing.Point(0, 0);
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
            this.GridView.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 240, 150);
            this.GridView.Size = new System.Drawing.Size(447, 539);
            this.GridView.TabIndex = 16;
            this.GridView.ThemeName = "VisualStudio2012Light";
            // 
            // buttonDeleteAll
            // 
            this.buttonDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteAll.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonDeleteAll.Location = new System.Drawing.Point(237, 519);
            this.buttonDeleteAll.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.buttonDeleteAll.Name = "buttonDeleteAll";
            this.buttonDeleteAll.Size = new System.Drawing.Size(107, 30);
            this.buttonDeleteAll.TabIndex = 63;
            this.buttonDeleteAll.Text = "Delete All Users";
            this.buttonDeleteAll.UseVisualStyleBackColor = true;
            this.buttonDeleteAll.Click += new System.EventHandler(this.buttonDeleteAll_Click);
            // 
            // Label_Alarm
            // 
            this.Label_Alarm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label_Alarm.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_Alarm.ForeColor = System.Drawing.Color.Red;
            this.Label_Alarm.Location = new System.Drawing.Point(12, 474);
            this.Label_Alarm.Name = "Label_Alarm";
            this.Label_Alarm.Size = new System.Drawing.Size(504, 35);
            this.Label_Alarm.TabIndex = 62;
            this.Label_Alarm.Text = "*  서로 다른 모델의 장비들을 한번에 설정할 경우, 선택한 장비들의 모든 설정 권한을 표시하기 때문에 지원하는 권한만 설정됩니다.";
            // 
            // userGridViewPanel
            // 
            this.userGridViewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.userGridViewPanel.Controls.Add(this.userGridView);
            this.userGridViewPanel.Location = new System.Drawing.Point(12, 43);
            this.userGridViewPanel.Name = "userGridViewPanel";
            this.userGridViewPanel.Size = new System.Drawing.Size(504, 428);
            this.userGridViewPanel.TabIndex = 61;
            // 
            // userGridView
            // 
            this.userGridView.AllowDrop = true;
            this.userGridView.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.userGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userGridView.EnableGestures = false;
            this.userGridView.Location = new System.Drawing.Point(0, 0);
            this.userGridView.MasterTemplate.AllowAddNewRow = false;
            this.userGridView.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.userGridView.MasterTemplate.AllowDeleteRow = false;
            this.userGridView.MasterTemplate.AllowDragToGroup = false;
            this.userGridView.MasterTemplate.AllowRowResize = false;
            this.userGridView.MasterTemplate.AutoExpandGroups = true;
            this.userGridView.MasterTemplate.AutoGenerateColumns = false;
            this.userGridView.MasterTemplate.EnableFiltering = true;
            this.userGridView.MasterTemplate.EnableGrouping = false;
            this.userGridView.MasterTemplate.ShowFilteringRow = false;
            this.userGridView.MasterTemplate.ShowRowHeaderColumn = false;
            this.userGridView.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.userGridView.Name = "ProfileGridView";
            this.userGridView.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 240, 150);
            this.userGridView.Size = new System.Drawing.Size(504, 428);
            this.userGridView.TabIndex = 16;
            this.userGridView.ThemeName = "VisualStudio2012Light";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonDelete.Location = new System.Drawing.Point(73, 12);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(60, 25);
            this.buttonDelete.TabIndex = 60;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonAdd.Location = new System.Drawing.Point(12, 12);
            this.buttonAdd.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(60, 25);
            this.buttonAdd.TabIndex = 59;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClose.Location = new System.Drawing.Point(436, 519);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 30);
            this.buttonClose.TabIndex = 58;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonApply.Location = new System.Drawing.Point(350, 519);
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
            // UserForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(993, 561);
            this.Controls.Add(this.splitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1009, 600);
            this.Name = "UserForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserForm_FormClosing);
            this.Resize += new System.EventHandler(this.UserForm_Resize);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).EndInit();
            this.userGridViewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userGridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ImageList imageListCheckBox;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonApply;
        private Telerik.WinControls.UI.RadGridView GridView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonAdd;
        private Telerik.WinControls.UI.RadGridView userGridView;
        private System.Windows.Forms.Panel userGridViewPanel;
        private System.Windows.Forms.Label Label_Alarm;
        private System.Windows.Forms.Button buttonDeleteAll;
    }
}
