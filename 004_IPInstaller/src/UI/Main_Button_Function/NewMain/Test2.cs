/*
 * Builds an empty tabbed window: a Telerik RadTabbedForm with one tab and the Office2013Dark
 * theme, laid out by designer code.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.NewMain
{
    public class Test2 : RadTabbedForm
    {
        public Test2()
        {
            InitializeComponent();
            // Set after InitializeComponent has built the controls.
            AllowAero = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.radTabbedFormControl1 = new Telerik.WinControls.UI.RadTabbedFormControl();
            this.radTabbedFormControlTab1 = new Telerik.WinControls.UI.RadTabbedFormControlTab();
            this.office2013DarkTheme1 = new Telerik.WinControls.Themes.Office2013DarkTheme();
            ((System.ComponentModel.ISupportInitialize)(this.radTabbedFormControl1)).BeginInit();
            this.radTabbedFormControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radTabbedFormControl1
            // 
            this.radTabbedFormControl1.Controls.Add(this.radTabbedFormControlTab1);
            this.radTabbedFormControl1.Location = new System.Drawing.Point(0, 0);
            this.radTabbedFormControl1.Name = "radTabbedFormControl1";
            this.radTabbedFormControl1.SelectedTab = this.radTabbedFormControlTab1;
            this.radTabbedFormControl1.Size = new System.Drawing.Size(792, 595);
            this.radTabbedFormControl1.TabHeight = 29;
            this.radTabbedFormControl1.TabIndex = 0;
            this.radTabbedFormControl1.TabSpacing = -1;
            this.radTabbedFormControl1.Text = "Test2";
            this.radTabbedFormControl1.ThemeName = "Office2013Dark";
            // 
            // radTabbedFormControlTab1
            // 
            this.radTabbedFormControlTab1.Location = new System.Drawing.Point(1, 31);
            this.radTabbedFormControlTab1.Name = "radTabbedFormControlTab1";
            this.radTabbedFormControlTab1.Size = new System.Drawing.Size(790, 563);
            this.radTabbedFormControlTab1.Text = "Tab 1";
            // 
            // Test2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 595);
            this.Controls.Add(this.radTabbedFormControl1);
            this.Name = "Test2";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.Text = "Test2";
            this.ThemeName = "Office2013Dark";
            ((System.ComponentModel.ISupportInitialize)(this.radTabbedFormControl1)).EndInit();
            this.radTabbedFormControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private Telerik.WinControls.UI.RadTabbedFormControl radTabbedFormControl1;
        private Telerik.WinControls.UI.RadTabbedFormControlTab radTabbedFormControlTab1;
        private Telerik.WinControls.Themes.Office2013DarkTheme office2013DarkTheme1;

        private IContainer components;

        #endregion
    }
}
