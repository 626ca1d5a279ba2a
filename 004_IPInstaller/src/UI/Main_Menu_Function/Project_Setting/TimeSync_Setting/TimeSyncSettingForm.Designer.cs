namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.TimeSync_Setting
{
    partial class TimeSyncSettingForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox ComboBox_TimeSyncPeriod;
        private System.Windows.Forms.Label labelHour;
        private System.Windows.Forms.Label labelTimeSyncPeriod;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.CheckBox CheckBox_TimeSync;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeSyncSettingForm));
            this.ComboBox_TimeSyncPeriod = new System.Windows.Forms.ComboBox();
            this.labelHour = new System.Windows.Forms.Label();
            this.labelTimeSyncPeriod = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.CheckBox_TimeSync = new System.Windows.Forms.CheckBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ComboBox_TimeSyncPeriod
            // 
            this.ComboBox_TimeSyncPeriod.BackColor = System.Drawing.SystemColors.Control;
            this.ComboBox_TimeSyncPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_TimeSyncPeriod.Enabled = false;
            this.ComboBox_TimeSyncPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ComboBox_TimeSyncPeriod.FormattingEnabled = true;
            this.ComboBox_TimeSyncPeriod.Location = new System.Drawing.Point(96, 41);
            this.ComboBox_TimeSyncPeriod.MaxDropDownItems = 30;
            this.ComboBox_TimeSyncPeriod.Name = "ComboBox_TimeSyncPeriod";
            this.ComboBox_TimeSyncPeriod.Size = new System.Drawing.Size(129, 21);
            this.ComboBox_TimeSyncPeriod.TabIndex = 7;
            // 
            // labelHour
            // 
            this.labelHour.AutoSize = true;
            this.labelHour.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelHour.Location = new System.Drawing.Point(240, 45);
            this.labelHour.Name = "labelHour";
            this.labelHour.Size = new System.Drawing.Size(35, 16);
            this.labelHour.TabIndex = 14;
            this.labelHour.Text = "Hour";
            // 
            // labelTimeSyncPeriod
            // 
            this.labelTimeSyncPeriod.AutoSize = true;
            this.labelTimeSyncPeriod.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelTimeSyncPeriod.Location = new System.Drawing.Point(32, 45);
            this.labelTimeSyncPeriod.Name = "labelTimeSyncPeriod";
            this.labelTimeSyncPeriod.Size = new System.Drawing.Size(53, 16);
            this.labelTimeSyncPeriod.TabIndex = 13;
            this.labelTimeSyncPeriod.Text = "Period :";
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonOk.Location = new System.Drawing.Point(119, 99);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 25);
            this.buttonOk.TabIndex = 12;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // CheckBox_TimeSync
            // 
            this.CheckBox_TimeSync.AutoSize = true;
            this.CheckBox_TimeSync.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.CheckBox_TimeSync.Location = new System.Drawing.Point(17, 16);
            this.CheckBox_TimeSync.Name = "CheckBox_TimeSync";
            this.CheckBox_TimeSync.Size = new System.Drawing.Size(112, 20);
            this.CheckBox_TimeSync.TabIndex = 16;
            this.CheckBox_TimeSync.Text = "Use Time Sync";
            this.CheckBox_TimeSync.UseVisualStyleBackColor = true;
            this.CheckBox_TimeSync.CheckedChanged += new System.EventHandler(this.CheckBox_TimeSync_CheckedChanged);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonClose.Location = new System.Drawing.Point(200, 99);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 17;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // TimeSyncSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(288, 136);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.CheckBox_TimeSync);
            this.Controls.Add(this.labelHour);
            this.Controls.Add(this.labelTimeSyncPeriod);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.ComboBox_TimeSyncPeriod);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeSyncSettingForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "TimeSync Setting";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TimeSyncSettingForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
