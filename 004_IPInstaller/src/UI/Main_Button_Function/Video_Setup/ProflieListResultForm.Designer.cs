namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    partial class ProflieListResultForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProflieListResultForm));
            this.label1 = new System.Windows.Forms.Label();
            this.ListViewDevice = new IP_Installer.userControl.CoustomListViewEx();
            this.columnCheckBox = new System.Windows.Forms.ColumnHeader();
            this.columnModel = new System.Windows.Forms.ColumnHeader();
            this.columnMac = new System.Windows.Forms.ColumnHeader();
            this.columnIP = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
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
            this.label1.TabIndex = 37;
            this.label1.Text = "* 프로필 정보 가져오기 실패한 목록입니다.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ListViewDevice
            // 
            this.ListViewDevice.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.ListViewDevice.AllowColumnReorder = true;
            this.ListViewDevice.CheckBoxes = true;
            this.ListViewDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCheckBox,
            this.columnModel,
            this.columnMac,
            this.columnIP});
            this.ListViewDevice.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.ListViewDevice.FullRowSelect = true;
            this.ListViewDevice.GridLines = true;
            this.ListViewDevice.HideSelection = false;
            this.ListViewDevice.Location = new System.Drawing.Point(13, 46);
            this.ListViewDevice.MultiSelect = false;
            this.ListViewDevice.Name = "ListViewDevice";
            this.ListViewDevice.Size = new System.Drawing.Size(344, 262);
            this.ListViewDevice.TabIndex = 40;
            this.ListViewDevice.UseCompatibleStateImageBehavior = false;
            this.ListViewDevice.View = System.Windows.Forms.View.Details;
            // 
            // columnCheckBox
            // 
            this.columnCheckBox.Text = "";
            this.columnCheckBox.Width = 0;
            // 
            // columnModel
            // 
            this.columnModel.Text = "Model";
            this.columnModel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnModel.Width = 110;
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
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnClose.Location = new System.Drawing.Point(277, 324);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 41;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ProflieListResultForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(369, 359);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.ListViewDevice);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProflieListResultForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Proflie List Result";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private IP_Installer.userControl.CoustomListViewEx ListViewDevice;
        private System.Windows.Forms.ColumnHeader columnCheckBox;
        private System.Windows.Forms.ColumnHeader columnMac;
        private System.Windows.Forms.ColumnHeader columnIP;
        private System.Windows.Forms.ColumnHeader columnModel;
        private System.Windows.Forms.Button btnClose;
    }
}
