namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    partial class VideoProfileManagementForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoProfileManagementForm));
            this.ListViewDevice = new IP_Installer.userControl.CoustomListViewEx();
            this.columnCheckBox = new System.Windows.Forms.ColumnHeader();
            this.columnChannel = new System.Windows.Forms.ColumnHeader();
            this.columnViewMode = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnChannelListApply = new System.Windows.Forms.Button();
            this.btnCHDelete = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnChannelAdd = new System.Windows.Forms.Button();
            this.cbBoxViewMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbMacAddress = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewDevice
            // 
            this.ListViewDevice.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.ListViewDevice.AllowColumnReorder = true;
            this.ListViewDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewDevice.CheckBoxes = true;
            this.ListViewDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCheckBox,
            this.columnChannel,
            this.columnViewMode});
            this.ListViewDevice.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.ListViewDevice.FullRowSelect = true;
            this.ListViewDevice.GridLines = true;
            this.ListViewDevice.HideSelection = false;
            this.ListViewDevice.Location = new System.Drawing.Point(11, 37);
            this.ListViewDevice.MultiSelect = false;
            this.ListViewDevice.Name = "ListViewDevice";
            this.ListViewDevice.Size = new System.Drawing.Size(201, 148);
            this.ListViewDevice.TabIndex = 34;
            this.ListViewDevice.UseCompatibleStateImageBehavior = false;
            this.ListViewDevice.View = System.Windows.Forms.View.Details;
            // 
            // columnCheckBox
            // 
            this.columnCheckBox.Text = "";
            this.columnCheckBox.Width = 0;
            // 
            // columnChannel
            // 
            this.columnChannel.Text = "Channel";
            this.columnChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnChannel.Width = 59;
            // 
            // columnViewMode
            // 
            this.columnViewMode.Text = "ViewMode";
            this.columnViewMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnViewMode.Width = 121;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.ListViewDevice, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(440, 188);
            this.tableLayoutPanel1.TabIndex = 35;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnChannelListApply);
            this.panel2.Controls.Add(this.btnCHDelete);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.btnChannelAdd);
            this.panel2.Controls.Add(this.cbBoxViewMode);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(218, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(219, 148);
            this.panel2.TabIndex = 38;
            // 
            // btnChannelListApply
            // 
            this.btnChannelListApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnChannelListApply.Location = new System.Drawing.Point(67, 112);
            this.btnChannelListApply.Name = "btnChannelListApply";
            this.btnChannelListApply.Size = new System.Drawing.Size(129, 27);
            this.btnChannelListApply.TabIndex = 42;
            this.btnChannelListApply.Text = "Chnnel List Apply";
            this.btnChannelListApply.UseVisualStyleBackColor = true;
            this.btnChannelListApply.Click += new System.EventHandler(this.btnChannelListApply_Click);
            // 
            // btnCHDelete
            // 
            this.btnCHDelete.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnCHDelete.Location = new System.Drawing.Point(121, 64);
            this.btnCHDelete.Name = "btnCHDelete";
            this.btnCHDelete.Size = new System.Drawing.Size(75, 23);
            this.btnCHDelete.TabIndex = 41;
            this.btnCHDelete.Text = "Delete";
            this.btnCHDelete.UseVisualStyleBackColor = true;
            this.btnCHDelete.Click += new System.EventHandler(this.btnCHDelete_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.label3.Location = new System.Drawing.Point(37, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 16);
            this.label3.TabIndex = 40;
            this.label3.Text = "ALL Channel";
            // 
            // btnChannelAdd
            // 
            this.btnChannelAdd.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnChannelAdd.Location = new System.Drawing.Point(121, 30);
            this.btnChannelAdd.Name = "btnChannelAdd";
            this.btnChannelAdd.Size = new System.Drawing.Size(75, 23);
            this.btnChannelAdd.TabIndex = 39;
            this.btnChannelAdd.Text = "Add";
            this.btnChannelAdd.UseVisualStyleBackColor = true;
            this.btnChannelAdd.Click += new System.EventHandler(this.btnChannelAdd_Click);
            // 
            // cbBoxViewMode
            // 
            this.cbBoxViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxViewMode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbBoxViewMode.FormattingEnabled = true;
            this.cbBoxViewMode.Location = new System.Drawing.Point(22, 32);
            this.cbBoxViewMode.Name = "cbBoxViewMode";
            this.cbBoxViewMode.Size = new System.Drawing.Size(93, 21);
            this.cbBoxViewMode.TabIndex = 38;
            this.cbBoxViewMode.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.label2.Location = new System.Drawing.Point(19, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 16);
            this.label2.TabIndex = 37;
            this.label2.Text = "VIewMode";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(11, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(201, 28);
            this.panel1.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.label1.Location = new System.Drawing.Point(21, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 16);
            this.label1.TabIndex = 35;
            this.label1.Text = "Channel List Preview";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbMacAddress);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(218, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(219, 28);
            this.panel3.TabIndex = 39;
            // 
            // lbMacAddress
            // 
            this.lbMacAddress.AutoSize = true;
            this.lbMacAddress.Location = new System.Drawing.Point(4, 9);
            this.lbMacAddress.Name = "lbMacAddress";
            this.lbMacAddress.Size = new System.Drawing.Size(0, 12);
            this.lbMacAddress.TabIndex = 0;
            // 
            // VideoProfileManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 188);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VideoProfileManagementForm";
            this.Text = "Profile Channel Management";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VideoProfileManagementForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private userControl.CoustomListViewEx ListViewDevice;
        private System.Windows.Forms.ColumnHeader columnCheckBox;
        private System.Windows.Forms.ColumnHeader columnChannel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ColumnHeader columnViewMode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cbBoxViewMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnChannelAdd;
        private System.Windows.Forms.Button btnChannelListApply;
        private System.Windows.Forms.Button btnCHDelete;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbMacAddress;
    }
}
