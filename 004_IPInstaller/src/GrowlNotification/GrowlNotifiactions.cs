using System.Windows.Forms;

namespace WPFGrowlNotification
{
    /// <summary>
    /// The window that holds the growl notifications of NotificationManager. Here it is a plain
    /// WinForms form, and each notification is shown as its own NotificationPopup (GrowParm).
    /// </summary>
    public class GrowlNotifiactions : Form
    {
        public GrowlNotifiactions()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
        }
    }
}
