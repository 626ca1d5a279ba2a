namespace IP_Installer.UI.Main_ContextMenu_Function.Live_Video_View
{
    partial class LiveViewer_Form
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
            this.labelChannel = new System.Windows.Forms.Label();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.buttonLeft = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonRight = new System.Windows.Forms.Button();
            this.buttonZoomIn = new System.Windows.Forms.Button();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.buttonHome = new System.Windows.Forms.Button();
            this.buttonPreset = new System.Windows.Forms.Button();
            this.pictureBoxVideo = new System.Windows.Forms.PictureBox();
            this.timerSnapshot = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripState = new System.Windows.Forms.ToolStripStatusLabel();
            this.SuspendLayout();
            // panelTop
            this.panelTop.AutoSize = true;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelChannel, this.comboBoxChannel, this.buttonLeft, this.buttonUp, this.buttonDown, this.buttonRight, this.buttonZoomIn, this.buttonZoomOut, this.buttonHome, this.buttonPreset });
            // labelChannel
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.AutoSize = true;
            this.labelChannel.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            // comboBoxChannel
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Width = 60;
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // buttonLeft
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.AutoSize = true;
            this.buttonLeft.Text = "<";
            this.buttonLeft.Tag = "-1,0,0";
            this.buttonLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPtz_MouseDown);
            this.buttonLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPtz_MouseUp);
            // buttonUp
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.AutoSize = true;
            this.buttonUp.Text = "^";
            this.buttonUp.Tag = "0,1,0";
            this.buttonUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPtz_MouseDown);
            this.buttonUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPtz_MouseUp);
            // buttonDown
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.AutoSize = true;
            this.buttonDown.Text = "v";
            this.buttonDown.Tag = "0,-1,0";
            this.buttonDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPtz_MouseDown);
            this.buttonDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPtz_MouseUp);
            // buttonRight
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.AutoSize = true;
            this.buttonRight.Text = ">";
            this.buttonRight.Tag = "1,0,0";
            this.buttonRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPtz_MouseDown);
            this.buttonRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPtz_MouseUp);
            // buttonZoomIn
            this.buttonZoomIn.Name = "buttonZoomIn";
            this.buttonZoomIn.AutoSize = true;
            this.buttonZoomIn.Tag = "0,0,1";
            this.buttonZoomIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPtz_MouseDown);
            this.buttonZoomIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPtz_MouseUp);
            // buttonZoomOut
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.AutoSize = true;
            this.buttonZoomOut.Tag = "0,0,-1";
            this.buttonZoomOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPtz_MouseDown);
            this.buttonZoomOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPtz_MouseUp);
            // buttonHome
            this.buttonHome.Name = "buttonHome";
            this.buttonHome.AutoSize = true;
            this.buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
            // buttonPreset
            this.buttonPreset.Name = "buttonPreset";
            this.buttonPreset.AutoSize = true;
            this.buttonPreset.Click += new System.EventHandler(this.buttonPreset_Click);
            // pictureBoxVideo
            this.pictureBoxVideo.Name = "pictureBoxVideo";
            this.pictureBoxVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxVideo.BackColor = System.Drawing.Color.Black;
            // timerSnapshot
            this.timerSnapshot.Interval = 1000;
            this.timerSnapshot.Enabled = true;
            this.timerSnapshot.Tick += new System.EventHandler(this.timerSnapshot_Tick);
            // statusStrip1
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripState });
            this.toolStripState.Name = "toolStripState";
            // LiveViewer_Form
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.pictureBoxVideo);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip1);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "LiveViewer_Form";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LiveViewer_Form_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelTop;
        private System.Windows.Forms.Label labelChannel;
        private System.Windows.Forms.ComboBox comboBoxChannel;
        private System.Windows.Forms.Button buttonLeft;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonRight;
        private System.Windows.Forms.Button buttonZoomIn;
        private System.Windows.Forms.Button buttonZoomOut;
        private System.Windows.Forms.Button buttonHome;
        private System.Windows.Forms.Button buttonPreset;
        private System.Windows.Forms.PictureBox pictureBoxVideo;
        private System.Windows.Forms.Timer timerSnapshot;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripState;
    }
}
