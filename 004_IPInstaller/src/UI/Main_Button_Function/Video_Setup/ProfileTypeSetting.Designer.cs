namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    partial class ProfileTypeSetting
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
            this.radCheckedDropDownList1 = new Telerik.WinControls.UI.RadCheckedDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckedDropDownList1)).BeginInit();
            this.SuspendLayout();
            // 
            // radCheckedDropDownList1
            // 
            this.radCheckedDropDownList1.Location = new System.Drawing.Point(0, 0);
            this.radCheckedDropDownList1.Margin = new System.Windows.Forms.Padding(0);
            this.radCheckedDropDownList1.Name = "radCheckedDropDownList1";
            this.radCheckedDropDownList1.Size = new System.Drawing.Size(141, 20);
            this.radCheckedDropDownList1.TabIndex = 0;
            this.radCheckedDropDownList1.ThemeName = "VisualStudio2012Light";
            // 
            // ProfileTypeSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(142, 20);
            this.Controls.Add(this.radCheckedDropDownList1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProfileTypeSetting";
            this.Text = "ProfileTypeSetting";
            this.Deactivate += new System.EventHandler(this.ProfileTypeSetting_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProfileTypeSetting_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.radCheckedDropDownList1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadCheckedDropDownList radCheckedDropDownList1;
    }
}
