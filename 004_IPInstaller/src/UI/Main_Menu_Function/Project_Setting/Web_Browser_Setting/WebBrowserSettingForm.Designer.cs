namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Web_Browser_Setting
{
    partial class WebBrowserSettingForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.ComboBox comboBoxBrowser;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonClose;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebBrowserSettingForm));
            this.labelName = new System.Windows.Forms.Label();
            this.comboBoxBrowser = new System.Windows.Forms.ComboBox();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelName.Location = new System.Drawing.Point(12, 22);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(85, 16);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Web Browser";
            // 
            // comboBoxBrowser
            // 
            this.comboBoxBrowser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBrowser.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboBoxBrowser.FormattingEnabled = true;
            this.comboBoxBrowser.Location = new System.Drawing.Point(110, 20);
            this.comboBoxBrowser.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboBoxBrowser.Name = "comboBoxBrowser";
            this.comboBoxBrowser.Size = new System.Drawing.Size(134, 21);
            this.comboBoxBrowser.TabIndex = 1;
            // 
            // buttonApply
            // 
            this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonApply.Location = new System.Drawing.Point(88, 78);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 25);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.ButtonApplyClick);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClose.Location = new System.Drawing.Point(169, 78);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // WebBrowserSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(261, 115);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.comboBoxBrowser);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebBrowserSettingForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WebBrowserSettingForm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WebBrowserSettingForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
