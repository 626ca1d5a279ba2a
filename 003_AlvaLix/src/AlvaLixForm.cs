using System;
using System.Drawing;
using System.Windows.Forms;
using IP_Installer.MultiLanguage;

namespace AlvaLix
{
    /// <summary>
    /// Main window: the learning control, with a bar to switch between single and multiple mode and
    /// to send the chosen object's model to the camera channel in use.
    /// </summary>
    public class AlvaLixForm : Form
    {
        private readonly LearnAndSetupControl learnAndSetupControl;
        private readonly ToolStripButton buttonAssign;

        /// <summary>Channel (0-based) of the camera the control shows.</summary>
        public int selectChannel { get; set; }

        public AlvaLixForm(string objectDirPath)
        {
            Text = "AlvaLix";
            ClientSize = new Size(1280, 800);
            StartPosition = FormStartPosition.CenterScreen;

            learnAndSetupControl = new LearnAndSetupControl(objectDirPath) { Dock = DockStyle.Fill };
            ToolStrip bar = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            bar.Items.Add(new ToolStripButton(MultilingualOperation.GetTransText("Single"), null, (s, e) => learnAndSetupControl.SingleMode_Click(s, e)));
            bar.Items.Add(new ToolStripButton(MultilingualOperation.GetTransText("Multiple"), null, (s, e) => learnAndSetupControl.MultipleMode_Click(s, e)));
            buttonAssign = new ToolStripButton(MultilingualOperation.GetTransText("Assign"), null, (s, e) => learnAndSetupControl.AssignModel(selectChannel)) { Enabled = false };
            bar.Items.Add(buttonAssign);
            Controls.Add(learnAndSetupControl);
            Controls.Add(bar);
        }

        /// <summary>Called once the camera's channels are known: a model can now be sent.</summary>
        public void enableAssignment()
        {
            buttonAssign.Enabled = true;
        }
    }
}
