namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.ProjectForm
{
    partial class ProjectLoadForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectLoadForm));
            this.cbSaveProject = new System.Windows.Forms.CheckBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.lbRecentProject = new System.Windows.Forms.Label();
            this.lvLoadList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.colProjectName = new System.Windows.Forms.ColumnHeader();
            this.colLastDate = new System.Windows.Forms.ColumnHeader();
            this.colPath = new System.Windows.Forms.ColumnHeader();
            this.btnDel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbSaveProject
            // 
            this.cbSaveProject.AutoSize = true;
            this.cbSaveProject.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.cbSaveProject.Location = new System.Drawing.Point(44, 191);
            this.cbSaveProject.Name = "cbSaveProject";
            this.cbSaveProject.Size = new System.Drawing.Size(222, 20);
            this.cbSaveProject.TabIndex = 11;
            this.cbSaveProject.Text = "Auto-run the last imported project";
            this.cbSaveProject.UseVisualStyleBackColor = true;
            // 
            // btnOpen
            // 
            this.btnOpen.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnOpen.Location = new System.Drawing.Point(334, 189);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 25);
            this.btnOpen.TabIndex = 10;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnLoad.Location = new System.Drawing.Point(390, 16);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(100, 25);
            this.btnLoad.TabIndex = 9;
            this.btnLoad.Text = "Open Project";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnNew.Location = new System.Drawing.Point(284, 16);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(100, 25);
            this.btnNew.TabIndex = 8;
            this.btnNew.Text = "New Project";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // lbRecentProject
            // 
            this.lbRecentProject.AutoSize = true;
            this.lbRecentProject.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.lbRecentProject.Location = new System.Drawing.Point(41, 20);
            this.lbRecentProject.Name = "lbRecentProject";
            this.lbRecentProject.Size = new System.Drawing.Size(91, 16);
            this.lbRecentProject.TabIndex = 7;
            this.lbRecentProject.Text = "Recent Project";
            // 
            // lvLoadList
            // 
            this.lvLoadList.AllowColumnReorder = true;
            this.lvLoadList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.colProjectName,
            this.colLastDate,
            this.colPath});
            this.lvLoadList.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.lvLoadList.FullRowSelect = true;
            this.lvLoadList.GridLines = true;
            this.lvLoadList.HideSelection = false;
            this.lvLoadList.Location = new System.Drawing.Point(40, 45);
            this.lvLoadList.Name = "lvLoadList";
            this.lvLoadList.Size = new System.Drawing.Size(450, 134);
            this.lvLoadList.TabIndex = 13;
            this.lvLoadList.UseCompatibleStateImageBehavior = false;
            this.lvLoadList.View = System.Windows.Forms.View.Details;
            this.lvLoadList.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvLoadList_ColumnWidthChanging);
            this.lvLoadList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvLoadList_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 0;
            // 
            // colProjectName
            // 
            this.colProjectName.Text = "Project Name";
            this.colProjectName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colProjectName.Width = 300;
            // 
            // colLastDate
            // 
            this.colLastDate.Text = "Last modified date";
            this.colLastDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colLastDate.Width = 127;
            // 
            // colPath
            // 
            this.colPath.Text = "Path";
            this.colPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPath.Width = 0;
            // 
            // btnDel
            // 
            this.btnDel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnDel.Location = new System.Drawing.Point(415, 189);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 25);
            this.btnDel.TabIndex = 14;
            this.btnDel.Text = "Delete";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.DelButton_Click);
            // 
            // ProjectLoadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 243);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.lvLoadList);
            this.Controls.Add(this.cbSaveProject);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lbRecentProject);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectLoadForm";
            this.Text = "Project Load";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectLoadForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbSaveProject;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label lbRecentProject;
        private System.Windows.Forms.ListView lvLoadList;
        private System.Windows.Forms.ColumnHeader colProjectName;
        private System.Windows.Forms.ColumnHeader colLastDate;
        private System.Windows.Forms.ColumnHeader colPath;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button btnDel;
    }
}
