namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    partial class ProflieAddResultForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProflieAddResultForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.ListViewDevice = new IP_Installer.userControl.CoustomListViewEx();
            this.columnCheckBox = new System.Windows.Forms.ColumnHeader();
            this.columnMac = new System.Windows.Forms.ColumnHeader();
            this.columnIP = new System.Windows.Forms.ColumnHeader();
            this.columnProfile = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(266, 23);
            this.label1.TabIndex = 36;
            this.label1.Text = "* 프로파일 추가 결과";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.label2.Location = new System.Drawing.Point(10, 32);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(266, 23);
            this.label2.TabIndex = 37;
            this.label2.Text = "- Check the actual added profile number.";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnClose.Location = new System.Drawing.Point(272, 324);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 38;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ListViewDevice
            // 
            this.ListViewDevice.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.ListViewDevice.AllowColumnReorder = true;
            this.ListViewDevice.CheckBoxes = true;
            this.ListViewDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCheckBox,
            this.columnMac,
            this.columnIP,
            this.columnProfile});
            this.ListViewDevice.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.ListViewDevice.FullRowSelect = true;
            this.ListViewDevice.GridLines = true;
            this.ListViewDevice.HideSelection = false;
            this.ListViewDevice.Location = new System.Drawing.Point(13, 58);
            this.ListViewDevice.MultiSelect = false;
            this.ListViewDevice.Name = "ListViewDevice";
            this.ListViewDevice.Size = new System.Drawing.Size(334, 250);
            this.ListViewDevice.TabIndex = 39;
            this.ListViewDevice.UseCompatibleStateImageBehavior = false;
            this.ListViewDevice.View = System.Windows.Forms.View.Details;
            // 
            // columnCheckBox
            // 
            this.columnCheckBox.Text = "";
            this.columnCheckBox.Width = 0;
            // 
            // columnMac
            // 
            this.columnMac.Text = "Mac Address";
            this.columnMac.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnMac.Width = 120;
            // 
            // columnIP
            // 
            this.columnIP.Text = "IP Address";
            this.columnIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnIP.Width = 120;
            // 
            // columnProfile
            // 
            this.columnProfile.Text = "Profile";
            this.columnProfile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnProfile.Width = 70;
            // 
            // ProflieAddResultForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(359, 359);
            this.Controls.Add(this.ListViewDevice);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProflieAddResultForm";
            this.Text = "Proflie Add Result";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnClose;
        private IP_Installer.userControl.CoustomListViewEx ListViewDevice;
        private System.Windows.Forms.ColumnHeader columnCheckBox;
        private System.Windows.Forms.ColumnHeader columnMac;
        private System.Windows.Forms.ColumnHeader columnIP;
        private System.Windows.Forms.ColumnHeader columnProfile;
    }
}
