namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Device_default_Setting
{
	partial class DeviceDefaultSettingForm
	{
		/// <summary>
		/// 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Label labelDefaultID;
		private System.Windows.Forms.Label labelDefaultPassword;
		private System.Windows.Forms.TextBox textBoxPW;
		private System.Windows.Forms.TextBox textBoxID;
		private System.Windows.Forms.Label labelDefaultPasswordConfirm;
		private System.Windows.Forms.TextBox textBoxPWConfirm;
		private System.Windows.Forms.Button Button_Cancel;
		
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceDefaultSettingForm));
			this.buttonApply = new System.Windows.Forms.Button();
			this.labelDefaultID = new System.Windows.Forms.Label();
			this.labelDefaultPassword = new System.Windows.Forms.Label();
			this.textBoxPW = new System.Windows.Forms.TextBox();
			this.textBoxID = new System.Windows.Forms.TextBox();
			this.labelDefaultPasswordConfirm = new System.Windows.Forms.Label();
			this.textBoxPWConfirm = new System.Windows.Forms.TextBox();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonApply
			// 
			this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.buttonApply.Location = new System.Drawing.Point(192, 136);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 25);
			this.buttonApply.TabIndex = 4;
			this.buttonApply.Text = "Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.ButtonApplyClick);
			// 
			// labelDefaultID
			// 
			this.labelDefaultID.AutoSize = true;
			this.labelDefaultID.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.labelDefaultID.Location = new System.Drawing.Point(12, 22);
			this.labelDefaultID.Name = "labelDefaultID";
			this.labelDefaultID.Size = new System.Drawing.Size(77, 16);
			this.labelDefaultID.TabIndex = 3;
			this.labelDefaultID.Text = "Default ID : ";
			// 
			// labelDefaultPassword
			// 
			this.labelDefaultPassword.AutoSize = true;
			this.labelDefaultPassword.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.labelDefaultPassword.Location = new System.Drawing.Point(12, 52);
			this.labelDefaultPassword.Name = "labelDefaultPassword";
			this.labelDefaultPassword.Size = new System.Drawing.Size(120, 16);
			this.labelDefaultPassword.TabIndex = 5;
			this.labelDefaultPassword.Text = "Default Password : ";
			// 
			// textBoxPW
			// 
			this.textBoxPW.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.textBoxPW.Location = new System.Drawing.Point(192, 52);
			this.textBoxPW.MaxLength = 16;
			this.textBoxPW.Name = "textBoxPW";
			this.textBoxPW.PasswordChar = '4';
			this.textBoxPW.Size = new System.Drawing.Size(156, 21);
			this.textBoxPW.TabIndex = 7;
			this.textBoxPW.UseSystemPasswordChar = true;
			// 
			// textBoxID
			// 
			this.textBoxID.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.textBoxID.Location = new System.Drawing.Point(192, 22);
			this.textBoxID.MaxLength = 32;
			this.textBoxID.Name = "textBoxID";
			this.textBoxID.Size = new System.Drawing.Size(156, 21);
			this.textBoxID.TabIndex = 6;
			this.textBoxID.Text = "admin";
			// 
			// labelDefaultPasswordConfirm
			// 
			this.labelDefaultPasswordConfirm.AutoSize = true;
			this.labelDefaultPasswordConfirm.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.labelDefaultPasswordConfirm.Location = new System.Drawing.Point(12, 82);
			this.labelDefaultPasswordConfirm.Name = "labelDefaultPasswordConfirm";
			this.labelDefaultPasswordConfirm.Size = new System.Drawing.Size(179, 16);
			this.labelDefaultPasswordConfirm.TabIndex = 8;
			this.labelDefaultPasswordConfirm.Text = "Default Password (Confirm) : ";
			// 
			// textBoxPWConfirm
			// 
			this.textBoxPWConfirm.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.textBoxPWConfirm.Location = new System.Drawing.Point(192, 82);
			this.textBoxPWConfirm.MaxLength = 16;
			this.textBoxPWConfirm.Name = "textBoxPWConfirm";
			this.textBoxPWConfirm.PasswordChar = '4';
			this.textBoxPWConfirm.Size = new System.Drawing.Size(156, 21);
			this.textBoxPWConfirm.TabIndex = 9;
			this.textBoxPWConfirm.UseSystemPasswordChar = true;
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
			this.Button_Cancel.Location = new System.Drawing.Point(273, 136);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(75, 25);
			this.Button_Cancel.TabIndex = 10;
			this.Button_Cancel.Text = "Close";
			this.Button_Cancel.UseVisualStyleBackColor = true;
			this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
			// 
			// DeviceDefaultSettingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(365, 174);
			this.Controls.Add(this.Button_Cancel);
			this.Controls.Add(this.textBoxPWConfirm);
			this.Controls.Add(this.labelDefaultPasswordConfirm);
			this.Controls.Add(this.textBoxPW);
			this.Controls.Add(this.textBoxID);
			this.Controls.Add(this.labelDefaultPassword);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.labelDefaultID);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DeviceDefaultSettingForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DeviceDefaultSettingForm";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DeviceDefaultSettingForm_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
