namespace IP_Installer.UI.Main_Button_Function.Report
{
    partial class ReportForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new System.Windows.Forms.FlowLayoutPanel();
            this.radioExcel = new System.Windows.Forms.RadioButton();
            this.radioCsv = new System.Windows.Forms.RadioButton();
            this.radioViewer = new System.Windows.Forms.RadioButton();
            this.checkBoxHighRes = new System.Windows.Forms.CheckBox();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.checkedListBoxItem = new System.Windows.Forms.CheckedListBox();
            this.radGridViewDevice = new Telerik.WinControls.UI.RadGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevice)).BeginInit();
            this.SuspendLayout();
            // panelTop
            this.panelTop.AutoSize = true;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.radioExcel, this.radioCsv, this.radioViewer, this.checkBoxHighRes, this.buttonStart, this.buttonStop });
            // radioExcel
            this.radioExcel.Name = "radioExcel";
            this.radioExcel.AutoSize = true;
            this.radioExcel.Checked = true;
            // radioCsv
            this.radioCsv.Name = "radioCsv";
            this.radioCsv.AutoSize = true;
            // radioViewer
            this.radioViewer.Name = "radioViewer";
            this.radioViewer.AutoSize = true;
            // checkBoxHighRes
            this.checkBoxHighRes.Name = "checkBoxHighRes";
            this.checkBoxHighRes.AutoSize = true;
            // buttonStart
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.AutoSize = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // buttonStop
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.AutoSize = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // checkedListBoxItem
            this.checkedListBoxItem.Name = "checkedListBoxItem";
            this.checkedListBoxItem.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkedListBoxItem.Width = 200;
            this.checkedListBoxItem.CheckOnClick = true;
            // radGridViewDevice
            this.radGridViewDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewDevice.Name = "radGridViewDevice";
            // statusStrip1
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripState });
            this.toolStripState.Name = "toolStripState";
            // ReportForm
            this.ClientSize = new System.Drawing.Size(900, 480);
            this.Controls.Add(this.radGridViewDevice);
            this.Controls.Add(this.checkedListBoxItem);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip1);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "ReportForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelTop;
        private System.Windows.Forms.RadioButton radioExcel;
        private System.Windows.Forms.RadioButton radioCsv;
        private System.Windows.Forms.RadioButton radioViewer;
        private System.Windows.Forms.CheckBox checkBoxHighRes;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.CheckedListBox checkedListBoxItem;
        private Telerik.WinControls.UI.RadGridView radGridViewDevice;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripState;
    }
}
