using System;
using System.Windows.Forms;

namespace IP_Installer.UI.main
{
    /// <summary>
    /// The main window's wait window: its Text is the message shown under a running bar.
    /// </summary>
    public partial class GlobalWaitForm : Form
    {
        public GlobalWaitForm()
        {
            InitializeComponent();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            labelMessage.Text = Text;
        }
    }
}
