namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Change_Setting
{
    partial class ChangePasswordForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label Label_Confirm;
        private System.Windows.Forms.TextBox TextBox_Confirm;
        private System.Windows.Forms.Label Label_New;
        private System.Windows.Forms.TextBox TextBox_New;
        private System.Windows.Forms.Label Label_ID;
        private System.Windows.Forms.TextBox TextBox_ID;
        private System.Windows.Forms.Label Label_Password;
        private System.Windows.Forms.TextBox TextBox_Current;
        private System.Windows.Forms.CheckBox CheckBox_AutoLogin;
        private System.Windows.Forms.GroupBox GroupBox_Changepassword;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.ToolTip toolTipInfo;


        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePasswordForm));
            this.Label_Confirm = new System.Windows.Forms.Label();
            this.TextBox_Confirm = new System.Windows.Forms.TextBox();
            this.Label_New = new System.Windows.Forms.Label();
            this.TextBox_New = new System.Windows.Forms.TextBox();
            this.Label_ID = new System.Windows.Forms.Label();
            this.TextBox_ID = new System.Windows.Forms.TextBox();
            this.Label_Password = new System.Windows.Forms.Label();
            this.TextBox_Current = new System.Windows.Forms.TextBox();
            this.CheckBox_AutoLogin = new System.Windows.Forms.CheckBox();
            this.GroupBox_Changepassword = new System.Windows.Forms.GroupBox();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Button_OK = new System.Windows.Forms.Button();
            this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
            this.GroupBox_Changepassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_Confirm
            // 
            this.Label_Confirm.AutoSize = true;
            this.Label_Confirm.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_Confirm.Location = new System.Drawing.Point(15, 127);
            this.Label_Confirm.Name = "Label_Confirm";
            this.Label_Confirm.Size = new System.Drawing.Size(125, 16);
            this.Label_Confirm.TabIndex = 21;
            this.Label_Confirm.Text = "Confirm Password : ";
            // 
            // TextBox_Confirm
            // 
            this.TextBox_Confirm.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.TextBox_Confirm.Location = new System.Drawing.Point(147, 125);
            this.TextBox_Confirm.MaxLength = 16;
            this.TextBox_Confirm.Name = "TextBox_Confirm";
            this.TextBox_Confirm.PasswordChar = '4';
            this.TextBox_Confirm.Size = new System.Drawing.Size(156, 21);
            this.TextBox_Confirm.TabIndex = 3;
            this.TextBox_Confirm.UseSystemPasswordChar = true;
            this.TextBox_Confirm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_Confirm_KeyDown);
            // 
            // Label_New
            // 
            this.Label_New.AutoSize = true;
            this.Label_New.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_New.Location = new System.Drawing.Point(15, 95);
            this.Label_New.Name = "Label_New";
            this.Label_New.Size = new System.Drawing.Size(121, 16);
            this.Label_New.TabIndex = 20;
            this.Label_New.Text = "New Password     : ";
            // 
            // TextBox_New
            // 
            this.TextBox_New.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.TextBox_New.Location = new System.Drawing.Point(147, 93);
            this.TextBox_New.MaxLength = 16;
            this.TextBox_New.Name = "TextBox_New";
            this.TextBox_New.PasswordChar = '4';
            this.TextBox_New.Size = new System.Drawing.Size(156, 21);
            this.TextBox_New.TabIndex = 2;
            this.TextBox_New.UseSystemPasswordChar = true;
            this.TextBox_New.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_New_KeyDown);
            // 
            // Label_ID
            // 
            this.Label_ID.AutoSize = true;
            this.Label_ID.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_ID.Location = new System.Drawing.Point(15, 28);
            this.Label_ID.Name = "Label_ID";
            this.Label_ID.Size = new System.Drawing.Size(117, 16);
            this.Label_ID.TabIndex = 19;
            this.Label_ID.Text = "ID                      : ";
            // 
            // TextBox_ID
            // 
            this.TextBox_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBox_ID.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.TextBox_ID.Location = new System.Drawing.Point(147, 27);
            this.TextBox_ID.Name = "TextBox_ID";
            this.TextBox_ID.ReadOnly = true;
            this.TextBox_ID.Size = new System.Drawing.Size(156, 21);
            this.TextBox_ID.TabIndex = 10;
            this.TextBox_ID.Text = "ADMIN";
            // 
            // Label_Password
            // 
            this.Label_Password.AutoSize = true;
            this.Label_Password.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_Password.Location = new System.Drawing.Point(15, 62);
            this.Label_Password.Name = "Label_Password";
            this.Label_Password.Size = new System.Drawing.Size(123, 16);
            this.Label_Password.TabIndex = 23;
            this.Label_Password.Text = "Current Password : ";
            // 
            // TextBox_Current
            // 
            this.TextBox_Current.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.TextBox_Current.Location = new System.Drawing.Point(147, 60);
            this.TextBox_Current.MaxLength = 16;
            this.TextBox_Current.Name = "TextBox_Current";
            this.TextBox_Current.PasswordChar = '4';
            this.TextBox_Current.Size = new System.Drawing.Size(156, 21);
            this.TextBox_Current.TabIndex = 1;
            this.TextBox_Current.UseSystemPasswordChar = true;
            this.TextBox_Current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_Current_KeyDown);
            // 
            // CheckBox_AutoLogin
            // 
            this.CheckBox_AutoLogin.AutoSize = true;
            this.CheckBox_AutoLogin.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.CheckBox_AutoLogin.Location = new System.Drawing.Point(18, 158);
            this.CheckBox_AutoLogin.Name = "CheckBox_AutoLogin";
            this.CheckBox_AutoLogin.Size = new System.Drawing.Size(87, 20);
            this.CheckBox_AutoLogin.TabIndex = 6;
            this.CheckBox_AutoLogin.Text = "Auto Login";
            this.CheckBox_AutoLogin.UseVisualStyleBackColor = true;
            // 
            // GroupBox_Changepassword
            // 
            this.GroupBox_Changepassword.Controls.Add(this.CheckBox_AutoLogin);
            this.GroupBox_Changepassword.Controls.Add(this.Label_Password);
            this.GroupBox_Changepassword.Controls.Add(this.TextBox_Current);
            this.GroupBox_Changepassword.Controls.Add(this.Label_Confirm);
            this.GroupBox_Changepassword.Controls.Add(this.TextBox_Confirm);
            this.GroupBox_Changepassword.Controls.Add(this.Label_New);
            this.GroupBox_Changepassword.Controls.Add(this.TextBox_New);
            this.GroupBox_Changepassword.Controls.Add(this.Label_ID);
            this.GroupBox_Changepassword.Controls.Add(this.TextBox_ID);
            this.GroupBox_Changepassword.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.GroupBox_Changepassword.Location = new System.Drawing.Point(14, 12);
            this.GroupBox_Changepassword.Name = "GroupBox_Changepassword";
            this.GroupBox_Changepassword.Size = new System.Drawing.Size(318, 203);
            this.GroupBox_Changepassword.TabIndex = 25;
            this.GroupBox_Changepassword.TabStop = false;
            this.GroupBox_Changepassword.Text = "Change Password";
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_Cancel.Location = new System.Drawing.Point(251, 233);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(81, 30);
            this.Button_Cancel.TabIndex = 5;
            this.Button_Cancel.Text = "Close";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // Button_OK
            // 
            this.Button_OK.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_OK.Location = new System.Drawing.Point(164, 233);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(81, 30);
            this.Button_OK.TabIndex = 4;
            this.Button_OK.Text = "OK";
            this.Button_OK.UseVisualStyleBackColor = true;
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // toolTipInfo
            // 
            this.toolTipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            this.toolTipInfo.ToolTipTitle = "Warning !";
            // 
            // ChangePasswordForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(347, 275);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.GroupBox_Changepassword);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(363, 314);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(363, 314);
            this.Name = "ChangePasswordForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Setting";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ChangePasswordForm_KeyDown);
            this.GroupBox_Changepassword.ResumeLayout(false);
            this.GroupBox_Changepassword.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
