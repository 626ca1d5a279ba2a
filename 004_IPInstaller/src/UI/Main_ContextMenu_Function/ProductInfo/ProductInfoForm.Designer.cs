namespace IP_Installer.UI.Main_ContextMenu_Function.ProductInfo
{
    partial class ProductInfoForm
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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductInfoForm));
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
            this.Label_New = new System.Windows.Forms.Label();
            this.TextBox_Name = new System.Windows.Forms.TextBox();
            this.ModeLabel = new System.Windows.Forms.Label();
            this.labelIP = new System.Windows.Forms.Label();
            this.labelMac = new System.Windows.Forms.Label();
            this.labelModelName = new System.Windows.Forms.Label();
            this.labelMacName = new System.Windows.Forms.Label();
            this.labelIpName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Button_OK
            // 
            this.Button_OK.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_OK.Location = new System.Drawing.Point(82, 189);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(81, 30);
            this.Button_OK.TabIndex = 5;
            this.Button_OK.Text = "OK";
            this.Button_OK.UseVisualStyleBackColor = true;
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_Cancel.Location = new System.Drawing.Point(169, 189);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(81, 30);
            this.Button_Cancel.TabIndex = 6;
            this.Button_Cancel.Text = "Close";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // toolTipInfo
            // 
            this.toolTipInfo.Tag = "Warning !";
            this.toolTipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            this.toolTipInfo.ToolTipTitle = "Warning !";
            // 
            // Label_New
            // 
            this.Label_New.AutoSize = true;
            this.Label_New.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_New.Location = new System.Drawing.Point(20, 113);
            this.Label_New.Name = "Label_New";
            this.Label_New.Size = new System.Drawing.Size(58, 16);
            this.Label_New.TabIndex = 13;
            this.Label_New.Text = "Name  : ";
            // 
            // TextBox_Name
            // 
            this.TextBox_Name.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.TextBox_Name.Location = new System.Drawing.Point(120, 112);
            this.TextBox_Name.MaxLength = 8;
            this.TextBox_Name.Name = "TextBox_Name";
            this.TextBox_Name.Size = new System.Drawing.Size(130, 21);
            this.TextBox_Name.TabIndex = 2;
            this.TextBox_Name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_Name_KeyPress);
            // 
            // ModeLabel
            // 
            this.ModeLabel.AutoSize = true;
            this.ModeLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.ModeLabel.Location = new System.Drawing.Point(20, 18);
            this.ModeLabel.Name = "ModeLabel";
            this.ModeLabel.Size = new System.Drawing.Size(59, 16);
            this.ModeLabel.TabIndex = 14;
            this.ModeLabel.Text = "Model  : ";
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelIP.Location = new System.Drawing.Point(20, 82);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(86, 16);
            this.labelIP.TabIndex = 16;
            this.labelIP.Text = "IP  Address : ";
            // 
            // labelMac
            // 
            this.labelMac.AutoSize = true;
            this.labelMac.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelMac.Location = new System.Drawing.Point(20, 50);
            this.labelMac.Name = "labelMac";
            this.labelMac.Size = new System.Drawing.Size(101, 16);
            this.labelMac.TabIndex = 17;
            this.labelMac.Text = "MAC  Address : ";
            // 
            // labelModelName
            // 
            this.labelModelName.AutoSize = true;
            this.labelModelName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelModelName.Location = new System.Drawing.Point(120, 19);
            this.labelModelName.Name = "labelModelName";
            this.labelModelName.Size = new System.Drawing.Size(11, 13);
            this.labelModelName.TabIndex = 18;
            this.labelModelName.Text = "-";
            // 
            // labelMacName
            // 
            this.labelMacName.AutoSize = true;
            this.labelMacName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelMacName.Location = new System.Drawing.Point(120, 51);
            this.labelMacName.Name = "labelMacName";
            this.labelMacName.Size = new System.Drawing.Size(11, 13);
            this.labelMacName.TabIndex = 19;
            this.labelMacName.Text = "-";
            // 
            // labelIpName
            // 
            this.labelIpName.AutoSize = true;
            this.labelIpName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelIpName.Location = new System.Drawing.Point(120, 83);
            this.labelIpName.Name = "labelIpName";
            this.labelIpName.Size = new System.Drawing.Size(11, 13);
            this.labelIpName.TabIndex = 20;
            this.labelIpName.Text = "-";
            // 
            // ProductInfoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(262, 231);
            this.Controls.Add(this.labelIpName);
            this.Controls.Add(this.labelMacName);
            this.Controls.Add(this.labelModelName);
            this.Controls.Add(this.labelMac);
            this.Controls.Add(this.labelIP);
            this.Controls.Add(this.ModeLabel);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Label_New);
            this.Controls.Add(this.TextBox_Name);
            this.Controls.Add(this.Button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductInfoForm";
            this.Text = "Edit device Name";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProductInfoForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.ToolTip toolTipInfo;
        private System.Windows.Forms.Label Label_New;
        private System.Windows.Forms.TextBox TextBox_Name;
        private System.Windows.Forms.Label ModeLabel;
        private System.Windows.Forms.Label labelIP;
        private System.Windows.Forms.Label labelMac;
        private System.Windows.Forms.Label labelModelName;
        private System.Windows.Forms.Label labelMacName;
        private System.Windows.Forms.Label labelIpName;
    }
}
