namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Search_Setting
{
    partial class SearchSettingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchSettingForm));
            this.radDropDownListSearchDuration = new Telerik.WinControls.UI.RadDropDownList();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.Label_Duration = new System.Windows.Forms.Label();
            this.radLabelSec = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListSearchDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // radDropDownListSearchDuration
            // 
            this.radDropDownListSearchDuration.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radDropDownListSearchDuration.DefaultItemsCountInDropDown = 12;
            this.radDropDownListSearchDuration.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListSearchDuration.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radDropDownListSearchDuration.Location = new System.Drawing.Point(160, 21);
            this.radDropDownListSearchDuration.Name = "radDropDownListSearchDuration";
            this.radDropDownListSearchDuration.RootElement.ControlBounds = new System.Drawing.Rectangle(160, 21, 125, 20);
            this.radDropDownListSearchDuration.RootElement.StretchVertically = true;
            this.radDropDownListSearchDuration.Size = new System.Drawing.Size(60, 20);
            this.radDropDownListSearchDuration.TabIndex = 14;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnCancel.Location = new System.Drawing.Point(190, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.btnApply.Location = new System.Drawing.Point(109, 80);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 25);
            this.btnApply.TabIndex = 26;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.RadButtonClick);
            // 
            // Label_Duration
            // 
            this.Label_Duration.AutoSize = true;
            this.Label_Duration.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_Duration.Location = new System.Drawing.Point(12, 22);
            this.Label_Duration.Name = "Label_Duration";
            this.Label_Duration.Size = new System.Drawing.Size(128, 16);
            this.Label_Duration.TabIndex = 28;
            this.Label_Duration.Text = "Search duration time";
            // 
            // radLabelSec
            // 
            this.radLabelSec.AutoSize = true;
            this.radLabelSec.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.radLabelSec.Location = new System.Drawing.Point(228, 22);
            this.radLabelSec.Name = "radLabelSec";
            this.radLabelSec.Size = new System.Drawing.Size(35, 16);
            this.radLabelSec.TabIndex = 29;
            this.radLabelSec.Text = "Days";
            // 
            // SearchSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 115);
            this.Controls.Add(this.radLabelSec);
            this.Controls.Add(this.Label_Duration);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.radDropDownListSearchDuration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchSettingForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Search Setting";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchSettingForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListSearchDuration)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadDropDownList radDropDownListSearchDuration;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label Label_Duration;
        private System.Windows.Forms.Label radLabelSec;
    }
}
