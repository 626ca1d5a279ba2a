using System.Drawing;
using System.Windows.Forms;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Button_Function.Set_Motion_Detection
{
    /// <summary>
    /// Shows a snapshot at full size (scaled down to fit the screen); the window can be resized.
    /// </summary>
    public partial class PreviewForm : Form
    {
        public PreviewForm(Image image)
        {
            InitializeComponent();
            Text = MultilingualOperation.GetTransText("Preview");
            pictureBoxPreview.Image = image;
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            ClientSize = new Size(System.Math.Min(image.Width, screen.Width * 9 / 10), System.Math.Min(image.Height, screen.Height * 9 / 10));
        }
    }
}
